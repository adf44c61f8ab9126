/*
 * Lays out one week row of a week or month scheduler view. SimpleWeekViewInfo.CalcLayout gets the
 * week's dates and asks a subclass for cell rectangles. It then builds one WeekViewCell per date,
 * assigns row and column indexes, and lets each cell lay out its day header and content area. When
 * the weekend is compressed, Saturday's rectangle is split so Saturday and Sunday share one
 * column. The same week object serves selection, hit testing and lookup by column and row, and
 * HorizontalWeekViewInfo can also emit the week as web table rows.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI.WebControls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
using ContentAlignment = System.Drawing.ContentAlignment;

#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region SimpleWeekViewInfo

	/// <summary>
	/// Holds the cells of one week for one resource; WeekDays stays empty until CalcLayout runs, so
	/// SelectDays, FindWeekDay and CalcHitInfo find nothing before then.
	/// </summary>
	public abstract class SimpleWeekViewInfo : ObjectInfoArgs {
		WeekViewCell[] weekDays = new WeekViewCell[0];
		WeekViewInfo viewInfo;
		DateTime start;
		bool bottomBorder = false;
		Resource resource;
		public SimpleWeekViewInfo(WeekViewInfo viewInfo, Resource resource, DateTime start) {
			Start = start;
			this.viewInfo = viewInfo;
			this.resource = resource;
		}
		#region Properties
		public WeekViewCell[] WeekDays { get { return weekDays; } }
		/// <summary>
		/// The setter keeps only the date part, so a start of 10:30 on a Monday becomes midnight of
		/// that Monday.
		/// </summary>
		public DateTime Start { get { return start; } set { start = value.Date; } }
		public WeekView View { get { return viewInfo.View; } }
		public WeekViewInfo ViewInfo { get { return viewInfo; } }
		public Resource Resource { get { return resource; } }
		public virtual SchedulerHeaderPainter DayHeaderPainter { get { return View.Painter.HorizontalHeaderPainter; } }
		public bool BottomBorder { get { return bottomBorder; } set { bottomBorder = value; } }
		protected virtual bool HasCellsBottomBorder { get { return false; } }
		#endregion
		public virtual void InitWeekDayPainter(WeekViewCell info) {
		}
		/// <summary>
		/// The helper works from this week's start, the control's first day of week, and the view's
		/// weekend visibility and compression settings. Both CalcLayout and CreateWeekWebContent
		/// call this, so drawn and web output cover the same days.
		/// </summary>
		protected DateTime[] GetWeekDates() {
			return SimpleWeekViewInfoHelper.GetWeekDates(Start, ViewInfo.CalculationPart, ViewInfo.View.Control.FirstDayOfWeek, ViewInfo.ShowWeekend, ViewInfo.CompressWeekend);
		}
		/// <summary>
		/// Rebuilds WeekDays from scratch on each call, so cells from a previous layout and their
		/// headers are dropped.
		/// </summary>
		public virtual void CalcLayout(GraphicsInfo ginfo) {
			RectangleCollection rects = CalcCellRectangles();
			DateTime[] dates = GetWeekDates();
			int count = dates.Length;
			this.weekDays = new WeekViewCell[count];
			int compressedWeekendIndex = -1;
			for (int i = 0; i < count; i++) {
				WeekViewCell info = CreateWeekViewCell();
				info.Interval.Start = dates[i];
				InitWeekDayInfo(info, i);
				// A compressed Saturday's rectangle is replaced in place by the two pieces from
				// RectUtils.SplitVertically, which grows the list by one, and the next date (index
				// i+1) takes the second piece. For rectangles to stay aligned with dates,
				// CalcCellRectangles must return one rectangle fewer than there are dates when the
				// weekend is compressed.
				if (ViewInfo.CompressWeekend && dates[i].DayOfWeek == DayOfWeek.Saturday) {
					compressedWeekendIndex = i;
					Rectangle r = rects[i];
					rects.RemoveAt(i);
					rects.InsertRange(i, RectUtils.SplitVertically(r, 2));
				}
				info.Bounds = rects[i];
				info.BottomBorder = BottomBorder;
				weekDays[i] = info;
			}
			// Every cell first takes the week's BottomBorder. The compressed Saturday is then
			// overridden with HasCellsBottomBorder, which is false by default and true for
			// horizontal weeks, because it shares its column with the following cell.
			if (compressedWeekendIndex >= 0)
				weekDays[compressedWeekendIndex].BottomBorder = HasCellsBottomBorder;
			// Indexes are assigned before each cell's own layout because WeekViewCell.CalcLayout
			// reads ColumnIndex to inset the header.
			CalcWeekDayIndexes(dates);
			for (int i = 0; i < count; i++)
				weekDays[i].CalcLayout(ginfo);
		}
		protected virtual void InitWeekDayInfo(WeekViewCell dayInfo, int index) {
			SetWeekDayViewInfoAppearances(dayInfo);
		}
		private void SetWeekDayViewInfoAppearances(WeekViewCell dayInfo) {
			dayInfo.Colors = ViewInfo.GetColors(this.Resource);
		}
		protected abstract RectangleCollection CalcCellRectangles();
		/// <summary>
		/// Appends, in week order, each cell whose interval intersects the selected interval
		/// according to IntersectsWithExcludingBounds; the collection is not cleared first.
		/// </summary>
		protected internal void SelectDays(TimeInterval selectedInterval, SelectionItemsCollection selection) {
			int count = weekDays.Length;
			for (int i = 0; i < count; i++) {
				if (selectedInterval.IntersectsWithExcludingBounds(weekDays[i].Interval))
					selection.Add(weekDays[i]);
			}
		}
		/// <summary>
		/// A linear search that returns the first cell with matching indexes, or null. With a
		/// compressed weekend in a horizontal week, Saturday and Sunday share row 0 and one column,
		/// so this returns whichever comes first in WeekDays.
		/// </summary>
		protected internal WeekViewCell FindWeekDay(int columnIndex, int rowIndex) {
			int count = this.WeekDays.Length;
			for (int i = 0; i < count; i++) {
				if (this.WeekDays[i].RowIndex == rowIndex && this.WeekDays[i].ColumnIndex == columnIndex)
					return this.WeekDays[i];
			}
			return null;
		}
		public abstract bool CellHasLeftBorder(WeekViewCell cell);
		public abstract bool CellHasRightBorder(WeekViewCell cell);
		protected abstract void CalcWeekDayIndexes(DateTime[] dates);
		/// <summary>
		/// Checks no cells when the point lies outside the week, and otherwise stops at the first
		/// cell that sets a hit test. If no cell sets one, info is left untouched.
		/// </summary>
		public void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (!Bounds.Contains(pt))
				return;
			int count = weekDays.Length;
			for (int i = 0; i < count; i++) {
				weekDays[i].CalcHitInfo(info, pt);
				if (info.HitTest != SchedulerHitTest.None)
					return;
			}
		}
		protected abstract WeekViewCell CreateWeekViewCell();
		public abstract void CreateWeekWebContent(TableRowCollection weekRows, bool firstWeek);
	}
	#endregion
	#region HorizontalWeekViewInfo
	public class HorizontalWeekViewInfo : SimpleWeekViewInfo {
		public HorizontalWeekViewInfo(WeekViewInfo viewInfo, Resource resource, DateTime start): base(viewInfo, resource, start) {
		}
		/// <summary>
		/// Horizontal weeks draw day headers with the view's week-day painter rather than the
		/// general horizontal header painter.
		/// </summary>
		public override SchedulerHeaderPainter DayHeaderPainter { get { return View.Painter.HorizontalWeekDayPainter; } }
		protected override bool HasCellsBottomBorder { get { return true; } }
		/// <summary>
		/// The painter keeps a single WeekDay, so each call replaces the cell set by the previous
		/// one.
		/// </summary>
		public override void InitWeekDayPainter(WeekViewCell info) {
			HorizontalWeekDayHeaderPainter weekDayPainter = (HorizontalWeekDayHeaderPainter)DayHeaderPainter;
			weekDayPainter.WeekDay = info;
		}
		public override bool CellHasLeftBorder(WeekViewCell cell) {
			return true;
		}
		public override bool CellHasRightBorder(WeekViewCell cell) {
			return true;
		}
		/// <summary>
		/// Splits the week's Bounds into the number of pieces given by
		/// SimpleWeekViewInfoHelper.CalcCellsCount.
		/// </summary>
		protected override RectangleCollection CalcCellRectangles() {
			int cellsCount = SimpleWeekViewInfoHelper.CalcCellsCount(ViewInfo);
			RectangleCollection rects = new RectangleCollection();
			rects.AddRange(RectUtils.SplitHorizontally(Bounds, cellsCount));
			return rects;
		}
		TableRow[] CreateWeekWebRows(int resourceHeaderSpan) {
			TableRow[] rows = new TableRow[resourceHeaderSpan];
			for (int i = 0; i < resourceHeaderSpan; i++) {
				rows[i] = new TableRow();
			}
			return rows;
		}
		/// <summary>
		/// Full date text appears on the first of a month and on the first cell of the first week,
		/// and New Year's Day gets its own format. Every other day shows only its day number. For
		/// example, 1 March gets the month-and-day form, while 5 March shows "5".
		/// </summary>
		string GetDayCellHeaderText(bool firstWeek, int dayIndex, DateTime date) {
			if (date.Day == 1 || (firstWeek && dayIndex == 0)) {
				if (date.Month == 1 && date.Day == 1)
					return DateTimeFormatHelper.DateToStringForNewYear(date);
				else
					return DateTimeFormatHelper.DateToStringWithoutYearAndWeekDay(date);
			}
			else
				return date.Day.ToString();
		}
		/// <summary>
		/// Emits two rows per week: row 0 holds each day's header text and row 1 its content text.
		/// When the weekend is both shown and compressed, rows 2 and 3 carry Sunday's header and
		/// content beneath Saturday. Every non-Saturday content cell then spans rows 1 to 3
		/// (RowSpan 3) so the table stays rectangular, while Saturday's content keeps one row.
		/// </summary>
		public override void CreateWeekWebContent(TableRowCollection weekRows, bool firstWeek) {
			bool compressSaturday = this.ViewInfo.CompressWeekend && this.ViewInfo.ShowWeekend;
			int resourceHeaderSpan = compressSaturday ? 4 : 2;
			TableRow[] rows = CreateWeekWebRows(resourceHeaderSpan);
			DateTime[] dates = GetWeekDates();
			int count = dates.Length;
			for (int i = 0; i < count; i++) {
				DateTime date = dates[i];
				DayOfWeekWebTableCell weekCell1 = new DayOfWeekWebTableCell();
				DayOfWeekWebTableCell weekCell2 = new DayOfWeekWebTableCell();
				weekCell1.DayOfWeek = date.DayOfWeek;
				weekCell2.DayOfWeek = date.DayOfWeek;
				weekCell1.Text = GetDayCellHeaderText(firstWeek, i, date);
				// The content text comes from the view info for the whole-day interval starting at
				// this date, for this week's resource.
				weekCell2.Text = ViewInfo.GetWebCellText(new TimeInterval(date, DateTimeHelper.DaySpan), Resource, DateTime.MinValue, "Content");
				if (this.ViewInfo.CompressWeekend && date.DayOfWeek == DayOfWeek.Sunday) {
					rows[2].Cells.Add(weekCell1);
					rows[3].Cells.Add(weekCell2);
				}
				else {
					rows[0].Cells.Add(weekCell1);
					rows[1].Cells.Add(weekCell2);
					if (compressSaturday && date.DayOfWeek != DayOfWeek.Saturday)
						weekCell2.RowSpan = 3;
				}
			}
			weekRows.AddRange(rows);
		}
		/// <summary>
		/// Every cell gets row 0, and the column index grows for each cell except a compressed
		/// Sunday, which reuses the previous column. For Monday through Sunday with compression,
		/// Monday to Saturday get columns 0 to 5 and Sunday also gets 5.
		/// </summary>
		protected override void CalcWeekDayIndexes(DateTime[] dates) {
			int index = -1;
			bool compress = ViewInfo.CompressWeekend;
			for (int i = 0; i < WeekDays.Length; i++) {
				WeekViewCell dayInfo = WeekDays[i];
				bool isCompressedSunday = compress && dayInfo.Interval.Start.DayOfWeek == DayOfWeek.Sunday;
				if (isCompressedSunday == false)
					index++;
				dayInfo.RowIndex = 0;
				dayInfo.ColumnIndex = index;
			}
		}
		protected override WeekViewCell CreateWeekViewCell() {
			return new HorizontalWeekViewCell(this);
		}
	}
	#endregion
	#region HorizontalMonthWeekViewInfo
	/// <summary>
	/// Month-view variant of the horizontal week that creates MonthViewCell objects and marks the
	/// first visible day.
	/// </summary>
	public class HorizontalMonthWeekViewInfo : HorizontalWeekViewInfo {
		public HorizontalMonthWeekViewInfo(MonthViewInfo viewInfo, Resource resource, DateTime start)
			: base(viewInfo, resource, start) {
		}
		/// <summary>
		/// Hides the base property behind a cast; the cast holds because the constructor only
		/// accepts a MonthViewInfo.
		/// </summary>
		public new MonthViewInfo ViewInfo { get { return (MonthViewInfo)base.ViewInfo; } }
		protected override WeekViewCell CreateWeekViewCell() {
			return new MonthViewCell(this);
		}
		/// <summary>
		/// Colours are set by the base call first. FirstVisibleDay is set only on the first cell of
		/// the week at position 0 in this resource's week collection, and HideContent is decided
		/// per cell by the month view info.
		/// </summary>
		protected override void InitWeekDayInfo(WeekViewCell info, int index) {
			base.InitWeekDayInfo(info, index);
			MonthViewCell monthViewCell = (MonthViewCell)info;
			SimpleWeekViewInfoCollection resourceWeeks = this.ViewInfo.GetResourceWeeks(this.Resource);
			bool isFirstWeek = (resourceWeeks.IndexOf(this) == 0);
			if (isFirstWeek && index == 0)
				monthViewCell.FirstVisibleDay = true;
			monthViewCell.HideContent = ViewInfo.ShouldHideContent(monthViewCell);
		}
	}
	#endregion
	#region WeekViewCell

	/// <summary>
	/// One day cell of a week: its Bounds are split into a header strip and the CellBounds area
	/// below it, where appointments are stacked.
	/// </summary>
	public class WeekViewCell : SelectableIntervalViewInfo {
		Rectangle cellBounds;
		SchedulerHeader header;
		SimpleWeekViewInfo week;
		Color[] colors;
		bool bottomBorder = false;
		bool hideContent = false;
		int rowIndex = -1;
		int columnIndex = -1;
		public WeekViewCell(SimpleWeekViewInfo week)
			: base(week.View) {
			Interval = TimeInterval.Day;
			this.week = week;
		}
		#region Properties
		public Rectangle CellBounds { get { return cellBounds; } set { cellBounds = value; } }
		/// <summary>
		/// The resource always comes from the owning week; the setter ignores its value.
		/// </summary>
		public override Resource Resource {
			get { return week.Resource; }
			set { }
		}
		public SchedulerHeader Header { get { return header; } }
		protected internal SimpleWeekViewInfo Week { get { return week; } }
		protected internal int ColumnIndex { get { return columnIndex; } set { columnIndex = value; } }
		protected internal int RowIndex { get { return rowIndex; } set { rowIndex = value; } }
		/// <summary>
		/// Both colours index the Colors array, which is filled by the week's InitWeekDayInfo
		/// before layout.
		/// </summary>
		public virtual Color BackgroundColor { get { return Colors[(int)SchedulerColors.CellBackground]; } }
		public virtual Color BorderColor { get { return Colors[(int)SchedulerColors.CellText]; } }
		public bool BottomBorder { get { return bottomBorder; } set { bottomBorder = value; } }
		public bool HideContent { get { return hideContent; } set { hideContent = value; } }
		public Color[] Colors { get { return colors; } set { colors = value; } }
		#endregion
		/// <summary>
		/// Keeps the header's selection in step with the cell once CalcLayout has created the
		/// header.
		/// </summary>
		public override bool Selected {
			get { return base.Selected; }
			set {
				base.Selected = value;
				if (header != null)
					header.Selected = value;
			}
		}
		int GetHeaderHeight(GraphicsInfo ginfo) {
			return header.Painter.CalcObjectMinBounds(header).Height;
		}
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs cea = new CustomDrawObjectEventArgs(this, Bounds);
			View.Control.RaiseCustomDrawTimeCell(cea);
			return cea.Handled;
		}
		/// <summary>
		/// Creates a new day header on every call at the top of Bounds, with the painter's minimum
		/// height, and gives the rest to CellBounds. For Bounds at Y 100 with height 120 and a
		/// 20-pixel header, CellBounds starts at Y 120 with height 100. The header is marked
		/// alternate when the view marks today and this cell is today.
		/// </summary>
		public virtual void CalcLayout(GraphicsInfo ginfo) {
			this.header = SchedulerHeader.CreateInstance(SchedulerHeaderType.Day, View, week.DayHeaderPainter, week.ViewInfo.PaintAppearance.CellHeaderAppearanceObject);
			header.Interval = Interval;
			header.Cache = ginfo.Cache;
			header.BottomBorder = true;
			header.TopBorder = true;
			header.LeftBorder = Week.CellHasLeftBorder(this);
			header.RightBorder = Week.CellHasRightBorder(this);
			header.Selected = Selected;
			header.Alternate = ((WeekView)this.View).MarkTodayHeader && DateTimeHelper.IsSameDay(Interval.Start, DateTime.Today);
			Rectangle headerBounds = Bounds;
			headerBounds.Height = GetHeaderHeight(ginfo);
			// Cells outside column 0, including a compressed Sunday in Saturday's column, move the
			// header's left edge one pixel right and narrow it by one.
			if (ColumnIndex != 0) {
				headerBounds.X += 1;
				headerBounds.Width -= 1;
			}
			header.Bounds = headerBounds;
			this.cellBounds = Bounds;
			this.cellBounds.Height = Bounds.Height - headerBounds.Height;
			this.cellBounds.Offset(0, headerBounds.Height);
			// The caption is set after the header's bounds are assigned, since it is fitted to
			// Header.CaptionRect.Width.
			UpdateHeaderCaption(ginfo);
		}
		protected virtual void UpdateHeaderCaption(GraphicsInfo ginfo) {
			Header.Caption = DateTimeFormatHelper.DateToStringWithoutYearOptimal(ginfo.Graphics, Appearance.Font, Interval.Start, Header.CaptionRect.Width);
			Header.ToolTipText = DateTimeFormatHelper.DateToLongDateString(Interval.Start);
		}
		/// <summary>
		/// Stacks an appointment by its Index, starting 2 pixels below CellBounds.Top, with each
		/// slot DefaultAppointmentViewInfoHeight tall plus a 2-pixel gap. With height 18 and Index
		/// 2, Y is Top + 42 and the bottom is Top + 60, so it fits only if Top + 62 is above
		/// CellBounds.Bottom. Returns true when it fits.
		/// </summary>
		public bool LayoutAppointmentViewInfo(AppointmentViewInfo viewInfo) {
			Rectangle aptBounds = viewInfo.Bounds;
			aptBounds.Width = viewInfo.Bounds.Width;
			aptBounds.Height = Week.ViewInfo.DefaultAppointmentViewInfoHeight;
			aptBounds.Y = viewInfo.Index * (Week.ViewInfo.DefaultAppointmentViewInfoHeight + 2);
			aptBounds.Y += cellBounds.Top + 2;
			// When it does not fit, an appointment whose X differs from this cell's X is cut to
			// end at this cell's left edge and loses its end border; one that starts exactly here
			// gets empty bounds. Both cases return false. For X 50, width 200 and cell X 150, the
			// width becomes 100.
			if ((aptBounds.Bottom + 2) >= cellBounds.Bottom) {
				if (aptBounds.X != Bounds.X) {
					aptBounds.Width -= (aptBounds.Right - Bounds.X);
					viewInfo.EndBorder = false;
					viewInfo.Bounds = aptBounds;
					return false;
				}
				else {
					viewInfo.Bounds = Rectangle.Empty;
					return false;
				}
			}
			else {
				viewInfo.Bounds = aptBounds;
				return true;
			}
		}
		/// <summary>
		/// Any point inside Bounds, header included, reports a cell hit.
		/// </summary>
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.ViewInfo = this;
				info.HitTest = SchedulerHitTest.Cell;
			}
		}
	}
	#endregion
	#region HorizontalWeekViewCell
	/// <summary>
	/// Horizontal day cell whose header shows a fuller date on the first of a month or on the first
	/// visible day.
	/// </summary>
	public class HorizontalWeekViewCell : WeekViewCell {
		bool firstVisibleDay = false;
		public HorizontalWeekViewCell(HorizontalWeekViewInfo week)
			: base(week) {
		}
		public bool FirstVisibleDay { get { return firstVisibleDay; } set { firstVisibleDay = value; } }
		/// <summary>
		/// Uses the same text rules as GetDayCellHeaderText, but the long forms are width-fitted
		/// against Header.CaptionRect.Width. FirstVisibleDay is set by
		/// HorizontalMonthWeekViewInfo.InitWeekDayInfo.
		/// </summary>
		protected override void UpdateHeaderCaption(GraphicsInfo ginfo) {
			DateTime date = Interval.Start;
			if (date.Day == 1 || FirstVisibleDay) {
				if (date.Month == 1 && date.Day == 1)
					Header.Caption = DateTimeFormatHelper.DateToStringForNewYearOptimal(ginfo.Graphics, Appearance.Font, date, Header.CaptionRect.Width);
				else
					Header.Caption = DateTimeFormatHelper.DateToStringWithoutYearAndWeekDayOptimal(ginfo.Graphics, Appearance.Font, date, Header.CaptionRect.Width);
			}
			else
				Header.Caption = Interval.Start.Day.ToString();
			Header.ToolTipText = DateTimeFormatHelper.DateToLongDateString(Interval.Start);
		}
	}
	#endregion
	#region MonthViewCell
	/// <summary>
	/// Colouring alternates by month. Even months use the alternate background and the ruler-text
	/// colour for borders, while odd months use the normal background and cell-text colour. A
	/// February cell therefore differs from the January and March cells beside it.
	/// </summary>
	public class MonthViewCell : HorizontalWeekViewCell {
		public MonthViewCell(HorizontalMonthWeekViewInfo week)
			: base(week) {
		}
		public override Color BackgroundColor { get { return Colors[Interval.Start.Month % 2 == 0 ? (int)SchedulerColors.CellAlternateBackground : (int)SchedulerColors.CellBackground]; } }
		public override Color BorderColor { get { return Colors[Interval.Start.Month % 2 == 0 ? (int)SchedulerColors.RulerText : (int)SchedulerColors.CellText]; } }
		/// <summary>
		/// Cells with hidden content get an empty caption and tooltip instead of a date.
		/// </summary>
		protected override void UpdateHeaderCaption(GraphicsInfo ginfo) {
			if (!HideContent) {
				base.UpdateHeaderCaption(ginfo);
				return;
			}
			Header.Caption = String.Empty;
			Header.ToolTipText = String.Empty;
		}
	}
	#endregion
}
