/*
 * The base of the input states that an InputHandler switches between. A state receives the mouse,
 * keyboard and drag events of the view, asks the view info what lies under the mouse, and hands
 * the handler over to another state through ChangeState. CreateInstance picks the day view
 * variants of the selection, drag and resize states when the handler belongs to a day view.
 * SchedulerStateData holds what the states of one handler share.
 */
#region Using Directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerStateType
	public enum SchedulerStateType {
		Normal,
		CellSelection,
		ColumnSelection,
		AppointmentDrag,
		AppointmentResize
	}
	#endregion
	#region SchedulerStateData
	public class SchedulerStateData {
		AppointmentHitInfo appointmentHitInfo = new AppointmentHitInfo();
		SchedulerHitInfo hitInfo;
		SchedulerHitInfo contextMenuHitInfo;
		bool shouldSelectCells = true;
		/// <summary>
		/// The view info a selection started from, keyed by the selection state type.
		/// </summary>
		readonly Hashtable selectionStartHT = new Hashtable();
		public AppointmentHitInfo AppointmentHitInfo { get { return appointmentHitInfo; } set { appointmentHitInfo = value; } }
		public SchedulerHitInfo HitInfo { get { return hitInfo; } set { hitInfo = value; } }
		/// <summary>
		/// The hit under the point where the last context menu opened; its commands act on it.
		/// </summary>
		public SchedulerHitInfo ContextMenuHitInfo { get { return contextMenuHitInfo; } set { contextMenuHitInfo = value; } }
		public bool ShouldSelectCells { get { return shouldSelectCells; } set { shouldSelectCells = value; } }
		public Hashtable SelectionStartHT { get { return selectionStartHT; } }
	}
	#endregion
	#region SchedulerState
	public abstract class SchedulerState {
		readonly InputHandler handler;
		protected SchedulerState(InputHandler handler) {
			this.handler = handler;
		}
		#region Properties
		protected internal InputHandler Handler { get { return handler; } }
		public SchedulerControl SchedulerControl { get { return handler.Control; } }
		public SchedulerViewBase View { get { return handler.View; } }
		public SchedulerViewInfoBase ViewInfo { get { return handler.View.ViewInfo; } }
		public abstract SchedulerStateType Type { get; }
		#endregion
		public static SchedulerState CreateInstance(SchedulerStateType type, InputHandler handler) {
			bool daysView = handler.View is DayView;
			switch (type) {
				case SchedulerStateType.CellSelection:
					if (daysView)
						return new DaysViewCellSelectionViewState(handler);
					return new CellSelectionViewState(handler);
				case SchedulerStateType.ColumnSelection:
					return new ColumnSelectionState(handler);
				case SchedulerStateType.AppointmentDrag:
					if (daysView)
						return new DaysViewAppointmentDragState(handler);
					return new AppointmentDragState(handler);
				case SchedulerStateType.AppointmentResize:
					if (daysView)
						return new DaysViewAppointmentResizeState(handler);
					return new AppointmentResizeState(handler);
				default:
					return new NormalViewState(handler);
			}
		}
		public virtual void Initialize() {
		}
		/// <summary>
		/// Called when the handler leaves this state; commit tells whether the work of the state is
		/// kept or undone.
		/// </summary>
		public virtual void Finalize(bool commit) {
		}
		public virtual void Dispose() {
		}
		/// <summary>
		/// The layout under the mouse, without the appointments: a selection, drag or resize works
		/// with the cells. The normal state also hits appointments.
		/// </summary>
		public virtual SchedulerHitInfo CalcHitInfo(MouseEventArgs e) {
			SchedulerHitInfo info = ViewInfo.CalcHitInfo(new Point(e.X, e.Y), true);
			info.MouseArgs = e;
			return info;
		}
		protected void ChangeState(SchedulerStateType type, bool commit) {
			Handler.ChangeState(type, commit);
		}
		/// <summary>
		/// Enters a selection state and selects from the view info the selection started at up to
		/// the given one.
		/// </summary>
		protected void ChangeStateToSelection(SchedulerStateType type, SelectableIntervalViewInfo viewInfo) {
			SchedulerState state = Handler.ChangeState(type, true);
			state.ChangeSelection(viewInfo, type);
		}
		protected void ChangeSelection(SelectableIntervalViewInfo viewInfo, SchedulerStateType type) {
			SelectableIntervalViewInfo start = Handler.Data.SelectionStartHT[type] as SelectableIntervalViewInfo;
			if (start == null)
				start = viewInfo;
			DateTime from = start.Interval.Start < viewInfo.Interval.Start ? start.Interval.Start : viewInfo.Interval.Start;
			DateTime to = start.Interval.End > viewInfo.Interval.End ? start.Interval.End : viewInfo.Interval.End;
			TimeInterval interval = new TimeInterval(from, to);
			ViewInfo.SelectedAppointments.Clear();
			Handler.SetViewSelection(interval, start.Resource);
		}
		#region Handle methods
		public virtual void HandleMouseDown(MouseEventArgs e) {
		}
		public virtual void HandleMouseMove(MouseEventArgs e) {
		}
		public virtual void HandleMouseUp(MouseEventArgs e) {
		}
		public virtual void HandleMouseDoubleClick(MouseEventArgs e) {
		}
		public virtual void HandleMouseWheel(MouseEventArgs e) {
		}
		public virtual void HandleKeyDown(KeyEventArgs e) {
		}
		public virtual void HandleKeyPress(KeyPressEventArgs e) {
		}
		public virtual void HandleKeyUp(KeyEventArgs e) {
		}
		/// <summary>
		/// Appointments dragged from this view put the handler into the drag state, which then
		/// follows the drag; other data is refused.
		/// </summary>
		public void HandleDragEnter(DragEventArgs e) {
			if (!SchedulerUtils.IsSchedulerDragData(e.Data) || Handler.Data.AppointmentHitInfo.Appointment == null) {
				e.Effect = DragDropEffects.None;
				return;
			}
			Handler.ChangeState(SchedulerStateType.AppointmentDrag, false).HandleDragOver(e);
		}
		public virtual void HandleDragOver(DragEventArgs e) {
		}
		public virtual void HandleDragDrop(DragEventArgs e) {
		}
		public virtual void HandleDragLeave(EventArgs e) {
		}
		public virtual void HandleQueryContinueDrag(QueryContinueDragEventArgs qcdevent) {
		}
		#endregion
	}
	#endregion
}
