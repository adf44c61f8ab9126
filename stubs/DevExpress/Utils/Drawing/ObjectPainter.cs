// Stand-in for the outside DevExpress.Utils.Drawing painter model: ObjectInfoArgs and its style/graphics kinds, ObjectPainter, StyleObjectPainter, BorderPainter.
using System;
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	#region ObjectInfoArgs
	public class ObjectInfoArgs {
		Rectangle bounds;
		GraphicsCache cache;
		public ObjectInfoArgs() {
		}
		public ObjectInfoArgs(GraphicsCache cache) {
			this.cache = cache;
		}
		public Rectangle Bounds { get { return bounds; } set { bounds = value; } }
		public GraphicsCache Cache { get { return cache; } set { cache = value; } }
		public Graphics Graphics { get { return cache != null ? cache.Graphics : null; } }
		// Called when the bounds or contents change; kinds that keep a layout recalculate it.
		public virtual void LayoutChanged() {
		}
	}
	#endregion
	#region StyleObjectInfoArgs
	public class StyleObjectInfoArgs : ObjectInfoArgs {
		AppearanceObject appearance;
		AppearanceObject backAppearance;
		public StyleObjectInfoArgs() {
			this.appearance = new AppearanceObject();
		}
		public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(cache) {
			this.Bounds = bounds;
			this.appearance = appearance != null ? appearance : new AppearanceObject();
		}
		public AppearanceObject Appearance { get { return appearance; } }
		// The appearance of what lies behind the object; the object's own one unless set.
		public AppearanceObject BackAppearance { get { return backAppearance != null ? backAppearance : appearance; } set { backAppearance = value; } }
		public void SetAppearance(AppearanceObject appearance) {
			this.appearance = appearance != null ? appearance : new AppearanceObject();
		}
	}
	#endregion
	#region GraphicsInfoArgs
	public class GraphicsInfoArgs : ObjectInfoArgs {
		public GraphicsInfoArgs(GraphicsCache cache) : base(cache) {
		}
		public GraphicsInfoArgs(GraphicsCache cache, Rectangle bounds) : base(cache) {
			this.Bounds = bounds;
		}
	}
	#endregion
	#region ObjectPainter
	public class ObjectPainter {
		public ObjectPainter() {
		}
		public virtual void DrawObject(ObjectInfoArgs e) {
		}
		public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) {
			return new Rectangle(e.Bounds.Location, Size.Empty);
		}
		public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) {
			return client;
		}
		public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			return e.Bounds;
		}
		// Draws the object with the given cache, and gives the object back its own cache afterwards.
		public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e) {
			GraphicsCache saved = e.Cache;
			e.Cache = cache;
			try {
				painter.DrawObject(e);
			}
			finally {
				e.Cache = saved;
			}
		}
		// Measures with the given graphics, or with a measuring one when it is null.
		public static Rectangle CalcObjectMinBounds(Graphics g, ObjectPainter painter, ObjectInfoArgs e) {
			GraphicsInfo info = new GraphicsInfo();
			info.AddGraphics(g);
			GraphicsCache saved = e.Cache;
			e.Cache = info.Cache;
			try {
				return painter.CalcObjectMinBounds(e);
			}
			finally {
				e.Cache = saved;
				info.ReleaseGraphics();
			}
		}
	}
	#endregion
	#region StyleObjectPainter
	public class StyleObjectPainter : ObjectPainter {
		public StyleObjectPainter() {
		}
		public virtual AppearanceObject GetStyle(ObjectInfoArgs e) {
			StyleObjectInfoArgs style = e as StyleObjectInfoArgs;
			return style != null ? style.Appearance : null;
		}
		// Fills the bounds with the object's appearance.
		public override void DrawObject(ObjectInfoArgs e) {
			AppearanceObject appearance = GetStyle(e);
			if(appearance != null && e.Cache != null)
				appearance.DrawBackground(e.Cache, e.Bounds);
		}
		// The height of one line of the object's font.
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) {
			AppearanceObject appearance = GetStyle(e);
			if(appearance == null)
				return base.CalcObjectMinBounds(e);
			Size size = appearance.CalcDefaultTextSize(e.Graphics);
			return CalcBoundsByClientRectangle(e, new Rectangle(e.Bounds.Location, new Size(0, size.Height)));
		}
	}
	#endregion
	#region BorderPainter
	public class BorderPainter : ObjectPainter {
		public BorderPainter() {
		}
		public virtual int BorderWidth { get { return 1; } }
		// Draws a one-pixel border inside the bounds.
		public override void DrawObject(ObjectInfoArgs e) {
			if(e.Cache == null)
				return;
			Rectangle r = e.Bounds;
			e.Cache.DrawRectangle(e.Cache.GetPen(SystemColors.ControlDark), new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1));
		}
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			Rectangle r = e.Bounds;
			r.Inflate(-BorderWidth, -BorderWidth);
			return r;
		}
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) {
			client.Inflate(BorderWidth, BorderWidth);
			return client;
		}
	}
	#endregion
}
