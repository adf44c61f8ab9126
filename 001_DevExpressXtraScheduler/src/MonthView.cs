/*
 * Month view of the scheduler: WeekCount weeks one under the other, each a row of day cells. The
 * weekend can be left out, or its two days can share one cell. Changing the week count or the
 * weekend compression rebuilds the visible weeks from the first one.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler {
	#region MonthView
	public class MonthView : WeekView {
		int weekCount = 5;
		bool compressWeekend = true;
		bool showWeekend = true;
		public MonthView(SchedulerControl control)
			: base(control) {
		}
		public override SchedulerViewType Type { get { return SchedulerViewType.Month; } }
		protected override string DefaultDisplayName { get { return SchedulerLocalizer.GetString(SchedulerStringId.ViewDisplayName_Month); } }
		protected override string DefaultMenuCaption { get { return SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_SwitchToMonthView); } }
		public override SchedulerMenuItemId MenuItemId { get { return SchedulerMenuItemId.SwitchToMonthView; } }
		#region Properties
		[DefaultValue(5), Description("Gets or sets the number of weeks shown at once.")]
		public int WeekCount {
			get { return weekCount; }
			set {
				if (value < 1)
					SchedulerUtils.RaiseArgumentException("WeekCount", value);
				if (weekCount == value)
					return;
				weekCount = value;
				RebuildVisibleIntervals();
			}
		}
		[DefaultValue(true), Description("Gets or sets whether Saturday and Sunday share one cell.")]
		public bool CompressWeekend {
			get { return compressWeekend; }
			set {
				if (compressWeekend == value)
					return;
				compressWeekend = value;
				RebuildVisibleIntervals();
			}
		}
		[DefaultValue(true), Description("Gets or sets whether Saturday and Sunday are shown.")]
		public bool ShowWeekend {
			get { return showWeekend; }
			set {
				if (showWeekend == value)
					return;
				showWeekend = value;
				LayoutChanged();
			}
		}
		protected override bool CompressWeekEndInternal { get { return CompressWeekend; } }
		protected override int WeekCountInternal { get { return WeekCount; } }
		[Browsable(false)]
		public new MonthViewInfo ViewInfo { get { return (MonthViewInfo)base.ViewInfo; } }
		#endregion
		/// <summary>
		/// Only the active view is rebuilt; another view gets its weeks when it is activated, and a
		/// print view keeps the range it was given.
		/// </summary>
		void RebuildVisibleIntervals() {
			if (Control.ActiveView == this && VisibleIntervals.Count > 0 && !IsLoading)
				SetVisibleStart(VisibleStart);
			else
				LayoutChanged();
		}
		protected override ViewPainterBase CreatePainter(SchedulerPaintStyle paintStyle) {
			return paintStyle.CreateMonthPainter(this);
		}
		protected override SchedulerViewInfoBase CreateViewInfo() {
			return new MonthViewInfo(this);
		}
		protected override ViewDateTimeScrollController CreateScrollController() {
			return new MonthViewDateTimeScrollController(this);
		}
		protected override ViewSelectionController CreateSelectionController() {
			return new MonthViewSelectionController(this);
		}
	}
	#endregion
}
