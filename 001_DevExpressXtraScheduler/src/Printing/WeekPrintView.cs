/*
 * A week view built to print one week that begins at the print style's StartRangeDate. It copies
 * the appointment and header appearances from the control's live week view and fixes its visible
 * interval to that week. It takes the control's grouping and paints with a flat print paint style.
 * Recalculation follows a flag that callers toggle through ShouldRecalcFlag.
 */
namespace DevExpress.XtraScheduler.Printing {
	using System;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraScheduler;
	using DevExpress.XtraScheduler.Native;
	using DevExpress.XtraScheduler.Drawing;
	using DevExpress.XtraScheduler.Printing;
	public class WeekPrintView : WeekView, IPrintView {
		WeeklyPrintStyle printStyle;
		bool shouldRecalc = false;
		public WeekPrintView(WeeklyPrintStyle printStyle, SchedulerControl control, WeekViewInfoPart calculationPart)
			: base(control) {
			this.printStyle = printStyle;
			ViewInfo.CalculationPart = calculationPart;
			TimeSpan duration = DateTimeHelper.WeekSpan;
			WeekViewAppearance appearance = Control.WeekView.Appearance;
			Appearance.Appointment.Assign(appearance.Appointment);
			Appearance.CellHeaderCaption.Assign(appearance.CellHeaderCaption);
			Appearance.CellHeaderCaptionLine.Assign(appearance.CellHeaderCaptionLine);
			Appearance.HeaderCaption.Assign(appearance.HeaderCaption);
			Appearance.HeaderCaptionLine.Assign(appearance.HeaderCaptionLine);
			// The interval begins exactly at StartRangeDate and lasts WeekSpan.
			TimeInterval interval = new TimeInterval(printStyle.StartRangeDate, duration);
			CreateDefaultVisibleIntervals(interval);
			ViewInfo.VisibleIntervals.SetContent(interval);
			this.GroupType = control.GroupType;
			// Field initializers run before the base constructor, so the flag is false while the
			// base constructor runs. It only reports true once this constructor completes.
			this.shouldRecalc = true;
		}
		public bool ShouldRecalcFlag { get { return this.shouldRecalc; } set { this.shouldRecalc = value; } }
		protected override bool ShouldRecalc() { return shouldRecalc; }
		public WeeklyPrintStyle PrintStyle { get { return printStyle; } }
		protected override SchedulerViewInfoBase CreateViewInfo() {
			WeekPrintInfo info = new WeekPrintInfo(this);
			return info;
		}
		protected override SchedulerPaintStyle GetPaintStyle() {
			return new SchedulerFlatPrintPaintStyle(Control);
		}
	}
}
