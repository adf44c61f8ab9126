/*
 * The option of the memo print style: whether each appointment is printed on a page of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region MemoPrintStyleOptionsControl
	[ToolboxItem(false)]
	public class MemoPrintStyleOptionsControl : PrintStyleOptionsControlBase {
		readonly CheckEdit chkBreakPageAfterEachItem = new CheckEdit();
		public MemoPrintStyleOptionsControl(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle initPrintStyle)
			: base(pattern, initPrintStyle) {
			chkBreakPageAfterEachItem.Text = "Start a new page after each item";
			chkBreakPageAfterEachItem.Bounds = new Rectangle(4, 4, 240, 20);
			Controls.Add(chkBreakPageAfterEachItem);
			// The checkbox takes the style's value before its handler is attached, so this first
			// assignment raises no change.
			chkBreakPageAfterEachItem.Checked = ((MemoPrintStyle)initPrintStyle).BreakPageAfterEachItem;
			chkBreakPageAfterEachItem.CheckedChanged += new EventHandler(chkBreakPageAfterEachItem_CheckedChanged);
		}
		void chkBreakPageAfterEachItem_CheckedChanged(object sender, EventArgs e) {
			((MemoPrintStyle)PrintStyle).BreakPageAfterEachItem = chkBreakPageAfterEachItem.Checked;
			RaisePrintStyleChangedEvent();
		}
	}
	#endregion
}
