/*
 * Builds a print view spanning nDays days from a start date, using a stored daily print style, and
 * turns off appointment shadows once the view exists.
 */
using System;
using System.Drawing;
using DevExpress.Printing.Core;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Printing {
	#region DayPrintViewBuilder
	public class DayPrintViewBuilder : ContentPrintBuilderBase {
		DailyPrintStyle printStyle = new DailyPrintStyle();
		int nDays;
		public DayPrintViewBuilder(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		public void InitializeDaysBuilder(DateTime date, DailyPrintStyle printStyle, Rectangle contentBounds, int nDays) {
			Initialize(date, contentBounds);
			// The stored style is the result of Clone, not the passed reference; CreatePrintView
			// later writes its date range onto this stored instance.
			this.printStyle = (DailyPrintStyle)printStyle.Clone();
			this.nDays = nDays;
		}
		protected override SchedulerViewBase CreatePrintView(DateTime startDate) {
			printStyle.StartRangeDate = startDate;
			// The range ends nDays after the start; e.g. a midnight start with nDays 1 ends at the
			// following midnight.
			printStyle.EndRangeDate = startDate.AddDays(nDays);
			DayPrintView printView = new DayPrintView(printStyle, Control);
			printView.DayCount = nDays;
			return printView;
		}
		protected override void PostCreateView(SchedulerViewBase view) {
			DayPrintView printView = (DayPrintView)view;
			printView.AppointmentShadows = false;
		}
	}
	#endregion
}
