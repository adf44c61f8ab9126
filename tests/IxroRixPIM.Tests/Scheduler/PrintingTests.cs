using System;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Printing;
using IxroRix.Tests.Reports;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// Each print style, as a program prints the scheduler: a printer on the control fills a link's areas, and
	/// the exported document holds the appointments of the style's range, on the pages the style makes.
	/// </summary>
	public class PrintingTests
	{
		[Theory]
		[InlineData(SchedulerPrintStyleKind.Daily, 3)]
		[InlineData(SchedulerPrintStyleKind.Weekly, 1)]
		[InlineData(SchedulerPrintStyleKind.Monthly, 1)]
		[InlineData(SchedulerPrintStyleKind.TriFold, 3)]
		[InlineData(SchedulerPrintStyleKind.CalendarDetails, 1)]
		[InlineData(SchedulerPrintStyleKind.Memo, 2)]
		public void StylePrintsTheAppointmentsOfItsRange(SchedulerPrintStyleKind kind, int pages)
		{
			SchedulerStorage storage = new SchedulerStorage();
			Appointment dentist = new Appointment(new DateTime(2026, 3, 10, 9, 0, 0), TimeSpan.FromHours(1), "Dentist");
			Appointment review = new Appointment(new DateTime(2026, 3, 11, 14, 0, 0), TimeSpan.FromHours(2), "Budget review");
			storage.Appointments.Add(dentist);
			storage.Appointments.Add(review);
			storage.Appointments.Add(new Appointment(new DateTime(2026, 4, 15, 10, 0, 0), TimeSpan.FromHours(1), "Holiday"));
			using (Form form = new Form())
			{
				SchedulerControl control = new SchedulerControl();
				control.Dock = DockStyle.Fill;
				form.Controls.Add(control);
				control.Storage = storage;
				control.DayView.TimeRulers.Add(new TimeRuler());
				control.Start = new DateTime(2026, 3, 10);
				control.ActiveViewType = SchedulerViewType.Week;
				form.Show();
				control.ActiveView.SelectAppointment(dentist);
				control.ActiveView.AddAppointmentSelection(review);

				control.OptionsPrint.PrintStyle = kind;
				PrintStyleWithDateRange rangeStyle = control.ActivePrintStyle as PrintStyleWithDateRange;
				if (rangeStyle != null)
				{
					rangeStyle.StartRangeDate = new DateTime(2026, 3, 9);
					rangeStyle.EndRangeDate = new DateTime(2026, 3, 12);
				}
				MemoPrintStyle memoStyle = control.ActivePrintStyle as MemoPrintStyle;
				if (memoStyle != null)
					memoStyle.BreakPageAfterEachItem = true;
				string html = Html(Print(control));

				Assert.Equal(pages, Regex.Matches(html, "page-break-after").Count);
				Assert.Contains("Dentist", html);
				Assert.Contains("09:00", html);
				Assert.Contains("Budget review", html);
				Assert.DoesNotContain("Holiday", html);
			}
		}

		/// <summary>
		/// A month's page holds its last days too, in the part week that ends it, whichever day the weeks start on.
		/// </summary>
		[Theory]
		[InlineData(FirstDayOfWeek.Monday)]
		[InlineData(FirstDayOfWeek.Sunday)]
		public void MonthlyStylePrintsTheLastDaysOfTheMonth(FirstDayOfWeek firstDayOfWeek)
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				form.Add("Year end", new DateTime(2026, 12, 30, 10, 0, 0), 1);
				form.Control.OptionsView.FirstDayOfWeek = firstDayOfWeek;
				form.Control.OptionsPrint.PrintStyle = SchedulerPrintStyleKind.Monthly;
				MonthlyPrintStyle style = (MonthlyPrintStyle)form.Control.ActivePrintStyle;
				style.StartRangeDate = new DateTime(2026, 12, 1);
				style.EndRangeDate = new DateTime(2026, 12, 31);
				style.CompressWeekend = false;

				Assert.Contains("Year end", Html(Print(form.Control)));
			}
		}

		/// <summary>
		/// The style's paper, orientation and margins reach the printing system: a landscape style previews and
		/// prints landscape pages, with its appointments' text on them.
		/// </summary>
		[Fact]
		public void StylePrintsOnItsPageSettings()
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				form.Add("Dentist", SchedulerForm.Wednesday.AddHours(9), 1);
				form.Go(SchedulerViewType.Month, SchedulerForm.Wednesday);
				PageSettings pageSettings = form.Control.ActivePrintStyle.PageSettings;
				pageSettings.Landscape = true;
				pageSettings.Margins.Left = 50;

				PrintingSystem ps = Print(form.Control);
				Assert.True(ps.Landscape);
				Assert.Equal(50, ps.PageMargins.Left);
				string job = PrintedJob.Print(ps.PrintDlg);
				Match media = Regex.Match(job, @"%%DocumentMedia: \S+ (\d+) (\d+)");
				Assert.True(int.Parse(media.Groups[1].Value) > int.Parse(media.Groups[2].Value), media.Value);
				Assert.Contains("Dentist", job);
			}
		}

		/// <summary>
		/// Prints the control's active print style into the pages of a printing system.
		/// </summary>
		static PrintingSystem Print(SchedulerControl control)
		{
			PrintingSystem ps = new PrintingSystem();
			Link link = new Link(ps);
			using (SchedulerPrinter printer = new SchedulerPrinter(control))
			{
				link.CreateArea += (s, e) => printer.CreateArea(e.AreaName, e.Graph);
				printer.Initialize(ps, link);
				link.CreateDocument();
			}
			return ps;
		}

		static string Html(PrintingSystem ps)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
			try
			{
				ps.ExportToHtml(path);
				return File.ReadAllText(path);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
