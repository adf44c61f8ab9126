// Stand-in for the outside DevExpress.Utils.Drawing.Office2003Colors: a fixed blue palette for the Office 2003 paint style.
using System;
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public enum Office2003Color {
		Background, Border, Button1, Button2, ButtonHot1, ButtonHot2, HighlightDown, HighlightUp, Text, LinkText,
		TabBackColor1, TabBackColor2, StripeLight, StripeDark, StripeTopRight, StripeBottomLeft, GroupHeader
	}
	#region Office2003Colors
	public class Office2003Colors {
		static readonly Office2003Colors defaultColors = new Office2003Colors();
		/// <summary>
		/// The palette is fixed here, unlike DevExpress, which works these colors out from the
		/// current Windows color scheme.
		/// </summary>
		readonly Color[] colors = new Color[] {
			Color.FromArgb(195, 218, 249), Color.FromArgb(0, 45, 150), Color.FromArgb(221, 236, 254), Color.FromArgb(129, 169, 226),
			Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145), Color.FromArgb(254, 145, 78), Color.FromArgb(255, 213, 140),
			Color.Black, Color.FromArgb(0, 0, 128), Color.FromArgb(158, 190, 245), Color.FromArgb(89, 135, 214),
			Color.FromArgb(227, 239, 255), Color.FromArgb(123, 164, 224), Color.FromArgb(203, 225, 252), Color.FromArgb(158, 190, 245),
			Color.FromArgb(0, 45, 150)
		};
		public static Office2003Colors Default { get { return defaultColors; } }
		public Color this[Office2003Color color] {
			get {
				int index = (int)color;
				return index >= 0 && index < colors.Length ? colors[index] : SystemColors.Control;
			}
		}
	}
	#endregion
}
