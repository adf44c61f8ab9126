/*
 * Day column for printed day views that draws the all-day separator on every column, including the
 * first.
 */
#region Using List
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.Utils;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion
namespace DevExpress.XtraScheduler.Printing {
	#region DayPrintViewColumn

	public class DayPrintViewColumn : DayViewColumn {
		public DayPrintViewColumn(DayView view, Resource resource)
			: base(view, resource) {
		}
		/// <summary>
		/// Unlike the base, this skips the first-column check and the one-pixel shrink, returning
		/// the full left side of the all-day area.
		/// </summary>
		protected override Rectangle CalcAllDayAreaSeparator(bool firstColumn) {
			return RectUtils.GetLeftSideRect(AllDayAreaBounds);
		}
	}
	#endregion
}
