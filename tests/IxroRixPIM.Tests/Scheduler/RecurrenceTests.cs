/*
 * Checks that a weekly pattern appointment, kept in a storage whose mappings point at the columns
 * of a DataTable, expands into its occurrences in a shown week view. Deleting one occurrence and
 * moving another are written back to the table, and a second storage bound to the same table reads
 * both changes back. The second test round-trips the pattern's RecurrenceInfo through its XML and
 * checks the text GetDescription builds. It then edits the pattern in the recurrence form by
 * finding that form's editors among its child controls. Standup builds the pattern both tests use,
 * while Occurrence and Starts read appointments from the active view's layout info, so they see
 * only what the view has laid out.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.UI;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// A weekly pattern in a storage bound to a table, as the program keeps its recurring items, its exceptions,
	/// its XML and description, and the recurrence form.
	/// </summary>
	public class RecurrenceTests
	{
		/// <summary>
		/// The Monday of the week of SchedulerForm.Wednesday, two days before it: if that Wednesday
		/// is the 11th, this is the 9th. Every expected time below is built from it.
		/// </summary>
		private static readonly DateTime Monday = SchedulerForm.Wednesday.AddDays(-2);

		[Fact]
		public void AWeeklyPatternShowsItsOccurrencesAndKeepsItsExceptions()
		{
			DataTable table = new DataTable("CalendarAppointment");
			table.Columns.Add("Subject", typeof(string));
			table.Columns.Add("StartTime", typeof(DateTime));
			table.Columns.Add("EndTime", typeof(DateTime));
			table.Columns.Add("EventType", typeof(int));
			table.Columns.Add("RecurrenceInfo", typeof(string));
			// The table starts empty; its rows come from the appointments the mapped storage is
			// given.
			using (SchedulerForm form = new SchedulerForm(Bind(table)))
			{
				// Six times, on Monday, Wednesday and Friday, from the week before this one.
				Appointment standup = Standup(form.Storage);
				form.Storage.Appointments.Add(standup);
				// The pattern begins on the Monday a week back, so its six occurrences are three
				// last week and three this week, and the week view shows only this week's three,
				// at nine.
				form.Go(SchedulerViewType.Week, SchedulerForm.Wednesday);
				Assert.Equal(new DateTime[] { Monday.AddHours(9), Monday.AddDays(2).AddHours(9), Monday.AddDays(4).AddHours(9) }, Starts(form));

				// Wednesday's occurrence is deleted and Friday's moved to ten: both stay so in the view, in the
				// table and in a storage that loads the table again.
				Occurrence(form, Monday.AddDays(2)).Delete();
				Appointment friday = Occurrence(form, Monday.AddDays(4));
				friday.Start = friday.Start.AddHours(1);
				// Lets the control lay out again, so Starts reads the moved and deleted
				// occurrences rather than the old layout.
				Application.DoEvents();
				Assert.Equal(new DateTime[] { Monday.AddHours(9), Monday.AddDays(4).AddHours(10) }, Starts(form));
				// The pattern's row plus one row for each of the two changed occurrences.
				Assert.Equal(3, table.Rows.Count);
				using (SchedulerStorage reloaded = Bind(table))
				{
					// The reloaded storage expands the pattern from the table alone for the seven
					// days from Monday.
					AppointmentBaseCollection week = reloaded.GetAppointments(Monday, Monday.AddDays(7));
					Assert.Equal(new DateTime[] { Monday.AddHours(9), Monday.AddDays(4).AddHours(10) },
						week.Cast<Appointment>().Select(apt => apt.Start).OrderBy(start => start).ToArray());
					Assert.Equal(AppointmentType.ChangedOccurrence, week.Cast<Appointment>().Single(apt => apt.Start.Hour == 10).Type);
				}
			}
		}

		[Fact]
		public void ThePatternRoundTripsThroughItsXmlAndTheRecurrenceFormAndIsDescribed()
		{
			using (SchedulerStorage storage = new SchedulerStorage())
			{
				Appointment standup = Standup(storage);
				RecurrenceInfo info = standup.RecurrenceInfo;
				RecurrenceInfo read = new RecurrenceInfo();
				// The fresh RecurrenceInfo is filled only from the XML, so each assertion below
				// shows a field that the XML carries, the Id among them.
				read.FromXml(info.ToXml());
				Assert.Equal(info.Id, read.Id);
				Assert.Equal(RecurrenceType.Weekly, read.Type);
				Assert.Equal(WeekDays.Monday | WeekDays.Wednesday | WeekDays.Friday, read.WeekDays);
				Assert.Equal(info.Start, read.Start);
				Assert.Equal(RecurrenceRange.OccurrenceCount, read.Range);
				Assert.Equal(6, read.OccurrenceCount);
				DateTimeFormatInfo format = DateTimeFormatInfo.CurrentInfo;
				// Built from the current culture's day names and short date and time formats, so
				// it holds under any culture. The end date is the sixth occurrence: Monday,
				// Wednesday and Friday of last week, then Monday, Wednesday and this week's
				// Friday, which is Monday plus four.
				Assert.Equal(String.Format("Occurs every {0}, {1} and {2} effective {3} until {4} from {5} to {6}.",
					format.GetDayName(DayOfWeek.Monday), format.GetDayName(DayOfWeek.Wednesday), format.GetDayName(DayOfWeek.Friday),
					Monday.AddDays(-7).ToShortDateString(), Monday.AddDays(4).ToShortDateString(),
					standup.Start.ToShortTimeString(), standup.End.ToShortTimeString()),
					RecurrenceInfo.GetDescription(standup, DayOfWeek.Monday));

				// The form shows the pattern; Friday unticked there, 4 typed as its count and OK leave four times on
				// Monday and Wednesday.
				using (AppointmentRecurrenceForm dialog = new AppointmentRecurrenceForm(standup, FirstDayOfWeek.Monday))
				{
					// Showing the form and pumping messages lets it create its editors before they
					// are searched for.
					dialog.Show();
					Application.DoEvents();
					WeekDaysCheckEdit days = Descendants(dialog).OfType<WeekDaysCheckEdit>().Single();
					Assert.Equal(info.WeekDays, days.WeekDays);
					// The count editor is told apart from any other spin editor by holding 6, the
					// count Standup set.
					SpinEdit count = Descendants(dialog).OfType<SpinEdit>().Single(spin => Convert.ToDecimal(spin.EditValue) == 6m);
					Descendants(days).OfType<CheckEdit>().Single(check => check.Text == format.GetDayName(DayOfWeek.Friday)).Checked = false;
					TextBox typed = Descendants(count).OfType<TextBox>().Single();
					// The typed text goes into the spin editor's inner text box, as a user's
					// keystrokes would.
					typed.Focus();
					typed.Text = "4";
					Button ok = (Button)Descendants(dialog).Single(control => control.Name == "btnOk");
					// OK takes focus before its click, as it would under a user's click, so the
					// count editor is left before the form reads it.
					ok.Focus();
					ok.PerformClick();
					Assert.Equal(DialogResult.OK, dialog.DialogResult);
				}
				// The form writes into the pattern's own RecurrenceInfo, the object held as info.
				// With four occurrences on Monday and Wednesday from a week back, the last is this
				// Wednesday at nine.
				Assert.Equal(WeekDays.Monday | WeekDays.Wednesday, info.WeekDays);
				Assert.Equal(RecurrenceType.Weekly, info.Type);
				Assert.Equal(4, info.OccurrenceCount);
				Assert.Equal(Monday.AddDays(2).AddHours(9), info.End);
			}
		}

		/// <summary>
		/// Maps the five fields by column name and then sets the table as data source. Both the
		/// view's storage and the reloaded one are built here, so they read the same rows the same
		/// way.
		/// </summary>
		private static SchedulerStorage Bind(DataTable table)
		{
			SchedulerStorage storage = new SchedulerStorage();
			storage.Appointments.Mappings.Subject = "Subject";
			storage.Appointments.Mappings.Start = "StartTime";
			storage.Appointments.Mappings.End = "EndTime";
			storage.Appointments.Mappings.Type = "EventType";
			storage.Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
			storage.Appointments.DataSource = table;
			return storage;
		}

		/// <summary>
		/// The pattern is created but not added; the caller decides which storage holds it.
		/// </summary>
		private static Appointment Standup(SchedulerStorage storage)
		{
			Appointment standup = storage.CreateAppointment(AppointmentType.Pattern);
			standup.Subject = "Standup";
			standup.Start = Monday.AddDays(-7).AddHours(9);
			standup.End = standup.Start.AddMinutes(30);
			RecurrenceInfo info = standup.RecurrenceInfo;
			info.Type = RecurrenceType.Weekly;
			info.WeekDays = WeekDays.Monday | WeekDays.Wednesday | WeekDays.Friday;
			info.Start = standup.Start;
			info.Range = RecurrenceRange.OccurrenceCount;
			info.OccurrenceCount = 6;
			return standup;
		}

		/// <summary>
		/// Single throws unless exactly one laid-out appointment starts on that day.
		/// </summary>
		private static Appointment Occurrence(SchedulerForm form, DateTime day)
		{
			return form.Control.ActiveView.ViewInfo.AptViewInfoCollection.Cast<AppointmentViewInfo>()
				.Single(info => info.Appointment.Start.Date == day).Appointment;
		}

		/// <summary>
		/// Sorted, so the layout order of the view does not matter to the comparison.
		/// </summary>
		private static DateTime[] Starts(SchedulerForm form)
		{
			return form.Control.ActiveView.ViewInfo.AptViewInfoCollection.Cast<AppointmentViewInfo>()
				.Select(info => info.Appointment.Start).OrderBy(start => start).ToArray();
		}

		/// <summary>
		/// Walks the control tree depth first, each control before its own children, so editors
		/// nested in panels are found too.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control descendant in Descendants(child))
				{
					yield return descendant;
				}
			}
		}
	}
}
