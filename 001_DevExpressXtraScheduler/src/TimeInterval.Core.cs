/*
 * A span of date-time, [Start, End), kept as a start and a duration so that moving the start moves
 * the whole span. An all-day interval is widened to whole days: its start falls to midnight and its
 * end rises to the next midnight, and it covers at least one day. The collections of intervals and
 * WorkTimeInterval live in TimeInterval.cs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler {
	#region TimeInterval
	public class TimeInterval : ICloneable {
		#region Fields
		DateTime start;
		TimeSpan duration;
		bool allDay;
		#endregion
		public TimeInterval() : this(DefaultStart, DefaultDuration) {
		}
		public TimeInterval(DateTime start, DateTime end) {
			this.start = start;
			this.duration = end < start ? TimeSpan.Zero : end - start;
		}
		public TimeInterval(DateTime start, TimeSpan duration) {
			this.start = start;
			this.duration = duration.Ticks < 0 ? TimeSpan.Zero : duration;
		}
		#region Static properties
		public static DateTime DefaultStart { get { return DateTime.MinValue; } }
		public static TimeSpan DefaultDuration { get { return TimeSpan.Zero; } }
		public static TimeInterval Empty { get { return new TimeInterval(DefaultStart, DefaultDuration); } }
		/// <summary>
		/// Today, from midnight to the next midnight.
		/// </summary>
		public static TimeInterval Day { get { return new TimeInterval(DateTime.Today, DateTimeHelper.DaySpan); } }
		#endregion
		#region Properties
		[Description("Gets or sets the start of the interval; the duration is kept.")]
		public DateTime Start {
			get { return start; }
			set {
				start = value;
				if (allDay)
					AlignToDays();
			}
		}
		[Description("Gets or sets the end of the interval; an end before the start gives an empty interval.")]
		public DateTime End {
			get { return start + duration; }
			set {
				duration = value < start ? TimeSpan.Zero : value - start;
				if (allDay)
					AlignToDays();
			}
		}
		[Description("Gets or sets the duration of the interval.")]
		public TimeSpan Duration {
			get { return duration; }
			set {
				duration = value.Ticks < 0 ? TimeSpan.Zero : value;
				if (allDay)
					AlignToDays();
			}
		}
		[Description("Gets or sets whether the interval covers whole days.")]
		public bool AllDay {
			get { return allDay; }
			set {
				allDay = value;
				if (allDay)
					AlignToDays();
			}
		}
		/// <summary>
		/// True when the interval ends no later than the midnight after its start, so 10:00 to
		/// 24:00 is one day and 22:00 to 01:00 is not.
		/// </summary>
		public bool SameDay { get { return End <= start.Date + DateTimeHelper.DaySpan; } }
		public bool LongerThanADay { get { return duration >= DateTimeHelper.DaySpan; } }
		public bool ContinuesToNextDay { get { return !SameDay; } }
		#endregion
		void AlignToDays() {
			DateTime end = start + duration;
			start = start.Date;
			DateTime endDate = end.Date;
			if (endDate < end)
				endDate += DateTimeHelper.DaySpan;
			duration = endDate - start;
			if (duration < DateTimeHelper.DaySpan)
				duration = DateTimeHelper.DaySpan;
		}
		#region Comparison
		public bool Contains(DateTime date) {
			return date >= start && date <= End;
		}
		public bool Contains(TimeInterval interval) {
			return interval.Start >= start && interval.End <= End;
		}
		/// <summary>
		/// Intervals that only touch at a bound intersect.
		/// </summary>
		public bool IntersectsWith(TimeInterval interval) {
			return interval.Start <= End && interval.End >= start;
		}
		public bool IntersectsWithExcludingBounds(TimeInterval interval) {
			return interval.Start < End && interval.End > start;
		}
		public bool IntersectsWithExcludingBounds(TimeIntervalCollection intervals) {
			int count = intervals.Count;
			for (int i = 0; i < count; i++)
				if (IntersectsWithExcludingBounds(intervals[i]))
					return true;
			return false;
		}
		public override bool Equals(object obj) {
			TimeInterval interval = obj as TimeInterval;
			if (interval == null)
				return false;
			return interval.start == start && interval.duration == duration;
		}
		public override int GetHashCode() {
			return start.GetHashCode() ^ duration.GetHashCode();
		}
		#endregion
		#region Operations
		/// <summary>
		/// The common part of two intervals, or Empty when they do not meet.
		/// </summary>
		public static TimeInterval Intersect(TimeInterval a, TimeInterval b) {
			DateTime start = a.Start > b.Start ? a.Start : b.Start;
			DateTime end = a.End < b.End ? a.End : b.End;
			if (end < start)
				return Empty;
			return new TimeInterval(start, end);
		}
		/// <summary>
		/// The smallest interval that holds both.
		/// </summary>
		public static TimeInterval Union(TimeInterval a, TimeInterval b) {
			DateTime start = a.Start < b.Start ? a.Start : b.Start;
			DateTime end = a.End > b.End ? a.End : b.End;
			return new TimeInterval(start, end);
		}
		/// <summary>
		/// The parts of this interval outside the given one: none, one or two intervals.
		/// </summary>
		public ICollection Subtract(TimeInterval interval) {
			ArrayList result = new ArrayList();
			if (!IntersectsWithExcludingBounds(interval)) {
				result.Add(Clone());
				return result;
			}
			if (interval.Start > start)
				result.Add(new TimeInterval(start, interval.Start));
			if (interval.End < End)
				result.Add(new TimeInterval(interval.End, End));
			return result;
		}
		/// <summary>
		/// Cuts the interval into one piece a day, each limited to the given time of day; 9:00 to
		/// 18:00 over two days gives the two working days.
		/// </summary>
		public TimeIntervalCollection SplitByTime(TimeOfDayInterval time) {
			TimeIntervalCollection result = new TimeIntervalCollection();
			for (DateTime day = start.Date; day <= End; day += DateTimeHelper.DaySpan) {
				TimeInterval dayTime = new TimeInterval(day + time.Start, day + time.End);
				if (IntersectsWithExcludingBounds(dayTime))
					result.Add(Intersect(this, dayTime));
			}
			return result;
		}
		public object Clone() {
			TimeInterval result = new TimeInterval(start, duration);
			result.allDay = allDay;
			return result;
		}
		#endregion
	}
	#endregion
}
