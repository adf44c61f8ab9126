/*
 * The rule of a recurring (pattern) appointment: how often it repeats (Type and Periodicity), on
 * which days (WeekDays, DayNumber, WeekOfMonth, Month), from when (Start) and until when (Range
 * with End or OccurrenceCount). Every change raises Changed, once for a group of changes. The rule
 * is saved as one XML element whose attribute names are in RecurrenceInfoSR, and GetDescription
 * words it for people, such as "Occurs every Monday and Friday effective 1/5/2007 from 9:00 AM to
 * 10:00 AM".
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Xml;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler {
	#region RecurrenceInfo
	public class RecurrenceInfo : IXmlPersistable {
		#region Fields
		/// <summary>
		/// Each new rule gets its own Guid. Id has no setter, so CopyFrom and FromXml write this
		/// field directly and set changed by hand.
		/// </summary>
		Guid id = Guid.NewGuid();
		RecurrenceType type = RecurrenceType.Daily;
		RecurrenceRange range = RecurrenceRange.NoEndDate;
		/// <summary>
		/// Start and End both begin at the date on which the rule is created, with no time of day.
		/// </summary>
		DateTime start = DateTime.Today;
		DateTime end = DateTime.Today;
		TimeSpan duration;
		int occurrenceCount = 10;
		int periodicity = 1;
		WeekDays weekDays = WeekDays.EveryDay;
		int dayNumber = 1;
		WeekOfMonth weekOfMonth = WeekOfMonth.None;
		int month = 1;
		/// <summary>
		/// updateCount is the depth of nested BeginUpdate calls, and changed records a notification
		/// held back while that depth is above zero.
		/// </summary>
		int updateCount;
		bool changed;
		EventHandler onChanged;
		#endregion
		#region Properties
		[Browsable(false)]
		public Guid Id { get { return id; } }
		[Description("Gets or sets how often the appointment repeats.")]
		public RecurrenceType Type { get { return type; } set { if (type != value) { type = value; OnChanged(); } } }
		[Description("Gets or sets how the series of occurrences ends.")]
		public RecurrenceRange Range { get { return range; } set { if (range != value) { range = value; OnChanged(); } } }
		[Description("Gets or sets the date and time of the first occurrence.")]
		public DateTime Start { get { return start; } set { if (start != value) { start = value; OnChanged(); } } }
		[Description("Gets or sets the date up to which the occurrences run.")]
		public DateTime End { get { return end; } set { if (end != value) { end = value; OnChanged(); } } }
		[Description("Gets or sets the duration of each occurrence.")]
		public TimeSpan Duration { get { return duration; } set { if (duration != value) { duration = value; OnChanged(); } } }
		[Description("Gets or sets the number of occurrences of a series that ends after a count.")]
		public int OccurrenceCount { get { return occurrenceCount; } set { if (occurrenceCount != value) { occurrenceCount = value; OnChanged(); } } }
		[Description("Gets or sets the number of minutes, hours, days, weeks, months or years between occurrences.")]
		public int Periodicity { get { return periodicity; } set { if (periodicity != value) { periodicity = value; OnChanged(); } } }
		[Description("Gets or sets the days of the week on which the appointment occurs.")]
		public WeekDays WeekDays { get { return weekDays; } set { if (weekDays != value) { weekDays = value; OnChanged(); } } }
		[Description("Gets or sets the day of the month on which the appointment occurs.")]
		public int DayNumber { get { return dayNumber; } set { if (dayNumber != value) { dayNumber = value; OnChanged(); } } }
		[Description("Gets or sets the week of the month on which the appointment occurs; None uses DayNumber.")]
		public WeekOfMonth WeekOfMonth { get { return weekOfMonth; } set { if (weekOfMonth != value) { weekOfMonth = value; OnChanged(); } } }
		[Description("Gets or sets the month in which a yearly appointment occurs.")]
		public int Month { get { return month; } set { if (month != value) { month = value; OnChanged(); } } }
		#endregion
		#region Changed
		public event EventHandler Changed { add { onChanged += value; } remove { onChanged -= value; } }
		/// <summary>
		/// Inside an update the event is only recorded, so a group of setter calls raises Changed
		/// at most once, from EndUpdate.
		/// </summary>
		void OnChanged() {
			if (updateCount > 0) {
				changed = true;
				return;
			}
			if (onChanged != null)
				onChanged(this, EventArgs.Empty);
		}
		void BeginUpdate() {
			updateCount++;
		}
		/// <summary>
		/// Only the outermost EndUpdate raises the event, and only if something changed. For
		/// example, a CopyFrom that changes Type and Start sets changed twice at depth 1, then
		/// raises Changed once when the depth falls to 0. The flag is cleared before the event, so
		/// a handler that edits the rule raises again at once.
		/// </summary>
		void EndUpdate() {
			if (--updateCount > 0 || !changed)
				return;
			changed = false;
			OnChanged();
		}
		#endregion
		/// <summary>
		/// Each setter compares values first, so fields that already match add nothing. Copying an
		/// identical rule with the same Id raises no event.
		/// </summary>
		public void CopyFrom(RecurrenceInfo source) {
			BeginUpdate();
			try {
				if (id != source.id) {
					id = source.id;
					changed = true;
				}
				Type = source.Type;
				Range = source.Range;
				Start = source.Start;
				End = source.End;
				Duration = source.Duration;
				OccurrenceCount = source.OccurrenceCount;
				Periodicity = source.Periodicity;
				WeekDays = source.WeekDays;
				DayNumber = source.DayNumber;
				WeekOfMonth = source.WeekOfMonth;
				Month = source.Month;
			}
			finally {
				EndUpdate();
			}
		}
		/// <summary>
		/// Switches to another type with that type's defaults, taken from Start: every day, every
		/// week on Start's day, monthly on Start's day number, yearly on Start's day and month. The
		/// start and the range are kept.
		/// </summary>
		public void Reset(RecurrenceType type) {
			// For example, a Start that is Wednesday the 14th in March gives DayNumber 14 and
			// Month 3. For every type but Daily, WeekDays becomes Wednesday alone.
			BeginUpdate();
			try {
				Type = type;
				Periodicity = 1;
				// With WeekOfMonth at None, monthly and yearly rules fall on DayNumber rather than
				// on a weekday of a given week.
				WeekOfMonth = WeekOfMonth.None;
				DayNumber = Start.Day;
				Month = Start.Month;
				WeekDays = (type == RecurrenceType.Daily) ? WeekDays.EveryDay : DateTimeHelper.ToWeekDays(Start.DayOfWeek);
			}
			finally {
				EndUpdate();
			}
		}
		#region Xml
		/// <summary>
		/// Start and End are written as invariant strings, and every enum is written as its integer
		/// value, which is how FromXml reads them back.
		/// </summary>
		public string ToXml() {
			ArrayList list = new ArrayList();
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.Start, SchedulerUtils.DateTimeToInvariantString(Start)));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.End, SchedulerUtils.DateTimeToInvariantString(End)));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.WeekDays, (int)WeekDays));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.Id, Id.ToString()));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.OccurrenceCount, OccurrenceCount));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.Periodicity, Periodicity));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.Range, (int)Range));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.Type, (int)Type));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.DayNumber, DayNumber));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.WeekOfMonth, (int)WeekOfMonth));
			list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, RecurrenceInfoSR.Month, Month));
			XmlFragmentBuilder builder = new XmlFragmentBuilder();
			return builder.Build(RecurrenceInfoSR.XmlElementName, (XmlNodeInfo[])list.ToArray(typeof(XmlNodeInfo)));
		}
		/// <summary>
		/// Reads what ToXml wrote; a missing attribute takes the default of a new rule.
		/// </summary>
		public void FromXml(string value) {
			// An empty value leaves the rule untouched. Malformed XML makes LoadXml throw before
			// BeginUpdate, so the rule is left untouched then too.
			if (SchedulerUtils.StringNotAssigned(value))
				return;
			XmlDocument doc = new XmlDocument();
			// With no resolver, the parser fetches no external DTDs or entities.
			doc.XmlResolver = null;
			doc.LoadXml(value);
			if (doc.DocumentElement == null)
				return;
			XmlDeserializeHelper helper = new XmlDeserializeHelper(doc.DocumentElement.Attributes);
			BeginUpdate();
			try {
				// The Id is read first. Text that is not a Guid makes the Guid constructor throw
				// before any field changes, and the finally block then raises no event.
				string idText = helper.DeserializeString(RecurrenceInfoSR.Id, String.Empty);
				if (idText.Length > 0) {
					id = new Guid(idText);
					changed = true;
				}
				// Start must be read before the rest, because End, DayNumber and Month take their
				// defaults from it: a missing DayNumber gives Start.Day, not 1.
				Start = helper.DeserializeDateTime(RecurrenceInfoSR.Start, DateTime.Today);
				End = helper.DeserializeDateTime(RecurrenceInfoSR.End, Start);
				WeekDays = (WeekDays)helper.DeserializeInt(RecurrenceInfoSR.WeekDays, (int)WeekDays.EveryDay);
				OccurrenceCount = helper.DeserializeInt(RecurrenceInfoSR.OccurrenceCount, 10);
				Periodicity = helper.DeserializeInt(RecurrenceInfoSR.Periodicity, 1);
				Range = (RecurrenceRange)helper.DeserializeInt(RecurrenceInfoSR.Range, (int)RecurrenceRange.NoEndDate);
				Type = (RecurrenceType)helper.DeserializeInt(RecurrenceInfoSR.Type, (int)RecurrenceType.Daily);
				DayNumber = helper.DeserializeInt(RecurrenceInfoSR.DayNumber, Start.Day);
				WeekOfMonth = (WeekOfMonth)helper.DeserializeInt(RecurrenceInfoSR.WeekOfMonth, (int)WeekOfMonth.None);
				Month = helper.DeserializeInt(RecurrenceInfoSR.Month, Start.Month);
			}
			finally {
				EndUpdate();
			}
		}
		#endregion
		#region GetDescription
		/// <summary>
		/// Words the rule of a recurring appointment, listing week days from firstDayOfWeek on; an
		/// appointment without a rule gives an empty string.
		/// </summary>
		public static string GetDescription(Appointment apt, DayOfWeek firstDayOfWeek) {
			if (apt == null || apt.RecurrenceInfo == null)
				return String.Empty;
			RecurrenceInfo info = apt.RecurrenceInfo;
			StringBuilder result = new StringBuilder("Occurs ");
			result.Append(info.GetPatternDescription(firstDayOfWeek));
			result.AppendFormat(" effective {0}", info.Start.ToShortDateString());
			// For a count, the "until" date is the start of the last occurrence, at zero-based
			// index OccurrenceCount - 1. A count of zero or less adds no "until" part.
			if (info.Range == RecurrenceRange.EndByDate)
				result.AppendFormat(" until {0}", info.End.ToShortDateString());
			else if (info.Range == RecurrenceRange.OccurrenceCount && info.OccurrenceCount > 0) {
				DateTime last = OccurrenceCalculator.CreateInstance(info).CalcOccurrenceStartTime(info.OccurrenceCount - 1);
				result.AppendFormat(" until {0}", last.ToShortDateString());
			}
			// All-day appointments get no time span.
			if (!apt.AllDay)
				result.AppendFormat(" from {0} to {1}", apt.Start.ToShortTimeString(), apt.End.ToShortTimeString());
			result.Append(".");
			return result.ToString();
		}
		string GetPatternDescription(DayOfWeek firstDayOfWeek) {
			DateTimeFormatInfo info = DateTimeFormatInfo.CurrentInfo;
			switch (Type) {
				case RecurrenceType.Minutely:
					return EveryText(Periodicity, "minute", "minutes");
				case RecurrenceType.Hourly:
					return EveryText(Periodicity, "hour", "hours");
				case RecurrenceType.Daily:
					// A daily rule limited to some days ignores Periodicity. With WorkDays, for
					// example, it reads "every weekday".
					if (WeekDays != WeekDays.EveryDay)
						return "every " + GetWeekDaysText(WeekDays, firstDayOfWeek);
					return EveryText(Periodicity, "day", "days");
				case RecurrenceType.Weekly:
					// For example, Monday and Friday give "every Monday and Friday" with
					// Periodicity 1, and "every 2 weeks on Monday and Friday" with Periodicity 2.
					if (Periodicity == 1)
						return "every " + GetWeekDaysText(WeekDays, firstDayOfWeek);
					return String.Format("every {0} weeks on {1}", Periodicity, GetWeekDaysText(WeekDays, firstDayOfWeek));
				case RecurrenceType.Monthly:
					// For example, DayNumber 15 with Periodicity 1 gives "day 15 of every month".
					// Second with Tuesday and Periodicity 3 gives "the second Tuesday of every 3
					// months".
					if (WeekOfMonth == WeekOfMonth.None)
						return String.Format("day {0} of {1}", DayNumber, EveryText(Periodicity, "month", "months"));
					return String.Format("the {0} {1} of {2}", GetWeekOfMonthText(WeekOfMonth), GetWeekDaysText(WeekDays, firstDayOfWeek), EveryText(Periodicity, "month", "months"));
				// This branch covers Yearly and any other value. GetMonthName throws
				// ArgumentOutOfRangeException unless Month is between 1 and 13. With Month 3,
				// DayNumber 14 and Periodicity 2 under an English culture, it gives "every March
				// 14 of every 2 years".
				default:
					string monthName = info.GetMonthName(Month);
					string text = (WeekOfMonth == WeekOfMonth.None) ?
						String.Format("every {0} {1}", monthName, DayNumber) :
						String.Format("the {0} {1} of {2}", GetWeekOfMonthText(WeekOfMonth), GetWeekDaysText(WeekDays, firstDayOfWeek), monthName);
					if (Periodicity > 1)
						text += String.Format(" of every {0} years", Periodicity);
					return text;
			}
		}
		static string EveryText(int periodicity, string unit, string units) {
			return (periodicity == 1) ? "every " + unit : String.Format("every {0} {1}", periodicity, units);
		}
		static string GetWeekOfMonthText(WeekOfMonth weekOfMonth) {
			// The lowered enum name gives "first", "second", "third", "fourth" or "last".
			return weekOfMonth.ToString().ToLower();
		}
		/// <summary>
		/// "day", "weekday" and "weekend day" for the usual groups, else the day names from the
		/// first day of the week on, as in "Monday, Wednesday and Friday".
		/// </summary>
		static string GetWeekDaysText(WeekDays weekDays, DayOfWeek firstDayOfWeek) {
			switch (weekDays) {
				case WeekDays.EveryDay:
					return "day";
				case WeekDays.WorkDays:
					return "weekday";
				case WeekDays.WeekendDays:
					return "weekend day";
			}
			ArrayList names = new ArrayList();
			for (int i = 0; i < DateTimeHelper.DaysInWeek; i++) {
				// The modulo wraps the week round. With firstDayOfWeek Monday (1), i = 6 gives 7 %
				// 7 = 0, Sunday, so Sunday is named last.
				DayOfWeek day = (DayOfWeek)(((int)firstDayOfWeek + i) % DateTimeHelper.DaysInWeek);
				if ((weekDays & DateTimeHelper.ToWeekDays(day)) != WeekDays.None)
					names.Add(DateTimeFormatInfo.CurrentInfo.GetDayName(day));
			}
			// A combination of no days gives an empty string, and a single day gives just its
			// name.
			if (names.Count <= 1)
				return names.Count == 0 ? String.Empty : (string)names[0];
			// The last name is joined with " and " and the rest with commas, so two days read
			// "Monday and Friday" with no comma.
			string last = (string)names[names.Count - 1];
			names.RemoveAt(names.Count - 1);
			return String.Join(", ", (string[])names.ToArray(typeof(string))) + " and " + last;
		}
		#endregion
	}
	#endregion
}
