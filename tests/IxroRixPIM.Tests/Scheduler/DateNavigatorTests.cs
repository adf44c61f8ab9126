/*
 * Builds a form with a scheduler control filling it and a date navigator docked left, both fed by
 * one storage that holds two appointments. The test reads the navigator's day cells to check which
 * days are bold, then drives a click through the protected mouse handlers and checks that the
 * control follows it. Cell searches every month the navigator shows for a date's cell, and Raise
 * invokes a Control handler by reflection.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// A date navigator beside a scheduler control shows the control's months with the days that hold
	/// appointments in bold, and a click on a day shows that day in the control.
	/// </summary>
	public class DateNavigatorTests
	{
		[Fact]
		public void BoldDaysHoldAppointmentsAndAClickMovesTheControl()
		{
			SchedulerStorage storage = new SchedulerStorage();
			storage.Appointments.Add(new Appointment(new DateTime(2026, 3, 10, 9, 0, 0), TimeSpan.FromHours(1), "Dentist"));
			storage.Appointments.Add(new Appointment(new DateTime(2026, 3, 18, 14, 0, 0), TimeSpan.FromHours(2), "Budget review"));
			using (Form form = new Form())
			{
				form.Size = new Size(900, 600);
				SchedulerControl control = new SchedulerControl();
				control.Dock = DockStyle.Fill;
				DateNavigator navigator = new DateNavigator();
				navigator.Dock = DockStyle.Left;
				navigator.Width = 220;
				form.Controls.Add(control);
				form.Controls.Add(navigator);
				control.Storage = storage;
				navigator.SchedulerControl = control;
				// Cell throws unless the navigator shows the date, so this start must put both
				// appointment days and the clicked day in the navigator's months.
				control.Start = new DateTime(2026, 3, 10);
				// Shown before any cell is read, so the navigator has a size to lay its months out
				// in.
				form.Show();

				Assert.True(Cell(navigator, new DateTime(2026, 3, 10)).Bold);
				Assert.True(Cell(navigator, new DateTime(2026, 3, 18)).Bold);
				// The day right after the first appointment holds none, so it shows that bold
				// marks only appointment days.
				Assert.False(Cell(navigator, new DateTime(2026, 3, 11)).Bold);

				Rectangle day = Cell(navigator, new DateTime(2026, 3, 25)).Bounds;
				// A single left click aimed at the centre of the day's cell bounds.
				MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, day.X + day.Width / 2, day.Y + day.Height / 2, 0);
				// Down then up, in the order of a real click; only after both is the control
				// expected on that day in the day view.
				Raise(navigator, "OnMouseDown", click);
				Raise(navigator, "OnMouseUp", click);
				Assert.Equal(new DateTime(2026, 3, 25), control.Start);
				Assert.Equal(SchedulerViewType.Day, control.ActiveViewType);
			}
		}

		static DateNavigatorDayNumberCellInfo Cell(DateNavigator navigator, DateTime date)
		{
			foreach (CalendarObjectViewInfo calendar in ((DateControl)navigator).Calendars)
				foreach (DayNumberCellInfo cell in calendar.DayCells)
					if (cell.Date == date)
						return (DateNavigatorDayNumberCellInfo)cell;
			// Reached only when no shown month holds the date, so a wrong layout fails here by
			// name rather than on a missing cell.
			throw new ArgumentException("The navigator does not show " + date.ToShortDateString());
		}

		static void Raise(Control control, string handler, MouseEventArgs e)
		{
			// The handler is looked up on Control, and invoking that virtual method runs the
			// navigator's override.
			typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}
	}
}
