// Stand-in for the outside DevExpress.Utils.Paint.XPaint: the drawing primitives that GraphicsCache routes through; this one draws with GDI+.
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DevExpress.Utils.Paint {
	#region XPaint
	public class XPaint {
		static readonly XPaint graphicsPaint = new XPaint();
		public XPaint() {
		}
		// The paint that draws straight on the Graphics.
		public static XPaint Graphics { get { return graphicsPaint; } }
		public virtual void FillRectangle(Graphics g, Brush brush, Rectangle r) {
			g.FillRectangle(brush, r);
		}
		public virtual void DrawRectangle(Graphics g, Pen pen, Rectangle r) {
			g.DrawRectangle(pen, r);
		}
		public virtual void DrawLine(Graphics g, Pen pen, Point p1, Point p2) {
			g.DrawLine(pen, p1, p2);
		}
		public virtual void DrawString(Graphics g, string text, Font font, Brush brush, Rectangle bounds, StringFormat format) {
			g.DrawString(text, font, brush, bounds, format);
		}
		public virtual void FillPolygon(Graphics g, Brush brush, Point[] points) {
			g.FillPolygon(brush, points);
		}
		public virtual void DrawPolygon(Graphics g, Pen pen, Point[] points) {
			g.DrawPolygon(pen, points);
		}
		public virtual void DrawImage(Graphics g, Image image, Rectangle dest, int srcX, int srcY, int srcW, int srcH, GraphicsUnit unit, ImageAttributes attr) {
			if(image != null)
				g.DrawImage(image, dest, srcX, srcY, srcW, srcH, unit, attr);
		}
	}
	#endregion
}
