/*
 * The choices the print styles offer: the page layout of the weekly and monthly styles, the order
 * of the days in the weekly style, the period after which the calendar details style starts a new
 * page, the calendar that each part of a tri-fold page holds, and the diagonal a line brick draws.
 */
namespace DevExpress.XtraScheduler.Printing {
	#region PageLayout
	/// <summary>
	/// OnePage fits a week or month on the width of one page; TwoPage spreads it over two pages side
	/// by side.
	/// </summary>
	public enum PageLayout {
		OnePage,
		TwoPage
	}
	#endregion
	#region ArrangeDaysKind
	public enum ArrangeDaysKind {
		TopToBottom,
		LeftToRight
	}
	#endregion
	#region PeriodKind
	public enum PeriodKind {
		Day,
		Week,
		Month
	}
	#endregion
	#region PrintStyleSectionKind
	public enum PrintStyleSectionKind {
		DailyCalendar,
		WeeklyCalendar,
		MonthlyCalendar
	}
	#endregion
	#region LineDirections
	/// <summary>
	/// Forward runs from the top-left to the bottom-right corner, Backward from the top-right to the
	/// bottom-left corner.
	/// </summary>
	public enum LineDirections {
		Forward,
		Backward
	}
	#endregion
}
