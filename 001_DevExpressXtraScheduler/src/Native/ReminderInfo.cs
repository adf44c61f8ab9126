/*
 * Computes and keeps the alert time of one appointment's reminder, and supplies the list, ordering
 * and notification wrapper that the engine uses. A Reminder stores only its lead time and its
 * alert time. The start and end of the alerted occurrence are rebuilt from those two values. Every
 * alert time change, whether from a new lead, Snooze, Dismiss, an appointment change or XML
 * loading, raises RemindTimeChanged so a listener can re-sort or drop the reminder. When a
 * recurring appointment's reminder is dismissed, it moves on to the next occurrence instead of
 * ending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraScheduler.Native;
using System.Xml;

namespace DevExpress.XtraScheduler.Native {
	#region ReminderSR
	/// <summary>
	/// Names the XML element and attributes that Reminder.ToXml writes and FromXml reads, so
	/// changing a value stops previously saved strings from loading.
	/// </summary>
	public sealed class ReminderSR {
		public const string XmlElementName = "Reminder";
		public const string AlertTime = "AlertTime";
		public const string TimeBeforeStart = "TimeBeforeStart";
	}
	#endregion
}

namespace DevExpress.XtraScheduler {
	#region Reminder
	public class Reminder : IXmlPersistable {
		#region Fields
		Appointment apt;
		TimeSpan timeBeforeStart;
		/// <summary>
		/// Moment the reminder becomes due: the start of the appointment or occurrence minus
		/// timeBeforeStart, so 10:00 with a 15-minute lead gives 9:45.
		/// </summary>
		DateTime alertTime;
		bool dismissed = false;
		/// <summary>
		/// Set by the engine after an alert so later timer ticks skip this reminder; Snooze and
		/// Dismiss clear it.
		/// </summary>
		bool suspended = false;
		EventHandler onChanged;
		#endregion
		public Reminder(Appointment apt) {
			if (apt == null)
				SchedulerUtils.RaiseArgumentException("apt", apt);
			this.apt = apt;
			// Assigning through the property rather than the field computes the first alert time,
			// because the setter recalculates only when the value differs from the field's zero
			// default.
			this.TimeBeforeStart = DateTimeHelper.FifteenMinutesSpan;
		}
		#region Properties
		[Description("Gets or sets the time interval before the appointment's start time.")]
		public TimeSpan TimeBeforeStart {
			get { return timeBeforeStart; }
			set {
				if (timeBeforeStart == value) return;
				if (value.Ticks < 0)
					SchedulerUtils.RaiseArgumentException("TimeBeforeStart", value);
				timeBeforeStart = value;
				UpdateAlertTime();
			}
		}
		internal bool Dismissed { get { return dismissed; } }
		internal bool Suspended { get { return suspended; } set { suspended = value; } }
		[Description("Gets the reminder's alert time.")]
		public DateTime AlertTime { get { return alertTime; } }
		[Description("Gets the appointment which the reminder is applied to.")]
		public Appointment Appointment { get { return apt; } }
		protected internal virtual DateTime Now { get { return DateTime.Now; } set { } }
		/// <summary>
		/// Reverses the alert computation as alertTime + lead, clamped to DateTime.MaxValue so that
		/// a far-future alert cannot overflow.
		/// </summary>
		protected internal DateTime AppointmentStartTime {
			get {
				DateTime alert = alertTime;
				if (DateTime.MaxValue - alert < TimeBeforeStart)
					return DateTime.MaxValue;
				return alert + TimeBeforeStart;
			}
		}
		protected internal DateTime AppointmentEndTime {
			get {
				DateTime alert = AppointmentStartTime;
				// Adds the appointment's duration to the rebuilt start with the same clamp; a 9:45
				// alert with a 15-minute lead and a one-hour duration gives 11:00.
				if (DateTime.MaxValue - alert < apt.Duration)
					return DateTime.MaxValue;
				return alert + apt.Duration;
			}
		}
		[Description("Gets the subject text of the appointment which the reminder is applied to.")]
		public string Subject { get { return apt.Subject; } }
		#endregion
		#region Events
		[Description("Fires when the alert time changes.")]
		public event EventHandler RemindTimeChanged {
			add { onChanged += value; }
			remove { onChanged -= value; }
		}
		protected void RaiseRemindTimeChanged() {
			if (onChanged != null)
				onChanged(this, EventArgs.Empty);
		}
		#endregion
		protected internal virtual Reminder CloneFor(Appointment apt) {
			Reminder reminder = new Reminder(apt);
			reminder.TimeBeforeStart = TimeBeforeStart;
			return reminder;
		}
		#region Calculating remind time
		/// <summary>
		/// A recurring pattern uses the next occurrence found after 'after'; any other appointment
		/// always yields its own start, so repeated calls return the same value.
		/// </summary>
		internal DateTime CalcNextAlertTime(DateTime after) {
			DateTime appTime;
			if (apt.Type == AppointmentType.Pattern)
				appTime = CalcNextAlertTimeForPattern(after);
			else
				appTime = apt.Start;
			DateTime remindTime = CalcReminderTime(appTime);
			if (remindTime > after && appTime < after)
				remindTime = after;
			return remindTime;
		}
		internal void UpdateAlertTime() {
			DateTime now = Now;
			DateTime time = CalcNextAlertTime(now);
			SetAlertTime(time);
		}
		internal void SetAlertTime(DateTime time) {
			if (alertTime != time) {
				this.alertTime = time;
				RaiseRemindTimeChanged();
			}
		}
		/// <summary>
		/// Returns DateTime.MinValue when the lead exceeds the start's ticks, because the
		/// subtraction would fall below the DateTime range.
		/// </summary>
		DateTime CalcReminderTime(DateTime appointmentStart) {
			DateTime time = appointmentStart;
			if (TimeBeforeStart.Ticks > appointmentStart.Ticks)
				time = DateTime.MinValue;
			else
				time = appointmentStart - TimeBeforeStart;
			return time;
		}
		#endregion
		protected internal void OnAppointmentChanged() {
			UpdateAlertTime();
		}
		#region Remind Methods
		public void Snooze(TimeSpan remindAfter) {
			suspended = false;
			if (remindAfter.Ticks < 0)
				SchedulerUtils.RaiseArgumentException("remindAfter", remindAfter);
			// Clearing suspended lets the engine alert again when the new time arrives; a zero
			// span raises no event but stays due on the next tick.
			SetAlertTime(alertTime + remindAfter);
		}
		public void Dismiss() {
			suspended = false;
			// Searching after alertTime + lead, the start of the occurrence just alerted, finds
			// the following occurrence; MaxValue means none is left and marks the reminder
			// dismissed, otherwise that start becomes the new alert time.
			if (apt.Type == AppointmentType.Pattern) {
				this.alertTime = CalcNextAlertTimeForPattern(alertTime + TimeBeforeStart);
				dismissed = (alertTime == DateTime.MaxValue);
				if (!dismissed)
					this.alertTime = CalcReminderTime(alertTime);
			}
			else {
				dismissed = true;
				apt.HasReminder = false;
			}
			// Raised even if the time is unchanged, so the engine removes a dismissed reminder or
			// re-sorts an advanced one; the field is written directly above, so this is the only
			// notification.
			RaiseRemindTimeChanged();
		}
		DateTime CalcNextAlertTimeForPattern(DateTime after) {
			OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(apt.RecurrenceInfo);
			return calculator.FindNextOccurrenceTimeAfter(after, apt);
		}
		#endregion
		public string ToXml() {
			XmlFragmentBuilder builder = new XmlFragmentBuilder();
			return builder.Build(ReminderSR.XmlElementName, CreateXmlNodeInfoList());
		}
		XmlNodeInfo[] CreateXmlNodeInfoList() {
			ArrayList result = new ArrayList();
			result.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, ReminderSR.AlertTime, SchedulerUtils.DateTimeToInvariantString(this.AlertTime)));
			result.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, ReminderSR.TimeBeforeStart, this.TimeBeforeStart));
			return (XmlNodeInfo[])result.ToArray(typeof(XmlNodeInfo));
		}
		public void FromXml(string val) {
			// An unassigned string, or a root element with no attributes, leaves the reminder
			// unchanged.
			if (SchedulerUtils.StringNotAssigned(val))
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(val);
			if (doc.DocumentElement == null || doc.DocumentElement.Attributes.Count == 0)
				return;
			XmlDeserializeHelper helper = new XmlDeserializeHelper(doc.DocumentElement.Attributes);
			// Missing attributes fall back to a fifteen-minute lead and to DateTime.MinValue, which
			// is due at once. The lead goes first, so that the loaded alert time replaces the one
			// that the TimeBeforeStart setter recomputes from Now.
			TimeBeforeStart = helper.DeserializeTimeSpan(ReminderSR.TimeBeforeStart, DateTimeHelper.FifteenMinutesSpan);
			this.SetAlertTime(helper.DeserializeDateTime(ReminderSR.AlertTime, DateTime.MinValue));
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler {
	#region ReminderCollection
	public class ReminderCollection : CollectionBase {
		[Description("Provides indexed access to individual items in the collection.")]
		public Reminder this[int index] { get { return (Reminder)List[index]; } }
		public int Add(Reminder obj) {
			// Adding a reminder that is already present returns its existing index instead of
			// storing it twice.
			return List.Contains(obj) ? List.IndexOf(obj) : List.Add(obj);
		}
		public void Remove(Reminder obj) {
			if (List.Contains(obj))
				List.Remove(obj);
		}
		public void Sort(IComparer comparer) {
			// Sorts the inner list directly, so CollectionBase's change hooks are not invoked.
			InnerList.Sort(comparer);
		}
		public bool Contains(Reminder obj) {
			return List.Contains(obj);
		}
	}
	#endregion
	#region ReminderComparer
	public class ReminderComparer : IComparer {
		#region IComparer Members
		public int Compare(object x, object y) {
			Reminder r1 = (Reminder)x;
			Reminder r2 = (Reminder)y;
			// Orders by alert time ticks in ascending order, so the earliest-due reminder comes
			// first.
			return Comparer.Default.Compare(r1.AlertTime.Ticks, r2.AlertTime.Ticks);
		}
		#endregion
	}
	#endregion
	#region ReminderAlertNotification
	public class ReminderAlertNotification {
		#region Fields
		Reminder reminder;
		/// <summary>
		/// False by default; the engine dismisses every notification still unhandled after the
		/// ReminderAlert event.
		/// </summary>
		bool handled;
		#endregion
		public ReminderAlertNotification(Reminder reminder) {
			this.reminder = reminder;
		}
		#region Properties
		[Description("Gets the reminder of the alert notification.")]
		public Reminder Reminder { get { return reminder; } }
		[Description("Gets or sets whether the reminder is handled and therefore no default processing is required.")]
		public bool Handled { get { return handled; } set { handled = value; } }
		#endregion
	}
	#endregion
	#region ReminderAlertNotificationCollection
	public class ReminderAlertNotificationCollection : CollectionBase {
		[Description("Provides indexed access to individual items in the collection.")]
		public ReminderAlertNotification this[int index] { get { return (ReminderAlertNotification)List[index]; } }
		public int Add(ReminderAlertNotification obj) {
			return List.Contains(obj) ? List.IndexOf(obj) : List.Add(obj);
		}
	}
	#endregion
}
