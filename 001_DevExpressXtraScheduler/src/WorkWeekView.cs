/*
 * Day view whose visible days are the work days of the week holding the requested interval's
 * start, in order from the week's first day as the control defines it. When the control has no
 * work days it falls back to the base day view's intervals. It also supplies its own view type,
 * captions, menu item and selection controller.
 */
using System;
using System.ComponentModel;
using System.Text;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler {
	#region WorkWeekView
	public class WorkWeekView : DayView {
		public WorkWeekView(SchedulerControl control)
			: base(control) {
		}
		#region Properties
		public override SchedulerViewType Type { get { return SchedulerViewType.WorkWeek; } }
		protected override string DefaultDisplayName { get { return SchedulerLocalizer.GetString(SchedulerStringId.ViewDisplayName_WorkDays); } }
		protected override string DefaultMenuCaption { get { return SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_SwitchToWorkWeekView); } }
		public override SchedulerMenuItemId MenuItemId { get { return SchedulerMenuItemId.SwitchToWorkWeekView; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override int DayCount {
			get { return base.DayCount; }
			set { base.DayCount = value; }
		}
		#endregion
		protected internal override void CreateDefaultVisibleIntervals(TimeInterval visibleInterval) {
			WorkDaysCollection workDays = Control.WorkDays;  
			// A count of zero or less means no day could pass IsWorkDay, so the base intervals are
			// used instead of an empty view.
			if (workDays.Count <= 0) {
				base.CreateDefaultVisibleIntervals(visibleInterval);
				return;
			}
			DateTime date = DateTimeHelper.GetStartOfWeekUI(visibleInterval.Start, Control.FirstDayOfWeek);
			// The clear and the adds run between BeginUpdate and EndUpdate, and the finally block
			// ends the update even if an add throws.
			VisibleIntervals.BeginUpdate();
			try {
				VisibleIntervals.Clear();
				for (int i = 0; i < DateTimeHelper.DaysInWeek; i++) {
					if (workDays.IsWorkDay(date)) 
						VisibleIntervals.Add(new TimeInterval(date, DateTimeHelper.DaySpan));
					date = date.AddDays(1);
				}
			} finally {
				VisibleIntervals.EndUpdate();
			}
		}
		protected override ViewSelectionController CreateSelectionController() {
			return new WorkWeekViewSelectionController(this);
		}
	}
	#endregion
}
