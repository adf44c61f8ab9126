/*
 * Runs a Windows Forms timer that, every fifteen seconds, collects due reminders, raises one
 * ReminderAlert event for them and dismisses those that handlers leave unhandled. The engine keeps
 * its reminders sorted by alert time. It listens to each reminder's RemindTimeChanged so that a
 * snoozed, dismissed or advanced reminder is re-armed, re-sorted or removed. ReminderEngine feeds
 * it from appointment collection changes, adding or removing the matching reminders on load,
 * clear, insert, change and delete. A reminder that has alerted stays suspended, and is not
 * reported again, until its alert time changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraScheduler.Native;
using System.Windows.Forms;
using System.ComponentModel;

namespace DevExpress.XtraScheduler.Native {
    #region ReminderEventArgs
    public class ReminderEventArgs : EventArgs {
        ReminderAlertNotificationCollection alertNotifications;
        public ReminderEventArgs(ReminderAlertNotificationCollection alertNotifications) {
            Guard.ArgumentNotNull(alertNotifications, "alertNotifications");
            this.alertNotifications = alertNotifications;
        }
        public ReminderAlertNotificationCollection AlertNotifications { get { return alertNotifications; } }
    }
    #endregion

    #region ReminderEventHandler
    public delegate void ReminderEventHandler(object source, ReminderEventArgs e);
    #endregion
    #region ReminderEngineBase
    public class ReminderEngineBase : IDisposable {
        #region Fields
        ReminderEventHandler onReminderAlert;
        ReminderCollection reminders = new ReminderCollection();
        /// <summary>
        /// Starts disabled, so nothing is checked until Enabled is set to true.
        /// </summary>
        Timer timer = new Timer();
        #endregion
        public ReminderEngineBase() {
            timer.Enabled = false;
            timer.Tick += new EventHandler(OnTimerTick);
            timer.Interval = 15 * 1000; // 15 second
        }
        protected internal virtual DateTime Now { get { return DateTime.Now; } set { } }
        protected internal ReminderCollection Reminders { get { return reminders; } }
        [Description("")]
        public bool Enabled { get { return timer.Enabled; } set { timer.Enabled = value; } }
        [Description("")]
        public event ReminderEventHandler ReminderAlert {
            add { onReminderAlert += value; }
            remove { onReminderAlert -= value; }
        }
        protected void RaiseReminderAlert(ReminderEventArgs e) {
            // An empty notification list is never raised, so handlers always receive at least one
            // notification.
            int count = e.AlertNotifications.Count;
            if (count <= 0)
                return;
            if (onReminderAlert != null)
                onReminderAlert(this, e);
        }
        #region IDisposable Members
        /// <summary>
        /// After this call the timer is null, so Enabled must not be read or set again.
        /// </summary>
        public void Dispose() {
            timer.Enabled = false;
            timer.Tick -= new EventHandler(OnTimerTick);
            timer.Dispose();
            timer = null;
        }
        #endregion
        /// <summary>
        /// Puts the list in ascending alert-time order before the timer runs.
        /// </summary>
        public void Init() {
            SortReminders();
        }
        void SortReminders() {
            reminders.Sort(new ReminderComparer());
        }
        #region Reminder Methods
        /// <summary>
        /// Recomputes the alert time from the clock first, so a recurring reminder points at its
        /// next occurrence after now; the final sort covers a new reminder whose change event fired
        /// before it was subscribed.
        /// </summary>
        public void AddReminder(Reminder reminder) {
            if (reminder == null)
                SchedulerUtils.RaiseArgumentException("reminder", reminder);
            reminder.UpdateAlertTime();
            AddReminderCore(reminder);
            SortReminders();
        }
        void AddReminderCore(Reminder reminder) {
            // A duplicate is skipped before subscribing, so the handler is never attached twice to
            // the same reminder.
            if (reminders.Contains(reminder))
                return;
            reminders.Add(reminder);
            SubscribeReminderEvents(reminder);
        }
        public void RemoveReminder(Reminder reminder) {
            UnsubscribeReminderEvents(reminder);
            reminders.Remove(reminder);
        }
        void SubscribeReminderEvents(Reminder reminder) {
            reminder.RemindTimeChanged += new EventHandler(OnReminderChanged);
        }
        void UnsubscribeReminderEvents(Reminder reminder) {
            reminder.RemindTimeChanged -= new EventHandler(OnReminderChanged);
        }
        #endregion
        #region Events
        protected void OnTimerTick(object sender, EventArgs e) {
            DateTime currentTime = Now;
            ReminderCollection alertedReminders = FindAlertedReminders(currentTime);
            RaiseRemindersAlerts(alertedReminders, currentTime);
        }
        ReminderCollection FindAlertedReminders(DateTime currentTime) {
            ReminderCollection result = new ReminderCollection();
            for (int i = 0, count = reminders.Count; i < count; i++) {
                Reminder reminder = reminders[i];
                // A due reminder is reported once: it is marked suspended only after FixAlertTime,
                // because changing its alert time raises RemindTimeChanged, whose handler clears
                // Suspended.
                if (reminder.AlertTime <= currentTime && !reminder.Suspended) {
                    FixAlertTime(reminder, currentTime);
                    result.Add(reminder);
                    reminder.Suspended = true;
                }
            }
            return result;
        }
        void FixAlertTime(Reminder reminder, DateTime currentTime) {
            DateTime time = reminder.AlertTime;
            // Walks the alert forward one occurrence at a time, searching after each occurrence's
            // start (time + lead). It stops before any time later than now, or when the time no
            // longer moves, as happens for a non-recurring appointment. For example, with a daily
            // 9:00 appointment, a 15-minute lead and a search that yields the next day's
            // occurrence, an alert left at day 1 8:45 and checked at day 4 10:00 ends at day 4
            // 8:45.
            while (true) {
                DateTime newTime = reminder.CalcNextAlertTime(time + reminder.TimeBeforeStart);
                if (newTime > currentTime || newTime == time)
                    break;
                time = newTime;
            }
            reminder.SetAlertTime(time);
        }
        void RaiseRemindersAlerts(ReminderCollection alertedReminders, DateTime alertTime) {
            if (alertedReminders.Count <= 0)
                return;
            int count = alertedReminders.Count;
            ReminderCollection actualAlertedReminders = new ReminderCollection();
            ReminderAlertNotificationCollection alertNotifications = new ReminderAlertNotificationCollection();
            for (int i = 0; i < count; i++) {
                Reminder reminder = alertedReminders[i];
                // Alerts for a Normal appointment or an occurrence that has not ended; otherwise,
                // for instance an alert of 8:45 with a 15-minute lead and one-hour duration
                // checked at 10:05, the reminder is dismissed without an alert.
                if (reminder.AppointmentEndTime > alertTime || reminder.Appointment.Type == AppointmentType.Normal)
                    alertNotifications.Add(new ReminderAlertNotification(reminder));
                else
                    actualAlertedReminders.Add(reminder);
            }
            ReminderEventArgs e = new ReminderEventArgs(alertNotifications);
            RaiseReminderAlert(e);
            count = alertNotifications.Count;
            // Notifications marked Handled stay suspended and untouched; the rest are dismissed,
            // which advances a recurring reminder and removes any other reminder.
            for (int i = 0; i < count; i++) {
                if (!alertNotifications[i].Handled)
                    actualAlertedReminders.Add(alertNotifications[i].Reminder);
            }
            count = actualAlertedReminders.Count;
            for (int i = 0; i < count; i++)
                actualAlertedReminders[i].Dismiss();
        }
        void OnReminderChanged(object sender, EventArgs e) {
            Reminder reminder = sender as Reminder;
            if (reminder != null) {
                // Any alert time change re-arms the reminder; a dismissed reminder is removed and
                // unsubscribed, any other is kept, and the list is re-sorted.
                reminder.Suspended = false;
                if (reminder.Dismissed)
                    RemoveReminder(reminder);
                else {
                    if (!reminders.Contains(reminder))
                        reminders.Add(reminder);
                }
            }
            SortReminders();
        }
        #endregion
    }
    #endregion
    #region ReminderEngine
    public class ReminderEngine : ReminderEngineBase {
        public ReminderEngine() {
        }
        protected internal void OnAppointmentCollectionLoaded(AppointmentCollection appointments) {
            // Rebuilds the list, adding each appointment's reminder and those of its exceptions
            // wherever HasReminder is set.
            OnAppointmentCollectionCleared();
            for (int i = 0, count = appointments.Count; i < count; i++) {
                Appointment apt = appointments[i];
                if (apt.HasReminder)
                    AddReminder(apt.Reminder);
                AddAppointmentReminders(apt.GetExceptions());
            }
        }
        void AddAppointmentReminders(AppointmentBaseCollection appointments) {
            for (int i = 0, count = appointments.Count; i < count; i++) {
                Appointment apt = appointments[i];
                if (apt.HasReminder)
                    AddReminder(apt.Reminder);
            }
        }
        protected internal void OnAppointmentCollectionCleared() {
            for (int i = Reminders.Count - 1; i >= 0; i--)
                RemoveReminder(Reminders[i]);
        }
        protected internal void OnAppointmentsInserted(ICollection apts) {
            foreach (Appointment apt in apts)
                OnAppointmentInserted(apt);
        }
        protected internal void OnAppointmentsChanged(ICollection apts) {
            foreach (Appointment apt in apts)
                OnAppointmentChanged(apt);
        }
        protected internal void OnAppointmentsDeleted(ICollection apts) {
            foreach (Appointment apt in apts)
                OnAppointmentDeleted(apt);
        }
        void OnAppointmentInserted(Appointment apt) {
            if (apt.HasReminder)
                AddReminder(apt.Reminder);
        }
        void OnAppointmentChanged(Appointment apt) {
            if (apt.HasReminder) {
                // A reminder already tracked for the appointment is kept; only a newly enabled one
                // is added, and one whose appointment lost its reminder is removed.
                Reminder oldReminder = FindReminder(apt);
                if (oldReminder == null)
                    AddReminder(apt.Reminder);
                return;
            }
            Reminder removedReminder = FindReminder(apt);
            if (removedReminder != null)
                RemoveReminder(removedReminder);
        }
        void OnAppointmentDeleted(Appointment apt) {
            // Only appointments still flagged HasReminder are searched for a reminder to remove.
            if (apt.HasReminder) {
                Reminder removedReminder = FindReminder(apt);
                if (removedReminder != null)
                    RemoveReminder(removedReminder);
            }
        }
        /// <summary>
        /// Linear search by appointment reference; returns the first match, or null.
        /// </summary>
        Reminder FindReminder(Appointment apt) {
            for (int i = 0, count = Reminders.Count; i < count; i++) {
                if (Reminders[i].Appointment == apt)
                    return Reminders[i];
            }
            return null;
        }
    }
    #endregion
}
