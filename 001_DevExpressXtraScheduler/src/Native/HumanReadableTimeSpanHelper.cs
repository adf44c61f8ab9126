/*
 * Converts between TimeSpan values and short localized text made of a number and a unit word for
 * minutes, hours, days or weeks. Parse and ToString first raise static events whose handlers may
 * set Handled and supply the result themselves. Otherwise, parsing matches the text with a regex
 * and scales the number by minutes per unit from a table that Reset fills. Formatting picks the
 * largest unit whose count ends in an allowed fraction, and Parse reparses that text.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
namespace DevExpress.XtraScheduler.Native {
	using DevExpress.XtraScheduler;
	using DevExpress.XtraScheduler.Localization;
	using System.ComponentModel;
		
	#region HumanReadableTimeSpanHelper
	public class HumanReadableTimeSpanHelper {
		/// <summary>
		/// Maps each localized unit word to its number of minutes per unit. Lookups are exact, and
		/// ParseCore lowercases its input before matching.
		/// </summary>
		static Hashtable ht = new Hashtable();
		/// <summary>
		/// These are the fractional parts ToUnitsString accepts: weeks may only be whole or half,
		/// while days and hours also allow tenths and quarters.
		/// </summary>
		static readonly float[] Halfs = new float[] { 0f, 0.5f };
		static readonly float[] TenthsAndQuarters = new float[] { 0f, 0.1f, 0.2f, 0.25f, 0.3f, 0.4f, 0.5f, 0.6f, 0.75f, 0.8f, 0.9f };

		static TimeSpanStringConvertEventHandler onParse;
		[Description("Occurs before the specified string is converted to a TimeSpan value.")]
		public static event TimeSpanStringConvertEventHandler ParseString { add { onParse += value; } remove { onParse -= value; } }
		/// <summary>
		/// Handlers get a null sender, and because the events are static, a subscription lasts
		/// until it is removed.
		/// </summary>
		static void RaiseParse(TimeSpanStringConvertEventArgs e) { if (onParse != null) onParse(null, e); }

		static TimeSpanStringConvertEventHandler onToString;
		[Description("Occurs before the specified TimeSpan value is converted to a string.")]
		public static event TimeSpanStringConvertEventHandler ConvertToString { add { onToString += value; } remove { onToString -= value; } }
		static void RaiseToString(TimeSpanStringConvertEventArgs e) { if (onToString != null) onToString(null, e); }
		static HumanReadableTimeSpanHelper() {
			Reset();
		}

		/// <summary>
		/// Rebuilds the table from the current SchedulerLocalizer strings. If two units share a
		/// word, the value set last wins.
		/// </summary>
		public static void Reset() {
			ht.Clear();
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_MinutesShort1)] = 1;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_MinutesShort2)] = 1;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Minute)] = 1;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Minutes)] = 1;

			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_HoursShort)] = 60;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Hour)] = 60;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Hours)] = 60;

			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_DaysShort)] = 60 * 24;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Day)] = 60 * 24;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Days)] = 60 * 24;

			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_WeeksShort)] = 60 * 24 * 7;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Week)] = 60 * 24 * 7;
			ht[SchedulerLocalizer.GetString(SchedulerStringId.Abbr_Weeks)] = 60 * 24 * 7;
		}

		public static TimeSpan Parse(string str) {
			TimeSpanStringConvertEventArgs e = new TimeSpanStringConvertEventArgs();
			e.StringValue = str;
			RaiseParse(e);
			if (e.Handled)
				return e.TimeSpanValue;
			// Parsing, formatting and parsing again snaps the value to what ToString can show. For
			// example, 1.33 hours is 79.8 minutes, which formats as 80 minutes and reparses to 80.
			TimeSpan tempRes = ParseCore(str);
			// TimeSpan.MinValue marks input the pattern rejected, and it is returned without being
			// formatted.
			if (tempRes == TimeSpan.MinValue)
				return tempRes;
			return ParseCore(ToString(tempRes)); // reparse to make shure nothing is lost in convertion
		}

		internal static TimeSpan ParseCore(string str) {
			string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			separator = separator.Replace(".", "\\.").Trim();
			// The number uses the current culture's decimal separator, which matches the 0.##
			// format used when writing. Unit letters may follow the number directly, as in 2h, and
			// further words may follow after spaces. A null str throws at ToLower.
			string pattern = @"^\s*(?<val>\d+(" + separator + @"\d*)?)(?<word1Optional>\p{L}+)?(\s+(?<anotherWords>\p{L}+))*\s*$";
			System.Text.RegularExpressions.Regex rx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
			Match match = rx.Match(str.ToLower());
			if (!match.Success)
				return TimeSpan.MinValue;
			double val = Convert.ToDouble(match.Groups["val"].Value);
			string units = string.Empty;
			Group group = match.Groups["word1Optional"];
			if (group != null)
				units = group.Value;
			// When several words follow, Value holds only the last capture, so 2 whole days yields
			// the units days.
			group = match.Groups["anotherWords"];
			if (group != null)
				units += group.Value;
			return CalcTimeSpan(val, units);
		}

		/// <summary>
		/// Unknown or empty units count as minutes, and minutes are rounded half up to whole ones.
		/// So 2.5 gives 3 minutes, while 1.5 with an hour word gives 90.
		/// </summary>
		static TimeSpan CalcTimeSpan(double val, string units) {
			int factor;
			object res = ht[units];
			if (res == null)
				factor = 1;
			else
				factor = (int)res;
			if (factor == 1)
				val = (int)(val + 0.5);
			return TimeSpan.FromMinutes(val * factor);
		}

		public static string ToString(TimeSpan val) {
			TimeSpanStringConvertEventArgs e = new TimeSpanStringConvertEventArgs();
			e.TimeSpanValue = val;
			RaiseToString(e);
			if (e.Handled)
				return e.StringValue;
			// Negative spans are shown by their magnitude. TimeSpan.MinValue makes Math.Abs throw
			// OverflowException.
			TimeSpan timeSpan = TimeSpan.FromTicks(Math.Abs(val.Ticks));
			string res = ToHumanReadableString(timeSpan);
			return res;
		}

		/// <summary>
		/// Tries weeks first, then days from 12 hours upward, then hours. Each unit returns an
		/// empty string unless its count fits an allowed fraction, and whole minutes are the
		/// fallback.
		/// </summary>
		static string ToHumanReadableString(TimeSpan val) {
			string res = string.Empty;
			if (val >= DateTimeHelper.WeekSpan)
				res = ToWeeksString(val);
			if (res == string.Empty && val >= TimeSpan.FromHours(12))
				res = ToDaysString(val);
			if (res == string.Empty && val >= DateTimeHelper.HourSpan)
				res = ToHoursString(val);
			if (res != string.Empty)
				return res;
			return ToMinutesString(val);
		}

		static string ToUnitsString(TimeSpan val, TimeSpan divider, float[] rounding, SchedulerStringId unitStringId, SchedulerStringId severalUnitsStringId) {
			// The float ratio must equal its floor plus one of the fractions to within 0.0001. A
			// span of 0.75 DaySpan is floor 0 plus 0.75, so it prints as 0.75 with the plural
			// word.
			float count = (float)val.Ticks / (float)divider.Ticks;
			float floorVal = (float)Math.Floor(count);
			int length = rounding.Length;
			for (int i = 0; i < length; i++)
				if (Math.Abs(count - (floorVal + rounding[i])) < 0.0001)
					return string.Format("{0:0.##} {1}", 
						// The text unitStringId is suitable for one unit of time.
						// The text severalUnitsStringId is suitable for several units of time.
						count,
						SchedulerLocalizer.GetString((count == 1 && rounding[i] == 0) ? 
							unitStringId : 
							severalUnitsStringId));
			return string.Empty;
		}

		static string ToWeeksString(TimeSpan val) {
			return ToUnitsString(val, DateTimeHelper.WeekSpan, Halfs, 
				SchedulerStringId.Abbr_Week, SchedulerStringId.Abbr_Weeks);
		}

		static string ToDaysString(TimeSpan val) {
			return ToUnitsString(val, DateTimeHelper.DaySpan, TenthsAndQuarters, 
				SchedulerStringId.Abbr_Day, SchedulerStringId.Abbr_Days);
		}

		static string ToHoursString(TimeSpan val) {
			return ToUnitsString(val, DateTimeHelper.HourSpan, TenthsAndQuarters, 
				SchedulerStringId.Abbr_Hour, SchedulerStringId.Abbr_Hours);
		}

		static string ToMinutesString(TimeSpan val) {
			// Rounds half up to whole minutes, so 29 seconds gives 0 and 90 seconds gives 2. Only
			// a result of exactly 1 takes the singular word.
			float count = (float)val.Ticks / (float)TimeSpan.FromMinutes(1).Ticks;
			int min = (int)(count + 0.5f);
			if (min < 0)
				min = 0;
			return string.Format("{0} {1}", min, SchedulerLocalizer.GetString(( min == 1) ? SchedulerStringId.Abbr_Minute : SchedulerStringId.Abbr_Minutes));
		}
	}
	#endregion
}
