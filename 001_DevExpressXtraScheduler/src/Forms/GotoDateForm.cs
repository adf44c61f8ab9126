/*
 * Asks for a date and the view to show it in; the "Go to Date" command of the scheduler's menu
 * sends the control there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.Forms {
	#region GotoDateForm
	public class GotoDateForm : Form {
		readonly DateTimePicker edtDate = new DateTimePicker();
		readonly ComboBox cbView = new ComboBox();
		/// <summary>
		/// Lists only the enabled views, in the order of control.Views, and selects the entry whose
		/// type equals viewType. When that view is disabled or absent, nothing is selected and
		/// ViewType falls back to Day.
		/// </summary>
		public GotoDateForm(SchedulerControl control, DateTime date, SchedulerViewType viewType) {
			// The menu text "&Go to Date..." loses its access-key marker and its trailing dots
			// here, which leaves "Go to Date" as the title.
			Text = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_GotoDate).Replace("&", String.Empty).TrimEnd('.');
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 110);
			AddLabel("Date:", 15);
			edtDate.Bounds = new Rectangle(70, 12, 218, 22);
			// DateTimePicker throws if the given date lies outside its MinDate to MaxDate range.
			edtDate.Value = date;
			Controls.Add(edtDate);
			AddLabel("Show in:", 45);
			cbView.Bounds = new Rectangle(70, 42, 218, 22);
			cbView.DropDownStyle = ComboBoxStyle.DropDownList;
			for (int i = 0; i < control.Views.Count; i++) {
				SchedulerViewBase view = control.Views[i];
				if (!view.Enabled)
					continue;
				cbView.Items.Add(new ViewItem(view));
				if (view.Type == viewType)
					cbView.SelectedIndex = cbView.Items.Count - 1;
			}
			Controls.Add(cbView);
			// The DialogResult on each button closes the modal dialog with that result, and
			// AcceptButton and CancelButton bind Enter and Esc to those two buttons.
			Button btnOk = AddButton("OK", 132, DialogResult.OK);
			AcceptButton = btnOk;
			CancelButton = AddButton("Cancel", 213, DialogResult.Cancel);
		}
		/// <summary>
		/// Only the day is returned: any time of day left in the picker is cut to midnight.
		/// </summary>
		public DateTime Date { get { return edtDate.Value.Date; } }
		public SchedulerViewType ViewType { get { return cbView.SelectedItem != null ? ((ViewItem)cbView.SelectedItem).View.Type : SchedulerViewType.Day; } }
		void AddLabel(string caption, int top) {
			Label label = new Label();
			label.Text = caption;
			label.Bounds = new Rectangle(12, top, 56, 20);
			Controls.Add(label);
		}
		Button AddButton(string caption, int left, DialogResult result) {
			Button button = new Button();
			button.Text = caption;
			button.Bounds = new Rectangle(left, 76, 75, 25);
			button.DialogResult = result;
			Controls.Add(button);
			return button;
		}
		#region ViewItem
		/// <summary>
		/// Wraps a view so that the combo box, which shows each item by its ToString, lists the
		/// view's DisplayName while ViewType can still reach the view's Type.
		/// </summary>
		class ViewItem {
			readonly SchedulerViewBase view;
			public ViewItem(SchedulerViewBase view) {
				this.view = view;
			}
			public SchedulerViewBase View { get { return view; } }
			public override string ToString() {
				return view.DisplayName;
			}
		}
		#endregion
	}
	#endregion
}
