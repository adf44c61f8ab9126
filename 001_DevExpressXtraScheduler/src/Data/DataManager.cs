/*
 * Links a persistent object collection to rows in a bound list or, in unbound mode, to a list held
 * by an UnboundDataKeeper, with a SchedulerDataController between them. Mappings pair object
 * properties with column names: LoadObject reads rows into objects, and CommitObjectCore writes
 * objects back. Collection change events are turned into row insert, commit, delete or clear, but
 * they are ignored while the lockUpdate counter is above zero. The manager's own row writes and
 * reloads raise that counter, so they do not echo back. Derived classes supply object creation,
 * loading, mapping info and the event raisers.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Data {
	#region DataManager (abstract class)
	public abstract class DataManager : IDisposable {
		#region Design time properties
		string dataMember = String.Empty;
		object dataSource = null;
		bool autoReload = true;
		#endregion
		PersistentObjectCollection collection;
		SchedulerStorage storage;
		SchedulerDataController controller;
		MappingCollection mappings;
		MappingCollection customFieldMappings;
		MappingInfoBase mappingInfo;
		UnboundDataKeeper dataKeeper;
		/// <summary>
		/// A nesting counter rather than a flag, so BeginUpdate/EndUpdate pairs can nest; the
		/// collection counts as locked while it is non-zero.
		/// </summary>
		int lockUpdate = 0;
		bool loadingInProgress = false;
		bool unboundMode = true;
		#region For prototyping
		protected abstract MappingInfoBase CreateMappingInfo();
		protected abstract void LoadCollectionItems(PersistentObjectCollection target);
		protected abstract PersistentObject CreateObject(int rowHandle);
		protected abstract MappingCollection CreateCustomMappingsCollection();
		#endregion
		#region Events
		protected internal abstract void RaiseObjectCollectionLoaded();
		protected abstract void RaiseObjectCollectionCleared();
		protected internal abstract void RaiseObjectCollectionAutoReloading(CancelListChangedEventArgs args);
		protected abstract void RaiseObjectInserted(PersistentObject obj);
		protected abstract void RaiseObjectChanging(PersistentObject obj);
		protected abstract void RaiseObjectChanged(PersistentObject obj);
		protected abstract void RaiseObjectDeleted(PersistentObject obj);
		#endregion
		/// <summary>
		/// The collections and mapping info must exist before SubsribeEvents attaches to their
		/// events. The controller starts in unbound mode, reading the activated data keeper's list.
		/// </summary>
		public DataManager(SchedulerStorage storage, PersistentObjectCollection collection) {
			this.storage = storage;
			this.collection = collection;
			this.mappings = new MappingCollection();
			this.customFieldMappings = CreateCustomMappingsCollection();
			this.mappingInfo = CreateMappingInfo();			
			this.controller = new SchedulerDataController(this);
			ResetMappings();
			this.unboundMode = true;
			this.dataKeeper = new UnboundDataKeeper(this);
			this.dataKeeper.Activate();
			this.controller.ListSource = dataKeeper.List;
			SubsribeEvents();
		}
		#region Properties
		public SchedulerStorage Storage { get { return storage; } }
		protected PersistentObjectCollection Collection { get { return collection; } }
		public bool AutoReload { get { return autoReload; } set { autoReload = value; } }
		/// <summary>
		/// Auto-reload applies only when it is switched on, a real data source is bound and no
		/// update lock is held.
		/// </summary>
		public bool AutoReloadEnabled { get { return AutoReload && !UnboundMode && !IsUpdateLocked; } }
		protected internal bool IsUpdateLocked { get { return lockUpdate != 0; } }
		protected internal bool IsLoadingInProgress { get { return loadingInProgress; } }
		UnboundDataKeeper DataKeeper { get { return dataKeeper; } }		
		public bool UnboundMode {
			get { return unboundMode; }
			set {
				unboundMode = value;
			}
		}
		public MappingInfoBase MappingInfo { get { return mappingInfo; } }
		public MappingCollection Mappings { get { return mappings; } }
		public MappingCollection CustomFieldMappings { get { return customFieldMappings; } }
		protected IList ListSource { get { return controller.ListSource; } }
		protected internal int RowCount { get { return controller.ListSourceRowCount; } }
		#region DataSource & DataMember
		public object DataSource {
			get { return dataSource; }
			set {
				// Assigning the same reference does nothing; any other value re-resolves the list.
				if (dataSource == value) return;
				this.dataSource = value;
				OnDataSourceChanged();
			}
		}
		public string DataMember {
			get { return dataMember; }
			set {
				// A null data member is stored as an empty string. Every assignment re-resolves
				// the list, and OnDataSourceChanged ignores it when the resolved list is
				// unchanged.
				this.dataMember = value != null ? value : String.Empty;
				OnDataSourceChanged();
			}
		}
		#endregion
		#endregion
		void SubsribeEvents() {
			Collection.CollectionChanged += new CollectionChangeEventHandler(OnObjectCollectionChanged);
			MappingInfo.Changed += new System.EventHandler(OnMappingInfoChanged);
			CustomFieldMappings.CollectionChanged += new EventHandler(OnMappingInfoChanged);
		}
		#region IDisposable implementation
		public void Dispose() {
			UnsubsribeEvents();
			DataKeeper.Dispose();
			controller.Dispose();
			this.controller = null;
		}
		void UnsubsribeEvents() {
			Collection.CollectionChanged -= new CollectionChangeEventHandler(OnObjectCollectionChanged);
			MappingInfo.Changed -= new System.EventHandler(OnMappingInfoChanged);
			CustomFieldMappings.CollectionChanged -= new EventHandler(OnMappingInfoChanged);
		}
		#endregion
		protected virtual void ResetMappings() {
			Mappings.Clear();
		}
		internal void BeginUpdate() {
			this.lockUpdate++;
		}
		internal void EndUpdate() {
			this.lockUpdate--;
		}
		#region EventHandlers
		protected void OnMappingInfoChanged(object sender, EventArgs e) {
			if (IsUpdateLocked)
				return;
			SyncMappings();
		}
		/// <summary>
		/// Changes the manager causes itself arrive while the lock is held and are dropped. A
		/// Refresh with an element commits that object, and a Refresh with no element means the
		/// collection was cleared.
		/// </summary>
		protected virtual void OnObjectCollectionChanged(object sender, CollectionChangeEventArgs e) {
			if (IsUpdateLocked)
				return;
			switch (e.Action) {
				case CollectionChangeAction.Add:
					OnObjectInserted(e.Element as PersistentObject);
					break;
				case CollectionChangeAction.Remove:
					OnObjectDeleted(e.Element as PersistentObject);
					break;
				case CollectionChangeAction.Refresh: 
					if (e.Element != null)
						OnObjectModified(e.Element as PersistentObject);
					else OnObjectCollectionCleared(); 
					break;
			}
		}
		protected virtual void OnObjectInserted(PersistentObject obj) {
			AddObject(obj);
		}
		protected virtual void OnObjectModified(PersistentObject obj) {
			CommitObject(obj);
		}
		protected virtual void OnObjectDeleted(PersistentObject obj) {
			RemoveObject(obj);
		}
		protected virtual void OnObjectCollectionCleared() {
			ClearObjects();
		}
		protected virtual void OnDataSourceChanged() {
			IList newSource = DevExpress.XtraScheduler.Native.DataHelper.GetList(DataSource, DataMember);
			// Reloads and raises the storage's data source event only when the resolved list
			// object actually differs from the current one.
			if (Object.Equals(ListSource, newSource)) return;
			Refresh(true);
			Storage.RaiseDataSourceChanged();
		}
		#endregion
		#region GetObject...
		public object GetObjectRow(PersistentObject obj) {
			if (obj == null) return null;
			return GetRow(obj.RowHandle);
		}
		public object GetObjectValue(PersistentObject obj, string columnName) {
			if (obj == null) return null;
			return GetColumnValue(obj.RowHandle, columnName);
		}
		/// <summary>
		/// Writes a single column, then ends the row edit at once so the value is committed to the
		/// row.
		/// </summary>
		public void SetObjectValue(PersistentObject obj, string columnName, object val) {
			if (obj != null) {
				SetColumnValue(obj.RowHandle, columnName, val);
				controller.ProtectedEndRowEdit(obj.RowHandle);
			}
		}
		#endregion
		#region Refresh
		/// <summary>
		/// A data source that resolves to no list switches to unbound mode, where the data keeper's
		/// list becomes the controller's source. Mappings are rebuilt first, so a reload reads with
		/// the right mappings.
		/// </summary>
		public void Refresh(bool reload) {
			IList newListSource = DevExpress.XtraScheduler.Native.DataHelper.GetList(dataSource, dataMember);
			this.UnboundMode = newListSource == null;
			SyncMappings();
			if (UnboundMode) {
				DataKeeper.Activate();
				controller.ListSource = DataKeeper.List;
			}
			else {
				DataKeeper.Deactivate();
				controller.ListSource = newListSource;
			}
			if (reload)
				Load();
		}
		/// <summary>
		/// Unbound mode defers to ResetMappings, which in this class only clears. Bound mode uses
		/// the generated mappings followed by the custom field mappings.
		/// </summary>
		protected void SyncMappings() {
			Mappings.Clear();
			if (UnboundMode) {
				ResetMappings();
				return;
			}
			Mappings.AddRange(MappingInfo.CreateMappings());
			Mappings.AddRange(CustomFieldMappings);
		}
		/// <summary>
		/// Locking keeps the Clear and every load-time add from being written back as row deletes
		/// and inserts. The loaded event is raised only after the flag and the lock are released.
		/// </summary>
		void Load() {
			BeginUpdate();
			this.loadingInProgress = true;
			try {
				Collection.Clear();
				Collection.Capacity = RowCount;
				LoadCollectionItems(Collection);
			}
			finally {
				this.loadingInProgress = false;
				EndUpdate();
			}
			RaiseObjectCollectionLoaded();
		}
		/// <summary>
		/// Custom fields named after the custom field mappings are created before the mapped column
		/// values are applied to the new object.
		/// </summary>
		protected PersistentObject LoadObject(int rowHandle) {
			PersistentObject retVal = CreateObject(rowHandle);
			CreateCustomFields(retVal);
			retVal.RowHandle = rowHandle;
			foreach (MappingBase mapping in this.Mappings) {
				object val = GetColumnValue(rowHandle, mapping.Member);
				SetObjectProperty(retVal, mapping, val);
			}
			return retVal;
		}
		protected internal void CreateCustomFields(PersistentObject obj) {
			obj.CustomFields.Clear();
			int count = customFieldMappings.Count;
			for (int i = 0; i < count; i++) {
				CustomField fld = new CustomField();
				fld.Name = customFieldMappings[i].Name;
				obj.CustomFields.Add(fld);
			}
		}
		/// <summary>
		/// Renumbering keeps the handles of the remaining objects aligned with row positions. For
		/// example, deleting row 2 of 5 turns handles 3 and 4 into 2 and 3.
		/// </summary>
		protected void DeleteRow(int rowHandle, bool forceRenumber) {
			BeginUpdate();
			try {
				controller.DeleteRow(rowHandle);
			}
			finally {
				EndUpdate();
			}
			if (forceRenumber) {
				foreach (PersistentObject obj in Collection)
					RenumberRowHandle(obj, rowHandle);
			}
		}
		protected virtual void RenumberRowHandle(PersistentObject obj, int deletedRowHandle) {
			if (obj.RowHandle > deletedRowHandle)
				obj.RowHandle--;
		}
		#endregion
		/// <summary>
		/// When a required mapping is missing, the object is taken back out of the collection, the
		/// storage error is raised and the exception propagates. Otherwise a new row is filled from
		/// the object under a temporary handle. The handle then becomes the last list index, which
		/// relies on the new row being appended at the end.
		/// </summary>
		void AddObject(PersistentObject obj) {
			if (obj == null) return;
			try {
				CheckRequiredMappings(obj);
			}
			catch (Exception e) {
				collection.InnerRemove(obj);
				if (Storage != null)
					Storage.RaiseNewDBObjectError();
				throw e;
			}
			BeginUpdate();
			try {
				controller.AddNewRow();
				int rh = -999998;
				obj.RowHandle = rh;
				CommitObjectCore(obj);
				controller.EndNewRowEdit();
			}
			finally {
				EndUpdate();
			}
			obj.RowHandle = controller.ListSource.Count - 1;
			RaiseObjectInserted(obj);
		}
		/// <summary>
		/// Collects every missing required mapping name into one comma-separated list, such as
		/// "A,B", for a single exception message.
		/// </summary>
		void CheckRequiredMappings(PersistentObject obj) {
			string errors = String.Empty;
			string[] required = MappingInfo.GetRequiredMappingNames();
			int len = required.Length;
			for (int i = 0; i < len; i++) {
				MappingBase requiredMapping = GetMapping(required[i]);
				if (requiredMapping == null) {
					if (errors.Length > 0) errors += ",";
					errors += required[i];
				}
			}
			if (errors.Length > 0)
				throw new NoMappingForObjectException(String.Format(SchedulerLocalizer.GetString(SchedulerStringId.Msg_NoMappingForObject), errors));
		}
		/// <summary>
		/// The changing and changed events bracket the write, so listeners see the object before
		/// and after its row is updated.
		/// </summary>
		protected void CommitObject(PersistentObject obj) {
			RaiseObjectChanging(obj);
			CommitObjectCore(obj);
			RaiseObjectChanged(obj);
		}
		/// <summary>
		/// The write runs under the lock, so setting column values does not trigger the manager's
		/// own change handling.
		/// </summary>
		void CommitObjectCore(PersistentObject obj) {
			BeginUpdate();
			try {
				foreach (MappingBase mapping in this.Mappings) {
					object val = GetObjectProperty(obj, mapping);
					SetColumnValue(obj.RowHandle, mapping.Member, val);
				}
				controller.ProtectedEndRowEdit(obj.RowHandle);
			}
			finally {
				EndUpdate();
			}
		}
		object GetObjectProperty(PersistentObject obj, MappingBase mapping) {
			return mapping.GetValue(obj);
		}
		void SetObjectProperty(PersistentObject obj, MappingBase mapping, object val) {
			mapping.SetValue(obj, val);
		}			
		void SetColumnValue(int rowHandle, string columnName, object val) {
			controller.SetRowValue(rowHandle, columnName, val);
		}
		protected Type GetColumnType(string columnName) {
			if (SchedulerUtils.StringNotAssigned(columnName))
				return null;
			DataColumnInfo col = controller.Columns[columnName];
			if (col == null)
				return null;
			return col.Type;
		}
		protected MappingBase GetMapping(string name) {
			return Mappings[name];
		}		
		protected object GetMappedValue(int rowHandle, string mappingName) {
			string columnName = GetColumnName(mappingName);
			return GetColumnValue(rowHandle, columnName);
		}
		/// <summary>
		/// Any failure while reading the item properties is swallowed, and an empty array is
		/// returned in that case or when there are no properties.
		/// </summary>
		public string[] GetColumnNames() {
			ArrayList columnArray = new ArrayList();
			try {
				PropertyDescriptorCollection columnCollection = DevExpress.XtraScheduler.Native.DataHelper.GetItemProperties(ListSource, "");
				if (columnCollection != null)
					foreach (PropertyDescriptor column in columnCollection)
						columnArray.Add(column.Name);
			}
			catch {}
			return (string[])columnArray.ToArray(typeof(System.String));
		}
		protected string GetColumnName(string mappingName) {
			MappingBase mapping = GetMapping(mappingName);
			if (mapping == null)
				return String.Empty;
			return mapping.Member;
		}
		protected object GetColumnValue(int rowHandle, string columnName) {
			return controller.GetRowValue(rowHandle, columnName);
		}		
		protected object GetRow(int rowHandle) {
			return controller.GetRow(rowHandle);
		}
		protected void RemoveObject(PersistentObject obj) {
			DeleteRow(obj.RowHandle, true);
			RaiseObjectDeleted(obj);
		}
		/// <summary>
		/// Rows are deleted from last to first, so each index stays valid after the rows above it
		/// are removed. The cleared event is raised after the lock is released.
		/// </summary>
		protected void ClearObjects() {
			BeginUpdate();
			try {
				for (int i = controller.ListSourceRowCount - 1; i >= 0; i--) 
					controller.DeleteRow(i);
			} finally {
				EndUpdate();
			}
			RaiseObjectCollectionCleared();
		}
	}
	#endregion
}
