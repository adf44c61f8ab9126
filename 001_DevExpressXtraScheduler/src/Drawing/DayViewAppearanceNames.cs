/*
 * Holds the string keys under which day view appearance defaults are stored. Each painter's
 * GetDefaultAppearances pairs these keys with colours, so a key changed here changes every entry
 * that uses it.
 */
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewAppearanceNames
	public class DayViewAppearanceNames {
		public const string TimeRuler = "TimeRuler";
		public const string TimeRulerLine = "TimeRulerLine";
		public const string TimeRulerHourLine = "TimeRulerHourLine";
		public const string TimeRulerNowLine = "TimeRulerNowLine";
		public const string TimeRulerNowArea = "TimeRulerNowArea";
		public const string AllDayArea = "AllDayArea";
		public const string AllDayAreaSeparator = "AllDayAreaSeparator";
		public const string SelectedAllDayArea = "SelectedAllDayArea";
	}
	#endregion
}
