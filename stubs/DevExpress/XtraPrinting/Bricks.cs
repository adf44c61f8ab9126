// Stand-in for the DevExpress.XtraPrinting bricks: Brick, VisualBrick, TextBrick, PageVisualBrick, PageInfoBrick and PageImageBrick, each drawing itself with GDI+.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DevExpress.Printing.Core;

namespace DevExpress.XtraPrinting {
	#region Brick
	/// <summary>
	/// One element of a document. Rect is in 96-dpi pixels, relative to the area it was drawn into
	/// (the page body for Detail, the top or bottom margin for the marginal areas).
	/// </summary>
	public abstract class Brick {
		RectangleF rect;
		BrickModifier modifier;
		public RectangleF Rect { get { return rect; } set { rect = value; } }
		internal BrickModifier Modifier { get { return modifier; } set { modifier = value; } }
		/// <summary>
		/// Draws the brick into rect, in the units of the graphics it is given.
		/// </summary>
		public abstract void Draw(Graphics gr, RectangleF rect);
		/// <summary>
		/// Draws the brick on a page; bricks whose content depends on the page override it.
		/// </summary>
		internal virtual void Render(Graphics gr, RectangleF rect, int pageNumber, int pageCount) {
			Draw(gr, rect);
		}
		/// <summary>
		/// Takes the current font and format of the graphics for what the brick does not set.
		/// </summary>
		internal virtual void Prepare(BrickGraphics graph) {
		}
		/// <summary>
		/// The size of the brick's content, used where its Rect gives no width or height.
		/// </summary>
		internal virtual SizeF MeasureContent(int pageNumber, int pageCount) {
			return rect.Size;
		}
		/// <summary>
		/// Adds the text that the brick shows at rect to the items an export writes.
		/// </summary>
		internal virtual void CollectText(RectangleF rect, int pageNumber, int pageCount, List<TextItem> items) {
		}
	}
	#endregion
	#region VisualBrick
	/// <summary>
	/// A brick with a background and borders; drawn by BrickGraphics.DrawRect as a plain rectangle.
	/// </summary>
	public class VisualBrick : Brick {
		BorderSide sides = BorderSide.None;
		Color backColor = Color.Transparent;
		Color borderColor = Color.Black;
		public BorderSide Sides { get { return sides; } set { sides = value; } }
		public Color BackColor { get { return backColor; } set { backColor = value; } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; } }
		public override void Draw(Graphics gr, RectangleF rect) {
			Render(gr, rect, 1, 1);
		}
		internal override void Render(Graphics gr, RectangleF rect, int pageNumber, int pageCount) {
			if(backColor.A != 0)
				using(Brush brush = new SolidBrush(backColor))
					gr.FillRectangle(brush, rect);
			DrawContent(gr, rect, pageNumber, pageCount);
			if(sides != BorderSide.None)
				using(Pen pen = new Pen(borderColor))
					DrawBorders(gr, pen, rect);
		}
		void DrawBorders(Graphics gr, Pen pen, RectangleF rect) {
			if((sides & BorderSide.Left) != 0)
				gr.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
			if((sides & BorderSide.Top) != 0)
				gr.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
			if((sides & BorderSide.Right) != 0)
				gr.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
			if((sides & BorderSide.Bottom) != 0)
				gr.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
		}
		internal virtual void DrawContent(Graphics gr, RectangleF rect, int pageNumber, int pageCount) {
		}
	}
	#endregion
	#region PageVisualBrick
	/// <summary>
	/// A brick of the page margins: Alignment and LineAlignment place it in its margin area on each
	/// page; Url makes it a link in the exports that have links.
	/// </summary>
	public abstract class PageVisualBrick : VisualBrick {
		BrickAlignment alignment = BrickAlignment.Near;
		BrickAlignment lineAlignment = BrickAlignment.Near;
		string url;
		string hint;
		public BrickAlignment Alignment { get { return alignment; } set { alignment = value; } }
		public BrickAlignment LineAlignment { get { return lineAlignment; } set { lineAlignment = value; } }
		public string Url { get { return url; } set { url = value; } }
		public string Hint { get { return hint; } set { hint = value; } }
	}
	#endregion
	#region TextBrick
	/// <summary>
	/// A text in a box, as drawn by BrickGraphics.DrawString. A brick without a width is as wide
	/// as its text.
	/// </summary>
	public class TextBrick : PageVisualBrick {
		public const float TextPadding = 2;
		string text;
		Font font;
		Color foreColor = Color.Black;
		BrickStringFormat stringFormat;
		public string Text { get { return text; } set { text = value; } }
		public Font Font { get { return font; } set { font = value; } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
		public BrickStringFormat StringFormat { get { return stringFormat; } set { stringFormat = value; } }
		internal virtual bool SizedToText { get { return Rect.Width <= 0; } }
		internal override void Prepare(BrickGraphics graph) {
			if(font == null)
				font = graph.Font;
			if(stringFormat == null)
				stringFormat = graph.StringFormat;
		}
		/// <summary>
		/// The text the brick shows on the given page.
		/// </summary>
		internal virtual string GetText(int pageNumber, int pageCount) {
			return text;
		}
		internal override void DrawContent(Graphics gr, RectangleF rect, int pageNumber, int pageCount) {
			DrawText(gr, GetText(pageNumber, pageCount), font, foreColor, stringFormat, rect, SizedToText);
		}
		internal override SizeF MeasureContent(int pageNumber, int pageCount) {
			return MeasureText(GetText(pageNumber, pageCount), font, stringFormat, SizedToText ? 0 : Rect.Width);
		}
		internal override void CollectText(RectangleF rect, int pageNumber, int pageCount, List<TextItem> items) {
			string pageText = GetText(pageNumber, pageCount);
			if(!string.IsNullOrEmpty(pageText))
				items.Add(new TextItem(pageText, rect, font, foreColor, (stringFormat ?? new BrickStringFormat()).Value.Alignment, BackColor, Sides, Url));
		}
		/// <summary>
		/// A text sized to its content (sizedToText) stays on one line: drawn at another scale than
		/// it was measured at, it may come out a little wider.
		/// </summary>
		internal static void DrawText(Graphics gr, string text, Font font, Color color, BrickStringFormat format, RectangleF rect, bool sizedToText) {
			if(string.IsNullOrEmpty(text) || font == null)
				return;
			format = format ?? new BrickStringFormat();
			if(sizedToText)
				format = format.ChangeFormatFlags(format.FormatFlags | StringFormatFlags.NoWrap);
			rect.Inflate(-TextPadding, 0);
			using(Brush brush = new SolidBrush(color))
				gr.DrawString(text, font, brush, rect, format.Value);
		}
		internal static SizeF MeasureText(string text, Font font, BrickStringFormat format, float width) {
			if(string.IsNullOrEmpty(text) || font == null)
				return SizeF.Empty;
			SizeF size = width > 0
				? Measurer.Graphics.MeasureString(text, font, new SizeF(System.Math.Max(1, width - 2 * TextPadding), float.MaxValue), (format ?? new BrickStringFormat()).Value)
				: Measurer.Graphics.MeasureString(text, font, PointF.Empty, (format ?? new BrickStringFormat()).Value);
			return new SizeF(size.Width + 2 * TextPadding, size.Height);
		}
	}
	#endregion
	#region PageInfoBrick
	/// <summary>
	/// Text that changes with the page: Format is filled with the page number ({0}) and the page
	/// count ({1}) as PageInfo says. AutoWidth sizes the brick to its text on each page.
	/// </summary>
	public class PageInfoBrick : TextBrick {
		PageInfo pageInfo = PageInfo.None;
		string format = string.Empty;
		bool autoWidth;
		public PageInfoBrick() {
		}
		internal PageInfoBrick(PageInfo pageInfo) {
			this.pageInfo = pageInfo;
		}
		public string Format { get { return format; } set { format = value ?? string.Empty; } }
		public bool AutoWidth { get { return autoWidth; } set { autoWidth = value; } }
		internal override bool SizedToText { get { return autoWidth || base.SizedToText; } }
		internal override string GetText(int pageNumber, int pageCount) {
			if(pageInfo == PageInfo.None)
				return format;
			return string.Format(CultureInfo.CurrentCulture, format, pageNumber, pageCount);
		}
	}
	#endregion
	#region PageImageBrick
	public class PageImageBrick : PageVisualBrick {
		Image image;
		public Image Image { get { return image; } set { image = value; } }
		internal override void DrawContent(Graphics gr, RectangleF rect, int pageNumber, int pageCount) {
			if(image != null)
				gr.DrawImage(image, rect);
		}
		internal override SizeF MeasureContent(int pageNumber, int pageCount) {
			return image != null ? (SizeF)image.Size : Rect.Size;
		}
	}
	#endregion
	#region Measurer
	/// <summary>
	/// A 96-dpi graphics to measure text with, as the bricks are laid out in 96-dpi pixels.
	/// </summary>
	static class Measurer {
		static readonly Bitmap bitmap = new Bitmap(1, 1);
		static readonly Graphics graphics = CreateGraphics();
		static Graphics CreateGraphics() {
			bitmap.SetResolution(96, 96);
			return System.Drawing.Graphics.FromImage(bitmap);
		}
		public static Graphics Graphics { get { return graphics; } }
	}
	#endregion
}
