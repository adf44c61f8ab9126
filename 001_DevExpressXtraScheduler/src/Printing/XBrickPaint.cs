/*
 * The paint that a graphics cache draws through while the scheduler prints: each drawing call
 * becomes a brick of the printing system instead of pixels. Texts become text bricks, so the
 * printed pages hold them; solid fills and frames become plain bricks, other fills brush bricks,
 * lines line bricks, polygons polygon bricks and images image bricks in the printer's colours.
 * What falls outside the clip of the printer's graphics is left out.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.Utils.Paint;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraScheduler.Printing {
	#region XBrickPaint
	public class XBrickPaint : XPaint {
		readonly PrintingHelper helper;
		/// <summary>
		/// A copy of each font texts are drawn in: the bricks outlive the fonts of the print run.
		/// </summary>
		readonly Hashtable fonts = new Hashtable();
		public XBrickPaint(PrintingHelper helper) {
			this.helper = helper;
		}
		public PrintingHelper Helper { get { return helper; } }
		public void InsertPageBreak(int y) {
			helper.InsertPageBreak(y);
		}
		RectangleF Clip(Graphics g, RectangleF rect) {
			return RectangleF.Intersect(rect, g.ClipBounds);
		}
		static bool IsEmpty(RectangleF rect) {
			return rect.Width <= 0 || rect.Height <= 0;
		}
		Font GetFont(Font font) {
			Font result = (Font)fonts[font];
			if (result == null) {
				result = (Font)font.Clone();
				fonts[font] = result;
			}
			return result;
		}
		#region Fills and frames
		public override void FillRectangle(Graphics g, Brush brush, Rectangle r) {
			RectangleF rect = Clip(g, r);
			if (IsEmpty(rect))
				return;
			SolidBrush solid = brush as SolidBrush;
			if (solid == null) {
				helper.AddBrick(new BrushBrick((Brush)brush.Clone()), rect);
				return;
			}
			VisualBrick brick = new VisualBrick();
			brick.BackColor = solid.Color;
			helper.AddBrick(brick, rect);
		}
		public override void DrawRectangle(Graphics g, Pen pen, Rectangle r) {
			if (IsEmpty(Clip(g, new RectangleF(r.X, r.Y, r.Width + 1, r.Height + 1))))
				return;
			VisualBrick brick = new VisualBrick();
			brick.Sides = BorderSide.All;
			brick.BorderColor = pen.Color;
			helper.AddBrick(brick, r);
		}
		public override void DrawLine(Graphics g, Pen pen, Point p1, Point p2) {
			RectangleF rect = RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
			if (IsEmpty(Clip(g, RectangleF.Inflate(rect, 1, 1))))
				return;
			helper.AddBrick(new LineBrick(pen, p1, p2, rect), rect);
		}
		public override void FillPolygon(Graphics g, Brush brush, Point[] points) {
			AddPolygon(g, points, (Brush)brush.Clone(), null);
		}
		public override void DrawPolygon(Graphics g, Pen pen, Point[] points) {
			AddPolygon(g, points, null, (Pen)pen.Clone());
		}
		void AddPolygon(Graphics g, Point[] points, Brush brush, Pen pen) {
			PolygonBrick brick = new PolygonBrick(points, brush, pen);
			if (IsEmpty(Clip(g, brick.Bounds)))
				return;
			helper.AddBrick(brick, brick.Bounds);
		}
		#endregion
		#region Text and images
		/// <summary>
		/// The text brick lines its text up at the top of its rectangle, so text centred or set at
		/// the bottom gets a rectangle moved down by the room left under it. Text set vertically
		/// is drawn turned by a quarter.
		/// </summary>
		public override void DrawString(Graphics g, string text, Font font, Brush brush, Rectangle bounds, StringFormat format) {
			RectangleF rect = Clip(g, bounds);
			if (IsEmpty(rect) || string.IsNullOrEmpty(text))
				return;
			StringFormatFlags flags = format != null ? format.FormatFlags : (StringFormatFlags)0;
			if ((flags & StringFormatFlags.DirectionVertical) != 0) {
				StringFormat horizontal = (StringFormat)format.Clone();
				horizontal.FormatFlags = flags & ~StringFormatFlags.DirectionVertical;
				helper.AddBrick(new VerticalTextBrick(text, GetFont(font), (Brush)brush.Clone(), rect, horizontal, 90), rect);
				return;
			}
			TextBrick brick = new TextBrick();
			brick.Text = text;
			brick.Font = GetFont(font);
			SolidBrush solid = brush as SolidBrush;
			brick.ForeColor = solid != null ? solid.Color : Color.Black;
			BrickStringFormat brickFormat = new BrickStringFormat().ChangeFormatFlags(flags | StringFormatFlags.LineLimit);
			if (format != null && format.Alignment != StringAlignment.Near)
				brickFormat = brickFormat.ChangeAlignment(format.Alignment);
			brick.StringFormat = brickFormat;
			if (format != null && format.LineAlignment != StringAlignment.Near) {
				float room = rect.Height - g.MeasureString(text, brick.Font, (int)Math.Max(1, rect.Width), format).Height;
				if (room > 0) {
					float offset = format.LineAlignment == StringAlignment.Center ? room / 2 : room;
					rect.Y += offset;
					rect.Height -= offset;
				}
			}
			helper.AddBrick(brick, AddTextPadding(g, rect));
		}
		/// <summary>
		/// A text brick keeps a padding at either side of its text: the brick is made that much
		/// wider, within the clip and the pages across that the text stands on, so the text has the
		/// room it has on the screen.
		/// </summary>
		RectangleF AddTextPadding(Graphics g, RectangleF rect) {
			float pageWidth = Math.Max(1, helper.Printer.PageSize.Width);
			float left = (float)Math.Floor(rect.Left / pageWidth) * pageWidth;
			float right = (float)Math.Ceiling(rect.Right / pageWidth) * pageWidth;
			RectangleF padded = Clip(g, RectangleF.Inflate(rect, TextBrick.TextPadding, 0));
			return RectangleF.FromLTRB(Math.Max(left, padded.Left), padded.Top, Math.Min(right, padded.Right), padded.Bottom);
		}
		/// <summary>
		/// The part of the image to draw is copied out and converted to the printer's colours.
		/// </summary>
		public override void DrawImage(Graphics g, Image image, Rectangle dest, int srcX, int srcY, int srcW, int srcH, GraphicsUnit unit, ImageAttributes attr) {
			if (image == null || srcW <= 0 || srcH <= 0 || IsEmpty(Clip(g, dest)))
				return;
			Bitmap part = new Bitmap(srcW, srcH);
			using (Graphics partGraphics = System.Drawing.Graphics.FromImage(part))
				partGraphics.DrawImage(image, new Rectangle(0, 0, srcW, srcH), srcX, srcY, srcW, srcH, unit, attr);
			PageImageBrick brick = new PageImageBrick();
			brick.Image = helper.Printer.ColorConverter.ConvertImage(part);
			helper.AddBrick(brick, dest);
		}
		#endregion
	}
	#endregion

	#region PolygonBrick
	/// <summary>
	/// A polygon filled with a brush or outlined with a pen, its points kept relative to its
	/// bounds so it is drawn wherever the page places it.
	/// </summary>
	public class PolygonBrick : EmptyBrick {
		readonly PointF[] points;
		readonly RectangleF bounds;
		readonly Brush brush;
		readonly Pen pen;
		public PolygonBrick(Point[] points, Brush brush, Pen pen) {
			int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
			foreach (Point point in points) {
				left = Math.Min(left, point.X);
				top = Math.Min(top, point.Y);
				right = Math.Max(right, point.X);
				bottom = Math.Max(bottom, point.Y);
			}
			this.bounds = RectangleF.FromLTRB(left, top, right, bottom);
			this.points = new PointF[points.Length];
			for (int i = 0; i < points.Length; i++)
				this.points[i] = new PointF(points[i].X - left, points[i].Y - top);
			this.brush = brush;
			this.pen = pen;
		}
		public RectangleF Bounds { get { return bounds; } }
		public override void Draw(Graphics gr, RectangleF rect) {
			PointF[] placed = new PointF[points.Length];
			for (int i = 0; i < points.Length; i++)
				placed[i] = new PointF(points[i].X + rect.X, points[i].Y + rect.Y);
			if (brush != null)
				gr.FillPolygon(brush, placed);
			if (pen != null)
				gr.DrawPolygon(pen, placed);
		}
	}
	#endregion
}
