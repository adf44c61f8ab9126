/*
 * The options of the calendar details print style: the days listed, and whether a new page starts
 * after each day, week or month.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region CalendarDetailsPrintStyleOptionsControl
	[ToolboxItem(false)]
	public class CalendarDetailsPrintStyleOptionsControl : PrintStyleOptionsControlBase {
		readonly PrintRangeControl printRange = new PrintRangeControl();
		readonly CheckEdit chkUseNewPagePeriod = new CheckEdit();
		readonly ImageComboBoxEdit edtNewPagePeriod = new ImageComboBoxEdit();
		public CalendarDetailsPrintStyleOptionsControl(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle initPrintStyle)
			: base(pattern, initPrintStyle) {
			printRange.Location = new Point(4, 4);
			chkUseNewPagePeriod.Text = "Start a new page each";
			chkUseNewPagePeriod.Bounds = new Rectangle(4, 34, 160, 20);
			edtNewPagePeriod.Bounds = new Rectangle(168, 34, 92, 20);
			// Each item carries a PeriodKind value, so the selection handler can cast EditValue
			// straight back to PeriodKind.
			edtNewPagePeriod.Properties.Items.AddRange(new ImageComboBoxItem[] {
				new ImageComboBoxItem("Day", PeriodKind.Day),
				new ImageComboBoxItem("Week", PeriodKind.Week),
				new ImageComboBoxItem("Month", PeriodKind.Month) });
			Controls.AddRange(new Control[] { printRange, chkUseNewPagePeriod, edtNewPagePeriod });
			CalendarDetailsPrintStyle printStyle = (CalendarDetailsPrintStyle)initPrintStyle;
			printRange.StartDate = printStyle.StartRangeDate;
			printRange.EndDate = printStyle.EndRangeDate;
			chkUseNewPagePeriod.Checked = printStyle.UseNewPagePeriod;
			edtNewPagePeriod.EditValue = printStyle.StartNewPagePeriod;
			// The period box is usable only while new-page periods are on. The checkbox handler
			// keeps the two in step.
			edtNewPagePeriod.Enabled = printStyle.UseNewPagePeriod;
			// The handlers are attached only after the controls have been filled from the style.
			// Loading the initial values therefore neither writes back to the style nor raises
			// PrintStyleChanged.
			printRange.DateRangeChanged += new EventHandler(printRange_DateRangeChanged);
			chkUseNewPagePeriod.CheckedChanged += new EventHandler(chkUseNewPagePeriod_CheckedChanged);
			edtNewPagePeriod.SelectedIndexChanged += new EventHandler(edtNewPagePeriod_SelectedIndexChanged);
		}
		/// <summary>
		/// The cast holds because CreateOptionsControl builds this panel only for the
		/// CalendarDetails kind.
		/// </summary>
		new CalendarDetailsPrintStyle PrintStyle { get { return (CalendarDetailsPrintStyle)base.PrintStyle; } }
		void printRange_DateRangeChanged(object sender, EventArgs e) {
			// The range control's EndDate is already the day after the last printed day, which is
			// the form the style's end of range uses. No day is added or removed here.
			PrintStyle.StartRangeDate = printRange.StartDate;
			PrintStyle.EndRangeDate = printRange.EndDate;
			// Reaches the handlers copied from the pattern panel when this panel was made.
			RaisePrintStyleChangedEvent();
		}
		void chkUseNewPagePeriod_CheckedChanged(object sender, EventArgs e) {
			PrintStyle.UseNewPagePeriod = chkUseNewPagePeriod.Checked;
			edtNewPagePeriod.Enabled = chkUseNewPagePeriod.Checked;
			RaisePrintStyleChangedEvent();
		}
		void edtNewPagePeriod_SelectedIndexChanged(object sender, EventArgs e) {
			PrintStyle.StartNewPagePeriod = (PeriodKind)edtNewPagePeriod.EditValue;
			RaisePrintStyleChangedEvent();
		}
	}
	#endregion
}
