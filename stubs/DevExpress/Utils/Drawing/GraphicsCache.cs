// Stand-in for the outside DevExpress.Utils.Drawing graphics helpers: GraphicsCache (GDI+ drawing with cached brushes and pens), GraphicsClip and GraphicsInfo.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.Utils.Paint;

namespace DevExpress.Utils.Drawing {
	#region GraphicsClipState
	public class GraphicsClipState : IDisposable {
		Region region;
		internal GraphicsClipState(Region region) {
			this.region = region;
		}
		internal Region Region { get { return region; } }
		public void Dispose() {
			if(region != null) {
				region.Dispose();
				region = null;
			}
		}
	}
	#endregion
	#region GraphicsClip
	public class GraphicsClip {
		static readonly Rectangle Unlimited = new Rectangle(-1000000, -1000000, 2000000, 2000000);
		GraphicsCache cache;
		Rectangle maximumBounds = Unlimited;
		public GraphicsClip(GraphicsCache cache) {
			this.cache = cache;
		}
		// No clip set through this object reaches outside these bounds.
		public Rectangle MaximumBounds { get { return maximumBounds; } set { maximumBounds = value; } }
		public GraphicsClipState SaveClip() {
			return new GraphicsClipState(cache.Graphics.Clip);
		}
		public void RestoreClip(GraphicsClipState state) {
			if(state != null && state.Region != null)
				cache.Graphics.Clip = state.Region;
		}
		public GraphicsClipState SaveAndSetClip(Rectangle r) {
			GraphicsClipState state = SaveClip();
			cache.Graphics.SetClip(Rectangle.Intersect(r, MaximumBounds), CombineMode.Intersect);
			return state;
		}
		public void RestoreClipRelease(GraphicsClipState state) {
			RestoreClip(state);
			if(state != null) state.Dispose();
		}
	}
	#endregion
	#region GraphicsCache
	public class GraphicsCache : IDisposable {
		Graphics graphics;
		XPaint paint;
		GraphicsClip clipInfo;
		Hashtable solidBrushes = new Hashtable();
		Hashtable pens = new Hashtable();
		Hashtable gradientBrushes = new Hashtable();
		public GraphicsCache(Graphics graphics) {
			this.graphics = graphics;
			this.paint = XPaint.Graphics;
			this.clipInfo = new GraphicsClip(this);
		}
		public Graphics Graphics { get { return graphics; } }
		// Every fill and line goes through this object, so that a printing paint can take them over.
		public XPaint Paint { get { return paint; } set { paint = value != null ? value : XPaint.Graphics; } }
		public GraphicsClip ClipInfo { get { return clipInfo; } }
		#region Brushes and pens (owned by the cache)
		public Brush GetSolidBrush(Color color) {
			Brush brush = (Brush)solidBrushes[color];
			if(brush == null) {
				brush = new SolidBrush(color);
				solidBrushes[color] = brush;
			}
			return brush;
		}
		public Pen GetPen(Color color) {
			return GetPen(color, 1);
		}
		public Pen GetPen(Color color, int width) {
			string key = color.ToArgb().ToString() + ":" + width;
			Pen pen = (Pen)pens[key];
			if(pen == null) {
				pen = new Pen(color, width);
				pens[key] = pen;
			}
			return pen;
		}
		public Brush GetGradientBrush(Rectangle r, Color c1, Color c2, LinearGradientMode mode) {
			if(r.Width <= 0 || r.Height <= 0)
				return GetSolidBrush(c1);
			string key = r.ToString() + c1.ToArgb() + ":" + c2.ToArgb() + ":" + mode;
			Brush brush = (Brush)gradientBrushes[key];
			if(brush == null) {
				brush = new LinearGradientBrush(r, c1, c2, mode);
				gradientBrushes[key] = brush;
			}
			return brush;
		}
		#endregion
		#region Drawing
		public void FillRectangle(Brush brush, Rectangle r) {
			if(r.Width > 0 && r.Height > 0)
				Paint.FillRectangle(Graphics, brush, r);
		}
		public void FillRectangle(Color color, Rectangle r) {
			FillRectangle(GetSolidBrush(color), r);
		}
		public void DrawRectangle(Pen pen, Rectangle r) {
			Paint.DrawRectangle(Graphics, pen, r);
		}
		public void DrawLine(Pen pen, Point p1, Point p2) {
			Paint.DrawLine(Graphics, pen, p1, p2);
		}
		public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) {
			if(!String.IsNullOrEmpty(text) && bounds.Width > 0 && bounds.Height > 0)
				Paint.DrawString(Graphics, text, font, brush, bounds, format);
		}
		#endregion
		public void Dispose() {
			foreach(Brush brush in solidBrushes.Values) brush.Dispose();
			foreach(Brush brush in gradientBrushes.Values) brush.Dispose();
			foreach(Pen pen in pens.Values) pen.Dispose();
			solidBrushes.Clear();
			gradientBrushes.Clear();
			pens.Clear();
			graphics = null;
		}
	}
	#endregion
	#region GraphicsInfo
	public class GraphicsInfo : IDisposable {
		Graphics graphics;
		GraphicsCache cache;
		Bitmap measureBitmap;
		int lockCount;
		public GraphicsInfo() {
		}
		public Graphics Graphics { get { return graphics; } }
		public GraphicsCache Cache { get { return cache; } }
		// With no graphics given, a measuring one is made from a small bitmap.
		public void AddGraphics(Graphics g) {
			if(lockCount++ > 0)
				return;
			if(g == null) {
				measureBitmap = new Bitmap(1, 1);
				g = Graphics.FromImage(measureBitmap);
			}
			graphics = g;
			cache = new GraphicsCache(g);
		}
		public void ReleaseGraphics() {
			if(lockCount == 0 || --lockCount > 0)
				return;
			if(cache != null)
				cache.Dispose();
			if(measureBitmap != null) {
				graphics.Dispose();
				measureBitmap.Dispose();
				measureBitmap = null;
			}
			cache = null;
			graphics = null;
		}
		public void Dispose() {
			while(lockCount > 0)
				ReleaseGraphics();
		}
	}
	#endregion
}
