 /*
  * Lists of view infos that hold each item once. Add returns the existing index for an item
  * already in the list, and Insert and Remove silently do nothing when the item is already there
  * or is missing. AddRange appends straight to the inner list without that duplicate check. The
  * appointment variant adds a query that returns a new list of the appointments in an interval for
  * one resource.
  */
 #region Using Directives

using System;
using System.Collections;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;

#endregion


namespace DevExpress.XtraScheduler.Drawing {
	#region SelectableIntervalViewInfoCollection
	public class SelectableIntervalViewInfoCollection : CollectionBase {
		#region Properties
		public SelectableIntervalViewInfo this[int index] { get { return (SelectableIntervalViewInfo)List[index]; } }
		#endregion
		#region Methods
		public virtual int Add(SelectableIntervalViewInfo val) {
			if (List.Contains(val)) return List.IndexOf(val);else return List.Add(val); 
		}
		public virtual void AddRange(ICollection c) {
			this.InnerList.AddRange(c);
		}
		public virtual void Remove(SelectableIntervalViewInfo val) {
			if (List.Contains(val))
				List.Remove(val);
		}
		#endregion
	}
	#endregion
	#region AppointmentViewInfoCollection
	public class AppointmentViewInfoCollection : SelectableIntervalViewInfoCollection {
		#region Properties
		public new AppointmentViewInfo this[int index] { get { return (AppointmentViewInfo)this.InnerList[index]; } }
		#endregion
		#region Methods
		public int Add(AppointmentViewInfo aptViewInfo) {
			if (!List.Contains(aptViewInfo))
				return List.Add(aptViewInfo);
			else 
				return List.IndexOf(aptViewInfo);
		}
		public void Insert(int index, AppointmentViewInfo aptViewInfo) {
			if (!List.Contains(aptViewInfo))
				List.Insert(index, aptViewInfo);
		}
		public void Remove(AppointmentViewInfo aptViewInfo) {
			if (List.Contains(aptViewInfo))
				List.Remove(aptViewInfo);
		}
		/// <summary>
		/// Uses the intersection that excludes bounds, so an appointment that only touches the
		/// interval at its start or end is left out; resources are compared by id through
		/// Resource.MatchIds.
		/// </summary>
		public AppointmentViewInfoCollection GetItems(TimeInterval interval, Resource resource) {
			AppointmentViewInfoCollection list = new AppointmentViewInfoCollection();
			int count = this.Count;
			for(int i = 0; i < count; i++) {
				if (this[i].Interval.IntersectsWithExcludingBounds(interval)) {
					if(Resource.MatchIds(this[i].Resource, resource))
						list.Add(this[i]);
				}
			}
			return list;
		}
		#endregion
	}
	#endregion
}
