/*
 * Moves the keyboard selection of a week view by whole days. The week view lays its days out in
 * two columns: left and right go to the day beside, up and down to the day before or after. The
 * moving end of the selection is its last day when it grows forward and its first day otherwise.
 * A selection that leaves the visible weeks scrolls the view by whole weeks.
 */
using System;

using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Drawing {
	#region WeekViewSelectionController
	public class WeekViewSelectionController : ViewSelectionController {
		public WeekViewSelectionController(WeekView view)
			: base(view) {
		}
		public new WeekViewInfo ViewInfo { get { return (WeekViewInfo)base.ViewInfo; } }
		#region View-specific interface
		/// <summary>
		/// The day the control was last sent to when it is shown, else the first visible day.
		/// </summary>
		public override TimeInterval GetDefaultSelectionInterval() {
			DateTime date = Control.StartDate.Date;
			if (!new TimeInterval(date, DateTimeHelper.DaySpan).IntersectsWithExcludingBounds(View.VisibleIntervals))
				date = View.VisibleStart.Date;
			return new TimeInterval(date, DateTimeHelper.DaySpan);
		}
		/// <summary>
		/// Selects the whole days that the interval touches.
		/// </summary>
		public override void SyncSelection(TimeInterval interval, Resource resource) {
			DateTime start = interval.Start.Date;
			DateTime end = interval.End > start ? interval.End : start.AddDays(1);
			end = end == end.Date ? end : end.Date.AddDays(1);
			SetSelection(new TimeInterval(start, end), resource);
			EnsureSelectionVisible();
		}
		protected override DateTime GetSelectionStart() {
			if (Forward && SelectionInterval.Duration > DateTimeHelper.DaySpan)
				return SelectionInterval.End - DateTimeHelper.DaySpan;
			return SelectionInterval.Start;
		}
		#endregion
		#region Arrow keys
		protected override void MoveSelectionLeftGroupByNone() {
			MoveToNeighbourColumn(-1);
		}
		protected override void MoveSelectionRightGroupByNone() {
			MoveToNeighbourColumn(1);
		}
		protected override void MoveSelectionUpGroupByNone() {
			MovePrevDay();
		}
		protected override void MoveSelectionDownGroupByNone() {
			MoveNextDay();
		}
		void MoveToNeighbourColumn(int offset) {
			WeekViewCell cell = FindWeekDay(GetSelectionStart());
			WeekViewCell target = cell != null ? cell.Week.FindWeekDay(cell.ColumnIndex + offset, cell.RowIndex) : null;
			if (target != null)
				MoveWeekSelectionCore(target.Interval.Start - cell.Interval.Start);
			else
				MoveWeekSelectionCore(TimeSpan.FromTicks(DateTimeHelper.WeekSpan.Ticks * offset));
		}
		#endregion
		#region Moves
		protected void MoveNextDay() {
			MoveWeekSelectionCore(DateTimeHelper.DaySpan);
		}
		protected void MovePrevDay() {
			MoveWeekSelectionCore(-DateTimeHelper.DaySpan);
		}
		protected void MoveNextWeek() {
			MoveWeekSelectionCore(DateTimeHelper.WeekSpan);
		}
		protected void MovePrevWeek() {
			MoveWeekSelectionCore(-DateTimeHelper.WeekSpan);
		}
		/// <summary>
		/// Moves the moving end of the selection by the offset; with Shift held the selection
		/// grows or shrinks instead of moving.
		/// </summary>
		protected void MoveWeekSelectionCore(TimeSpan offset) {
			DateTime date = GetSelectionStart().Date + offset;
			SetSelection(new TimeInterval(date, DateTimeHelper.DaySpan), SelectionResource);
			EnsureSelectionVisible();
		}
		/// <summary>
		/// Selects the day at the offset from the selection in the given resource, after sending
		/// the view to the given first visible day.
		/// </summary>
		protected void MoveSelectionNormal(TimeSpan offset, DateTime visibleStart, Resource resource) {
			DateTime date = GetSelectionStart().Date + offset;
			if (visibleStart != View.VisibleStart)
				View.SetVisibleStart(visibleStart);
			SetSelection(new TimeInterval(date, DateTimeHelper.DaySpan), resource);
			EnsureSelectionVisible();
		}
		protected internal override void EnsureSelectionVisible() {
			DateTime date = GetSelectionStart().Date;
			if (View.VisibleIntervals.Count <= 0 || new TimeInterval(date, DateTimeHelper.DaySpan).IntersectsWithExcludingBounds(View.VisibleIntervals))
				return;
			int weeks = (int)Math.Floor((date - View.VisibleStart).TotalDays / DateTimeHelper.DaysInWeek);
			if (date >= View.VisibleIntervals.End)
				weeks -= View.VisibleIntervals.Count - 1;
			if (weeks != 0)
				View.VisibleIntervals.Shift(TimeSpan.FromTicks(DateTimeHelper.WeekSpan.Ticks * weeks));
		}
		/// <summary>
		/// Scrolls the resource page by the offset and returns the resource that came into sight.
		/// </summary>
		protected Resource ScrollResource(int offset) {
			View.FirstVisibleResourceIndex += offset;
			ResourceBaseCollection resources = View.GetVisibleResources();
			return offset > 0 ? resources[resources.Count - 1] : resources[0];
		}
		#endregion
		#region Cells
		protected int CalcMaxDayIndex() {
			if (ViewInfo.Weeks.Count <= 0)
				return DateTimeHelper.DaysInWeek - 1;
			return ViewInfo.Weeks[0].WeekDays.Length - 1;
		}
		/// <summary>
		/// The cell of the selection resource that holds the date, or null when none is shown.
		/// </summary>
		protected WeekViewCell FindWeekDay(DateTime date) {
			int count = ViewInfo.Weeks.Count;
			for (int i = 0; i < count; i++) {
				SimpleWeekViewInfo week = ViewInfo.Weeks[i];
				if (!Resource.MatchIds(week.Resource, SelectionResource))
					continue;
				WeekViewCell[] days = week.WeekDays;
				for (int j = 0; j < days.Length; j++)
					if (days[j].Interval.Contains(date) && days[j].Interval.End != date)
						return days[j];
			}
			return null;
		}
		#endregion
	}
	#endregion
}
