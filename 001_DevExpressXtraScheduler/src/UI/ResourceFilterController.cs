/*
 * Keeps a resource filter control in step with the scheduler control's storage, and changes
 * resource visibility on its behalf. Setting the scheduler control subscribes to that control's
 * storage-changed event and to the storage's resource events. Any insert, delete, change, clear or
 * load rebuilds the cached filtered list and resets the control's items, while a visibility change
 * only reports the cached list. Visibility changes either refresh the storage and active view at
 * once or, between StartSetResourcesVisible and EndSetResourcesVisible, are only recorded and then
 * refreshed once at the end. Dispose removes the handlers.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
#endregion

namespace DevExpress.XtraScheduler.UI {
	#region ResourceFilterController
	public class ResourceFilterController : IDisposable {
		#region Fields
		SchedulerControl schedulerControl;
		SchedulerStorage storage;
		ResourceStorage resourceStorage;
		IResourceFilterControl control;
		/// <summary>
		/// Cached filtered resources, null until first needed; every resource or collection event
		/// rebuilds it, and other readers fill it lazily.
		/// </summary>
		ResourceBaseCollection supportedResources = null;
		bool isSettingResourcesVisibleBlock = false;
		/// <summary>
		/// Records that a visibility change was made during a batch, so EndSetResourcesVisible
		/// refreshes only when something changed.
		/// </summary>
		bool wasVisibleChanged;
		#endregion

		public ResourceFilterController(IResourceFilterControl control) {
			this.control = control;
		}

		#region Properties
		protected IResourceFilterControl Control { get { return control; } }
		public SchedulerStorage Storage { get { return storage; } }

		public SchedulerControl SchedulerControl { 
			get { return schedulerControl; }
			set {
				if (schedulerControl == value)
					return;
				// Handlers are removed while the fields still point at the old control and
				// storage, and the storage is reassigned before subscribing again, so no handler
				// stays attached to the old objects.
				UnsubscribeEvents();
				this.schedulerControl = value;
				AssignStorage();
				SubscribeEvents();
			}
		}
		#endregion

		#region IDisposable implemenetation
		public void Dispose() {
			UnsubscribeEvents();
		}
		#endregion

		#region Subscribtion
		void SubscribeEvents() {
			if (schedulerControl == null)
				return;
			this.SchedulerControl.StorageChanged += new EventHandler(OnStorageChanged);
			SubscribeStorageEvents();
		}
		void SubscribeStorageEvents() {
			if (Storage == null)
				return;
			SubscribeResourceChangedEvent();
			Storage.ResourceDeleted += new PersistentObjectEventHandler(OnResourceChanged);
			Storage.ResourceInserted += new PersistentObjectEventHandler(OnResourceChanged);
			Storage.ResourceCollectionCleared += new EventHandler(OnResourceCollectionChanged);
			Storage.ResourceCollectionLoaded += new EventHandler(OnResourceCollectionChanged);
			resourceStorage.ResourceVisibleChanged += new EventHandler(OnResourceVisibleChanged);
		}
		void SubscribeResourceChangedEvent() {
			Storage.ResourceChanged += new PersistentObjectEventHandler(OnResourceChanged);
		}
		void UnsubscribeResourceChangedEvent() {
			Storage.ResourceChanged -= new PersistentObjectEventHandler(OnResourceChanged);
		}
		/// <summary>
		/// Removing handlers with new delegate instances works because delegates compare equal by
		/// target and method.
		/// </summary>
		void UnsubscribeEvents() {
			if (this.SchedulerControl == null)
				return;
			this.SchedulerControl.StorageChanged -= new EventHandler(OnStorageChanged);
			UnsubscribeStorageEvents();
		}
		void UnsubscribeStorageEvents() {
			if (Storage == null)
				return;
			UnsubscribeResourceChangedEvent();
			Storage.ResourceDeleted -= new PersistentObjectEventHandler(OnResourceChanged);
			Storage.ResourceInserted -= new PersistentObjectEventHandler(OnResourceChanged);
			Storage.ResourceCollectionCleared -= new EventHandler(OnResourceCollectionChanged);
			Storage.ResourceCollectionLoaded -= new EventHandler(OnResourceCollectionChanged);
			resourceStorage.ResourceVisibleChanged -= new EventHandler(OnResourceVisibleChanged);
		}
		#endregion

		#region Events handlers
		void OnResourceVisibleChanged(object sender, EventArgs e) {
			if (supportedResources == null)
				supportedResources = GetFilteredResources();
			Control.ResourceVisibleChanged(supportedResources);
		}
		void OnResourceChanged(object sender, PersistentObjectEventArgs e) {
			UpdateSupportedResources();
		}
		/// <summary>
		/// Only the storage subscriptions are swapped; the handler on the scheduler control's
		/// StorageChanged event stays attached.
		/// </summary>
		void OnStorageChanged(object sender, EventArgs e) {
			UnsubscribeStorageEvents();
			AssignStorage();
			SubscribeStorageEvents();
		}
		void AssignStorage() {
			this.storage = schedulerControl != null ? schedulerControl.Storage : null;
			resourceStorage = storage != null ? storage.Resources : null;
		}
		void OnResourceCollectionChanged(object sender, EventArgs e) {
			UpdateSupportedResources();
		}
		#endregion

		#region Update resources
		void UpdateSupportedResources() {
			supportedResources = GetFilteredResources();
			Control.ResetResourcesItems(supportedResources);
		}
		ResourceBaseCollection GetFilteredResources() {
			if (Storage.Resources != null) {
				return Storage.Resources.GetFilteredResources();
			}
			// An empty collection instead of null lets callers read Count and pass the result on
			// directly.
			return new ResourceBaseCollection();
		}
		#endregion

		#region Resources Visible
		public void StartSetResourcesVisible() {
			isSettingResourcesVisibleBlock = true;
			wasVisibleChanged = false;
		}
		public void SetResourceVisible(Resource resource, bool visible) {
			// An unchanged value returns early, so it neither marks a batch as changed nor
			// refreshes the view.
			if (Storage == null || resource.Visible == visible)
				return;
			resource.Visible = visible;
			if (!isSettingResourcesVisibleBlock) {
				// The storage is told about the visibility change before the active view lays
				// itself out again.
				if (Storage.Resources != null)
					Storage.Resources.OnChangeResourceVisibility();
				this.SchedulerControl.ActiveView.LayoutChanged();
			}
			else
				wasVisibleChanged = true;
		}
		public void SetAllResourcesVisible(bool visible) {
			if (Storage == null)
				return;
			if (supportedResources == null)
				supportedResources = GetFilteredResources();
			int count = supportedResources.Count;
			// Unlike SetResourceVisible, this sets every cached resource and marks a change even
			// when no value actually differs.
			for (int i = 0; i < count; i++)
				supportedResources[i].Visible = visible;
			if (!isSettingResourcesVisibleBlock) {
				if (Storage.Resources != null)
					Storage.Resources.OnChangeResourceVisibility();
				this.SchedulerControl.ActiveView.LayoutChanged();
			}
			else
				wasVisibleChanged = true;
		}
		public void EndSetResourcesVisible() {
			isSettingResourcesVisibleBlock = false;
			// Example: Start, then three resources hidden one by one, gives a single storage
			// notification and a single layout pass here instead of three.
			if (wasVisibleChanged) {
				if (Storage.Resources != null)
					Storage.Resources.OnChangeResourceVisibility();
				this.SchedulerControl.ActiveView.LayoutChanged();
			}
		}
		#endregion
	}
	#endregion
}
