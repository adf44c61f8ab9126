/*
 * Builds and holds the pixel layout of a day view: time rulers on the left, day or resource
 * columns, time-slot rows, and appointment view infos split into several-day, short and timeline
 * groups. CalculateCore runs a fixed sequence in which rulers are cut from the left of the bounds,
 * borders are applied, headers and columns come from a layout calculator chosen by grouping, the
 * all-day area is sized, and rows fill the remaining data area. Rows are either all visible or a
 * scrolling window with hidden rows above and below. A timer re-lays out only the rulers and
 * repaints while this view is active, and a separate web path emits one table row per time slot
 * instead of pixel rows.
 */
using System;
using System.Web.UI.WebControls;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewInfo
	public class DayViewInfo : SchedulerViewInfoBase {
		#region Fields
		public DayViewInfo(DayView view)
			: base(view) {
			this.timeRulers = new TimeRulerViewInfoCollection();
			this.columns = new DayViewColumnCollection();
			this.visibleRows = new DayViewRowCollection();
			this.rows = new DayViewRowCollection();
			this.shortAptViewInfos = new AppointmentViewInfoCollection();
			this.severalDaysAptViewInfos = new AppointmentViewInfoCollection();
			this.timeLineAptViewInfos = new AppointmentViewInfoCollection();
			this.daysHeaders = new CompositeHeaderCollection();
			// Interval is in milliseconds, so OnTimer fires every 30 seconds; Dispose disables and
			// unhooks the timer before disposing it so no tick reaches a torn-down view.
			timer.Interval = 30000;
			timer.Tick += new EventHandler(OnTimer);
			timer.Enabled = true;
		}
		/// <summary>
		/// Maps a resource Id to that resource's own column list; it is rebuilt by
		/// InitResourceColumnsMap on every calculation and then filled by AddColumn alongside the
		/// flat columns list.
		/// </summary>
		readonly Hashtable resourceColumnsMap = new Hashtable();
		TimeRulerViewInfoCollection timeRulers;
		DayViewColumnCollection columns;
		DayViewRowCollection visibleRows;
		DayViewRowCollection rows;
		/// <summary>
		/// Set by CreateCalculators and nulled at the end of CalculateCore, so LayoutCalculator is
		/// only usable during a calculation or during web content creation, which creates it again
		/// first.
		/// </summary>
		DayViewLayoutCalc layoutCalc;
		CompositeHeaderCollection daysHeaders;
		AppointmentViewInfoCollection shortAptViewInfos;
		AppointmentViewInfoCollection severalDaysAptViewInfos;
		AppointmentViewInfoCollection timeLineAptViewInfos;
		Timer timer = new Timer();
		Rectangle dataBounds;
		int rowHeight;
		#endregion
		#region Properties
		public DayView View { get { return (DayView)base.View; } }
		public TimeRulerViewInfoCollection TimeRulers { get { return timeRulers; } }
		public DayViewColumnCollection Columns { get { return columns; } }
		public new DayViewAppearance PaintAppearance { get { return (DayViewAppearance)base.PaintAppearance; } }
		public DayViewRowCollection Rows { get { return rows; } }
		public Rectangle DataBounds {
			get { return dataBounds; }
			set { dataBounds = value; }
		}
		public int RowHeight {
			get { return rowHeight; }
			set { rowHeight = value; }
		}
		public CompositeHeaderCollection DaysHeaders { get { return daysHeaders; } }
		public AppointmentViewInfoCollection ShortAptViewInfos { get { return shortAptViewInfos; } }
		public AppointmentViewInfoCollection SeveralDaysAptViewInfos { get { return severalDaysAptViewInfos; } }
		public AppointmentViewInfoCollection TimeLineAptViewInfos { get { return timeLineAptViewInfos; } }
		public DayViewRowCollection VisibleRows { get { return visibleRows; } }
		DayViewPainter Painter { get { return (DayViewPainter)View.Painter; } }
		public virtual bool ShowAllDayArea { get { return View.ShowAllDayArea; } }
		public virtual TimeSpan TimeScale { get { return View.TimeScale; } }
		public DateTime VisibleStart { get { return View.VisibleStart; } }
		protected DayViewLayoutCalc LayoutCalculator { get { return layoutCalc; } }
		#endregion
		public override void Dispose() {
			base.Dispose();
			timer.Enabled = false;
			timer.Tick -= new EventHandler(OnTimer);
			timer.Dispose();
			timer = null;
			foreach (TimeRulerViewInfo info in timeRulers) {
				info.Dispose();
			}
		}
		/// <summary>
		/// Only the rulers are recalculated here; a graphics context is added to GInfo for the
		/// layout and released in finally, so the release happens even if LayoutChanged throws,
		/// before the view is invalidated to repaint.
		/// </summary>
		void OnTimer(object sender, EventArgs e) {
			if (View.Control.ActiveView == View) {
				try {
					GInfo.AddGraphics(null);
					CalcRulersLayout();
				}
				finally {
					GInfo.ReleaseGraphics();
				}
				View.Invalidate();
			}
		}
		internal bool ShouldSelectCells() {
			return View.InputHandler.Data.ShouldSelectCells;
		}
		/// <summary>
		/// Falls back to the full column list both for the empty resource and for any Id missing
		/// from the map, so callers never get null.
		/// </summary>
		protected internal DayViewColumnCollection GetResourceColumns(Resource resource) {
			if (resource.Id == Resource.Empty.Id)
				return columns;
			DayViewColumnCollection result = (DayViewColumnCollection)resourceColumnsMap[resource.Id];
			if (result != null)
				return result;
			return columns;
		}
		/// <summary>
		/// Drops appointments that do not overlap the visible intervals once they are clipped to
		/// the aligned time of day; bounds are excluded, so an appointment ending exactly at the
		/// first visible slot is removed. The loop runs backwards so RemoveAt does not shift
		/// entries not yet checked.
		/// </summary>
		protected override AppointmentBaseCollection GetVisibleAppointments() {
			AppointmentBaseCollection result = base.GetVisibleAppointments();
			TimeIntervalCollection visibleTimeIntervals = this.VisibleIntervals.SplitByTime(CreateAlignedVisibleTime());
			int count = result.Count;
			for (int i = count - 1; i >= 0; i--) {
				if (!result[i].Interval.IntersectsWithExcludingBounds(visibleTimeIntervals))
					result.RemoveAt(i);
			}
			return result;
		}
		/// <summary>
		/// Rounds the start up and the end down to the time scale, e.g. visible time 8:10 to 17:50
		/// with a 30-minute scale gives 8:30 to 17:30, so rows always start on slot boundaries.
		/// </summary>
		TimeOfDayInterval CreateAlignedVisibleTime() {
			TimeSpan visibleStartTime = DateTimeHelper.Ceil(View.VisibleTime.Start, TimeScale);
			TimeSpan visibleEndTime = DateTimeHelper.Floor(View.VisibleTime.End, TimeScale);
			return new TimeOfDayInterval(visibleStartTime, visibleEndTime);
		}
		#region CalcTimeShowing
		/// <summary>
		/// For several-day appointments, start and end are shown only when they are not at
		/// midnight. Otherwise minute positions are tested against the scale: with 30 minutes, 9:15
		/// to 10:00 has 15 % 30 = 15, so start and end are both shown, while 9:00 to 10:00 adds
		/// nothing. Only the Minute field is used, not the full time of day.
		/// </summary>
		protected internal override TimeShowing GetTimeShowing(Appointment apt) {
			TimeShowing result = base.GetTimeShowing(apt);
			if (apt.SeveralDays) {
				result |= TimeShowing.TimeAsClock;
				TimeSpan startTime = apt.Start.TimeOfDay;
				if (startTime.Ticks > 0)
					result |= TimeShowing.StartTime;
				TimeSpan endTime = apt.End.TimeOfDay;
				if (endTime.Ticks > 0)
					result |= TimeShowing.EndTime;
			} else {
				int minutes = Convert.ToInt32(View.TimeScale.TotalMinutes);
				long startMinutePos = apt.Start.Minute % minutes;
				if (startMinutePos > 0) {
					result |= TimeShowing.StartTime;
					if (apt.Duration.Ticks > 0)
						result |= TimeShowing.EndTime;
				}
				long endMinutePos = apt.End.Minute % minutes;
				if (endMinutePos > 0) {
					result |= TimeShowing.StartTime;
					result |= TimeShowing.EndTime;
				}
			}
			return result;
		}
		#endregion
		protected override void CreateCalculators() {
			layoutCalc = CreateLayoutCalculator();
		}
		/// <summary>
		/// Order matters: rulers must exist before MakeViewBorders tests their count, columns need
		/// the map reset by InitResourceColumnsMap, the all-day height sets both column layout and
		/// header bounds, rows sit below those headers, and cells are created once rows exist.
		/// </summary>
		protected override void CalculateCore() {
			this.DaysHeaders.Clear();
			this.Columns.Clear();
			InitResourceColumnsMap();
			Rectangle bounds = Bounds;
			this.RowHeight = CalcRowHeight();
			CreateRulersInfo(ref bounds, false);
			MakeViewBorders(ref bounds);
			LayoutCalculator.CreateHeaders(ref bounds);
			LayoutCalculator.CreateColumns(bounds);
			int allDayAreaHeight = CalcAllDayAreaHeight();
			CalcColumnsLayout(allDayAreaHeight);
			Rectangle headerBounds = CalcHeadersBounds(allDayAreaHeight);
			CalcRowsInfo(headerBounds);
			CalcRulersLayout();
			CreateColumnsCells();
			View.UpdateDateTimeScrollBar();
			this.layoutCalc = null;
		}
		/// <summary>
		/// Adds one table row per aligned slot, with the last slot's end capped by
		/// GetValidEndRowTime. Rulers, headers, ruler headers and column cells then fill the rows,
		/// and the header row span returned by the calculator offsets the cells.
		/// </summary>
		protected override void CreateWebContentCore(Table parent) {
			TimeOfDayInterval alignedVisibleTime = CreateAlignedVisibleTime();
			int timeIntervalsCount = CalcTimeIntervalsCount(alignedVisibleTime);
			TimeSpan time = alignedVisibleTime.Start;
			for (int i = 0; i < timeIntervalsCount; i++) {
				TimeOfDayInterval tempInterval = new TimeOfDayInterval(time, GetValidEndRowTime(time + TimeScale));
				DayViewWebTableRow row = new DayViewWebTableRow(tempInterval);
				parent.Rows.Add(row);
				time += TimeScale;
			}
			CreateRulersWebContent(parent);
			CreateCalculators();
			int rowSpan = LayoutCalculator.CreateHeadersWebContent(parent);
			CreateRulerHeadersWebContent(parent, rowSpan);
			CreateColumnsCellWebContent(parent, rowSpan);
		}
		/// <summary>
		/// Without visible resources no grouping applies; otherwise Date grouping gets its own
		/// calculator and every other group type uses the resource calculator.
		/// </summary>
		protected virtual DayViewLayoutCalc CreateLayoutCalculator() {
			if (!CanShowResources)
				return new DayViewNoneLayoutCalc(this);
			if (View.GroupType == SchedulerGroupType.Date)
				return new DayViewDateLayoutCalc(this);
			else
				return new DayViewResourceLayoutCalc(this);
		}
		protected void InitResourceColumnsMap() {
			this.resourceColumnsMap.Clear();
			if (this.CanShowResources) {
				int count = VisibleResources.Count;
				for (int i = 0; i < count; i++)
					resourceColumnsMap[VisibleResources[i].Id] = new DayViewColumnCollection();
			}
			else 
				resourceColumnsMap[Resource.Empty] = columns;
		}
		/// <summary>
		/// Row height is the larger of the default appointment height and the tallest default text
		/// of any ruler background, so ruler captions are never clipped.
		/// </summary>
		protected virtual int CalcRowHeight() {
			int result = DefaultAppointmentViewInfoHeight;
			int timeRulerCount = TimeRulers.Count;
			for (int i = 0; i < timeRulerCount; i++) {
				result = Math.Max(result, TimeRulers[i].BackgroundAppearance.CalcDefaultTextSize(GInfo.Graphics).Height);
			}
			return result;
		}
		/// <summary>
		/// Used when every slot fits; the data area is split into equal strips, scrolling is reset
		/// to the first slot, and each row is added to both visibleRows and rows.
		/// </summary>
		void CalcRowsInfoSimple(TimeSpan start, int timeIntervals) {
			TimeSpan time = start;
			View.SetScrollStartTime(time);
			Rectangle[] bounds = RectUtils.SplitVertically(DataBounds, timeIntervals);
			for (int i = 0; i < timeIntervals; i++) {
				TimeOfDayInterval row = new TimeOfDayInterval(time, GetValidEndRowTime(time + TimeScale));
				DayViewRow timesHeader = new DayViewRow(row);
				timesHeader.Bounds = bounds[i];
				visibleRows.Add(timesHeader);
				rows.Add(timesHeader);
				time = time + TimeScale;
			}
		}
		/// <summary>
		/// Caps a slot end at DateTimeHelper.DaySpan, so a slot starting near midnight does not run
		/// past the end of the day.
		/// </summary>
		TimeSpan GetValidEndRowTime(TimeSpan val) {
			return DateTimeHelper.Min(val, DateTimeHelper.DaySpan);
		}
		/// <summary>
		/// Hidden rows above the viewport are stacked upward from DataBounds.Y, each one RowHeight
		/// higher, and inserted at index 0 so that rows stays in chronological order.
		/// </summary>
		void CalcTopInvisibleRows(TimeSpan time, int topRowCount) {
			if (topRowCount == 0)
				return;
			Rectangle bound = new Rectangle(DataBounds.X, DataBounds.Y, DataBounds.Width, RowHeight);
			for (int i = 0; i < topRowCount; i++) {
				bound.Offset(0, -RowHeight);
				time = time - TimeScale;
				DayViewRow row = new DayViewRow(new TimeOfDayInterval(time, time + TimeScale));
				row.Bounds = bound;
				rows.Insert(0, row);
			}
		}
		/// <summary>
		/// Hidden rows below the viewport start at DataBounds.Bottom and are appended one RowHeight
		/// lower each.
		/// </summary>
		void CalcBottomInvisibleRows(TimeSpan time, int bottomRowCount) {
			if (bottomRowCount == 0)
				return;
			Rectangle bound = new Rectangle(DataBounds.X, DataBounds.Bottom, DataBounds.Width, RowHeight);
			for (int i = 0; i < bottomRowCount; i++) {
				DayViewRow row = new DayViewRow(new TimeOfDayInterval(time, time + TimeScale));
				row.Bounds = bound;
				rows.Add(row);
				time = time + TimeScale;
				bound.Offset(0, RowHeight);
			}
		}
		/// <summary>
		/// Example: start 0:00, 48 half-hour slots, 20 visible rows. The latest allowed first row
		/// is 0:00 + 28 × 30 min = 14:00; a stored scroll start of 16:00 is pulled back to 14:00,
		/// while 9:00 is kept. With 9:00 there are 18 rows above and 48 − 18 − 20 = 10 below.
		/// </summary>
		void CalcRowsInfoForScrolling(TimeSpan start, int timeIntervals) {
			int visibleRowCount = DataBounds.Height / RowHeight;
			Rectangle[] bounds = RectUtils.SplitVertically(DataBounds, visibleRowCount);
			// The last visible strip absorbs the leftover pixels that integer division left below
			// it, so the rows reach DataBounds.Bottom.
			if (visibleRowCount > 0)
				bounds[visibleRowCount - 1].Height += DataBounds.Bottom - bounds[visibleRowCount - 1].Bottom;
			TimeSpan time = start + TimeSpan.FromTicks((timeIntervals - visibleRowCount) * TimeScale.Ticks);
			if (time < View.ScrollStartTime) {
				View.SetScrollStartTime(time);
			}
			else time = View.ScrollStartTime;
			// Keeps the visible rows from starting before the first aligned slot.
			if (time.Ticks < start.Ticks)
				time = start;
			TimeSpan visibleRowsStart = time;
			for (int i = 0; i < visibleRowCount; i++) {
				DayViewRow timesHeader = new DayViewRow(new TimeOfDayInterval(time, time + TimeScale));
				timesHeader.Bounds = bounds[i];
				visibleRows.Add(timesHeader);
				rows.Add(timesHeader);
				time = time + TimeScale;
			}
			int topRowCount = DateTimeHelper.Divide(visibleRowsStart - start, TimeScale);
			CalcTopInvisibleRows(visibleRowsStart, topRowCount);
			int bottomRowCount = timeIntervals - topRowCount - visibleRowCount;
			CalcBottomInvisibleRows(time, bottomRowCount);
		}
		/// <summary>
		/// The data area runs from the bottom of the headers to the bottom of the view; scrolling
		/// is used only when fewer whole rows fit than there are slots.
		/// </summary>
		protected virtual void CalcRowsInfo(Rectangle headerBounds) {
			this.visibleRows.Clear();
			this.rows.Clear();
			this.DataBounds = new Rectangle(headerBounds.X, headerBounds.Bottom,
				headerBounds.Width, this.Bounds.Bottom - headerBounds.Bottom);
			TimeOfDayInterval alignedVisibleTime = CreateAlignedVisibleTime();
			int timeIntervalsCount = CalcTimeIntervalsCount(alignedVisibleTime);
			int visibleRowCount = DataBounds.Height / RowHeight;
			if (visibleRowCount >= timeIntervalsCount)
				CalcRowsInfoSimple(alignedVisibleTime.Start, timeIntervalsCount);
			else
				CalcRowsInfoForScrolling(alignedVisibleTime.Start, timeIntervalsCount);
		}
		/// <summary>
		/// Rounds the slot count up, e.g. 100 minutes at a 30-minute scale gives 3 with a
		/// remainder, so 4 rows.
		/// </summary>
		int CalcTimeIntervalsCount(TimeOfDayInterval alignedVisibleTime) {
			int result = DateTimeHelper.Divide(alignedVisibleTime.Duration, TimeScale);
			if (((alignedVisibleTime.Duration.Ticks % TimeScale.Ticks) != 0))
				result++;
			return result;
		}
		/// <summary>
		/// Every ruler takes its appearances from the view's paint appearance and is dated with
		/// VisibleStart.
		/// </summary>
		TimeRulerViewInfo CreateRulerViewInfo(TimeRuler timeRuler, DateTime date, bool fullTimeSeparatorLinesWidth, bool rightmost) {
			TimeRulerViewInfo result = timeRuler.CreateViewInfo(this, Painter.RulerPainter, fullTimeSeparatorLinesWidth, rightmost);
			result.BackgroundAppearance = PaintAppearance.TimeRuler;
			result.LineAppearance = PaintAppearance.TimeRulerLine;
			result.HourLineAppearance = PaintAppearance.TimeRulerHourLine;
			result.NowLineAppearance = PaintAppearance.TimeRulerNowLine;
			result.NowAreaAppearance = PaintAppearance.TimeRulerNowArea;
			result.Date = date;
			return result;
		}
		/// <summary>
		/// Rulers are placed left to right at the full bounds height, each as wide as its
		/// CalcWidth, and only the last is flagged rightmost. The bounds passed in are then shrunk
		/// by the total ruler width.
		/// </summary>
		protected virtual void CreateRulersInfo(ref Rectangle bounds, bool fullTimeSeparatorLinesWidth) {
			TimeRulers.Clear();
			int height = bounds.Height;
			int offsetX = 0;
			int count = View.TimeRulers.Count;
			for (int i = 0; i < count; i++) {
				TimeRulerViewInfo info = CreateRulerViewInfo(View.TimeRulers[i], VisibleStart, fullTimeSeparatorLinesWidth, (i + 1) == count);
				info.Cache = GInfo.Cache;
				int width = info.CalcWidth();
				info.Bounds = new Rectangle(bounds.X + offsetX, bounds.Y, width, height);
				TimeRulers.Add(info);
				offsetX += width;
			}
			bounds = RectUtils.CutFromLeft(bounds, offsetX);
		}
		/// <summary>
		/// A left border strip is taken only when rulers exist; otherwise the border bounds are
		/// cleared.
		/// </summary>
		protected override void MakeViewBorders(ref Rectangle bounds) {
			base.MakeViewBorders(ref bounds);
			if (TimeRulers.Count > 0) {
				int borderWidth = Painter.LeftBorderWidth;
				fLeftBorderBounds = RectUtils.GetLeftSideRect(bounds, borderWidth);
				bounds.X += borderWidth;
				bounds.Width -= borderWidth;
			}
			else
				fLeftBorderBounds = Rectangle.Empty;
		}
		/// <summary>
		/// Needs a graphics context in GInfo, which CalculateCore already has and OnTimer supplies
		/// itself.
		/// </summary>
		protected void CalcRulersLayout() {
			int count = this.TimeRulers.Count;
			for (int i = 0; i < count; i++) {
				TimeRulerViewInfo info = this.TimeRulers[i];
				info.Cache = GInfo.Cache;
				info.LayoutChanged();
			}
		}
		/// <summary>
		/// Rulers are visited last to first when emitting web content.
		/// </summary>
		void CreateRulersWebContent(Table parent) {
			int count = TimeRulers.Count;
			for (int i = count - 1; i >= 0; i--) {
				TimeRulerViewInfo info = TimeRulers[i];
				info.CreateWebContent(parent);
			}
		}
		void CreateRulerHeadersWebContent(Table parent, int rowSpan) {
			int count = TimeRulers.Count;
			for (int i = count - 1; i >= 0; i--) {
				TimeRulerViewInfo info = TimeRulers[i];
				info.CreateHeaderWebContent(parent, rowSpan);
			}
		}
		/// <summary>
		/// The column's resource Id must already have an entry from InitResourceColumnsMap, since
		/// the looked-up list is used without a null check.
		/// </summary>
		public void AddColumn(DayViewColumn column) {
			Columns.Add(column);
			DayViewColumnCollection resourceColumns = (DayViewColumnCollection)resourceColumnsMap[column.Resource.Id];
			resourceColumns.Add(column);
		}
		/// <summary>
		/// When the area is shown, the several-day appointments are laid out into throwaway
		/// collections only to read the calculator's HeaderHeight. The result is at least RowHeight
		/// + 4, e.g. RowHeight 18 with HeaderHeight 10 gives 22, and HeaderHeight 40 gives 40.
		/// </summary>
		protected int CalcAllDayAreaHeight() {
			if (!ShowAllDayArea)
				return Painter.ColumnPainter.HiddenAllDayAreaHeight;
			AppointmentViewInfoCollection result = new AppointmentViewInfoCollection();
			MoreButtonCollection buttons = new MoreButtonCollection();
			// The cast depends on CreateAppointmentLayoutCalculator returning the several-day
			// calculator, which the override below does.
			DayViewSeveralDayAppointmentLayoutCalculator calc = (DayViewSeveralDayAppointmentLayoutCalculator)CreateAppointmentLayoutCalculator();
			AppointmentBaseCollection shortAppointments = new AppointmentBaseCollection();
			AppointmentBaseCollection severalDaysAppointments = new AppointmentBaseCollection();
			SelectAppointments(GetAppointments(), severalDaysAppointments, shortAppointments);
			CalcAppointmentsViewInfo(calc, severalDaysAppointments, result, buttons);
			return Math.Max((RowHeight + 2 + 2), calc.HeaderHeight);
		}
		/// <summary>
		/// Each appointment goes into exactly one list, split by LongerThanADay.
		/// </summary>
		protected void SelectAppointments(AppointmentBaseCollection src, AppointmentBaseCollection severalDaysAppointments, AppointmentBaseCollection shortAppointments) {
			int count = src.Count;
			for (int i = 0; i < count; i++) {
				if (src[i].LongerThanADay)
					severalDaysAppointments.Add(src[i]);
				else
					shortAppointments.Add(src[i]);
			}
		}
		protected void CalcColumnsLayout(int allDayAreaHeight) {
			int count = Columns.Count;
			for (int i = 0; i < count; i++)
				Columns[i].CalcLayout(Painter.ColumnPainter, allDayAreaHeight);
		}
		/// <summary>
		/// Spans from the first column's left edge to the last column's right edge at the given
		/// height, or is empty when there are no columns.
		/// </summary>
		Rectangle CalcHeadersBounds(int dataHeaderHeight) {
			int count = Columns.Count;
			if (count > 0) {
				int width = Columns[count - 1].Bounds.Right - Columns[0].Bounds.Left;
				return new Rectangle(Columns[0].Bounds.Location, new Size(width, dataHeaderHeight));
			}
			else
				return Rectangle.Empty;
		}
		void CreateColumnsCells() {
			int count = Columns.Count;
			for (int i = 0; i < count; i++)
				Columns[i].CreateCells();
		}
		void CreateColumnsCellWebContent(Table parent, int topRowNumber) {
			int count = Columns.Count;
			for (int i = 0; i < count; i++)
				Columns[i].CreateCellsWebContent(parent, topRowNumber, i);
		}
		protected override AppointmentLayoutCalculator CreateAppointmentLayoutCalculator() {
			return new DayViewSeveralDayAppointmentLayoutCalculator(this);
		}
		/// <summary>
		/// Several-day appointments are laid out twice, once for the all-day area and once for the
		/// timeline; only several-day and short infos go into AptViewInfoCollection. All three
		/// passes share MoreButtons.
		/// </summary>
		protected override void CalcAppointmensViewInfo() {
			this.AptViewInfoCollection.Clear();
			this.ShortAptViewInfos.Clear();
			this.SeveralDaysAptViewInfos.Clear();
			this.TimeLineAptViewInfos.Clear();
			this.MoreButtons.Clear();
			AppointmentBaseCollection shortAppointments = new AppointmentBaseCollection();
			AppointmentBaseCollection severalDaysAppointments = new AppointmentBaseCollection();
			SelectAppointments(GetAppointments(), severalDaysAppointments, shortAppointments);
			CalcAppointmentsViewInfo(new DayViewSeveralDayAppointmentLayoutCalculator(this), severalDaysAppointments, this.severalDaysAptViewInfos, this.MoreButtons);
			CalcAppointmentsViewInfo(new DayViewShortAppointmentLayoutCalculator(this), shortAppointments, this.shortAptViewInfos, this.MoreButtons);
			CalcAppointmentsViewInfo(new DayViewTimeLineAppointmentLayoutCalculator(this), severalDaysAppointments, this.timeLineAptViewInfos, this.MoreButtons);
			this.AptViewInfoCollection.AddRange(this.severalDaysAptViewInfos);
			this.AptViewInfoCollection.AddRange(this.shortAptViewInfos);
		}
		/// <summary>
		/// Column order depends on grouping. With Date grouping and 3 resources, day 2 resource 1
		/// is 3 × 2 + 1 = 7; with Resource grouping and DayCount 5, resource 1 day 2 is 5 × 1 + 2 =
		/// 7. Any other group type raises an internal exception.
		/// </summary>
		DayViewColumn GetColumn(int resourceIndex, int daysIndex) {
			if (View.GroupType == SchedulerGroupType.None)
				return Columns[daysIndex];
			else if (View.GroupType == SchedulerGroupType.Date) {
				return Columns[VisibleResources.Count * daysIndex + resourceIndex];
			} else if (View.GroupType == SchedulerGroupType.Resource) {
				return Columns[View.DayCount * resourceIndex + daysIndex];
			}
			else {
				SchedulerUtils.RaiseInternalException();
				return null;
			}
		}
		/// <summary>
		/// Returns the first of the resource's columns that overlaps one TimeScale-long slot
		/// starting at start, with bounds excluded, or null when none does.
		/// </summary>
		internal DayViewColumn GetColumn(DateTime start, Resource resource) {
			TimeInterval visibleInterval = new TimeInterval(start, TimeScale);
			DayViewColumnCollection columns = GetResourceColumns(resource);
			int columnsCount = columns.Count;
			for (int i = 0; i < columnsCount; i++) {
				DayViewColumn column = columns[i];
				if (column.Interval.IntersectsWithExcludingBounds(visibleInterval))
					return column;
			}
			return null;
		}
		#region Hit-Testing
		/// <summary>
		/// A day header hit is reported as a data header hit, with ViewInfo taken from the column
		/// that DaysHeadersHitTest stored in Tag.
		/// </summary>
		public override SchedulerHitInfo CalcHitInfo(Point pt, bool layoutOnly) {
			SchedulerHitInfo info = CalcHitInfoCore(pt, layoutOnly);
			if (info.HitTest == SchedulerHitTest.DayHeader) {
				info.HitTest = SchedulerHitTest.DaysViewDataHeader;
				info.ViewInfo = (SelectableIntervalViewInfo)info.Tag;
			}
			return info;
		}
		/// <summary>
		/// Tooltips use the raw hit info without the day header remapping.
		/// </summary>
		public override SchedulerHitInfo CalcToolTipHitInfo(Point pt) {
			return CalcHitInfoCore(pt, false);
		}
		/// <summary>
		/// Checks run from base elements to rulers, day headers and then columns; the first hit
		/// wins.
		/// </summary>
		SchedulerHitInfo CalcHitInfoCore(Point pt, bool layoutOnly) {
			SchedulerHitInfo info = base.CalcHitInfo(pt, layoutOnly);
			if(info.HitTest != SchedulerHitTest.None)
				return info;
			if (RulersHitTest(info, pt))
				return info;
			if (DaysHeadersHitTest(info, pt))
				return info;
			ColumnsHitTest(info, pt);
			return info;
		}
		bool RulersHitTest(SchedulerHitInfo info, Point pt) {
			int count = TimeRulers.Count;
			for (int i = 0; i < count; i++) {
				TimeRulers[i].CalcHitInfo(info, pt);
				if (info.HitTest != SchedulerHitTest.None)
					return true;
			}
			return false;
		}
		/// <summary>
		/// The header reports a day index in Tag, which is replaced with the matching column using
		/// the header's position as the resource index.
		/// </summary>
		bool DaysHeadersHitTest(SchedulerHitInfo info, Point pt) {
			int count = DaysHeaders.Count;
			for (int i = 0; i < count; i++) {
				DaysHeaders[i].CalcHitInfo(info, pt);
				if (info.HitTest != SchedulerHitTest.None) {
					int headerIndex = (int)info.Tag;
					info.Tag = GetColumn(i, headerIndex);
					return true;
				}
			}
			return false;
		}
		bool ColumnsHitTest(SchedulerHitInfo info, Point pt) {
			int count = Columns.Count;
			for (int i = 0; i < count; i++) {
				Columns[i].CalcHitInfo(info, pt);
				if (info.HitTest != SchedulerHitTest.None)
					return true;
			}
			return false;
		}
		#endregion
		#region UpdateSelection
		/// <summary>
		/// Cell selection is skipped entirely while appointments are selected. For each column of
		/// the selected resource, cells are selected when selection is allowed and the overlap is
		/// positive, and the whole column joins LayoutSelection when the overlap lasts DaySpan.
		/// </summary>
		protected internal override void UpdateSelection(ViewSelectionController controller) {
			base.UpdateSelection(controller);
			if (SelectedAppointments.Count > 0)
				return;
			TimeInterval interval = controller.SelectionInterval;
			Resource resource = controller.SelectionResource;
			int count = Columns.Count;
			bool canSelectCells = ShouldSelectCells();
			for (int i = 0; i < count; i++) {
				DayViewColumn column = Columns[i];
				if (Resource.MatchIds(column.Resource, resource)) {
					TimeInterval clipInterval = TimeInterval.Intersect(column.Interval, interval);
					if (canSelectCells && clipInterval.Duration > DateTimeHelper.ZeroSpan)
						column.SelectCells(interval, LayoutSelection);
					if (clipInterval.Duration == DateTimeHelper.DaySpan)
						LayoutSelection.Add(column);
				}
			}
		}
		#endregion
		/// <summary>
		/// Appointment selection bounds grow by TimeLineWidth on each side before being joined with
		/// the layout selection.
		/// </summary>
		protected override Rectangle CalcSelectionRect() {
			Rectangle aptSelBounds = AppointmentSelection.Bounds;
			aptSelBounds.Inflate(View.TimeLineWidth, View.TimeLineWidth);
			return Rectangle.Union(LayoutSelection.Bounds, aptSelBounds);
		}
		/// <summary>
		/// Appointments longer than a day get the plain view info; all others get the short
		/// day-view variant.
		/// </summary>
		protected internal override AppointmentViewInfo CreateAppointmentViewInfo(Appointment apt, Resource resource) {
			if (apt.LongerThanADay)
				return new AppointmentViewInfo(View, apt, resource);
			return new DayShortAppointmentViewInfo(View, apt, resource);
		}
	}
	#endregion
}
