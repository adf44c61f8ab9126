// Stand-in for DevExpress.XtraPrinting.GraphicsUnitConverter: converts 96-dpi pixels to document units (1/300 inch).
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public static class GraphicsUnitConverter {
		const float DocumentPerPixel = 300f / 96f;
		public static RectangleF PixelToDoc(RectangleF r) {
			return new RectangleF(r.X * DocumentPerPixel, r.Y * DocumentPerPixel, r.Width * DocumentPerPixel, r.Height * DocumentPerPixel);
		}
	}
}
