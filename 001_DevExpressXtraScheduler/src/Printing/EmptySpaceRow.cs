/*
 * Leaves a fixed vertical gap between table rows: it draws nothing and only advances y by the
 * stored amount.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region EmptySpaceRow
	public class EmptySpaceRow : Row {
		int vSpace;
		public EmptySpaceRow(int vSpace) {
			this.vSpace = vSpace;
		}
		public override int Draw(GraphicsCache cache, Rectangle bounds, int y, int firstColumnWidth) {
			return y + this.vSpace;
		}
	}
	#endregion
}
