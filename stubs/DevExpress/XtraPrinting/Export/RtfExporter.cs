// Stand-in for the DevExpress.Printing.Core RTF export: each page's lines as paragraphs, the texts of a line parted by tabs.
using System.Collections.Generic;
using System.IO;
using System.Text;
using DevExpress.XtraPrinting;

namespace DevExpress.Printing.Core {
	public static class RtfExporter {
		public static void Export(PrintingSystem printingSystem, string path) {
			StringBuilder rtf = new StringBuilder();
			rtf.Append(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss Arial;}}\f0\fs20").AppendLine();
			List<List<TextItem>> pages = PageText.Collect(printingSystem);
			for(int i = 0; i < pages.Count; i++) {
				if(i > 0)
					rtf.Append(@"\page").AppendLine();
				foreach(List<TextItem> line in PageText.Lines(pages[i])) {
					for(int j = 0; j < line.Count; j++) {
						if(j > 0)
							rtf.Append(@"\tab ");
						AppendText(rtf, line[j].Text);
					}
					rtf.Append(@"\par").AppendLine();
				}
			}
			rtf.Append('}');
			File.WriteAllText(path, rtf.ToString(), Encoding.ASCII);
		}
		/// <summary>
		/// Escapes the RTF control characters, writes line breaks as \line and every character
		/// past ASCII as \uN.
		/// </summary>
		static void AppendText(StringBuilder rtf, string text) {
			foreach(char c in text.Replace("\r\n", "\n")) {
				if(c == '\\' || c == '{' || c == '}')
					rtf.Append('\\').Append(c);
				else if(c == '\n')
					rtf.Append(@"\line ");
				else if(c == '\t')
					rtf.Append(@"\tab ");
				else if(c > 127)
					rtf.Append(@"\u").Append((int)(short)c).Append('?');
				else if(c >= 32)
					rtf.Append(c);
			}
		}
	}
}
