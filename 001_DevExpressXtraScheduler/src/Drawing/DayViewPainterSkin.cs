/*
 * Supplies the skin-based defaults for the day view. It derives from the flat painter, so any
 * factory not overridden here falls back to it. Four appearances, the ruler, its minute and hour
 * lines and the all-day area, are passed through UpdateAppearance. That method hands the skin
 * element name and a system-colour fallback to SkinPainterHelper together with the control's look
 * and feel. The header entries are built from the painter's own LookAndFeel. Every painter the day
 * view draws with, from ruler and headers to columns, more buttons and appointments, is replaced
 * by a skin painter.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Skins;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewPainterSkin
	public class DayViewPainterSkin : DayViewPainterFlat {
		public DayViewPainterSkin(DayView view) : base(view) { }
		#region Properties
		/// <summary>
		/// Skins reserve a one-pixel border on both sides.
		/// </summary>
		public override int LeftBorderWidth { get { return 1; } }
		public override int RightBorderWidth { get { return 1; } }
		#endregion
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			UserLookAndFeel lookAndFeel = LookAndFeel;
			AppearanceDefaultInfo[] appearances = new AppearanceDefaultInfo[14];
			// The fallback ruler border here is Transparent, where the other styles give a visible
			// border colour.
			appearances[0] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRuler, UpdateAppearance(SchedulerSkins.SkinRuler, new AppearanceDefault(SystemColors.WindowText, SystemColors.Control, Color.Transparent, SystemColors.Control)));
			appearances[1] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerLine, UpdateAppearance(SchedulerSkins.SkinRulerMinLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark)));
			appearances[2] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerHourLine, UpdateAppearance(SchedulerSkins.SkinRulerHourLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark)));
			// Now line, now area, separator and selected all-day area have no skin element and
			// keep fixed colours.
			appearances[3] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowLine, new AppearanceDefault(SystemColors.ControlText, Color.Red, Color.Transparent, Color.Red));
			appearances[4] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowArea, new AppearanceDefault(SystemColors.ControlText, Color.LightGoldenrodYellow, Color.Transparent, Color.Orange, System.Drawing.Drawing2D.LinearGradientMode.Vertical));
			appearances[5] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayArea, UpdateAppearance(SchedulerSkins.SkinAllDayArea, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark)));
			appearances[6] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayAreaSeparator, new AppearanceDefault(SystemColors.ControlText, SystemColors.WindowText, Color.Transparent, SystemColors.WindowText));
			appearances[7] = new AppearanceDefaultInfo(DayViewAppearanceNames.SelectedAllDayArea, new AppearanceDefault(SystemColors.WindowText, SystemColors.Window, Color.Transparent, SystemColors.Window));
			// lookAndFeel is read once above and shared by all the header entries.
			appearances[8] = HeaderAppearanceSkinHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center, lookAndFeel);
			appearances[9] = HeaderAppearanceSkinHelper.CreateHeaderCaptionLineAppearance(lookAndFeel);
			appearances[10] = HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center, lookAndFeel);
			appearances[11] = HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionLineAppearance(lookAndFeel);
			appearances[12] = HeaderAppearanceSkinHelper.CreateSelectionAppearance(HorzAlignment.Center, lookAndFeel);
			appearances[13] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return appearances;
		}
		#region CreatePainters
		protected override TimeRulerPainter CreateRulerPainter() {
			return new TimeRulerSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorSkinPainter(LookAndFeel);
		}
		protected override DayViewColumnPainter CreateColumnPainter() {
			return new DayViewColumnSkinPainter(LookAndFeel);
		}
		/// <summary>
		/// The composite header wraps whatever header painter it is given instead of taking the
		/// look and feel.
		/// </summary>
		protected override CompositeHeaderPainter CreateCompositeHeaderPainter(SchedulerHeaderPainter painter) {
			return new CompositeHeaderSkinPainter(painter);
		}
		protected override MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreButtonSkinPainter(LookAndFeel);
		}
		/// <summary>
		/// The appointment painter receives the view, while the time-line painter below receives
		/// the view's control.
		/// </summary>
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new DayViewAppointmentSkinPainter(View);
		}
		protected override DayViewTimeLineAppointmentPainter CreateTimeLineAptPainter() {
			return new DayViewTimeLineAppointmentSkinPainter(View.Control);
		}
		#endregion
		/// <summary>
		/// Resolves one skin element against View.Control.LookAndFeel, not the painter's
		/// LookAndFeel property; info is the system-colour default passed along with it.
		/// </summary>
		AppearanceDefault UpdateAppearance(string elementName, AppearanceDefault info) {
			return SkinPainterHelper.UpdateAppearance(elementName, info, View.Control.LookAndFeel);
		}
	}
	#endregion
}
