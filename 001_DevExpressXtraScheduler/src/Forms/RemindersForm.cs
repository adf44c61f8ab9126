/*
 * Lists the reminders that have come due, as the scheduler's storage reports them. The user can
 * open the appointment of a reminder, dismiss it, or snooze it for a chosen time from now. The
 * form closes when no reminder is left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Forms {
	#region RemindersForm
	public class RemindersForm : Form {
		readonly SchedulerControl control;
		readonly ListBox lbReminders = new ListBox();
		readonly Label lblStart = new Label();
		readonly ComboBox cbSnooze = new ComboBox();
		public RemindersForm(SchedulerControl control) {
			this.control = control;
			Text = "Reminders";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			TopMost = true;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(380, 250);
			lbReminders.Bounds = new Rectangle(12, 12, 356, 120);
			// The selection drives the start-time label, and a double click does the same as the
			// Open Item button.
			lbReminders.SelectedIndexChanged += new EventHandler(OnSelectionChanged);
			lbReminders.DoubleClick += new EventHandler(OnOpenClick);
			Controls.Add(lbReminders);
			lblStart.Bounds = new Rectangle(12, 138, 356, 20);
			Controls.Add(lblStart);
			AddButton("Open Item", 12, 162).Click += new EventHandler(OnOpenClick);
			AddButton("Dismiss", 126, 162).Click += new EventHandler(OnDismissClick);
			AddButton("Dismiss All", 240, 162).Click += new EventHandler(OnDismissAllClick);
			cbSnooze.Bounds = new Rectangle(12, 210, 220, 22);
			cbSnooze.DropDownStyle = ComboBoxStyle.DropDownList;
			// The loop starts at index 1, so the first span is never offered and combo entry i
			// stands for spans[i + 1]; OnSnoozeClick reads the array with the same offset. With
			// fewer than two spans the combo stays empty, and setting SelectedIndex to 0 then
			// throws.
			TimeSpan[] spans = ReminderTimeSpans.ReminderTimeSpanValues;
			for (int i = 1; i < spans.Length; i++)
				cbSnooze.Items.Add(HumanReadableTimeSpanHelper.ToString(spans[i]));
			cbSnooze.SelectedIndex = 0;
			Controls.Add(cbSnooze);
			AddButton("Snooze", 240, 208).Click += new EventHandler(OnSnoozeClick);
		}
		Button AddButton(string caption, int left, int top) {
			Button button = new Button();
			button.Text = caption;
			button.Bounds = new Rectangle(left, top, 110, 25);
			Controls.Add(button);
			return button;
		}
		Reminder SelectedReminder {
			get {
				ReminderItem item = lbReminders.SelectedItem as ReminderItem;
				return item != null ? item.Reminder : null;
			}
		}
		/// <summary>
		/// A reminder that is already listed, compared by reference, is ignored, so a repeated
		/// alert adds no duplicate. The first reminder added becomes the selection; later ones
		/// leave the selection as it is.
		/// </summary>
		public void AddReminder(Reminder reminder) {
			foreach (ReminderItem item in lbReminders.Items)
				if (item.Reminder == reminder)
					return;
			lbReminders.Items.Add(new ReminderItem(reminder));
			if (lbReminders.SelectedIndex < 0)
				lbReminders.SelectedIndex = 0;
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			Reminder reminder = SelectedReminder;
			// The "g" format gives the short date and short time of the current culture; with no
			// selection the label is cleared.
			lblStart.Text = reminder != null ? "Start time: " + reminder.Appointment.Start.ToString("g") : String.Empty;
		}
		/// <summary>
		/// Callers first check that a reminder is selected, because RemoveAt(-1) would throw. The
		/// selection stays at the same position or moves to the new last item, so removing index 2
		/// of 3 selects index 1. An empty list closes the form.
		/// </summary>
		void RemoveSelected() {
			int index = lbReminders.SelectedIndex;
			lbReminders.Items.RemoveAt(index);
			if (lbReminders.Items.Count == 0)
				Close();
			else
				lbReminders.SelectedIndex = Math.Min(index, lbReminders.Items.Count - 1);
		}
		/// <summary>
		/// Opening the appointment does not dismiss the reminder, so it stays in the list.
		/// </summary>
		void OnOpenClick(object sender, EventArgs e) {
			Reminder reminder = SelectedReminder;
			if (reminder != null)
				control.ShowEditAppointmentForm(reminder.Appointment);
		}
		void OnDismissClick(object sender, EventArgs e) {
			Reminder reminder = SelectedReminder;
			if (reminder == null)
				return;
			reminder.Dismiss();
			RemoveSelected();
		}
		/// <summary>
		/// Unlike Dismiss, this needs no selection: every listed reminder is dismissed, and then
		/// the list is emptied and the form closed.
		/// </summary>
		void OnDismissAllClick(object sender, EventArgs e) {
			foreach (ReminderItem item in lbReminders.Items)
				item.Reminder.Dismiss();
			lbReminders.Items.Clear();
			Close();
		}
		/// <summary>
		/// The reminder comes again after the chosen time, counted from now.
		/// </summary>
		void OnSnoozeClick(object sender, EventArgs e) {
			Reminder reminder = SelectedReminder;
			if (reminder == null)
				return;
			TimeSpan span = ReminderTimeSpans.ReminderTimeSpanValues[cbSnooze.SelectedIndex + 1];
			// Lateness is how far the alert time lies behind now. With the alert at 10:00, now
			// 10:07 and 5 minutes chosen, late is 7 minutes and Snooze gets 12 minutes. If the
			// alert time is still ahead of now, late is zero or negative and Snooze gets just the
			// 5 minutes.
			TimeSpan late = DateTime.Now - reminder.AlertTime;
			reminder.Snooze(late.Ticks > 0 ? late + span : span);
			RemoveSelected();
		}
	}
	#endregion
}
