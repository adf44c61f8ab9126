/*
 * Turns an occurrence index into the start time of one occurrence of a repeating appointment, with
 * one calculator for each recurrence pattern. The fixed-interval calculators multiply Periodicity
 * by the index and add that many minutes, hours or days to the recurrence start. The weekly
 * calculators work out, once in the constructor, the day offsets of the selected weekdays within a
 * week. They then split each index into whole week intervals plus one of those offsets. The
 * monthly and yearly day-number calculators step from a base date by Periodicity months or years
 * per index, then move to the chosen day of that month, clamped to the month's length.
 */
#region Using Directives

using System;
using System.Collections;

#endregion

namespace DevExpress.XtraScheduler.Native {

	#region EveryNMinutesCalculator
	public class EveryNMinutesCalculator : OccurrenceCalculator {
		public EveryNMinutesCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		/// <summary>
		/// Index 0 is the start itself; with Periodicity 15, index 3 gives Start plus 45 minutes.
		/// </summary>
		public override DateTime CalcOccurrenceStartTime(int index) {
			return recurrenceInfo.Start.AddMinutes(recurrenceInfo.Periodicity * index);
		}
	}
	#endregion

	#region EveryNHoursCalculator
	public class EveryNHoursCalculator : OccurrenceCalculator {
		public EveryNHoursCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		public override DateTime CalcOccurrenceStartTime(int index) {
			return recurrenceInfo.Start.AddHours(recurrenceInfo.Periodicity * index);
		}
	}
	#endregion

	#region EveryNDaysCalculator
	public class EveryNDaysCalculator : OccurrenceCalculator {
		public EveryNDaysCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		public override DateTime CalcOccurrenceStartTime(int index) {
			return recurrenceInfo.Start.AddDays(recurrenceInfo.Periodicity * index);
		}
	}
	#endregion

	#region WeeklyCalculator
	public class WeeklyCalculator : OccurrenceCalculator {
		/// <summary>
		/// Offsets from startTimeBase of each selected weekday, in ascending day order, with one
		/// entry per selected day.
		/// </summary>
		TimeSpan[] offsets;
		int offsetCount;
		/// <summary>
		/// Number of weeks between repeats of the pattern; Initialize sets it before the offsets
		/// are computed.
		/// </summary>
		protected int fWeeksInterval;
		public WeeklyCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
			Initialize();
			// The order matters: CalcOffsets reads startTimeBase, so the base time must be set
			// first.
			startTimeBase = CalcStartTimeBase();
			offsets = CalcOffsets();
			offsetCount = offsets.Length;
		}
		protected virtual void Initialize() {
			fWeeksInterval = recurrenceInfo.Periodicity;
		}
		DateTime CalcStartTimeBase() {
			// The start of Start's week, carrying Start's time of day, so every offset lands at
			// the appointment's clock time.
			return DateTimeHelper.GetStartOfWeek(recurrenceInfo.Start) + recurrenceInfo.Start.TimeOfDay;
		}
		TimeSpan[] CalcOffsets() {
			ArrayList offsetsList = new ArrayList();
			TimeSpan offset = TimeSpan.Zero;
			for (int i = 0; i < 7; i++) {
				DateTime currDate = startTimeBase + offset;
				DayOfWeek day = currDate.DayOfWeek;
				// WeekDays is a flag set; a day qualifies when its flag is present.
				if ((recurrenceInfo.WeekDays & DateTimeHelper.ToWeekDays(day)) != WeekDays.None) {
					offsetsList.Add(offset);
					// Every candidate has Start's time of day, so this is true only for selected
					// days earlier in Start's week. indexOffset ends as the count of those days,
					// so index 0 maps to the first selected day on or after Start.
					if (currDate < recurrenceInfo.Start)
						indexOffset = offsetsList.Count;
				}
				offset += DateTimeHelper.DaySpan;
			}
			return (TimeSpan[])offsetsList.ToArray(typeof(TimeSpan));
		}
		public override DateTime CalcOccurrenceStartTime(int index) {
			// With no weekday selected, every index yields Start.
			if (offsetCount == 0)
				return recurrenceInfo.Start;
			index += indexOffset;
			// Example, with the week's start on a Monday, Mon/Wed/Fri selected and Start on a
			// Wednesday: offsets are 0, 2 and 4 days and indexOffset is 1. Index 2 becomes 3, so n
			// = 1 and m = 0, which gives the Monday one interval of weeks later.
			int n = index / offsetCount;
			int m = index % offsetCount;
			return startTimeBase + TimeSpan.FromDays(7 * fWeeksInterval * n) + offsets[m];
		}
	}
	#endregion

	#region EveryCertainWeekDaysCalculator
	public class EveryCertainWeekDaysCalculator : WeeklyCalculator {
		public EveryCertainWeekDaysCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		/// <summary>
		/// The interval is fixed at one week whatever Periodicity holds, so the selected days
		/// repeat every week.
		/// </summary>
		protected override void Initialize() {
			fWeeksInterval = 1;
		}
	}
	#endregion

	#region EveryDayNumberCalculatorBase
	public abstract class EveryDayNumberCalculatorBase : OccurrenceCalculator {
		public EveryDayNumberCalculatorBase(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		protected abstract DateTime OffsetDate(DateTime date); 
		/// <summary>
		/// Applies OffsetDate once per step, each step starting from the previous result, so the
		/// cost grows linearly with the index.
		/// </summary>
		public override DateTime CalcOccurrenceStartTime(int index) {
			index += indexOffset;
			DateTime result = startTimeBase;
			int i;
			for (i = 0; i < index; i++)
				result = OffsetDate(result);
			// The target day is clamped to the month's length: DayNumber 31 gives day 30 in a
			// 30-day month and day 28 in a 28-day February.
			int daysInMonth = DateTime.DaysInMonth(result.Year, result.Month);
			int day = (daysInMonth < recurrenceInfo.DayNumber) ? daysInMonth : recurrenceInfo.DayNumber;
			// Adds DayNumber minus one days, so the result lands on the chosen day only when the
			// stepped date falls on the first of its month.
			result = result.AddDays(day - 1);
			return result;
		}
	}
	#endregion

	#region EveryDayNumberMonthCalculator
	public class EveryDayNumberMonthCalculator : EveryDayNumberCalculatorBase {
		public EveryDayNumberMonthCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		protected override DateTime OffsetDate(DateTime date) {
			return date.AddMonths(recurrenceInfo.Periodicity);
		}
	}
	#endregion

	#region EveryWeekOfMonthCalculator
	public class EveryWeekOfMonthCalculator : EveryWeekOfMonthCalculatorBase {
		public EveryWeekOfMonthCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		/// <summary>
		/// Moves index times Periodicity months in one call instead of stepping; index 4 with
		/// Periodicity 3 adds 12 months.
		/// </summary>
		protected override DateTime OffsetDate(DateTime date, int index) {
			return date.AddMonths(index * recurrenceInfo.Periodicity);
		}
	}
	#endregion

	#region EveryDayNumberYearlyCalculator
	public class EveryDayNumberYearlyCalculator : EveryDayNumberCalculatorBase {
		public EveryDayNumberYearlyCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		protected override DateTime OffsetDate(DateTime date) {
			return date.AddYears(recurrenceInfo.Periodicity);
		}
	}
	#endregion

	#region EveryWeekOfMonthYearlyCalculator
	public class EveryWeekOfMonthYearlyCalculator : EveryWeekOfMonthCalculatorBase {
		public EveryWeekOfMonthYearlyCalculator(RecurrenceInfo recurrenceInfo)
			: base(recurrenceInfo) {
		}
		protected override DateTime OffsetDate(DateTime date, int index) {
			return date.AddYears(index * recurrenceInfo.Periodicity);
		}
	}
	#endregion

}
