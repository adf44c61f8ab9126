/*
 * Draws one diagonal of the target rectangle with a private copy of the pen. The constructor picks
 * the diagonal once from the source points and rectangle.
 */
using System.Drawing;
namespace DevExpress.XtraScheduler.Printing {
	public class LineBrick : EmptyBrick {
		#region Fields
		Pen pen;
		LineDirections lineDirection;
		#endregion
		public LineBrick(Pen pen, PointF pt1, PointF pt2, RectangleF srcRect) {
			this.pen = (Pen)pen.Clone();
			// Forward when either end point sits on the source rectangle's top-left corner, so pt1
			// (10,10) with the rectangle at (10,10) is Forward; every other case is Backward.
			this.lineDirection = (pt1.X == srcRect.X && pt1.Y == srcRect.Y) || (pt2.X == srcRect.X && pt2.Y == srcRect.Y)
				? LineDirections.Forward : LineDirections.Backward;
		}
		public override void Draw(Graphics gr, RectangleF rect) {
			if(lineDirection == LineDirections.Forward) {
				gr.DrawLine(pen, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
				return;
			}
			// Backward runs from the top-right corner to the bottom-left corner.
			gr.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height);
		}
	}
}
