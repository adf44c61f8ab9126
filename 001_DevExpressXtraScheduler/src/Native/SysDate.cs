/*
 * Provides a SYSTEMTIME struct laid out like the Win32 structure and formats dates through the
 * kernel32 GetDateFormat call for a culture's locale id.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Globalization;

namespace DevExpress.XtraScheduler.Native {
	#region SysDate
	[ComVisible(false)]
	public struct SYSTEMTIME {
		public short wYear;
		public short wMonth;
		public short wDayOfWeek;
		public short wDay;
		public short wHour;
		public short wMinute;
		public short wSecond;
		public short wMilliseconds; 
		/// <summary>
		/// The bool parameter only selects this overload; every field starts at 1 January of year
		/// 1, midnight.
		/// </summary>
		internal SYSTEMTIME(bool fake) {
			wYear = 1;
			wMonth = 1;
			wDayOfWeek = 0;
			wDay = 1;
			wHour = 0;
			wMinute = 0;
			wSecond = 0;
			wMilliseconds = 0;
		}
		public SYSTEMTIME(DateTime date) {
			wYear = (short) date.Year;
			wMonth = (short) date.Month;
			wDayOfWeek = (short) date.DayOfWeek;
			wDay = (short) date.Day;
			wHour = (short) date.Hour;
			wMinute = (short) date.Minute;
			wSecond = (short) date.Second;
			wMilliseconds = (short) date.Millisecond;
		}
		/// <summary>
		/// A zero or negative year, month or day is raised to 1 in the struct itself before
		/// conversion, since DateTime rejects such values.
		/// </summary>
		public DateTime ToDateTime() {
			if( wYear <= 0 )
				wYear = 1;
			if( wMonth <= 0 )
				wMonth = 1;
			if( wDay <= 0 )
				wDay = 1;
			return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
		}
		public void LoadFromStream(System.IO.BinaryReader sr) {
			wYear = sr.ReadInt16();
			wMonth = sr.ReadInt16();
			wDayOfWeek = sr.ReadInt16();
			wDay = sr.ReadInt16();
			wHour = sr.ReadInt16();
			wMinute = sr.ReadInt16();
			wSecond = sr.ReadInt16();
			wMilliseconds = sr.ReadInt16();
		}
	}

	public class SysDate {
		private static DateTime minSupportedDate = new DateTime(1601, 1, 1);
		[DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Auto)]
		private static extern int GetDateFormat(int Locale, int dwFlags, ref SYSTEMTIME lpDate, string lpFormat, StringBuilder lpDateStr, int cchDate);
		public static string ToString(string format, DateTime val) {
			return ToString(format, val, CultureInfo.CurrentCulture);
		}
		public static string ToString(string format, DateTime val, CultureInfo culture) {
			if (val < minSupportedDate)
				return val.ToString(format, culture);
			SYSTEMTIME systemTime = new SYSTEMTIME(val);
			// The first call, with a null buffer and zero size, returns the length needed in
			// characters, including the terminating null; the second call fills a buffer of that
			// size.
			int len = GetDateFormat(culture.LCID, 0, ref systemTime, format, null, 0);
			StringBuilder s = new StringBuilder(len);
			GetDateFormat(culture.LCID, 0, ref systemTime, format, s, len);
			return s.ToString();
		}
	}
	#endregion
}
