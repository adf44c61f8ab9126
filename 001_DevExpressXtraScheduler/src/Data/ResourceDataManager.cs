/*
 * Connects the resource list to a bound data source by supplying the resource-specific pieces a
 * DataManager needs. It provides the resource mapping info and custom field mapping collection,
 * and rebuilds the mapping list with one mapping per ResourceMappingType value. It creates a blank
 * Resource for each row and gathers the loaded rows into a target collection. Each lifecycle
 * notification (loaded, cleared, auto-reloading, inserted, changing, changed, deleted) is
 * forwarded to the owning SchedulerStorage as the matching resource event.
 */
using System;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Data {
	#region ResourceDataManager
	public class ResourceDataManager : DataManager {
		public ResourceDataManager(SchedulerStorage storage, ResourceCollection objCollection)
			: base(storage, objCollection) {
		}
		protected override MappingInfoBase CreateMappingInfo() {
			return new ResourceMappingInfo(this);
		}
		protected override MappingCollection CreateCustomMappingsCollection() {
			return new ResourceCustomFieldMappingCollection(this);
		}
		protected override void ResetMappings() {
			base.ResetMappings();
			// Enum.GetValues yields every declared member, so a new ResourceMappingType value gets
			// a mapping here with no other change; the mappings are appended after the base reset.
			ResourceMappingType[] types = (ResourceMappingType[])Enum.GetValues(typeof(ResourceMappingType));
			for (int i = 0; i < types.Length; i++) {
				Mappings.Add(ResourceMappingInfo.CreateMapping(types[i]));
			}
		}
		/// <summary>
		/// rowHandle is not read: each call returns a new Resource with default values.
		/// </summary>
		protected override PersistentObject CreateObject(int rowHandle) {
			return new Resource();
		}
		protected override void LoadCollectionItems(PersistentObjectCollection target) {
			int count = this.RowCount;
			for (int i = 0; i < count; i++) {
				// Rows for which LoadObject gives null are skipped, so target can end up with
				// fewer items than RowCount.
				Resource res = (Resource)this.LoadObject(i);
				if (res != null)
					target.Add(res);
			}
		}
		#region RaiseObject XXXXXXXX
		/// <summary>
		/// With no owning Storage, this and the other Raise methods below do nothing.
		/// </summary>
		protected internal override void RaiseObjectCollectionLoaded() {
			if (Storage != null)
				Storage.RaiseResourceCollectionLoaded();
		}
		protected override void RaiseObjectCollectionCleared() {
			if (Storage != null)
				Storage.RaiseResourceCollectionCleared();
		}
		protected internal override void RaiseObjectCollectionAutoReloading(CancelListChangedEventArgs args) {
			if (Storage != null)
				Storage.RaiseResourceCollectionAutoReloading(args);
		}
		protected override void RaiseObjectInserted(PersistentObject obj) {
			if (Storage != null)
				Storage.RaiseResourceInserted(new PersistentObjectEventArgs(obj));
		}
		protected override void RaiseObjectChanging(PersistentObject obj) {
			if (Storage != null)
				Storage.RaiseResourceChanging(new PersistentObjectEventArgs(obj));
		}
		protected override void RaiseObjectChanged(PersistentObject obj) {
			if (Storage != null)
				Storage.RaiseResourceChanged(new PersistentObjectEventArgs(obj));
		}
		protected override void RaiseObjectDeleted(PersistentObject obj) {
			if (Storage != null)
				Storage.RaiseResourceDeleted(new PersistentObjectEventArgs(obj));
		}
		#endregion
	}
	#endregion
}
