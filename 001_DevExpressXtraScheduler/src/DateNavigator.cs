/*
 * Keeps a month calendar and a scheduler control in step in both directions, marks days that hold
 * appointments, and accepts scheduler drags dropped onto day cells. Scheduler and storage events
 * rebuild a hashtable keyed by day start; the bolded info args read it to flag cells, and the
 * painter draws flagged cells bold. A date picked in the calendar is pushed into the scheduler's
 * active view, choosing a Day, Week or Month view from the shape of the selection. A change to the
 * scheduler's visible interval pulls the navigator's months and selection back to match. While
 * pushing, the navigator unsubscribes from the scheduler so its own changes do not echo back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Design;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Controls.Design;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler {
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(DevExpress.XtraScheduler.DateNavigator), "Bitmaps.datenavigator.bmp")]
	[Designer("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteControlDesigner,DevExpress.XtraScheduler3.Design")]
	[Docking(DevExpress.Utils.Design.DockingBehavior.Ignore)]
	public class DateNavigator : XtraEditors.DateControl, ISupportInitialize {
		/// <summary>
		/// When false, UpdateAppointmentDatesMap leaves the map empty and CreatePainter falls back
		/// to the base painter.
		/// </summary>
		private bool boldAppointmentDates = true;
		private SchedulerControl schedulerControl;
		private SchedulerStorage storage;
		/// <summary>
		/// Keys are DateTime day starts taken from DayIntervalCollection entries, and each value is
		/// true. Only the presence of a key matters: DateNavigatorBoldedInfoArgs treats a null
		/// lookup as not bold.
		/// </summary>
		private Hashtable appointmentDatesMap = new Hashtable();
		WeekNumberRule weekNumberRule;
		bool printNavigator = false;
		/// <summary>
		/// Set between BeginInit and EndInit; while set, UpdateAppointmentDatesMap empties the map
		/// and returns at once.
		/// </summary>
		bool isLoading;
		/// <summary>
		/// The day cell highlighted during a drag; cleared on drop or drag leave so no cell stays
		/// outlined.
		/// </summary>
		DateNavigatorDayNumberCellInfo lastHotTrackCell;
		/// <summary>
		/// Taken from KeyState bit 2 (right mouse button) in OnDragOver and passed to
		/// DoExternalDrop.
		/// </summary>
		bool rightMouseDrag = false;
		public DateNavigator() {
			// SystemEvents.TimeChanged is a static event; it re-lays out the calendar when the
			// system clock is changed.
			Microsoft.Win32.SystemEvents.TimeChanged += OnTimeChanged;
			this.AllowDrop = true;
			this.weekNumberRule = base.WeekNumberRule;
		}
		#region Properties
		protected SchedulerStorage Storage { get { return storage; } }
		protected DateNavigatorDayNumberCellInfo LastHotTrackCell {
			get {
				return lastHotTrackCell;
			}
			set {
				lastHotTrackCell = value;
			}
		}
		[DefaultValue(WeekNumberRule.Undefined)]
		public override DevExpress.XtraEditors.Controls.WeekNumberRule WeekNumberRule {
			get { return this.weekNumberRule; }
			set {
				if (this.weekNumberRule == value)
					return;
				this.weekNumberRule = value;
				LayoutChanged();
			}
		}
		[DefaultValue(null)]
		[Category("Scheduler")]
		[Description("Gets or sets the scheduler control which is assigned to the Date Navigator.")]
		public SchedulerControl SchedulerControl {
			get { return this.schedulerControl; }
			// The old control's events are removed before the field is replaced, because
			// UnsubscribeEvents reads the field. Assigning null clears the storage, so the map is
			// only emptied.
			set {
				if (this.schedulerControl == value)
					return;
				UnsubscribeEvents();
				this.schedulerControl = value;
				this.storage = (this.schedulerControl != null) ? this.schedulerControl.Storage : null;
				SubscribeEvents();
				UpdateAppointmentDatesMap();
			}
		}
		protected internal new CalendarCollection Calendars { get { return base.Calendars; } }
		[Description("Gets the day which the Date Navigator's week starts from.")]
		public override DayOfWeek FirstDayOfWeek {
			get {
				if (this.schedulerControl == null)
					return DateTimeHelper.FirstDayOfWeek;
				return this.schedulerControl.FirstDayOfWeek;
			}
		}
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Gets or sets a value indicating if end-users can select several dates at the same time in the Date Navigator.")]
		public new bool Multiselect {
			get { return base.Multiselect; }
			set { base.Multiselect = value; }
		}
		[DefaultValue(true)]
		[Description("Gets or sets a value indicating if week numbers will be shown in the Date Navigator.")]
		public new bool ShowWeekNumbers {
			get {
				return base.ShowWeekNumbers;				
			}
			set {
				 base.ShowWeekNumbers = value;
			}
		}
		[DefaultValue(true)]
		[Category("Scheduler")]
		[Description("Gets or sets a value indicating if the dates which contain appointments should be shown in bold.")]
		public bool BoldAppointmentDates {
			get { return boldAppointmentDates; }
			// The painter choice in CreatePainter depends on this flag, so the map is rebuilt and
			// the layout redone.
			set {
				if (this.boldAppointmentDates == value)
					return;
				this.boldAppointmentDates = value;
				UpdateAppointmentDatesMap();
				LayoutChanged();
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Hashtable AppointmentDatesMap { get { return appointmentDatesMap; } }
		protected override bool RecalcStartDate { get { return false; } }
		protected internal bool PrintNavigator {
			get { return printNavigator; }
			set {
				if (printNavigator == value)
					return;
				printNavigator = value;
				LayoutChanged();
			}
		}
		[DefaultValue(true)]
		public override bool AllowDrop {
			get { return base.AllowDrop; }
			set { base.AllowDrop = value; }
		}
		#endregion
		/// <summary>
		/// The navigator's date is serialized only while no scheduler is attached.
		/// </summary>
		protected override bool ShouldSerializeDateTime() {
			return schedulerControl == null;
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true), DefaultValue(true)]
		public override bool ShowTodayButton {
			get {
				return base.ShowTodayButton;
			}
			set {
				base.ShowTodayButton = value;
			}
		}
		#region ISupportInitialize Members
		public void BeginInit() {
			isLoading = true;
		}
		public void EndInit() {
			isLoading = false;
		}
		#endregion
		/// <summary>
		/// Sets the defaults that the DefaultValue(true) attributes on ShowWeekNumbers and
		/// Multiselect declare.
		/// </summary>
		protected override void Init() {
			ShowWeekNumbers = true;
			base.Init();
			this.Multiselect = true;
		}
		/// <summary>
		/// Must stay paired with UnsubscribeEvents. The removal works with new delegate instances
		/// because delegates compare equal by target and method.
		/// </summary>
		void SubscribeEvents() {
			if (schedulerControl == null)
				return;
			this.schedulerControl.OptionsView.Changed += new BaseOptionChangedEventHandler(OnOptionsViewChanged);
			this.schedulerControl.VisibleIntervalChanged += new EventHandler(OnVisibleIntervalChanged);
			this.schedulerControl.ActiveViewChanged += new EventHandler(OnActiveViewChanged);
			this.schedulerControl.StorageChanged += new EventHandler(OnStorageChanged);
			SubscribeStorageEvents();
		}
		void UnsubscribeEvents() {
			if (schedulerControl == null)
				return;
			this.schedulerControl.ActiveViewChanged -= new EventHandler(OnActiveViewChanged);
			this.schedulerControl.VisibleIntervalChanged -= new EventHandler(OnVisibleIntervalChanged);
			this.schedulerControl.OptionsView.Changed -= new BaseOptionChangedEventHandler(OnOptionsViewChanged);
			this.schedulerControl.StorageChanged -= new EventHandler(OnStorageChanged);
			UnsubscribeStorageEvents();
		}
		/// <summary>
		/// Every appointment and resource change, including a resource's visibility, rebuilds the
		/// map, because the filter in UpdateAppointmentDatesMap depends on which resources are
		/// visible.
		/// </summary>
		void SubscribeStorageEvents() {
			if (storage == null)
				return;
			this.Storage.AppointmentCollectionCleared += new EventHandler(OnAppointmentsCollectionChanged);
			this.Storage.AppointmentCollectionLoaded += new EventHandler(OnAppointmentsCollectionChanged);
			this.Storage.AppointmentsDeleted += new PersistentObjectsEventHandler(OnAppointmentsChanged);
			this.Storage.AppointmentsInserted += new PersistentObjectsEventHandler(OnAppointmentsChanged);
			this.Storage.AppointmentsChanged += new PersistentObjectsEventHandler(OnAppointmentsChanged);
			this.Storage.ResourceChanged += new PersistentObjectEventHandler(OnResourceChanged);
			this.Storage.ResourceDeleted += new PersistentObjectEventHandler(OnResourceChanged);
			this.Storage.ResourceInserted += new PersistentObjectEventHandler(OnResourceChanged);
			this.Storage.ResourceCollectionCleared += new EventHandler(OnResourcesCollectionChanged);
			this.Storage.ResourceCollectionLoaded += new EventHandler(OnResourcesCollectionChanged);
			this.Storage.Resources.ResourceVisibleChanged +=new EventHandler(OnResourceVisibleChanged); 
		}
		void UnsubscribeStorageEvents() {
			if (storage == null)
				return;
			this.Storage.AppointmentCollectionCleared -= new EventHandler(OnAppointmentsCollectionChanged);
			this.Storage.AppointmentCollectionLoaded -= new EventHandler(OnAppointmentsCollectionChanged);
			this.Storage.AppointmentsDeleted -= new PersistentObjectsEventHandler(OnAppointmentsChanged);
			this.Storage.AppointmentsInserted -= new PersistentObjectsEventHandler(OnAppointmentsChanged);
			this.Storage.AppointmentsChanged -= new PersistentObjectsEventHandler(OnAppointmentsChanged);
			this.Storage.ResourceChanged -= new PersistentObjectEventHandler(OnResourceChanged);
			this.Storage.ResourceDeleted -= new PersistentObjectEventHandler(OnResourceChanged);
			this.Storage.ResourceInserted -= new PersistentObjectEventHandler(OnResourceChanged);
			this.Storage.ResourceCollectionCleared -= new EventHandler(OnResourcesCollectionChanged);
			this.Storage.ResourceCollectionLoaded -= new EventHandler(OnResourcesCollectionChanged);
			this.Storage.Resources.ResourceVisibleChanged -= new EventHandler(OnResourceVisibleChanged);
		}
		void OnVisibleIntervalChanged(object sender, EventArgs e) {
			SyncNavigatorWithScheduler();
		}
		void OnActiveViewChanged(object sender, EventArgs e) {
			SyncNavigatorWithScheduler();
		}
		void OnStorageChanged(object sender, EventArgs e) {
			// The old storage is still in the field here, so its handlers are removed before the
			// reference is swapped.
			UnsubscribeStorageEvents();
			storage = this.SchedulerControl.Storage;
			SubscribeStorageEvents();
			UpdateAppointmentDatesMap();
		}
		void OnAppointmentsCollectionChanged(object sender, EventArgs e) {
			UpdateAppointmentDatesMap();
		}
		void OnAppointmentsChanged(object sender, PersistentObjectsEventArgs e) {
			UpdateAppointmentDatesMap();
		}
		void OnResourceVisibleChanged(object sender, EventArgs e) {
			UpdateAppointmentDatesMap();
		}
		void OnResourcesCollectionChanged(object sender, EventArgs e) {
			UpdateAppointmentDatesMap();
		}
		void OnResourceChanged(object sender, PersistentObjectEventArgs e) {
			UpdateAppointmentDatesMap();
		}
		/// <summary>
		/// Rebuilds the bold-day map for the range the calendar currently shows. The interval runs
		/// from StartDate to EndDate plus one day, so the last visible day is covered. An
		/// appointment counts if its resource is visible, or if it has no resource and
		/// ShowOnlyResourceAppointments is off. Its interval is then clipped to the range. The
		/// start of each entry in the resulting DayIntervalCollection becomes a key.
		/// </summary>
		void UpdateAppointmentDatesMap() {
			this.appointmentDatesMap.Clear();
			// This early return skips LayoutChanged, so toggling BoldAppointmentDates relayouts
			// itself.
			if (!this.boldAppointmentDates || this.isLoading)
				return;
			if(storage != null) {
				TimeInterval interval = new TimeInterval(StartDate, EndDate + DateTimeHelper.DaySpan);
				AppointmentBaseCollection allApts = storage.GetAppointments(interval);
				TimeIntervalCollectionEx intervals = new TimeIntervalCollectionEx();

				int count = allApts.Count;
				ResourceBaseCollection resources;
				if (storage.Resources != null) {
					resources = storage.Resources.GetVisibleResources();
				}
				else {
					resources = new ResourceBaseCollection();
				}
				bool showOnlyResourceAppointments = SchedulerControl != null ? SchedulerControl.OptionsView.ShowOnlyResourceAppointments : false;
				for (int i = 0; i < count; i++) {
					Appointment apt = allApts[i];
					if (resources.ResourceExists(apt.ResourceId) || (apt.ResourceId == Resource.Empty && !showOnlyResourceAppointments)) {
						TimeInterval res = apt.Interval;
						// An appointment that spans the whole range is replaced by the range
						// itself.
						if (res.Contains(interval))
							res = interval;
						else {
							// Clips each end separately; for example, an appointment starting
							// before the range keeps its own end and takes the range's start.
							if (res.Start < interval.Start)
								res = new TimeInterval(interval.Start, res.End);
							if (res.End > interval.End)
								res = new TimeInterval(res.Start, interval.End);
						}
						intervals.Add(res);
					}
				}
				DayIntervalCollection days = new DayIntervalCollection();
				days.AddRange(intervals);
				AddDaysToAppointmentDatesMap(days);
			}
			// LayoutChanged can call back into this method when the calendar count changes. The
			// second pass then sees an unchanged count, so the recursion stops.
			LayoutChanged();
		}
		void AddDaysToAppointmentDatesMap(DayIntervalCollection days) {
			int count = days.Count;
			for (int i = 0; i < count; i++)
				appointmentDatesMap[days[i].Start] = true;
		}
		/// <summary>
		/// Runs only from scheduler event handlers, which exist only while SchedulerControl is set.
		/// The visible end is exclusive: an end of April 6 at 00:00 gives April 5 as the last
		/// visible date. If either end falls outside the shown months, the calendar restarts at the
		/// first day of the month holding the start, and the map is rebuilt for the new range.
		/// </summary>
		void SyncNavigatorWithScheduler() {
			SchedulerViewBase activeView = SchedulerControl.ActiveView;
			TimeInterval visibleInterval = new TimeInterval(activeView.VisibleIntervals.Start, activeView.VisibleIntervals.End);
			DateTime startDate = visibleInterval.Start.Date;
			DateTime endDate = visibleInterval.End.Date - DateTimeHelper.DaySpan;
			if (startDate < this.StartDate || endDate > this.EndDate) {
				fStartDate = GetFirstDayOfMonth(startDate);
				UpdateAppointmentDatesMap();
			}
			UpdateSelection();
			LayoutChanged();
		}
		/// <summary>
		/// Replaces the calendar selection with the start of every day in the scheduler's visible
		/// intervals.
		/// </summary>
		void UpdateSelection() {
			DayIntervalCollection days = new DayIntervalCollection();
			days.AddRange(SchedulerControl.ActiveView.VisibleIntervals);
			Selection.Clear();
			int count = days.Count;
			for (int i = 0; i < count; i++)
				Selection.Add(days[i].Start);
		}
		void OnOptionsViewChanged(object sender, BaseOptionChangedEventArgs e) {
			LayoutChanged();
		}
		void OnTimeChanged(object sender, EventArgs e) {
			this.LayoutChanged();
		}
		protected override DateEditPainter CreatePainter() {
			if (BoldAppointmentDates)
				return new DateNavigatorPainter(this);
			return base.CreatePainter();
		}
		/// <summary>
		/// Print mode wins over bolding. The print args derive from the bolded args, so they still
		/// read the map, which is empty when bolding is off.
		/// </summary>
		protected override DateEditInfoArgs CreateInfoArgs() {
			if (PrintNavigator)
				return new DateNavigatorPrintInfoArgs(this);
			if (BoldAppointmentDates)
				return new DateNavigatorBoldedInfoArgs(this);
			return new DateNavigatorInfoArgs(this);
		}
		/// <summary>
		/// A committed date is pushed to the scheduler through SyncSelection.
		/// </summary>
		protected override void OnDateTimeCommit(object value, bool cleared) {
			base.OnDateTimeCommit(value, cleared);
			SyncSelection();
		}
		/// <summary>
		/// A recalculated layout may show a different date range, so the map is rebuilt before the
		/// base raises the change.
		/// </summary>
		protected override void RaiseEditDateModified(bool recalcLayout) {			
			if (recalcLayout)
				UpdateAppointmentDatesMap();
			base.RaiseEditDateModified(recalcLayout);
		}
		protected override void OnEditDateChanged() {
			base.OnEditDateChanged();
			SyncSelection();
		}
		/// <summary>
		/// With a scheduler attached, navigation shifts the scheduler's visible intervals rather
		/// than the calendar date. The offsets are applied to the visible start, and the difference
		/// is rounded by GetValidOffset.
		/// </summary>
		protected override void ChangeEditDateCore(int yearOffset, int monthOffset, int daysOffset) {
			if (this.SchedulerControl == null) {
				base.ChangeEditDateCore(yearOffset, monthOffset, daysOffset);
				return;
			}
			DateTime src = SchedulerControl.ActiveView.VisibleIntervals.Start;
			DateTime dest = src;
			dest = dest.AddYears(yearOffset);
			dest = dest.AddMonths(monthOffset);
			dest = dest.AddDays(daysOffset);
			TimeSpan offset = GetValidOffset(dest - src);
			SchedulerControl.ActiveView.VisibleIntervals.Shift(offset, true);
		}
		/// <summary>
		/// Outside Day view, the offset is truncated to whole weeks toward zero, because C# % keeps
		/// the sign of the dividend. For example, +31 days leaves a remainder of 3 and becomes +28,
		/// and -10 days leaves -3 and becomes -7.
		/// </summary>
		TimeSpan GetValidOffset(TimeSpan offset) {
			if (SchedulerControl.ActiveViewType == SchedulerViewType.Day)
				return offset;
			long remainder = offset.Ticks % DateTimeHelper.WeekSpan.Ticks;
			if (remainder != 0)
				return new TimeSpan(offset.Ticks - remainder);
			else
				return offset;
		}
		int GetCalendarsCount() {
			if (Calendars == null)
				return 0;
			return Calendars.Count;
		}
		/// <summary>
		/// When the number of months shown changes (for example, on resize), the date range has
		/// changed, so the map is rebuilt.
		/// </summary>
		protected override void LayoutChanged() {
			int prevCalendarsCount = GetCalendarsCount();
			base.LayoutChanged();
			int currentCalendarsCount = GetCalendarsCount();
			if (prevCalendarsCount != currentCalendarsCount)
				UpdateAppointmentDatesMap();
		}
		/// <summary>
		/// Pushes the calendar selection into the scheduler. Scheduler events are detached first,
		/// so the view changes made here do not trigger SyncNavigatorWithScheduler; they are
		/// re-attached at the end. Each selected date becomes a one-day interval.
		/// </summary>
		void SyncSelection() {
			if (this.SchedulerControl == null)
				return;
			UnsubscribeEvents();
			DayIntervalCollection days = new DayIntervalCollection();
			int count = Selection.Count;
			for (int i = 0; i < count; i++)
				days.Add(new TimeInterval(Selection[i], DevExpress.XtraScheduler.Native.DateTimeHelper.DaySpan));
			SchedulerControl.BeginUpdate();
			try {
				SchedulerViewType type;
				// Seven days starting on FirstDayOfWeek give Week, and 14, 21 or more whole weeks
				// give Month. Anything else gives Day.
				if (IsWholeWeekDays(days)) {
					if (days.Count == 7)
						type = SchedulerViewType.Week;
else
						type = SchedulerViewType.Month;
				}
				else
					type = SchedulerViewType.Day;
				this.SchedulerControl.ActiveViewType = ChoosePreferredViewType(type);
				// If the requested view was available, the exact days are applied. Otherwise the
				// fallback view builds its default intervals from the overall span.
				if (this.SchedulerControl.ActiveViewType == type) {
					this.SchedulerControl.ActiveView.VisibleIntervals.SetContent(days);
				}
				else {
					this.SchedulerControl.ActiveView.CreateDefaultVisibleIntervals(new TimeInterval(days.Start, days.End));
				}
				UpdateSelection();
				LayoutChanged();
			}
			finally {
				SchedulerControl.EndUpdate();
			}
			SubscribeEvents();
		}
		/// <summary>
		/// Falls back from Month to Week to Day to WorkWeek, taking the first enabled view.
		/// WorkWeek is returned without checking its Enabled flag.
		/// </summary>
		SchedulerViewType ChoosePreferredViewType(SchedulerViewType viewType) {
			if(viewType == SchedulerViewType.Month) {
				if (this.SchedulerControl.MonthView.Enabled)
					return SchedulerViewType.Month;
				else
					viewType = SchedulerViewType.Week;
			}
			if (viewType == SchedulerViewType.Week) {
				if (this.SchedulerControl.WeekView.Enabled)
					return SchedulerViewType.Week;
				else
					viewType = SchedulerViewType.Day;
			}
			if (viewType == SchedulerViewType.Day) {
				if (this.SchedulerControl.DayView.Enabled)
					return SchedulerViewType.Day;
				else
					viewType = SchedulerViewType.WorkWeek;
			}
			return viewType;
		}
		/// <summary>
		/// Requires a nonzero multiple of seven entries. Each block of seven must start on
		/// FirstDayOfWeek, and its seventh entry must start exactly six days after its first.
		/// </summary>
		bool IsWholeWeekDays(DayIntervalCollection days) {
			if (days.Count == 0)
				return false;
			if (days.Count % 7 != 0)
				return false;
			int weeksCount = days.Count / 7;
			DayOfWeek firstWeekDay = FirstDayOfWeek;
			TimeSpan weekTimeSpan = TimeSpan.FromDays(6);
			for (int i = 0, j = 0; i < weeksCount; i++, j += 7) {
				DateTime start = days[j].Start;
				if (start.DayOfWeek != firstWeekDay)
					return false;
				if (days[j + 6].Start - start != weekTimeSpan)
					return false;
			}
			return true;
		}
		TimeInterval CreateSelectionInterval() {
			return CreateSelectionInterval(this.SelectionStart.Date, this.SelectionEnd.Date);
		}
		/// <summary>
		/// Orders the two dates and makes the end exclusive. For example, a start of March 5 and an
		/// end of March 3 give [March 3, March 6).
		/// </summary>
		TimeInterval CreateSelectionInterval(DateTime selectionStart, DateTime selectionEnd) {
			TimeInterval interval;
			if (selectionStart < selectionEnd)
				interval = new TimeInterval(selectionStart, selectionEnd + DateTimeHelper.DaySpan);
			else
				interval = new TimeInterval(selectionEnd, selectionStart + DateTimeHelper.DaySpan);
			return interval;
		}
		/// <summary>
		/// A drag spanning less than six days is kept as is. At six days or more the selection
		/// snaps to whole weeks: a forward drag moves start to the week start GetStartOfWeekUI
		/// gives, and a backward drag moves it to that week start plus six days.
		/// </summary>
		protected override DateTime AdjustSelectionStart(DateTime start, DateTime end) {
			TimeSpan weekTimeSpan = TimeSpan.FromDays(6);
			if (end >= start) {
				if (end - start < weekTimeSpan)
					return start;
				else
					return DateTimeHelper.GetStartOfWeekUI(start, this.FirstDayOfWeek);
			}
			else {
				if (start - end < weekTimeSpan)
					return start;
				else
					return DateTimeHelper.GetStartOfWeekUI(start, this.FirstDayOfWeek) + weekTimeSpan;
			}
		}
		/// <summary>
		/// The mirror of AdjustSelectionStart. A forward drag moves end to the end of its week, and
		/// a backward drag moves it to its week start, so long selections cover whole weeks.
		/// </summary>
		protected override DateTime AdjustSelectionEnd(DateTime start, DateTime end) {
			TimeSpan weekTimeSpan = TimeSpan.FromDays(6);
			if (end >= start) {
				if (end - start < weekTimeSpan)
					return end;
				else
					return DateTimeHelper.GetStartOfWeekUI(end, this.FirstDayOfWeek) + weekTimeSpan;
			}
			else {
				if (start - end < weekTimeSpan)
					return end;
				else
					return DateTimeHelper.GetStartOfWeekUI(end, this.FirstDayOfWeek);
			}
		}
		/// <summary>
		/// With a scheduler attached, every key goes to the active view instead of the calendar's
		/// own navigation.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			if (schedulerControl == null) {
				base.OnKeyDown(e);
				return;
			}
			schedulerControl.ActiveView.OnKeyDown(e);
		}
		/// <summary>
		/// With a scheduler attached, Today moves the scheduler, and the navigator follows through
		/// the visible-interval event.
		/// </summary>
		protected override void OnTodayButtonClick(object sender, EventArgs e) {
			if (schedulerControl == null) {
				base.OnTodayButtonClick(sender, e);
				return;
			}
			schedulerControl.GoToToday();
		}
		/// <summary>
		/// Drag event coordinates are in screen space, hence PointToClient. Anything outside the
		/// day-number area yields null.
		/// </summary>
		DateNavigatorDayNumberCellInfo GetHitCell(int x, int y) {
			Point hitTest = new Point(x, y);
			hitTest = this.PointToClient(hitTest);
			CalendarHitInfo hitInfo = GetHitInfo(hitTest);
			if (hitInfo.InfoType != CalendarHitInfoType.DayNumberArea)
				return null;
			return (DateNavigatorDayNumberCellInfo)hitInfo.HitObject;
		}
		/// <summary>
		/// The effect is Move, plus Copy while Ctrl (KeyState bit 8) is held, and None when off a
		/// day cell. Only the union of the old and new cell bounds is invalidated, and the region
		/// is disposed afterwards.
		/// </summary>
		void RefreshHotTrackCell(DragEventArgs drgevent) {
			drgevent.Effect = DragDropEffects.Move;
			if ((drgevent.KeyState & 8) != 0) {
				drgevent.Effect |= DragDropEffects.Copy;
			}
			System.Drawing.Region reg = new Region();
			if(LastHotTrackCell != null) {
				reg.Union(LastHotTrackCell.Bounds);
				LastHotTrackCell.HotTrack = false;
			}
			DateNavigatorDayNumberCellInfo ci = GetHitCell(drgevent.X, drgevent.Y);
			if(ci != null) {
				ci.HotTrack = true;
				reg.Union(ci.Bounds);
			}
			else
				drgevent.Effect = DragDropEffects.None;
			LastHotTrackCell = ci;
			Invalidate(reg);
			reg.Dispose();
		}
		protected override void OnDragEnter(DragEventArgs drgevent) {
			base.OnDragEnter(drgevent);
			RefreshHotTrackCell(drgevent);
		}
		protected override void OnDragOver(DragEventArgs drgevent) {
			base.OnDragOver(drgevent);
			this.rightMouseDrag = ((drgevent.KeyState & 2) != 0);
			RefreshHotTrackCell(drgevent);
		}
		/// <summary>
		/// Data that is not scheduler drag data is ignored. The drop date is the cell's date, and
		/// the drop uses the mouse button recorded in OnDragOver.
		/// </summary>
		void DragDropComplete(IDataObject dragData, DateTime dropDate) {
			if ((this.SchedulerControl == null) || !SchedulerUtils.IsSchedulerDragData(dragData))
				return;
			SchedulerDragData dragDataObject = (SchedulerDragData)dragData.GetData(typeof(SchedulerDragData));
			this.SchedulerControl.ActiveView.InputHandler.DoExternalDrop(dragDataObject, dropDate, this.rightMouseDrag);
		}
		protected override void OnDragDrop(DragEventArgs drgevent) {
			base.OnDragDrop(drgevent);
			// The highlight is cleared before hit-testing, so it does not survive the drop.
			if(LastHotTrackCell != null) {
				LastHotTrackCell.HotTrack = false;
				Invalidate(LastHotTrackCell.Bounds);
				LastHotTrackCell = null;
			}
			DateNavigatorDayNumberCellInfo ci = GetHitCell(drgevent.X, drgevent.Y);
			if (ci != null)
				DragDropComplete(drgevent.Data, ci.Date);
		}
		protected override void OnDragLeave(EventArgs e) {
			base.OnDragLeave(e);
			if (LastHotTrackCell != null) {
				LastHotTrackCell.HotTrack = false;
				this.Invalidate(LastHotTrackCell.Bounds);
				LastHotTrackCell = null;
			}
		}
	}
}

namespace DevExpress.XtraScheduler.Drawing {
	#region DateNavigatorDayNumberCellInfo
	/// <summary>
	/// Bold is set by the bolded info args and HotTrack by the drag handlers; DateNavigatorPainter
	/// reads both.
	/// </summary>
	public class DateNavigatorDayNumberCellInfo : XtraEditors.Calendar.DayNumberCellInfo {
		bool bold = false;
		bool hotTrack = false;
		public DateNavigatorDayNumberCellInfo(DateTime date) : base(date) { }
		public bool Bold { get { return bold; } set { bold = value; } }
		public bool HotTrack { get { return hotTrack; } set { hotTrack = value; } }
	}
	#endregion
	#region DateNavigatorInfoArgs
	public class DateNavigatorInfoArgs : XtraEditors.ViewInfo.DateEditInfoArgs {
		DateNavigator navigator;
		public DateNavigatorInfoArgs(DateNavigator control)
			: base(control) {
			this.navigator = control;
		}
		public DateNavigator Calendar { get { return (DateNavigator)base.Calendar; } }
		/// <summary>
		/// Compares month numbers only, so days from the neighbouring months in the grid are
		/// inactive.
		/// </summary>
		protected override bool IsDateActive(XtraEditors.Calendar.DayNumberCellInfo cell) {
			return cell.Date.Month == base.CurrentMonth.Month;
		}
	}
	#endregion
	#region DateNavigatorBoldedInfoArgs
	public class DateNavigatorBoldedInfoArgs : DateNavigatorInfoArgs {
		public DateNavigatorBoldedInfoArgs(DateNavigator control)
			: base(control) {
		}
		protected override XtraEditors.Calendar.DayNumberCellInfo CreateDayCell(DateTime date) {
			DateNavigatorDayNumberCellInfo cell = new DateNavigatorDayNumberCellInfo(date);
			// The Hashtable indexer returns null for a missing key. The match is exact, so only
			// midnight dates equal to a map key are bold.
			cell.Bold = Calendar.AppointmentDatesMap[date] != null;
			return cell;
		}
	}
	#endregion
	#region DateNavigatorPrintInfoArgs
	public class DateNavigatorPrintInfoArgs : DateNavigatorBoldedInfoArgs {
		public DateNavigatorPrintInfoArgs(DateNavigator control)
			: base(control) {
		}
		/// <summary>
		/// Print output shows every date as active and none as selected.
		/// </summary>
		protected override bool IsDateActive(XtraEditors.Calendar.DayNumberCellInfo cell) {
			return true;
		}
		protected override bool IsDateSelected(XtraEditors.Calendar.DayNumberCellInfo cell) {
			return false;
		}
		/// <summary>
		/// Days back from the first of the month to the first weekday. For example, with Monday
		/// first and a month starting on Sunday, (0 - 1 + 7) % 7 = 6; adding 7 keeps the result
		/// non-negative.
		/// </summary>
		int GetFirstDayOffset(DateTime firstMonthDate) {
			return ((int)firstMonthDate.DayOfWeek - (int)this.FirstDayOfWeek + 7) % 7;
		}
		public override DateTime GetFirstVisibleDate(DateTime editDate) {
			DateTime first = new DateTime(editDate.Year, editDate.Month, 1);
			TimeSpan offsetSpan = TimeSpan.FromDays(-GetFirstDayOffset(first));
			// Near DateTime.MinValue, stepping back could underflow, so the ticks are checked
			// first and the addition is also guarded.
			if (first.Ticks + offsetSpan.Ticks < 0)
				return DateTime.MinValue;
			try {
				return first + offsetSpan;
			}
			catch (ArgumentOutOfRangeException) {
				return this.MinValue;
			}
		}
		/// <summary>
		/// Restricts printed cells to the current month on top of the base rules.
		/// </summary>
		protected override bool CanAddDate(DateTime date) {
			if (!base.CanAddDate(date))
				return false;
			return date.Month == base.CurrentMonth.Month;
		}
	}
	#endregion
	#region DateNavigatorPainter
	public class DateNavigatorPainter : XtraEditors.Drawing.DateEditPainter {
		public DateNavigatorPainter(DateNavigator control) : base(control) { }
		/// <summary>
		/// A bold font is built per cell from the appearance font and disposed by using. A
		/// hot-tracked cell gets two nested rectangles, giving a two-pixel outline inside its
		/// bounds.
		/// </summary>
		protected override void DrawDayCellText(XtraEditors.Calendar.DayNumberCellInfo cell, Brush brush) {
			DateNavigatorDayNumberCellInfo dateNavigatorCell = cell as DateNavigatorDayNumberCellInfo;
			if (dateNavigatorCell != null && dateNavigatorCell.Bold) {
				Font font = new Font(cell.Appearance.Font, cell.Appearance.Font.Style | FontStyle.Bold);
				using (font)
					cell.Cache.DrawString(cell.Text, font, brush, cell.TextBounds, cell.Appearance.TextOptions.GetStringFormat());
			}
			else
				cell.Appearance.DrawString(cell.Cache, cell.Text, cell.TextBounds, brush);
			if (dateNavigatorCell != null && dateNavigatorCell.HotTrack) {
				Rectangle bounds = dateNavigatorCell.Bounds;
				Pen p = cell.Appearance.GetForePen(cell.Cache);
				cell.Cache.DrawRectangle(p, bounds);
				bounds.Inflate(-1, -1);
				cell.Cache.DrawRectangle(p, bounds);
			}
		}
	}
	#endregion
}
