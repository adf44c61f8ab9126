// Stand-in for the outside DevExpress.XtraEditors.ViewInfo.DateEditInfoArgs: lays out the month blocks and day cells of a DateControl, through hooks that decide which days are shown, active and selected.
using System;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.ViewInfo {
	#region DateEditInfoArgs
	public class DateEditInfoArgs : ObjectInfoArgs {
		public const int RowCount = 6;
		DateControl calendar;
		CalendarCollection calendars = new CalendarCollection();
		DateTime currentMonth;
		bool isFirstCalendar, isLastCalendar;
		Size cellSize, calendarSize;
		int headerHeight;
		Rectangle todayButtonBounds;
		public DateEditInfoArgs(DateControl control) {
			this.calendar = control;
			this.currentMonth = control.GetFirstDayOfMonth(control.DateTime);
		}
		#region Properties
		public DateControl Calendar { get { return calendar; } }
		public CalendarCollection Calendars { get { return calendars; } }
		// The month of the block being laid out.
		public DateTime CurrentMonth { get { return currentMonth; } }
		public DayOfWeek FirstDayOfWeek { get { return calendar.FirstDayOfWeek; } }
		/// <summary>
		/// These limits are fixed to the full DateTime range in this stub, so days are never hidden
		/// for lying outside a minimum or maximum date. DevExpress restricts the shown days to the
		/// calendar's MinValue and MaxValue.
		/// </summary>
		public DateTime MinValue { get { return DateTime.MinValue; } }
		public DateTime MaxValue { get { return DateTime.MaxValue; } }
		public Size CellSize { get { return cellSize; } }
		public int HeaderHeight { get { return headerHeight; } }
		public Rectangle TodayButtonBounds { get { return todayButtonBounds; } }
		public DateTime FirstDate {
			get {
				if(calendars.Count == 0 || calendars[0].DayCells.Count == 0) return calendar.GetFirstDayOfMonth(calendar.DateTime);
				return ((DayNumberCellInfo)calendars[0].DayCells[0]).Date;
			}
		}
		public DateTime LastDate {
			get {
				if(calendars.Count == 0) return FirstDate;
				CalendarObjectViewInfo last = calendars[calendars.Count - 1];
				if(last.DayCells.Count == 0) return FirstDate;
				return ((DayNumberCellInfo)last.DayCells[last.DayCells.Count - 1]).Date;
			}
		}
		#endregion
		#region Hooks
		// The first day shown for a month: the start of the week holding its first day, a week earlier if that is the first.
		public virtual DateTime GetFirstVisibleDate(DateTime editDate) {
			DateTime first = new DateTime(editDate.Year, editDate.Month, 1);
			int offset = ((int)first.DayOfWeek - (int)FirstDayOfWeek + 7) % 7;
			if(offset == 0)
				offset = 7;
			if(first.Ticks < TimeSpan.FromDays(offset).Ticks)
				return MinValue;
			return first.AddDays(-offset);
		}
		protected virtual bool IsDateActive(DayNumberCellInfo cell) {
			return cell.Date.Year == CurrentMonth.Year && cell.Date.Month == CurrentMonth.Month;
		}
		protected virtual bool IsDateSelected(DayNumberCellInfo cell) {
			return calendar.IsDateSelected(cell.Date);
		}
		protected virtual DayNumberCellInfo CreateDayCell(DateTime date) {
			return new DayNumberCellInfo(date);
		}
		// Days of the neighbour months show only before the first block and after the last one.
		protected virtual bool CanAddDate(DateTime date) {
			if(date < MinValue || date > MaxValue)
				return false;
			DateTime monthStart = new DateTime(CurrentMonth.Year, CurrentMonth.Month, 1);
			if(!isFirstCalendar && date < monthStart)
				return false;
			if(!isLastCalendar && date >= monthStart.AddMonths(1))
				return false;
			return true;
		}
		#endregion
		#region Layout
		Size CalcCellSize(Graphics g, Font font) {
			Size digits = Size.Ceiling(g.MeasureString("00", font));
			int width = digits.Width + 6;
			foreach(string name in CultureInfo.CurrentCulture.DateTimeFormat.ShortestDayNames)
				width = Math.Max(width, Size.Ceiling(g.MeasureString(name, font)).Width + 4);
			return new Size(width, font.Height + 3);
		}
		int ColumnCount { get { return calendar.ShowWeekNumbers ? 8 : 7; } }
		public Size CalcCalendarSize(Graphics g) {
			Size cell = CalcCellSize(g, calendar.Font);
			return new Size(cell.Width * ColumnCount + 8, cell.Height + 6 + cell.Height + 2 + cell.Height * RowCount + 4);
		}
		int TodayButtonHeight { get { return calendar.ShowTodayButton ? cellSize.Height + 4 : 0; } }
		// Fits as many month blocks as the bounds hold, starting at the control's first month.
		public virtual void CalcViewInfo(Graphics g, Rectangle bounds) {
			Bounds = bounds;
			calendars.Clear();
			cellSize = CalcCellSize(g, calendar.Font);
			headerHeight = cellSize.Height + 6;
			calendarSize = CalcCalendarSize(g);
			int columns = Math.Max(1, bounds.Width / calendarSize.Width);
			int rows = Math.Max(1, (bounds.Height - TodayButtonHeight) / calendarSize.Height);
			int count = columns * rows;
			int left = bounds.X + Math.Max(0, (bounds.Width - columns * calendarSize.Width) / 2);
			int top = bounds.Y;
			for(int i = 0; i < count; i++) {
				isFirstCalendar = i == 0;
				isLastCalendar = i == count - 1;
				Rectangle r = new Rectangle(left + (i % columns) * calendarSize.Width, top + (i / columns) * calendarSize.Height, calendarSize.Width, calendarSize.Height);
				calendars.Add(CalcCalendar(calendar.StartMonth.AddMonths(i), r, i == 0, i == columns - 1));
			}
			if(calendar.ShowTodayButton) {
				string text = calendar.TodayButtonText;
				int width = Size.Ceiling(g.MeasureString(text, calendar.Font)).Width + 16;
				int y = top + rows * calendarSize.Height + 1;
				todayButtonBounds = new Rectangle(bounds.X + (bounds.Width - width) / 2, y, width, cellSize.Height + 2);
			}
			else
				todayButtonBounds = Rectangle.Empty;
		}
		CalendarObjectViewInfo CalcCalendar(DateTime month, Rectangle bounds, bool leftArrow, bool rightArrow) {
			this.currentMonth = month;
			CalendarObjectViewInfo info = new CalendarObjectViewInfo(month);
			info.Bounds = bounds;
			Rectangle header = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, headerHeight - 2);
			info.HeaderBounds = header;
			int arrow = header.Height;
			if(leftArrow) info.LeftArrowBounds = new Rectangle(header.X, header.Y, arrow, arrow);
			if(rightArrow) info.RightArrowBounds = new Rectangle(header.Right - arrow, header.Y, arrow, arrow);
			int daysLeft = bounds.X + 4 + (calendar.ShowWeekNumbers ? cellSize.Width : 0);
			int y = header.Bottom + 2;
			info.DayNamesBounds = new Rectangle(daysLeft, y, cellSize.Width * 7, cellSize.Height);
			y += cellSize.Height + 2;
			DateTime first = GetFirstVisibleDate(month);
			CalendarWeekRule rule = GetWeekRule();
			for(int row = 0; row < RowCount; row++) {
				bool rowHasCells = false;
				for(int column = 0; column < 7; column++) {
					DateTime date;
					try {
						date = first.AddDays(row * 7 + column);
					}
					catch(ArgumentOutOfRangeException) {
						continue;
					}
					if(!CanAddDate(date))
						continue;
					DayNumberCellInfo cell = CreateDayCell(date);
					cell.Bounds = new Rectangle(daysLeft + column * cellSize.Width, y + row * cellSize.Height, cellSize.Width, cellSize.Height);
					cell.TextBounds = cell.Bounds;
					cell.IsActive = IsDateActive(cell);
					cell.Selected = IsDateSelected(cell);
					cell.Today = date == DateTime.Today;
					info.DayCells.Add(cell);
					rowHasCells = true;
				}
				if(calendar.ShowWeekNumbers && rowHasCells) {
					DateTime rowStart = first.AddDays(row * 7);
					int week = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(rowStart.AddDays(6), rule, FirstDayOfWeek);
					info.WeekNumbers.Add(new WeekNumberInfo(new Rectangle(bounds.X + 4, y + row * cellSize.Height, cellSize.Width, cellSize.Height), rowStart, week.ToString()));
				}
			}
			return info;
		}
		CalendarWeekRule GetWeekRule() {
			switch(calendar.WeekNumberRule) {
				case WeekNumberRule.FirstDay: return CalendarWeekRule.FirstDay;
				case WeekNumberRule.FirstFullWeek: return CalendarWeekRule.FirstFullWeek;
				case WeekNumberRule.FirstFourDayWeek: return CalendarWeekRule.FirstFourDayWeek;
				default: return CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule;
			}
		}
		// Reads the selection into the cells again, after it changed.
		public void UpdateSelection() {
			foreach(CalendarObjectViewInfo info in calendars) {
				this.currentMonth = info.Month;
				foreach(DayNumberCellInfo cell in info.DayCells)
					cell.Selected = IsDateSelected(cell);
			}
		}
		#endregion
		#region Hit testing
		public CalendarHitInfo CalcHitInfo(Point pt) {
			CalendarHitInfo hit = new CalendarHitInfo(pt);
			if(todayButtonBounds.Contains(pt)) {
				hit.Set(CalendarHitInfoType.TodayButton, null);
				return hit;
			}
			foreach(CalendarObjectViewInfo info in calendars) {
				if(!info.Bounds.Contains(pt))
					continue;
				if(info.LeftArrowBounds.Contains(pt))
					hit.Set(CalendarHitInfoType.LeftArrow, info);
				else if(info.RightArrowBounds.Contains(pt))
					hit.Set(CalendarHitInfoType.RightArrow, info);
				else if(info.HeaderBounds.Contains(pt))
					hit.Set(CalendarHitInfoType.Header, info);
				else {
					foreach(DayNumberCellInfo cell in info.DayCells)
						if(cell.Bounds.Contains(pt)) {
							hit.Set(CalendarHitInfoType.DayNumberArea, cell);
							return hit;
						}
					foreach(WeekNumberInfo week in info.WeekNumbers)
						if(week.Bounds.Contains(pt)) {
							hit.Set(CalendarHitInfoType.WeekNumber, week);
							return hit;
						}
				}
				return hit;
			}
			return hit;
		}
		#endregion
	}
	#endregion
}
