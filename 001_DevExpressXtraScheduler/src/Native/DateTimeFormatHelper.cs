/*
 * Builds the date and time formats of the headers and the time ruler from the current culture's
 * patterns, by dropping parts of them (the year, the week day, the seconds, the minutes, the AM/PM
 * designator) together with the separators beside each part. The ...Optimal methods choose the
 * longest of several formats whose text fits a width.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Collections.Specialized;

namespace DevExpress.XtraScheduler.Native {
	#region DateTimeFormatHelper
	public class DateTimeFormatHelper {
		static DateTimeFormatInfo FormatInfo { get { return DateTimeFormatInfo.CurrentInfo; } }
		#region Format surgery
		/// <summary>
		/// Removes every run of the letter outside quotes, with the separators after it when the
		/// run starts the format and with those before it otherwise: "dddd, MMMM d, yyyy" without
		/// 'y' gives "dddd, MMMM d".
		/// </summary>
		static string StripPart(string format, char letter) {
			int i = 0;
			bool quoted = false;
			while (i < format.Length) {
				char c = format[i];
				if (c == '\'' || c == '"')
					quoted = !quoted;
				if (quoted || c != letter) {
					i++;
					continue;
				}
				int end = i;
				while (end < format.Length && format[end] == letter)
					end++;
				int start = i;
				while (start > 0 && IsSeparator(format[start - 1]))
					start--;
				if (start == 0)
					while (end < format.Length && IsSeparator(format[end]))
						end++;
				format = format.Remove(start, end - start);
				i = start;
			}
			return format.Trim();
		}
		static bool IsSeparator(char c) {
			return !Char.IsLetterOrDigit(c) && c != '\'' && c != '"' && c != '%';
		}
		public static string StripSeconds(string format) {
			return StripPart(format, 's');
		}
		public static string StripMinutes(string format) {
			return StripPart(format, 'm');
		}
		public static string StripTimeDesignator(string format) {
			return StripPart(format, 't');
		}
		public static bool IsTimeDesignator(string format) {
			return StripTimeDesignator(format) != format.Trim();
		}
		/// <summary>
		/// A format of one letter would be read as a standard format, so it gets the custom
		/// format prefix: "h" becomes "%h".
		/// </summary>
		public static string FixCustomFormat(string format) {
			format = format.Trim();
			return format.Length == 1 ? "%" + format : format;
		}
		/// <summary>
		/// The formats of a whole-hour time ruler: the hour alone, the minutes with the AM/PM
		/// designator when the culture shows one, and the minutes alone.
		/// </summary>
		public static StringCollection GetWholeHourTimeFormats() {
			string time = StripSeconds(FormatInfo.ShortTimePattern);
			StringCollection result = new StringCollection();
			result.Add(FixCustomFormat(StripTimeDesignator(StripMinutes(time))));
			result.Add(FixCustomFormat(StripPart(StripPart(time, 'h'), 'H')));
			result.Add(FixCustomFormat(StripTimeDesignator(StripPart(StripPart(time, 'h'), 'H'))));
			return result;
		}
		#endregion
		#region Date formats
		static string StripWeekDay(string format) {
			// Only the runs of three or four 'd's name the week day; the day number stays.
			string result = format.Replace("dddd", "\u0001").Replace("ddd", "\u0001");
			return StripPart(result, '\u0001');
		}
		static string ShortMonth(string format) {
			return format.Replace("MMMM", "MMM");
		}
		public static StringCollection GenerateFormatsWithoutYear() {
			string longDate = StripPart(FormatInfo.LongDatePattern, 'y');
			string noWeekDay = StripWeekDay(longDate);
			StringCollection result = new StringCollection();
			AddFormat(result, longDate);
			AddFormat(result, ShortMonth(longDate));
			AddFormat(result, ShortMonth(longDate).Replace("dddd", "ddd"));
			AddFormat(result, noWeekDay);
			AddFormat(result, ShortMonth(noWeekDay));
			AddFormat(result, "d");
			return result;
		}
		static StringCollection GenerateFormatsWithoutYearAndWeekDay() {
			string noWeekDay = StripWeekDay(StripPart(FormatInfo.LongDatePattern, 'y'));
			StringCollection result = new StringCollection();
			AddFormat(result, noWeekDay);
			AddFormat(result, ShortMonth(noWeekDay));
			AddFormat(result, "d");
			return result;
		}
		static StringCollection GenerateFormatsForNewYear() {
			string noWeekDay = StripWeekDay(FormatInfo.LongDatePattern);
			StringCollection result = new StringCollection();
			AddFormat(result, noWeekDay);
			AddFormat(result, ShortMonth(noWeekDay));
			AddFormat(result, ShortMonth(StripPart(noWeekDay, 'y')));
			AddFormat(result, "d");
			return result;
		}
		static void AddFormat(StringCollection formats, string format) {
			format = FixCustomFormat(format);
			if (format.Length > 0 && !formats.Contains(format))
				formats.Add(format);
		}
		public static string DateToLongDateString(DateTime date) {
			return date.ToString(FormatInfo.LongDatePattern);
		}
		public static string DateToStringForNewYear(DateTime date) {
			return date.ToString(GenerateFormatsForNewYear()[0]);
		}
		public static string DateToStringWithoutYearAndWeekDay(DateTime date) {
			return date.ToString(GenerateFormatsWithoutYearAndWeekDay()[0]);
		}
		/// <summary>
		/// The text of the first format that fits the width, or of the last one when none fits.
		/// </summary>
		public static string DateToStringOptimal(Graphics graphics, Font font, DateTime date, int width, StringCollection formats) {
			string text = String.Empty;
			for (int i = 0; i < formats.Count; i++) {
				text = date.ToString(formats[i]);
				if (graphics.MeasureString(text, font).Width <= width)
					break;
			}
			return text;
		}
		public static string DateToStringWithoutYearOptimal(Graphics graphics, Font font, DateTime date, int width) {
			return DateToStringOptimal(graphics, font, date, width, GenerateFormatsWithoutYear());
		}
		public static string DateToStringWithoutYearAndWeekDayOptimal(Graphics graphics, Font font, DateTime date, int width) {
			return DateToStringOptimal(graphics, font, date, width, GenerateFormatsWithoutYearAndWeekDay());
		}
		public static string DateToStringForNewYearOptimal(Graphics graphics, Font font, DateTime date, int width) {
			return DateToStringOptimal(graphics, font, date, width, GenerateFormatsForNewYear());
		}
		#endregion
	}
	#endregion
}
