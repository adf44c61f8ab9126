// Stand-in for the outside DevExpress.Utils.Controls.ImageHelper: loads icons, bitmaps and image strips from an assembly's resources, with a blank placeholder when one is missing.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace DevExpress.Utils.Controls {
	#region ImageHelper
	public static class ImageHelper {
		public static Bitmap CreateBitmapFromResources(string name, Assembly asm) {
			Image image = ResourceImageHelper.LoadImage(name, asm);
			return image != null ? (Bitmap)image : ResourceImageHelper.CreatePlaceholder(new Size(16, 16));
		}
		public static Icon CreateIconFromResources(string name, Assembly asm) {
			try {
				Stream stream = ResourceImageHelper.FindResourceStream(name, asm);
				if(stream != null)
					using(stream)
						return new Icon(stream);
			}
			catch(ArgumentException) {
			}
			using(Bitmap placeholder = ResourceImageHelper.CreatePlaceholder(new Size(16, 16)))
				return Icon.FromHandle(placeholder.GetHicon());
		}
		// Splits a strip image into tiles of the given size; an empty collection of that size if the strip is missing.
		public static ImageCollection CreateImageCollectionFromResources(string name, Assembly asm, Size imageSize) {
			ImageCollection result = new ImageCollection();
			result.ImageSize = imageSize;
			Image strip = ResourceImageHelper.LoadImage(name, asm);
			if(strip != null) {
				result.AddImageStrip(strip);
				strip.Dispose();
			}
			return result;
		}
	}
	#endregion
}
