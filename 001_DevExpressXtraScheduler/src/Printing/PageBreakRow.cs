/*
 * Ends the printed page at the current y without taking vertical space, so the next row starts at
 * the same y.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Printing {
    #region PageBreakRow
    public class PageBreakRow : Row {
        public override int Draw(GraphicsCache cache, Rectangle bounds, int y, int firstColumnWidth) {
            // The cast requires the cache's paint to be an XBrickPaint.
            XBrickPaint paint = (XBrickPaint)cache.Paint;
            paint.InsertPageBreak(y);
            return y;
        }
    }
    #endregion
}
