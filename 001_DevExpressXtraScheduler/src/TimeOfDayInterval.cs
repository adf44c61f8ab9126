/*
 * A span within a day, given as times of day: Start and End are offsets from midnight, and End may
 * be 24:00. Moving the start keeps the duration. Day views use it for their visible and working
 * time, print styles for the printed hours.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler {
	#region TimeOfDayInterval
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TimeOfDayInterval : ICloneable {
		#region Fields
		TimeSpan start;
		TimeSpan duration;
		#endregion
		public TimeOfDayInterval() {
		}
		public TimeOfDayInterval(TimeSpan start, TimeSpan end) {
			this.start = start;
			this.duration = end < start ? TimeSpan.Zero : end - start;
		}
		#region Static properties
		public static TimeOfDayInterval Day { get { return new TimeOfDayInterval(TimeSpan.Zero, DateTimeHelper.DaySpan); } }
		public static TimeOfDayInterval Empty { get { return new TimeOfDayInterval(TimeSpan.Zero, TimeSpan.Zero); } }
		#endregion
		#region Properties
		[Description("Gets or sets the start time of the interval.")]
		public TimeSpan Start { get { return start; } set { start = value; } }
		[Description("Gets or sets the end time of the interval.")]
		public TimeSpan End {
			get { return start + duration; }
			set { duration = value < start ? TimeSpan.Zero : value - start; }
		}
		[Description("Gets or sets the duration of the interval.")]
		public TimeSpan Duration {
			get { return duration; }
			set { duration = value.Ticks < 0 ? TimeSpan.Zero : value; }
		}
		#endregion
		protected virtual bool ShouldSerializeStart() {
			return start != TimeSpan.Zero;
		}
		protected virtual bool ShouldSerializeEnd() {
			return End != DateTimeHelper.DaySpan;
		}
		public bool Contains(TimeSpan time) {
			return time >= start && time <= End;
		}
		public bool IntersectsWithExcludingBounds(TimeOfDayInterval interval) {
			return interval.Start < End && interval.End > start;
		}
		public bool IsEqual(TimeOfDayInterval interval) {
			return interval != null && interval.Start == start && interval.Duration == duration;
		}
		public object Clone() {
			return new TimeOfDayInterval(start, End);
		}
	}
	#endregion
}
