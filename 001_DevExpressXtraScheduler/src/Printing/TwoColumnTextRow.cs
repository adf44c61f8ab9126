/*
 * Draws a label in a fixed-width left column and a value in the remaining width, each with its own
 * appearance, and advances y by the taller of the two.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Printing {
    #region TwoColumnTextRow
    public class TwoColumnTextRow : Row {
        AppearanceObject leftTextAppearance;
        AppearanceObject rightTextAppearance;
        string leftText;
        string rightText;
        public TwoColumnTextRow(AppearanceObject leftTextAppearance, AppearanceObject rightTextAppearance, string leftText, string rightText) {
            this.leftTextAppearance = leftTextAppearance;
            this.rightTextAppearance = rightTextAppearance;
            this.leftText = leftText;
            this.rightText = rightText;
        }
        /// <summary>
        /// The label's width is measured against the whole print width, so the table can size its
        /// shared first column to the widest label.
        /// </summary>
        public override int CalcMinFirstColumnWidth(SchedulerPrinter printer) {
            return Row.CalcTextWidth(printer.GInfo.Graphics, leftText, leftTextAppearance, printer.PrintBounds.Width);
        }
        public override int Draw(GraphicsCache cache, Rectangle bounds, int y, int firstColumnWidth) {
            // The label wraps within firstColumnWidth, which already includes the table's indent.
            int leftTextHeight = Row.CalcTextHeight(cache.Graphics, leftText, leftTextAppearance, firstColumnWidth);
            Rectangle leftBounds = new Rectangle(bounds.X, y, firstColumnWidth, leftTextHeight);
            leftTextAppearance.DrawString(cache, leftText, leftBounds);

            // The right column takes what is left of bounds after leftBounds.Width is cut from the
            // left, so both columns line up across all rows.
            Rectangle rightBounds = RectUtils.CutFromLeft(bounds, leftBounds.Width);
            rightBounds.Y = y;
            int rightTextHeight = Row.CalcTextHeight(cache.Graphics, rightText, rightTextAppearance, rightBounds.Width);
            rightBounds.Height = rightTextHeight;
            rightTextAppearance.DrawString(cache, rightText, rightBounds);

            // Example: a label 15 high beside a value that wraps to 45 advances y by 45, so the
            // next row overlaps neither column.
            return y + Math.Max(leftTextHeight, rightTextHeight);
        }
    }
    #endregion
}
