/*
 * Keeps sorted lists of time intervals that the scheduler uses for its visible periods. The base
 * collection sorts by Start after every notified insert. The fixed-duration subclasses cut each
 * added interval into whole days or whole weeks, the month collection cuts it into calendar
 * months, and all of them drop pieces they already hold. The fixed-duration lists can also slide
 * along the time line while keeping their count. The Ex collection merges overlapping intervals
 * and cuts holes on removal. Changes should go through the public members so that the
 * OnInsert/OnInsertComplete pair runs and re-sorts the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using DevExpress.Data.Native;
using DevExpress.XtraScheduler.Native;
using System.ComponentModel.Design;
namespace DevExpress.XtraScheduler {
	#region WorkTimeInterval
	public class WorkTimeInterval : TimeOfDayInterval {
		#region Properties
		[Description("Gets the standard work time interval.")]
		public static WorkTimeInterval WorkTime { get { return new WorkTimeInterval(TimeSpan.FromHours(9), TimeSpan.FromHours(18)); } }
		#endregion
		public WorkTimeInterval(TimeSpan start, TimeSpan end) : base(start, end) {
		}
		/// <summary>
		/// Start is written out only when it differs from the 9:00 default.
		/// </summary>
		protected override bool ShouldSerializeStart() {
			return Start != WorkTime.Start;
		}
		protected override bool ShouldSerializeEnd() {
			return End != WorkTime.End;
		}
	}
	#endregion
	#region TimeIntervalComparer
	public class TimeIntervalComparer : IComparer {
		public int Compare(object x, object y) {
			TimeInterval int1 = (TimeInterval)x;
			TimeInterval int2 = (TimeInterval)y;
			// Orders by Start alone, so two intervals with the same Start compare equal whatever
			// their ends are. Both arguments must be TimeInterval, or the casts throw.
			return Comparer.Default.Compare(int1.Start, int2.Start);
		}
	}
	#endregion
	#region TimeIntervalCollection
	public class TimeIntervalCollection : NotificationCollection {
		protected static TimeIntervalComparer comparer = new TimeIntervalComparer();
		#region [Properties]
		[Description("Provides indexed access to individual items in the collection.")]
		public new TimeInterval this[int index] { get { return (TimeInterval)this.InnerList[index]; } }
		[Description("Gets the earliest start date time from all the time intervals in the .")]
		public DateTime Start {
			get {
				// An empty collection reports DateTime.MinValue for Start and for End, so callers
				// cannot tell it apart from an interval that really begins at MinValue.
				if (this.Count <= 0)
					return DateTime.MinValue;
				else
					return this[0].Start;
			}
		}
		[Description("Gets the end date time of the time interval which finishes last in the .")]
		public DateTime End {
			get {
				// Because the list is sorted by Start, this is the End of the interval with the
				// latest Start.
				if (this.Count <= 0)
					return DateTime.MinValue;
				else
					return this[this.Count - 1].End;
			}
		}
		#endregion
		public void SetContent(TimeIntervalCollection coll) {
			// The Begin/EndUpdate pair wraps the clear and the refill, so that the replacement
			// counts as one update.
			this.BeginUpdate();
			this.Clear();
			this.AddRange(coll);
			this.EndUpdate();
		}
		public void SetContent(TimeInterval interval) {
			this.BeginUpdate();
			this.Clear();
			this.Add(interval);
			this.EndUpdate();
		}
		public void AddRange(TimeIntervalCollection coll) {
			// The -1/null arguments mark a bulk insert. OnInsertComplete then sorts the list once
			// after all items are added.
			OnInsert(-1, null);
			this.AddRangeCore(coll);
			OnInsertComplete(-1, null);
		}
		public void Add(TimeInterval obj) {
			// AddCore may append the item unsorted, or append several pieces of it. The override
			// of OnInsertComplete restores the order by Start.
			OnInsert(this.Count - 1, obj);
			AddCore(obj);
			OnInsertComplete(this.Count - 1, obj);
		}
		protected void AddRangeCore(TimeIntervalCollection coll) {
			int count = coll.Count;
			for (int i = 0; i < count; i++)
				AddCore(coll[i]);
		}
		protected virtual void AddCore(TimeInterval obj) {
			this.InnerList.Add(obj);
		}
		public virtual void Remove(TimeInterval obj) {
			// This removes without notifying or re-sorting, which is enough because removing an
			// item keeps the remaining order.
			if (this.InnerList.Contains(obj))
				this.InnerList.Remove(obj);
		}
		protected override void OnInsertComplete(int index, object val) {
			// Sorting happens here, before the base notification, so that listeners always see the
			// list ordered by Start.
			this.InnerList.Sort(comparer);
			base.OnInsertComplete(index, val);
		}
		internal TimeIntervalCollection SplitByTime(TimeOfDayInterval validTime) {
			TimeIntervalCollection res = new TimeIntervalCollection();
			int count = this.Count;
			for (int i = 0; i < count; i++)
				res.AddRangeCore(this[i].SplitByTime(validTime));
			res.InnerList.Sort(comparer);
			return res;
		}
		public virtual void Shift(TimeSpan offset) {
		}
		protected internal virtual void Shift(TimeSpan offset, bool saveSelection) {
		}
	}
	#endregion
	#region FixedDurationIntervalCollection (abstract class)
	public abstract class FixedDurationIntervalCollection : TimeIntervalCollection {
		TimeSpan duration;
		public FixedDurationIntervalCollection(TimeSpan duration) {
			this.duration = duration;
		}
		protected abstract DateTime RoundToStart(TimeInterval interval);
		protected abstract DateTime RoundToEnd(TimeInterval interval);
		/// <summary>
		/// The do-while always yields at least one piece, even when the rounded stop is not after
		/// the rounded start. For example, a start of 10 Jan 00:00 and a stop of 12 Jan 00:00 give
		/// one-day pieces for 10 Jan and 11 Jan.
		/// </summary>
		protected ArrayList SplitByFixedDurationIntervals(TimeInterval interval) {
			ArrayList list = new ArrayList();
			DateTime start = RoundToStart(interval);
			DateTime stop = RoundToEnd(interval);
			do {
				list.Add(new TimeInterval(start, duration));
				start += duration;
			}
			while (start < stop);
			return list;
		}
		protected override void AddCore(TimeInterval obj) {
			ArrayList list = SplitByFixedDurationIntervals(obj);
			int count = list.Count;
			for (int i = 0; i < count; i++) {
				TimeInterval interval = (TimeInterval)list[i];
				// Pieces that InnerList.Contains already finds are skipped, so adding overlapping
				// ranges does not create duplicates.
				if (!this.InnerList.Contains(interval))
					this.InnerList.Add(interval);
			}
		}
		public override void Remove(TimeInterval obj) {
			OnCollectionChanging();
			int count = this.Count;
			// The loop walks backwards so that RemoveAt does not shift the indexes still to be
			// visited. Every stored piece that obj contains is dropped.
			for (int i = count - 1; i >= 0; i--)
				if (obj.Contains(this[i]))
					this.InnerList.RemoveAt(i);
			OnCollectionChanged();
		}
		#region Shifting
		void ShiftAndSaveSelectionCore(TimeSpan offset) {
			for (int i = 0; i < this.Count; i++) {
				TimeInterval tmp = (TimeInterval)this.InnerList[i];
				// Each stored interval is moved in place by changing its Start, so the same
				// objects keep their identity.
				tmp.Start = tmp.Start.Add(offset);
			}
		}
		internal void ShiftCore(TimeSpan offset) {
			// A zero offset or an empty list leaves everything unchanged. Otherwise the list
			// rolls, keeping its count.
			if (offset.Ticks == 0 || this.Count == 0)
				return;
			TimeInterval gap;
			if (offset.Ticks < 0) {
				// The gap is the stretch uncovered by the shift: before Start for a negative
				// offset, after End for a positive one. It is then cut into whole periods.
				gap = new TimeInterval(this.Start + offset, this.Start);
			} else {
				gap = new TimeInterval(this.End, this.End + offset);
			}
			ArrayList lst = SplitByFixedDurationIntervals(gap);
			// At most Count periods are swapped in. With stored days 10 to 12 Jan and an offset of
			// +5 days, the gap yields 13 to 17 Jan. Only the last three of these (15, 16 and 17)
			// are added, while 10, 11 and 12 are dropped. This gives the exact five-day shift.
			int count = Math.Min(lst.Count, this.Count);
			for (int i = 0; i < count; i++) {
				if (offset.Ticks < 0) {
					// When moving back, the earliest gap pieces are used. With days 10 to 12 and
					// an offset of -2, days 12 and 11 are removed and days 8 and 9 are put in
					// front. The unsorted front is fixed by the sort in OnInsertComplete.
					gap = (TimeInterval)lst[i];
					InsertReplaceInterval(gap);
				} else {
					// When moving forward, the latest gap pieces are used, taken from the end of
					// the list. Each one replaces the first stored interval.
					gap = (TimeInterval)lst[lst.Count - i - 1];
					AddReplaceInterval(gap);
				}
			}
		}
		public override void Shift(TimeSpan offset) {
			OnInsert(-1, null);
			ShiftCore(offset);
			OnInsertComplete(-1, null);
		}
		#endregion
		protected internal override void Shift(TimeSpan offset, bool saveSelection) {
			OnInsert(-1, null);
			// With saveSelection set, the existing intervals are moved in place. Otherwise the
			// list is rolled through ShiftCore.
			if (saveSelection)
				ShiftAndSaveSelectionCore(offset);
			else
				ShiftCore(offset);
			OnInsertComplete(-1, null);
		}
		private void InsertReplaceInterval(TimeInterval interval) {
			InnerList.RemoveAt(this.Count - 1);
			InnerList.Insert(0, interval);
		}
		private void AddReplaceInterval(TimeInterval interval) {
			InnerList.RemoveAt(0);
			InnerList.Add(interval);
		}
	}
	#endregion
	#region DayIntervalCollection
	public class DayIntervalCollection : FixedDurationIntervalCollection {
		public DayIntervalCollection() : base(DateTimeHelper.DaySpan) { }
		protected override DateTime RoundToStart(TimeInterval interval) {
			// Periods start at midnight of the interval's Start day.
			return interval.Start.Date;
		}
		protected override DateTime RoundToEnd(TimeInterval interval) {
			DateTime res = DateTimeHelper.Floor(interval.End, DateTimeHelper.DaySpan);
			if (res < interval.End)
				res += DateTimeHelper.DaySpan;
			return res;
		}
	}
	#endregion
	#region WeekIntervalCollection
	public class WeekIntervalCollection : FixedDurationIntervalCollection {
		#region Fields
		DayOfWeek firstDayOfWeek = DayOfWeek.Sunday;
		bool compressWeekEnd = false;
		#endregion
		public WeekIntervalCollection() : base(DateTimeHelper.WeekSpan) { }
		#region Properties
		[Description("Gets or sets the day which will be the first day of the week for the week interval collection.")]
		public DayOfWeek FirstDayOfWeek { get { return firstDayOfWeek; } set { firstDayOfWeek = value; } }
		[Description("Gets or sets a value which specifies whether the weekend days (Saturday and Sunday) should always persist in the collection together.")]
		public bool CompressWeekend { get { return compressWeekEnd; } set { compressWeekEnd = value; } }
		#endregion
		protected override DateTime RoundToStart(TimeInterval interval) {
			return DateTimeHelper.GetStartOfWeekUI(interval.Start.Date, FirstDayOfWeek, CompressWeekend);
		}
		protected override DateTime RoundToEnd(TimeInterval interval) {
			DateTime res = DateTimeHelper.GetStartOfWeekUI(interval.End.Date, FirstDayOfWeek, CompressWeekend);
			// Stop moves on one week when End falls after the start of its displayed week, so the
			// pieces include the week that holds End; an End on a week's start ends before that week.
			if (res < interval.End)
				res = res + DateTimeHelper.WeekSpan;
			return res;
		}
	}
	#endregion
	#region MonthIntervalCollection
	public class MonthIntervalCollection : TimeIntervalCollection {
		DateTime RoundToStart(TimeInterval interval) {
			DateTime d = interval.Start.Date;
			return new DateTime(d.Year, d.Month, 1);
		}
		DateTime RoundToEnd(TimeInterval interval) {
			DateTime d = interval.End.Date;
			d = new DateTime(d.Year, d.Month, 1); 
			// Stop is the first day of End's month. It moves one month later when End is after
			// that day's midnight, or when End's date equals Start's date. So 15 Mar to 10 May
			// gives March, April and May, while 1 Mar to 1 May gives March and April only.
			if (interval.End != d || 
				((interval.End.Date == d) && (interval.End.Date == interval.Start.Date)))  
				d = d.AddMonths(1); 
			return d; 
		}
		protected ArrayList SplitByFixedDurationIntervals(TimeInterval interval) {
			ArrayList list = new ArrayList();
			DateTime start = RoundToStart(interval);
			DateTime stop = RoundToEnd(interval);
			do {
				// Months have unequal lengths, so each piece is built with AddMonths instead of a
				// fixed TimeSpan.
				list.Add(new TimeInterval(start, start.AddMonths(1)));
				start = start.AddMonths(1);
			}
			while (start < stop);
			return list;
		}
		protected override void AddCore(TimeInterval obj) {
			ArrayList list = SplitByFixedDurationIntervals(obj);
			int count = list.Count;
			for (int i = 0; i < count; i++) {
				TimeInterval interval = (TimeInterval)list[i];
				if (!this.InnerList.Contains(interval))
					this.InnerList.Add(interval);
			}
		}
		public override void Remove(TimeInterval obj) {
			OnCollectionChanging();
			int count = this.Count;
			for (int i = count - 1; i >= 0; i--)
				if (obj.Contains(this[i]))
					this.InnerList.RemoveAt(i);
			OnCollectionChanged();
		}
		#region Shifting
		void InsertReplaceInterval(TimeInterval interval) {
			InnerList.RemoveAt(this.Count - 1);
			InnerList.Insert(0, interval);
		}
		void AddReplaceInterval(TimeInterval interval) {
			InnerList.RemoveAt(0);
			InnerList.Add(interval);
		}
		#endregion
	}
	#endregion
	#region TimeIntervalCollectionEx
	public class TimeIntervalCollectionEx : TimeIntervalCollection {
		protected override void AddCore(TimeInterval obj) {
			// An interval already stored, or lying inside a stored interval, adds nothing.
			if (Contains(obj))
				return;
			ArrayList toRemove = new ArrayList();
			int count = this.Count;
			for (int i = 0; i < count; i++) {
				// Every stored interval that intersects obj is unioned into it and queued for
				// removal. The merged interval is added once. For example, with 9–11 and 13–15
				// stored, adding 10–14 leaves the single interval 9–15.
				if (obj.IntersectsWith(this[i])) {
					obj = TimeInterval.Union(this[i], obj);
					toRemove.Add(this.InnerList[i]);
				}
			}
			RemoveCore(toRemove);
			this.InnerList.Add(obj);
		}
		void RemoveCore(ArrayList toRemove) {
			int count = toRemove.Count;
			for (int i = 0; i < count; i++)
				this.InnerList.Remove(toRemove[i]);
		}
		void AddCore(ArrayList toAdd) {
			int count = toAdd.Count;
			for (int i = 0; i < count; i++)
				this.InnerList.Add(toAdd[i]);
		}
		public override void Remove(TimeInterval obj) {
			// The OnInsert/OnInsertComplete pair is used so that the pieces appended at the end
			// get sorted afterwards.
			OnInsert(-1, null);
			if (this.InnerList.Contains(obj))
				this.InnerList.Remove(obj);
			ArrayList toRemove = new ArrayList();
			ArrayList toAdd = new ArrayList();
			int count = this.Count;
			// Overlapping intervals are first collected into separate lists and changed after the
			// loop, because the list is being walked. Each one is replaced by what remains after
			// Subtract. For example, removing 11–12 from 9–15 leaves 9–11 and 12–15.
			for (int i = 0; i < count; i++)  
				if (obj.IntersectsWithExcludingBounds(this[i])) {
					toRemove.Add(this[i]);
					toAdd.AddRange(this[i].Subtract(obj));
				}
			RemoveCore(toRemove);
			AddCore(toAdd);
			OnInsertComplete(-1, null);
		}
		public bool Contains(TimeInterval obj) {
			// Returns true for an equal interval, or for one that lies within a stored interval.
			if (this.InnerList.Contains(obj))
				return true;
			int count = this.Count;
			for (int i = 0; i < count; i++)  
				if (this[i].Contains(obj))
					return true;
			return false;
		}
	}
	#endregion
}
