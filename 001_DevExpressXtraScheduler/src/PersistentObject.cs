/*
 * Base of the objects a scheduler storage keeps (appointments and resources). It remembers the
 * data source row it is bound to, carries the custom fields named by the storage's custom field
 * mappings, writes itself to an XML fragment, and tells the owning collection through StateChanged
 * when it is changed, created, deleted or loses a child. Changes made between BeginUpdate and
 * EndUpdate are reported once, when the last lock is released.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler {
	#region PersistentObjectState
	public enum PersistentObjectState {
		Changed,
		Created,
		Deleted,
		ChildDeleted
	}
	#endregion
	#region PersistentObject
	public abstract class PersistentObject {
		#region Fields
		int rowHandle = -1;
		int updateCount = 0;
		bool changedWhileLocked = false;
		CustomFieldCollection customFields;
		PersistentObjectStateChangedEventHandler onStateChanged;
		#endregion
		protected PersistentObject() {
			this.customFields = new CustomFieldCollection(this);
		}
		#region Properties
		/// <summary>
		/// Index of the data source row the object was loaded from or written to; -1 until the
		/// data manager binds it.
		/// </summary>
		[Browsable(false)]
		protected internal int RowHandle { get { return rowHandle; } set { rowHandle = value; } }
		[Description("Gets the collection of custom fields bound to the object.")]
		public CustomFieldCollection CustomFields { get { return customFields; } }
		[Browsable(false)]
		public bool IsUpdateLocked { get { return updateCount > 0; } }
		#endregion
		#region StateChanged
		internal event PersistentObjectStateChangedEventHandler StateChanged {
			add { onStateChanged += value; }
			remove { onStateChanged -= value; }
		}
		/// <summary>
		/// Reports the state of obj, which is this object or one of its children (an exception of a
		/// recurring pattern), to the collection that holds this object.
		/// </summary>
		protected internal void RaiseStateChanged(PersistentObject obj, PersistentObjectState state) {
			if (onStateChanged != null)
				onStateChanged(this, new PersistentObjectStateChangedEventArgs(obj, state));
		}
		#endregion
		#region BeginUpdate/EndUpdate
		public virtual void BeginUpdate() {
			if (!IsUpdateLocked)
				this.changedWhileLocked = false;
			updateCount++;
		}
		public virtual void EndUpdate() {
			EndUpdate(this.changedWhileLocked);
		}
		protected internal void EndUpdate(bool fireOnContentChanged) {
			if (!IsUpdateLocked)
				return;
			updateCount--;
			if (!IsUpdateLocked)
				OnEndUpdate(fireOnContentChanged);
		}
		protected internal virtual void OnEndUpdate(bool fireOnContentChanged) {
			if (fireOnContentChanged)
				OnContentChanged();
		}
		protected internal virtual void OnContentChanged() {
			if (IsUpdateLocked) {
				this.changedWhileLocked = true;
				return;
			}
			RaiseStateChanged(this, PersistentObjectState.Changed);
		}
		#endregion
		public virtual void Delete() {
			RaiseStateChanged(this, PersistentObjectState.Deleted);
		}
		#region Data source access
		public virtual object GetRow(SchedulerStorage storage) {
			return storage != null ? storage.GetObjectRow(this) : null;
		}
		public virtual object GetValue(SchedulerStorage storage, string columnName) {
			return storage != null ? storage.GetObjectValue(this, columnName) : null;
		}
		public virtual void SetValue(SchedulerStorage storage, string columnName, object val) {
			if (storage != null)
				storage.SetObjectValue(this, columnName, val);
		}
		#endregion
		#region XML
		protected abstract string GetXmlElementName();
		protected abstract XmlNodeInfo[] CreateXmlNodeInfoList();
		public string ToXml() {
			XmlFragmentBuilder builder = new XmlFragmentBuilder();
			return builder.Build(GetXmlElementName(), CreateXmlNodeInfoList());
		}
		public abstract void FromXml(string value);
		#endregion
	}
	#endregion
}
