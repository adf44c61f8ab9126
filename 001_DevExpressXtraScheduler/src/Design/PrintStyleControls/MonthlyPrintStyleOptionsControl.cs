/*
 * The options of the monthly print style: one or two pages a month, the months printed, and
 * whether each month gets pages of its own, weekends are printed and weekends share a cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region MonthlyPrintStyleOptionsControl
	[ToolboxItem(false)]
	public class MonthlyPrintStyleOptionsControl : PrintStyleOptionsControlBase {
		readonly Label lblLayout = new Label();
		readonly ImageComboBoxEdit edtLayout = new ImageComboBoxEdit();
		readonly PrintRangeControl printRange = new PrintRangeControl();
		readonly CheckEdit chkOneMonthPerPage = new CheckEdit();
		readonly CheckEdit chkDontPrintWeekends = new CheckEdit();
		readonly CheckEdit chkCompressWeekend = new CheckEdit();
		public MonthlyPrintStyleOptionsControl(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle initPrintStyle)
			: base(pattern, initPrintStyle) {
			lblLayout.Text = "Layout:";
			lblLayout.Bounds = new Rectangle(4, 7, 80, 16);
			edtLayout.Bounds = new Rectangle(90, 4, 170, 20);
			// Each item carries a PageLayout value, so the layout handler can cast EditValue back
			// to PageLayout.
			edtLayout.Properties.Items.AddRange(new ImageComboBoxItem[] {
				new ImageComboBoxItem("1 page/month", PageLayout.OnePage),
				new ImageComboBoxItem("2 pages/month", PageLayout.TwoPage) });
			printRange.Location = new Point(4, 30);
			chkOneMonthPerPage.Text = "Print one month per page";
			chkOneMonthPerPage.Bounds = new Rectangle(4, 58, 240, 20);
			chkDontPrintWeekends.Text = "Don't print weekends";
			chkDontPrintWeekends.Bounds = new Rectangle(4, 82, 240, 20);
			chkCompressWeekend.Text = "Compress weekends";
			chkCompressWeekend.Bounds = new Rectangle(4, 106, 240, 20);
			Controls.AddRange(new Control[] { lblLayout, edtLayout, printRange, chkOneMonthPerPage, chkDontPrintWeekends, chkCompressWeekend });
			MonthlyPrintStyle printStyle = (MonthlyPrintStyle)initPrintStyle;
			edtLayout.EditValue = printStyle.Layout;
			printRange.StartDate = printStyle.StartRangeDate;
			printRange.EndDate = printStyle.EndRangeDate;
			chkOneMonthPerPage.Checked = printStyle.OneMonthPerPage;
			// The checkbox states the opposite of the style option: it is checked when
			// PrintWeekends is false.
			chkDontPrintWeekends.Checked = !printStyle.PrintWeekends;
			chkCompressWeekend.Checked = printStyle.CompressWeekend;
			// Every handler is attached after the controls are filled from the style, so the
			// initial values raise no PrintStyleChanged.
			edtLayout.SelectedIndexChanged += new EventHandler(edtLayout_SelectedIndexChanged);
			printRange.DateRangeChanged += new EventHandler(printRange_DateRangeChanged);
			// All three checkboxes share one handler, which writes all three options from the
			// checkbox states at that moment.
			chkOneMonthPerPage.CheckedChanged += new EventHandler(chk_CheckedChanged);
			chkDontPrintWeekends.CheckedChanged += new EventHandler(chk_CheckedChanged);
			chkCompressWeekend.CheckedChanged += new EventHandler(chk_CheckedChanged);
		}
		/// <summary>
		/// CreateOptionsControl builds this panel only for the Monthly kind, so the cast holds.
		/// </summary>
		new MonthlyPrintStyle PrintStyle { get { return (MonthlyPrintStyle)base.PrintStyle; } }
		void edtLayout_SelectedIndexChanged(object sender, EventArgs e) {
			PrintStyle.Layout = (PageLayout)edtLayout.EditValue;
			RaisePrintStyleChangedEvent();
		}
		void printRange_DateRangeChanged(object sender, EventArgs e) {
			// The range control's EndDate is already the day after the last printed day, which
			// matches the style's end of range.
			PrintStyle.StartRangeDate = printRange.StartDate;
			PrintStyle.EndRangeDate = printRange.EndDate;
			RaisePrintStyleChangedEvent();
		}
		void chk_CheckedChanged(object sender, EventArgs e) {
			PrintStyle.OneMonthPerPage = chkOneMonthPerPage.Checked;
			// The negation mirrors the one at load time. Checking "Don't print weekends" sets
			// PrintWeekends to false.
			PrintStyle.PrintWeekends = !chkDontPrintWeekends.Checked;
			PrintStyle.CompressWeekend = chkCompressWeekend.Checked;
			// A single event is raised for whichever checkbox changed.
			RaisePrintStyleChangedEvent();
		}
	}
	#endregion
}
