/*
 * Typed collections of day-view cells, columns and rows, plus a comparer that orders rows by the
 * start of their time-of-day interval. Each collection's Add leaves out an item already in the
 * list and returns its existing index, so an object appears at most once per collection. The row
 * collection's BinarySearch looks up a time of day by comparing starts against a probe row, which
 * needs the rows to be in start order.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewCellCollection
	public class DayViewCellCollection : System.Collections.CollectionBase {
		new public DayViewCell this[int index] { get { return (DayViewCell)List[index]; } }
		/// <summary>
		/// Contains is checked first, so a cell already at index 3 makes Add return 3 and the list
		/// does not grow.
		/// </summary>
		public int Add(DayViewCell cell) {
			if (!List.Contains(cell))
				return List.Add(cell);
			return List.IndexOf(cell);
		}
		public int IndexOf(DayViewCell cell) {
			return List.IndexOf(cell);
		}
	}
	#endregion
	#region DayViewColumnCollection
	public class DayViewColumnCollection : System.Collections.CollectionBase {
		new public DayViewColumn this[int index] { get { return (DayViewColumn)List[index]; } }
		/// <summary>
		/// Same rule as for cells: a column already in the list keeps its place and its index is
		/// returned.
		/// </summary>
		public int Add(DayViewColumn column) {
			if (!List.Contains(column))
				return List.Add(column);
			return List.IndexOf(column);
		}
		public int IndexOf(DayViewColumn column) {
			return List.IndexOf(column);
		}
	}
	#endregion
	#region DayViewRow
	public class DayViewRow : DevExpress.Utils.Drawing.ObjectInfoArgs {
		TimeOfDayInterval interval;
		string caption = string.Empty;
		public DayViewRow(TimeOfDayInterval interval) {
			this.interval = interval;
		}
		public TimeOfDayInterval Interval { get { return interval; } set { interval = value; } }
	}
	#endregion
	#region DayViewRowDateComparer
	/// <summary>
	/// Only Interval.Start is compared, so two rows with equal starts and different ends count as
	/// equal.
	/// </summary>
	public class DayViewRowDateComparer : System.Collections.IComparer {
		public int Compare(object x, object y) {
			DayViewRow r1 = (DayViewRow)x;
			DayViewRow r2 = (DayViewRow)y;
			return System.Collections.Comparer.Default.Compare(r1.Interval.Start, r2.Interval.Start);
		}
	}
	#endregion
	#region DayViewRowCollection
	public class DayViewRowCollection : System.Collections.CollectionBase {
		/// <summary>
		/// One shared comparer instance serves every BinarySearch call on every row collection.
		/// </summary>
		static DayViewRowDateComparer dateComparer = new DayViewRowDateComparer();
		new public DayViewRow this[int index] { get { return (DayViewRow)List[index]; } }
		public int Add(DayViewRow row) {
			if (!List.Contains(row))
				return List.Add(row);
			return List.IndexOf(row);
		}
		/// <summary>
		/// Insert checks neither for duplicates nor for order, so whoever inserts must keep rows
		/// sorted by start for BinarySearch to give correct results.
		/// </summary>
		public void Insert(int index, DayViewRow row) {
			List.Insert(index, row);
		}
		public int BinarySearch(DateTime date) {
			return BinarySearch(0, Count, date);
		}
		public int BinarySearch(int index, int count, DateTime date) {
			// The probe is a zero-length interval at the date's time of day, so the day part of
			// the date is ignored; e.g. any date at 09:30 probes with start 09:30.
			// ArrayList.BinarySearch returns the matching index, or the bitwise complement of the
			// insertion point when no row starts at that time.
			DayViewRow r = new DayViewRow(new TimeOfDayInterval(date.TimeOfDay, date.TimeOfDay));
			return InnerList.BinarySearch(index, count, r, dateComparer);
		}
	}
	#endregion
}
