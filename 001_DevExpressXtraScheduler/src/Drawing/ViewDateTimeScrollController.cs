/*
 * Maps a scheduler view's visible dates onto a date-time scroll bar and maps scroll bar input back
 * onto the view. The abstract base keeps the view and an IsProcessing counter. Code that writes
 * the bar's value raises the counter, and the value-change handlers return early while it is above
 * zero, so a programmatic write is not fed back into the view. The day-view controller counts
 * positions in time-scale rows from the visible time start and drives ScrollStartTime. The week
 * and month controllers count positions in weeks from a range built around today and drive
 * Control.Start.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region ViewDateTimeScrollController

	public abstract class ViewDateTimeScrollController {
		readonly SchedulerViewBase view;
		/// <summary>
		/// Re-entrancy counter: raised around code that writes the scroll bar, and checked by
		/// handlers so they skip work caused by those writes.
		/// </summary>
		int isProcessing;

		public ViewDateTimeScrollController(SchedulerViewBase view) {
			this.view = view;
		}

		public SchedulerViewBase View { get { return view; } }

		protected int IsProcessing {
			get { return isProcessing; }
			set { isProcessing = value; }
		}

		/// <summary>
		/// Clamps pos into [Minimum, Maximum]; with Minimum 0 and Maximum 23, a pos of 30 becomes
		/// 23 and a pos of -2 becomes 0.
		/// </summary>
		protected int NormalizePosition(int pos, ScrollBarBase dateTimeScrollBar) {
			if (pos < dateTimeScrollBar.Minimum)
				pos = dateTimeScrollBar.Minimum;
			if (pos > dateTimeScrollBar.Maximum)
				pos = dateTimeScrollBar.Maximum;
			return pos;
		}
		/// <summary>
		/// Converts the date through the subclass's DateToPosition and clamps the result, so the
		/// assigned value stays inside the bar's range.
		/// </summary>
		protected void UpdateScrollPosition(ScrollBarBase dateTimeScrollBar, DateTime date) {
			dateTimeScrollBar.Value = NormalizePosition(DateToPosition(date), dateTimeScrollBar);
		}
		/// <summary>
		/// Syncs the bar to the view's VisibleStart. It returns at once if an update is already
		/// running, and it keeps the counter raised during the write so the resulting value change
		/// is ignored.
		/// </summary>
		public virtual void UpdateScrollPosition(ScrollBarBase dateTimeScrollBar) {
			if (IsProcessing > 0)
				return;
			IsProcessing++;
			try {
				UpdateScrollPosition(dateTimeScrollBar, View.VisibleStart);
			}
			finally {
				IsProcessing--;
			}
		}
		public abstract bool UpdateScrollBar(ScrollBarBase dateTimeScrollBar);

		public abstract void OnScroll(ScrollBarBase dateTimeScrollBar, ScrollEventArgs e);
		public abstract void OnScrollValueChanged(ScrollBarBase dateTimeScrollBar, EventArgs e);
		public abstract void Scroll(ScrollBarBase dateTimeScrollBar, int delta);

		protected abstract bool ShouldShowScrollBar();
		protected abstract int DateToPosition(DateTime date);
	}

	#endregion

	#region DayViewDateTimeScrollController

	public class DayViewDateTimeScrollController : ViewDateTimeScrollController {
		public DayViewDateTimeScrollController(DayView view)
			: base(view) {
		}
		public DayView View { get { return (DayView)base.View; } }
		public DayViewInfo ViewInfo { get { return View.ViewInfo; } }

		/// <summary>
		/// Both time starts are rounded up with DateTimeHelper.Ceil against the view's time scale.
		/// </summary>
		TimeSpan WorkTimeStart { get { return DateTimeHelper.Ceil(View.WorkTime.Start, View.TimeScale); } }
		TimeSpan VisibleTimeStart { get { return DateTimeHelper.Ceil(View.VisibleTime.Start, View.TimeScale); } }

		public override void OnScroll(ScrollBarBase dateTimeScrollBar, ScrollEventArgs e) {
		}
		/// <summary>
		/// Shows the bar only when there are more rows than fit on screen. The range is 0 to
		/// Rows.Count-1, a page step is the number of visible rows, and the position comes from
		/// ScrollStartTime. The raised counter keeps the Value assignment from reaching
		/// OnScrollValueChanged.
		/// </summary>
		public override bool UpdateScrollBar(ScrollBarBase dateTimeScrollBar) {
			IsProcessing++;
			bool result;
			try {
				result = ShouldShowScrollBar();
				dateTimeScrollBar.Visible = result;
				if (result) {
					dateTimeScrollBar.Minimum = 0;
					dateTimeScrollBar.Maximum = ViewInfo.Rows.Count - 1;
					dateTimeScrollBar.SmallChange = 1;
					dateTimeScrollBar.LargeChange = ViewInfo.VisibleRows.Count;

					dateTimeScrollBar.Value = DateToPosition(DateTimeHelper.ToDateTime(View.ScrollStartTime));
				}
			}
			finally {
				IsProcessing--;
			}
			return result;
		}
		public override void OnScrollValueChanged(ScrollBarBase dateTimeScrollBar, EventArgs e) {
			if (IsProcessing > 0)
				return;
			// Inverse of DateToPosition: position n becomes VisibleTimeStart plus n time-scale
			// steps; with a visible start of 00:00 and a 30-minute scale, value 16 gives 08:00.
			View.ScrollStartTime = VisibleTimeStart + TimeSpan.FromTicks(dateTimeScrollBar.Value * View.TimeScale.Ticks);
		}
		public override void Scroll(ScrollBarBase dateTimeScrollBar, int delta) {
			// Moves by delta rows, clamped to the bar's range; the counter is not raised here, so
			// the value change is handled by OnScrollValueChanged.
			dateTimeScrollBar.Value = NormalizePosition(dateTimeScrollBar.Value + delta, dateTimeScrollBar);
		}
		protected override bool ShouldShowScrollBar() {
			return ViewInfo.Rows.Count > ViewInfo.VisibleRows.Count;
		}
		/// <summary>
		/// Uses ScrollStartTime rather than VisibleStart as the source date, matching what
		/// OnScrollValueChanged writes.
		/// </summary>
		public override void UpdateScrollPosition(ScrollBarBase dateTimeScrollBar) {
			if (IsProcessing > 0)
				return;
			IsProcessing++;
			try {
				UpdateScrollPosition(dateTimeScrollBar, DateTimeHelper.ToDateTime(View.ScrollStartTime));

			}
			finally {
				IsProcessing--;
			}
		}
		/// <summary>
		/// Dates earlier than the visible time start map to position 0; later dates map to
		/// DateTimeHelper.Divide of the difference by the time scale.
		/// </summary>
		protected override int DateToPosition(DateTime date) {
			TimeSpan start = VisibleTimeStart;
			if ((date.Ticks - start.Ticks) < 0)
				return 0;
			return DateTimeHelper.Divide(date - start, View.TimeScale);
		}
	}
	#endregion

	#region WeekViewDateTimeScrollController

	public class WeekViewDateTimeScrollController : ViewDateTimeScrollController {
		/// <summary>
		/// Protected constructor that accepts any view type, so subclasses for other views can
		/// reuse the week logic.
		/// </summary>
		protected WeekViewDateTimeScrollController(SchedulerViewBase  view)
			: base(view) {
		}
		public WeekViewDateTimeScrollController(WeekView view)
			: base(view) {
		}

		/// <summary>
		/// Recomputed on every read, so the range follows DateTime.Today.
		/// </summary>
		public TimeInterval ScrollRange { get { return GetScrollRange(); } }

		/// <summary>
		/// Takes delta as the change in weeks from the current value. When the value did not
		/// change, the delta comes from SmallChange or LargeChange according to the event type.
		/// Other event types with no delta instead clamp Control.Start into the scroll range.
		/// EndScroll is ignored, and the raised counter keeps the resulting value change out of
		/// OnScrollValueChanged.
		/// </summary>
		public override void OnScroll(ScrollBarBase dateTimeScrollBar, ScrollEventArgs e) {
			IsProcessing++;
			try {
				if (e.Type != ScrollEventType.EndScroll) {
					int delta = e.NewValue - dateTimeScrollBar.Value;
					if (delta == 0)
						switch (e.Type) {
							case ScrollEventType.LargeDecrement: delta = -dateTimeScrollBar.LargeChange; break;
							case ScrollEventType.SmallDecrement: delta = -dateTimeScrollBar.SmallChange; break;
							case ScrollEventType.LargeIncrement: delta = dateTimeScrollBar.LargeChange; break;
							case ScrollEventType.SmallIncrement: delta = dateTimeScrollBar.SmallChange; break;
							default:
								TimeInterval interval = GetScrollRange();
								if (View.Control.Start < interval.Start)
									View.Control.Start = interval.Start;
								if (View.Control.Start > interval.End)
									View.Control.Start = interval.End;
								break;
						}
					if (delta != 0)
						ScrollStartDate(delta);
				}
			}
			finally { IsProcessing--; }
		}
		/// <summary>
		/// The range starts at the visible interval the view computes for the date six months
		/// before today. It ends at the start of the week, by FirstDayOfWeek, that contains the
		/// date six months and seven days after today.
		/// </summary>
		protected virtual TimeInterval GetScrollRange() {
			DayOfWeek firstDay = View.Control.FirstDayOfWeek;
			DateTime today = DateTime.Today;
			DateTime from = today; from = from.AddMonths(-6);
			from = View.CalcVisibleInterval(from).Start;
			DateTime to = today; to = to.AddMonths(+6); to = to.AddDays(7);
			to = DateTimeHelper.GetStartOfWeekUI(to, firstDay);
			return new TimeInterval(from, to);
		}
		protected override bool ShouldShowScrollBar() {
			return true;
		}
		/// <summary>
		/// One scroll step is seven days from VisibleStart, so a delta of -2 moves the view two
		/// weeks back.
		/// </summary>
		void ScrollStartDate(int delta) {
			View.Control.Start = View.VisibleStart.AddDays(7 * delta);
		}
		public override void OnScrollValueChanged(ScrollBarBase dateTimeScrollBar, EventArgs e) {
			if (IsProcessing > 0)
				return;
			// Position n becomes ScrollRange.Start plus n weeks.
			View.Control.Start = ScrollRange.Start + TimeSpan.FromTicks(dateTimeScrollBar.Value * DateTimeHelper.WeekSpan.Ticks);
		}
		public override void Scroll(ScrollBarBase dateTimeScrollBar, int delta) {
			ScrollStartDate(delta);
		}
		/// <summary>
		/// Always shows the bar. Maximum is the range's week count minus one, the position comes
		/// from VisibleStart, and LargeChange is 1, so a page click moves one week.
		/// </summary>
		public override bool UpdateScrollBar(ScrollBarBase dateTimeScrollBar) {
			IsProcessing++;
			try {
				bool result;
				int maximum = DateTimeHelper.CalcWeekCount(ScrollRange.Duration);
				int position = DateToPosition(View.VisibleStart);

				result = true;
				dateTimeScrollBar.Visible = result;

				dateTimeScrollBar.Minimum = 0;
				dateTimeScrollBar.Maximum = maximum-1;
				dateTimeScrollBar.SmallChange = 1;
				dateTimeScrollBar.LargeChange = 1;
				dateTimeScrollBar.Value = position;
			}
			finally {
				IsProcessing--;
			}
			return true;
		}
		/// <summary>
		/// Whole weeks from the range start to date by DateTimeHelper.CalcWeekCount; the result is
		/// not clamped here.
		/// </summary>
		protected override int DateToPosition(DateTime date) {
			return DateTimeHelper.CalcWeekCount(date - ScrollRange.Start);
		}
	}
	#endregion

	#region MonthViewDateTimeScrollController

	public class MonthViewDateTimeScrollController : WeekViewDateTimeScrollController {
		public MonthViewDateTimeScrollController(MonthView view)
			: base(view) {
		}
		public MonthView View { get { return (MonthView)base.View; } }

		/// <summary>
		/// Same construction as the week range, but spans one year on each side of today.
		/// </summary>
		protected override TimeInterval GetScrollRange() {
			DayOfWeek firstDay = View.Control.FirstDayOfWeek;
			DateTime today = DateTime.Today;
			DateTime from = today; from = from.AddYears(-1);
			from = View.CalcVisibleInterval(from).Start;
			DateTime to = today; to = to.AddYears(+1); to = to.AddDays(7);
			to = DateTimeHelper.GetStartOfWeekUI(to, firstDay);
			return new TimeInterval(from, to);
		}
		/// <summary>
		/// Unlike the base version, only the Value assignment is guarded by the counter.
		/// LargeChange is the view's WeekCount, so a page step moves by one screen of weeks.
		/// </summary>
		public override bool UpdateScrollBar(ScrollBarBase dateTimeScrollBar) {
			int maximum = DateTimeHelper.CalcWeekCount(ScrollRange.Duration);
			int position = DateToPosition(View.VisibleStart);

			dateTimeScrollBar.Visible = true;
			dateTimeScrollBar.Minimum = 0;
			dateTimeScrollBar.Maximum = maximum - 1;
			dateTimeScrollBar.SmallChange = 1;
			dateTimeScrollBar.LargeChange = View.WeekCount;
			IsProcessing++;
			try {
				dateTimeScrollBar.Value = position;
			}
			finally {
				IsProcessing--;
			}
			return true;
		}
	}
	#endregion
}
