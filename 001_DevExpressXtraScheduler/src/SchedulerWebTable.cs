/*
 * Renders a SchedulerControl to an HTML file. It also defines ASP.NET table row and cell types
 * that carry a time-of-day interval or a day of the week.
 */
#region Using Directives
using System;
using System.IO;

using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
#endregion

namespace DevExpress.XtraScheduler {
	#region SchedulerWebTable
	public class SchedulerWebTable {
		/// <summary>
		/// The file at fileName is created or overwritten, and both writers are disposed even if
		/// rendering throws.
		/// </summary>
		public static void CreateHtml(SchedulerControl schedulerControl,  string fileName) {
            WebControl wc = schedulerControl.CreateWebContent();

            using (StreamWriter sw = new StreamWriter(fileName)) {
                using (HtmlTextWriter htmlWriter = new HtmlTextWriter(sw)) {
                    wc.RenderControl(htmlWriter);
                }
            }
		}
    }
	#endregion

	#region DayViewWebTableRow 
	public class DayViewWebTableRow : TableRow {
		TimeOfDayInterval interval;
		public DayViewWebTableRow(TimeOfDayInterval interval) {
			this.interval = interval;
		}
		public TimeOfDayInterval Interval { get { return interval; } set { interval = value; } }
	}
	#endregion

	#region DayOfWeekWebTableCell 
	public class DayOfWeekWebTableCell : TableCell {
		DayOfWeek dayOfWeek;
		public DayOfWeek DayOfWeek { get { return dayOfWeek; } set { dayOfWeek = value; } }
	}
	#endregion
}
