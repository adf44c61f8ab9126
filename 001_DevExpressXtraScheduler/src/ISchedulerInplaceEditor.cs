/*
 * The contract of an in-place editor that edits an appointment's subject inside the scheduler.
 * SchedulerEditController places it over the appointment, fills it, and waits for it to commit,
 * roll back or lose the focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler {
	#region ISchedulerInplaceEditor
	public interface ISchedulerInplaceEditor : IDisposable {
		string Text { get; set; }
		Font Font { get; set; }
		Color ForeColor { get; set; }
		Color BackColor { get; set; }
		Rectangle Bounds { get; set; }
		bool Visible { get; set; }
		Control Parent { get; }
		bool Focus();
		void SelectAll();
		void SetPositionToTheEndOfText();
		event EventHandler CommitChanges;
		event EventHandler RollbackChanges;
		event EventHandler LostFocus;
	}
	#endregion
}
