/*
 * The options of the daily print style: the time of day that the rows cover and the days printed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region DailyPrintStyleOptionsControl
	[ToolboxItem(false)]
	public class DailyPrintStyleOptionsControl : PrintStyleOptionsControlBase {
		readonly TimeOfDayIntervalEditControl edtPrintInterval = new TimeOfDayIntervalEditControl();
		readonly PrintRangeControl printRange = new PrintRangeControl();
		public DailyPrintStyleOptionsControl(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle initPrintStyle)
			: base(pattern, initPrintStyle) {
			edtPrintInterval.Location = new Point(4, 4);
			printRange.Location = new Point(4, 56);
			Controls.AddRange(new Control[] { edtPrintInterval, printRange });
			DailyPrintStyle printStyle = (DailyPrintStyle)initPrintStyle;
			// PrintTime is the time of day the rows cover, shown in the interval editor.
			edtPrintInterval.Interval = printStyle.PrintTime;
			printRange.StartDate = printStyle.StartRangeDate;
			printRange.EndDate = printStyle.EndRangeDate;
			// Subscribing after the editors are filled keeps the initial values from being written
			// back or reported as a change.
			edtPrintInterval.IntervalChanged += new EventHandler(edtPrintInterval_IntervalChanged);
			printRange.DateRangeChanged += new EventHandler(printRange_DateRangeChanged);
		}
		/// <summary>
		/// CreateOptionsControl makes this panel only for the Daily kind, so the cast holds.
		/// </summary>
		new DailyPrintStyle PrintStyle { get { return (DailyPrintStyle)base.PrintStyle; } }
		void edtPrintInterval_IntervalChanged(object sender, EventArgs e) {
			// The whole interval is copied on each change, and the change is then reported to the
			// handlers taken from the pattern panel.
			PrintStyle.PrintTime = edtPrintInterval.Interval;
			RaisePrintStyleChangedEvent();
		}
		void printRange_DateRangeChanged(object sender, EventArgs e) {
			PrintStyle.StartRangeDate = printRange.StartDate;
			PrintStyle.EndRangeDate = printRange.EndDate;
			RaisePrintStyleChangedEvent();
		}
	}
	#endregion
}
