/*
 * Weekday header painter for printing. It draws the background with the base routine and fills the
 * caption line rectangle with the header's caption line appearance.
 */
using DevExpress.XtraScheduler.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraScheduler;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.Printing {
	#region HorizontalWeekDayHeaderPrintPainter
	public class HorizontalWeekDayHeaderPrintPainter : HorizontalWeekDayHeaderPainter {
		public HorizontalWeekDayHeaderPrintPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		protected override void DrawBackground() {
			// Uses DrawBackgroundBase in place of the inherited background drawing.
			this.DrawBackgroundBase();
		}
		protected override void DrawCaptionLine() {
			Header.HeaderCaptionLineAppearance.FillRectangle(this.Header.Cache, this.Header.CaptionLineRect);
		}
	}
	#endregion
}
