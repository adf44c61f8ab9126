/*
 * Routes mouse, keyboard and drag-and-drop events from the scheduler control to whichever
 * SchedulerState object is current, and swaps that object through ChangeState as gestures begin
 * and end. All states see one SchedulerStateData instance through the handler. The last
 * appointment drag state is kept after it stops being current, so a drop from outside the control
 * can still commit through it. The file also holds the objects that carry drop and drag details.
 * It holds calculators that give each appointment view info a stacking index so that overlapping
 * appointments of one resource get distinct slots. It ends with the base classes that build and
 * size appointment view infos.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region InputHandler
	public class InputHandler : IDisposable {
		SchedulerViewBase view;
		SchedulerState state;
		SchedulerStateData data;
		/// <summary>
		/// Set each time ChangeState enters a drag state and never cleared on leaving it, so
		/// DoExternalDrop can commit after the drag gesture has ended; disposed in Dispose.
		/// </summary>
		AppointmentDragState lastDragState;
		AppointmentCommitInfo dropCommitInfo;
		/// <summary>
		/// Updated only on mouse down and mouse up, not on move, so during a move it still holds
		/// the button of the last press or release.
		/// </summary>
		MouseButtons lastMouseButtons = MouseButtons.None;

		public InputHandler(SchedulerViewBase view) {
			this.view = view;
			this.data = new SchedulerStateData();
			// The handler always starts in the Normal state; the data object is created first so
			// it exists before any state runs.
			this.state = SchedulerState.CreateInstance(SchedulerStateType.Normal, this);
		}

		#region Access
		protected internal SchedulerViewBase View { get { return view; } }
		protected internal SchedulerControl Control { get { return view.Control; } }
		protected internal SchedulerState State { get { return state; } }
		protected internal MouseButtons LastMouseButtons { get { return lastMouseButtons; } }
		protected internal AppointmentDragState LastDragState { get { return lastDragState; } }
		protected internal AppointmentCommitInfo DropCommitInfo { get { return dropCommitInfo; } }
		public SchedulerStateData Data { get { return data; } }
		#endregion

		/// <summary>
		/// True only for the content, move-edge and resize-edge hits of an appointment; every other
		/// hit kind, including None, gives false.
		/// </summary>
		public static bool IsAppointmentHit(SchedulerHitTest type) {
			switch (type) {
				case SchedulerHitTest.AppointmentContent:
				case SchedulerHitTest.AppointmentMoveEdge:
				case SchedulerHitTest.AppointmentResizingEdge:
					return true;
			}
			return false;
		}
		public void Dispose() {
			if (state != null)
				state.Dispose();
			if (lastDragState != null)
				lastDragState.Dispose();
		}
		#region ChangeState
		/// <summary>
		/// Same type returns the current state untouched, with no finalize and no re-initialize.
		/// Otherwise the old state is finalized (committing only if commit is true) and disposed.
		/// If either call throws, a fresh Normal state is installed before rethrowing, so the
		/// handler never keeps a disposed state. The new state is assigned before Initialize runs,
		/// so code inside Initialize already sees it as Handler.State.
		/// </summary>
		protected internal SchedulerState ChangeState(SchedulerStateType type, bool commit) {
			if (this.State.Type == type)
				return this.State;
			try {
				this.State.Finalize(commit);
				this.State.Dispose();
			} catch (Exception e) {
				this.state = SchedulerState.CreateInstance(SchedulerStateType.Normal, this);
				throw e;
			}
			this.state = SchedulerState.CreateInstance(type, this);
			if (this.State is AppointmentDragState)
				this.lastDragState = (AppointmentDragState)this.State;
			this.State.Initialize();
			return this.State;
		}
		#endregion
		#region StartDragDrop
		/// <summary>
		/// Does nothing without a window handle or with no selected appointment. The drag payload
		/// wraps the hit info stored in shared data.
		/// </summary>
		protected internal void StartDragDrop() {
			if (!Control.IsHandleCreated || View.ViewInfo.SelectedAppointments.Count <= 0)
				return;
			SchedulerDragData data = CreateDragData(Data.AppointmentHitInfo.Appointment.Start);
			if (data != null) {
				IDataObject dataObject = new DataObject(data);
				// WinForms DoDragDrop blocks until the drag ends, so the return to Normal below
				// runs only after the drop or cancel.
				Control.DoDragDrop(dataObject, DragDropEffects.All);
				ChangeState(SchedulerStateType.Normal, false);
			}
		}
		#endregion
		#region DoExternalDrop
		/// <summary>
		/// A no-op until some drag state has been entered, because the drop time is taken from that
		/// state. After the drop, the view scrolls to the drop time if that time lies outside every
		/// visible interval.
		/// </summary>
		protected internal void DoExternalDrop(SchedulerDragData data, DateTime dropDate, bool popupMenu) {
			if(lastDragState == null)
				return;
			AppointmentCommitInfo dropCommitInfo = CreateAppointmentCommitInfo(dropDate);
			if (popupMenu)
				DoDropWithContextMenu(dropCommitInfo);
			else
				DoDropOnDate(data, dropCommitInfo);
			if (!dropCommitInfo.Interval.IntersectsWithExcludingBounds(View.ViewInfo.VisibleIntervals))
				Control.Start = dropCommitInfo.Interval.Start;
		}
		AppointmentCommitInfo CreateAppointmentCommitInfo(DateTime dropDate) {
			// Keeps the time of day where the drag started and swaps in the drop date. A drag that
			// started at 09:30 and is dropped on another day gives that day at 09:30, with zero
			// duration. The resource is empty, the hit is None, and the external flag is set.
			TimeInterval interval = new TimeInterval(dropDate.Date + lastDragState.Start.TimeOfDay, TimeSpan.Zero);
			return new AppointmentCommitInfo(interval, Resource.Empty, SchedulerHitTest.None, true);
		}
		/// <summary>
		/// Stores the commit info so it can be read back through DropCommitInfo while the menu is
		/// open. The menu opens at the current cursor position converted to client coordinates.
		/// </summary>
		protected internal void DoDropWithContextMenu(AppointmentCommitInfo dropCommitInfo) {	
			this.dropCommitInfo = dropCommitInfo;
			Point pos = Control.PointToClient(System.Windows.Forms.Control.MousePosition);
			Control.OnContextMenu(pos);
		}
		void DoDropOnDate(SchedulerDragData data, AppointmentCommitInfo dropCommitInfo) {
			lastDragState.CommitChanges(dropCommitInfo);
		}
		SchedulerDragData CreateDragData(DateTime dragStart) {
			return new SchedulerDragData(Data.AppointmentHitInfo, dragStart);
		}
		#endregion
		#region SetViewSelection
		protected internal void SetViewSelection(TimeInterval interval, Resource resource) {
			View.SetSelection(interval, resource);
		}
		#endregion
		#region ChangeEditing
		protected internal void ChangeEditing(bool activate) {
			View.Control.UpdateEditController(activate);
		}
		protected internal bool IsEditingActivated() {
			return View.Control.IsInplaceEditingActivated();
		}
		#endregion
		#region Calendar GUI
		/// <summary>
		/// A DayView steps vertically by its time scale; every other view steps by one day.
		/// </summary>
		public TimeSpan GetVerticalSelectionOffset() {
			if (!(View is DayView))
				return DateTimeHelper.DaySpan;
			return ((DayView)View).TimeScale;
		}
		public TimeSpan GetHorizontalSelectionOffset() {
			return DateTimeHelper.DaySpan;
		}
		#endregion
		#region HandleXXX
		#region HandleMouseDown
		/// <summary>
		/// The button is recorded before delegating, so the state can read LastMouseButtons for the
		/// current press.
		/// </summary>
		public void HandleMouseDown(MouseEventArgs e) {
			this.lastMouseButtons = e.Button;
			this.State.HandleMouseDown(e);
		}
		#endregion
		#region HandleMouseMove
		public void HandleMouseMove(MouseEventArgs e) {
			this.State.HandleMouseMove(e);
		}
		#endregion
		#region HandleMouseUp
		public void HandleMouseUp(MouseEventArgs e) {
			this.lastMouseButtons = e.Button;
			this.State.HandleMouseUp(e);
		}
		#endregion
		#region HandleMouseDoubleClick
		/// <summary>
		/// The state that was current when the double click arrived handles it, even though
		/// ChangeState has already finalized it without committing and disposed it. If that state
		/// was Normal, ChangeState returns it unchanged.
		/// </summary>
		public void HandleMouseDoubleClick(MouseEventArgs e) {
			SchedulerState currentState = State;
			ChangeState(SchedulerStateType.Normal, false);
			currentState.HandleMouseDoubleClick(e);
		}
		#endregion
		#region HandleMouseWheel
		public void HandleMouseWheel(MouseEventArgs e) {
			this.State.HandleMouseWheel(e);
		}
		#endregion
		#region HandleKeyDown
		public void HandleKeyDown(KeyEventArgs e) {
			this.State.HandleKeyDown(e);
		}
		#endregion
		#region HandleKeyPress
		public void HandleKeyPress(KeyPressEventArgs e) {
			this.State.HandleKeyPress(e);
		}
		#endregion
		#region HandleKeyUp
		public void HandleKeyUp(KeyEventArgs e) {
			this.State.HandleKeyUp(e);
		}
		#endregion
		#region HandleDragEnter
		public void HandleDragEnter(DragEventArgs e) {
			this.State.HandleDragEnter(e);
		}
		#endregion
		#region HandleDragOver
		public void HandleDragOver(DragEventArgs e) {
			this.State.HandleDragOver(e);
		}
		#endregion
		#region HandleDragDrop
		public void HandleDragDrop(DragEventArgs e) {
			this.State.HandleDragDrop(e);
		}
		#endregion
		#region HandleDragLeave
		public void HandleDragLeave(EventArgs e) {
			this.State.HandleDragLeave(e);
		}
		#endregion
		#region HandleQueryContinueDrag
		public void HandleQueryContinueDrag(QueryContinueDragEventArgs qcdevent) {
			this.State.HandleQueryContinueDrag(qcdevent);
		}
		#endregion
		#endregion
		#region UpdateContextMenuHit
		/// <summary>
		/// Hit-tests the point as if it were a single left click and stores the result in shared
		/// data.
		/// </summary>
		public void UpdateContextMenuHit(Point pt) {
			MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 1);
			this.Data.ContextMenuHitInfo = this.State.CalcHitInfo(args);
		}
		public void ResetContextMenuHit() {
			this.Data.ContextMenuHitInfo = null;
		}
		#endregion
	}
	#endregion
	#region AppointmentCommitInfo
	/// <summary>
	/// Fixed after construction: the interval, resource and hit kind a change is committed to.
	/// ExternalCommit marks commits built for drops from outside the control.
	/// </summary>
	public class AppointmentCommitInfo {
		bool externalCommit;
		TimeInterval interval = TimeInterval.Empty;
		Resource resource = Resource.Empty;
		SchedulerHitTest hitTest = SchedulerHitTest.None;
		public AppointmentCommitInfo(TimeInterval interval, Resource resource, SchedulerHitTest hitTest, bool externalCommit) {
			this.interval = interval;
			this.resource = resource;
			this.hitTest = hitTest;
			this.externalCommit = externalCommit;
		}
		public TimeInterval Interval { get { return interval; } }
		public Resource Resource { get { return resource; } }
		public SchedulerHitTest HitTest { get { return hitTest; } }
		public bool ExternalCommit { get { return externalCommit; } }
	}
	#endregion
	#region SchedulerDragData
	public class SchedulerDragData {
		AppointmentHitInfo info;
		public SchedulerDragData(AppointmentHitInfo info, DateTime start) {
			this.info = info;
		}
		public AppointmentHitInfo AppointmentHitInfo { get { return info; } }
	}
	#endregion
	#region AppointmentIndexesCalculator
	/// <summary>
	/// Holds one busy-index set per time slot, each slot being an interval plus a resource. An
	/// appointment gets the lowest index that is free in every slot it overlaps for its resource,
	/// and that index is then marked busy in those slots. Earlier items in the source therefore get
	/// lower indexes.
	/// </summary>
	public class AppointmentIndexesCalculator : CollectionBase {
		Resource resource;
		SchedulerViewInfoBase viewInfoBase;
		/// <summary>
		/// Starts at 1 so index 0 is always probed. Afterwards it is one more than the highest
		/// index marked busy.
		/// </summary>
		int maxIndex = 1;
		public AppointmentIndexesCalculator(SchedulerViewInfoBase viewInfoBase, Resource resource) {
			this.viewInfoBase = viewInfoBase;
			this.resource = resource;
		}
		IntervalBusyIndexesCollection this[int index] { get { return (IntervalBusyIndexesCollection)List[index]; } }
		#region Add
		/// <summary>
		/// Contains uses Equals, which the slot type does not override, so only the same instance
		/// counts as a duplicate.
		/// </summary>
		protected int Add(IntervalBusyIndexesCollection obj) {
			if (!List.Contains(obj))
				return List.Add(obj);
			return List.IndexOf(obj);
		}
		#endregion
		#region MakeIndexBusy
		/// <summary>
		/// Marks the index in every slot that overlaps the interval (touching ends do not count)
		/// and matches the resource. maxIndex grows only if at least one slot matched.
		/// </summary>
		void MakeIndexBusy(int index, TimeInterval interval, Resource res) {
			for (int i = 0; i < Count; i++)
				if (interval.IntersectsWithExcludingBounds(this[i].Interval) && Resource.MatchIds(res, this[i].Resource)) {
					this[i].Add(index);
					maxIndex = Math.Max(maxIndex, index + 1);
				}
		}
		#endregion
		#region CalcMaxIndex
		protected int CalcMaxIndex() {
			return maxIndex;
		}
		#endregion
		#region IsAvailableIndex
		/// <summary>
		/// An index is free unless a slot with a matching resource overlaps the interval and
		/// already lists it.
		/// </summary>
		protected bool IsAvailableIndex(int index, TimeInterval interval, Resource res) {
			for (int i = 0; i < Count; i++) {
				IntervalBusyIndexesCollection collection = this[i];
				if (!Resource.MatchIds(res, collection.Resource))
					continue;
				if (collection.Interval.IntersectsWithExcludingBounds(interval))
					if (collection.IsBusyIndex(index)) return false;
			}
			return true;
		}
		#endregion
		#region FindMinimalAvailableIndex
		/// <summary>
		/// Probes from 0 up to maxIndex-1. If all of them are busy it returns maxIndex, which opens
		/// a new level. With levels 0 and 1 busy and maxIndex 2, the result is 2.
		/// </summary>
		int FindMinimalAvailableIndex(TimeInterval interval, Resource res) {
			int count = CalcMaxIndex();
			for (int index = 0; index < count; index++)
				if (IsAvailableIndex(index, interval, res)) return index;
			return count;
		}
		#endregion
		#region Calc
		public virtual void Calc(AppointmentViewInfoCollection source, AppointmentViewInfoCollection target) {
			int sourceCount = source.Count;
			for (int i = 0; i < sourceCount; i++) {
				AppointmentViewInfo viewInfo = source[i];
				// Only an appointment no longer than a day whose shown interval runs into the next
				// day may be split. The index of each item goes into its view info.
				if (!viewInfo.Appointment.LongerThanADay && viewInfo.Interval.ContinuesToNextDay) 
					ArrangeWithPossibleSplitting(i, source, target);
				else
					if (viewInfo.TopMost) viewInfo.Index = 0;
					else {
						int minAvailableIndex = FindMinimalAvailableIndex(viewInfo.Interval, viewInfo.Resource);
						viewInfo.Index = minAvailableIndex;
						MakeIndexBusy(minAvailableIndex, viewInfo.Interval, viewInfo.Resource);
					}
			}
		}
		#endregion
		#region ArrangeWithPossibleSplitting
		/// <summary>
		/// Cuts the interval at midnight of its end day. 22:00 to 02:00 the next day gives a top
		/// part of 22:00 to 00:00 and a bottom part of 00:00 to 02:00. Both parts are probed for
		/// their own lowest free index.
		/// </summary>
		void ArrangeWithPossibleSplitting(int i, AppointmentViewInfoCollection source, AppointmentViewInfoCollection target) {
			AppointmentViewInfo sourceVi = source[i];
			TimeInterval topInterval = new TimeInterval(sourceVi.Interval.Start, sourceVi.Interval.End.Date);
			TimeInterval bottomInterval = new TimeInterval(sourceVi.Interval.End.Date, sourceVi.Interval.End);
			int topAvailableIndex = FindMinimalAvailableIndex(topInterval, sourceVi.Resource);
			int bottomAvailableIndex = FindMinimalAvailableIndex(bottomInterval, sourceVi.Resource);
			// It splits only when both parts have length and their free indexes differ. An
			// interval ending exactly at midnight has an empty bottom part and stays whole.
			if (topInterval.Duration > TimeSpan.Zero && bottomInterval.Duration > TimeSpan.Zero && topAvailableIndex != bottomAvailableIndex) {
				Rectangle[] rects = RectUtils.SplitHorizontally(sourceVi.Bounds, 2);
				AppointmentViewInfo newVi = AppointmentViewInfo.CreateInstance(
					viewInfoBase, sourceVi.Appointment, 
					sourceVi.Resource, 
					sourceVi.Bounds, topInterval);
				// The new top part goes into the target at position i. The existing item becomes
				// the bottom part, so the top keeps the start border and the bottom keeps the end
				// border.
				target.Insert(i, newVi);
				newVi.Bounds = rects[0];
				newVi.StartBorder = sourceVi.StartBorder;
				newVi.EndBorder = false;
				sourceVi.Interval = bottomInterval;
				sourceVi.Bounds = rects[1];
				sourceVi.StartBorder = false;
				if (sourceVi.TopMost) {
					newVi.Index = 0;
					sourceVi.Index = 0;
				}
				else {
					newVi.Index = topAvailableIndex;
					sourceVi.Index = bottomAvailableIndex;
					MakeIndexBusy(topAvailableIndex, topInterval, sourceVi.Resource);
					MakeIndexBusy(bottomAvailableIndex, bottomInterval, sourceVi.Resource);
				}
			}
			else {
				if (sourceVi.TopMost) {
					sourceVi.Index = 0;
					return;
				}
				// Unsplit, the item uses the index found for the top part but marks its whole
				// interval busy.
				sourceVi.Index = topAvailableIndex;
				MakeIndexBusy(topAvailableIndex, sourceVi.Interval, sourceVi.Resource);
			}
		}
		#endregion
		#region IntervalBusyIndexesCollection : CollectionBase
		/// <summary>
		/// A set of busy indexes for one slot. Add ignores duplicates and returns the existing
		/// position; Remove ignores missing values.
		/// </summary>
		public class IntervalBusyIndexesCollection : CollectionBase {
			TimeInterval interval;
			Resource resource;
			public IntervalBusyIndexesCollection(TimeInterval interval, Resource resource) {
				this.interval = interval;
				this.resource = resource;
			}
			public TimeInterval Interval { get { return interval; } }
			public Resource Resource { get { return resource; } }
			public int this[int index] { get { return (int)List[index]; } }
			public int Add(int indexValue) {
				if (!List.Contains(indexValue))
					return List.Add(indexValue);
				return List.IndexOf(indexValue);
			}
			public void Remove(int indexValue) {
				if (List.Contains(indexValue))
					List.Remove(indexValue);
			}
			protected override void OnInsertComplete(int index, object val) {
				base.OnInsertComplete(index, val);
				// Re-sorts after every insert, so the indexes stay in ascending order. Sorting
				// InnerList raises no further notifications.
				InnerList.Sort(Comparer.Default);
			}
			public bool IsBusyIndex(int index) {
				return List.Contains(index);
			}
		}
		#endregion
	}
	#endregion
	#region WeekAppointmentIndexesCalculator
	/// <summary>
	/// One slot per week day, all for the resource of the given week.
	/// </summary>
	public class WeekAppointmentIndexesCalculator : AppointmentIndexesCalculator {
		public WeekAppointmentIndexesCalculator(WeekViewInfo viewInfoBase, SimpleWeekViewInfo viewInfo)
			: base(viewInfoBase, viewInfo.Resource) {
			int daysCount = viewInfo.WeekDays.Length;
			for (int i = 0; i < daysCount; i++) {
				Add(new IntervalBusyIndexesCollection(viewInfo.WeekDays[i].Interval, viewInfo.Resource));
			}
		}
	}
	#endregion
	#region SeveralDaysAppointmentIndexesCalculator
	/// <summary>
	/// One slot per day-view column, each with that column's interval and resource.
	/// </summary>
	public class SeveralDaysAppointmentIndexesCalculator : AppointmentIndexesCalculator {
		public SeveralDaysAppointmentIndexesCalculator(DayViewInfo viewInfo)
			: base(viewInfo, null) {
			int columnCount = viewInfo.Columns.Count;
			for (int i = 0; i < columnCount; i++)
				Add(new IntervalBusyIndexesCollection(viewInfo.Columns[i].Interval, viewInfo.Columns[i].Resource));
		}
	}
	#endregion
	#region ShortDaysAppointmentIndexesCalculator
	public class ShortDaysAppointmentIndexesCalculator : AppointmentIndexesCalculator {
		public ShortDaysAppointmentIndexesCalculator(DayViewInfo viewInfo, DayViewColumn column)
			: base(viewInfo, null) {
			int rowCount = viewInfo.Rows.Count;
			for (int i = 0; i < rowCount; i++) {
				// Row intervals are offsets within a day, so they are added to the column start. A
				// row at 09:00 lasting 30 minutes, in a column starting at midnight, gives a slot
				// from 09:00 to 09:30 of that day.
				TimeInterval rowInterval = new TimeInterval(column.Interval.Start + viewInfo.Rows[i].Interval.Start, viewInfo.Rows[i].Interval.Duration);
				Add(new IntervalBusyIndexesCollection(rowInterval, column.Resource));
			}
		}
		#region CalcMaxIndexes
		/// <summary>
		/// Meant to run after indexes are assigned, because it reads each item's Index and the busy
		/// sets.
		/// </summary>
		public void CalcMaxIndexes(AppointmentViewInfoCollection viewInfos) {
			int count = viewInfos.Count;
			for (int i = 0; i < count; i++) {
				AppointmentViewInfo vi = viewInfos[i];
				int maxIndex = FindMaxAvailableIndex(vi);
				vi.MaxIndex = maxIndex;
			}
		}
		#endregion
		#region FindMaxAvailableIndex
		/// <summary>
		/// A topmost item reaches the last level, maxIndex-1, or 0 when no level exists. Any other
		/// item extends upward from its own index through consecutive free levels and stops at the
		/// first busy one. With index 1, maxIndex 4, level 2 free and level 3 busy, the result is
		/// 2.
		/// </summary>
		int FindMaxAvailableIndex(AppointmentViewInfo vi) {
			int maxIndexes = CalcMaxIndex();
			if (vi.TopMost)
				return (maxIndexes <= 0) ? maxIndexes : maxIndexes - 1;
			int maxIndex = vi.Index;
			for (int index = vi.Index + 1; index < maxIndexes; index++) {
				if (IsAvailableIndex(index, vi.Interval, vi.Resource)) maxIndex = index;
				else return maxIndex;
			}
			return maxIndex;
			 
		}
		#endregion
	}
	#endregion
	#region AppointmentLayoutCalculator (abstract class)
	/// <summary>
	/// Gathers appointment view infos into one collection through the abstract per-appointment
	/// step, then lets callers assign colors and status, compute indexes and lay out.
	/// </summary>
	public abstract class AppointmentLayoutCalculator {
		AppointmentViewInfoCollection appointmentViewInfos;
		SchedulerViewInfoBase viewInfo;
		public AppointmentLayoutCalculator(SchedulerViewInfoBase viewInfo) {
			this.viewInfo = viewInfo;
			this.appointmentViewInfos = new AppointmentViewInfoCollection();
		}
		public AppointmentViewInfoCollection AppointmentViewInfoCollection { 
			get { return appointmentViewInfos; } 
			set { appointmentViewInfos = value; } 
		}
		protected SchedulerViewInfoBase ViewInfo { get { return viewInfo; } }
		protected SchedulerViewBase View { get { return viewInfo.View; } }
		/// <summary>
		/// An assigned appearance back colour wins unless it is Color.Empty; in that case the
		/// view's colour for the label id is used.
		/// </summary>
		public virtual void SetLabelColor(SchedulerViewBase view) {
			Color color;
			foreach (AppointmentViewInfo viewInfo in AppointmentViewInfoCollection) {
				color = Color.Empty;
				if (viewInfo.Appointment.AppearanceAssigned)
					color = viewInfo.Appointment.Appearance.BackColor;
				if (color == Color.Empty)
					color = view.GetLabelColor(viewInfo.Appointment.LabelId);
				viewInfo.BackColor = color;
			}
		}
		public virtual void SetAppointmentStatus(SchedulerViewBase view) {
			foreach (AppointmentViewInfo viewInfo in AppointmentViewInfoCollection)
				viewInfo.Status = view.GetStatus(viewInfo.Appointment.StatusId);
		}
		public void CalcAppointmentsViewInfo(AppointmentBaseCollection appointments, ResourceBaseCollection resources) {
			int appCount = appointments.Count;
			for (int i = 0; i < appCount; i++) {
				Appointment apt = appointments[i];
				// Each appointment is paired with the resource whose id it stores before its view
				// info is built.
				Resource resource = resources.GetResourceById(apt.ResourceId);
				CalcAppointmentViewInfo(apt, resource);
			}
		}

		public abstract void CalcAppointmentViewInfo(Appointment apt, Resource aptResource);

		#region Factory Methods
		protected virtual AppointmentViewInfo AddAppointmentViewInfo(Appointment apt, Resource resource,
			Rectangle rect, TimeInterval interval) {
			AppointmentViewInfo vi = AppointmentViewInfo.CreateInstance(viewInfo, apt, resource, rect, interval);
			AppointmentViewInfoCollection.Add(vi);
			return vi;
		}
		#endregion
		/// <summary>
		/// Moves each rectangle 3 pixels right and narrows it by 5, leaving 3 pixels on the left
		/// and 2 on the right. X=10 with width 100 becomes X=13 with width 95.
		/// </summary>
		protected static void AdjustAppointmentViewInfosBounds(AppointmentViewInfoCollection viewInfos) {
			int count = viewInfos.Count;
			for (int i = 0; i < count; i++) {
				Rectangle bounds = viewInfos[i].Bounds;
				bounds.X += 3;
				bounds.Width -= 5;
				viewInfos[i].Bounds = bounds;
			}
		}
		
		#region AppointmentLayoutCalculator members
		public abstract void CalcAppointmentViewInfoIndexes();
		public abstract void LayoutAppointmentViewInfo(MoreButtonCollection moreButtons);
		#endregion
	}
	#endregion

	#region DayViewAppointmentLayoutCalculatorBase
	public abstract class DayViewAppointmentLayoutCalculatorBase : AppointmentLayoutCalculator {
		DayViewInfo daysViewInfo;
		public DayViewAppointmentLayoutCalculatorBase(DayViewInfo daysViewInfo)
			: base(daysViewInfo) {
			this.daysViewInfo = daysViewInfo;
		}
		protected DayViewInfo DaysViewInfo { get { return daysViewInfo; } }
		#region VisibleRows
		public DayViewRowCollection VisibleRows { get { return DaysViewInfo.VisibleRows; } }
		#endregion
		#region FindStartAppointmentColumnIndex
		/// <summary>
		/// Returns the first column whose interval overlaps the appointment, with touching ends not
		/// counting, or -1 if none does.
		/// </summary>
		protected int FindStartAppointmentColumnIndex(Appointment apt, DayViewColumnCollection resourceColumns) {
			int count = resourceColumns.Count;
			for (int i = 0; i < count; i++)
				if (AppointmentInColumn(apt, resourceColumns[i])) return i;
			return -1;
		}
		#endregion
		#region Helper methods
		protected bool AppointmentInColumn(Appointment apt, DayViewColumn column) {
			return column.Interval.IntersectsWithExcludingBounds(apt.Interval);
		}
		#endregion
		#region GetVisibleInterval
		/// <summary>
		/// Spans from the column start plus the first visible row's start to the column start plus
		/// the last visible row's end. With rows 08:00 to 18:00 visible, that is 08:00 to 18:00 of
		/// the column's day. With no visible rows it is Empty.
		/// </summary>
		protected TimeInterval GetVisibleInterval(DayViewColumn column) {
			int rowCount = VisibleRows.Count;
			if (rowCount > 0) {
				DateTime start = column.Interval.Start + VisibleRows[0].Interval.Start;
				DateTime end = column.Interval.Start + VisibleRows[VisibleRows.Count - 1].Interval.End;
				return new TimeInterval(start, end);
			}
			return TimeInterval.Empty;
		}
		#endregion

	}
	#endregion 
}
