/*
 * Stand-in for the Jet 4.0 text driver (Extended Properties='text;HDR=Yes;FMT=Delimited'): "select * from
 * [file]" reads that comma-separated file of the connection's folder. The first line names the columns;
 * fields may be quoted, with "" for a quote inside; every value is text, an empty one NULL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	internal static class JetTextFile
	{
		internal static DataTable Read(string folder, string sql)
		{
			Match match = Regex.Match(sql, @"^\s*select\s+\*\s+from\s+(\[[^\]]+\]|\S+)\s*$", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				throw new OleDbException("The text driver reads a whole file: select * from [file].", null);
			}
			string path = Path.Combine(folder, match.Groups[1].Value.Trim('[', ']'));
			if (!File.Exists(path))
			{
				throw new OleDbException("Could not find file '" + path + "'.", null);
			}
			DataTable table = new DataTable();
			using (StreamReader reader = new StreamReader(path))
			{
				List<string> fields;
				while ((fields = ReadRecord(reader)) != null)
				{
					if (table.Columns.Count == 0)
					{
						foreach (string name in fields)
						{
							table.Columns.Add(name, typeof(string));
						}
						continue;
					}
					DataRow row = table.NewRow();
					for (int i = 0; i < fields.Count && i < table.Columns.Count; i++)
					{
						row[i] = fields[i].Length == 0 ? (object)DBNull.Value : fields[i];
					}
					table.Rows.Add(row);
				}
			}
			return table;
		}

		// The fields of the next non-empty record (a quoted field may hold line breaks); null at the end.
		private static List<string> ReadRecord(TextReader reader)
		{
			string line;
			do
			{
				line = reader.ReadLine();
			}
			while (line != null && line.Trim().Length == 0);
			if (line == null)
			{
				return null;
			}
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; ; i++)
			{
				if (i == line.Length)
				{
					if (!quoted || (line = reader.ReadLine()) == null)
					{
						break;
					}
					field.Append('\n');
					i = -1;
					continue;
				}
				char c = line[i];
				if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
				{
					field.Append('"');
					i++;
				}
				else if (c == '"')
				{
					quoted = !quoted;
				}
				else if (c == ',' && !quoted)
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else
				{
					field.Append(c);
				}
			}
			fields.Add(field.ToString());
			return fields;
		}
	}
}
