/*
 * Moves the keyboard selection of a day view: up and down by one row of TimeScale length within
 * the visible time of the day, left and right by one day at the same time. A selection that leaves
 * the shown rows scrolls them, and one that leaves the visible days moves the view by days. The
 * work-week variant steps over the days that are not work days.
 */
using System;

using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewSelectionController
	public class DayViewSelectionController : ViewSelectionController {
		public DayViewSelectionController(DayView view)
			: base(view) {
		}
		public new DayView View { get { return (DayView)base.View; } }
		public new DayViewInfo ViewInfo { get { return (DayViewInfo)base.ViewInfo; } }
		TimeSpan TimeScale { get { return View.TimeScale; } }
		#region View-specific interface
		/// <summary>
		/// One row at the start of the work time, on the day the control was last sent to when it
		/// is shown, else on the first visible day.
		/// </summary>
		public override TimeInterval GetDefaultSelectionInterval() {
			DateTime date = Control.StartDate.Date;
			if (!new TimeInterval(date, DateTimeHelper.DaySpan).IntersectsWithExcludingBounds(View.VisibleIntervals))
				date = View.VisibleStart.Date;
			TimeSpan time = DateTimeHelper.Ceil(View.WorkTime.Start, TimeScale);
			TimeSpan first = DateTimeHelper.Ceil(View.VisibleTime.Start, TimeScale);
			TimeSpan last = DateTimeHelper.Floor(View.VisibleTime.End, TimeScale) - TimeScale;
			if (time > last)
				time = last;
			if (time < first)
				time = first;
			return new TimeInterval(date + time, TimeScale);
		}
		/// <summary>
		/// Selects the whole rows that the interval touches.
		/// </summary>
		public override void SyncSelection(TimeInterval interval, Resource resource) {
			DateTime start = DateTimeHelper.Floor(interval.Start, TimeScale);
			DateTime end = DateTimeHelper.Floor(interval.End, TimeScale);
			if (end < interval.End || end <= start)
				end += TimeScale;
			SetSelection(new TimeInterval(start, end), resource);
			EnsureSelectionVisible();
		}
		protected override DateTime GetSelectionStart() {
			TimeSpan cell = SelectionInterval.Duration >= DateTimeHelper.DaySpan ? DateTimeHelper.DaySpan : TimeScale;
			if (Forward && SelectionInterval.Duration > cell)
				return SelectionInterval.End - cell;
			return SelectionInterval.Start;
		}
		#endregion
		#region Arrow keys
		protected override void MoveSelectionUpGroupByNone() {
			MoveSelectionCore(-TimeScale);
		}
		protected override void MoveSelectionDownGroupByNone() {
			MoveSelectionCore(TimeScale);
		}
		protected override void MoveSelectionLeftGroupByNone() {
			MoveSelectionCore(GetDayOffset(-1));
		}
		protected override void MoveSelectionRightGroupByNone() {
			MoveSelectionCore(GetDayOffset(1));
		}
		protected virtual TimeSpan GetDayOffset(int direction) {
			return TimeSpan.FromDays(direction);
		}
		/// <summary>
		/// Moves the moving end of the selection by the offset, keeping it inside the visible time
		/// of its day; with Shift held the selection grows or shrinks instead. From a whole day the
		/// vertical keys go to the first row of that day.
		/// </summary>
		void MoveSelectionCore(TimeSpan offset) {
			bool vertical = offset.Duration() < DateTimeHelper.DaySpan;
			TimeSpan first = DateTimeHelper.Ceil(View.VisibleTime.Start, TimeScale);
			TimeSpan last = DateTimeHelper.Floor(View.VisibleTime.End, TimeScale) - TimeScale;
			DateTime head = GetSelectionStart();
			if (SelectionInterval.Duration >= DateTimeHelper.DaySpan) {
				head = head.Date + first;
				if (vertical)
					offset = TimeSpan.Zero;
			}
			DateTime date = head + offset;
			if (date.TimeOfDay < first || date.TimeOfDay > last || (vertical && date.Date != head.Date))
				return;
			SetSelection(new TimeInterval(date, TimeScale), SelectionResource);
			EnsureSelectionVisible();
		}
		#endregion
		/// <summary>
		/// Moves the view by days when the moving end left the visible days, and scrolls the rows
		/// when it left the rows shown.
		/// </summary>
		protected internal override void EnsureSelectionVisible() {
			DateTime head = GetSelectionStart();
			if (View.VisibleIntervals.Count <= 0)
				return;
			if (!new TimeInterval(head.Date, DateTimeHelper.DaySpan).IntersectsWithExcludingBounds(View.VisibleIntervals))
				ShowDate(head.Date);
			if (SelectionInterval.Duration >= DateTimeHelper.DaySpan)
				return;
			int rowCount = ViewInfo.VisibleRows.Count;
			if (rowCount <= 0 || rowCount >= ViewInfo.Rows.Count)
				return;
			TimeSpan time = head.TimeOfDay;
			if (time < View.ScrollStartTime)
				View.ScrollStartTime = time;
			else if (time >= View.ScrollStartTime + TimeSpan.FromTicks(TimeScale.Ticks * rowCount))
				View.ScrollStartTime = time + TimeScale - TimeSpan.FromTicks(TimeScale.Ticks * rowCount);
		}
		/// <summary>
		/// Rolls the visible days so that the date comes in at the near edge.
		/// </summary>
		protected virtual void ShowDate(DateTime date) {
			if (date < View.VisibleStart)
				View.VisibleIntervals.Shift(date - View.VisibleStart.Date);
			else
				View.VisibleIntervals.Shift(date - View.VisibleIntervals.End.Date + DateTimeHelper.DaySpan);
		}
	}
	#endregion
	#region WorkWeekViewSelectionController
	public class WorkWeekViewSelectionController : DayViewSelectionController {
		public WorkWeekViewSelectionController(WorkWeekView view)
			: base(view) {
		}
		/// <summary>
		/// Steps to the nearest work day in the direction, so that days the view leaves out are
		/// skipped.
		/// </summary>
		protected override TimeSpan GetDayOffset(int direction) {
			DateTime start = GetSelectionStart().Date;
			DateTime date = start.AddDays(direction);
			for (int i = 0; i < DateTimeHelper.DaysInWeek && !Control.WorkDays.IsWorkDay(date); i++)
				date = date.AddDays(direction);
			return date - start;
		}
		/// <summary>
		/// Shows the work week of the date.
		/// </summary>
		protected override void ShowDate(DateTime date) {
			View.SetVisibleStart(date);
		}
	}
	#endregion
}
