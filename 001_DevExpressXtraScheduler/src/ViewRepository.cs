/*
 * Owns the scheduler's day, work-week, week and month views and forwards lifecycle calls to each
 * registered view. CreateViews must run before the view properties or indexers return anything. It
 * builds the views for the control and registers them in a collection. That collection also
 * indexes views by type through a hashtable, which its insert, remove and clear hooks keep in
 * step. DisposeViews unregisters and disposes every view, then nulls the properties. The broadcast
 * methods for selection, paint style, update batching, reset and grouping loop over whatever is
 * registered at the time.
 */
#region using
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraScheduler.Drawing;
#endregion

namespace DevExpress.XtraScheduler {
	#region SchedulerViewRepository
	/// <summary>
	/// Lets a property grid expand the repository to show its views.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SchedulerViewRepository {
		SchedulerControl control;
		SchedulerViewCollection views;
		DayView dayView;
		WorkWeekView workWeekView;
		WeekView weekView;
		MonthView monthView;
		public SchedulerViewRepository(SchedulerControl control) {
			this.control = control;
			views = new SchedulerViewCollection();
		}
		/// <summary>
		/// A Hashtable lookup of a missing key yields null, so a view type with no registered view
		/// returns null.
		/// </summary>
		public SchedulerViewBase this[SchedulerViewType type] { get { return views[type]; } }
		public SchedulerViewBase this[int index] { get { return views[index]; } }
		protected SchedulerControl Control { get { return control; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Count { get { return views.Count; } }
		#region specific views
		/// <summary>
		/// Content serialization makes the designer write each view's settings into the existing
		/// view instead of assigning a new view object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Gets an object that defines the settings of the scheduler's Day View."), Category("View")]
		public DayView DayView { get { return dayView; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Gets an object that defines the settings of the scheduler's Work Week View."), Category("View")]
		public WorkWeekView WorkWeekView { get { return workWeekView; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Gets an object that defines the settings of the scheduler's Week View."), Category("View")]
		public WeekView WeekView { get { return weekView; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Gets an object that defines the settings of the scheduler's Month View."), Category("View")]
		public MonthView MonthView { get { return monthView; } }
		#endregion
		/// <summary>
		/// Creating the views again without calling DisposeViews first would register a second set
		/// of views next to the first.
		/// </summary>
		protected internal void CreateViews() {
			dayView = new DayView(Control);
			workWeekView = new WorkWeekView(Control);
			weekView = new WeekView(Control);
			monthView = new MonthView(Control);
			RegisterView(this.DayView);
			RegisterView(this.WorkWeekView);
			RegisterView(this.WeekView);
			RegisterView(this.MonthView);
		}
		void RegisterView(SchedulerViewBase view) {
			this.views.Add(view);
		}
		protected internal void DisposeViews() {
			int count = this.views.Count;
			// Walks from the end so that each removal does not shift the indices still to be
			// visited.
			for(int i = count - 1; i >= 0; i--) {
				SchedulerViewBase view = views[i];
				// Removal happens before disposal, so OnRemoveComplete drops the type-hash entry
				// while the view is still undisposed.
				views.Remove(view);
				view.Dispose();
			}
			this.dayView = null;
			this.workWeekView = null;
			this.weekView = null;
			this.monthView = null;
		}
		protected internal void InitSelection() {
			int count = views.Count;
			for(int i = 0; i < count; i++)
				views[i].InitSelection();
		}
		protected internal void UpdatePaintStyle(SchedulerPaintStyle paintStyle) {
			int count = views.Count;
			for(int i = 0; i < count; i++)
				views[i].UpdatePaintStyle(paintStyle);
		}
		protected internal void BeginUpdate() {
			int count = views.Count;
			for(int i = 0; i < count; i++)
				views[i].BeginUpdate();
		}
		protected internal void EndUpdate() {
			int count = views.Count;
			for(int i = 0; i < count; i++)
				views[i].EndUpdate();
		}
		protected internal void Reset() {
			int count = views.Count;
			for(int i = 0; i < count; i++)
				views[i].Reset();
		}
		/// <summary>
		/// Goes through this repository's Count and indexer, which read the same collection as the
		/// other broadcast loops.
		/// </summary>
		protected internal void SetGroupType(SchedulerGroupType type) {
			int count = this.Count;
			for(int i = 0; i < count; i++)
				this[i].GroupType = type;
		}
	}
	#endregion
	#region SchedulerViewCollection
	/// <summary>
	/// Keeps the ordered list of views alongside a type-to-view hashtable, and the CollectionBase
	/// hooks below keep the two in step.
	/// </summary>
	class SchedulerViewCollection : System.Collections.CollectionBase {
		Hashtable viewTypeHash;
		public SchedulerViewCollection() {
			viewTypeHash = new Hashtable();
		}
		public SchedulerViewBase this[int index] { get { return (SchedulerViewBase)List[index]; } }
		public SchedulerViewBase this[SchedulerViewType type] { get { return (SchedulerViewBase)ViewTypeHash[type]; } }
		protected Hashtable ViewTypeHash { get { return viewTypeHash; } }
		/// <summary>
		/// Ignores null and already-present views, so registering a view twice leaves one entry.
		/// </summary>
		public void Add(SchedulerViewBase view) {
			if (view != null && !List.Contains(view))
				this.List.Add(view);
		}
		public void Remove(SchedulerViewBase view) {
			if (List.Contains(view))
				this.List.Remove(view);
		}
		#region View types changes
		protected override void OnInsertComplete(int position, object obj) {
			SchedulerViewBase view = obj as SchedulerViewBase; 
			// A later view with the same Type overwrites the hash entry, so lookup by type returns
			// the most recently added one while both stay in the list.
			ViewTypeHash[view.Type] = view;
		}
		protected override void OnRemoveComplete(int position, object obj) {
			SchedulerViewBase view = obj as SchedulerViewBase; 
			if(ViewTypeHash.Contains(view.Type))
				ViewTypeHash.Remove(view.Type);
		}
		/// <summary>
		/// CollectionBase.Clear does not call OnRemoveComplete for each item, so the hash is
		/// emptied here instead.
		/// </summary>
		protected override void OnClearComplete() {
			ViewTypeHash.Clear();
		}
		#endregion
	}
	#endregion
}
