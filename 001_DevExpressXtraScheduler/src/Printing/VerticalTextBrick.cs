/*
 * Draws text rotated by a set angle inside the target rectangle. Draw moves and rotates the
 * graphics transform so the origin sits at the rectangle's corner, shifts the rectangle into the
 * rotated frame, and restores the earlier transform afterwards.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace DevExpress.XtraScheduler.Printing {
	public class VerticalTextBrick : EmptyBrick {
		#region Fields
		protected string fText;
		string text;
		Font font;
		Brush foreBrush;
		RectangleF realRect;
		StringFormat strFormat;
		int angle;
		#endregion
		public VerticalTextBrick() {
		}
		public VerticalTextBrick(string text, Font font, Brush foreBrush, RectangleF pixelRect, StringFormat strFormat, int angle) {
			this.text = text;
			this.font = font;
			this.foreBrush = foreBrush;
			this.realRect = XtraPrinting.GraphicsUnitConverter.PixelToDoc(pixelRect);
			this.strFormat = strFormat;
			this.angle = angle;
		}
		public override void Draw(Graphics gr, RectangleF rect) {
			Matrix curMatrix = gr.Transform != null ? gr.Transform.Clone() : new Matrix();
			Matrix backupMatrix = gr.Transform != null ? gr.Transform.Clone() : null;
			// Both are prepended, so the text is rotated about the rectangle's top-left corner
			// before it is moved there.
			curMatrix.Translate(rect.X, rect.Y, MatrixOrder.Prepend);
			curMatrix.Rotate(angle, MatrixOrder.Prepend);
			gr.Transform = curMatrix;
			// With 90 degrees, local (x, y) maps to (-y, x), so offsetting to (0, -Width) keeps
			// the text inside the original area. Any other angle gets the (-Height, 0) offset,
			// which fits 270 degrees.
			if(angle == 90)
				rect.Offset(-rect.X, -rect.Y - rect.Width);
			else
				rect.Offset(-rect.X - rect.Height + 0, -rect.Y);
			// Width and height are swapped so that in the rotated frame the text runs along the
			// rectangle's height.
			RectangleF textRect = new RectangleF(rect.X, rect.Y, rect.Height, rect.Width);
			gr.DrawString(text, font, foreBrush, textRect, strFormat);
			gr.Transform = backupMatrix;
		}
	}
}
