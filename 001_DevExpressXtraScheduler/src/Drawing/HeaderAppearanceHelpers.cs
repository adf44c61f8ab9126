/*
 * The default header appearances of each paint style, under the names of BaseHeaderAppearance,
 * and the default appointment appearance. The flat and ultra flat styles use the control colours,
 * ultra flat with dark borders; the Office 2003 style shades the headers from its palette; today's
 * header is shaded from the Office 2003 stripe colours in all three. The skin helpers take the
 * colours of the skin's header elements, with the flat defaults for their alignment. The cell
 * header defaults of the skin style follow CellHeaderAppearanceFlatHelper and its siblings.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	#region HeaderAppearanceFlatHelper
	/// <summary>
	/// Each method returns a new AppearanceDefaultInfo under one of the BaseHeaderAppearance names,
	/// built from system colours with a ControlDark border. The values therefore follow the Windows
	/// colours in effect at the call. DayViewPainterFlat takes its header defaults from here, and
	/// HeaderAppearanceSkinHelper passes these values to the skin.
	/// </summary>
	public class HeaderAppearanceFlatHelper {
		/// <summary>
		/// The caller picks the horizontal alignment; the vertical one is always centred.
		/// </summary>
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionName,
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, hAlign, VertAlignment.Center));
		}
		/// <summary>
		/// Takes no alignment; its text, background and border colours equal the caption's.
		/// </summary>
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionLineName,
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control));
		}
		/// <summary>
		/// A vertical gradient from StripeTopRight to StripeBottomLeft of the default Office 2003
		/// palette, with the caller's alignment and vertical centring.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionName,
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeTopRight], SystemColors.ControlDark,
				Office2003Colors.Default[Office2003Color.StripeBottomLeft], LinearGradientMode.Vertical, hAlign, VertAlignment.Center));
		}
		/// <summary>
		/// Solid, since both background colours are StripeBottomLeft, the today caption's second
		/// gradient colour; no gradient mode is given.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionLineName,
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeBottomLeft], SystemColors.ControlDark,
				Office2003Colors.Default[Office2003Color.StripeBottomLeft]));
		}
		/// <summary>
		/// Selection uses the system highlight pair, HighlightText on Highlight.
		/// </summary>
		public static AppearanceDefaultInfo CreateSelectionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.SelectionName,
				new AppearanceDefault(SystemColors.HighlightText, SystemColors.Highlight, SystemColors.ControlDark, SystemColors.Highlight, hAlign, VertAlignment.Center));
		}
	}
	#endregion
	#region HeaderAppearanceUltraFlatHelper
	/// <summary>
	/// Each method matches its counterpart in HeaderAppearanceFlatHelper except that the border is
	/// ControlDarkDark instead of ControlDark. A change meant for both styles has to be made in
	/// both classes.
	/// </summary>
	public class HeaderAppearanceUltraFlatHelper {
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionName,
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, SystemColors.ControlDarkDark, SystemColors.Control, hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionLineName,
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, SystemColors.ControlDarkDark, SystemColors.Control));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionName,
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeTopRight], SystemColors.ControlDarkDark,
				Office2003Colors.Default[Office2003Color.StripeBottomLeft], LinearGradientMode.Vertical, hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionLineName,
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeBottomLeft], SystemColors.ControlDarkDark,
				Office2003Colors.Default[Office2003Color.StripeBottomLeft]));
		}
		public static AppearanceDefaultInfo CreateSelectionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.SelectionName,
				new AppearanceDefault(SystemColors.HighlightText, SystemColors.Highlight, SystemColors.ControlDarkDark, SystemColors.Highlight, hAlign, VertAlignment.Center));
		}
	}
	#endregion
	#region HeaderAppearanceOffice2003Helper
	public class HeaderAppearanceOffice2003Helper {
		/// <summary>
		/// Read from the default palette on every access, so each appearance gets the StripeDark
		/// value current when it is built.
		/// </summary>
		static Color BorderColor { get { return Office2003Colors.Default[Office2003Color.StripeDark]; } }
		/// <summary>
		/// Shades vertically from a very light StripeLight (ControlPaint.LightLight) to a lighter
		/// StripeDark (ControlPaint.Light).
		/// </summary>
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionName,
				new AppearanceDefault(SystemColors.ControlText, ControlPaint.LightLight(Office2003Colors.Default[Office2003Color.StripeLight]), BorderColor,
				ControlPaint.Light(Office2003Colors.Default[Office2003Color.StripeDark]), LinearGradientMode.Vertical, hAlign, VertAlignment.Center));
		}
		/// <summary>
		/// Solid in the caption's second gradient colour, ControlPaint.Light of StripeDark.
		/// </summary>
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionLineName,
				new AppearanceDefault(SystemColors.ControlText, ControlPaint.Light(Office2003Colors.Default[Office2003Color.StripeDark]), BorderColor,
				ControlPaint.Light(Office2003Colors.Default[Office2003Color.StripeDark])));
		}
		/// <summary>
		/// The same today gradient as the flat and ultra flat styles; only the border comes from
		/// this palette.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionName,
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeTopRight], BorderColor,
				Office2003Colors.Default[Office2003Color.StripeBottomLeft], LinearGradientMode.Vertical, hAlign, VertAlignment.Center));
		}
		/// <summary>
		/// Uses HighlightDown, where the flat and ultra flat today lines use StripeBottomLeft.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionLineName,
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.HighlightDown], BorderColor,
				Office2003Colors.Default[Office2003Color.HighlightDown]));
		}
		/// <summary>
		/// Keeps the system highlight colours, so selection differs from the flat styles only in
		/// its border.
		/// </summary>
		public static AppearanceDefaultInfo CreateSelectionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.SelectionName,
				new AppearanceDefault(SystemColors.HighlightText, SystemColors.Highlight, BorderColor, SystemColors.Highlight, hAlign, VertAlignment.Center));
		}
	}
	#endregion
	#region HeaderAppearanceSkinHelper
	/// <summary>
	/// Each method builds the flat default and passes its DefaultAppearance to
	/// SkinPainterHelper.UpdateAppearance with a skin element and the look and feel. It stores the
	/// result under the same BaseHeaderAppearance name the flat helper uses.
	/// </summary>
	public class HeaderAppearanceSkinHelper {
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign, UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionName,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeader, HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(hAlign).DefaultAppearance, lookAndFeel));
		}
		/// <summary>
		/// Caption and caption line both read the SkinHeader element.
		/// </summary>
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance(UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.HeaderCaptionLineName,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeader, HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance().DefaultAppearance, lookAndFeel));
		}
		/// <summary>
		/// Starts from the flat today gradient and is skinned from SkinHeaderAlternate.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign, UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionName,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeaderAlternate, HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(hAlign).DefaultAppearance, lookAndFeel));
		}
		/// <summary>
		/// Reads SkinHeaderAlternateSelected, not the SkinHeaderAlternate element of the today
		/// caption.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance(UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.AlternateHeaderCaptionLineName,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeaderAlternateSelected, HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance().DefaultAppearance, lookAndFeel));
		}
		/// <summary>
		/// Selection reads SkinHeaderSelected.
		/// </summary>
		public static AppearanceDefaultInfo CreateSelectionAppearance(HorzAlignment hAlign, UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(BaseHeaderAppearance.SelectionName,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeaderSelected, HeaderAppearanceFlatHelper.CreateSelectionAppearance(hAlign).DefaultAppearance, lookAndFeel));
		}
	}
	#endregion
	#region CellHeaderAppearanceSkinHelper
	/// <summary>
	/// Follows the same pattern as HeaderAppearanceSkinHelper, but the names come from
	/// WeekViewAppearanceNames and the base values from CellHeaderAppearanceFlatHelper. It has no
	/// selection entry.
	/// </summary>
	public class CellHeaderAppearanceSkinHelper {
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign, UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(WeekViewAppearanceNames.CellHeaderCaption,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeader, CellHeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(hAlign).DefaultAppearance, lookAndFeel));
		}
		/// <summary>
		/// The month view's cell headers look like those of the week view.
		/// </summary>
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearanceMonth(HorzAlignment hAlign, UserLookAndFeel lookAndFeel) {
			// Only forwards to the week version, so a change there changes the month cell headers
			// as well.
			return CreateHeaderCaptionAppearance(hAlign, lookAndFeel);
		}
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance(UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(WeekViewAppearanceNames.CellHeaderCaptionLine,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeader, CellHeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance().DefaultAppearance, lookAndFeel));
		}
		/// <summary>
		/// Stored under TodayCellHeaderCaption and skinned from SkinHeaderAlternate.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign, UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(WeekViewAppearanceNames.TodayCellHeaderCaption,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeaderAlternate, CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(hAlign).DefaultAppearance, lookAndFeel));
		}
		/// <summary>
		/// Like the header version, today's cell header line reads the selected alternate element
		/// rather than the one its caption uses.
		/// </summary>
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance(UserLookAndFeel lookAndFeel) {
			return new AppearanceDefaultInfo(WeekViewAppearanceNames.TodayCellHeaderCaptionLine,
				SkinPainterHelper.UpdateAppearance(SchedulerSkins.SkinHeaderAlternateSelected, CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance().DefaultAppearance, lookAndFeel));
		}
	}
	#endregion
	#region AppointmentDefaultAppearancesHelper
	/// <summary>
	/// The appointment default: WindowText on Window with a ControlDarkDark border, under
	/// BaseViewAppearance.AppointmentName. DayViewPainterFlat puts it last in its table.
	/// </summary>
	public class AppointmentDefaultAppearancesHelper {
		public static AppearanceDefaultInfo CreateAppointmentAppearance() {
			return new AppearanceDefaultInfo(BaseViewAppearance.AppointmentName,
				new AppearanceDefault(SystemColors.WindowText, SystemColors.Window, SystemColors.ControlDarkDark, SystemColors.Window));
		}
	}
	#endregion
}
