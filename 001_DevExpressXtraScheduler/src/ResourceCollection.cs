/*
 * Holds resources in list order and keeps idHash, a lookup from each non-null Id to its resource,
 * in step through the insert, remove and clear completion hooks. Add(Resource) uses that lookup to
 * refuse a second resource whose Id is already present, returning the existing index instead.
 * Inserting and deleting notifications go to the owning storage. ParseXml rebuilds resources from
 * the Resource child elements of an XML document.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler {
	#region ResourceCollection
	public class ResourceCollection : PersistentObjectCollection {
		#region Fields
		Hashtable idHash;
		#endregion
		public ResourceCollection(SchedulerStorage storage)
			: base(storage) {
			idHash = new Hashtable();
		}
		#region this[int index]
		[Description("Provides indexed access to individual items in the collection.")]
		public Resource this[int index] { get { return (Resource)InnerList[index]; } }
		#endregion
		#region IdHash
		protected Hashtable IdHash { get { return idHash; } }
		#endregion
		#region Add
		public int Add(Resource res) {
			PersistentObject existRes = GetResourceById(res.Id);
			// GetResourceById gives Empty for a null or unknown Id, so only a known Id
			// short-circuits; resources with null Ids are always appended.
			if (existRes != Resource.Empty)
				return IndexOf(existRes);
			return base.Add(res);
		}
		#endregion
		public bool Contains(Resource res) {
			return InnerList.Contains(res);
		}
		#region RaiseObjectXXXXXXXX
		protected override void RaiseObjectInserting(PersistentObjectCancelEventArgs e) {
			Storage.RaiseResourceInserting(e);
		}
		protected override void RaiseObjectDeleting(PersistentObjectCancelEventArgs e) {
			Storage.RaiseResourceDeleting(e);
		}
		#endregion
		protected override void OnInsertComplete(int index, object val) {
			base.OnInsertComplete(index, val);
			Resource res = val as Resource;
			// Null Ids are kept out of the hash; a later insert with the same Id overwrites the
			// entry.
			if (res.Id != null)
				IdHash[res.Id] = res;
		}
		protected override void OnRemoveComplete(int index, object val) {
			base.OnRemoveComplete(index, val);
			Resource res = val as Resource;
			if (res.Id != null && IdHash.Contains(res.Id))
				IdHash.Remove(res.Id);
		}
		protected override void OnClearComplete() {
			base.OnClearComplete();
			IdHash.Clear();
		}
		protected internal bool ResourceExists(object resourceId) {
			if (resourceId == null)
				return false;
			return idHash.ContainsKey(resourceId);
		}
		public Resource GetResourceById(object resourceId) {
			if (!ResourceExists(resourceId))
				return Resource.Empty;
			return (Resource)idHash[resourceId];
		}
		protected override void ParseXml(XmlDocument doc) {
			XmlNodeList nodes = doc.DocumentElement.ChildNodes;
			for (int i = 0; i < nodes.Count; i++) {
				XmlNode node = nodes[i];
				if (node.NodeType != XmlNodeType.Element)
					continue;
				if (node.Name != ResourceSR.XmlElementName)
					continue;
				string val = node.OuterXml;
				PersistentObject obj = CreateResourceFromXml(val);
				// obj is typed PersistentObject, so this binds to the inherited Add rather than
				// Add(Resource) above.
				if (obj != null)
					this.Add(obj);
			}
		}
		PersistentObject CreateResourceFromXml(string val) {
			Resource res = new Resource();
			try {
				res.FromXml(val);
			} catch {
				return null;
			}
			return res;
		}
	}
	#endregion
}
