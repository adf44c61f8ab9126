/*
 * Results of hit testing. SchedulerHitInfo tells which part of a view lies under a point, the view
 * info found there and the mouse arguments that asked. AppointmentHitInfo keeps the hit of the
 * appointment that a drag or resize starts from.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler {
	#region SchedulerHitInfo
	public class SchedulerHitInfo {
		SchedulerHitTest hitTest = SchedulerHitTest.None;
		SelectableIntervalViewInfo viewInfo;
		MouseEventArgs mouseArgs;
		object tag;
		public SchedulerHitTest HitTest { get { return hitTest; } set { hitTest = value; } }
		public SelectableIntervalViewInfo ViewInfo { get { return viewInfo; } set { viewInfo = value; } }
		public MouseEventArgs MouseArgs { get { return mouseArgs; } set { mouseArgs = value; } }
		/// <summary>
		/// Carries a value between a header and the view info that owns it, such as the index of
		/// a day header.
		/// </summary>
		public object Tag { get { return tag; } set { tag = value; } }
	}
	#endregion
	#region AppointmentHitInfo
	public class AppointmentHitInfo {
		SchedulerHitInfo hitInfo;
		/// <summary>
		/// An empty hit, so that a state can read HitInfo.HitTest without a null check.
		/// </summary>
		public AppointmentHitInfo()
			: this(new SchedulerHitInfo()) {
		}
		public AppointmentHitInfo(SchedulerHitInfo hitInfo) {
			this.hitInfo = hitInfo;
		}
		public SchedulerHitInfo HitInfo { get { return hitInfo; } }
		public AppointmentViewInfo AppointmentViewInfo { get { return hitInfo.ViewInfo as AppointmentViewInfo; } }
		public Appointment Appointment {
			get {
				AppointmentViewInfo viewInfo = AppointmentViewInfo;
				return viewInfo != null ? viewInfo.Appointment : null;
			}
		}
	}
	#endregion
}
