/*
 * Header for a single day: it lets the control's day-header custom-draw event take over painting,
 * and it claims hit tests inside its bounds.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	public class DayHeader : SchedulerHeader {
		public DayHeader(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance) : base(view, painter, appearance) {
		}
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(this, Bounds);
			Control.RaiseCustomDrawDayHeader(args);
			return args.Handled;
		}
		/// <summary>
		/// A point outside the bounds leaves info untouched.
		/// </summary>
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.HitTest = SchedulerHitTest.DayHeader;
				info.ViewInfo = this;
			}
		}
	}
}
