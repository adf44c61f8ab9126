/*
 * Base of the occurrence calculators of EveryNMinutesCalculator.cs: CreateInstance picks the one
 * that fits a rule, and each turns an occurrence index into that occurrence's start. Starts grow
 * with the index, so the base can search for the first occurrence of an interval and walk on from
 * there, stopping where the rule's range ends (after OccurrenceCount occurrences, or after the day
 * of End). Exceptions are not applied here; the storage merges them in.
 */
using System;
using DevExpress.XtraScheduler;

namespace DevExpress.XtraScheduler.Native {
	#region OccurrenceCalculator
	public abstract class OccurrenceCalculator {
		protected RecurrenceInfo recurrenceInfo;
		/// <summary>
		/// The date the calendar-based calculators step from: the first of Start's month, or of
		/// the rule's month in Start's year, at Start's time of day.
		/// </summary>
		protected DateTime startTimeBase;
		/// <summary>
		/// Added to every index so that index 0 is the first occurrence on or after Start.
		/// </summary>
		protected int indexOffset;
		protected OccurrenceCalculator(RecurrenceInfo recurrenceInfo) {
			this.recurrenceInfo = recurrenceInfo;
			DateTime start = recurrenceInfo.Start;
			int month = recurrenceInfo.Type == RecurrenceType.Yearly ? recurrenceInfo.Month : start.Month;
			this.startTimeBase = new DateTime(start.Year, month, 1) + start.TimeOfDay;
			// The calculators that fill their own fields later report Start here.
			if (CalcOccurrenceStartTime(0) < start)
				this.indexOffset = 1;
		}
		public static OccurrenceCalculator CreateInstance(RecurrenceInfo recurrenceInfo) {
			switch (recurrenceInfo.Type) {
				case RecurrenceType.Minutely:
					return new EveryNMinutesCalculator(recurrenceInfo);
				case RecurrenceType.Hourly:
					return new EveryNHoursCalculator(recurrenceInfo);
				case RecurrenceType.Daily:
					if (recurrenceInfo.WeekDays == WeekDays.EveryDay)
						return new EveryNDaysCalculator(recurrenceInfo);
					return new EveryCertainWeekDaysCalculator(recurrenceInfo);
				case RecurrenceType.Weekly:
					return new WeeklyCalculator(recurrenceInfo);
				case RecurrenceType.Monthly:
					if (recurrenceInfo.WeekOfMonth == WeekOfMonth.None)
						return new EveryDayNumberMonthCalculator(recurrenceInfo);
					return new EveryWeekOfMonthCalculator(recurrenceInfo);
				default:
					if (recurrenceInfo.WeekOfMonth == WeekOfMonth.None)
						return new EveryDayNumberYearlyCalculator(recurrenceInfo);
					return new EveryWeekOfMonthYearlyCalculator(recurrenceInfo);
			}
		}
		public abstract DateTime CalcOccurrenceStartTime(int index);
		#region Range
		/// <summary>
		/// The number of occurrences the range allows; a rule whose starts do not move on, such as
		/// a weekly rule without days, has only its first.
		/// </summary>
		int CalcMaxCount() {
			DateTime? second = TryCalcStart(1);
			if (!second.HasValue || second.Value <= CalcOccurrenceStartTime(0))
				return 1;
			if (recurrenceInfo.Range == RecurrenceRange.OccurrenceCount)
				return recurrenceInfo.OccurrenceCount;
			return Int32.MaxValue;
		}
		bool IsInRange(DateTime start) {
			return recurrenceInfo.Range != RecurrenceRange.EndByDate || start < recurrenceInfo.End.Date + DateTimeHelper.DaySpan;
		}
		/// <summary>
		/// The start of an occurrence, or null past the last date a DateTime can hold.
		/// </summary>
		DateTime? TryCalcStart(int index) {
			try {
				return CalcOccurrenceStartTime(index);
			}
			catch (ArgumentOutOfRangeException) {
				return null;
			}
		}
		/// <summary>
		/// The first index below maxCount whose start plus duration is after the given time (or
		/// reaches it, when inclusive), found by doubling the step and then halving it.
		/// </summary>
		int FindFirstIndex(DateTime time, TimeSpan duration, bool inclusive, int maxCount) {
			int low = 0;
			int high = 1;
			while (high < maxCount && !EndsAfter(high, time, duration, inclusive)) {
				low = high;
				high = (high > Int32.MaxValue / 2) ? Int32.MaxValue : high * 2;
			}
			if (EndsAfter(low, time, duration, inclusive))
				return low;
			high = Math.Min(high, maxCount);
			while (high - low > 1) {
				int middle = low + (high - low) / 2;
				if (EndsAfter(middle, time, duration, inclusive))
					high = middle;
				else
					low = middle;
			}
			return high;
		}
		bool EndsAfter(int index, DateTime time, TimeSpan duration, bool inclusive) {
			DateTime? start = TryCalcStart(index);
			if (!start.HasValue || DateTime.MaxValue - start.Value < duration)
				return true;
			DateTime end = start.Value + duration;
			return inclusive ? end >= time : end > time;
		}
		#endregion
		/// <summary>
		/// The occurrences of the pattern that meet the interval, as GetAppointments compares
		/// other appointments: one without duration counts when it touches the interval.
		/// </summary>
		public AppointmentBaseCollection CalcOccurrences(TimeInterval interval, Appointment pattern) {
			AppointmentBaseCollection result = new AppointmentBaseCollection();
			TimeSpan duration = pattern.Duration;
			int maxCount = CalcMaxCount();
			for (int index = FindFirstIndex(interval.Start, duration, true, maxCount); index < maxCount; index++) {
				DateTime? start = TryCalcStart(index);
				if (!start.HasValue || start.Value > interval.End || !IsInRange(start.Value))
					break;
				TimeInterval occurrence = new TimeInterval(start.Value, duration);
				bool intersects = (duration == TimeSpan.Zero) ? interval.IntersectsWith(occurrence) : interval.IntersectsWithExcludingBounds(occurrence);
				if (intersects)
					result.Add(Appointment.CreateOccurrence(pattern, start.Value, index, AppointmentType.Occurrence));
			}
			return result;
		}
		/// <summary>
		/// The start of the first occurrence after the given time that the pattern still holds,
		/// skipping those replaced by exceptions; DateTime.MaxValue when the series has ended.
		/// </summary>
		public DateTime FindNextOccurrenceTimeAfter(DateTime after, Appointment pattern) {
			int maxCount = CalcMaxCount();
			for (int index = FindFirstIndex(after, TimeSpan.Zero, false, maxCount); index < maxCount; index++) {
				DateTime? start = TryCalcStart(index);
				if (!start.HasValue || !IsInRange(start.Value))
					break;
				if (start.Value > after && pattern.FindException(index) == null)
					return start.Value;
			}
			return DateTime.MaxValue;
		}
	}
	#endregion
	#region EveryWeekOfMonthCalculatorBase
	/// <summary>
	/// Occurrences on the first to fourth, or the last, of the rule's days in a month, such as the
	/// second Tuesday or the last weekday; subclasses move from month to month or year to year.
	/// </summary>
	public abstract class EveryWeekOfMonthCalculatorBase : OccurrenceCalculator {
		protected EveryWeekOfMonthCalculatorBase(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		protected abstract DateTime OffsetDate(DateTime date, int index);
		public override DateTime CalcOccurrenceStartTime(int index) {
			DateTime monthStart = OffsetDate(startTimeBase, index + indexOffset);
			int daysInMonth = DateTime.DaysInMonth(monthStart.Year, monthStart.Month);
			if (recurrenceInfo.WeekOfMonth == WeekOfMonth.Last) {
				for (int day = daysInMonth - 1; day >= 0; day--)
					if (IsRuleDay(monthStart.AddDays(day)))
						return monthStart.AddDays(day);
				return monthStart;
			}
			int found = 0;
			for (int day = 0; day < daysInMonth; day++) {
				if (IsRuleDay(monthStart.AddDays(day)) && ++found == (int)recurrenceInfo.WeekOfMonth)
					return monthStart.AddDays(day);
			}
			return monthStart;
		}
		bool IsRuleDay(DateTime date) {
			return (recurrenceInfo.WeekDays & DateTimeHelper.ToWeekDays(date.DayOfWeek)) != WeekDays.None;
		}
	}
	#endregion
}
