/*
 * Keeps a duplicate-free list of resources together with a hashtable from resource id to resource.
 * The collection's insert, remove and clear hooks keep that table up to date, so GetResourceById
 * is a direct lookup.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraScheduler;

namespace DevExpress.XtraScheduler {
	#region ResourceCollection
	public class ResourceBaseCollection : CollectionBase {
		private Hashtable idHash = new Hashtable();

		#region Properties
		
		[DescriptionAttribute("Provides indexed access to individual items in the collection.")]
		public Resource this[int index] {
			get { return (Resource) this.InnerList[index]; }
		}

		protected Hashtable IdHash { get { return this.idHash; } }
		#endregion

		public int Add(Resource resource) {
			if (!this.List.Contains(resource))
				return this.List.Add(resource);
			else
				return this.List.IndexOf(resource);
		}
		public void AddRange(ICollection c) {
			foreach (Resource resource in c)
				this.Add(resource);
		}
		public void Remove(Resource resource) {
			if (this.Contains(resource))
				this.List.Remove(resource);
		}
		public bool Contains(Resource resource) {
			return this.List.Contains(resource);
		}
		public void Sort(IComparer comparer) {
			// Sorting reorders the inner list directly and leaves the id hashtable as it is.
			this.InnerList.Sort(comparer);
		}
		public int IndexOf(Resource resource) {
			return this.List.IndexOf(resource);
		}
		protected override void OnInsertComplete(int index, object val) {
			base.OnInsertComplete (index, val);
			// Resources with a null Id are listed but not indexed; when two resources share an Id,
			// the later insert replaces the earlier one in the hashtable.
			Resource res = val as Resource;
			if (res.Id != null)
				this.IdHash[res.Id] = res;
		}
		protected override void OnRemoveComplete(int index, object val) {
			base.OnRemoveComplete (index, val);
			Resource res = val as Resource;
			if (res.Id != null && this.IdHash.Contains(res.Id) && this.IdHash[res.Id] == res)
				this.IdHash.Remove(res.Id);
		}
		protected override void OnClearComplete() {
			base.OnClearComplete ();
			this.IdHash.Clear();
		}
		/// <summary>
		/// A null id is reported as absent instead of being passed to the hashtable.
		/// </summary>
		protected internal bool ResourceExists(object resourceId) {
			if (resourceId == null)
				return false;
			else
				return this.idHash.ContainsKey(resourceId);
		}
		/// <summary>
		/// Returns Resource.Empty rather than null for an unknown or null id.
		/// </summary>
		public Resource GetResourceById(object resourceId) {
			if (!ResourceExists(resourceId))
				return Resource.Empty;
			else
				return (Resource) this.idHash[resourceId];
		}
	}
	#endregion
}
