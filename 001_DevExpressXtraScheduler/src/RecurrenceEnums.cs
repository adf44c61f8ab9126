/*
 * The values a recurrence rule is made of: how often it repeats, how its series ends, which days
 * of the week it falls on (flags that combine), which week of the month, and the first day of the
 * week an editor starts from.
 */
using System;

namespace DevExpress.XtraScheduler {
	#region RecurrenceType
	public enum RecurrenceType {
		Daily,
		Weekly,
		Monthly,
		Yearly,
		Minutely,
		Hourly
	}
	#endregion
	#region RecurrenceRange
	/// <summary>
	/// In the order of the range choices of the recurrence form.
	/// </summary>
	public enum RecurrenceRange {
		NoEndDate,
		OccurrenceCount,
		EndByDate
	}
	#endregion
	#region WeekDays
	[Flags]
	public enum WeekDays {
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64,
		WeekendDays = Sunday | Saturday,
		WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday,
		EveryDay = WeekendDays | WorkDays
	}
	#endregion
	#region WeekOfMonth
	/// <summary>
	/// None means the rule uses a day number instead of a week of the month.
	/// </summary>
	public enum WeekOfMonth {
		None,
		First,
		Second,
		Third,
		Fourth,
		Last
	}
	#endregion
	#region FirstDayOfWeek
	/// <summary>
	/// The days have the values of DayOfWeek; System follows the current culture.
	/// </summary>
	public enum FirstDayOfWeek {
		System = -1,
		Sunday = DayOfWeek.Sunday,
		Monday = DayOfWeek.Monday,
		Tuesday = DayOfWeek.Tuesday,
		Wednesday = DayOfWeek.Wednesday,
		Thursday = DayOfWeek.Thursday,
		Friday = DayOfWeek.Friday,
		Saturday = DayOfWeek.Saturday
	}
	#endregion
}
