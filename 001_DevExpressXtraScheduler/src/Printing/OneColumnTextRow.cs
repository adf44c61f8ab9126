/*
 * Draws one full-width line of text as a table row, fills its background, pads it above and below,
 * and returns the y where the next row starts.
 */
using System.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler.Printing {
	#region OneColumnTextRow
	public class OneColumnTextRow : Row {
		static readonly int vSpace = 3;
		AppearanceObject textAppearance;
		string text;
		public OneColumnTextRow(AppearanceObject textAppearance, string text) {
			this.textAppearance = textAppearance;
			this.text = text;
		}
		/// <summary>
		/// The text is measured at the full bounds width, and the filled band is vSpace taller on
		/// each side. Example: text 14 high at y 100 fills 100 to 120, is drawn at 103, and returns
		/// 120.
		/// </summary>
		public override int Draw(GraphicsCache cache, Rectangle bounds, int y, int firstColumnWidth) {
			Size size = CalcTextSize(cache.Graphics, text, textAppearance, bounds.Width);
			Rectangle textBounds = new Rectangle(bounds.X, y, bounds.Width, size.Height);
			textBounds.Height += vSpace * 2;
			textAppearance.FillRectangle(cache, textBounds);
			textBounds.Offset(0, vSpace);
			textBounds.Height -= vSpace * 2;
			textAppearance.DrawString(cache, text, textBounds);
			return y + size.Height + vSpace * 2;
		}
	}
	#endregion
}
