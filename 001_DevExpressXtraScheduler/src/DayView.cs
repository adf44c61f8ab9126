/*
 * Day view of the scheduler: DayCount days side by side, cut into rows of TimeScale length over
 * the visible time of day, with an all-day area above and time rulers at the left. Only the rows
 * that fit are shown; ScrollStartTime is the time of the first of them, and the date-time scroll
 * bar moves it. With ShowWorkTimeOnly the visible time is the work time. Changing an option lays
 * the view out again; changing the day count rebuilds the visible days from the first one.
 */
#region Using Directives

using System;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler {
	#region DayView
	public class DayView : SchedulerViewBase {
		const int DefaultTimeLineWidth = 6;
		#region Fields
		int dayCount = 1;
		TimeSpan timeScale = DateTimeHelper.HalfHourSpan;
		TimeSpan scrollStartTime = TimeSpan.Zero;
		TimeOfDayInterval visibleTime = new TimeOfDayInterval(TimeSpan.Zero, DateTimeHelper.DaySpan);
		TimeOfDayInterval workTime = WorkTimeInterval.WorkTime;
		bool showWorkTimeOnly = false;
		bool showAllDayArea = true;
		bool appointmentShadows = true;
		readonly TimeRulerCollection timeRulers = new TimeRulerCollection();
		readonly TimeSlotCollection timeSlots = new TimeSlotCollection();
		#endregion
		public DayView(SchedulerControl control)
			: base(control) {
			this.scrollStartTime = workTime.Start;
			this.timeRulers.CollectionChanged += new EventHandler(OnTimeRulersChanged);
		}
		public override SchedulerViewType Type { get { return SchedulerViewType.Day; } }
		protected override string DefaultDisplayName { get { return SchedulerLocalizer.GetString(SchedulerStringId.ViewDisplayName_Day); } }
		protected override string DefaultMenuCaption { get { return SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_SwitchToDayView); } }
		public override SchedulerMenuItemId MenuItemId { get { return SchedulerMenuItemId.SwitchToDayView; } }
		#region Properties
		[DefaultValue(1), Description("Gets or sets the number of days shown at once.")]
		public virtual int DayCount {
			get { return dayCount; }
			set {
				if (value < 1)
					SchedulerUtils.RaiseArgumentException("DayCount", value);
				if (dayCount == value)
					return;
				dayCount = value;
				if (Control.ActiveView == this && VisibleIntervals.Count > 0 && !IsLoading)
					SetVisibleStart(VisibleStart);
			}
		}
		[Description("Gets or sets the length of a row.")]
		public TimeSpan TimeScale {
			get { return timeScale; }
			set {
				if (value.Ticks <= 0)
					SchedulerUtils.RaiseArgumentException("TimeScale", value);
				if (timeScale == value)
					return;
				timeScale = value;
				LayoutChanged();
			}
		}
		[Browsable(false)]
		public TimeSlotCollection TimeSlots { get { return timeSlots; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimeRulerCollection TimeRulers { get { return timeRulers; } }
		/// <summary>
		/// The time of day the rows span; the work time when ShowWorkTimeOnly is set.
		/// </summary>
		public TimeOfDayInterval VisibleTime {
			get { return ShowWorkTimeOnly ? workTime : visibleTime; }
			set {
				visibleTime = value;
				LayoutChanged();
			}
		}
		public TimeOfDayInterval WorkTime {
			get { return workTime; }
			set {
				workTime = value;
				LayoutChanged();
			}
		}
		[DefaultValue(false)]
		public bool ShowWorkTimeOnly {
			get { return showWorkTimeOnly; }
			set {
				if (showWorkTimeOnly == value)
					return;
				showWorkTimeOnly = value;
				LayoutChanged();
			}
		}
		[DefaultValue(true)]
		public bool ShowAllDayArea {
			get { return showAllDayArea; }
			set {
				if (showAllDayArea == value)
					return;
				showAllDayArea = value;
				LayoutChanged();
			}
		}
		[DefaultValue(true)]
		public bool AppointmentShadows {
			get { return appointmentShadows; }
			set {
				if (appointmentShadows == value)
					return;
				appointmentShadows = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The time of the first row shown when not all rows fit.
		/// </summary>
		[Browsable(false)]
		public TimeSpan ScrollStartTime {
			get { return scrollStartTime; }
			set {
				if (scrollStartTime == value)
					return;
				scrollStartTime = value;
				LayoutChanged();
			}
		}
		[Browsable(false)]
		public int TimeLineWidth { get { return DefaultTimeLineWidth; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new DayViewAppearance Appearance { get { return (DayViewAppearance)base.Appearance; } }
		[Browsable(false)]
		public new DayViewInfo ViewInfo { get { return (DayViewInfo)base.ViewInfo; } }
		#endregion
		/// <summary>
		/// Stores the first row time that the layout found, without laying the view out again.
		/// </summary>
		protected internal void SetScrollStartTime(TimeSpan time) {
			this.scrollStartTime = time;
		}
		void OnTimeRulersChanged(object sender, EventArgs e) {
			LayoutChanged();
		}
		protected override ViewPainterBase CreatePainter(SchedulerPaintStyle paintStyle) {
			return paintStyle.CreateDaysPainter(this);
		}
		protected override SchedulerViewInfoBase CreateViewInfo() {
			return new DayViewInfo(this);
		}
		protected override ViewDateTimeScrollController CreateScrollController() {
			return new DayViewDateTimeScrollController(this);
		}
		protected override ViewSelectionController CreateSelectionController() {
			return new DayViewSelectionController(this);
		}
		protected internal override BaseViewAppearance CreateAppearance() {
			return new DayViewAppearance();
		}
		protected override TimeIntervalCollection CreateTimeIntervalCollection() {
			return new DayIntervalCollection();
		}
		protected internal override TimeInterval CalcVisibleInterval(DateTime date) {
			return new TimeInterval(date.Date, TimeSpan.FromDays(DayCount));
		}
		/// <summary>
		/// A more button in a column points at appointments scrolled out of sight; the rows scroll
		/// so that the time it stands for comes first.
		/// </summary>
		public override void GotoMoreButtonDate(MoreButton moreButton) {
			ScrollStartTime = DateTimeHelper.Floor(moreButton.Interval.Start.TimeOfDay, TimeScale);
		}
	}
	#endregion
}
