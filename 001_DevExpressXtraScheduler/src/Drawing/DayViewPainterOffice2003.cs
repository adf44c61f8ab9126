/*
 * Supplies the Office 2003 style defaults for the day view. The time ruler and its minute and hour
 * lines take their colours from the Office2003Colors.Default palette, lightened through
 * ControlPaint. The remaining day-view entries keep the same system colours as the other styles.
 * Header entries come from the Office 2003 header helper, and the factory overrides give the base
 * painter Office 2003 header, group separator and ruler painters.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewPainterOffice2003
	public class DayViewPainterOffice2003 : DayViewPainter {
		#region Ctor
		public DayViewPainterOffice2003(DayView view) : base(view) { }
		#endregion
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			// Each call rebuilds all fourteen entries, so the palette-derived colours are read
			// again every time.
			AppearanceDefaultInfo[] appearances = new AppearanceDefaultInfo[14];
			// The ruler back colour is palette entry 10 passed through LightLight. Its border is
			// entry 11 through Light, and its last colour is entry 11 through LightLight.
			appearances[0] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRuler, new AppearanceDefault(SystemColors.WindowText, ControlPaint.LightLight(Office2003Colors.Default[(Office2003Color)10]), ControlPaint.Light(Office2003Colors.Default[(Office2003Color)11]), ControlPaint.LightLight(Office2003Colors.Default[(Office2003Color)11])));
			// Minute and hour lines share the same lightened palette colour as the ruler border.
			appearances[1] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerLine, new AppearanceDefault(SystemColors.ControlText, ControlPaint.Light(Office2003Colors.Default[(Office2003Color)11]), Color.Transparent, ControlPaint.Light(Office2003Colors.Default[(Office2003Color)11])));
			appearances[2] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerHourLine, new AppearanceDefault(SystemColors.ControlText, ControlPaint.Light(Office2003Colors.Default[(Office2003Color)11]), Color.Transparent, ControlPaint.Light(Office2003Colors.Default[(Office2003Color)11])));
			// From here on the entries match the system-colour styles; only the ruler entries
			// differ.
			appearances[3] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowLine, new AppearanceDefault(SystemColors.ControlText, Color.Red, Color.Transparent, Color.Red));
			appearances[4] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowArea, new AppearanceDefault(SystemColors.ControlText, Color.LightGoldenrodYellow, Color.Transparent, Color.Orange, System.Drawing.Drawing2D.LinearGradientMode.Vertical));
			appearances[5] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayArea, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[6] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayAreaSeparator, new AppearanceDefault(SystemColors.ControlText, SystemColors.WindowText, Color.Transparent, SystemColors.WindowText));
			appearances[7] = new AppearanceDefaultInfo(DayViewAppearanceNames.SelectedAllDayArea, new AppearanceDefault(SystemColors.WindowText, SystemColors.Window, Color.Transparent, SystemColors.Window));
			// Centred header captions and the selection come from the Office 2003 helper.
			appearances[8] = HeaderAppearanceOffice2003Helper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[9] = HeaderAppearanceOffice2003Helper.CreateHeaderCaptionLineAppearance();
			appearances[10] = HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[11] = HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionLineAppearance();
			appearances[12] = HeaderAppearanceOffice2003Helper.CreateSelectionAppearance(HorzAlignment.Center);
			appearances[13] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return appearances;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderOffice2003Painter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorOffice2003Painter(LookAndFeel);
		}
		protected override TimeRulerPainter CreateRulerPainter() {
			return new TimeRulerOffice2003Painter();
		}
	}
	#endregion
}
