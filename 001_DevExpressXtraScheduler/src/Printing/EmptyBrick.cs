/*
 * The base of the scheduler's own print bricks. It takes its place in the document and draws
 * nothing; the bricks derived from it draw their content into the rectangle they are given.
 */
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraScheduler.Printing {
	#region EmptyBrick
	public class EmptyBrick : Brick {
		public override void Draw(Graphics gr, RectangleF rect) {
		}
	}
	#endregion
}
