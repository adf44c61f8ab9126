// Stand-in for the DevExpress.XtraPrinting.Drawing page painter: draws one page of a printing system with GDI+.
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
	}
}
