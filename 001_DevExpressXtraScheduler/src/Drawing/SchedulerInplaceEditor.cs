/*
 * The default in-place editor: a text box that commits the subject on Enter and rolls it back on
 * Escape. Ctrl+Enter starts a new line.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerInplaceEditor
	public class SchedulerInplaceEditor : TextBox, ISchedulerInplaceEditor {
		public event EventHandler CommitChanges;
		public event EventHandler RollbackChanges;
		public void SetPositionToTheEndOfText() {
			SelectionStart = Text.Length;
			SelectionLength = 0;
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (keyData == Keys.Enter) {
				if (CommitChanges != null)
					CommitChanges(this, EventArgs.Empty);
				return true;
			}
			if (keyData == Keys.Escape) {
				if (RollbackChanges != null)
					RollbackChanges(this, EventArgs.Empty);
				return true;
			}
			if (keyData == (Keys.Control | Keys.Enter)) {
				SelectedText = Environment.NewLine;
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
	#endregion
}
