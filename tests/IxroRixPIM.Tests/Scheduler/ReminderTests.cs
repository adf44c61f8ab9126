using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// Reminders of a storage set up as a form's designer code sets it up, checked by the storage's own timer
	/// (every fifteen seconds), so the test waits for two of its rounds.
	/// </summary>
	public class ReminderTests
	{
		[Fact]
		public void DueRemindersAreRaisedOnceCanBeSnoozedAndDismissedAndARecurringOneMovesOn()
		{
			DateTime now = DateTime.Now;
			DateTime start = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddMinutes(5);
			using (SchedulerStorage storage = new SchedulerStorage())
			{
				storage.BeginInit();
				Appointment pills = Add(storage, AppointmentType.Pattern, "Pills", start, 15);
				pills.RecurrenceInfo.Type = RecurrenceType.Daily;
				pills.RecurrenceInfo.Start = start.AddDays(-2);
				pills.RecurrenceInfo.Range = RecurrenceRange.NoEndDate;
				Appointment call = Add(storage, AppointmentType.Normal, "Call", start, 10);
				Appointment memo = Add(storage, AppointmentType.Normal, "Memo", start, 10);
				ArrayList rounds = new ArrayList();
				storage.ReminderAlert += delegate(object sender, ReminderEventArgs e)
				{
					ArrayList subjects = new ArrayList();
					foreach (ReminderAlertNotification notification in e.AlertNotifications)
					{
						subjects.Add(notification.Reminder.Subject);
						// The one-off reminders wait for the user, as in the reminders form; the recurring one is
						// left to the storage.
						notification.Handled = notification.Reminder.Appointment != pills;
					}
					subjects.Sort();
					rounds.Add(String.Join(" ", (string[])subjects.ToArray(typeof(string))));
				};
				storage.EndInit();

				WaitFor(rounds, 1);
				Assert.Equal("Call Memo Pills", rounds[0]);
				Assert.Equal(start.AddDays(1).AddMinutes(-15), pills.Reminder.AlertTime);

				// Snoozed for less time than has passed since it came due, the call is due again; the memo,
				// still waiting, and the pills, due tomorrow, are not raised again.
				DateTime callAlert = call.Reminder.AlertTime;
				call.Reminder.Snooze(TimeSpan.FromMinutes(3));
				Assert.Equal(callAlert.AddMinutes(3), call.Reminder.AlertTime);
				// Loaded again, with its ten-minute lead, the snoozed reminder keeps its alert time.
				Appointment copy = storage.CreateAppointment(AppointmentType.Normal);
				copy.Start = start;
				copy.HasReminder = true;
				copy.Reminder.FromXml(call.Reminder.ToXml());
				Assert.Equal(callAlert.AddMinutes(3), copy.Reminder.AlertTime);
				WaitFor(rounds, 2);
				Assert.Equal("Call", rounds[1]);

				memo.Reminder.Dismiss();
				Assert.False(memo.HasReminder);
				pills.Reminder.Dismiss();
				Assert.Equal(start.AddDays(2).AddMinutes(-15), pills.Reminder.AlertTime);
			}
		}

		private static Appointment Add(SchedulerStorage storage, AppointmentType type, string subject, DateTime start, int minutesBefore)
		{
			Appointment apt = storage.CreateAppointment(type);
			apt.Subject = subject;
			apt.Start = start;
			apt.End = start.AddMinutes(30);
			apt.HasReminder = true;
			apt.Reminder.TimeBeforeStart = TimeSpan.FromMinutes(minutesBefore);
			storage.Appointments.Add(apt);
			return apt;
		}

		/// <summary>
		/// Runs the message loop until the storage's timer has raised that many rounds, or twenty seconds longer.
		/// </summary>
		private static void WaitFor(ArrayList rounds, int count)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (rounds.Count < count && watch.Elapsed.TotalSeconds < 20)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.Equal(count, rounds.Count);
		}
	}
}
