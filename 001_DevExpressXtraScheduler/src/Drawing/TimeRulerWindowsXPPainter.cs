/*
 * Time ruler painter that fills both the whole ruler and its header with a horizontal gradient
 * from SystemColors.ControlLightLight to SystemColors.Control, and draws no right border.
 */
using System.Drawing;
using DevExpress.Utils;
namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerWindowsXPPainter
	public class TimeRulerWindowsXPPainter : TimeRulerPainter {
		protected override void DrawBackground(TimeRulerViewInfo info) {
			this.DrawRulerRect(info, info.Bounds);
		}
		protected override void DrawHeader(TimeRulerViewInfo info) {
			this.DrawRulerRect(info, info.HeaderBounds);
		}
		protected override void DrawRightBorder(TimeRulerViewInfo info) {
		}
		/// <summary>
		/// Takes the gradient brush from info.Cache instead of creating one here.
		/// </summary>
		void DrawRulerRect(TimeRulerViewInfo info, Rectangle bounds) {
			Brush brush = info.Cache.GetGradientBrush(bounds, SystemColors.ControlLightLight, SystemColors.Control, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			info.Cache.FillRectangle(brush, bounds); 
		}
	}
	#endregion
}
