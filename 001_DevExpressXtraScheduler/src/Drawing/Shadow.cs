/*
 * Paints an appointment's drop shadow from five image pieces: the bottom-left corner, the bottom
 * side, the bottom-right corner, the right side and the top-right corner. Together they draw the
 * shadow along the bottom and right edges only. Width is the shadow image size, and the caller can
 * use it to reserve room.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	public class Shadow {
		Rectangle ownerBounds;
		Rectangle bounds;
		Rectangle bottomRect;
		Rectangle rightRect;
		Rectangle bottomLeftCorner;
		Rectangle bottomRightCorner;
		Rectangle topRightCorner;
		public static int Width { get { return AppointmentPaintHelper.Shadows.ImageSize.Width; } }
		public Rectangle Bounds { get { return bounds; } }
		public Rectangle OwnerBounds { get { return ownerBounds; } }
		public void Draw(GraphicsCache cache) {
			AppointmentPaintHelper.DrawShadow(cache, ShadowIndexes.BottomLeftCorner, bottomLeftCorner);
			AppointmentPaintHelper.DrawShadow(cache, ShadowIndexes.BottomSide, bottomRect);
			AppointmentPaintHelper.DrawShadow(cache, ShadowIndexes.BottomRightCorner, bottomRightCorner);
			AppointmentPaintHelper.DrawShadow(cache, ShadowIndexes.RightSide, rightRect);
			AppointmentPaintHelper.DrawShadow(cache, ShadowIndexes.TopRightCorner, topRightCorner);
		}
	}
}
