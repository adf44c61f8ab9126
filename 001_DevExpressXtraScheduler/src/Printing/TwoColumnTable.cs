/*
 * Collects printable rows into a table and paints them from top to bottom. Builders append rows
 * through the Add methods. When the table is painted, TablePainter first sizes the shared first
 * column from every row's minimum. It then passes a running y through each row's Draw, so each row
 * starts where the previous one ended.
 */
using System;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region TwoColumnTable
	public class TwoColumnTable : ObjectInfoArgsEx {
		/// <summary>
		/// Stays 0 until CalcFirstColumnWidth runs.
		/// </summary>
		int firstColumnWidth = 0;
		RowsCollection rows;
		public TwoColumnTable() {
			this.rows = new RowsCollection();
		}
		public int FirstColumnWidth { get { return firstColumnWidth; } }
		public RowsCollection Rows { get { return rows; } }
		public void AddHorizontalLine(AppearanceObject lineAppearance, int lineThickness) {
			rows.Add(new HorizontalLineRow(lineAppearance, lineThickness));
		}
		public void AddVerticalSpace(int vSpace) {
			rows.Add(new EmptySpaceRow(vSpace));
		}
		public void AddPageBreak() {
			rows.Add(new PageBreakRow());
		}
		#region Texts
		public void AddText(AppearanceObject textAppearance, string text) {
			rows.Add(new OneColumnTextRow(textAppearance, text));
		}
		public void AddText(AppearanceObject leftTextAppearance, AppearanceObject rightTextAppearance, string leftText, string rightText) {
			rows.Add(new TwoColumnTextRow(leftTextAppearance, rightTextAppearance, leftText, rightText));
		}
		/// <summary>
		/// When the right text is null or empty, no row is added, so a label never appears without
		/// its value.
		/// </summary>
		public void AddTextWithCheckRight(AppearanceObject leftTextAppearance, AppearanceObject rightTextAppearance, string leftText, string rightText) {
			if (rightText != null && rightText.Length > 0) {
				AddText(leftTextAppearance, rightTextAppearance, leftText, rightText);
			}
		} 
		#endregion
		public void Clear() {
			rows.Clear();
		}
		/// <summary>
		/// Every row is asked for its minimum and the largest value wins. An empty table leaves the
		/// width at 0.
		/// </summary>
		public void CalcFirstColumnWidth(SchedulerPrinter printer) {
			int count = rows.Count;
			int calculatedWidth = 0;
			for (int i = 0; i < count; i++)
				calculatedWidth = Math.Max(calculatedWidth, rows[i].CalcMinFirstColumnWidth(printer));
			this.firstColumnWidth = calculatedWidth;
		}
		#region CreatePainter
		public override ObjectPainter CreatePainter(SchedulerPrinter printer) {
			return new TablePainter(printer);
		}
		#endregion
	}
	#endregion

	#region TablePainter
	public class TablePainter : ObjectPainter {
		/// <summary>
		/// Gap added to the widest label so the right column keeps clear of it.
		/// </summary>
		const int columnIndent = 20;
		SchedulerPrinter printer;
		public TablePainter(SchedulerPrinter printer) {
			this.printer = printer;
		}
		public override void DrawObject(ObjectInfoArgs info) {
			TwoColumnTable table = (TwoColumnTable)info;
			// The width is recomputed on every draw, so rows added after an earlier draw are still
			// counted. Example: labels 80 and 120 wide give every row a first column of 140.
			table.CalcFirstColumnWidth(printer);
			int fcw = table.FirstColumnWidth + columnIndent;
			int count = table.Rows.Count;
			// Drawing starts at the top of the print bounds, and the y each row returns is where
			// the next row begins.
			int y = printer.PrintBounds.Y;
			for (int i = 0; i < count; i++)
				y = table.Rows[i].Draw(info.Cache, printer.PrintBounds, y, fcw);
		}
	}
	#endregion
}
