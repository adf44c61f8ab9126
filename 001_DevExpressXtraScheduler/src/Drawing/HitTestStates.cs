/*
 * Routes the scheduler control's mouse, keyboard and drag-and-drop input through state objects
 * that share hit data in Handler.Data. NormalViewState handles ordinary clicks, keys and the
 * wheel. It hands off to selection, resize or drag states, and it delays in-place editing by the
 * double-click time so that a double click can open the edit form instead. AppointmentStateBase
 * snapshots the appointments being changed at construction, then on Finalize either commits or
 * rolls back and reselects them. AppointmentDragState previews clones during drag-over, offset
 * from the drag start, and switches between copy and move with the Ctrl key.
 * DaysViewAppointmentDragState adds conversion between timed and all-day appointments, plus
 * auto-scroll.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler.Drawing {
	#region NormalViewState
	public partial class NormalViewState : SchedulerState {
		#region Fields
		/// <summary>
		/// Pending in-place editor activation; at most one exists, created by RunTimer and removed
		/// by DeleteTimer.
		/// </summary>
		System.Windows.Forms.Timer timer;
		/// <summary>
		/// Set on mouse down when the click lands on the content of the single selected, in-place
		/// editable appointment; mouse up starts the editor timer only if it is still true.
		/// </summary>
		bool canRunTimer = false;
		/// <summary>
		/// Empty means no drag box; while it is set, moving the pointer outside it turns the
		/// gesture into a drag or resize.
		/// </summary>
		System.Drawing.Rectangle dragBox = System.Drawing.Rectangle.Empty;
		#endregion
		public NormalViewState(InputHandler handler)
			: base(handler) {
		}
		#region Properties
		public sealed override SchedulerStateType Type { get { return SchedulerStateType.Normal; } }
		#endregion
		#region Initialize
		public override void Initialize() {
			// Starts each normal session with fresh appointment hit data, so a stale hit from an
			// earlier gesture cannot trigger a drag.
			Handler.Data.AppointmentHitInfo = new AppointmentHitInfo();
		}
		#endregion
		#region Shutdown
		public override void Dispose() {
			CancelEditing();
		}
		#endregion
		#region HandleRightMouseButton
		/// <summary>
		/// A right click on an unselected appointment makes it the only selection, while a right
		/// click on one already selected keeps a multi-selection intact for the context menu. Other
		/// hits keep the default menu set in HandleMouseDown.
		/// </summary>
		void HandleRightMouseButton(SchedulerHitInfo info) {
			if (InputHandler.IsAppointmentHit(info.HitTest)) {
				AppointmentViewInfo aptViewInfo = (AppointmentViewInfo)info.ViewInfo;
				if (!ViewInfo.AppointmentSelection.Contains(aptViewInfo))
					View.ChangeAppointmentSelection(aptViewInfo.Appointment);
				SchedulerControl.PopupMenu = SchedulerControl.AppointmentContextMenu;
			}
			else if (info.HitTest == SchedulerHitTest.Ruler)
				SchedulerControl.PopupMenu = SchedulerControl.RulerContextMenu;
		}
		#endregion
		#region HandleLeftMouseButton
		/// <summary>
		/// A cell hit records the cell, and for day views also its column, as selection start; a
		/// day header hit starts column selection from its first cell, or null if it has none. An
		/// appointment hit toggles with Ctrl, adds with Shift, and otherwise replaces the
		/// selection; a more button navigates to its date.
		/// </summary>
		void HandleLeftMouseButton(SchedulerHitInfo info) {
			if (info.ViewInfo != null)
				info.ViewInfo.UpdateCursor(info, SchedulerControl);
			if (info.HitTest == SchedulerHitTest.Cell) {
				Handler.Data.SelectionStartHT[SchedulerStateType.CellSelection] = info.ViewInfo;
				DayViewCell cell = info.ViewInfo as DayViewCell;
				if (cell != null)
					Handler.Data.SelectionStartHT[SchedulerStateType.ColumnSelection] = cell.Column;
				Handler.Data.ShouldSelectCells = true;
				ChangeStateToSelection(SchedulerStateType.CellSelection, info.ViewInfo);
			}
			if (info.HitTest == SchedulerHitTest.DaysViewDataHeader) {
				DayViewColumn column = (DayViewColumn)info.ViewInfo;
				// A column with no cells gives no cell anchor, so column selection starts with a
				// null cell.
				Handler.Data.SelectionStartHT[SchedulerStateType.CellSelection] = (column.Cells.Count > 0) ? column.Cells[0] : null;
				Handler.Data.SelectionStartHT[SchedulerStateType.ColumnSelection] = column;
				Handler.Data.ShouldSelectCells = false;
				ChangeStateToSelection(SchedulerStateType.ColumnSelection, info.ViewInfo);
			}
			if (InputHandler.IsAppointmentHit(info.HitTest)) {
				AppointmentViewInfo aptViewInfo = (AppointmentViewInfo)info.ViewInfo;
				if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) != 0)
					View.ReverseAppointmentSelection(aptViewInfo.Appointment);
				else if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0)
					View.AddAppointmentSelection(aptViewInfo.Appointment);
				else
					View.ChangeAppointmentSelection(aptViewInfo.Appointment);
			}
			if (info.HitTest == SchedulerHitTest.MoreButton) {
				MoreButton moreButton = (MoreButton)info.ViewInfo;
				View.GotoMoreButtonDate(moreButton);
			}
		}
		#endregion
		#region HandleMouseDown
		/// <summary>
		/// canRunTimer is computed before HandleLeftMouseButton changes the selection, so the first
		/// click on an unselected appointment only selects it and only a later click on it can
		/// start in-place editing.
		/// </summary>
		public override void HandleMouseDown(System.Windows.Forms.MouseEventArgs e) {
			SchedulerControl.Focus();
			SchedulerHitInfo info = CalcHitInfo(e);
			// Reset on every press; the right-button handler then overrides it for appointments
			// and the ruler.
			SchedulerControl.PopupMenu = SchedulerControl.DefaultContextMenu;
			canRunTimer = ShouldActivateInplaceEditor(info);
			SetDragBox(info);
			if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0)
				HandleRightMouseButton(info);
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) != 0)
				HandleLeftMouseButton(info);
		}
		/// <summary>
		/// Requires a content hit on an appointment that is already selected and editable in place.
		/// </summary>
		bool ShouldActivateInplaceEditor(SchedulerHitInfo info) {
			return info.HitTest == SchedulerHitTest.AppointmentContent &&
				((AppointmentViewInfo)info.ViewInfo).Selected &&
				CanActivateInplaceEditor;
		}
		bool CanActivateInplaceEditor {
			get {
				// In-place editing needs exactly one selected appointment; zero or several disable
				// it.
				return ViewInfo.SelectedAppointments.Count == 1 &&
					SchedulerControl.CanUseInplaceEditor(ViewInfo.SelectedAppointments[0]) &&
					SchedulerControl.CanEditAppointment(ViewInfo.SelectedAppointments[0]);
			}
		}
		#endregion
		#region HandleMouseMove
		/// <summary>
		/// Leaving the drag box starts a drag or resize; the cursor is refreshed on every move.
		/// </summary>
		public override void HandleMouseMove(System.Windows.Forms.MouseEventArgs e) {
			SchedulerHitInfo info = CalcHitInfo(e);
			if (dragBox != System.Drawing.Rectangle.Empty && !dragBox.Contains(new System.Drawing.Point(e.X, e.Y)))
				ChangeToAppointmentState();
			if (info.ViewInfo != null)
				info.ViewInfo.UpdateCursor(info, SchedulerControl);
		}
		/// <summary>
		/// A move edge or content hit starts a drag-and-drop operation and a resizing edge enters
		/// the resize state; any other recorded hit does nothing.
		/// </summary>
		void ChangeToAppointmentState() {
			SchedulerHitTest htTest = Handler.Data.AppointmentHitInfo.HitInfo.HitTest;
			if (htTest == SchedulerHitTest.AppointmentMoveEdge || htTest == SchedulerHitTest.AppointmentContent)
				Handler.StartDragDrop();
			else if (htTest == SchedulerHitTest.AppointmentResizingEdge)
				ChangeState(SchedulerStateType.AppointmentResize, true);
		}
		#endregion
		#region HandleMouseUp
		/// <summary>
		/// Hit data and selection anchors are cleared for any button. Only a left release can start
		/// or cancel in-place editing; a right release leaves it as is.
		/// </summary>
		public override void HandleMouseUp(System.Windows.Forms.MouseEventArgs e) {
			SchedulerHitInfo info = CalcHitInfo(e);
			Handler.Data.AppointmentHitInfo = new AppointmentHitInfo();
			Handler.Data.SelectionStartHT.Clear();
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0)
				return;
			// With Shift held the release cancels editing rather than starting the timer.
			// Otherwise the editor waits one double-click interval, so a double click can still
			// delete the timer and open the form.
			if (canRunTimer && info.HitTest == SchedulerHitTest.AppointmentContent && (Control.ModifierKeys & Keys.Shift) == 0) {
				RunTimer();
				return;
			}
			CancelEditing();
		}
		#endregion
		#region Timer manipulation methods
		/// <summary>
		/// Returns early if a timer is already pending, so repeated releases do not stack
		/// activations; the interval follows the system double-click setting.
		/// </summary>
		public void RunTimer() {
			if (timer != null)
				return;
			timer = new System.Windows.Forms.Timer();
			timer.Interval = System.Windows.Forms.SystemInformation.DoubleClickTime;
			timer.Tick += new EventHandler(this.OnTimerTick);
			timer.Enabled = true;
		}
		/// <summary>
		/// May be called whenever, with or without a timer; it also clears canRunTimer, so a new
		/// mouse down is needed before editing can be scheduled again.
		/// </summary>
		public void DeleteTimer() {
			if (timer != null) {
				timer.Enabled = false;
				timer.Tick -= new EventHandler(this.OnTimerTick);
				timer.Dispose();
				timer = null;
			}
			canRunTimer = false;
		}
		#region OnTimerTick
		/// <summary>
		/// One-shot: the finally block removes the timer even if activation throws, so the tick
		/// never repeats.
		/// </summary>
		void OnTimerTick(object sender, EventArgs e) {
			try {
				ActivateEditing();
			}
			finally {
				DeleteTimer();
			}
		}
		#endregion
		#endregion
		#region ActivateEditing
		void ActivateEditing() {
			// Asks for editing only when at least one appointment is selected; an empty selection
			// turns editing off.
			bool editingActivated = ViewInfo.AppointmentSelection.Count < 1 ? false : true;
			Handler.ChangeEditing(editingActivated);
		}
		#endregion
		#region IsEditingActivated
		bool IsEditingActivated() {
			return Handler.IsEditingActivated();
		}
		#endregion
		#region CancelEditing
		/// <summary>
		/// Runs on Escape, on dispose and on non-editing mouse releases; it drops any pending timer
		/// before ending editing.
		/// </summary>
		void CancelEditing() {
			DeleteTimer();
			Handler.ChangeEditing(false);
		}
		#endregion
		#region HandleMouseDoubleClick
		/// <summary>
		/// Deleting the pending timer here stops the single-click in-place editor from opening over
		/// the edit form.
		/// </summary>
		public override void HandleMouseDoubleClick(System.Windows.Forms.MouseEventArgs e) {
			SchedulerHitInfo info = CalcHitInfo(e);
			DeleteTimer();
			if (InputHandler.IsAppointmentHit(info.HitTest)) {
				AppointmentViewInfo aptViewInfo = (AppointmentViewInfo)info.ViewInfo;
				if (SchedulerControl.CanEditAppointment(aptViewInfo.Appointment))
					SchedulerControl.ShowEditAppointmentForm(aptViewInfo.Appointment);
			}
		}
		#endregion
		#region HandleMouseWheel
		public override void HandleMouseWheel(System.Windows.Forms.MouseEventArgs e) {
			SchedulerHitInfo info = CalcHitInfo(e);
			DevExpress.XtraEditors.ScrollBarBase vScrollBar = SchedulerControl.DateTimeScrollBar;
			if (vScrollBar.Visible) {
				// One wheel notch reports 120, so integer division counts notches: Delta -240
				// gives -2, and the view scrolls by +2. Partial deltas under 120 give 0.
				int delta = e.Delta / 120;
				View.DateTimeScroll(vScrollBar, -delta);
			}
		}
		#endregion
		#region HandleKeyDown
		/// <summary>
		/// Checked in order, and the first match returns. Enter first tries a new in-place
		/// appointment, then the edit form for a single selected appointment. An Enter that fits
		/// neither falls through to nothing, because it never reaches the selection-key branch.
		/// </summary>
		public override void HandleKeyDown(System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				CancelEditing();
				return;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Enter) {
				if (CanCreateAppointmentViaInplaceEditor()) {
					CreateNewInplaceAppointment(string.Empty);
					return;
				}
				if (CanEditSelectedAppointment()) {
					SchedulerControl.ShowEditAppointmentForm(SchedulerControl.SelectedAppointments[0]);
					return;
				}
			}
			else if ((e.KeyCode == System.Windows.Forms.Keys.N) && (Control.ModifierKeys == System.Windows.Forms.Keys.Control) && SchedulerControl.CanCreateAppointment(false)) {
				SchedulerControl.CreateNewAppointment();
				return;
			}
			else if ((e.KeyCode == System.Windows.Forms.Keys.O) && (Control.ModifierKeys == System.Windows.Forms.Keys.Control) && CanEditSelectedAppointment()) {
				SchedulerControl.ShowEditAppointmentForm(SchedulerControl.SelectedAppointments[0]);
				return;
			}
			else if ((e.KeyCode == System.Windows.Forms.Keys.F2) && CanActivateInplaceEditor) {
				ActivateEditing();
				return;
			}
			else if (DeleteAppointmentKey(e) && SchedulerControl.CanDeleteAppointments()) {
				SchedulerControl.DeleteSelectedAppointments();
				return;
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Tab) {
				if ((e.Modifiers & System.Windows.Forms.Keys.Shift) != 0)
					SchedulerControl.SelectPrevAppointment();
				else
					SchedulerControl.SelectNextAppointment();
				return;
			}
			else if (View.HandleSelectionKey(e))
				return;
		}
		bool CanEditSelectedAppointment() {
			return SchedulerControl.SelectedAppointments.Count == 1 && SchedulerControl.CanEditAppointment(SchedulerControl.SelectedAppointments[0]);
		}
		bool DeleteAppointmentKey(System.Windows.Forms.KeyEventArgs e) {
			// Delete, or Ctrl+D with no other modifier.
			return e.KeyCode == System.Windows.Forms.Keys.Delete || (e.KeyCode == System.Windows.Forms.Keys.D && Control.ModifierKeys == System.Windows.Forms.Keys.Control);
		}
		#region HandleKeyPress
		/// <summary>
		/// Typing a letter, digit, punctuation mark or separator over the view starts a new
		/// appointment whose subject begins with that character; the event is then marked handled
		/// so no other handler also processes the key.
		/// </summary>
		public override void HandleKeyPress(System.Windows.Forms.KeyPressEventArgs e) {
			SchedulerControl.CheckForNullStorage();
			if (!IsValidChar(e.KeyChar)) return;
			if (CanCreateAppointmentViaInplaceEditor()) {
				CreateNewInplaceAppointment(e.KeyChar.ToString());
				e.Handled = true;
			}
		}
		bool CanCreateAppointmentViaInplaceEditor() {
			return SchedulerControl.CanCreateAppointment(false) && SchedulerControl.CanUseInplaceEditorForNewAppointment();
		}
		bool IsValidChar(char c) {
			return char.IsLetterOrDigit(c) || char.IsPunctuation(c) || char.IsSeparator(c);
		}
		/// <summary>
		/// The new appointment is made the only selected and modified item so layout draws it
		/// before editing starts. If editing does not activate, both lists are cleared again so it
		/// no longer appears.
		/// </summary>
		void CreateNewInplaceAppointment(string subject) {
			Appointment apt = SchedulerControl.CreateAppointmentForSelection();
			apt.Subject = subject;
			ViewInfo.SelectedAppointments.Clear();
			ViewInfo.SelectedAppointments.Add(apt);
			ViewInfo.ModifiedAppointments.Clear();
			ViewInfo.ModifiedAppointments.Add(apt);
			View.LayoutChanged();
			ActivateEditing();
			if (!IsEditingActivated()) {
				ViewInfo.SelectedAppointments.Clear();
				ViewInfo.ModifiedAppointments.Clear();
				View.LayoutChanged();
			}
		}
		#endregion
		#endregion
		#region CalcHitInfo
		/// <summary>
		/// The result is stored in Handler.Data with the mouse arguments attached, so a later state
		/// can replay the position of this event.
		/// </summary>
		public override SchedulerHitInfo CalcHitInfo(System.Windows.Forms.MouseEventArgs e) {
			Handler.Data.HitInfo = ViewInfo.CalcHitInfo(new System.Drawing.Point(e.X, e.Y), false);
			Handler.Data.HitInfo.MouseArgs = e;
			return Handler.Data.HitInfo;
		}
		#endregion
	}
	#endregion
	#region AppointmentStateBase
	/// <summary>
	/// Base for states that change the selected appointments: the constructor calls the virtual
	/// FillModifiedAppointmentList, so overrides run before any derived constructor body and must
	/// not depend on derived fields.
	/// </summary>
	public abstract class AppointmentStateBase : SchedulerState {
		#region Fields
		/// <summary>
		/// Start time under the pointer when the gesture began; drag offsets are measured from it.
		/// </summary>
		protected DateTime fStart;
		/// <summary>
		/// Hit at the drop point; while it is null, CommitChanges() does nothing.
		/// </summary>
		protected SchedulerHitInfo mouseUpHit = null;
		protected AppointmentBaseCollection fModifiedApts;
		/// <summary>
		/// Cleared when any clone fails a drop check; drag-over then forces the None effect.
		/// </summary>
		bool canDropClones = true;
		#endregion
		public AppointmentStateBase(InputHandler handler)
			: base(handler) {
			fModifiedApts = new AppointmentBaseCollection();
			FillModifiedAppointmentList();
		}
		#region CopyAppointments
		/// <summary>
		/// The base state never copies; the setter ignores any value.
		/// </summary>
		protected internal virtual bool CopyAppointments {
			get { return false; }
			set { }
		}
		#endregion
		protected bool CanDropClones { get { return canDropClones; } set { canDropClones = value; } }
		/// <summary>
		/// Without storage a plain Appointment is returned; otherwise the storage creates a
		/// normal-type one.
		/// </summary>
		protected Appointment CreateAppointment() {
			SchedulerStorage storage = (SchedulerStorage)Handler.Control.Storage;
			if (storage == null)
				return new Appointment();
			return storage.CreateAppointment(AppointmentType.Normal);
		}
		#region ShowClones
		/// <summary>
		/// Rebuilds the preview on each call: both lists are cleared and CanDropClones is reset to
		/// true before CreateClones can clear it again, so each drag-over is judged afresh.
		/// </summary>
		protected void ShowClones(SchedulerHitInfo info) {
			ViewInfo.ModifiedAppointments.Clear();
			ViewInfo.SelectedAppointments.Clear();
			CanDropClones = true;
			AppointmentBaseCollection clones = CreateClones(info);
			ViewInfo.ModifiedAppointments.AddRange(clones);
			ViewInfo.SelectedAppointments.AddRange(clones);
			ViewInfo.View.LayoutChanged();
		}
		protected virtual AppointmentBaseCollection CreateClones(SchedulerHitInfo info) { return new AppointmentBaseCollection(); }
		#endregion
		#region CommitChanges
		/// <summary>
		/// A true commit applies the changes; false restores the originals. Both end by reselecting
		/// the modified appointments.
		/// </summary>
		public override void Finalize(bool commit) {
			base.Finalize(commit);
			if (commit)
				CommitChanges();
			else
				RollbackChanges();
		}
		/// <summary>
		/// Null input yields null, which makes CommitChanges return before FinishState.
		/// </summary>
		protected AppointmentCommitInfo ToCommitInfo(SchedulerHitInfo info, bool externalCommit) {
			if (info == null)
				return null;
			return new AppointmentCommitInfo(info.ViewInfo.Interval, info.ViewInfo.Resource, info.HitTest, externalCommit);
		}
		protected internal void CommitChanges() { CommitChanges(ToCommitInfo(mouseUpHit, false)); }
		/// <summary>
		/// In copy mode each copyable appointment is copied, and the copy gets the changes and is
		/// kept only if its conflict is resolved; other appointments are changed in place.
		/// Visibility is restored before new items are added and replaced ones deleted.
		/// </summary>
		protected internal void CommitChanges(AppointmentCommitInfo info) {
			if (info == null)
				return;
			AppointmentBaseCollection newApts = new AppointmentBaseCollection();
			AppointmentBaseCollection delApts = new AppointmentBaseCollection();
			AppointmentBaseCollection addedApts = new AppointmentBaseCollection();
			int count = fModifiedApts.Count;
			for (int i = 0; i < count; i++) {
				if (CopyAppointments && SchedulerControl.CanCopyAppointment(fModifiedApts[i])) {
					Appointment apt = fModifiedApts[i].Copy();
					CommitAppointmentChanges(apt, info, newApts, delApts);
					if (IsConflictResolved(apt, fModifiedApts[i], CopyAppointments)) {
						newApts.Add(apt);
						addedApts.Add(apt);
					}
				}
				else
					CommitAppointmentChanges(fModifiedApts[i], info, newApts, delApts);
			}
			RestoreModifiedAppointmens();
			AddNewAppointments(newApts);
			count = delApts.Count;
			for (int i = 0; i < count; i++)
				delApts[i].Delete();
			// After a copy, the copies replace the originals in the list, so FinishState selects
			// the copies.
			if (CopyAppointments) {
				fModifiedApts.Clear();
				fModifiedApts.AddRange(addedApts);
			}
			FinishState();
		}
		protected internal void RollbackChanges() {
			RestoreModifiedAppointmens();
			FinishState();
		}
		/// <summary>
		/// Undoes the hiding done while previewing clones.
		/// </summary>
		protected void RestoreModifiedAppointmens() {
			for (int i = 0; i < fModifiedApts.Count; i++) {
				fModifiedApts[i].Hidden = false;
				fModifiedApts[i].ExcludeFromLayout = false;
			}
		}
		/// <summary>
		/// Leaves exactly the modified list as selection and redraws.
		/// </summary>
		void FinishState() {
			ViewInfo.ModifiedAppointments.Clear();
			ViewInfo.SelectedAppointments.BeginUpdate();
			ViewInfo.SelectedAppointments.Clear();
			ViewInfo.SelectedAppointments.AddRange(fModifiedApts);
			ViewInfo.SelectedAppointments.EndUpdate();
			ViewInfo.View.LayoutChanged();
		}
		protected virtual void CommitAppointmentChanges(Appointment modifiedApt, AppointmentCommitInfo info, AppointmentBaseCollection newApts, AppointmentBaseCollection deletedApts) { }
		/// <summary>
		/// OnInitNewAppointment is raised for each appointment before it is added to storage.
		/// </summary>
		protected void AddNewAppointments(AppointmentBaseCollection apts) {
			AppointmentCollection aptColl = SchedulerControl.Storage.Appointments.Items;
			foreach (Appointment apt in apts) {
				AppointmentEventArgs e = new AppointmentEventArgs(apt);
				SchedulerControl.OnInitNewAppointment(e);
				aptColl.Add(apt);
			}
		}
		#endregion
		protected bool IsConflictResolved(Appointment clone, Appointment source, bool copy) {
			return SchedulerControl.IsConflictResolved(clone, source, copy);
		}
		#region IsValidHitPoint
		/// <summary>
		/// Only time cells and day-view all-day headers accept drops.
		/// </summary>
		protected bool IsValidHitPoint(SchedulerHitTest htType) {
			return htType == SchedulerHitTest.Cell || htType == SchedulerHitTest.DaysViewDataHeader;
		}
		#endregion
		#region FillModifiedAppointmentList
		protected virtual void FillModifiedAppointmentList() {
			fModifiedApts.AddRange(ViewInfo.SelectedAppointments);
		}
		#endregion
	}
	#endregion
	#region AppointmentDragState
	public class AppointmentDragState : AppointmentStateBase {
		#region Fields
		/// <summary>
		/// Previous drop effect; CopyAppointments is switched only when the effect changes.
		/// </summary>
		DragDropEffects lastEffects;
		/// <summary>
		/// Set when a right-button drop is handed to the drop context menu; HandleDragDrop then
		/// ignores the drop.
		/// </summary>
		bool externalCommit;
		bool copyAppointments = false;
		/// <summary>
		/// Tracks KeyState bit 2, the right mouse button, while the drag continues.
		/// </summary>
		bool rightMouseDrag = false;
		#endregion
		public AppointmentDragState(InputHandler handler)
			: base(handler) {
		}
		#region Properties
		protected internal DateTime Start { get { return fStart; } }
		public sealed override SchedulerStateType Type { get { return SchedulerStateType.AppointmentDrag; } }
		#endregion
		#region Initialize
		/// <summary>
		/// Replays the stored mouse-down arguments to find the drag start. With no view info under
		/// them, the first modified appointment's start is used, which requires a non-empty list.
		/// </summary>
		public override void Initialize() {
			System.Windows.Forms.MouseEventArgs e = Handler.Data.AppointmentHitInfo.HitInfo.MouseArgs;
			SchedulerHitInfo info = CalcHitInfo(e);
			SchedulerControl.PopupMenu = SchedulerControl.AppointmentDragMenu;
			fStart = info.ViewInfo != null ? info.ViewInfo.Interval.Start : fModifiedApts[0].Start;
		}
		#endregion
		/// <summary>
		/// Switching copy mode shows the original appointments when copying and hides them when
		/// moving, then redraws.
		/// </summary>
		protected internal override bool CopyAppointments {
			get { return copyAppointments; }
			set {
				if (copyAppointments == value)
					return;
				copyAppointments = value;
				ShowModifiedAppointmens(copyAppointments);
				ViewInfo.View.LayoutChanged();
			}
		}
		#region HandleDragOver
		/// <summary>
		/// Drag data that is not scheduler data is ignored entirely.
		/// </summary>
		public override void HandleDragOver(System.Windows.Forms.DragEventArgs e) {
			if (!Native.SchedulerUtils.IsSchedulerDragData(e.Data))
				return;
			UpdateDragEffects(e);
			SchedulerHitInfo info = CalcHitInfo(ToMouseEventArgs(e.X, e.Y));
			HandleDragOver(e, info);
		}
		/// <summary>
		/// Clones are previewed only over a valid target; elsewhere, or when any clone cannot be
		/// dropped, the effect becomes None.
		/// </summary>
		protected virtual void HandleDragOver(System.Windows.Forms.DragEventArgs e, SchedulerHitInfo info) {
			if (IsValidHitPoint(info.HitTest))
				ShowClones(info);
			else
				e.Effect = DragDropEffects.None;
			if (!CanDropClones)
				e.Effect = DragDropEffects.None;
		}
		#endregion
		#region HandleDragDrop
		/// <summary>
		/// mouseUpHit is saved first because CommitChanges() builds its commit info from it;
		/// whether the drop hit a cell or header is passed on as the state change flag.
		/// </summary>
		public override void HandleDragDrop(System.Windows.Forms.DragEventArgs e) {
			if (externalCommit)
				return;
			System.Windows.Forms.MouseEventArgs mouseArgs = ToMouseEventArgs(e.X, e.Y);
			SchedulerHitInfo info = CalcHitInfo(mouseArgs);
			mouseUpHit = info;
			Handler.Data.AppointmentHitInfo = new AppointmentHitInfo();
			ChangeState(SchedulerStateType.Normal, IsValidHitPoint(info.HitTest));
		}
		public override void HandleDragLeave(EventArgs e) {
			ChangeState(SchedulerStateType.Normal, false);
		}
		#endregion
		#region HandleQueryContinueDrag
		/// <summary>
		/// Escape cancels and returns to normal. During a right-button drag, the drop is committed
		/// through the context menu at the current cursor position with externalCommit set.
		/// </summary>
		public override void HandleQueryContinueDrag(System.Windows.Forms.QueryContinueDragEventArgs qcdevent) {
			if (qcdevent.EscapePressed) {
				qcdevent.Action = System.Windows.Forms.DragAction.Cancel;
				ChangeState(SchedulerStateType.Normal, false);
			}
			else
				if (qcdevent.Action == System.Windows.Forms.DragAction.Continue)
					rightMouseDrag = !((qcdevent.KeyState & 2) == 0);
				else if (qcdevent.Action == System.Windows.Forms.DragAction.Drop && rightMouseDrag) {
					externalCommit = true;
					SchedulerHitInfo info = CalcHitInfo(ToMouseEventArgs(Control.MousePosition.X, Control.MousePosition.Y));
					Handler.DoDropWithContextMenu(ToCommitInfo(info, true));
				}
		}
		#endregion
		/// <summary>
		/// KeyState bit 8 is Ctrl, which selects Copy; otherwise Move. Pressing Ctrl mid-drag
		/// changes Move to Copy, which sets CopyAppointments and shows the originals again.
		/// </summary>
		protected internal void UpdateDragEffects(System.Windows.Forms.DragEventArgs e) {
			if (Native.SchedulerUtils.IsSchedulerDragData(e.Data)) {
				e.Effect = (e.KeyState & 8) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
				if (lastEffects != e.Effect)
					CopyAppointments = e.Effect == DragDropEffects.Copy;
			}
			lastEffects = e.Effect;
		}
		/// <summary>
		/// Drag events report screen coordinates; they are converted to client coordinates and
		/// wrapped as a synthetic single left click for hit testing.
		/// </summary>
		protected System.Windows.Forms.MouseEventArgs ToMouseEventArgs(int x, int y) {
			System.Drawing.Point pt = SchedulerControl.PointToClient(new System.Drawing.Point(x, y));
			System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, pt.X, pt.Y, 0);
			return e;
		}
		protected void ShowModifiedAppointmens(bool show) {
			for (int i = 0; i < fModifiedApts.Count; i++)
				fModifiedApts[i].Hidden = !show;
		}
		#region CreateClones
		/// <summary>
		/// Each clone copies its source with the start shifted by the drag offset. Example: a drag
		/// from 9:00 to an 11:30 cell gives a 2:30 offset, so a 9:15 appointment previews at 11:45.
		/// When moving, sources are hidden and left out of layout.
		/// </summary>
		protected override AppointmentBaseCollection CreateClones(SchedulerHitInfo info) {
			TimeSpan offset = GetOffset(info);
			int count = fModifiedApts.Count;
			AppointmentBaseCollection clones = new AppointmentBaseCollection();
			for (int i = 0; i < count; i++) {
				fModifiedApts[i].Hidden = false;
				bool canDrop = true;
				if (CopyAppointments && !SchedulerControl.CanCopyAppointment(fModifiedApts[i]))
					canDrop = false;
				if (!CanDragAppointmentToResource(fModifiedApts[i], info.ViewInfo.Resource))
					canDrop = false;
				Appointment apt = CreateAppointment();
				apt.CopyFrom(fModifiedApts[i]);
				apt.Interval.Start = fModifiedApts[i].Interval.Start + offset;
				SetCloneResourceId(apt, info.ViewInfo.Resource);
				fModifiedApts[i].Hidden = !CopyAppointments;
				fModifiedApts[i].ExcludeFromLayout = fModifiedApts[i].Hidden;
				// A clone is marked not droppable if copying is not allowed, the resource change
				// is not allowed, or its conflict stays unresolved.
				if (!IsConflictResolved(apt, fModifiedApts[i], CopyAppointments))
					canDrop = false;
				apt.CanDrop = canDrop;
				if (!canDrop)
					CanDropClones = false;
				clones.Add(apt);
			}
			return clones;
		}
		#endregion
		/// <summary>
		/// Negative when the pointer is over a time earlier than the drag start.
		/// </summary>
		protected TimeSpan GetOffset(SchedulerHitInfo info) {
			return info.ViewInfo.Interval.Start - fStart;
		}
		/// <summary>
		/// Always allowed when copying or when cross-resource drags are permitted; otherwise only
		/// if the resource would not change.
		/// </summary>
		protected bool CanDragAppointmentToResource(Appointment apt, Resource res) {
			if (SchedulerControl.CanDragAppointmentBetweenResources(apt) || CopyAppointments)
				return true;
			return !ShouldChangeAppointmentResource(apt, res);
		}
		/// <summary>
		/// No change when the target is empty, when the appointment's resource is not among the
		/// visible ones, or when the ids match.
		/// </summary>
		bool ShouldChangeAppointmentResource(Appointment apt, Resource res) {
			if (res == Resource.Empty)
				return false;
			Resource aptResource = ViewInfo.VisibleResources.GetResourceById(apt.ResourceId);
			if (aptResource == Resource.Empty)
				return false;
			if (Resource.MatchIds(aptResource, res))
				return false;
			return true;
		}
		protected void SetCloneResourceId(Appointment apt, Resource res) {
			if (!ShouldChangeAppointmentResource(apt, res))
				return;
			// An occurrence clone moved to another resource becomes a normal appointment.
			if (apt.IsOccurrence)
				apt.SetTypeCore(AppointmentType.Normal);
			apt.ResourceId = res.Id;
		}
		/// <summary>
		/// Only selected appointments the control lets be dragged join the drag.
		/// </summary>
		protected override void FillModifiedAppointmentList() {
			int count = ViewInfo.SelectedAppointments.Count;
			for (int i = 0; i < count; i++) {
				if (SchedulerControl.CanDragAppointment(ViewInfo.SelectedAppointments[i]))
					fModifiedApts.Add(ViewInfo.SelectedAppointments[i]);
			}
		}
		#region CommitedChanges
		/// <summary>
		/// Mirrors the preview checks, then moves the start by the drop offset, keeping duration
		/// and the all-day flag. An unresolved conflict leaves the appointment unchanged.
		/// </summary>
		protected override void CommitAppointmentChanges(Appointment modifiedApt, AppointmentCommitInfo info, AppointmentBaseCollection newApts, AppointmentBaseCollection deletedApts) {
			if (CopyAppointments && !SchedulerControl.CanCopyAppointment(modifiedApt))
				return;
			if (!CanDragAppointmentToResource(modifiedApt, info.Resource))
				return;
			DateTime start = info.Interval.Start;
			TimeInterval newInterval = new TimeInterval();
			newInterval.Start = modifiedApt.Start + (start - fStart);
			newInterval.Duration = modifiedApt.Duration;
			newInterval.AllDay = modifiedApt.AllDay;
			if (!IsConflictResolved(modifiedApt, newInterval, info.Resource))
				return;
			modifiedApt.Start = newInterval.Start;
			CommitAptResource(modifiedApt, info.Resource, newApts, deletedApts);
		}
		protected bool IsConflictResolved(Appointment source, TimeInterval newAppointmentInterval, Resource targetResource) {
			object resourceId = source.ResourceId;
			if (ShouldChangeAppointmentResource(source, targetResource))
				resourceId = targetResource.Id;
			return SchedulerControl.IsConflictResolved(source, newAppointmentInterval, resourceId);
		}
		/// <summary>
		/// An occurrence is not reassigned in place: a copy with the new resource is queued for
		/// adding and the original for deletion, which CommitChanges carries out in that order.
		/// </summary>
		protected void CommitAptResource(Appointment apt, Resource targetResource, AppointmentBaseCollection newApts, AppointmentBaseCollection deletedApts) {
			if (!ShouldChangeAppointmentResource(apt, targetResource))
				return;
			if (apt.IsOccurrence) {
				Appointment aptNew = apt.Copy();
				aptNew.ResourceId = targetResource.Id;
				newApts.Add(aptNew);
				deletedApts.Add(apt);
			}
			else
				apt.ResourceId = targetResource.Id;
		}
		#endregion
	}
	#endregion
	#region DaysViewAppointmentDragState
	public class DaysViewAppointmentDragState : AppointmentDragState {
		#region Fields
		/// <summary>
		/// Scrolls the day view while dragging near its edges; set to null once disposed.
		/// </summary>
		DaysViewDragAutoScrollHelper autoScrollHelper;
		#endregion
		public DaysViewAppointmentDragState(InputHandler handler)
			: base(handler) {
			autoScrollHelper = new DaysViewDragAutoScrollHelper((DayView)View, SchedulerControl.DateTimeScrollBar);
		}
		#region Shutdown
		/// <summary>
		/// Nulling the helper makes later drag-over calls skip auto-scroll.
		/// </summary>
		public override void Dispose() {
			if (autoScrollHelper != null) {
				autoScrollHelper.Dispose();
				autoScrollHelper = null;
			}
		}
		#endregion
		#region CreateClones
		/// <summary>
		/// A header hit means the all-day area. Clones whose timed or all-day kind differs from the
		/// target take the hovered interval. Timed clones are drawn on top, and a moved source is
		/// left out of layout only if it is longer than a day.
		/// </summary>
		protected override AppointmentBaseCollection CreateClones(SchedulerHitInfo info) {
			TimeSpan offset = GetOffset(info);
			bool isAllDay = info.HitTest == SchedulerHitTest.DaysViewDataHeader;
			TimeInterval interval = info.ViewInfo.Interval;
			AppointmentBaseCollection clones = new AppointmentBaseCollection();
			int count = fModifiedApts.Count;
			for (int i = 0; i < count; i++) {
				fModifiedApts[i].Hidden = fModifiedApts[i].ExcludeFromLayout = false;
				bool canDrop = true;
				if (CopyAppointments && !SchedulerControl.CanCopyAppointment(fModifiedApts[i]))
					canDrop = false;
				if (!CanDragAppointmentToResource(fModifiedApts[i], info.ViewInfo.Resource))
					canDrop = false;
				Appointment apt = CreateAppointment();
				apt.CopyFrom(fModifiedApts[i]);
				DateTime newStart = fModifiedApts[i].Interval.Start + offset;
				InitializeAppointmentInterval(apt, newStart, isAllDay, interval);
				apt.TopMost = !isAllDay;
				SetCloneResourceId(apt, info.ViewInfo.Resource);
				fModifiedApts[i].Hidden = !CopyAppointments;
				fModifiedApts[i].ExcludeFromLayout = !CopyAppointments && apt.LongerThanADay;
				if (!IsConflictResolved(apt, fModifiedApts[i], CopyAppointments))
					canDrop = false;
				apt.CanDrop = canDrop;
				if (!canDrop)
					CanDropClones = false;
				clones.Add(apt);
			}
			return clones;
		}
		#endregion
		#region CommitedChanges
		/// <summary>
		/// A context-menu drop keeps the appointment's all-day flag and duration; a direct drop
		/// takes them from the target. When the kind changes, the appointment starts at the drop
		/// interval. Example: a 30-minute appointment dropped on a header becomes all-day with a
		/// zero duration at the header's start.
		/// </summary>
		protected override void CommitAppointmentChanges(Appointment modifiedApt, AppointmentCommitInfo info, AppointmentBaseCollection newApts, AppointmentBaseCollection deletedApts) {
			if (CopyAppointments && !SchedulerControl.CanCopyAppointment(modifiedApt))
				return;
			if (!CanDragAppointmentToResource(modifiedApt, info.Resource))
				return;
			DateTime start = info.Interval.Start;
			bool isAllDay = info.ExternalCommit ? modifiedApt.AllDay : info.HitTest == SchedulerHitTest.DaysViewDataHeader;
			TimeSpan duration = info.ExternalCommit ? modifiedApt.Duration : info.Interval.Duration;
			bool isAppointmentAllDay = modifiedApt.LongerThanADay;
			if (isAppointmentAllDay != isAllDay) {
				TimeInterval inter = new TimeInterval();
				inter.Start = start;
				if (isAllDay)
					duration = DevExpress.XtraScheduler.Native.DateTimeHelper.ZeroSpan;
				inter.AllDay = isAllDay;
				inter.Duration = duration;
				if (!IsConflictResolved(modifiedApt, inter, info.Resource))
					return;
				modifiedApt.Start = inter.Start;
				modifiedApt.AllDay = inter.AllDay;
				modifiedApt.Duration = duration;
			}
			else {
				TimeInterval newInterval = new TimeInterval(modifiedApt.Start + (start - fStart), modifiedApt.Duration);
				newInterval.AllDay = modifiedApt.AllDay;
				if (!IsConflictResolved(modifiedApt, newInterval, info.Resource))
					return;
				modifiedApt.Start = newInterval.Start;
			}
			CommitAptResource(modifiedApt, info.Resource, newApts, deletedApts);
		}
		#endregion
		/// <summary>
		/// Same kind: only the start shifts. Otherwise the clone snaps to the hovered interval,
		/// taking the target's all-day flag.
		/// </summary>
		void InitializeAppointmentInterval(Appointment apt, DateTime newStart, bool longTimeApt, TimeInterval interval) {
			if (apt.LongerThanADay == longTimeApt) {
				apt.Interval.Start = newStart;
				return;
			}
			apt.Interval.AllDay = longTimeApt;
			apt.Interval.Start = interval.Start;
			apt.Interval.End = interval.End;
		}
		#region HandleDragOver
		/// <summary>
		/// Auto-scroll runs after the base preview so scrolling reacts to the same hit.
		/// </summary>
		protected override void HandleDragOver(System.Windows.Forms.DragEventArgs e, SchedulerHitInfo info) {
			base.HandleDragOver(e, info);
			if (autoScrollHelper != null)
				autoScrollHelper.HandleMouseMove(info);
		}
		#endregion
	}
	#endregion
}
