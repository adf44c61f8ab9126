/*
 * Month view used only for printing. Its visible interval runs from the first day of the style's
 * start month to the end of the week that holds the month's last day. It copies the grouping from the
 * control and the weekend options from the style. It uses the print view info and the flat print
 * paint style. Recalculation is driven by a flag that the constructor sets at the end.
 */
using System;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Printing {
	#region MonthPrintView
	public class MonthPrintView : MonthView, IPrintView {
		DateTime startDate;
		MonthlyPrintStyle printStyle;
		bool shouldRecalc = false;
		public MonthPrintView(MonthlyPrintStyle printStyle, SchedulerControl control, WeekViewInfoPart calculationPart)
			: base(control) {
			this.printStyle = printStyle;
			this.ViewInfo.CalculationPart = calculationPart;
			// The start is the first day of the month of StartRangeDate, whatever day is given.
			DateTime monthStartDate = new DateTime(this.PrintStyle.StartRangeDate.Year, this.PrintStyle.StartRangeDate.Month, 1);
			DateTime monthEndDate = new DateTime(monthStartDate.Year, monthStartDate.Month, 1, 0, 0, 0);
			monthEndDate = monthEndDate.AddMonths(1);
			// The end is the end of the week that holds the month's last day, so that its last days
			// are printed whichever day the weeks start on.
			monthEndDate = DateTimeHelper.GetStartOfWeekUI(monthEndDate.AddDays(-1), control.FirstDayOfWeek, printStyle.CompressWeekend) + DateTimeHelper.WeekSpan;
			TimeInterval interval = new TimeInterval(monthStartDate, monthEndDate);
			// The weeks follow the control's first day of week and the style's weekend
			// compression; the view and its view info get the same interval.
			this.CompressWeekend = printStyle.CompressWeekend;
			CreateDefaultVisibleIntervals(interval);
			this.ViewInfo.VisibleIntervals.SetContent(interval);
			this.startDate = monthStartDate;
			this.GroupType = control.GroupType;
			this.ShowWeekend = printStyle.PrintWeekends;
			// Set after all the setup, so ShouldRecalc reports true from here on, until
			// ShouldRecalcFlag is changed.
			this.shouldRecalc = true;
		}
		public bool ShouldRecalcFlag { get { return shouldRecalc; } set { shouldRecalc = value; } }
		protected override bool ShouldRecalc() {
			return shouldRecalc;
		}
		public MonthlyPrintStyle PrintStyle { get { return printStyle; } }
		public DateTime StartDate { get { return startDate; } }		
		protected override SchedulerViewInfoBase CreateViewInfo() {
			MonthPrintInfo info = new MonthPrintInfo(this);
			return info;
		}
		protected override SchedulerPaintStyle GetPaintStyle() {
			return new SchedulerFlatPrintPaintStyle(Control);
		}
	}
	#endregion
}
