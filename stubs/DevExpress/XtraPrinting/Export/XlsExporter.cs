// Stand-in for the DevExpress.Printing.Core XLS export: the pages' texts as rows of one sheet, written by NPOI as an Excel 97 workbook.
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.Printing.Core {
	/// <summary>
	/// Each text line becomes a row; texts sharing a left edge's column share its cell, joined by a
	/// space.
	/// </summary>
	public static class XlsExporter {
		const int PixelsPerCharacter = 7;
		public static void Export(PrintingSystem printingSystem, string path) {
			TextGrid grid = new TextGrid(printingSystem);
			HSSFWorkbook workbook = new HSSFWorkbook();
			ISheet sheet = workbook.CreateSheet("Sheet1");
			ICellStyle style = workbook.CreateCellStyle();
			style.WrapText = true;
			style.VerticalAlignment = VerticalAlignment.Top;
			for(int r = 0; r < grid.Rows.Count; r++) {
				IRow row = sheet.CreateRow(r);
				foreach(TextItem item in grid.Rows[r]) {
					ICell cell = row.GetCell(grid.Column(item)) ?? row.CreateCell(grid.Column(item));
					cell.SetCellValue(string.IsNullOrEmpty(cell.StringCellValue) ? item.Text : cell.StringCellValue + " " + item.Text);
					cell.CellStyle = style;
				}
			}
			for(int column = 0; column < grid.ColumnCount; column++)
				sheet.SetColumnWidth(column, System.Math.Min(255 * 256, (int)(grid.ColumnWidth(column) / PixelsPerCharacter * 256)));
			using(FileStream stream = File.Create(path))
				workbook.Write(stream);
		}
	}
}
