/*
 * Supplies the Windows XP style defaults for the day view. GetDefaultAppearances builds fourteen
 * named appearances, and the three factory overrides give the base painter XP-style horizontal
 * header, group separator and time ruler painters. The first eight entries use system colours, so
 * they follow the current Windows colour scheme. The header entries come from the flat header
 * helper, and the last entry is the shared appointment default.
 */
using System.Drawing;
using DevExpress.Utils;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewPainterWindowsXP
	public class DayViewPainterWindowsXP : DayViewPainter {
		#region Ctor
		public DayViewPainterWindowsXP(DayView view) : base(view) { }
		#endregion
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			// The size must equal the number of slots filled below; any slot left unset would be
			// returned as null.
			AppearanceDefaultInfo[] appearances = new AppearanceDefaultInfo[14];
			// Entries 0 to 7 are keyed by the DayViewAppearanceNames constants. The ruler is the
			// only one here with a visible border colour, ControlDark.
			appearances[0] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRuler, new AppearanceDefault(SystemColors.WindowText, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control));
			appearances[1] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[2] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerHourLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			// The now line is fixed red and does not follow the system scheme.
			appearances[3] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowLine, new AppearanceDefault(SystemColors.ControlText, Color.Red, Color.Transparent, Color.Red));
			// The extra LinearGradientMode argument pairs LightGoldenrodYellow with Orange under a
			// vertical gradient mode.
			appearances[4] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowArea, new AppearanceDefault(SystemColors.ControlText, Color.LightGoldenrodYellow, Color.Transparent, Color.Orange, System.Drawing.Drawing2D.LinearGradientMode.Vertical));
			appearances[5] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayArea, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[6] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayAreaSeparator, new AppearanceDefault(SystemColors.ControlText, SystemColors.WindowText, Color.Transparent, SystemColors.WindowText));
			appearances[7] = new AppearanceDefaultInfo(DayViewAppearanceNames.SelectedAllDayArea, new AppearanceDefault(SystemColors.WindowText, SystemColors.Window, Color.Transparent, SystemColors.Window));
			// Header captions, selection and their alternates are centred horizontally.
			appearances[8] = HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[9] = HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			appearances[10] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[11] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			appearances[12] = HeaderAppearanceFlatHelper.CreateSelectionAppearance(HorzAlignment.Center);
			appearances[13] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return appearances;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderWindowsXPPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorWindowsXPPainter(LookAndFeel);
		}
		protected override TimeRulerPainter CreateRulerPainter() {
			return new TimeRulerWindowsXPPainter();
		}
	}
	#endregion
}
