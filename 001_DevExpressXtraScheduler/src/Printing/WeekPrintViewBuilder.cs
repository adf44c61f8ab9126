/*
 * Creates week print views for a content area. InitializeWeekBuilder must run before building so
 * that the calculation part is stored. Each view gets its own clone of the print style, set to the
 * requested start date.
 */
namespace DevExpress.XtraScheduler.Printing {
	using System;
	using System.Drawing;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraScheduler.Drawing;
	using DevExpress.XtraScheduler.Native;
	public class WeekPrintViewBuilder : ContentPrintBuilderBase {
		WeekViewInfoPart calculationPart;
		public WeekPrintViewBuilder(PrintInfoArgs printInfoArgs) : base(printInfoArgs) {
		}
		public void InitializeWeekBuilder(DateTime date, Rectangle contentBounds, WeekViewInfoPart calculationPart) {
			Initialize(date, contentBounds);
			this.calculationPart = calculationPart;
		}
		protected override SchedulerViewBase CreatePrintView(DateTime startDate) {
			// Cloning keeps the start-date change out of the shared print style, so later pages
			// are not affected.
			WeeklyPrintStyle clonedPrintStyle = (WeeklyPrintStyle)PrintStyle.Clone(true);
			clonedPrintStyle.StartRangeDate = startDate;
			return new WeekPrintView(clonedPrintStyle, Control, calculationPart);
		}
	}
}
