/*
 * PersistentObjectStorage wraps a persistent object collection and the DataManager that binds it
 * to a data source, passing the data source, member, mappings and auto-reload settings straight to
 * the manager. ResourceStorage specializes it for resources: it builds a ResourceCollection and a
 * ResourceDataManager over that collection, and narrows the inherited members to resource types.
 * It also produces filtered and visible resource lists. Filtering asks the owning
 * SchedulerStorage's FilterResource event about each resource in turn, and the visible list then
 * drops resources whose Visible flag is false. A ResourceVisibleChanged event lets listeners learn
 * that visibility changed.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraScheduler.Data;
namespace DevExpress.XtraScheduler {
	#region PersistentObjectStorage (abstract class)
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class PersistentObjectStorage : IDisposable {
		#region Fields
		SchedulerStorage storage;
		PersistentObjectCollection items;
		DataManager dataManager;
		#endregion
		public PersistentObjectStorage(SchedulerStorage storage) {
			this.storage = storage;
			// Order matters: ResourceStorage.CreateDataManager reads Items, so the collection must
			// exist first. Both are virtual calls from this constructor, so the overrides run
			// before the derived constructor's body.
			items = CreateCollection();
			dataManager = CreateDataManager();
		}
		#region DataSource
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design"),
		Description("Gets or sets the object used as the data source to store persistent objects (appointments or resources). "),
		DefaultValue(null),
		Category("Data")]
		public object DataSource {
			// This and the other delegating members read DataManager, which Dispose sets to null.
			get { return DataManager.DataSource; }
			set { DataManager.DataSource = value; }
		}
		#endregion
		#region DataMember
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(""),
		Description("Gets or sets the data source member which supplies data to the storage object."),
		Category("Data")]
		public string DataMember {
			get { return DataManager.DataMember; }
			set { DataManager.DataMember = value; }
		}
		#endregion
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Data"),
		Description("Gets an object that allows the persistent properties of the persistent objects maintained by the current storage to be bound to appropriate fields in the data source.")]
		public MappingInfoBase Mappings { get { return DataManager.MappingInfo; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		Category("Data")]
		public MappingCollection CustomFieldMappings { get { return DataManager.CustomFieldMappings; } }
		#region Items
		[Category("Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public PersistentObjectCollection Items { get { return items; } }
		#endregion
		[Description("Provides indexed access to individual items in the collection.")]
		public PersistentObject this[int index] { get { return Items[index]; } }
		[Browsable(false)]
		public int Count { get { return Items.Count; } }
		[DefaultValue(true)]
		public bool AutoReload { get { return DataManager.AutoReload; } set { DataManager.AutoReload = value; } }
		#region DataManager
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataManager DataManager { get { return dataManager; } }
		#endregion
		protected SchedulerStorage Storage { get { return storage; } }
		[Browsable(false)]
		public bool UnboundMode { get { return DataManager.UnboundMode; } }
		#region IDisposable implementation
		public void Dispose() {
			// A second Dispose finds the manager null and does nothing; the items collection is
			// not disposed here.
			if (dataManager != null) {
				dataManager.Dispose();
				dataManager = null;
			}
		}
		#endregion
		#region Clear
		public void Clear() {
			Items.Clear();
		}
		#endregion
		#region CreateCustomFields
		public void CreateCustomFields(PersistentObject obj) {
			// An object that already has custom fields is left alone, so repeat calls do not
			// rebuild them.
			if (obj == null || obj.CustomFields.Count > 0)
				return;
			DataManager.CreateCustomFields(obj);
		}
		#endregion
		#region abstract members
		protected abstract PersistentObjectCollection CreateCollection();
		protected abstract DataManager CreateDataManager();
		#endregion
	}
	#endregion
	#region ResourceStorage
	public class ResourceStorage : PersistentObjectStorage {
		#region ResourceVisibleChanged event handling
		EventHandler onResourceVisibleChanged;
		internal event EventHandler ResourceVisibleChanged { add { onResourceVisibleChanged += value; } remove { onResourceVisibleChanged -= value; } }
		protected internal virtual void RaiseResourceVisibleChanged() {
			if (onResourceVisibleChanged != null)
				onResourceVisibleChanged(this, EventArgs.Empty);
		}
		#endregion
		public ResourceStorage(SchedulerStorage storage)
			: base(storage) {
		}
		#region indexer
		public Resource this[int index] { get { return (Resource)base[index]; } }
		#endregion
		#region Items
		[Category("Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new ResourceCollection Items { get { return (ResourceCollection)base.Items; } }
		#endregion
		[Category("Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new ResourceMappingInfo Mappings { get { return (ResourceMappingInfo)base.Mappings; } }
		[Category("Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new ResourceCustomFieldMappingCollection CustomFieldMappings { get { return (ResourceCustomFieldMappingCollection)base.CustomFieldMappings; } }
		#region DataManager
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ResourceDataManager DataManager { get { return (ResourceDataManager)base.DataManager; } }
		#endregion
		#region CreateCollection method implementation
		protected override PersistentObjectCollection CreateCollection() {
			return new ResourceCollection(Storage);
		}
		#endregion
		#region Items: add/remove/contains methods
		public void AddRange(Resource[] items) {
			Items.AddRange(items);
		}
		public int Add(Resource res) {
			// Delegates to ResourceCollection.Add, which returns the index of an existing resource
			// with the same Id instead of adding.
			return Items.Add(res);
		}
		public void Remove(Resource res) {
			Items.Remove(res);
		}
		public bool Contains(Resource res) {
			return Items.Contains(res);
		}
		#endregion
		protected override DataManager CreateDataManager() {
			return new ResourceDataManager(Storage, Items);
		}
		#region GetXXXXXResource methods
		protected internal ResourceBaseCollection GetFilteredResources() {
			ResourceBaseCollection res = new ResourceBaseCollection();
			for (int i = 0; i < this.Count; i++) {
				Resource resource = this[i];
				// A new args object is made for each resource; a handler that sets Cancel excludes
				// that resource, and the result keeps storage order.
				PersistentObjectCancelEventArgs ea = new PersistentObjectCancelEventArgs(resource);
				Storage.RaiseFilterResource(ea);
				if (!ea.Cancel)
					res.Add(resource);
			}
			return res;
		}
		protected internal ResourceBaseCollection GetVisibleResources() {
			ResourceBaseCollection res = GetFilteredResources();
			int cnt = res.Count;
			// Walking backwards keeps RemoveAt from shifting unchecked items: with three items,
			// removing index 2 leaves indexes 0 and 1 where they were.
			for (int i = cnt - 1; i >= 0; i--) {
				if (!res[i].Visible)
					res.RemoveAt(i);
			}
			return res;
		}
		#endregion
		/// <summary>
		/// Only raises ResourceVisibleChanged; the Resource.Visible setter does not call it itself.
		/// </summary>
		protected internal void OnChangeResourceVisibility() {
			RaiseResourceVisibleChanged();
		}
	}
	#endregion
}
