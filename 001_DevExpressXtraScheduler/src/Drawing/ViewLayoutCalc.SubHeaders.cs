/*
 * The part of ViewLayoutCalc that places headers under other headers: each rectangle takes the
 * horizontal extent of one of the given sub-headers and the vertical extent of the given bounds.
 */
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	public partial class ViewLayoutCalc {
		protected Rectangle[] CalcSubHeadersRects(SchedulerHeaderCollection subHeaders, Rectangle bounds, int count) {
			Rectangle[] result = new Rectangle[count];
			for (int i = 0; i < count; i++) {
				Rectangle headerBounds = subHeaders[i].Bounds;
				result[i] = new Rectangle(headerBounds.X, bounds.Y, headerBounds.Width, bounds.Height);
			}
			return result;
		}
	}
}
