/*
 * Ties the scheduler's painting to a printing system: the printer's brick graphics receive the
 * bricks that XBrickPaint makes of each drawing call, in the printer's pixels, and the printing
 * system takes the page breaks. The printing system is also made the one the page setup follows.
 */
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler.Design;

namespace DevExpress.XtraScheduler.Printing {
	#region PrintingHelper
	public class PrintingHelper {
		readonly IPrintingSystem ps;
		readonly IBrickGraphics graph;
		readonly Graphics graphics;
		readonly SchedulerPrinter printer;
		public PrintingHelper(IPrintingSystem ps, IBrickGraphics graph, Graphics graphics, SchedulerPrinter printer) {
			this.ps = ps;
			this.graph = graph;
			this.graphics = graphics;
			this.printer = printer;
			PrintHelper.SetCurrentPS(ps);
		}
		public IPrintingSystem PS { get { return ps; } }
		public IBrickGraphics Graph { get { return graph; } }
		/// <summary>
		/// The printer's measuring graphics; its clip bounds the printed area.
		/// </summary>
		public Graphics Graphics { get { return graphics; } }
		public SchedulerPrinter Printer { get { return printer; } }
		public void AddBrick(Brick brick, RectangleF rect) {
			((BrickGraphics)graph).DrawBrick(brick, rect);
		}
		public void InsertPageBreak(int y) {
			((PrintingSystem)ps).InsertPageBreak(y);
		}
	}
	#endregion
}
