/*
 * Base for print rows that are stacked top to bottom. Draw paints a row starting at y inside
 * bounds and returns the y where the next row begins. Static helpers measure text wrapped to a
 * given width.
 */
#region Using Directives

using DevExpress.XtraScheduler.Drawing;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.Utils.Drawing;

#endregion
namespace DevExpress.XtraScheduler.Printing {
	#region Row
	public abstract class Row  {
		#region static members
		protected internal static System.Drawing.Size CalcTextSize(Graphics gr, string text, AppearanceObject appearance, int width) {
			// Turns on word wrap in the caller's appearance object itself, so the setting stays in
			// place after measuring.
			appearance.TextOptions.WordWrap = WordWrap.Wrap;
			return appearance.CalcTextSize(gr, appearance.TextOptions.GetStringFormat(), text, width).ToSize();
		}
		protected internal static int CalcTextHeight(Graphics gr, string text, AppearanceObject appearance, int width) {
			return CalcTextSize(gr, text, appearance, width).Height;
		}
		protected internal static int CalcTextWidth(Graphics gr, string text, AppearanceObject appearance, int width) {
			return CalcTextSize(gr, text, appearance, width).Width;
		}
		#endregion
		public abstract int Draw(GraphicsCache cache, Rectangle bounds, int y, int firstColumnWidth);
		/// <summary>
		/// By default a row needs no minimum first-column width.
		/// </summary>
		public virtual int CalcMinFirstColumnWidth(SchedulerPrinter printer) {
			return 0;
		}
	}
	#endregion
	#region HorizontalLineRow
	public class HorizontalLineRow : Row {
		int thickness;
		AppearanceObject lineAppearance;
		public HorizontalLineRow(AppearanceObject lineAppearance, int thickness) {
			this.lineAppearance = lineAppearance;
			this.thickness = thickness;
		}
		public override int Draw(GraphicsCache cache, Rectangle bounds, int y, int firstColumnWidth) {
			Rectangle lineBounds = new Rectangle(bounds.X, y, bounds.Width, thickness);
			using (SolidBrush lineBrush = new SolidBrush(lineAppearance.BackColor))
				cache.FillRectangle(lineBrush, lineBounds);
			// With y = 100 and thickness 2, rows 100 and 101 are filled across the bounds width
			// and 102 is returned.
			return y + thickness;
		}
	}
	#endregion
}
