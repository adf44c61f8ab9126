// Stand-in for the DevExpress.XtraPrinting.Drawing page painter: draws one page of a printing system with GDI+.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting.Drawing {
	public static class PagePainter {
		/// <summary>
		/// Draws the page at pageIndex with its top-left corner at the origin, one world unit a
		/// pixel of the page.
		/// </summary>
		public static void DrawPage(Graphics gr, PrintingSystem printingSystem, int pageIndex) {
			DocumentPage page = printingSystem.Pages[pageIndex];
			int pageCount = printingSystem.Pages.Count;
			gr.FillRectangle(Brushes.White, new RectangleF(PointF.Empty, page.Size));
			foreach(PageItem item in page.Items) {
				GraphicsState state = gr.Save();
				gr.IntersectClip(item.Clip);
				item.Brick.Render(gr, item.Bounds, page.Number, pageCount);
				gr.Restore(state);
			}
		}
		/// <summary>
		/// The page as a picture of the given resolution.
		/// </summary>
		internal static Bitmap DrawPageImage(PrintingSystem printingSystem, int pageIndex, float dpi) {
			SizeF size = printingSystem.Pages[pageIndex].Size;
			float scale = dpi / 96f;
			Bitmap image = new Bitmap((int)Math.Ceiling(size.Width * scale), (int)Math.Ceiling(size.Height * scale));
			// At 96 dpi the fonts' points turn into the page's pixels; the scale then enlarges both.
			image.SetResolution(96, 96);
			using(Graphics gr = Graphics.FromImage(image)) {
				gr.ScaleTransform(scale, scale);
				DrawPage(gr, printingSystem, pageIndex);
			}
			return image;
		}
	}
}
