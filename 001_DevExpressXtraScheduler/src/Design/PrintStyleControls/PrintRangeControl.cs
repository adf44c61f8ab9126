/*
 * Edits the range of days a print style prints: the first day and the last day. EndDate, like the
 * styles' end of range, is the day after the last one printed. DateRangeChanged is raised when the
 * user changes either day; a last day before the first one moves the other day along.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region PrintRangeControl
	[ToolboxItem(false)]
	public class PrintRangeControl : XtraUserControl {
		readonly Label lblStart = new Label();
		readonly Label lblEnd = new Label();
		readonly DateEdit edtStart = new DateEdit();
		readonly DateEdit edtEnd = new DateEdit();
		bool isUpdating;
		public PrintRangeControl() {
			lblStart.Text = "Start:";
			lblStart.Bounds = new Rectangle(0, 3, 36, 16);
			edtStart.Bounds = new Rectangle(38, 0, 90, 20);
			lblEnd.Text = "End:";
			lblEnd.Bounds = new Rectangle(134, 3, 32, 16);
			edtEnd.Bounds = new Rectangle(168, 0, 90, 20);
			Controls.AddRange(new Control[] { lblStart, edtStart, lblEnd, edtEnd });
			Size = new Size(260, 22);
			StartDate = DateTime.Today;
			EndDate = DateTime.Today.AddDays(1);
			edtStart.EditValueChanged += new EventHandler(OnStartChanged);
			edtEnd.EditValueChanged += new EventHandler(OnEndChanged);
		}
		/// <summary>
		/// A style that follows the view's range has no dates of its own yet; today stands in.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime StartDate {
			get { return edtStart.DateTime.Date; }
			set { SetDate(edtStart, value == DateTime.MinValue ? DateTime.Today : value.Date); }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime EndDate {
			get { return edtEnd.DateTime.Date.AddDays(1); }
			set { SetDate(edtEnd, value <= StartDate ? StartDate : value.Date.AddDays(-1)); }
		}
		public event EventHandler DateRangeChanged;
		void SetDate(DateEdit edit, DateTime date) {
			isUpdating = true;
			try {
				edit.DateTime = date;
			}
			finally {
				isUpdating = false;
			}
		}
		void OnStartChanged(object sender, EventArgs e) {
			if (isUpdating)
				return;
			if (edtEnd.DateTime.Date < StartDate)
				SetDate(edtEnd, StartDate);
			RaiseDateRangeChanged();
		}
		void OnEndChanged(object sender, EventArgs e) {
			if (isUpdating)
				return;
			if (edtEnd.DateTime.Date < StartDate)
				SetDate(edtStart, edtEnd.DateTime.Date);
			RaiseDateRangeChanged();
		}
		void RaiseDateRangeChanged() {
			if (DateRangeChanged != null)
				DateRangeChanged(this, EventArgs.Empty);
		}
	}
	#endregion
}
