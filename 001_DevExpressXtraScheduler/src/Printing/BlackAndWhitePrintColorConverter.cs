/*
 * Prints colors and images in pure black and white. Colors are thresholded on luma. Images are
 * first converted to grayscale, then each pixel becomes either opaque black or transparent white.
 */
using DevExpress.XtraScheduler.Localization;
using System.Drawing;
namespace DevExpress.XtraScheduler.Printing {
	public class BlackAndWhitePrintColorConverter : PrintColorConverter {
		public BlackAndWhitePrintColorConverter()
			: base(SchedulerLocalizer.GetString(SchedulerStringId.Caption_ColorConverterBlackAndWhite)) {
			ApplyToAllDayArea = false;
			ApplyToAppointment = false;
			ApplyToAppointmentStatus = false;
			ApplyToHeader = false;
			ApplyToTimeRuler = false;
			ApplyToCells = false;
		}
		public override Color ConvertColor(Color color) {
			// Luma below 127 gives black, and anything else gives white.
			int intensity = CalcLuma(color) < 127 ? 0 : 255;
			return Color.FromArgb(intensity, intensity, intensity);
		}
		public override Image ConvertImage(Image image) {
			Bitmap imageCopy = GrayScaleColor.ConvertImage(image) as Bitmap;
			// When grayscale conversion does not produce a Bitmap, an unchanged clone is returned
			// instead.
			if(imageCopy == null)
				return image.Clone() as Image;
			for(int y = 0; y < imageCopy.Height; y++)
				for(int x = 0; x < imageCopy.Width; x++) {
					Color color = imageCopy.GetPixel(x, y);
					int b = color.B;
					int a = color.A;
					// Blends the gray value over white by alpha, giving a value scaled by 255; for
					// example b=100 and a=255 gives 25500.
					int intensity = b * a + 255 * (255 - a);
					// The cutoff is brightness 192 out of 255, so 25500 becomes black, while a
					// fully transparent pixel (65025) becomes white.
					intensity = intensity > 255 * 192 ? 255 : 0;
					// Alpha is 255 minus intensity, so white pixels become fully transparent and
					// black pixels fully opaque.
					imageCopy.SetPixel(x, y, Color.FromArgb(255 - intensity, intensity, intensity, intensity));
				}
			return imageCopy;
		}
		public override object Clone() {
			// A predefined converter is shared and returned as is, not copied.
			if(IsPredefinedConverter)
				return this;
			BlackAndWhitePrintColorConverter converter = new BlackAndWhitePrintColorConverter();
			converter.Assign(this);
			return converter;
		}
	}
}
