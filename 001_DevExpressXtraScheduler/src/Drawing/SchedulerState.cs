/*
 * Holds the input states for resizing an appointment and for drag-selecting cells or day-column
 * headers, plus a timer helper that scrolls a day view while the pointer rests on its first or
 * last visible row. A resize reads its starting hit from the handler's shared data. It redraws a
 * clone as the pointer moves, and on left mouse up it commits if the pointer is over a valid hit,
 * while Escape returns to Normal without committing. The two selection states hand over to each
 * other as the pointer crosses between cells and headers, and any mouse up commits the selection.
 * The day-view variants feed each mouse move to the scroll helper.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Native;

#endregion
namespace DevExpress.XtraScheduler.Drawing {
	#region AppointmentResizeState class
	public class AppointmentResizeState : AppointmentStateBase {
		/// <summary>
		/// True when the grabbed border is the start, so the start moves and the end stays fixed.
		/// </summary>
		bool changeStart = false;
		/// <summary>
		/// The last hit for which clones were drawn, used to skip moves that would redraw the same
		/// result.
		/// </summary>
		protected SchedulerHitInfo lastMouseMoveHit = null;
	
		public AppointmentResizeState(InputHandler handler)
			: base(handler) {
		}
	
		public sealed override SchedulerStateType Type { get { return SchedulerStateType.AppointmentResize; } }
	
		public override void Initialize() {
			AppointmentHitInfo dataAptHit = Handler.Data.AppointmentHitInfo;
			AppointmentViewInfo dataAptVi = dataAptHit.AppointmentViewInfo;
			Point pt = new Point(dataAptHit.HitInfo.MouseArgs.X, dataAptHit.HitInfo.MouseArgs.Y);
			changeStart = (dataAptVi.GetResizingBorder(pt) & AppointmentViewInfoBorders.Start) != 0;
			fModifiedApts.Clear();
			fModifiedApts.Add(dataAptVi.Appointment);
			// The start anchor is set to the edge that stays fixed.
			fStart = changeStart ? dataAptVi.Interval.End : dataAptVi.Interval.Start;
			SchedulerHitInfo hitInfo = CalcHitInfo(dataAptHit.HitInfo.MouseArgs);
			ShowClones(hitInfo);
		}
		public override void HandleMouseMove(MouseEventArgs e) {
			SchedulerHitInfo hitInfo = CalcHitInfo(e);
			HandleMouseMove(hitInfo);
		}
		/// <summary>
		/// Hits that are invalid are ignored and not remembered, so returning to the previous valid
		/// spot will not redraw.
		/// </summary>
		protected virtual void HandleMouseMove(SchedulerHitInfo info) {
			if (IsSameAsLastHit(info))
				return;
			if (IsValidHitPoint( info.HitTest) ) {
				ShowClones(info);
				lastMouseMoveHit = info;
			}
		}
		bool IsSameAsLastHit(SchedulerHitInfo info) {
			return lastMouseMoveHit != null && 
				info.HitTest == lastMouseMoveHit.HitTest && 
				info.ViewInfo == lastMouseMoveHit.ViewInfo;
		}
		public override void HandleMouseUp(MouseEventArgs e) {
			SchedulerHitInfo hitInfo = CalcHitInfo(e);
			// The hit is recorded for any button, but only a left-button release ends the resize.
			mouseUpHit = hitInfo;
			if ((e.Button & MouseButtons.Left) == 0)
				return;
			ChangeState(SchedulerStateType.Normal, IsValidHitPoint(hitInfo.HitTest));
		}
		public override void HandleKeyDown(KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape)
				ChangeState(SchedulerStateType.Normal, false);
		}
		protected override AppointmentBaseCollection CreateClones(SchedulerHitInfo info) {
			AppointmentBaseCollection collection = new AppointmentBaseCollection();
			Appointment clone = CreateAppointment();
			clone.CopyFrom(fModifiedApts[0]);
			// The dragged edge snaps to the start or end of the cell interval under the pointer.
			// The original is excluded from layout so that only the clone is drawn.
			DateTime newInterval = changeStart ? info.ViewInfo.Interval.Start : info.ViewInfo.Interval.End;
			InitAppointmentInterval(clone, newInterval);
			clone.CanDrop = IsConflictResolved(clone, fModifiedApts[0], false);
			collection.Add(clone);
			fModifiedApts[0].ExcludeFromLayout = true;
			return collection;
		}
		/// <summary>
		/// Clamps so that the interval never inverts. Dragging the start past the end gives a
		/// zero-length interval at the end, and likewise for the end.
		/// </summary>
		void InitAppointmentInterval(Appointment apt, DateTime val) {
			if (changeStart) {
				apt.Interval.Start = val < apt.End ? val : apt.End;
				apt.Interval.End = fModifiedApts[0].End;
			}
			else
				apt.Interval.End = val > apt.Start ? val : apt.Start;
		}
		/// <summary>
		/// Applies the clone's times only if the conflict check still passes. BeginUpdate and
		/// EndUpdate wrap both assignments, and the finally block ends the update even if an
		/// assignment throws.
		/// </summary>
		protected override void CommitAppointmentChanges(Appointment modifiedApt, AppointmentCommitInfo info, AppointmentBaseCollection newApts, AppointmentBaseCollection deletedApts) {
			Appointment custom = fModifiedApts[0];
			Appointment clone = ViewInfo.ModifiedAppointments[0];
			if (!IsConflictResolved(clone, custom, false))
				return;
			custom.BeginUpdate();
			try {
				custom.Start = clone.Start;
				custom.End = clone.End;
			} finally {
				custom.EndUpdate();
			}
		}
	}
	#endregion
	#region DaysViewAppointmentResizeState class
	public class DaysViewAppointmentResizeState : AppointmentResizeState {
		DaysViewDragAutoScrollHelper autoScrollHelper;
		public DaysViewAppointmentResizeState(InputHandler handler)
			: base(handler) {
			// The cast requires the view to be a DayView; any other view throws
			// InvalidCastException here.
			this.autoScrollHelper = new DaysViewDragAutoScrollHelper((DayView)View, this.SchedulerControl.DateTimeScrollBar);
		}
		public override void Dispose() {
			if (autoScrollHelper != null)
			{
				autoScrollHelper.Dispose();
				autoScrollHelper = null;
			}
		}
		/// <summary>
		/// Clones are updated before auto-scroll, so a scroll tick replays a move that has already
		/// been handled.
		/// </summary>
		protected override void HandleMouseMove(SchedulerHitInfo info) {
			base.HandleMouseMove(info);
			if (autoScrollHelper != null)
				autoScrollHelper.HandleMouseMove(info);
		}
	}
	#endregion
	#region SelectionViewState (abstract class)
	public abstract class SelectionViewState : SchedulerState {
		public SelectionViewState(InputHandler handler) : base(handler) {}
		/// <summary>
		/// Any button release ends the selection and commits it.
		/// </summary>
		public override void HandleMouseUp(MouseEventArgs e) {
			ChangeState(SchedulerStateType.Normal, true);
		}
		protected void ChangeSelection(SelectableIntervalViewInfo vi) { 
			ChangeSelection(vi, this.Type); 
		} 
		#region HandleMouseDoubleClick
		public override void HandleMouseDoubleClick(MouseEventArgs e) {
			SchedulerHitInfo hitInfo = CalcHitInfo(e);
			if (hitInfo.HitTest == SchedulerHitTest.DaysViewDataHeader || hitInfo.HitTest == SchedulerHitTest.Cell)
				this.SchedulerControl.CreateNewAppointment();
		}
		#endregion
	}
	#endregion
	#region class ColumnSelectionState : SelectionViewState
	public class ColumnSelectionState : SelectionViewState {
		public ColumnSelectionState(InputHandler handler) : base(handler) {}
		public sealed override SchedulerStateType Type { get { return SchedulerStateType.ColumnSelection; } }
		/// <summary>
		/// Moving into a cell switches to cell selection and sets ShouldSelectCells. Moving over a
		/// header extends the column selection.
		/// </summary>
		public override void HandleMouseMove(MouseEventArgs e) {
			SchedulerHitInfo hitInfo = CalcHitInfo(e);
			if (hitInfo.HitTest == SchedulerHitTest.Cell) {
				Handler.Data.ShouldSelectCells = true;
				ChangeStateToSelection(SchedulerStateType.CellSelection, hitInfo.ViewInfo);
			}
			else if (hitInfo.HitTest == SchedulerHitTest.DaysViewDataHeader) {
				ChangeSelection(hitInfo.ViewInfo);
			}
		}
	}
	#endregion
	#region CellSelectionViewState : SelectionViewState
	public class CellSelectionViewState : SelectionViewState {
		public CellSelectionViewState(InputHandler handler) : base(handler) {}
		public sealed override SchedulerStateType Type { get { return SchedulerStateType.CellSelection; } }
		/// <summary>
		/// Moving onto a header switches back to column selection and clears ShouldSelectCells.
		/// </summary>
		public override void HandleMouseMove(MouseEventArgs e) {
			SchedulerHitInfo hitInfo = CalcHitInfo(e);
			if (hitInfo.HitTest == SchedulerHitTest.DaysViewDataHeader) {
				Handler.Data.ShouldSelectCells = false;
				ChangeStateToSelection(SchedulerStateType.ColumnSelection, hitInfo.ViewInfo);
			}
			else if (hitInfo.HitTest == SchedulerHitTest.Cell) {
				ChangeSelection(hitInfo.ViewInfo);
			}
		}
	}
	#endregion
	#region DaysViewDragAutoScrollHelper
	public class DaysViewDragAutoScrollHelper : IDisposable {
		System.Windows.Forms.Timer timer;
		bool scrollUp;
		bool scrollDown;
		ScrollBarBase dateTimeScrollBar;
		MouseEventArgs mouseEventArgs;
		DayView view;
		public DaysViewDragAutoScrollHelper(DayView view, ScrollBarBase dateTimeScrollBar) {
			this.view = view;
			this.dateTimeScrollBar = dateTimeScrollBar;
		}
		#region IDisposable Members
		public void Dispose() {
			DeleteTimer();
		}
		#endregion
		/// <summary>
		/// Creates one 100 ms timer. Calls made while it exists do nothing.
		/// </summary>
		public void RunTimer() {
			if (timer == null)
			{
				this.timer = new System.Windows.Forms.Timer();
				this.timer.Interval = 100;
				this.timer.Tick += new EventHandler(OnTimerTick);
				this.timer.Enabled = true;
			}
		}
		public void DeleteTimer() {
			if (timer != null) {
				this.timer.Enabled = false;
				this.timer.Tick -= new EventHandler(OnTimerTick);
				this.timer.Dispose();
				this.timer = null;
			}
		}
		/// <summary>
		/// Each tick moves the scrollbar one step and replays the stored mouse args to the view, so
		/// the selection or resize follows the scroll.
		/// </summary>
		void OnTimerTick(object sender, EventArgs e) {
			if (scrollUp)
				this.dateTimeScrollBar.Value -= 1;
			if (scrollDown)
				this.dateTimeScrollBar.Value += 1;
			view.OnMouseMove(mouseEventArgs);
		}
		/// <summary>
		/// Stops unless the pointer is over a day-view cell, the scrollbar is visible and more than
		/// one row is visible.
		/// </summary>
		public void HandleMouseMove(SchedulerHitInfo info) {
			DayViewCell cell = info.ViewInfo as DayViewCell;
			if (cell == null || !dateTimeScrollBar.Visible) {
				DeleteTimer();
				return;
			}				
			DayViewRowCollection rows = cell.Column.ViewInfo.VisibleRows;
			int rowsCount = rows.Count;
			if (rowsCount <= 1) {
				DeleteTimer();
				return;
			}
			// Scrolls up when the cell is in the first visible row, the scrollbar is above its
			// minimum, and the pointer has not moved down since the stored args. Scrolling down
			// mirrors this on the last row. The args are stored only while scrolling.
			scrollUp = rows[0].Bounds.Top == cell.Bounds.Top && dateTimeScrollBar.Value > dateTimeScrollBar.Minimum && (mouseEventArgs == null || !(info.MouseArgs.Y > mouseEventArgs.Y));
			scrollDown = rows[rowsCount - 1].Bounds.Top == cell.Bounds.Top && dateTimeScrollBar.Value < dateTimeScrollBar.Maximum && (mouseEventArgs == null || !(info.MouseArgs.Y < mouseEventArgs.Y));
			if (scrollUp || scrollDown) {
				mouseEventArgs = info.MouseArgs;
				RunTimer();
			}
			else
				DeleteTimer();
		}
	}
	#endregion
	#region DaysViewCellSelectionViewState
	public class DaysViewCellSelectionViewState : CellSelectionViewState {
		DaysViewDragAutoScrollHelper autoScrollHelper;
		public DaysViewCellSelectionViewState(InputHandler handler)
			: base(handler) {
			this.autoScrollHelper = new DaysViewDragAutoScrollHelper((DayView)View, this.SchedulerControl.DateTimeScrollBar);
		}
		/// <summary>
		/// Disposing also turns off in-place editing.
		/// </summary>
		public override void Dispose() {
			if (autoScrollHelper != null) {
				autoScrollHelper.Dispose();
				autoScrollHelper = null;
			}
			Handler.ChangeEditing(false);
		}
		public override void HandleMouseMove(MouseEventArgs e) {
			base.HandleMouseMove(e);
			// The base class updates the selection first; hit-testing again here gives the scroll
			// helper the current position.
			SchedulerHitInfo hitInfo = CalcHitInfo(e);
			if (autoScrollHelper != null)
				autoScrollHelper.HandleMouseMove(hitInfo);
		}
	}
	#endregion
}
