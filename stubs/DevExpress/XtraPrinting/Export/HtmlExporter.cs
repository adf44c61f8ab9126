// Stand-in for the DevExpress.Printing.Core HTML export: the pages' texts in one table, a row for each line.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using DevExpress.XtraPrinting;

namespace DevExpress.Printing.Core {
	public static class HtmlExporter {
		public static void Export(PrintingSystem printingSystem, string path) {
			TextGrid grid = new TextGrid(printingSystem);
			StringBuilder html = new StringBuilder();
			html.AppendLine("<!DOCTYPE html>");
			html.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(path)) + "</title></head><body>");
			html.AppendLine("<table style=\"border-collapse:collapse\">");
			for(int r = 0; r < grid.Rows.Count; r++) {
				if(r > 0 && grid.StartsPage(r))
					html.AppendLine("<tr style=\"page-break-before:always\"><td colspan=\"" + grid.ColumnCount + "\"><hr></td></tr>");
				html.Append("<tr>");
				int column = 0;
				foreach(TextItem item in grid.Rows[r]) {
					int itemColumn = grid.Column(item);
					if(itemColumn < column)
						continue;
					if(itemColumn > column)
						html.Append("<td colspan=\"" + (itemColumn - column) + "\"></td>");
					int span = grid.ColumnSpan(item);
					html.Append("<td colspan=\"" + span + "\" style=\"" + Style(item) + "\">");
					AppendText(html, item);
					html.Append("</td>");
					column = itemColumn + span;
				}
				html.AppendLine("</tr>");
			}
			html.AppendLine("</table></body></html>");
			File.WriteAllText(path, html.ToString(), new UTF8Encoding(false));
		}
		static string Style(TextItem item) {
			StringBuilder style = new StringBuilder("vertical-align:top;");
			if(item.Alignment != StringAlignment.Near)
				style.Append(item.Alignment == StringAlignment.Center ? "text-align:center;" : "text-align:right;");
			style.Append("color:" + Html(item.ForeColor) + ";");
			if(item.BackColor.A != 0)
				style.Append("background-color:" + Html(item.BackColor) + ";");
			if(item.Sides == BorderSide.All)
				style.Append("border:1px solid black;");
			if(item.Font != null)
				style.Append("font-family:'" + item.Font.Name + "';font-size:" + item.Font.SizeInPoints + "pt;" + (item.Font.Bold ? "font-weight:bold;" : "") + (item.Font.Underline ? "text-decoration:underline;" : ""));
			return style.ToString();
		}
		/// <summary>
		/// #rrggbb, also for system colours, whose names a browser may not know.
		/// </summary>
		static string Html(Color color) {
			return ColorTranslator.ToHtml(Color.FromArgb(color.R, color.G, color.B));
		}
		static void AppendText(StringBuilder html, TextItem item) {
			string text = WebUtility.HtmlEncode(item.Text).Replace("\r\n", "\n").Replace("\n", "<br>");
			if(string.IsNullOrEmpty(item.Url))
				html.Append(text);
			else
				html.Append("<a href=\"" + WebUtility.HtmlEncode(Link(item.Url)) + "\">" + text + "</a>");
		}
		/// <summary>
		/// A url given without a scheme, such as www.example.com, is taken as http.
		/// </summary>
		static string Link(string url) {
			return url.Contains("://") || url.StartsWith("mailto:") ? url : "http://" + url;
		}
	}
}
