// Stand-in for the DevExpress.Printing.Core export model: the text of each page, and a grid of it for the spreadsheet.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.Printing.Core {
	#region TextItem
	/// <summary>
	/// One text that a page shows, where it shows it (page pixels) and how.
	/// </summary>
	class TextItem {
		public readonly string Text;
		public readonly RectangleF Bounds;
		public readonly Font Font;
		public readonly Color ForeColor;
		public readonly StringAlignment Alignment;
		public readonly Color BackColor;
		public readonly BorderSide Sides;
		public readonly string Url;
		public TextItem(string text, RectangleF bounds, Font font, Color foreColor, StringAlignment alignment, Color backColor, BorderSide sides, string url) {
			Text = text;
			Bounds = bounds;
			Font = font;
			ForeColor = foreColor;
			Alignment = alignment;
			BackColor = backColor;
			Sides = sides;
			Url = url;
		}
	}
	#endregion
	#region PageText
	static class PageText {
		/// <summary>
		/// The texts of each page, in page order, each page's from top to bottom and left to right.
		/// </summary>
		public static List<List<TextItem>> Collect(PrintingSystem printingSystem) {
			List<List<TextItem>> result = new List<List<TextItem>>();
			foreach(DocumentPage page in printingSystem.Pages) {
				List<TextItem> items = new List<TextItem>();
				foreach(PageItem item in page.Items)
					if(item.HoldsText)
						item.Brick.CollectText(item.Bounds, page.Number, printingSystem.Pages.Count, items);
				items.Sort(delegate(TextItem x, TextItem y) {
					int byTop = Math.Round(x.Bounds.Top).CompareTo(Math.Round(y.Bounds.Top));
					return byTop != 0 ? byTop : x.Bounds.Left.CompareTo(y.Bounds.Left);
				});
				result.Add(items);
			}
			return result;
		}
		/// <summary>
		/// The texts that start at one height make a line.
		/// </summary>
		public static List<List<TextItem>> Lines(List<TextItem> pageItems) {
			List<List<TextItem>> lines = new List<List<TextItem>>();
			foreach(TextItem item in pageItems) {
				if(lines.Count == 0 || Math.Round(lines[lines.Count - 1][0].Bounds.Top) != Math.Round(item.Bounds.Top))
					lines.Add(new List<TextItem>());
				lines[lines.Count - 1].Add(item);
			}
			return lines;
		}
	}
	#endregion
	#region TextGrid
	/// <summary>
	/// The pages' lines as rows of a table whose columns start at every left edge that a text has.
	/// </summary>
	class TextGrid {
		readonly List<float> columns = new List<float>();
		readonly List<List<TextItem>> rows = new List<List<TextItem>>();
		public TextGrid(PrintingSystem printingSystem) {
			foreach(List<TextItem> page in PageText.Collect(printingSystem)) {
				foreach(List<TextItem> line in PageText.Lines(page)) {
					rows.Add(line);
					foreach(TextItem item in line)
						if(!columns.Contains(Left(item)))
							columns.Add(Left(item));
				}
			}
			columns.Sort();
		}
		static float Left(TextItem item) {
			return (float)Math.Round(item.Bounds.Left);
		}
		public List<List<TextItem>> Rows { get { return rows; } }
		public int ColumnCount { get { return columns.Count; } }
		public int Column(TextItem item) {
			return columns.IndexOf(Left(item));
		}
		/// <summary>
		/// The width of a column in pixels: up to the next column, or the width of its texts in the
		/// last one.
		/// </summary>
		public float ColumnWidth(int column) {
			if(column + 1 < columns.Count)
				return columns[column + 1] - columns[column];
			float width = 0;
			foreach(List<TextItem> row in rows)
				foreach(TextItem item in row)
					if(Column(item) == column)
						width = Math.Max(width, item.Bounds.Width);
			return width;
		}
	}
	#endregion
}
