/*
 * Date and time arithmetic shared by the views, the calculators and the editors: fixed spans,
 * rounding by a span, week starts and week days, and conversions between a time of day, kept as a
 * TimeSpan, and a DateTime counted from DateTime.MinValue.
 */
using System;
using System.Globalization;

namespace DevExpress.XtraScheduler.Native {
	#region DateTimeHelper
	public class DateTimeHelper {
		#region Spans
		public static TimeSpan ZeroSpan { get { return TimeSpan.Zero; } }
		public static TimeSpan FiveMinutesSpan { get { return TimeSpan.FromMinutes(5); } }
		public static TimeSpan SixMinutesSpan { get { return TimeSpan.FromMinutes(6); } }
		public static TimeSpan TenMinutesSpan { get { return TimeSpan.FromMinutes(10); } }
		public static TimeSpan FifteenMinutesSpan { get { return TimeSpan.FromMinutes(15); } }
		public static TimeSpan HalfHourSpan { get { return TimeSpan.FromMinutes(30); } }
		public static TimeSpan HourSpan { get { return TimeSpan.FromHours(1); } }
		public static TimeSpan DaySpan { get { return TimeSpan.FromDays(1); } }
		public static TimeSpan WeekSpan { get { return TimeSpan.FromDays(DaysInWeek); } }
		public static int DaysInWeek { get { return 7; } }
		#endregion
		/// <summary>
		/// The first day of the week of the current culture.
		/// </summary>
		public static DayOfWeek FirstDayOfWeek { get { return CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek; } }
		#region Rounding
		public static TimeSpan Floor(TimeSpan value, TimeSpan span) {
			return TimeSpan.FromTicks(value.Ticks - value.Ticks % span.Ticks);
		}
		public static DateTime Floor(DateTime value, TimeSpan span) {
			return new DateTime(value.Ticks - value.Ticks % span.Ticks);
		}
		public static TimeSpan Ceil(TimeSpan value, TimeSpan span) {
			TimeSpan result = Floor(value, span);
			return result < value ? result + span : result;
		}
		/// <summary>
		/// How many whole spans fit in the value; the rest is dropped.
		/// </summary>
		public static int Divide(TimeSpan value, TimeSpan span) {
			return (int)(value.Ticks / span.Ticks);
		}
		public static int Divide(DateTime value, TimeSpan span) {
			return (int)(value.Ticks / span.Ticks);
		}
		public static int CalcWeekCount(TimeSpan value) {
			return Divide(value, WeekSpan);
		}
		public static TimeSpan Min(TimeSpan a, TimeSpan b) {
			return a < b ? a : b;
		}
		public static bool IsBeginOfHour(TimeSpan time) {
			return time.Ticks % HourSpan.Ticks == 0;
		}
		public static bool IsBeginOfHour(DateTime time) {
			return IsBeginOfHour(time.TimeOfDay);
		}
		public static bool IsSameDay(DateTime a, DateTime b) {
			return a.Date == b.Date;
		}
		#endregion
		#region Weeks
		public static DateTime GetStartOfWeek(DateTime date) {
			return GetStartOfWeekUI(date, FirstDayOfWeek);
		}
		public static DateTime GetStartOfWeekUI(DateTime date, DayOfWeek firstDayOfWeek) {
			int offset = ((int)date.DayOfWeek - (int)firstDayOfWeek + DaysInWeek) % DaysInWeek;
			return date.Date.AddDays(-offset);
		}
		/// <summary>
		/// With a compressed weekend Saturday and Sunday share a cell, so a week that would start on
		/// Sunday starts on Monday and keeps the two days together at its end.
		/// </summary>
		public static DateTime GetStartOfWeekUI(DateTime date, DayOfWeek firstDayOfWeek, bool compressWeekend) {
			if (compressWeekend && firstDayOfWeek == DayOfWeek.Sunday)
				firstDayOfWeek = DayOfWeek.Monday;
			return GetStartOfWeekUI(date, firstDayOfWeek);
		}
		public static DateTime[] GetWeekDates(DateTime date, DayOfWeek firstDayOfWeek, bool compressWeekend) {
			DateTime start = GetStartOfWeekUI(date, firstDayOfWeek, compressWeekend);
			DateTime[] result = new DateTime[DaysInWeek];
			for (int i = 0; i < DaysInWeek; i++)
				result[i] = start.AddDays(i);
			return result;
		}
		/// <summary>
		/// The days of the given dates in order; with a compressed weekend Sunday is left out,
		/// since it shares Saturday's cell.
		/// </summary>
		public static DayOfWeek[] GetWeekDays(DateTime[] dates, bool compressWeekend) {
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			for (int i = 0; i < dates.Length; i++) {
				if (compressWeekend && dates[i].DayOfWeek == DayOfWeek.Sunday)
					continue;
				result.Add(dates[i].DayOfWeek);
			}
			return (DayOfWeek[])result.ToArray(typeof(DayOfWeek));
		}
		public static WeekDays ToWeekDays(DayOfWeek day) {
			return (WeekDays)(1 << (int)day);
		}
		#endregion
		#region Conversions
		/// <summary>
		/// A time of day as a DateTime counted from DateTime.MinValue, so 24:00 becomes the start
		/// of the second day and ToTimeSpan brings it back.
		/// </summary>
		public static DateTime ToDateTime(TimeSpan time) {
			return new DateTime(time.Ticks);
		}
		public static TimeSpan ToTimeSpan(DateTime time) {
			return new TimeSpan(time.Ticks);
		}
		#endregion
	}
	#endregion
}
