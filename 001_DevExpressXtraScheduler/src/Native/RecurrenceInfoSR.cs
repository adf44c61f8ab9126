/*
 * Collects the XML element name and key names used when recurrence information is written to or
 * read from XML, so writer and reader must share these strings for saved data to load.
 */
using System;

namespace DevExpress.XtraScheduler.Native {
	#region RecurrenceInfoSR
	public class RecurrenceInfoSR {
		public const string XmlElementName = "RecurrenceInfo";
		public const string AllDay = "AllDay";
		public const string DayNumber = "DayNumber";
		public const string WeekOfMonth = "WeekOfMonth";
		public const string WeekDays = "WeekDays";
		public const string End = "End";
		public const string Id = "Id";
		public const string Index = "Index";
		public const string Month = "Month";
		public const string OccurrenceCount = "OccurrenceCount";
		public const string Periodicity = "Periodicity";
		public const string Range = "Range";
		public const string Start = "Start";
		public const string Type = "Type";
	}
	#endregion
}
