/*
 * The text layout of an appointment view info (the rest of the class is in AppointmentViewInfo.Core.cs):
 * the appointment's images take the left of the given area, one column after another, and the
 * text the rest.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	#region AppointmentViewInfo
	public partial class AppointmentViewInfo {
		protected void CalcTextRect(Rectangle r) {
			Rectangle images = ImageInfoList.CalcLayout(r);
			this.fTextRect = new Rectangle(images.Right, r.Y, Math.Max(0, r.Right - images.Right), r.Height);
		}
	}
	#endregion
}
