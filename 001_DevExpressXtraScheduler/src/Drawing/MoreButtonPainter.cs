/*
 * Paints the more buttons that stand for appointments with no room to show: the up or down arrow
 * image of MoreButton, as the button's GoUp says. The skin painter draws the arrow itself in the
 * skin's border colour; the printed views use MoreItemsPainter, which marks the cell with an
 * ellipsis instead of a button.
 */
using System;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	#region MoreButtonPainter
	public class MoreButtonPainter : ObjectPainter {
		public MoreButtonPainter() {
		}
		protected static Image GetImage(MoreButton button) {
			return button.GoUp ? MoreButton.MoreButtonUp : MoreButton.MoreButtonDown;
		}
		public virtual Rectangle CalcObjectMinBounds(MoreButton button) {
			return new Rectangle(Point.Empty, GetImage(button).Size);
		}
		public override void DrawObject(ObjectInfoArgs e) {
			MoreButton button = (MoreButton)e;
			button.Cache.Graphics.DrawImage(GetImage(button), button.Bounds);
		}
	}
	#endregion
	#region MoreButtonSkinPainter
	public class MoreButtonSkinPainter : MoreButtonPainter {
		readonly UserLookAndFeel lookAndFeel;
		public MoreButtonSkinPainter(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		public override void DrawObject(ObjectInfoArgs e) {
			MoreButton button = (MoreButton)e;
			Rectangle r = button.Bounds;
			Point[] points;
			if (button.GoUp)
				points = new Point[] { new Point(r.Left, r.Bottom - 1), new Point(r.Right - 1, r.Bottom - 1), new Point(r.Left + r.Width / 2, r.Top) };
			else
				points = new Point[] { new Point(r.Left, r.Top), new Point(r.Right - 1, r.Top), new Point(r.Left + r.Width / 2, r.Bottom - 1) };
			GraphicsCache cache = button.Cache;
			Color color = SchedulerSkins.GetSkin(lookAndFeel)[SchedulerSkins.SkinBorder].Border.All;
			cache.Paint.FillPolygon(cache.Graphics, cache.GetSolidBrush(color), points);
		}
	}
	#endregion
	#region MoreItemsPainter
	public class MoreItemsPainter : MoreButtonPainter {
		const string Ellipsis = "...";
		static readonly Font font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold);
		public MoreItemsPainter() {
		}
		public override Rectangle CalcObjectMinBounds(MoreButton button) {
			return new Rectangle(Point.Empty, new Size(16, font.Height));
		}
		public override void DrawObject(ObjectInfoArgs e) {
			MoreButton button = (MoreButton)e;
			using (StringFormat format = new StringFormat()) {
				format.Alignment = StringAlignment.Far;
				button.Cache.DrawString(Ellipsis, font, button.Cache.GetSolidBrush(Color.Black), button.Bounds, format);
			}
		}
	}
	#endregion
}
