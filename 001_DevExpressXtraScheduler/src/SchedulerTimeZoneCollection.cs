/*
 * Holds time zones in a list. Add goes through List and its CollectionBase hooks, while AddRange
 * and Sort work on InnerList directly and bypass those hooks.
 */
#region using
using System;
using System.Collections;
#endregion

namespace DevExpress.XtraScheduler {
	#region SchedulerTimeZoneCollection
	public class SchedulerTimeZoneCollection : CollectionBase {
		public SchedulerTimeZone this[int index] { get { return (SchedulerTimeZone)InnerList[index]; } }
		public int Add(SchedulerTimeZone tz) {
			return this.List.Add(tz);
		}
		internal void AddRange(SchedulerTimeZoneCollection coll) {
			this.InnerList.AddRange(coll);
		}
		internal void Sort(IComparer comparer) {
			this.InnerList.Sort(comparer);
		}
	}
	#endregion
}
