/*
 * Runs in-place editing of an appointment's subject inside the scheduler control. Activate creates
 * an editor on demand, lets the control replace it through OnInplaceEditorShowing, copies the
 * appointment's look and subject into it and shows it. The editor's commit, rollback and
 * lost-focus events lead back to CommitChanges or RollbackChanges. Both end in HideEditor, which
 * disposes the editor so that the next Activate builds a new one. A new appointment is added to
 * storage only on commit.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Native {
	public class SchedulerEditController : IDisposable {
		#region Fields
		ISchedulerInplaceEditor editor;
		AppointmentViewInfo editViewInfo;
		readonly SchedulerControl control;
		#endregion
		public SchedulerEditController(SchedulerControl parent) {
			this.control = parent;
		}
		/// <summary>
		/// Builds the default multiline text box, then raises the showing event. A handler may swap
		/// in another editor or set it to null, and in the null case Activate shows nothing.
		/// </summary>
		void CreateEditor(Appointment apt) {
			if (this.editor != null)
				return;
			SchedulerInplaceEditor editor = new SchedulerInplaceEditor();
			editor.Visible = false;
			editor.Parent = control;
			editor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			editor.Multiline = true;
			editor.HideSelection = false;
			InplaceEditorEventArgs e = new InplaceEditorEventArgs(apt);
			e.InplaceEditor = editor;
			this.control.OnInplaceEditorShowing(e);
			this.editor = e.InplaceEditor;
			if (!Object.ReferenceEquals(this.editor, editor))
				editor.Dispose();
		}
		/// <summary>
		/// Editing counts as active only while an editor exists and is visible.
		/// </summary>
		public bool IsEditing { get { return editor != null && editor.Visible; } }
		/// <summary>
		/// An edit in progress is committed before the editor is disposed.
		/// </summary>
		public void Dispose() {
			if (IsEditing)
				CommitChanges();
			if (editor != null) {
				editor.Dispose();
				editor = null;
			}
		}
		public void Activate(AppointmentViewInfo vi) {
			// Returns at once for null or for the view info already being edited, so a repeated
			// activation does not reset the text.
			if (vi == null || Object.Equals(editViewInfo, vi))
				return;
			CreateEditor(vi.Appointment);
			if (editor != null) {
				editor.Bounds = vi.InplaceEditorRect;
				editor.BackColor = vi.BackColor;
				editor.Font = vi.Appearance.Font;
				editor.ForeColor = vi.Appearance.ForeColor;
				editor.Text = vi.Appointment.Subject;
				editViewInfo = vi;
				ShowEditor();
			}
		}
		public void Deactivate() {
			if (IsEditing)
				CommitChanges();
		}
		/// <summary>
		/// The text is written to Subject before HideEditor clears editViewInfo, which this method
		/// reads.
		/// </summary>
		void CommitChanges() {
			Appointment apt = editViewInfo.Appointment;
			apt.Subject = editor.Text;
			HideEditor();
			// A new appointment reaches storage only here: the modified list is cleared first,
			// then the appointment is added.
			if (control.Storage.Appointments.IsNewAppointment(apt)) {
				this.control.ActiveView.ViewInfo.ModifiedAppointments.Clear();
				this.control.Storage.Appointments.Add(apt);
			}
		}
		/// <summary>
		/// The editor text is discarded. A new appointment is dropped from the modified and
		/// selected lists and the view is laid out again, so it vanishes without being stored.
		/// </summary>
		internal protected void RollbackChanges() {
			Appointment apt = editViewInfo.Appointment;
			HideEditor();
			if (control.Storage.Appointments.IsNewAppointment(apt)) {
				this.control.ActiveView.ViewInfo.ModifiedAppointments.Clear();
				this.control.ActiveView.ViewInfo.SelectedAppointments.Clear();
				this.control.ActiveView.LayoutChanged();
			}
		}
		void ShowEditor() {
			editor.Visible = true;
			editor.CommitChanges += new EventHandler(OnEditorCommitChanges);
			editor.RollbackChanges += new EventHandler(OnEditorRollbackChanges);
			editor.LostFocus += new EventHandler(OnEditorLostFocus);
			editor.Focus();
			// A new appointment places the caret at the end of its text; an existing one selects
			// the whole subject for replacement.
			if (control.Storage.Appointments.IsNewAppointment(editViewInfo.Appointment)) 
				editor.SetPositionToTheEndOfText();
			else
				editor.SelectAll();
		}
		void HideEditor() {
			if (editor != null) {
				// Handlers are removed before focus moves back to the parent, so the editor losing
				// focus here does not call Deactivate again.
				editor.CommitChanges -= new EventHandler(OnEditorCommitChanges);
				editor.RollbackChanges -= new EventHandler(OnEditorRollbackChanges);
				editor.LostFocus -= new EventHandler(OnEditorLostFocus);
				editor.Parent.Focus();
				editor.Dispose();
				editor = null;
			}
			// Cleared even when no editor exists, so a later Activate with the same view info is
			// not mistaken for a repeat.
			editViewInfo = null;
		}
		void OnEditorCommitChanges(object sender, EventArgs e) {
			CommitChanges();
		}
		void OnEditorRollbackChanges(object sender, EventArgs e) {
			RollbackChanges();
		}
		void OnEditorLostFocus(object sender, EventArgs e) {
			Deactivate();
		}
	}
}
