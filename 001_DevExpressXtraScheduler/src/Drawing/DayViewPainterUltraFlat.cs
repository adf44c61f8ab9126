/*
 * Supplies the UltraFlat style defaults for the day view: a one-pixel right border, fourteen named
 * default appearances, and UltraFlat header, group separator and time ruler painters, which the
 * base painter uses in place of its own. The eight day-view entries match the other system-colour
 * styles. Only the header entries, taken from the UltraFlat header helper, and the painters give
 * this style its look.
 */
using System.Drawing;
using DevExpress.Utils;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewPainterUltraFlat
	public class DayViewPainterUltraFlat : DayViewPainter {
		#region Ctor
		public DayViewPainterUltraFlat(DayView view) : base(view) { }
		#endregion
		/// <summary>
		/// Reports a one-pixel right border; the left border width is left to the base painter.
		/// </summary>
		public override int RightBorderWidth { get { return 1; } }
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			// Each of the fourteen slots is filled once below; a slot left unset would be returned
			// as null.
			AppearanceDefaultInfo[] appearances = new AppearanceDefaultInfo[14];
			appearances[0] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRuler, new AppearanceDefault(SystemColors.WindowText, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control));
			appearances[1] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[2] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerHourLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[3] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowLine, new AppearanceDefault(SystemColors.ControlText, Color.Red, Color.Transparent, Color.Red));
			// The now area is the only entry given a gradient mode, pairing LightGoldenrodYellow
			// with Orange vertically.
			appearances[4] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowArea, new AppearanceDefault(SystemColors.ControlText, Color.LightGoldenrodYellow, Color.Transparent, Color.Orange, System.Drawing.Drawing2D.LinearGradientMode.Vertical));
			appearances[5] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayArea, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[6] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayAreaSeparator, new AppearanceDefault(SystemColors.ControlText, SystemColors.WindowText, Color.Transparent, SystemColors.WindowText));
			appearances[7] = new AppearanceDefaultInfo(DayViewAppearanceNames.SelectedAllDayArea, new AppearanceDefault(SystemColors.WindowText, SystemColors.Window, Color.Transparent, SystemColors.Window));
			// Header entries 8 to 12 come from the UltraFlat helper with centred captions; entry
			// 13 is the shared appointment default.
			appearances[8] = HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[9] = HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionLineAppearance();
			appearances[10] = HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[11] = HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			appearances[12] = HeaderAppearanceUltraFlatHelper.CreateSelectionAppearance(HorzAlignment.Center);
			appearances[13] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return appearances;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderUltraFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			// this.LookAndFeel is the same inherited property that the other factories use without
			// the prefix.
			return new GroupSeparatorUltraFlatPainter(this.LookAndFeel);
		}
		protected override TimeRulerPainter CreateRulerPainter() {
			return new TimeRulerUltraFlatPainter();
		}
	}
	#endregion
}
