// Stand-in for DevExpress.XtraPrinting.PageTableBrick and TableRow: rows of bricks laid out one under another.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Printing.Core;

namespace DevExpress.XtraPrinting {
	#region TableRow
	public class TableRow {
		readonly List<Brick> bricks = new List<Brick>();
		public List<Brick> Bricks { get { return bricks; } }
	}
	#endregion
	#region PageTableBrick
	/// <summary>
	/// Each row's bricks stand side by side, each row below the one before. UpdateSize lays the
	/// cells out and sizes the table; a cell without a width or height takes its content's.
	/// </summary>
	public class PageTableBrick : PageVisualBrick {
		readonly List<TableRow> rows = new List<TableRow>();
		readonly List<KeyValuePair<Brick, RectangleF>> cells = new List<KeyValuePair<Brick, RectangleF>>();
		public List<TableRow> Rows { get { return rows; } }
		public void UpdateSize() {
			cells.Clear();
			float width = 0, top = 0;
			foreach(TableRow row in rows) {
				float left = 0, height = 0;
				foreach(Brick brick in row.Bricks) {
					SizeF size = brick.Rect.Size;
					if(size.Width <= 0 || size.Height <= 0) {
						SizeF content = brick.MeasureContent(1, 1);
						if(size.Width <= 0)
							size.Width = content.Width;
						if(size.Height <= 0)
							size.Height = content.Height;
					}
					cells.Add(new KeyValuePair<Brick, RectangleF>(brick, new RectangleF(new PointF(left, top), size)));
					left += size.Width;
					height = System.Math.Max(height, size.Height);
				}
				width = System.Math.Max(width, left);
				top += height;
			}
			Rect = new RectangleF(Rect.Location, new SizeF(width, top));
		}
		internal override void Prepare(BrickGraphics graph) {
			foreach(TableRow row in rows)
				foreach(Brick brick in row.Bricks)
					brick.Prepare(graph);
		}
		internal override void DrawContent(Graphics gr, RectangleF rect, int pageNumber, int pageCount) {
			foreach(KeyValuePair<Brick, RectangleF> cell in cells)
				cell.Key.Render(gr, CellBounds(cell.Value, rect), pageNumber, pageCount);
		}
		internal override void CollectText(RectangleF rect, int pageNumber, int pageCount, List<TextItem> items) {
			foreach(KeyValuePair<Brick, RectangleF> cell in cells)
				cell.Key.CollectText(CellBounds(cell.Value, rect), pageNumber, pageCount, items);
		}
		static RectangleF CellBounds(RectangleF cell, RectangleF table) {
			cell.Offset(table.Location);
			return cell;
		}
	}
	#endregion
}
