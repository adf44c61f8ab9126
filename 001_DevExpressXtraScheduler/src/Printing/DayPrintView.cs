/*
 * Builds a day view for printing from a daily print style and a live scheduler control. The
 * constructor copies time rulers and appearance from whichever of the control's work-week or day
 * view is active. It shows the style's print time over the style's date range and uses
 * print-specific view info and a flat print paint style. Recalculation depends on a flag that the
 * constructor turns on and that callers can change through ShouldRecalcFlag.
 */
#region Using List
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
#endregion

namespace DevExpress.XtraScheduler.Printing {
	#region DayPrintView
	public class DayPrintView : DayView, IPrintView {
		DailyPrintStyle printStyle;
		bool shouldRecalc = false; 
	
		public DayPrintView(DailyPrintStyle printStyle, SchedulerControl control) : base(control) {
			this.printStyle = printStyle;
			MarkTodayHeader = false;

			TimeInterval monthInterval = new TimeInterval(PrintStyle.StartRangeDate, PrintStyle.EndRangeDate);
			TimeRulers.Clear();
			// The work-week view is matched by reference; any other active view falls back to the
			// day view's rulers and appearance.
			DayView view = (object)control.ActiveView == (object)control.WorkWeekView ? (DayView)control.WorkWeekView : (DayView)control.DayView;
			TimeRulers.AddRange(view.TimeRulers);
			VisibleTime = (TimeOfDayInterval)PrintStyle.PrintTime.Clone();
			VisibleIntervals.SetContent(monthInterval);
			// The range is set on both the view and its view info so that both describe the same
			// printed period.
			ViewInfo.VisibleIntervals.SetContent(monthInterval);
			DayViewAppearance controlAppearance = view.Appearance;

			Appearance.AllDayArea.Assign(controlAppearance.AllDayArea);
			Appearance.AllDayAreaSeparator.Assign(controlAppearance.AllDayAreaSeparator);
			Appearance.TimeRuler.Assign(controlAppearance.TimeRuler);
			Appearance.TimeRulerHourLine.Assign(controlAppearance.TimeRulerHourLine);
			Appearance.TimeRulerLine.Assign(controlAppearance.TimeRulerLine);
			Appearance.Appointment.Assign(controlAppearance.Appointment);
			Appearance.HeaderCaption.Assign(controlAppearance.HeaderCaption);
			Appearance.HeaderCaptionLine.Assign(controlAppearance.HeaderCaptionLine);
			GroupType = control.GroupType;

			shouldRecalc = true;
		}

		public bool ShouldRecalcFlag {
			get {
				return shouldRecalc;
			}
			set {
				shouldRecalc = value;
			}
		}

		/// <summary>
		/// Recalculation depends only on the flag, not on base logic, and stays on until a caller
		/// clears it.
		/// </summary>
		protected override bool ShouldRecalc() {
			return shouldRecalc;
		}

		public TimeOfDayInterval PrintTime { get { return PrintStyle.PrintTime; } }
		public DailyPrintStyle PrintStyle { get { return printStyle; } }


		protected override SchedulerViewInfoBase CreateViewInfo() {
			DayPrintInfo info = new DayPrintInfo(this);
			return info;
		}
		protected override SchedulerPaintStyle GetPaintStyle() { return new SchedulerFlatPrintPaintStyle(Control); }
	}

	#endregion
}
