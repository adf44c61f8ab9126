/*
 * Day layout for printing without resource grouping that can drop the days header and creates
 * print-specific columns.
 */
using DevExpress.Printing.Core;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.Printing {
	#region DayPrintLayoutCalc
	public class DayPrintLayoutCalc : DayViewNoneLayoutCalc {
		bool headerPresent;
		public DayPrintLayoutCalc(DayViewInfo dayViewInfo, bool headerPresent)
			: base(dayViewInfo) {
			this.headerPresent = headerPresent;
		}
		protected override int GetDaysHeaderHeight() {
			// A height of 0 makes CutFromTop leave the bounds unchanged, so columns start at the
			// top.
			if (!headerPresent)  
				return 0;
			return base.GetDaysHeaderHeight();
		}
		protected override DayViewColumn CreateColumn(DayView view, Resource resource) {
			return new DayPrintViewColumn(view, resource);
		}
	}
	#endregion
}
