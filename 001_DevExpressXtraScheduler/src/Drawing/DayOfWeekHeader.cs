/*
 * Header for a day of the week: it offers itself to the control's day-of-week custom-draw event,
 * which can take over painting, and it reports a hit for points inside its bounds.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	public class DayOfWeekHeader : SchedulerHeader {
		public DayOfWeekHeader(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance) : base(view, painter, appearance) {
		}
		#region RaiseCustomDrawEvent
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(this, Bounds);
			Control.RaiseCustomDrawDayOfWeekHeader(args);
			return args.Handled;
		}
		#endregion
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.HitTest = SchedulerHitTest.DayOfWeekHeader;
				info.ViewInfo = this;
			}
		}
	}
}
