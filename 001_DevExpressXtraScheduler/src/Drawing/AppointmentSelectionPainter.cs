/*
 * Draws the two status-coloured bars shown above and below a selected day-view appointment, each
 * framed on all four sides with the border brush.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	public class AppointmentSelectionPainter : ObjectPainter {
		public AppointmentSelectionPainter():base() {
		}
		public virtual void DrawSelection(DayShortAppointmentViewInfo viewInfo, Brush borderBrush) {
			AppointmentPaintHelper.DrawStatusRect(viewInfo.Cache, viewInfo.TopSelectionRect, AppointmentViewInfoBorders.Both, viewInfo.Status.Brush, borderBrush);
			AppointmentPaintHelper.DrawStatusRect(viewInfo.Cache, viewInfo.BottomSelectionRect, AppointmentViewInfoBorders.Both, viewInfo.Status.Brush, borderBrush);
		}
	}
}
