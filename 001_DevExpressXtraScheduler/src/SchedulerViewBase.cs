/*
 * The base of the scheduler's views. A view owns the intervals it shows, its appearance, the view
 * info that lays it out, the painter that draws that layout, the controllers of its selection and
 * of the date-time scroll bar, and the input handler that turns mouse and keyboard events into
 * state changes. Changing the intervals, the bounds or an option lays the view out again, but only
 * while ShouldRecalc allows it: the control's active view outside loading and update blocks, or a
 * print view that says so. Derived views give the factories and the interval of a start date.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler {
	#region SchedulerViewBase
	public abstract class SchedulerViewBase : IDisposable {
		#region Fields
		readonly SchedulerControl control;
		BaseViewAppearance appearance;
		TimeIntervalCollection visibleIntervals;
		ViewPainterBase painter;
		SchedulerViewInfoBase viewInfo;
		ViewDateTimeScrollController scrollController;
		ViewSelectionController selectionController;
		InputHandler inputHandler;
		Rectangle bounds = Rectangle.Empty;
		SchedulerGroupType groupType = SchedulerGroupType.None;
		bool enabled = true;
		bool markTodayHeader = true;
		int firstVisibleResourceIndex;
		int resourcesPerPage;
		int lockUpdate;
		bool layoutPending;
		bool resetSelection;
		#endregion
		protected SchedulerViewBase(SchedulerControl control) {
			this.control = control;
			this.appearance = CreateAppearance();
			this.visibleIntervals = CreateTimeIntervalCollection();
			this.painter = CreatePainter(GetPaintStyle());
			this.viewInfo = CreateViewInfo();
			this.viewInfo.VisibleResources = new ResourceBaseCollection();
			this.scrollController = CreateScrollController();
			this.selectionController = CreateSelectionController();
			this.inputHandler = new InputHandler(this);
			this.visibleIntervals.CollectionChanged += new EventHandler(OnVisibleIntervalsChanged);
		}
		#region Properties
		[Browsable(false)]
		public SchedulerControl Control { get { return control; } }
		public abstract SchedulerViewType Type { get; }
		public abstract SchedulerMenuItemId MenuItemId { get; }
		protected abstract string DefaultDisplayName { get; }
		protected abstract string DefaultMenuCaption { get; }
		[Browsable(false)]
		public string DisplayName { get { return DefaultDisplayName; } }
		[Browsable(false)]
		public string MenuCaption { get { return DefaultMenuCaption; } }
		[DefaultValue(true), Description("Gets or sets whether the view can be made active.")]
		public bool Enabled { get { return enabled; } set { enabled = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BaseViewAppearance Appearance { get { return appearance; } }
		[Browsable(false)]
		public SchedulerViewInfoBase ViewInfo { get { return viewInfo; } }
		[Browsable(false)]
		public ViewPainterBase Painter { get { return painter; } }
		[Browsable(false)]
		public InputHandler InputHandler { get { return inputHandler; } }
		[Browsable(false)]
		public ViewSelectionController SelectionController { get { return selectionController; } }
		protected internal ViewDateTimeScrollController ScrollController { get { return scrollController; } }
		[Browsable(false)]
		public TimeIntervalCollection VisibleIntervals { get { return visibleIntervals; } }
		[Browsable(false)]
		public DateTime VisibleStart { get { return visibleIntervals.Start; } }
		[Browsable(false)]
		public TimeInterval SelectedInterval { get { return selectionController.SelectionInterval; } }
		[Browsable(false)]
		public Rectangle Bounds {
			get { return bounds; }
			set {
				if (bounds == value)
					return;
				bounds = value;
				LayoutChanged();
			}
		}
		[DefaultValue(SchedulerGroupType.None)]
		public SchedulerGroupType GroupType {
			get { return groupType; }
			set {
				if (groupType == value)
					return;
				groupType = value;
				LayoutChanged();
			}
		}
		[DefaultValue(true)]
		public bool MarkTodayHeader { get { return markTodayHeader; } set { markTodayHeader = value; } }
		/// <summary>
		/// The storage's visible resources; the view shows the page of them that
		/// GetVisibleResources gives.
		/// </summary>
		[Browsable(false)]
		public ResourceBaseCollection VisibleResources {
			get {
				SchedulerStorage storage = Control.Storage;
				if (storage == null || storage.Resources == null)
					return new ResourceBaseCollection();
				return storage.Resources.GetVisibleResources();
			}
		}
		[Browsable(false)]
		public int FirstVisibleResourceIndex {
			get { return firstVisibleResourceIndex; }
			set {
				int index = Math.Max(0, Math.Min(value, VisibleResources.Count - 1));
				if (firstVisibleResourceIndex == index)
					return;
				firstVisibleResourceIndex = index;
				LayoutChanged();
			}
		}
		/// <summary>
		/// Zero shows every visible resource at once.
		/// </summary>
		[DefaultValue(0)]
		public int ResourcesPerPage {
			get { return resourcesPerPage; }
			set {
				value = Math.Max(0, value);
				if (resourcesPerPage == value)
					return;
				resourcesPerPage = value;
				LayoutChanged();
			}
		}
		[Browsable(false)]
		public bool CanShowResources { get { return GroupType != SchedulerGroupType.None && GetVisibleResources().Count > 0; } }
		protected internal bool IsLoading { get { return Control.IsLoading; } }
		protected virtual bool IsVerticalResourceNavigator { get { return false; } }
		#endregion
		#region Factories
		protected abstract ViewPainterBase CreatePainter(SchedulerPaintStyle paintStyle);
		protected abstract SchedulerViewInfoBase CreateViewInfo();
		protected abstract ViewDateTimeScrollController CreateScrollController();
		protected abstract ViewSelectionController CreateSelectionController();
		protected abstract TimeIntervalCollection CreateTimeIntervalCollection();
		protected internal abstract BaseViewAppearance CreateAppearance();
		protected internal virtual ScrollBarBase CreateDateTimeScrollBar() {
			return new DevExpress.XtraEditors.VScrollBar();
		}
		protected virtual SchedulerPaintStyle GetPaintStyle() {
			return Control.ActivePaintStyle;
		}
		#endregion
		#region Visible intervals
		/// <summary>
		/// The interval the view shows when it starts at the given date.
		/// </summary>
		protected internal abstract TimeInterval CalcVisibleInterval(DateTime date);
		protected internal virtual void CreateDefaultVisibleIntervals(TimeInterval visibleInterval) {
			VisibleIntervals.SetContent(visibleInterval);
		}
		protected internal void SetVisibleStart(DateTime date) {
			CreateDefaultVisibleIntervals(CalcVisibleInterval(date));
		}
		/// <summary>
		/// Shows the date and moves the selection to it.
		/// </summary>
		protected internal void GotoDate(DateTime date) {
			resetSelection = true;
			try {
				SetVisibleStart(date);
			}
			finally {
				resetSelection = false;
			}
		}
		/// <summary>
		/// A selection left out of sight is reset before VisibleIntervalChanged is raised, so that
		/// its handlers read a visible selection.
		/// </summary>
		void OnVisibleIntervalsChanged(object sender, EventArgs e) {
			LayoutChanged();
			if (Control.ActiveView != this || IsLoading)
				return;
			if (resetSelection || !SelectedInterval.IntersectsWithExcludingBounds(VisibleIntervals))
				InitSelection();
			Control.RaiseVisibleIntervalChanged();
		}
		#endregion
		#region Resources
		public ResourceBaseCollection GetVisibleResources() {
			ResourceBaseCollection resources = VisibleResources;
			if (ResourcesPerPage <= 0 || ResourcesPerPage >= resources.Count)
				return resources;
			ResourceBaseCollection result = new ResourceBaseCollection();
			int first = Math.Min(FirstVisibleResourceIndex, resources.Count - ResourcesPerPage);
			for (int i = 0; i < ResourcesPerPage; i++)
				result.Add(resources[first + i]);
			return result;
		}
		protected internal bool ShouldShowResourceNavigator() {
			return CanShowResources && ResourcesPerPage > 0 && ResourcesPerPage < VisibleResources.Count;
		}
		/// <summary>
		/// The control's resource navigator shows while the view pages its resources, across the
		/// view or, where the resources stand one above the other, down its side.
		/// </summary>
		protected internal void UpdateResourceNavigator(ResourceNavigator navigator) {
			navigator.Vertical = IsVerticalResourceNavigator;
			navigator.UpdateScrollBar(this);
			navigator.Visible = ShouldShowResourceNavigator();
		}
		#endregion
		#region Appointments
		/// <summary>
		/// The storage's appointments in the visible intervals, less those taken out of the layout
		/// while they are dragged, and, when the options ask, less those of no visible resource.
		/// </summary>
		public AppointmentBaseCollection GetVisibleAppointments() {
			AppointmentBaseCollection result = new AppointmentBaseCollection();
			SchedulerStorage storage = Control.Storage;
			if (storage == null || VisibleIntervals.Count <= 0)
				return result;
			AppointmentBaseCollection appointments = storage.GetAppointments(VisibleIntervals);
			bool onlyResources = Control.OptionsView.ShowOnlyResourceAppointments;
			ResourceBaseCollection resources = GetVisibleResources();
			int count = appointments.Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = appointments[i];
				if (apt.ExcludeFromLayout)
					continue;
				if (onlyResources && !resources.ResourceExists(apt.ResourceId))
					continue;
				result.Add(apt);
			}
			return result;
		}
		/// <summary>
		/// No image list of the view's own: the appointment images come from the standard set
		/// unless an InitAppointmentImages handler gives others.
		/// </summary>
		public object GetAppointmentImages() {
			return null;
		}
		public Color GetLabelColor(int labelId) {
			if (Control.Storage == null)
				return AppointmentLabelColor.None;
			return Control.Storage.GetLabelColor(labelId);
		}
		public AppointmentStatus GetStatus(int statusId) {
			if (Control.Storage == null)
				return null;
			return Control.Storage.Appointments.Statuses[statusId];
		}
		#endregion
		#region Layout
		public void BeginUpdate() {
			lockUpdate++;
		}
		public void EndUpdate() {
			if (lockUpdate > 0)
				lockUpdate--;
			if (lockUpdate == 0 && layoutPending) {
				layoutPending = false;
				LayoutChanged();
			}
		}
		protected virtual bool ShouldRecalc() {
			return !IsLoading && Control.ActiveView == this && !Control.IsUpdateLocked && bounds.Width > 0 && bounds.Height > 0;
		}
		public void LayoutChanged() {
			if (lockUpdate > 0) {
				layoutPending = true;
				return;
			}
			if (!ShouldRecalc())
				return;
			ViewInfo.VisibleResources = GetVisibleResources();
			ViewInfo.CanShowResources = CanShowResources;
			ViewInfo.Calculate();
			ViewInfo.UpdateSelection(SelectionController);
			Control.OnViewLayoutChanged(this);
		}
		public void Invalidate() {
			if (Control.ActiveView == this)
				Control.Invalidate(Bounds);
		}
		/// <summary>
		/// Brings the date-time scroll bar in line with the layout; only the active view owns it.
		/// </summary>
		public void UpdateDateTimeScrollBar() {
			if (Control.ActiveView == this)
				ScrollController.UpdateScrollBar(Control.DateTimeScrollBar);
		}
		public void DateTimeScroll(ScrollBarBase scrollBar, int delta) {
			ScrollController.Scroll(scrollBar, delta);
		}
		public void UpdatePaintStyle(SchedulerPaintStyle paintStyle) {
			this.painter = CreatePainter(paintStyle);
			this.viewInfo.Dispose();
			this.viewInfo = CreateViewInfo();
			this.viewInfo.VisibleResources = new ResourceBaseCollection();
			LayoutChanged();
		}
		protected internal virtual void Reset() {
			enabled = true;
			markTodayHeader = true;
			firstVisibleResourceIndex = 0;
			resourcesPerPage = 0;
			groupType = SchedulerGroupType.None;
		}
		#endregion
		#region Selection
		public void InitSelection() {
			SelectionController.InitSelection();
		}
		public void SetSelection(TimeInterval interval, Resource resource) {
			SelectionController.SetSelection(interval, resource);
		}
		public bool HandleSelectionKey(KeyEventArgs e) {
			return SelectionController.HandleSelectionKey(e);
		}
		public void ChangeAppointmentSelection(Appointment apt) {
			SelectionController.ChangeAppointmentSelection(apt);
		}
		public void AddAppointmentSelection(Appointment apt) {
			SelectionController.AddAppointmentSelection(apt);
		}
		public void ReverseAppointmentSelection(Appointment apt) {
			SelectionController.ReverseAppointmentSelection(apt);
		}
		/// <summary>
		/// Selects the appointment, first moving the view to it when it lies outside.
		/// </summary>
		public void SelectAppointment(Appointment apt) {
			if (!apt.Interval.IntersectsWithExcludingBounds(VisibleIntervals))
				SetVisibleStart(apt.Start);
			SelectionController.ChangeAppointmentSelection(apt);
		}
		/// <summary>
		/// Moves the view to the interval when it lies outside, and selects the cells it covers.
		/// </summary>
		public void GotoTimeInterval(TimeInterval interval) {
			if (!interval.IntersectsWithExcludingBounds(VisibleIntervals))
				SetVisibleStart(interval.Start);
			SelectionController.SyncSelection(interval, SelectionController.SelectionResource);
		}
		/// <summary>
		/// A more button of a week or month cell opens the day it stands for in the day view.
		/// </summary>
		public virtual void GotoMoreButtonDate(MoreButton moreButton) {
			Control.BeginUpdate();
			try {
				Control.Start = moreButton.Interval.Start.Date;
				Control.ActiveViewType = SchedulerViewType.Day;
			}
			finally {
				Control.EndUpdate();
			}
		}
		#endregion
		#region Input
		public void OnKeyDown(KeyEventArgs e) {
			InputHandler.HandleKeyDown(e);
		}
		public void OnMouseMove(MouseEventArgs e) {
			if (e != null)
				InputHandler.HandleMouseMove(e);
		}
		#endregion
		public virtual void Dispose() {
			this.visibleIntervals.CollectionChanged -= new EventHandler(OnVisibleIntervalsChanged);
			if (inputHandler != null) {
				inputHandler.Dispose();
				inputHandler = null;
			}
			if (viewInfo != null) {
				viewInfo.Dispose();
				viewInfo = null;
			}
			if (appearance != null) {
				appearance.Dispose();
				appearance = null;
			}
		}
	}
	#endregion
}
