/*
 * The layout calculators that turn the appointments of a view into appointment view infos. Each
 * one first makes a view info for every run of neighbouring cells or columns an appointment
 * covers, once for every shown resource the appointment belongs to (an appointment of no resource
 * belongs to all); then gives each view info its index, the row it takes among the appointments it
 * meets, with the index calculators of InputHandler.cs; and at last lays the view infos out.
 * Week and month cells stack their appointments under the date header and put a more button in a
 * cell that has no room left. The day view stacks the appointments of several days in the all-day
 * area, which grows to hold them all; places shorter ones over the rows they cover, side by side
 * where they meet, with more buttons for those scrolled out of sight; and marks the hours of the
 * longer ones on the time lines of the columns.
 */
using System;
using System.Collections;
using System.Drawing;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Drawing {
	#region WeekViewAppointmentLayoutCalculator
	public class WeekViewAppointmentLayoutCalculator : AppointmentLayoutCalculator {
		readonly ArrayList weeks = new ArrayList();
		readonly Hashtable weekViewInfos = new Hashtable();
		public WeekViewAppointmentLayoutCalculator(WeekViewInfo viewInfo)
			: base(viewInfo) {
		}
		protected WeekViewInfo WeekViewInfo { get { return (WeekViewInfo)ViewInfo; } }
		/// <summary>
		/// The shown resources an appointment is drawn for: Resource.Empty when the view shows no
		/// resources, else each visible resource whose id matches the appointment's.
		/// </summary>
		internal static ArrayList GetAppointmentResources(SchedulerViewInfoBase viewInfo, Appointment apt) {
			ArrayList result = new ArrayList();
			if (!viewInfo.CanShowResources) {
				result.Add(Resource.Empty);
				return result;
			}
			ResourceBaseCollection resources = viewInfo.VisibleResources;
			for (int i = 0; i < resources.Count; i++)
				if (Resource.MatchIds(apt.ResourceId, resources[i].Id))
					result.Add(resources[i]);
			return result;
		}
		/// <summary>
		/// A cell or row shows what it meets inside its bounds, and an appointment of no duration
		/// that starts with it.
		/// </summary>
		internal static bool IntervalShows(TimeInterval interval, TimeInterval shown) {
			if (interval.IntersectsWithExcludingBounds(shown))
				return true;
			return shown.Duration == TimeSpan.Zero && interval.Start == shown.Start;
		}
		AppointmentViewInfoCollection GetWeekViewInfos(SimpleWeekViewInfo week) {
			AppointmentViewInfoCollection result = (AppointmentViewInfoCollection)weekViewInfos[week];
			if (result == null) {
				result = new AppointmentViewInfoCollection();
				weekViewInfos[week] = result;
				weeks.Add(week);
			}
			return result;
		}
		public override void CalcAppointmentViewInfo(Appointment apt, Resource aptResource) {
			foreach (Resource resource in GetAppointmentResources(ViewInfo, apt)) {
				SimpleWeekViewInfoCollection resourceWeeks = WeekViewInfo.GetResourceWeeks(resource);
				if (resourceWeeks == null)
					continue;
				for (int i = 0; i < resourceWeeks.Count; i++)
					CalcWeekAppointmentViewInfos(apt, resource, resourceWeeks[i]);
			}
		}
		/// <summary>
		/// A run of cells ends where a cell does not show the appointment, does not sit right of the
		/// one before, or is one where the view breaks appointments.
		/// </summary>
		void CalcWeekAppointmentViewInfos(Appointment apt, Resource resource, SimpleWeekViewInfo week) {
			WeekViewCell[] cells = week.WeekDays;
			WeekViewCell first = null;
			WeekViewCell last = null;
			for (int i = 0; i < cells.Length; i++) {
				WeekViewCell cell = cells[i];
				bool shown = !cell.HideContent && IntervalShows(cell.Interval, apt.Interval);
				if (last != null && (!shown || cell.Bounds.Left != last.Bounds.Right || cell.Bounds.Top != last.Bounds.Top || WeekViewInfo.ShouldBreakAppointmentRect(cell))) {
					AddWeekAppointmentViewInfo(apt, resource, week, first, last);
					first = null;
					last = null;
				}
				if (shown) {
					if (first == null)
						first = cell;
					last = cell;
				}
			}
			if (last != null)
				AddWeekAppointmentViewInfo(apt, resource, week, first, last);
		}
		void AddWeekAppointmentViewInfo(Appointment apt, Resource resource, SimpleWeekViewInfo week, WeekViewCell first, WeekViewCell last) {
			Rectangle rect = new Rectangle(first.Bounds.Left, first.Bounds.Top, last.Bounds.Right - first.Bounds.Left, ViewInfo.DefaultAppointmentViewInfoHeight);
			TimeInterval interval = new TimeInterval(first.Interval.Start, last.Interval.End);
			GetWeekViewInfos(week).Add(AddAppointmentViewInfo(apt, resource, rect, interval));
		}
		public override void CalcAppointmentViewInfoIndexes() {
			foreach (SimpleWeekViewInfo week in weeks) {
				AppointmentViewInfoCollection target = GetWeekViewInfos(week);
				AppointmentViewInfoCollection source = new AppointmentViewInfoCollection();
				source.AddRange(target);
				new WeekAppointmentIndexesCalculator(WeekViewInfo, week).Calc(source, target);
				for (int i = 0; i < target.Count; i++)
					AppointmentViewInfoCollection.Add(target[i]);
			}
		}
		/// <summary>
		/// Stacks each view info in the cells it covers, from the left; in the first cell without
		/// room the view info ends, and that cell gets a more button.
		/// </summary>
		public override void LayoutAppointmentViewInfo(MoreButtonCollection moreButtons) {
			Hashtable cellButtons = new Hashtable();
			foreach (SimpleWeekViewInfo week in weeks) {
				AppointmentViewInfoCollection viewInfos = GetWeekViewInfos(week);
				for (int i = 0; i < viewInfos.Count; i++)
					LayoutWeekAppointmentViewInfo(viewInfos[i], week, moreButtons, cellButtons);
			}
			for (int i = AppointmentViewInfoCollection.Count - 1; i >= 0; i--)
				if (AppointmentViewInfoCollection[i].Bounds == Rectangle.Empty)
					AppointmentViewInfoCollection.Remove(AppointmentViewInfoCollection[i]);
			AdjustAppointmentViewInfosBounds(AppointmentViewInfoCollection);
		}
		void LayoutWeekAppointmentViewInfo(AppointmentViewInfo viewInfo, SimpleWeekViewInfo week, MoreButtonCollection moreButtons, Hashtable cellButtons) {
			WeekViewCell[] cells = week.WeekDays;
			for (int i = 0; i < cells.Length; i++) {
				WeekViewCell cell = cells[i];
				if (cell.HideContent || !IntervalShows(cell.Interval, viewInfo.Interval))
					continue;
				if (cell.Bounds.Right <= viewInfo.Bounds.Left || cell.Bounds.Left >= viewInfo.Bounds.Right)
					continue;
				if (!cell.LayoutAppointmentViewInfo(viewInfo)) {
					AddMoreButton(cell, moreButtons, cellButtons);
					return;
				}
			}
		}
		void AddMoreButton(WeekViewCell cell, MoreButtonCollection moreButtons, Hashtable cellButtons) {
			if (cellButtons.Contains(cell))
				return;
			MoreButton button = new MoreButton(View, cell.Interval.Start, View.Painter.MoreButtonPainter);
			Size size = button.Bounds.Size;
			button.Bounds = new Rectangle(cell.Bounds.Right - size.Width - 2, cell.Bounds.Bottom - size.Height - 2, size.Width, size.Height);
			cellButtons[cell] = button;
			moreButtons.Add(button);
		}
	}
	#endregion
	#region DayViewSeveralDayAppointmentLayoutCalculator
	public class DayViewSeveralDayAppointmentLayoutCalculator : DayViewAppointmentLayoutCalculatorBase {
		int headerHeight;
		public DayViewSeveralDayAppointmentLayoutCalculator(DayViewInfo viewInfo)
			: base(viewInfo) {
		}
		/// <summary>
		/// The height of all-day area that shows every view info laid out.
		/// </summary>
		public int HeaderHeight { get { return headerHeight; } }
		public override void CalcAppointmentViewInfo(Appointment apt, Resource aptResource) {
			foreach (Resource resource in WeekViewAppointmentLayoutCalculator.GetAppointmentResources(ViewInfo, apt)) {
				DayViewColumnCollection columns = DaysViewInfo.GetResourceColumns(resource);
				DayViewColumn first = null;
				DayViewColumn last = null;
				for (int i = 0; i < columns.Count; i++) {
					DayViewColumn column = columns[i];
					bool shown = AppointmentInColumn(apt, column);
					if (last != null && (!shown || column.Bounds.Left != last.Bounds.Right)) {
						AddColumnsAppointmentViewInfo(apt, resource, first, last);
						first = null;
						last = null;
					}
					if (shown) {
						if (first == null)
							first = column;
						last = column;
					}
				}
				if (last != null)
					AddColumnsAppointmentViewInfo(apt, resource, first, last);
			}
		}
		void AddColumnsAppointmentViewInfo(Appointment apt, Resource resource, DayViewColumn first, DayViewColumn last) {
			Rectangle rect = new Rectangle(first.Bounds.Left, first.Bounds.Top, last.Bounds.Right - first.Bounds.Left, ViewInfo.DefaultAppointmentViewInfoHeight);
			AddAppointmentViewInfo(apt, resource, rect, new TimeInterval(first.Interval.Start, last.Interval.End));
		}
		public override void CalcAppointmentViewInfoIndexes() {
			AppointmentViewInfoCollection source = new AppointmentViewInfoCollection();
			source.AddRange(AppointmentViewInfoCollection);
			new SeveralDaysAppointmentIndexesCalculator(DaysViewInfo).Calc(source, AppointmentViewInfoCollection);
		}
		public override void LayoutAppointmentViewInfo(MoreButtonCollection moreButtons) {
			int height = ViewInfo.DefaultAppointmentViewInfoHeight;
			this.headerHeight = 0;
			for (int i = 0; i < AppointmentViewInfoCollection.Count; i++) {
				AppointmentViewInfo viewInfo = AppointmentViewInfoCollection[i];
				Rectangle bounds = viewInfo.Bounds;
				bounds.Y += 2 + viewInfo.Index * (height + 2);
				bounds.Height = height;
				viewInfo.Bounds = bounds;
				this.headerHeight = Math.Max(this.headerHeight, 2 + (viewInfo.Index + 1) * (height + 2) + 1);
			}
			AdjustAppointmentViewInfosBounds(AppointmentViewInfoCollection);
		}
	}
	#endregion
	#region DayViewShortAppointmentLayoutCalculator
	public class DayViewShortAppointmentLayoutCalculator : DayViewAppointmentLayoutCalculatorBase {
		const int ColumnRightPadding = 5;
		readonly ArrayList columns = new ArrayList();
		readonly Hashtable columnViewInfos = new Hashtable();
		readonly Hashtable rowsBounds = new Hashtable();
		public DayViewShortAppointmentLayoutCalculator(DayViewInfo viewInfo)
			: base(viewInfo) {
		}
		AppointmentViewInfoCollection GetColumnViewInfos(DayViewColumn column) {
			AppointmentViewInfoCollection result = (AppointmentViewInfoCollection)columnViewInfos[column];
			if (result == null) {
				result = new AppointmentViewInfoCollection();
				columnViewInfos[column] = result;
				columns.Add(column);
			}
			return result;
		}
		public override void CalcAppointmentViewInfo(Appointment apt, Resource aptResource) {
			foreach (Resource resource in WeekViewAppointmentLayoutCalculator.GetAppointmentResources(ViewInfo, apt)) {
				DayViewColumnCollection resourceColumns = DaysViewInfo.GetResourceColumns(resource);
				for (int i = 0; i < resourceColumns.Count; i++)
					CalcColumnAppointmentViewInfo(apt, resource, resourceColumns[i]);
			}
		}
		/// <summary>
		/// The view info covers the whole rows that the appointment meets; its time line shows the
		/// appointment's own times within them.
		/// </summary>
		void CalcColumnAppointmentViewInfo(Appointment apt, Resource resource, DayViewColumn column) {
			DayViewRowCollection rows = DaysViewInfo.Rows;
			int first = -1;
			int last = -1;
			for (int i = 0; i < rows.Count; i++) {
				TimeInterval rowInterval = new TimeInterval(column.Interval.Start + rows[i].Interval.Start, rows[i].Interval.Duration);
				if (WeekViewAppointmentLayoutCalculator.IntervalShows(rowInterval, apt.Interval)) {
					if (first < 0)
						first = i;
					last = i;
				}
			}
			if (first < 0)
				return;
			TimeInterval interval = new TimeInterval(column.Interval.Start + rows[first].Interval.Start, column.Interval.Start + rows[last].Interval.End);
			DayShortAppointmentViewInfo viewInfo = (DayShortAppointmentViewInfo)AddAppointmentViewInfo(apt, resource, Rectangle.Empty, interval);
			viewInfo.Column = column;
			rowsBounds[viewInfo] = Rectangle.FromLTRB(column.Bounds.Left, rows[first].Bounds.Top, column.Bounds.Right, rows[last].Bounds.Bottom);
			GetColumnViewInfos(column).Add(viewInfo);
		}
		public override void CalcAppointmentViewInfoIndexes() {
			AppointmentViewInfoCollection.Clear();
			foreach (DayViewColumn column in columns) {
				AppointmentViewInfoCollection target = GetColumnViewInfos(column);
				AppointmentViewInfoCollection source = new AppointmentViewInfoCollection();
				source.AddRange(target);
				ShortDaysAppointmentIndexesCalculator calculator = new ShortDaysAppointmentIndexesCalculator(DaysViewInfo, column);
				calculator.Calc(source, target);
				calculator.CalcMaxIndexes(target);
				AppointmentViewInfoCollection.AddRange(target);
			}
		}
		/// <summary>
		/// Appointments that meet share the column in equal parts, each reaching over the free
		/// parts beside it; a column with appointments above or below the rows in sight gets a
		/// more button at that end.
		/// </summary>
		public override void LayoutAppointmentViewInfo(MoreButtonCollection moreButtons) {
			Rectangle dataBounds = DaysViewInfo.DataBounds;
			foreach (DayViewColumn column in columns) {
				AppointmentViewInfoCollection viewInfos = GetColumnViewInfos(column);
				int slotCount = 1;
				for (int i = 0; i < viewInfos.Count; i++)
					slotCount = Math.Max(slotCount, viewInfos[i].MaxIndex + 1);
				int width = column.Bounds.Width - ColumnRightPadding;
				AppointmentViewInfo above = null;
				AppointmentViewInfo below = null;
				for (int i = 0; i < viewInfos.Count; i++) {
					AppointmentViewInfo viewInfo = viewInfos[i];
					Rectangle rows = (Rectangle)rowsBounds[viewInfo];
					int left = column.Bounds.Left + width * viewInfo.Index / slotCount;
					int right = column.Bounds.Left + width * (viewInfo.MaxIndex + 1) / slotCount;
					viewInfo.Bounds = new Rectangle(left, rows.Top, right - left, rows.Height);
					viewInfo.Interval = new TimeInterval(viewInfo.Interval.Start, viewInfo.Interval.End);
					if (rows.Bottom <= dataBounds.Top && (above == null || viewInfo.Interval.Start > above.Interval.Start))
						above = viewInfo;
					if (rows.Top >= dataBounds.Bottom && (below == null || viewInfo.Interval.Start < below.Interval.Start))
						below = viewInfo;
				}
				if (above != null)
					AddMoreButton(moreButtons, column, above, true);
				if (below != null)
					AddMoreButton(moreButtons, column, below, false);
			}
		}
		void AddMoreButton(MoreButtonCollection moreButtons, DayViewColumn column, AppointmentViewInfo viewInfo, bool goUp) {
			Rectangle dataBounds = DaysViewInfo.DataBounds;
			MoreButton button = new MoreButton(View, viewInfo.Interval.Start, View.Painter.MoreButtonPainter);
			button.GoUp = goUp;
			Size size = button.Bounds.Size;
			int top = goUp ? dataBounds.Top + 2 : dataBounds.Bottom - size.Height - 2;
			button.Bounds = new Rectangle(column.Bounds.Right - size.Width - 2, top, size.Width, size.Height);
			moreButtons.Add(button);
		}
	}
	#endregion
	#region DayViewTimeLineAppointmentLayoutCalculator
	public class DayViewTimeLineAppointmentLayoutCalculator : DayViewAppointmentLayoutCalculatorBase {
		public DayViewTimeLineAppointmentLayoutCalculator(DayViewInfo viewInfo)
			: base(viewInfo) {
		}
		/// <summary>
		/// Marks the part of the column's rows that the appointment covers on the column's time
		/// line.
		/// </summary>
		public override void CalcAppointmentViewInfo(Appointment apt, Resource aptResource) {
			DayViewRowCollection rows = DaysViewInfo.Rows;
			if (rows.Count == 0)
				return;
			foreach (Resource resource in WeekViewAppointmentLayoutCalculator.GetAppointmentResources(ViewInfo, apt)) {
				DayViewColumnCollection columns = DaysViewInfo.GetResourceColumns(resource);
				for (int i = 0; i < columns.Count; i++) {
					DayViewColumn column = columns[i];
					TimeInterval rowsInterval = new TimeInterval(column.Interval.Start + rows[0].Interval.Start, column.Interval.Start + rows[rows.Count - 1].Interval.End);
					TimeInterval interval = TimeInterval.Intersect(rowsInterval, apt.Interval);
					if (interval.Duration <= TimeSpan.Zero)
						continue;
					Rectangle timeLine = column.TimeLineBounds;
					Rectangle rowsRect = Rectangle.FromLTRB(timeLine.Left, rows[0].Bounds.Top, timeLine.Right, rows[rows.Count - 1].Bounds.Bottom);
					AddAppointmentViewInfo(apt, resource, RectUtils.CalcIntersectionRect(rowsInterval, rowsRect, apt.Interval), interval);
				}
			}
		}
		/// <summary>
		/// Time lines do not stack, so they take no index.
		/// </summary>
		public override void CalcAppointmentViewInfoIndexes() {
		}
		/// <summary>
		/// The time lines keep the bounds of their hours.
		/// </summary>
		public override void LayoutAppointmentViewInfo(MoreButtonCollection moreButtons) {
		}
	}
	#endregion
}
