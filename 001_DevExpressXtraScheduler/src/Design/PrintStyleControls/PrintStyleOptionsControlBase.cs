/*
 * The base of the option panels of the page setup: each panel edits the options of one print style
 * and raises PrintStyleChanged when the user changes one. The page setup keeps one panel for each
 * style, made by CreateOptionsControl from the panel that stands in the options group; a new panel
 * takes that panel's place and its PrintStyleChanged handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region PrintStyleOptionsControlBase
	[ToolboxItem(false)]
	public class PrintStyleOptionsControlBase : XtraUserControl {
		SchedulerPrintStyle printStyle;
		EventHandler onPrintStyleChanged;
		public PrintStyleOptionsControlBase() {
		}
		public PrintStyleOptionsControlBase(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle initPrintStyle) {
			this.printStyle = initPrintStyle;
			if (pattern != null) {
				this.onPrintStyleChanged = pattern.onPrintStyleChanged;
				Appearance.Assign(pattern.Appearance);
			}
		}
		/// <summary>
		/// The panel for the style's kind; a style with no options of its own gets an empty panel.
		/// </summary>
		public static PrintStyleOptionsControlBase CreateOptionsControl(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle printStyle) {
			switch (printStyle.Kind) {
				case SchedulerPrintStyleKind.Daily:
					return new DailyPrintStyleOptionsControl(pattern, printStyle);
				case SchedulerPrintStyleKind.Weekly:
					return new WeeklyPrintStyleOptionsControl(pattern, printStyle);
				case SchedulerPrintStyleKind.Monthly:
					return new MonthlyPrintStyleOptionsControl(pattern, printStyle);
				case SchedulerPrintStyleKind.TriFold:
					return new TriFoldPrintStyleOptionsControl(pattern, printStyle);
				case SchedulerPrintStyleKind.CalendarDetails:
					return new CalendarDetailsPrintStyleOptionsControl(pattern, printStyle);
				case SchedulerPrintStyleKind.Memo:
					return new MemoPrintStyleOptionsControl(pattern, printStyle);
				default:
					return new PrintStyleOptionsControlBase(pattern, printStyle);
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SchedulerPrintStyle PrintStyle { get { return printStyle; } set { printStyle = value; } }
		public event EventHandler PrintStyleChanged {
			add { onPrintStyleChanged += value; }
			remove { onPrintStyleChanged -= value; }
		}
		protected void RaisePrintStyleChangedEvent() {
			if (onPrintStyleChanged != null)
				onPrintStyleChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Takes the place the pattern has in its parent.
		/// </summary>
		public void SetPosition(PrintStyleOptionsControlBase pattern) {
			Dock = pattern.Dock;
			Anchor = pattern.Anchor;
			Bounds = pattern.Bounds;
			TabIndex = pattern.TabIndex;
		}
	}
	#endregion
}
