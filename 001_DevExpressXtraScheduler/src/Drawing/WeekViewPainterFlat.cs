/*
 * Gives the week view its flat look: it lists the default appearances the base WeekViewPainter
 * falls back on, and it builds flat painters for the horizontal, vertical and week-day headers and
 * for group separators. Each Create method is an override, so the base class decides when each
 * painter is built. The print painter derives from this class and replaces the same four methods
 * again.
 */
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	public class WeekViewPainterFlat : WeekViewPainter {
		public WeekViewPainterFlat(WeekView view) : base(view) { 
		}
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			// Ten defaults in a fixed order. Entries 0 to 4 are the view headers: captions
			// centered, selection far-aligned. Entries 5 to 8 are the day-cell header captions,
			// far-aligned. Entry 9 is the appointment default. The array size must grow with any
			// entry added.
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[1] = HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[2] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[3] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[4] = HeaderAppearanceFlatHelper.CreateSelectionAppearance(HorzAlignment.Far);
			defaultAppearances[5] = CellHeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[6] = CellHeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[7] = CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[8] = CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
	}
}
