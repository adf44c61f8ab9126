/*
 * Fills a rectangle with a fresh copy of a stored brush on every draw, and stretches gradient
 * brushes so the whole gradient spans the target area. Draw asks GetBrush for a disposable clone,
 * picks the gradient or texture path by brush type, fills the rectangle, then disposes the clone.
 * The stored brush itself is never changed or disposed here.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace DevExpress.XtraScheduler.Printing {
	public class BrushBrick : EmptyBrick {
		#region Fields
		Brush brush;
		RectangleF oldRect = Rectangle.Empty;
		#endregion
		public BrushBrick(Brush brush) {
			this.brush = brush;
		}
		#region Properties
		Brush Brush { get { return brush; } }
		#endregion
		#region Methods

		/// <summary>
		/// Translate is appended before scale, so a point p maps to (p + t) * s; with brush X=0,
		/// W=100 and target X=50, W=200, the scale is 2 and t is 25, so brush x 0 lands at 50 and x
		/// 100 at 250.
		/// </summary>
		Brush GetLinearGradientBrush(RectangleF rect, LinearGradientBrush brush) {
			LinearGradientBrush lgb = (LinearGradientBrush)((Brush)brush).Clone();
			double wScale = rect.Width / brush.Rectangle.Width,
				hScale = rect.Height / brush.Rectangle.Height;
			lgb.TranslateTransform(
				(float)(rect.X / wScale - brush.Rectangle.X),
				(float)(rect.Y / hScale - brush.Rectangle.Y),
				MatrixOrder.Append);
			lgb.ScaleTransform((float)wScale, (float)hScale, MatrixOrder.Append);
			return lgb;
		}
		Brush GetTextureBrush(RectangleF rect, TextureBrush brush) {
			TextureBrush textureBrush = (TextureBrush)((Brush)brush).Clone();
			double wScale = rect.Width / brush.Image.Width;
			double hScale = rect.Height / brush.Image.Height;
			return textureBrush;
		}
		Brush GetBrush(RectangleF rect) {
			LinearGradientBrush lgb = brush as LinearGradientBrush;
			if(lgb != null)
				return GetLinearGradientBrush(rect, lgb);
			TextureBrush tb = brush as TextureBrush;
			if(tb != null)
				return GetTextureBrush(rect, tb);
			return (Brush)brush.Clone();
		}
		public override void Draw(Graphics gr, RectangleF rect) {
			// A zero-sized area has nothing to fill.
			if(rect.Width == 0 || rect.Height == 0)
				return;
			Brush brush = GetBrush(rect);
			gr.FillRectangle(brush, rect);
			// GetBrush always returns a new clone, so this disposes only the temporary brush.
			brush.Dispose();
		}
		#endregion
	}
}
