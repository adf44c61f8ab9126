// Stand-in for the DevExpress.Printing.Core HTML export: each page as a box, each text placed in it where the page shows it.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using DevExpress.XtraPrinting;

namespace DevExpress.Printing.Core {
	public static class HtmlExporter {
		public static void Export(PrintingSystem printingSystem, string path) {
			SizeF pageSize = printingSystem.PageSize;
			StringBuilder html = new StringBuilder();
			html.AppendLine("<!DOCTYPE html>");
			html.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(path)) + "</title></head><body>");
			foreach(List<TextItem> page in PageText.Collect(printingSystem)) {
				html.AppendLine("<div style=\"position:relative;overflow:hidden;margin:8px auto;border:1px solid gray;page-break-after:always;"
					+ Box(new RectangleF(PointF.Empty, pageSize)) + "\">");
				foreach(TextItem item in page) {
					html.Append("<div style=\"position:absolute;overflow:hidden;box-sizing:border-box;padding:0 " + Pixels(TextBrick.TextPadding) + ";"
						+ Box(item.Bounds) + Style(item) + "\">");
					AppendText(html, item);
					html.AppendLine("</div>");
				}
				html.AppendLine("</div>");
			}
			html.AppendLine("</body></html>");
			File.WriteAllText(path, html.ToString(), new UTF8Encoding(false));
		}
		static string Pixels(float value) {
			return value.ToString("0.#", CultureInfo.InvariantCulture) + "px";
		}
		static string Box(RectangleF bounds) {
			return "left:" + Pixels(bounds.X) + ";top:" + Pixels(bounds.Y) + ";width:" + Pixels(bounds.Width) + ";height:" + Pixels(bounds.Height) + ";";
		}
		static string Style(TextItem item) {
			StringBuilder style = new StringBuilder();
			if(item.Alignment != StringAlignment.Near)
				style.Append(item.Alignment == StringAlignment.Center ? "text-align:center;" : "text-align:right;");
			style.Append("color:" + Html(item.ForeColor) + ";");
			if(item.BackColor.A != 0)
				style.Append("background-color:" + Html(item.BackColor) + ";");
			if(item.Sides == BorderSide.All)
				style.Append("border:1px solid black;");
			if(item.Font != null)
				style.Append("font-family:'" + (item.Font.OriginalFontName ?? item.Font.Name) + "';font-size:" + item.Font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt;"
					+ (item.Font.Bold ? "font-weight:bold;" : "") + (item.Font.Underline ? "text-decoration:underline;" : ""));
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
