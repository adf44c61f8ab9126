/*
 * Builds tri-fold printouts: a page for each day of the printed range, with the day's caption band
 * at the top and the rest folded in three. Each third holds the calendar its section option names:
 * the day itself, or under a caption band of its own the week the day falls in (laid out as the
 * weekly style lays it out, Saturday and Sunday together at its end) or the month of the day. The
 * calendars are the daily, weekly and monthly print views, with the fonts and colour converter of
 * the tri-fold style.
 */
using System;
using System.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Printing {
	#region TriFoldPrintBuilder
	public class TriFoldPrintBuilder : MultiPagePrintBuilder {
		const int SectionCount = 3;
		const int SectionGap = 8;
		public TriFoldPrintBuilder(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		TriFoldPrintStyle TriFoldStyle { get { return (TriFoldPrintStyle)PrintStyle; } }
		protected override TimeIntervalCollection CreateTimeIntervalCollection() {
			return new DayIntervalCollection();
		}
		protected override TimeSpan GetDefaultDuration() {
			return DateTimeHelper.DaySpan;
		}
		/// <summary>
		/// The page under its caption is cut into three equal sections side by side, with a gap
		/// between them.
		/// </summary>
		protected override ObjectInfoArgsEx GetContentInfo(SchedulerPrintStyle printStyle, Rectangle elementBounds, TimeInterval interval) {
			PrintInfoCollectionArgs element = new PrintInfoCollectionArgs();
			PrintStyleSectionKind[] sections = new PrintStyleSectionKind[] { TriFoldStyle.LeftSection, TriFoldStyle.MiddleSection, TriFoldStyle.RightSection };
			int width = (elementBounds.Width - SectionGap * (SectionCount - 1)) / SectionCount;
			for (int i = 0; i < SectionCount; i++) {
				Rectangle bounds = new Rectangle(elementBounds.X + i * (width + SectionGap), elementBounds.Y, width, elementBounds.Height);
				AddSection(element, sections[i], bounds, interval.Start.Date);
			}
			// The section builders set the printer's converter to their own style's; it is set back.
			Printer.ColorConverter = PrintStyle.ColorConverter;
			return element;
		}
		void AddSection(PrintInfoCollectionArgs element, PrintStyleSectionKind kind, Rectangle bounds, DateTime date) {
			switch (kind) {
				case PrintStyleSectionKind.WeeklyCalendar:
					DateTime weekStart = DateTimeHelper.GetStartOfWeekUI(date, Control.FirstDayOfWeek, true);
					element.Add(GetHeaderInfo(ref bounds, weekStart, DateTimeHelper.WeekSpan));
					WeekPrintViewBuilder weekBuilder = new WeekPrintViewBuilder(new PrintInfoArgs(Printer, CopyStyleOptions(new WeeklyPrintStyle(false))));
					weekBuilder.InitializeWeekBuilder(weekStart, bounds, WeekViewInfoPart.All);
					element.Add(weekBuilder.BuildPrintInfo());
					break;
				case PrintStyleSectionKind.MonthlyCalendar:
					DateTime monthStart = new DateTime(date.Year, date.Month, 1);
					element.Add(GetHeaderInfo(ref bounds, monthStart, TimeSpan.FromDays(DateTime.DaysInMonth(date.Year, date.Month))));
					MonthPrintViewBuilder monthBuilder = new MonthPrintViewBuilder(new PrintInfoArgs(Printer, CopyStyleOptions(new MonthlyPrintStyle(false))));
					monthBuilder.InitializeMonthBuilder(monthStart, bounds, WeekViewInfoPart.All);
					element.Add(monthBuilder.BuildPrintInfo());
					break;
				default:
					DailyPrintStyle dailyStyle = (DailyPrintStyle)CopyStyleOptions(new DailyPrintStyle(false));
					DayPrintViewBuilder dayBuilder = new DayPrintViewBuilder(new PrintInfoArgs(Printer, dailyStyle));
					dayBuilder.InitializeDaysBuilder(date, dailyStyle, bounds, 1);
					element.Add(dayBuilder.BuildPrintInfo());
					break;
			}
		}
		SchedulerPrintStyle CopyStyleOptions(SchedulerPrintStyle style) {
			style.ColorConverter = PrintStyle.ColorConverter;
			style.HeadingsFont = PrintStyle.HeadingsFont;
			style.AppointmentFont = PrintStyle.AppointmentFont;
			return style;
		}
	}
	#endregion
}
