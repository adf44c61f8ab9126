/*
 * Week view of the scheduler. It exposes the appointment time display options; each skips equal
 * values and refreshes appointments only when the view is not loading. It creates the
 * week-specific view info, painter, scroll and selection controllers, appearance and interval
 * collection. A visible interval starts at the week start given by the control's first day of week
 * and lasts seven days times WeekCountInternal. Subclasses change the week count and weekend
 * compression through the two virtual properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using DevExpress.Utils.Serializing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraEditors;

namespace DevExpress.XtraScheduler {
	#region WeekView
	public class WeekView : SchedulerViewBase {
		bool showEndTime = true;
		bool showStartTime = true;
		bool showTimeAsClock = false;
		bool showBordersForSameDayAppointments = false;
		public WeekView(SchedulerControl control)
			: base(control) {
		}
		public override SchedulerViewType Type { get { return SchedulerViewType.Week; } }
		protected override string DefaultDisplayName { get { return SchedulerLocalizer.GetString(SchedulerStringId.ViewDisplayName_Week); } }
		protected override string DefaultMenuCaption { get { return SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_SwitchToWeekView); } }
		public override SchedulerMenuItemId MenuItemId { get { return SchedulerMenuItemId.SwitchToWeekView; } }
		#region Properties
		[XtraSerializableProperty(), DefaultValue(true), Description("Gets or sets a value specifying whether the end time of appointments should be shown.")]
		public bool ShowEndTime {
			get { return showEndTime; }
			set {
				// Equal values return early with no refresh; while loading, only the field is
				// stored.
				if (showEndTime == value)
					return;
				showEndTime = value;
				if (!IsLoading)
					ViewInfo.RefreshAppointments();
			}
		}
		[XtraSerializableProperty(), DefaultValue(true), Description("Gets or sets a value which specifies whether the start time of appointments should be shown.")]
		public bool ShowStartTime {
			get { return showStartTime; }
			set {
				if (showStartTime == value)
					return;
				showStartTime = value;
				if (!IsLoading)
					ViewInfo.RefreshAppointments();
			}
		}
		[XtraSerializableProperty(), DefaultValue(false), Description("Gets or sets a value specifying whether the start and end time of appointments are shown using clocks.")]
		public bool ShowTimeAsClock {
			get { return showTimeAsClock; }
			set {
				if (showTimeAsClock == value)
					return;
				showTimeAsClock = value;
				if (!IsLoading)
					ViewInfo.RefreshAppointments();
			}
		}
		[XtraSerializableProperty(), DefaultValue(false), Description("")]
		public bool ShowBordersForSameDayAppointments {
			get { return showBordersForSameDayAppointments; }
			set {
				if (showBordersForSameDayAppointments == value)
					return;
				showBordersForSameDayAppointments = value;
				if (!IsLoading)
					ViewInfo.RefreshAppointments();
			}
		}
		/// <summary>
		/// Always true in this view; it feeds both the interval collection and the week-start
		/// calculation.
		/// </summary>
		protected virtual bool CompressWeekEndInternal { get { return true; } }
		/// <summary>
		/// This view shows a single week.
		/// </summary>
		protected virtual int WeekCountInternal { get { return 1; } }
		[Description("Provides access to the properties that control the appearance of the s elements."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new WeekViewAppearance Appearance { get { return (WeekViewAppearance)base.Appearance; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new WeekViewInfo ViewInfo { get { return (WeekViewInfo)base.ViewInfo; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new WeekViewPainter Painter { get { return (WeekViewPainter)base.Painter; } }
		/// <summary>
		/// Mirrors WeekViewInfo's horizontal mode: resources shown and grouped by date.
		/// </summary>
		protected override bool IsVerticalResourceNavigator { get { return CanShowResources && GroupType == SchedulerGroupType.Date; } }
		#endregion
		protected override ViewPainterBase CreatePainter(SchedulerPaintStyle paintStyle) {
			return paintStyle.CreateWeeksPainter(this);
		}
		protected override SchedulerViewInfoBase CreateViewInfo() {
			return new WeekViewInfo(this);
		}
		protected override ViewDateTimeScrollController CreateScrollController() {
			return new WeekViewDateTimeScrollController(this);
		}
		protected override ViewSelectionController CreateSelectionController() {
			return new WeekViewSelectionController(this);
		}
		protected internal override BaseViewAppearance CreateAppearance() {
			return new WeekViewAppearance();
		}
		protected override TimeIntervalCollection CreateTimeIntervalCollection() {
			return new WeekIntervalCollection();
		}
		protected internal override void CreateDefaultVisibleIntervals(TimeInterval visibleInterval) {
			WeekIntervalCollection intervals = (WeekIntervalCollection)VisibleIntervals;
			// The first day of week and compression are set before the base call, so the default
			// intervals are built with them.
			intervals.FirstDayOfWeek = Control.FirstDayOfWeek;
			intervals.CompressWeekend = CompressWeekEndInternal;
			base.CreateDefaultVisibleIntervals(visibleInterval);
		}
		protected internal override TimeInterval CalcVisibleInterval(DateTime date) {
			DateTime start = DateTimeHelper.GetStartOfWeekUI(date, Control.FirstDayOfWeek, CompressWeekEndInternal);
			// With WeekCountInternal 1 the interval ends 7 days after the start; a count of 5
			// would give 35 days.
			DateTime end = start.AddDays(7 * WeekCountInternal); 
			return new TimeInterval(start, end);
		}
		protected internal override void Reset() {
			// Restores only the three time display defaults; ShowBordersForSameDayAppointments
			// keeps its value.
			base.Reset();
			showStartTime = true;
			showEndTime = true;
			showTimeAsClock = false;
		}
		protected internal override ScrollBarBase CreateDateTimeScrollBar() {
			// Date grouping with the resource navigator scrolls dates horizontally; every other
			// case gets a vertical bar.
			if (ShouldShowResourceNavigator() && GroupType == SchedulerGroupType.Date)
				return new HScrollBar();
			return new VScrollBar();
		}
	}
	#endregion

}
