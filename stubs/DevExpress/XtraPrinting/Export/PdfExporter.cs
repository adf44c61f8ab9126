// Stand-in for the DevExpress.Printing.Core PDF export: each page's texts, fills and borders where the page has them, written by PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.Printing.Core {
	public static class PdfExporter {
		/// <summary>
		/// PDF points are 1/72 inch, the bricks' pixels 1/96.
		/// </summary>
		const double PointsPerPixel = 72.0 / 96.0;
		static PdfExporter() {
			// PDFsharp finds no fonts of the system by itself on every platform; the resolver that
			// ships with it serves its own embedded font for every family.
			if(GlobalFontSettings.FontResolver == null)
				GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
		}
		public static void Export(PrintingSystem printingSystem, string path) {
			SizeF pageSize = printingSystem.PageSize;
			using(PdfDocument document = new PdfDocument()) {
				foreach(List<TextItem> items in PageText.Collect(printingSystem)) {
					PdfPage page = document.AddPage();
					page.Width = XUnit.FromPoint(pageSize.Width * PointsPerPixel);
					page.Height = XUnit.FromPoint(pageSize.Height * PointsPerPixel);
					using(XGraphics graphics = XGraphics.FromPdfPage(page)) {
						graphics.ScaleTransform(PointsPerPixel);
						foreach(TextItem item in items)
							Draw(graphics, item);
					}
				}
				document.Save(path);
			}
		}
		static void Draw(XGraphics graphics, TextItem item) {
			XRect bounds = new XRect(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
			if(item.BackColor.A != 0)
				graphics.DrawRectangle(new XSolidBrush(XColor.FromArgb(item.BackColor.ToArgb())), bounds);
			if(item.Sides == BorderSide.All)
				graphics.DrawRectangle(new XPen(XColors.Black, 1), bounds);
			Font font = item.Font ?? SystemFonts.DefaultFont;
			XFontStyleEx style = (font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
			// The font is given in pixels, as the page is drawn in pixels.
			XFont pdfFont = new XFont(font.FontFamily.Name, font.SizeInPoints / PointsPerPixel, style);
			// The page was laid out with the screen font's widths and line spacing: a larger PDF font
			// is made smaller to break and stack its lines where the page does.
			double scale = Math.Min(Measurer.Graphics.MeasureString(item.Text, font).Width / graphics.MeasureString(item.Text, pdfFont).Width,
				font.GetHeight(Measurer.Graphics) / pdfFont.GetHeight());
			if(scale < 1)
				pdfFont = new XFont(font.FontFamily.Name, pdfFont.Size * scale, style);
			bounds.Inflate(-TextBrick.TextPadding, 0);
			if(bounds.Width <= 0 || bounds.Height <= 0)
				return;
			XTextFormatter formatter = new XTextFormatter(graphics);
			formatter.Alignment = item.Alignment == StringAlignment.Center ? XParagraphAlignment.Center
				: item.Alignment == StringAlignment.Far ? XParagraphAlignment.Right : XParagraphAlignment.Left;
			formatter.DrawString(item.Text, pdfFont, new XSolidBrush(XColor.FromArgb(item.ForeColor.ToArgb())), bounds, XStringFormats.TopLeft);
		}
	}
}
