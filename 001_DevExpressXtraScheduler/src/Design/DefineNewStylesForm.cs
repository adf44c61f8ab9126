/*
 * Manages the print styles the page setup offers: a style is copied into a new user style, a user
 * style renamed or deleted. The built-in styles can be copied but not renamed or deleted. The
 * collection the form was opened with is changed in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Design {
	#region DefineNewStylesForm
	[ToolboxItem(false)]
	public class DefineNewStylesForm : XtraForm {
		/// <summary>
		/// The collection the form was opened with; styles are added to and removed from it
		/// directly, and the list box is rebuilt from it by FillStyles.
		/// </summary>
		readonly SchedulerPrintStyleCollection printStyles;
		readonly ListBoxControl lbStyles = new ListBoxControl();
		readonly Label lblName = new Label();
		readonly TextEdit edtName = new TextEdit();
		readonly SimpleButton btnCopy = new SimpleButton();
		readonly SimpleButton btnDelete = new SimpleButton();
		readonly SimpleButton btnClose = new SimpleButton();
		public DefineNewStylesForm(XtraForm owner, SchedulerPrintStyleCollection printStyles) {
			this.printStyles = printStyles;
			Owner = owner;
			Text = "Define Print Styles";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 240);
			lbStyles.Bounds = new Rectangle(8, 8, 230, 190);
			lblName.Text = "Name:";
			lblName.Bounds = new Rectangle(8, 211, 44, 16);
			edtName.Bounds = new Rectangle(54, 208, 184, 20);
			btnCopy.Text = "&Copy...";
			btnCopy.Bounds = new Rectangle(250, 8, 82, 23);
			btnDelete.Text = "&Delete";
			btnDelete.Bounds = new Rectangle(250, 37, 82, 23);
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Bounds = new Rectangle(250, 207, 82, 23);
			Controls.AddRange(new Control[] { lbStyles, lblName, edtName, btnCopy, btnDelete, btnClose });
			// Enter and Esc both press Close, and Close returns OK, so the dialog has no cancel
			// path that would undo changes.
			AcceptButton = CancelButton = btnClose;
			lbStyles.SelectedIndexChanged += new EventHandler(lbStyles_SelectedIndexChanged);
			edtName.EditValueChanged += new EventHandler(edtName_EditValueChanged);
			btnCopy.Click += new EventHandler(btnCopy_Click);
			btnDelete.Click += new EventHandler(btnDelete_Click);
			// The selection handler is attached before this call, so selecting the first style
			// also sets the name box and the enabled state of the buttons.
			FillStyles(0);
		}
		/// <summary>
		/// The list items are ObjectWrapper instances, so the style is unwrapped from the selected
		/// item. It is null when nothing is selected.
		/// </summary>
		SchedulerPrintStyle SelectedStyle { get { return lbStyles.SelectedItem != null ? (SchedulerPrintStyle)((ObjectWrapper)lbStyles.SelectedItem).Object : null; } }
		void FillStyles(int selectedIndex) {
			lbStyles.BeginUpdate();
			lbStyles.Items.Clear();
			for (int i = 0; i < printStyles.Count; i++)
				lbStyles.Items.Add(new ObjectWrapper(printStyles[i], printStyles[i].DisplayName));
			lbStyles.EndUpdate();
			// The index is clamped to the last item. With 5 styles, an index of 7 selects index 4.
			// An empty collection gives -1, which clears the selection.
			lbStyles.SelectedIndex = Math.Min(selectedIndex, printStyles.Count - 1);
		}
		void lbStyles_SelectedIndexChanged(object sender, EventArgs e) {
			SchedulerPrintStyle style = SelectedStyle;
			// Built-in styles may be copied but not renamed or deleted. Copy needs only a
			// selection.
			bool userStyle = style != null && !style.BaseStyle;
			edtName.Text = style != null ? style.DisplayName : string.Empty;
			edtName.Enabled = btnDelete.Enabled = userStyle;
			btnCopy.Enabled = style != null;
		}
		void edtName_EditValueChanged(object sender, EventArgs e) {
			SchedulerPrintStyle style = SelectedStyle;
			// Blank names are ignored. The equality check also stops the write when the selection
			// handler sets the name box to the style's current name.
			if (style == null || style.BaseStyle || edtName.Text.Trim().Length == 0 || style.DisplayName == edtName.Text)
				return;
			style.DisplayName = edtName.Text;
			// An ObjectWrapper keeps its text from construction, so the item is replaced to make
			// the list show the new name.
			lbStyles.Items[lbStyles.SelectedIndex] = new ObjectWrapper(style, style.DisplayName);
		}
		void btnCopy_Click(object sender, EventArgs e) {
			SchedulerPrintStyle copy = SelectedStyle.Clone(false);
			copy.DisplayName = "Copy of " + SelectedStyle.DisplayName;
			// Add returns the copy's index, so the rebuilt list selects the new copy.
			FillStyles(printStyles.Add(copy));
		}
		void btnDelete_Click(object sender, EventArgs e) {
			SchedulerPrintStyle style = SelectedStyle;
			// The index is read before removal so that the style which moves into this position
			// gets selected. Deleting the last item falls back to the one before it.
			int index = lbStyles.SelectedIndex;
			printStyles.Remove(style);
			// The style is disposed only after the collection no longer holds it.
			style.Dispose();
			FillStyles(index);
		}
	}
	#endregion
}
