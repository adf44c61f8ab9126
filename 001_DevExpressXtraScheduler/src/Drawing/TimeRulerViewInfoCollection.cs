/*
 * Keeps a list of time ruler view infos without duplicates. Add returns the existing index for an
 * item already present, and Remove ignores items that are not in the list.
 */
#region Using Directives

using System;
using System.Collections;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerViewInfoCollection
	public class TimeRulerViewInfoCollection : CollectionBase {
		public TimeRulerViewInfo this[int index] { get { return (TimeRulerViewInfo)List[index]; } }
		public int Add(TimeRulerViewInfo viewInfo) {
			if (!List.Contains(viewInfo))
				return List.Add(viewInfo);
			else
				return List.IndexOf(viewInfo);
		}
		public void Remove(TimeRulerViewInfo viewInfo) {
			if (List.Contains(viewInfo))
				List.Remove(viewInfo);
		}
	}
	#endregion
}
