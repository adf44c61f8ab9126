/*
 * The week view painters of the Windows XP, ultra flat, Office 2003 and skin styles, the twins of
 * the month view painters in WeekViewLayoutCalc.cs. Each lists the ten default appearances of the
 * week view in its style and builds the header and separator painters of that style; the skin
 * painter, which builds on the flat one, also paints the weeks, more buttons and appointments
 * with the skin.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler.Drawing {
	#region WeekViewPainterWindowsXP
	public class WeekViewPainterWindowsXP : WeekViewPainter {
		public WeekViewPainterWindowsXP(WeekView view)
			: base(view) {
		}
		/// <summary>
		/// Ten defaults where ViewPainterBase lists six: entries 0 to 4 are the five header
		/// appearances, 5 to 8 the four cell header appearances and 9 the appointment appearance.
		/// The Windows XP style takes its header and cell header defaults from the flat helpers;
		/// only its header and separator painters below are XP painters.
		/// </summary>
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[1] = HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[2] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[3] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			// The selection default aligns Far here, where the ViewPainterBase defaults centre it.
			defaultAppearances[4] = HeaderAppearanceFlatHelper.CreateSelectionAppearance(HorzAlignment.Far);
			// The cell header caption and alternate caption defaults both align Far.
			defaultAppearances[5] = CellHeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[6] = CellHeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[7] = CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[8] = CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		/// <summary>
		/// The ViewPainterBase constructor calls this factory and CreateGroupSeparatorPainter while
		/// it is being built, after it has set View and LookAndFeel, so an override may read only
		/// those two and no field of its own class.
		/// </summary>
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderWindowsXPPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderWindowsXPPainter(LookAndFeel);
		}
		/// <summary>
		/// The Windows XP, ultra flat and Office 2003 painters all build the same plain week-day
		/// header painter; only the skin painter replaces it.
		/// </summary>
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorWindowsXPPainter(LookAndFeel);
		}
	}
	#endregion
	#region WeekViewPainterUltraFlat
	/// <summary>
	/// Ultra flat week view painter: its defaults, cell headers included, come from the ultra flat
	/// helpers, and it overrides the right border width to one pixel.
	/// </summary>
	public class WeekViewPainterUltraFlat : WeekViewPainter {
		public WeekViewPainterUltraFlat(WeekView view)
			: base(view) {
		}
		public override int RightBorderWidth { get { return 1; } }
		/// <summary>
		/// Same layout of ten entries as the Windows XP list, with Selection and the cell header
		/// captions aligned Far and the other captions centred.
		/// </summary>
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[1] = HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[2] = HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[3] = HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[4] = HeaderAppearanceUltraFlatHelper.CreateSelectionAppearance(HorzAlignment.Far);
			defaultAppearances[5] = CellHeaderAppearanceUltraFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[6] = CellHeaderAppearanceUltraFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[7] = CellHeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[8] = CellHeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderUltraFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderUltraFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorUltraFlatPainter(LookAndFeel);
		}
	}
	#endregion
	#region WeekViewPainterOffice2003
	/// <summary>
	/// Office 2003 week view painter. Its overrides are listed in a different order from the other
	/// styles, which does not matter: the base constructor calls the factories in its own order.
	/// </summary>
	public class WeekViewPainterOffice2003 : WeekViewPainter {
		public WeekViewPainterOffice2003(WeekView view)
			: base(view) {
		}
		/// <summary>
		/// Every default here, cell headers included, comes from the Office 2003 helpers; the entry
		/// order and alignments match the other styles.
		/// </summary>
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceOffice2003Helper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[1] = HeaderAppearanceOffice2003Helper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[2] = HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[3] = HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[4] = HeaderAppearanceOffice2003Helper.CreateSelectionAppearance(HorzAlignment.Far);
			defaultAppearances[5] = CellHeaderAppearanceOffice2003Helper.CreateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[6] = CellHeaderAppearanceOffice2003Helper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[7] = CellHeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[8] = CellHeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderOffice2003Painter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorOffice2003Painter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderOffice2003Painter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
	}
	#endregion
	#region WeekViewPainterSkin
	/// <summary>
	/// Derives from WeekViewPainterFlat, not WeekViewPainter, so any factory or member it does not
	/// override is the flat painter's.
	/// </summary>
	public class WeekViewPainterSkin : WeekViewPainterFlat {
		public WeekViewPainterSkin(WeekView view)
			: base(view) {
		}
		/// <summary>
		/// One pixel, as in the ultra flat painter.
		/// </summary>
		public override int RightBorderWidth { get { return 1; } }
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			// The look and feel is read once and handed to every skin helper, so the header and
			// cell header defaults are built from it; the appointment default at index 9 takes
			// none.
			UserLookAndFeel lookAndFeel = LookAndFeel;
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceSkinHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center, lookAndFeel);
			defaultAppearances[1] = HeaderAppearanceSkinHelper.CreateHeaderCaptionLineAppearance(lookAndFeel);
			defaultAppearances[2] = HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center, lookAndFeel);
			defaultAppearances[3] = HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionLineAppearance(lookAndFeel);
			defaultAppearances[4] = HeaderAppearanceSkinHelper.CreateSelectionAppearance(HorzAlignment.Far, lookAndFeel);
			defaultAppearances[5] = CellHeaderAppearanceSkinHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far, lookAndFeel);
			defaultAppearances[6] = CellHeaderAppearanceSkinHelper.CreateHeaderCaptionLineAppearance(lookAndFeel);
			defaultAppearances[7] = CellHeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far, lookAndFeel);
			defaultAppearances[8] = CellHeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionLineAppearance(lookAndFeel);
			// All four styles build the appointment default with the same helper.
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderSkinPainter(LookAndFeel);
		}
		/// <summary>
		/// The base constructor calls this factory twice, once around the horizontal header painter
		/// and once around the group separator painter, so both composite painters become skin
		/// painters.
		/// </summary>
		protected override CompositeHeaderPainter CreateCompositeHeaderPainter(SchedulerHeaderPainter painter) {
			return new CompositeHeaderSkinPainter(painter);
		}
		protected override MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreButtonSkinPainter(LookAndFeel);
		}
		/// <summary>
		/// View.Control is already set here because the base constructor assigns the view before
		/// calling any factory.
		/// </summary>
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new WeekViewAppointmentSkinPainter(View.Control);
		}
		/// <summary>
		/// WeekSkinPainter builds a skin cell painter for the day cells, so the weeks are painted
		/// with the skin as well.
		/// </summary>
		protected override WeekPainter CreateWeekPainter() {
			return new WeekSkinPainter(LookAndFeel);
		}
	}
	#endregion
}
