using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace IxroRix.PIM.Common
{
	/// <summary>
	/// Helpers shared by the modules: filling data sets and the display settings of the Options dialog.
	/// </summary>
	public class PIMUtils
	{
		/// <summary>Fills the data set through the adapter (its table mappings name the tables).</summary>
		public static void FillData(OleDbDataAdapter adapter, DataSet ds)
		{
			adapter.Fill(ds);
		}

		/// <summary>
		/// The font chosen for notes in the Options dialog (General\fonts, "name;size;style;argb");
		/// its colour comes back through color. Without a saved font, the default font and the given colour.
		/// </summary>
		public static Font GetCurFont(ref Color color)
		{
			object oBuffer = new Registry().GetValue(Registry.GENERAL, Registry.FONTS);
			if (oBuffer == null)
			{
				return Control.DefaultFont;
			}
			string[] Buf = oBuffer.ToString().Split(";".ToCharArray());
			color = Color.FromArgb(int.Parse(Buf[3]));
			return new Font(Buf[0], float.Parse(Buf[1]), (FontStyle)int.Parse(Buf[2]));
		}

		/// <summary>Whether done tasks are struck out (General\StrikeOut, true when not set).</summary>
		public static bool IsStrikeOut()
		{
			object oBuffer = new Registry().GetValue(Registry.GENERAL, Registry.STRIKEOUT);
			return (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
		}
	}
}
