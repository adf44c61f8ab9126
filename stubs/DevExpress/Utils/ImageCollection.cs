// Stand-in for the outside DevExpress.Utils image classes: ImageCollection (an image list with fixed tile size) and ResourceImageHelper.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils {
	#region ImageCollectionImages
	public class ImageCollectionImages : CollectionBase {
		// An index past the end gives no image, so that painters survive missing art.
		public Image this[int index] {
			get {
				if(index < 0 || index >= Count)
					return null;
				return (Image)List[index];
			}
		}
		public int Add(Image image) {
			return List.Add(image);
		}
	}
	#endregion
	#region ImageCollection
	public class ImageCollection : IDisposable {
		ImageCollectionImages images = new ImageCollectionImages();
		Size imageSize = new Size(16, 16);
		public ImageCollection() {
		}
		public ImageCollectionImages Images { get { return images; } }
		public Size ImageSize { get { return imageSize; } set { imageSize = value; } }
		public void AddImage(Image image) {
			images.Add(image);
		}
		// Cuts a strip into tiles of ImageSize, left to right.
		public void AddImageStrip(Image strip) {
			if(strip == null || imageSize.Width <= 0 || imageSize.Height <= 0)
				return;
			int count = strip.Width / imageSize.Width;
			for(int i = 0; i < count; i++) {
				Bitmap tile = new Bitmap(imageSize.Width, imageSize.Height);
				using(Graphics g = Graphics.FromImage(tile))
					g.DrawImage(strip, new Rectangle(Point.Empty, imageSize), new Rectangle(i * imageSize.Width, 0, imageSize.Width, imageSize.Height), GraphicsUnit.Pixel);
				images.Add(tile);
			}
		}
		public void Dispose() {
			foreach(Image image in images)
				if(image != null) image.Dispose();
			images.Clear();
		}
		#region Static helpers for ImageList or ImageCollection
		public static Image GetImageListImage(object images, int index) {
			ImageList list = images as ImageList;
			if(list != null)
				return index >= 0 && index < list.Images.Count ? list.Images[index] : null;
			ImageCollection collection = images as ImageCollection;
			if(collection != null)
				return collection.Images[index];
			return null;
		}
		public static bool IsImageListImageExists(object images, int index) {
			return GetImageListImage(images, index) != null;
		}
		public static void DrawImageListImage(GraphicsCache cache, object images, int index, Rectangle bounds) {
			Image image = GetImageListImage(images, index);
			if(image != null)
				cache.Graphics.DrawImage(image, bounds);
		}
		#endregion
	}
	#endregion
	#region ResourceImageHelper
	public static class ResourceImageHelper {
		// Finds the resource by its full name, or else by the end of its name; null if there is none.
		internal static Stream FindResourceStream(string name, Assembly asm) {
			if(asm == null || name == null)
				return null;
			Stream stream = asm.GetManifestResourceStream(name);
			if(stream != null)
				return stream;
			string[] parts = name.Split('.');
			string shortName = parts.Length >= 2 ? parts[parts.Length - 2] + "." + parts[parts.Length - 1] : name;
			foreach(string resourceName in asm.GetManifestResourceNames())
				if(resourceName.EndsWith("." + shortName, StringComparison.OrdinalIgnoreCase) || resourceName.Equals(shortName, StringComparison.OrdinalIgnoreCase))
					return asm.GetManifestResourceStream(resourceName);
			return null;
		}
		internal static Image LoadImage(string name, Assembly asm) {
			try {
				Stream stream = FindResourceStream(name, asm);
				if(stream == null)
					return null;
				using(stream)
					return new Bitmap(Image.FromStream(stream));
			}
			catch(ArgumentException) {
				return null;
			}
		}
		// Missing art is a blank placeholder.
		internal static Bitmap CreatePlaceholder(Size size) {
			Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			using(Graphics g = Graphics.FromImage(bitmap))
				g.Clear(Color.Transparent);
			return bitmap;
		}
		public static Image CreateImageFromResources(string name, Assembly asm) {
			Image image = LoadImage(name, asm);
			return image != null ? image : CreatePlaceholder(new Size(16, 16));
		}
	}
	#endregion
}
