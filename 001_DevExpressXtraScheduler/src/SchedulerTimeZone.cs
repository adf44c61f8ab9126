/*
 * Models a time zone as a base UTC offset plus a yearly daylight-saving rule, built on the
 * framework's TimeZone class. Changing an offset, bias, rule date or zone name through its
 * property switches Id to Custom. Assigning a predefined Id copies that zone's settings in from
 * the table held by SchedulerTimeZoneHelper. GetUtcOffset asks GetDaylightChanges for the year's
 * daylight period and adds the delta from CalculateUtcOffset when the time falls inside it. The
 * ShouldSerialize methods follow the designer convention, so the zone's values are persisted only
 * for custom zones.
 */
#region using
using System;
using System.Security.Cryptography;
using DevExpress.Utils.Serializing;
using System.Globalization;
using System.ComponentModel;
#endregion

namespace DevExpress.XtraScheduler {
	#region SchedulerTimeZone
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SchedulerTimeZone : TimeZone, ICloneable {
		static readonly TimeSpan defaultUtcOffset = TimeSpan.Zero;
		static readonly TimeSpan defaultStandardBias = TimeSpan.Zero;
		static readonly TimeSpan defaultDaylightBias = TimeSpan.Zero;
		static readonly DateTime defaultStandardDate = DateTime.MinValue;
		static readonly DateTime defaultDaylightDate = DateTime.MinValue;
		const string defaultStandardName = "";
		const string defaultDaylightName = "";
		const string defaultDisplayName = "";
		string standardName = defaultStandardName;
		string daylightName = defaultDaylightName;
		string displayName = defaultDisplayName;
		TimeSpan utcOffset = defaultUtcOffset;
		TimeSpan standardBias = defaultStandardBias;
		TimeSpan daylightBias = defaultDaylightBias;
		/// <summary>
		/// The month and day of these dates encode a rule rather than a real date. GetDayOfWeek
		/// reads Day as which occurrence of the weekday is meant, with 5 or more meaning the last
		/// one, and keeps the time of day.
		/// </summary>
		DateTime standardDate = defaultStandardDate;
		DateTime daylightDate = defaultDaylightDate;
		DayOfWeek standardDayOfWeek = DayOfWeek.Sunday;
		DayOfWeek daylightDayOfWeek = DayOfWeek.Sunday;
		/// <summary>
		/// Any setter that changes a value resets this to Custom, and only the Id setter and CopyTo
		/// give it another value.
		/// </summary>
		TimeZoneId id = TimeZoneId.Custom;
		public SchedulerTimeZone() : base() {
		}
		[Browsable(false)]
		public override string StandardName { get { return standardName; } }
		[Browsable(false)]
		public override string DaylightName { get { return daylightName; } }
		[RefreshProperties(RefreshProperties.All)]
		public string StandardZoneName {
			get { return standardName; }
			set {
				if (standardName == value)
					return;
				standardName = value;
				id = TimeZoneId.Custom;
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public string DaylightZoneName {
			get { return daylightName; }
			set {
				if (daylightName == value)
					return;
				daylightName = value;
				id = TimeZoneId.Custom;
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public string DisplayName {
			get { return displayName; }
			// Unlike the other setters, this one does not reset Id to Custom.
			set { displayName = value; }
		}
		[RefreshProperties(RefreshProperties.All)]
		public TimeSpan UtcOffset {
			get { return utcOffset; }
			set {
				if (utcOffset == value)
					return;
				utcOffset = value;
				id = TimeZoneId.Custom;
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public TimeSpan StandardBias {
			get { return standardBias; }
			set {
				if (standardBias == value)
					return;
				standardBias = value;
				id = TimeZoneId.Custom;
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public TimeSpan DaylightBias {
			get { return daylightBias; }
			set {
				if (daylightBias == value)
					return;
				daylightBias = value;
				id = TimeZoneId.Custom;
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public DateTime StandardDate {
			get { return standardDate; }
			set {
				if (standardDate == value)
					return;
				standardDate = value;
				id = TimeZoneId.Custom;
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public DateTime DaylightDate {
			get { return daylightDate; }
			set {
				if (daylightDate == value)
					return;
				daylightDate = value;
				id = TimeZoneId.Custom;
			}
		}
		[DefaultValue(TimeZoneId.Custom), RefreshProperties(RefreshProperties.All)]
		public TimeZoneId Id {
			get { return id; }
			set {
				if (id == value)
					return;
				id = value;
				if (id != TimeZoneId.Custom) {
					// The predefined zone overwrites every field, including Id. An Id missing from
					// the table changes only the Id and keeps the old values.
					SchedulerTimeZone newZone = (SchedulerTimeZone)DevExpress.XtraScheduler.Native.SchedulerTimeZoneHelper.TimeZonesHT[id];
					if (newZone != null)
						newZone.CopyTo(this);
				}
			}
		}
		internal DayOfWeek StandardDayOfWeek { get { return standardDayOfWeek; } set { standardDayOfWeek = value; } }
		internal DayOfWeek DaylightDayOfWeek { get { return daylightDayOfWeek; } set { daylightDayOfWeek = value; } }
		internal bool CanAdjustDaylightSettings { get { return DaylightDate != StandardDate; } }
		bool ShouldSerializeStandardZoneName() { return id == TimeZoneId.Custom && standardName != defaultStandardName; }
		bool ShouldSerializeDaylightZoneName() { return id == TimeZoneId.Custom && daylightName != defaultDaylightName; }
		bool ShouldSerializeDisplayName() { return id == TimeZoneId.Custom && displayName != defaultDisplayName; }
		bool ShouldSerializeUtcOffset() { return id == TimeZoneId.Custom && utcOffset != defaultUtcOffset; }
		bool ShouldSerializeStandardBias() { return id == TimeZoneId.Custom && standardBias != defaultStandardBias; }
		bool ShouldSerializeDaylightBias() { return id == TimeZoneId.Custom && daylightBias != defaultDaylightBias; }
		bool ShouldSerializeStandardDate() { return id == TimeZoneId.Custom && standardDate != defaultStandardDate; }
		bool ShouldSerializeDaylightDate() { return id == TimeZoneId.Custom && daylightDate != defaultDaylightDate; }
		void ResetUtcOffset() {
			utcOffset = defaultUtcOffset;
		}
		void ResetStandardBias() {
			standardBias = defaultStandardBias;
		}
		void ResetDaylightBias() {
			daylightBias = defaultDaylightBias;
		}
		void ResetStandardDate() {
			standardDate = defaultStandardDate;
		}
		void ResetDaylightDate() {
			daylightDate = defaultDaylightDate;
		}
		public override bool Equals(object o) {
			SchedulerTimeZone tz = o as SchedulerTimeZone;
			if (tz == null)
				return false;
			// Names are ignored but Id is compared, so a custom zone never equals a predefined one
			// with the same values.
			return tz.Id == Id &&
				tz.UtcOffset == UtcOffset &&
				tz.StandardBias == StandardBias &&
				tz.DaylightBias == DaylightBias &&
				tz.StandardDate == StandardDate &&
				tz.DaylightDate == DaylightDate &&
				tz.StandardDayOfWeek == StandardDayOfWeek &&
				tz.DaylightDayOfWeek == DaylightDayOfWeek;
		}
		public override int GetHashCode() {
			// Uses only fields that Equals also compares, so equal zones hash alike. The
			// day-of-week fields are left out.
			return Id.GetHashCode() ^ UtcOffset.GetHashCode() ^ StandardBias.GetHashCode() ^ DaylightBias.GetHashCode() ^ StandardDate.GetHashCode() ^ DaylightDate.GetHashCode();
		}
		/// <summary>
		/// Copies the fields directly, bypassing the setters, so the target takes the source's Id
		/// instead of turning Custom.
		/// </summary>
		void CopyTo(SchedulerTimeZone tz) {
			tz.standardName = standardName;
			tz.daylightName = daylightName;
			tz.displayName = displayName;
			tz.utcOffset = utcOffset;
			tz.standardBias = standardBias;
			tz.daylightBias = daylightBias;
			tz.standardDate = standardDate;
			tz.daylightDate = daylightDate;
			tz.standardDayOfWeek = standardDayOfWeek;
			tz.daylightDayOfWeek = daylightDayOfWeek;
			tz.id = id;
		}
		#region ICloneable implementation
		public object Clone() {
			SchedulerTimeZone t = new SchedulerTimeZone();
			CopyTo(t);
			return t;
		}
		#endregion
		internal static TimeSpan CalculateUtcOffset(DateTime time, System.Globalization.DaylightTime daylightTimes) {
			// A null daylight period, or one whose start equals its end, adds no offset.
			if (daylightTimes != null && daylightTimes.Start != daylightTimes.End) {
				DateTime dstStart;
				DateTime dstEnd;
				// The delta moves one boundary later. With a Delta of +1 hour and a Start at 2:00,
				// daylight begins at 3:00. With a Delta of -1 hour, the End moves one hour later
				// instead.
				if (daylightTimes.Delta.Ticks > 0) {
					dstStart = daylightTimes.Start + daylightTimes.Delta;
					dstEnd = daylightTimes.End;
				}
				else {
					dstStart = daylightTimes.Start;
					dstEnd= daylightTimes.End - daylightTimes.Delta;
				}
				// A start after the end means the period wraps past the year's end, so daylight
				// covers times before the end or from the start onward.
				if (dstStart > dstEnd) {
					if (time < dstEnd || time >= dstStart)
						return daylightTimes.Delta;
				}
				else {
					if (time >= dstStart && time < dstEnd)
						return daylightTimes.Delta;
				}
			}
			return TimeSpan.Zero;
		}
		public override TimeSpan GetUtcOffset(DateTime time) {
			return GetUtcOffset(time, GetDaylightChanges(time.Year));
		}
		/// <summary>
		/// Returns the base offset, plus the daylight delta when time falls inside
		/// daylightInterval.
		/// </summary>
		public TimeSpan GetUtcOffset(DateTime time, System.Globalization.DaylightTime daylightInterval) {
			TimeSpan addedTime = CalculateUtcOffset(time, daylightInterval);
			return utcOffset + addedTime;
		}
		DateTime GetDayOfWeek(DateTime d, int year, DayOfWeek dayOfWeek) {
			return GetDayOfWeek(year, d.Month, dayOfWeek, d.Day, d.Hour, d.Minute, d.Second, d.Millisecond);
		}
		static DateTime GetDayOfWeek(int year, int month, DayOfWeek targetDayOfWeek, int numberOfDayOfWeek, int hour, int minute, int second, int millisecond) {
			// Counts from the 1st of the month. If the 1st is a Wednesday and the target is
			// Sunday, days = 0 - 3 + 7 = 4, so the first Sunday is the 5th, and with
			// numberOfDayOfWeek 2 the result is the 12th.
			if (numberOfDayOfWeek <= 4) {
				DateTime dt = new DateTime(year, month, 1, hour, minute, second, millisecond);
				int diff = (int)dt.DayOfWeek;
				int days = (int)targetDayOfWeek - diff;
				if (days < 0) {
					days += 7;
				}
				days += 7 * (numberOfDayOfWeek - 1);
				if (days > 0) {
					dt = dt.AddDays(days);
				}
				return dt;
			}
			else {
				// Values of 5 or more walk back from the month's last day to the target weekday,
				// which gives the last such weekday in the month.
				DateTime dt = new DateTime(year, month, DateTime.DaysInMonth(year, month), hour, minute, second, millisecond);
				int day = (int)dt.DayOfWeek - (int)targetDayOfWeek;
				if (day < 0) {
					day += 7;
				}
				if (day > 0) {
					dt = dt.AddDays(-day);
				}
				return dt;
			}
		}
		public override DaylightTime GetDaylightChanges(int year) {
			// The delta is the standard bias minus the daylight bias, so for the Greenwich zone it
			// is 0 - (-1 hour) = +1 hour. With the default dates and weekdays, start and end
			// resolve to the same instant, and no daylight period applies.
			TimeSpan delta = standardBias - daylightBias;
			DateTime start = GetDayOfWeek(daylightDate, year, daylightDayOfWeek);
			DateTime end = GetDayOfWeek(standardDate, year, standardDayOfWeek);
			return new DaylightTime(start, end, delta);
		}
		/// <summary>
		/// Builds the predefined Greenwich zone with zero offset and identical rule dates and
		/// weekdays, so its +1 hour delta never takes effect.
		/// </summary>
		internal static SchedulerTimeZone CreateGreenwichTimeZone() {
			SchedulerTimeZone info = new SchedulerTimeZone();
			info.standardName = "Greenwich Standard Time";
			info.daylightName = "Greenwich Daylight Time";
			info.displayName = "(GMT) Casablanca, Monrovia";
			info.utcOffset = TimeSpan.Zero;
			info.standardBias = TimeSpan.Zero;
			info.daylightBias = TimeSpan.FromHours(-1);
			info.standardDate = DateTime.MinValue;
			info.daylightDate = DateTime.MinValue;
			info.standardDayOfWeek = DayOfWeek.Sunday;
			info.daylightDayOfWeek = DayOfWeek.Sunday;
			info.id = TimeZoneId.Greenwich;
			return info;
		}
	}
	#endregion
}
