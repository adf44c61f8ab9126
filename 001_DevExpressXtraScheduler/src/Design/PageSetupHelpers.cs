/*
 * Helpers of the page setup's paper tab. The page sizes list the ways printed pages can lie on a
 * sheet: the whole sheet, half a sheet (the sheet folded once, so the page is turned) and a
 * quarter of a sheet. Sizes are in hundredths of an inch and are shown and typed in inches.
 * PrintHelper knows the printing system the scheduler printed into last, whose page changes the
 * paper tab follows.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Globalization;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraScheduler.Design {
	#region PageSize
	public class PageSize {
		readonly string name;
		readonly int width;
		readonly int height;
		readonly bool rotatePaper;
		public PageSize(string name, int width, int height, bool rotatePaper) {
			this.name = name;
			this.width = width;
			this.height = height;
			this.rotatePaper = rotatePaper;
		}
		public int Width { get { return width; } }
		public int Height { get { return height; } }
		/// <summary>
		/// Whether the sheet is turned to landscape to hold the pages.
		/// </summary>
		public bool RotatePaper { get { return rotatePaper; } }
		public override string ToString() {
			return string.Format("{0} ({1} x {2})", name, PaperSizeConverter.ToString(width), PaperSizeConverter.ToString(height));
		}
	}
	#endregion
	#region PageSizeCollection
	/// <summary>
	/// The pages that fit the paper in the given orientation: the sheet itself, then the half and
	/// the quarter sheet. The half sheet lies across the turned sheet.
	/// </summary>
	public class PageSizeCollection : CollectionBase {
		public PageSizeCollection(PaperSize paperSize, bool landscape) {
			int width = landscape ? paperSize.Height : paperSize.Width;
			int height = landscape ? paperSize.Width : paperSize.Height;
			List.Add(new PageSize(paperSize.PaperName, width, height, landscape));
			List.Add(new PageSize("Half", height / 2, width, !landscape));
			List.Add(new PageSize("Quarter", width / 2, height / 2, landscape));
		}
		public PageSize this[int index] { get { return (PageSize)List[index]; } }
	}
	#endregion
	#region ObjectWrapper
	/// <summary>
	/// An item of a list box or combo box: it shows its text and carries its object.
	/// </summary>
	public class ObjectWrapper {
		readonly object obj;
		readonly string displayText;
		public ObjectWrapper(object obj, string displayText) {
			this.obj = obj;
			this.displayText = displayText;
		}
		public object Object { get { return obj; } }
		public override string ToString() {
			return displayText;
		}
	}
	#endregion
	#region PaperSizeConverter
	public static class PaperSizeConverter {
		const string InchSign = "\"";
		/// <summary>
		/// Hundredths of an inch as inches: 850 gives 8.50".
		/// </summary>
		public static string ToString(int value) {
			return (value / 100m).ToString("0.00", CultureInfo.CurrentCulture) + InchSign;
		}
		/// <summary>
		/// Inches, with or without the inch sign, as hundredths of an inch; -1 for text that is not
		/// a size.
		/// </summary>
		public static int FromString(string text) {
			decimal inches;
			if (text == null || !decimal.TryParse(text.Trim().TrimEnd('"').Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out inches) || inches < 0)
				return -1;
			return (int)Math.Round(inches * 100);
		}
	}
	#endregion
	#region PrintHelper
	public static class PrintHelper {
		static IPrintingSystem currentPS;
		/// <summary>
		/// The printing system of the last print run, or null before the first.
		/// </summary>
		public static IPrintingSystem GetCurrentPS() {
			return currentPS;
		}
		internal static void SetCurrentPS(IPrintingSystem ps) {
			currentPS = ps;
		}
	}
	#endregion
}
