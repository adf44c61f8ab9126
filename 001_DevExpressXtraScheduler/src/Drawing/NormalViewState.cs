/*
 * The drag box of the normal state. A left press on an appointment that may be moved or resized
 * remembers the hit and a small box around the press point; leaving the box with the mouse starts
 * the drag or the resize (HandleMouseMove in HitTestStates.cs).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler.Drawing {
	#region NormalViewState
	public partial class NormalViewState {
		void SetDragBox(SchedulerHitInfo info) {
			this.dragBox = Rectangle.Empty;
			MouseEventArgs e = info.MouseArgs;
			if (e == null || (e.Button & MouseButtons.Left) == 0 || !InputHandler.IsAppointmentHit(info.HitTest))
				return;
			Appointment apt = ((AppointmentViewInfo)info.ViewInfo).Appointment;
			bool allowed = info.HitTest == SchedulerHitTest.AppointmentResizingEdge ? SchedulerControl.CanResizeAppointment(apt) : SchedulerControl.CanDragAppointment(apt);
			if (!allowed)
				return;
			Handler.Data.AppointmentHitInfo = new AppointmentHitInfo(info);
			Size size = SystemInformation.DragSize;
			this.dragBox = new Rectangle(new Point(e.X - size.Width / 2, e.Y - size.Height / 2), size);
		}
	}
	#endregion
}
