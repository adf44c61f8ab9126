/*
 * Acts as a component that owns an appointment storage and a resource storage, forwards their
 * notifications to public events, and batches appointment insert, change and delete notifications
 * while an update is in progress. BeginUpdate/EndUpdate, which BeginInit/EndInit also use, keep a
 * nesting counter. While the lock is held, appointment notifications are collected into three
 * pending lists and a data-source change is only flagged. At the outermost EndUpdate the pending
 * lists are raised as batched events, and a flagged change is raised once and followed by a data
 * refresh. A reminder engine is kept in step with appointment loads and edits, and its alerts are
 * re-raised as ReminderAlert. Appointment queries raise FetchAppointments first, and import and
 * export are delegated to exchange classes located by assembly and type name.
 */
#region Using Directives
using System;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.IO;
using System.Security.Permissions;
using System.Reflection;

using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using EditorUtils = DevExpress.XtraEditors.Controls.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraScheduler.Data;
using DevExpress.XtraScheduler.Exchange;
#endregion

namespace DevExpress.XtraScheduler {
	#region SchedulerStorage

	/// <summary>
	/// Appears in the designer toolbox. Appointments and Resources are serialized by content, so
	/// designer code sets properties on the existing storages instead of assigning new ones.
	/// </summary>
	[ToolboxBitmap(typeof(SchedulerStorage), "Bitmaps.SchedulerStorage.bmp")]
	[Designer("DevExpress.XtraScheduler.Design.SchedulerStorageDesigner,DevExpress.XtraScheduler3.Design")]
	[ToolboxItem(true)]
	public class SchedulerStorage : Component, ISupportInitialize {
		#region Fields
		ResourceStorage resources;
		AppointmentStorage appointments;
		/// <summary>
		/// True between BeginInit and EndInit. While it is set, EnableReminders only records the
		/// value, and EndInit applies it to the reminder engine.
		/// </summary>
		bool isLoading = false;
		ReminderEngine remindersEngine;
		bool enableReminders = true;
		/// <summary>
		/// Pending appointment notifications collected while appointment events are suspended. They
		/// are cleared when suspension starts from zero and again after the outermost resume raises
		/// them.
		/// </summary>
		AppointmentBaseCollection insertedAppointments = new AppointmentBaseCollection();
		AppointmentBaseCollection changedAppointments = new AppointmentBaseCollection();
		AppointmentBaseCollection deletedAppointments = new AppointmentBaseCollection();
		/// <summary>
		/// Nesting depth of SuspendAppointmentEvents; the Raise methods for batched appointment
		/// events queue instead of firing while it is above zero.
		/// </summary>
		int suspendAppointmentEventsCount = 0;
		/// <summary>
		/// Nesting depth of BeginUpdate; IsUpdateLocked is true while it is above zero.
		/// </summary>
		int updateCount = 0;
		/// <summary>
		/// Optional factory used by CreateAppointment; when it is null, appointments are
		/// constructed directly.
		/// </summary>
		IAppointmentFactory appointmentFactory = null;
		/// <summary>
		/// Reentrancy guard for RaiseFetchAppointments, so a FetchAppointments handler that queries
		/// appointments again does not raise the event recursively.
		/// </summary>
		int onGetAppointmentsRecurseCount = 0;
		
		EventHandler onDataSourceChanged;
		EventHandler onNewDBObjectError;
		EventHandler onAppointmentCollectionLoaded;
		EventHandler onAppointmentCollectionCleared;
		CancelListChangedEventHandler onAppointmentCollectionAutoReloading;
		PersistentObjectCancelEventHandler onAppointmentInserting;
		PersistentObjectCancelEventHandler onAppointmentDeleting;
		PersistentObjectsEventHandler onAppointmentsInserted;
		PersistentObjectEventHandler onAppointmentChanging;
		PersistentObjectsEventHandler onAppointmentsChanged;
		PersistentObjectsEventHandler onAppointmentsDeleted;

		EventHandler onResourceCollectionLoaded;
		EventHandler onResourceCollectionCleared;
		CancelListChangedEventHandler onResourceCollectionAutoReloading;
		PersistentObjectCancelEventHandler onResourceInserting;
		PersistentObjectCancelEventHandler onResourceDeleting;
		PersistentObjectCancelEventHandler onFilterResource;
		PersistentObjectCancelEventHandler onFilterAppointment;
		PersistentObjectEventHandler onResourceInserted;
		PersistentObjectEventHandler onResourceChanging;
		PersistentObjectEventHandler onResourceChanged;
		PersistentObjectEventHandler onResourceDeleted;

		TimeIntervalEventHandler onFetchAppointments;
		ReminderEventHandler onReminderAlert;
		/// <summary>
		/// Set when RaiseDataSourceChanged is called during an update lock, so the outermost
		/// EndUpdate can raise the event once and refresh.
		/// </summary>
		bool dataSourceChangedRaised;
		#endregion
		/// <summary>
		/// The storages are created before SubscribeDataManagerEvents, which skips any storage that
		/// is still null. The reminder engine's alerts are routed through OnRemindersAlerted.
		/// </summary>
		public SchedulerStorage() {
			appointments = new AppointmentStorage(this);
			resources = new ResourceStorage(this);
			remindersEngine = new ReminderEngine();
			remindersEngine.ReminderAlert += new ReminderEventHandler(OnRemindersAlerted);
			SubscribeDataManagerEvents();
		}
		/// <summary>
		/// Adds the component to the container so it is disposed with it; a null container is
		/// skipped.
		/// </summary>
		public SchedulerStorage(IContainer components)
			: this() {
			if (components != null) {
				components.Add(this);
			}
		}
		#region Properties
		[
		Category("Data"),
		Description("Gets a storage object that contains appointment related information."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public AppointmentStorage Appointments { get { return appointments; } }
		[
		Category("Data"),
		Description("Gets the object which manages resources for appointments."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public ResourceStorage Resources { get { return resources; } }
		[Browsable(false)]
		public bool SupportsRecurrence { get { return appointments.SupportsRecurrence; } }
		[Browsable(false)]
		public bool SupportsReminders { get { return appointments.SupportsReminders; } }
		[Browsable(false)]
		public bool UnboundMode { get { return appointments.UnboundMode; } }
		[Category("Behavior"), DefaultValue(true), Description("Gets or sets whether reminders are enabled.")]
		public bool EnableReminders {
			get { return enableReminders; }
			set {
				if (enableReminders == value)
					return;
				enableReminders = value;
				if (!isLoading)
					remindersEngine.Enabled = enableReminders;
			}
		}
		/// <summary>
		/// True only when reminders are switched on and the appointment storage supports them; the
		/// engine itself is enabled from EnableReminders alone.
		/// </summary>
		[Browsable(false)]
		public bool RemindersEnabled { get { return EnableReminders && SupportsReminders; } }
		bool IsAppointmentEventsSuspended { get { return suspendAppointmentEventsCount > 0; } }
		[Browsable(false)]
		public bool IsUpdateLocked { get { return updateCount > 0; } }
		/// <summary>
		/// Tells whether any FilterAppointment handler is attached; RaiseFilterAppointment checks
		/// it before invoking.
		/// </summary>
		protected internal bool OnFilterAppointmentAssigned { get { return onFilterAppointment != null; } }
		#endregion
		#region OnXXX events
		/// <summary>
		/// Internal notification raised when data mappings change; it is deferred while the update
		/// lock is held.
		/// </summary>
		protected internal event EventHandler DataSourceChanged { add { onDataSourceChanged += value; } remove { onDataSourceChanged -= value; } }
		protected internal event EventHandler NewDBObjectError { add { onNewDBObjectError += value; } remove { onNewDBObjectError -= value; } }
		#region Appointments
		#region AppointmentCollectionLoaded
		[Description("Fires after appointments have been loaded into the AppointmentStorage.Items collection.")]
		public event EventHandler AppointmentCollectionLoaded { add { onAppointmentCollectionLoaded += value; } remove { onAppointmentCollectionLoaded -= value; } }
		#endregion
		#region AppointmentCollectionCleared
		[Description("Fires after the appointment collection has been cleared.")]
		public event EventHandler AppointmentCollectionCleared { add { onAppointmentCollectionCleared += value; } remove { onAppointmentCollectionCleared -= value; } }
		#endregion
		#region AppointmentCollectionAutoReloading
		[Description("Occurs when the data source which contains appointment records is modified and appointments are set to be automatically reloaded.")]
		public event CancelListChangedEventHandler AppointmentCollectionAutoReloading { add { onAppointmentCollectionAutoReloading += value; } remove { onAppointmentCollectionAutoReloading -= value; } }
		#endregion
		#region AppointmentInserting
		[Description("Allows you to cancel the insertion of an appointment.")]
		public event PersistentObjectCancelEventHandler AppointmentInserting { add { onAppointmentInserting += value; } remove { onAppointmentInserting -= value; } }
		#endregion
		#region AppointmentDeleting
		[Description("Allows you to cancel the deletion of an appointment.")]
		public event PersistentObjectCancelEventHandler AppointmentDeleting { add { onAppointmentDeleting += value; } remove { onAppointmentDeleting -= value; } }
		#endregion
		#region AppointmentInserted
		/// <summary>
		/// Raised with a batch of appointments. While appointment events are suspended the objects
		/// are queued and delivered later in one batch.
		/// </summary>
		[Description("Fires after an appointment has been added to the collection.")]
		public event PersistentObjectsEventHandler AppointmentsInserted { add { onAppointmentsInserted += value; } remove { onAppointmentsInserted -= value; } }
		#endregion
		#region AppointmentChanging
		public event PersistentObjectEventHandler AppointmentChanging { add { onAppointmentChanging += value; } remove { onAppointmentChanging -= value; } }
		#endregion
		#region AppointmentChanged
		[Description("Fires when the appointment's property(s) has been changed.")]
		public event PersistentObjectsEventHandler AppointmentsChanged { add { onAppointmentsChanged += value; } remove { onAppointmentsChanged -= value; } }
		#endregion
		#region AppointmentDeleted
		[Description("Fires after an appointment has been deleted.")]
		public event PersistentObjectsEventHandler AppointmentsDeleted { add { onAppointmentsDeleted += value; } remove { onAppointmentsDeleted -= value; } }
		#endregion
		#endregion
		#region Resources
		#region ResourceCollectionLoaded
		[Description("Fires after resource appointments have been loaded into the ResourceStorage.Items collection.")]
		public event EventHandler ResourceCollectionLoaded { add { onResourceCollectionLoaded += value; } remove { onResourceCollectionLoaded -= value; } }
		#endregion
		#region ResourceCollectionCleared
		[Description("Fires after the resource collection has been cleared.")]
		public event EventHandler ResourceCollectionCleared { add { onResourceCollectionCleared += value; } remove { onResourceCollectionCleared -= value; } }
		#endregion
		#region ResourceCollectionAutoReloading
		[Description("Occurs when the data source which contains resources is modified and the automatic reloading of resources is enabled.")]
		public event CancelListChangedEventHandler ResourceCollectionAutoReloading { add { onResourceCollectionAutoReloading += value; } remove { onResourceCollectionAutoReloading -= value; } }
		#endregion
		#region ResourceInserting
		[Description("Allows the adding of a resource to be cancelled.")]
		public event PersistentObjectCancelEventHandler ResourceInserting { add { onResourceInserting += value; } remove { onResourceInserting -= value; } }
		#endregion
		#region ResourceInserted
		[Description("Fires after a resource appointment has been added to the collection.")]
		public event PersistentObjectEventHandler ResourceInserted { add { onResourceInserted += value; } remove { onResourceInserted -= value; } }
		#endregion
		#region ResourceChanging
		public event PersistentObjectEventHandler ResourceChanging { add { onResourceChanging += value; } remove { onResourceChanging -= value; } }
		#endregion
		#region ResourceChanged
		[Description("Fires when the resource's properties are changed.")]
		public event PersistentObjectEventHandler ResourceChanged { add { onResourceChanged += value; } remove { onResourceChanged -= value; } }
		#endregion
		#region ResourceDeleting
		[Description("Allows the deletion of a resource to be cancelled.")]
		public event PersistentObjectCancelEventHandler ResourceDeleting { add { onResourceDeleting += value; } remove { onResourceDeleting -= value; } }
		#endregion
		#region ResourceDeleted
		[Description("Fires after a resource appointment has been deleted.")]
		public event PersistentObjectEventHandler ResourceDeleted { add { onResourceDeleted += value; } remove { onResourceDeleted -= value; } }
		#endregion
		#region FilterResource
		[Description("Enables specific resources to be hidden in the Scheduler control.")]
		public event PersistentObjectCancelEventHandler FilterResource { add { onFilterResource += value; } remove { onFilterResource -= value; } }
		#endregion
		#region FilterAppointment
		[Description("Enables specific appointments to be hidden in the Scheduler control.")]
		public event PersistentObjectCancelEventHandler FilterAppointment { add { onFilterAppointment += value; } remove { onFilterAppointment -= value; } }
		#endregion
		#endregion
		#region Misc
		#region FetchAppointments
		[Description("Occurs before the  starts retrieving the appointments for the specified time interval.")]
		public event TimeIntervalEventHandler FetchAppointments { add { onFetchAppointments += value; } remove { onFetchAppointments -= value; } }
		#endregion
		#region ReminderAlert
		public event ReminderEventHandler ReminderAlert { add { onReminderAlert += value; } remove { onReminderAlert -= value; } }
		#endregion
		#endregion
		#endregion
		#region RaiseXXX protected methods
		/// <summary>
		/// While the update lock is held the event is only flagged; EndUpdate raises it once and
		/// refreshes the data. Example: three mapping changes inside one BeginUpdate/EndUpdate pair
		/// yield a single DataSourceChanged.
		/// </summary>
		protected internal virtual void RaiseDataSourceChanged() {
			if (IsUpdateLocked) {
				dataSourceChangedRaised = true;
				return;
			}
			if (onDataSourceChanged != null)
				onDataSourceChanged(this, EventArgs.Empty);
		}
		protected internal virtual void RaiseNewDBObjectError() {
			if (onNewDBObjectError != null)
				onNewDBObjectError(this, EventArgs.Empty);
		}
		#region Appointments
		/// <summary>
		/// The reminder engine receives the full item collection before user handlers run.
		/// </summary>
		protected internal virtual void RaiseAppointmentCollectionLoaded() {
			remindersEngine.OnAppointmentCollectionLoaded(appointments.Items);
			if (onAppointmentCollectionLoaded != null)
				onAppointmentCollectionLoaded(this, EventArgs.Empty);
		}
		protected internal virtual void RaiseAppointmentCollectionCleared() {
			remindersEngine.OnAppointmentCollectionCleared();
			if (onAppointmentCollectionCleared != null)
				onAppointmentCollectionCleared(this, EventArgs.Empty);
		}
		protected internal virtual void RaiseAppointmentCollectionAutoReloading(CancelListChangedEventArgs e) {
			if (onAppointmentCollectionAutoReloading != null)
				onAppointmentCollectionAutoReloading(this, e);
		}
		/// <summary>
		/// Returns at once if a fetch is already running, so a handler that calls GetAppointments
		/// cannot recurse. After the handlers run, data is refreshed explicitly only when
		/// AutoReload is off; with no handler attached, nothing is refreshed.
		/// </summary>
		protected internal virtual void RaiseFetchAppointments(TimeInterval interval) {
			if (onGetAppointmentsRecurseCount > 0)
				return;
			onGetAppointmentsRecurseCount++;
			try {
				if (onFetchAppointments != null) {
					onFetchAppointments(this, new TimeIntervalEventArgs(interval));
					if (!Appointments.AutoReload)
						RefreshData();
				}
			}
			finally {
				// Decremented in finally so that an exception from a handler does not leave later
				// fetches blocked.
				onGetAppointmentsRecurseCount--;
			}
		}
		/// <summary>
		/// Skipped while the data manager is loading rows, so loaded appointments get neither
		/// custom fields nor the event. Custom fields are created before the handlers run, so
		/// handlers can read and set them.
		/// </summary>
		protected internal virtual void RaiseAppointmentInserting(PersistentObjectCancelEventArgs e) {
			if (Appointments.DataManager.IsLoadingInProgress)
				return;
			Appointments.CreateCustomFields(e.Object);
			if (onAppointmentInserting != null) {
				// The handler runs inside a data-manager update bracket, and EndUpdate in finally
				// keeps the bracket balanced if the handler throws. The other appointment Raise
				// methods use the same pattern.
				Appointments.DataManager.BeginUpdate();
				try {
					onAppointmentInserting(this, e);
				}
				finally {
					Appointments.DataManager.EndUpdate();
				}
			}
		}
		/// <summary>
		/// While events are suspended the objects are only queued, and the reminder engine is not
		/// told yet. RaiseSuspendedEvents calls this method again once the suspension count is
		/// zero, and then the engine and the handlers both receive the batch.
		/// </summary>
		protected internal virtual void RaiseAppointmentsInserted(PersistentObjectsEventArgs e) {
			if (IsAppointmentEventsSuspended) {
				insertedAppointments.AddRange(e.Objects);
				return;
			}
			remindersEngine.OnAppointmentsInserted(e.Objects);
			if (onAppointmentsInserted != null) {
				Appointments.DataManager.BeginUpdate();
				try {
					onAppointmentsInserted(this, e);
				}
				finally {
					Appointments.DataManager.EndUpdate();
				}
			}
		}
		/// <summary>
		/// Fired at once even while appointment events are suspended, unlike the batched Changed
		/// event.
		/// </summary>
		protected internal virtual void RaiseAppointmentChanging(PersistentObjectEventArgs e) {
			if (onAppointmentChanging != null) {
				Appointments.DataManager.BeginUpdate();
				try {
					onAppointmentChanging(this, e);
				}
				finally {
					Appointments.DataManager.EndUpdate();
				}
			}
		}
		/// <summary>
		/// Deferred the same way as insertions: while suspended, the objects go to the pending
		/// changed list.
		/// </summary>
		protected internal virtual void RaiseAppointmentsChanged(PersistentObjectsEventArgs e) {
			if (IsAppointmentEventsSuspended) {
				changedAppointments.AddRange(e.Objects);
				return;
			}
			remindersEngine.OnAppointmentsChanged(e.Objects);
			if (onAppointmentsChanged != null) {
				Appointments.DataManager.BeginUpdate();
				try {
					onAppointmentsChanged(this, e);
				}
				finally {
					Appointments.DataManager.EndUpdate();
				}
			}
		}
		/// <summary>
		/// Fires at once even while appointment events are suspended; only the Deleted notification
		/// is batched.
		/// </summary>
		protected internal virtual void RaiseAppointmentDeleting(PersistentObjectCancelEventArgs e) {
			if (onAppointmentDeleting != null) {
				Appointments.DataManager.BeginUpdate();
				try {
					onAppointmentDeleting(this, e);
				}
				finally {
					Appointments.DataManager.EndUpdate();
				}
			}
		}
		/// <summary>
		/// While suspended, deletions are reconciled with the pending lists instead of simply
		/// appended (see RegisterDeletedAppointment).
		/// </summary>
		protected internal virtual void RaiseAppointmentsDeleted(PersistentObjectsEventArgs e) {
			if (IsAppointmentEventsSuspended) {
				RegisterDeletedAppointments(e.Objects);
				return;
			}
			remindersEngine.OnAppointmentsDeleted(e.Objects);
			if (onAppointmentsDeleted != null) {
				Appointments.DataManager.BeginUpdate();
				try {
					onAppointmentsDeleted(this, e);
				}
				finally {
					Appointments.DataManager.EndUpdate();
				}
			}
		}
		void RegisterDeletedAppointments(ICollection apts) {
			foreach (Appointment a in apts) {
				RegisterDeletedAppointment(a);
			}
		}
		/// <summary>
		/// Keeps the pending batches consistent. An appointment inserted and then deleted within
		/// one suspension disappears from both notifications, and one changed and then deleted is
		/// reported only as deleted. Example: insert A, change B, then delete A and B, which yields
		/// no inserted, no changed, and deleted = [B].
		/// </summary>
		void RegisterDeletedAppointment(Appointment apt) {
			if (insertedAppointments.Contains(apt)) {
				insertedAppointments.Remove(apt);
				return;
			}
			if (changedAppointments.Contains(apt)) {
				changedAppointments.Remove(apt);
				deletedAppointments.Add(apt);
				return;
			}
			deletedAppointments.Add(apt);
		}
		/// <summary>
		/// Called on every resource collection change, so later appointment queries are not
		/// answered from a cache built against the old resources.
		/// </summary>
		void ResetAppointmentsCache() {
			Appointments.Items.ResetAppointmentsCache();
		}
		#endregion
		#region Resources
		protected internal virtual void RaiseResourceCollectionLoaded() {
			ResetAppointmentsCache();
			if (onResourceCollectionLoaded != null)
				onResourceCollectionLoaded(this, EventArgs.Empty);
		}
		protected internal virtual void RaiseResourceCollectionCleared() {
			ResetAppointmentsCache();
			if (onResourceCollectionCleared != null)
				onResourceCollectionCleared(this, EventArgs.Empty);
		}
		protected internal virtual void RaiseResourceCollectionAutoReloading(CancelListChangedEventArgs e) {
			if (onResourceCollectionAutoReloading != null)
				onResourceCollectionAutoReloading(this, e);
		}
		/// <summary>
		/// Like the appointment version, skipped during loading, but the handler runs without a
		/// data-manager update bracket.
		/// </summary>
		protected internal virtual void RaiseResourceInserting(PersistentObjectCancelEventArgs e) {
			if (Resources.DataManager.IsLoadingInProgress)
				return;
			Resources.CreateCustomFields(e.Object);
			if (onResourceInserting != null)
				onResourceInserting(this, e);
		}
		/// <summary>
		/// Skipped during loading, so a resource load resets the appointment cache once through
		/// RaiseResourceCollectionLoaded instead of on each inserted resource.
		/// </summary>
		protected internal virtual void RaiseResourceInserted(PersistentObjectEventArgs e) {
			if (Resources.DataManager.IsLoadingInProgress)
				return;
			ResetAppointmentsCache();
			if (onResourceInserted != null)
				onResourceInserted(this, e);
		}
		protected internal virtual void RaiseResourceChanging(PersistentObjectEventArgs e) {
			if (onResourceChanging != null)
				onResourceChanging(this, e);
		}
		protected internal virtual void RaiseResourceChanged(PersistentObjectEventArgs e) {
			ResetAppointmentsCache();
			if (onResourceChanged != null)
				onResourceChanged(this, e);
		}
		protected internal virtual void RaiseResourceDeleting(PersistentObjectCancelEventArgs e) {
			if (onResourceDeleting != null)
				onResourceDeleting(this, e);
		}
		protected internal virtual void RaiseResourceDeleted(PersistentObjectEventArgs e) {
			ResetAppointmentsCache();
			if (onResourceDeleted != null)
				onResourceDeleted(this, e);
		}
		#endregion
		protected internal virtual void RaiseFilterResource(PersistentObjectCancelEventArgs e) {
			if (onFilterResource != null)
				onFilterResource(this, e);
		}
		protected internal virtual void RaiseFilterAppointment(PersistentObjectCancelEventArgs e) {
			if (OnFilterAppointmentAssigned)
				onFilterAppointment(this, e);
		}
		/// <summary>
		/// Passes along the sender it received instead of this storage.
		/// </summary>
		protected internal virtual void RaiseReminderAlert(object sender, Native.ReminderEventArgs e) {
			if (onReminderAlert != null)
				onReminderAlert(sender, e);
		}
		#endregion
		#region IDisposable Members
		/// <summary>
		/// Detaches from the reminder engine before disposing it. Mapping handlers are unsubscribed
		/// while the storages still exist, because the unsubscribe code reads their data managers;
		/// only then are the storages disposed and cleared.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (remindersEngine != null) {
					remindersEngine.ReminderAlert -= new ReminderEventHandler(OnRemindersAlerted);
					remindersEngine.Dispose();
					remindersEngine = null;
				}
				UnsubscribeDataManagerEvents();
				if (Appointments != null) {
					appointments.Dispose();
					appointments = null;
				}
				if (Resources != null) {
					resources.Dispose();
					resources = null;
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region BeginUpdate/EndUpdate + BeginInit/EndInit
		/// <summary>
		/// The pending data-source flag is cleared only on the outermost call. Every update lock
		/// also suspends appointment events, so an update batches appointment notifications as
		/// well.
		/// </summary>
		public void BeginUpdate() {
			if (!IsUpdateLocked)
				dataSourceChangedRaised = false;
			updateCount++;
			SuspendAppointmentEvents();
		}
		/// <summary>
		/// Calls made while no lock is held are ignored. Resuming appointment events flushes the
		/// batched inserted, changed and deleted events first; at the outermost level a flagged
		/// data-source change is then raised and the data refreshed. Example: Begin, Begin, End,
		/// End raises nothing on the first End and flushes everything on the second.
		/// </summary>
		public void EndUpdate() {
			if (IsUpdateLocked) {
				updateCount--;
				ResumeAppointmentEvents();
				if (!IsUpdateLocked) {
					if (dataSourceChangedRaised) {
						// Cleared first. The lock is already released here, so
						// RaiseDataSourceChanged fires the event instead of setting the flag
						// again.
						dataSourceChangedRaised = false;
						RaiseDataSourceChanged();
						RefreshData();
					}
				}
			}
		}
		/// <summary>
		/// Labels and statuses start empty, so only values assigned during initialization are kept;
		/// EndInit restores the defaults for any list that is still empty.
		/// </summary>
		public void BeginInit() {
			Appointments.Labels.Clear();
			Appointments.Statuses.Clear();
			BeginUpdate();
			isLoading = true;
		}
		/// <summary>
		/// Defaults are loaded only into empty lists. The reminder engine is enabled from
		/// EnableReminders after the lock is released, which applies any value set while loading.
		/// </summary>
		public void EndInit() {
			if (Appointments.Labels.Count <= 0) {
				Appointments.Labels.LoadDefaults();
			}
			if (Appointments.Statuses.Count <= 0) {
				Appointments.Statuses.LoadDefaults();
			}
			isLoading = false;
			EndUpdate();
			remindersEngine.Enabled = EnableReminders;
		}
		#endregion
		#region BeginAppointmentEvents/EndAppointmentEvents
		/// <summary>
		/// The pending lists are cleared only when suspension starts from zero, so nested
		/// suspensions add to one batch.
		/// </summary>
		internal void SuspendAppointmentEvents() {
			if (!IsAppointmentEventsSuspended)
				ClearSuspendedAppointmentEventsList();
			suspendAppointmentEventsCount++;
		}
		/// <summary>
		/// Unbalanced calls are ignored. When the count reaches zero the batch is raised and then
		/// cleared; because the count is already zero during the replay, the Raise methods deliver
		/// the events instead of queuing them again.
		/// </summary>
		internal void ResumeAppointmentEvents() {
			if (IsAppointmentEventsSuspended) {
				suspendAppointmentEventsCount--;
				if (!IsAppointmentEventsSuspended) {
					RaiseSuspendedEvents();
					ClearSuspendedAppointmentEventsList();
				}
			}
		}
		void ClearSuspendedAppointmentEventsList() {
			this.insertedAppointments.Clear();
			this.changedAppointments.Clear();
			this.deletedAppointments.Clear();
		}
		/// <summary>
		/// Raises inserted, then changed, then deleted, and skips any list that is empty.
		/// </summary>
		void RaiseSuspendedEvents() {
			if (this.insertedAppointments.Count > 0) {
				RaiseAppointmentsInserted(new PersistentObjectsEventArgs(this.insertedAppointments));
			}
			if (this.changedAppointments.Count > 0) {
				RaiseAppointmentsChanged(new PersistentObjectsEventArgs(this.changedAppointments));
			}
			if (deletedAppointments.Count > 0) {
				RaiseAppointmentsDeleted(new PersistentObjectsEventArgs(this.deletedAppointments));
			}
		}
		#endregion
		#region DataManager events support
		/// <summary>
		/// A change to the mapping info or the custom field mappings of either storage is routed to
		/// OnMappingChanged.
		/// </summary>
		void SubscribeDataManagerEvents() {
			if (appointments != null && appointments.DataManager != null) {
				appointments.DataManager.MappingInfo.Changed += new EventHandler(OnMappingChanged);
				appointments.DataManager.CustomFieldMappings.CollectionChanged += new EventHandler(OnMappingChanged);
			}
			if (resources != null && resources.DataManager != null) {
				resources.DataManager.MappingInfo.Changed += new EventHandler(OnMappingChanged);
				resources.DataManager.CustomFieldMappings.CollectionChanged += new EventHandler(OnMappingChanged);
			}
		}
		void UnsubscribeDataManagerEvents() {
			if ((appointments != null) && (appointments.DataManager != null) && (appointments.DataManager.MappingInfo != null)) {
				appointments.DataManager.MappingInfo.Changed -= new EventHandler(OnMappingChanged);
			}
			if ((resources != null) && (resources.DataManager != null) && (resources.DataManager.MappingInfo != null)) {
				resources.DataManager.MappingInfo.Changed -= new EventHandler(OnMappingChanged);
			}
		}
		/// <summary>
		/// Inside an update lock both steps are deferred: the event is only flagged, and EndUpdate
		/// performs the refresh.
		/// </summary>
		void OnMappingChanged(object sender, EventArgs e) {
			RaiseDataSourceChanged();
			if (!IsUpdateLocked)
				RefreshData();
		}
		#endregion
		void OnRemindersAlerted(object sender, Native.ReminderEventArgs e) {
			RaiseReminderAlert(sender, e);
		}
		/// <summary>
		/// Resources use the resource data manager; every other persistent object, appointments
		/// included, uses the appointment data manager.
		/// </summary>
		Data.DataManager GetDataManager(PersistentObject obj) {
			if (obj is Resource)
				return Resources.DataManager;
			return Appointments.DataManager;
		}
		#region Methods
		/// <summary>
		/// Reloads bound storages through Refresh(true), resources first; a storage in unbound mode
		/// is left alone.
		/// </summary>
		public void RefreshData() {
			if (!Resources.UnboundMode) { 
				Resources.DataManager.Refresh(true); 
			}
			if (!Appointments.UnboundMode) { 
				Appointments.DataManager.Refresh(true); 
			}
		}
		/// <summary>
		/// When the label lookup returns null, AppointmentLabelColor.None is returned instead of a
		/// label color.
		/// </summary>
		public Color GetLabelColor(int labelId) {
			AppointmentLabel lb = Appointments.Labels[labelId];
			if (lb == null) return XtraScheduler.Native.AppointmentLabelColor.None;
			return lb.Color;
		}
		/// <summary>
		/// The empty resource's id is checked first, so it counts as valid without a collection
		/// lookup.
		/// </summary>
		protected internal bool IsValidResourceId(object id) {
			if (Object.Equals(id, Resource.Empty.Id))
				return true;
			return Resources.Items.ResourceExists(id); 
		}
		public void SetAppointmentFactory(IAppointmentFactory appointmentFactory) {
			this.appointmentFactory = appointmentFactory;
		}
		/// <summary>
		/// Custom fields are attached to the appointment whether the factory or the constructor
		/// created it.
		/// </summary>
		public Appointment CreateAppointment(AppointmentType type) {
			Appointment res = appointmentFactory != null ? appointmentFactory.CreateAppointment(type) : new Appointment(type);
			this.appointments.CreateCustomFields(res);
			return res;
		}
		/// <summary>
		/// Returns null for a null object or a missing data manager; otherwise the row comes from
		/// the data manager chosen by the object's type.
		/// </summary>
		public object GetObjectRow(PersistentObject obj) {
			if (obj == null) return null;
			Data.DataManager dataManager = GetDataManager(obj);
			if (dataManager == null) return null;
			return dataManager.GetObjectRow(obj);
		}
		/// <summary>
		/// Also returns null when SchedulerUtils.StringNotAssigned rejects the column name.
		/// </summary>
		public object GetObjectValue(PersistentObject obj, string columnName) {
			if (obj == null || SchedulerUtils.StringNotAssigned(columnName)) return null;
			Data.DataManager dataManager = GetDataManager(obj);
			if (dataManager == null) return null;
			return dataManager.GetObjectValue(obj, columnName);
		}
		/// <summary>
		/// Does nothing for a null object, an unassigned column name or a missing data manager.
		/// </summary>
		public void SetObjectValue(PersistentObject obj, string columnName, object val) {
			if (obj == null || SchedulerUtils.StringNotAssigned(columnName)) return;
			Data.DataManager dataManager = GetDataManager(obj);
			if (dataManager != null)
				dataManager.SetObjectValue(obj, columnName, val);
		}
		#region GetAppointments
		public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end) {
			return GetAppointmentsCore(start, end);
		}
		public AppointmentBaseCollection GetAppointments(TimeInterval interval) {
			return GetAppointmentsCore(interval.Start, interval.End);
		}
		public AppointmentBaseCollection GetAppointments(TimeIntervalCollection interval) {
			return GetAppointmentsCore(interval.Start, interval.End);
		}
		/// <summary>
		/// Every GetAppointments overload ends here. FetchAppointments is raised first with the
		/// same interval, then the filtered appointments from start to end are returned. With no
		/// appointment storage, an empty collection is returned.
		/// </summary>
		AppointmentBaseCollection GetAppointmentsCore(DateTime start, DateTime end) {
			if (Appointments != null) {
				RaiseFetchAppointments(new TimeInterval(start, end));
				return Appointments.GetFilteredAppointments(start, end);
			}
			else {
				return new AppointmentBaseCollection();
			}
		}
		#endregion
		#region Exchange
		/// <summary>
		/// Keeps the given short name and appends this assembly's full name after its own simple
		/// name, that is the version, culture and public key token part, so the exchange assembly
		/// is requested with the same identity details.
		/// </summary>
		string CreateValidAssemblyName(string shortAssemblyName) {
			Assembly asm = Assembly.GetExecutingAssembly();
			string fullName = asm.GetName().FullName;
			string name = asm.GetName().Name;
			return String.Format(shortAssemblyName + fullName.Substring(name.Length), new object[0]);
		}
		#region Outlook
		/// <summary>
		/// Nothing happens when the importer cannot be created; the import is run with Stream.Null
		/// as its stream.
		/// </summary>
		public void ImportFromOutlook() {
			AppointmentImporter importer = CreateOutlookImporter();
			if (importer != null)
				importer.Import(Stream.Null);
		}
		public void ExportToOutlook() {
			AppointmentExporter exporter = CreateOutlookExporter();
			if (exporter != null)
				exporter.Export(Stream.Null);
		}
		/// <summary>
		/// The field name is set as the synchronizer's foreign id field. Data is refreshed after
		/// this import direction; SynchronizeOutlookWithStorage does not refresh.
		/// </summary>
		public void SynchronizeStorageWithOutlook(string outlookEntryIdFieldName) {
			AppointmentImportSynchronizer sync = CreateOutlookImportSynchronizer();
			if (sync != null) {
				sync.ForeignIdFieldName = outlookEntryIdFieldName;
				sync.Synchronize();
				RefreshData();
			}
		}
		public void SynchronizeOutlookWithStorage(string outlookEntryIdFieldName) {
			AppointmentExportSynchronizer sync = CreateOutlookExportSynchronizer();
			if (sync != null) {
				sync.ForeignIdFieldName = outlookEntryIdFieldName;
				sync.Synchronize();
			}
		}
		/// <summary>
		/// Resolved by type name from the exchange assembly; callers in this class check the result
		/// for null before using it.
		/// </summary>
		public AppointmentImporter CreateOutlookImporter() {
			return ExchangeHelper.CreateImporter(this, GetOutlookAssemblyName(), "DevExpress.XtraScheduler.Outlook.OutlookImport");
		}
		public AppointmentExporter CreateOutlookExporter() {
			return ExchangeHelper.CreateExporter(this, GetOutlookAssemblyName(), "DevExpress.XtraScheduler.Outlook.OutlookExport");
		}
		public AppointmentImportSynchronizer CreateOutlookImportSynchronizer() {
			return ExchangeHelper.CreateImportSynchronizer(this, GetOutlookAssemblyName(), "DevExpress.XtraScheduler.Outlook.OutlookImportSynchronizer");
		}
		public AppointmentExportSynchronizer CreateOutlookExportSynchronizer() {
			return ExchangeHelper.CreateExportSynchronizer(this, GetOutlookAssemblyName(), "DevExpress.XtraScheduler.Outlook.OutlookExportSynchronizer");
		}
		string GetOutlookAssemblyName() {
			return CreateValidAssemblyName("DevExpress.XtraScheduler3.OutlookExchange");
		}
		#endregion
		#region VCalendar
		/// <summary>
		/// Opens the file read-only while allowing other readers, and closes it after the import,
		/// even when the import throws.
		/// </summary>
		public void ImportFromVCalendar(string path) {
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				ImportFromVCalendar(fileStream);
			}
		}
		public void ImportFromVCalendar(Stream stream) {
			AppointmentImporter importer = ExchangeHelper.CreateImporter(this, GetVCalendarAssemblyName(), "DevExpress.XtraScheduler.VCalendar.VCalendarImporter");
			if (importer != null)
				importer.Import(stream);
		}
		/// <summary>
		/// FileMode.Create overwrites an existing file; the file is closed after the export, even
		/// on failure.
		/// </summary>
		public void ExportToVCalendar(string path) {
			using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read)) {
				ExportToVCalendar(fileStream);
			}
		}
		/// <summary>
		/// The stream is not closed here; the caller still owns it.
		/// </summary>
		public void ExportToVCalendar(Stream stream) {
			AppointmentExporter exporter = ExchangeHelper.CreateExporter(this, GetVCalendarAssemblyName(), "DevExpress.XtraScheduler.VCalendar.VCalendarExporter");
			if (exporter != null)
				exporter.Export(stream);
		}
		string GetVCalendarAssemblyName() {
			return CreateValidAssemblyName("DevExpress.XtraScheduler3.VCalendarExchange");
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion
}
