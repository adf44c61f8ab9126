/*
 * Holds layout and state for one day column of the day view, tied to one resource. CalcLayout
 * splits the column bounds into an all-day strip on top and a cell area below, with a time line at
 * its left edge. CreateCells then makes one cell per visible row and marks work time and hour
 * starts. CreateCells must run before IsWorkTime or CreateCellsWebContent can report work time,
 * because it sets the work-day flag they read.
 */
#region Using List
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
#endregion
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewColumn
	public class DayViewColumn : SelectableIntervalViewInfo {
		Resource resource;
		DayViewCellCollection cells;
		/// <summary>
		/// Colors are fetched once per resource at construction; CreateCellsWebContent reads
		/// indexes 0–3 as border colors and 4–5 as background colors.
		/// </summary>
		Color[] cellColors;
		bool drawAllDayAreaSeparator;
		Rectangle allDayAreaBounds;
		Rectangle allDayAreaSeparatorBounds;
		Rectangle cellsBounds;
		Rectangle timeLineBounds;
		public bool DrawAllDayAreaSeparator { get { return drawAllDayAreaSeparator; } }
		public Rectangle AllDayAreaBounds { get { return allDayAreaBounds; } set { allDayAreaBounds = value; } }
		public Rectangle AllDayAreaSeparatorBounds { get { return allDayAreaSeparatorBounds; } }
		public Rectangle CellsBounds { get { return cellsBounds; } }
		public Rectangle TimeLineBounds { get { return timeLineBounds; } }
		public DayViewInfo ViewInfo { get { return View.ViewInfo; } }
		/// <summary>
		/// The setter ignores the value, so the resource stays the one given to the constructor.
		/// </summary>
		public override Resource Resource { get { return resource; } set { } }
		public DayViewCellCollection Cells { get { return cells; } }
		public DayView View { get { return (DayView)base.View; } }
		bool isWorkDay = false;
		bool firstInGroup = false;
		public bool FirstInGroup { get { return firstInGroup; } set { firstInGroup = value; } }
		public AppearanceObject AllDayAreaAppearance { get { return ViewInfo.PaintAppearance.AllDayArea; } }
		public AppearanceObject AllDayAreaSeparatorAppearance { get { return ViewInfo.PaintAppearance.AllDayAreaSeparator; } }
		public AppearanceObject SelectedAllDayAreaAppearance { get { return ViewInfo.PaintAppearance.SelectedAllDayArea; } }
		public AppearanceObject HeaderCaptionAppearance { get { return ViewInfo.PaintAppearance.HeaderCaption; } }
		public AppearanceObject HeaderCaptionLineAppearance { get { return ViewInfo.PaintAppearance.HeaderCaptionLine; } }
		public AppearanceObject TodayHeaderCaptionAppearance { get { return ViewInfo.PaintAppearance.AlternateHeaderCaption; } }
		public AppearanceObject TodayHeaderCaptionLineAppearance { get { return ViewInfo.PaintAppearance.AlternateHeaderCaptionLine; } }
		public AppearanceObject SelectionAppearance { get { return ViewInfo.PaintAppearance.Selection; } }
		public Color[] CellColors { get { return cellColors; } set { cellColors = value; } }
		public DayViewColumn(DayView view, Resource resource)
			: base(view) {
			Interval = TimeInterval.Day; 
			this.resource = resource;
			this.cells = new DayViewCellCollection();
			this.cellColors = ViewInfo.GetColors(Resource);   
		}

		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs e = new CustomDrawObjectEventArgs(this, AllDayAreaBounds);
			View.Control.RaiseCustomDrawDayViewAllDayArea(e);
			return e.Handled;
		}

		/// <summary>
		/// For any column but the first, returns the left edge of the all-day area shrunk by one
		/// pixel at top and bottom; the first column gets Rectangle.Empty, so no separator is
		/// drawn.
		/// </summary>
		protected virtual Rectangle CalcAllDayAreaSeparator(bool firstColumn) {
			Rectangle bounds = Rectangle.Empty;
			if (!firstColumn) {
				bounds = RectUtils.GetLeftSideRect(AllDayAreaBounds);
				bounds.Inflate(0, -1); 
				return bounds;
			}
			return bounds; ;
		}

		/// <summary>
		/// Example: Bounds (10, 0, 100, 500) with allDayAreaHeight 40 gives an all-day area (10, 0,
		/// 100, 40), cells (10, 40, 100, 460), and a time line at (10, 40) with the view's
		/// TimeLineWidth and height 460.
		/// </summary>
		public void CalcLayout(DayViewColumnPainter painter, int allDayAreaHeight) {
			Rectangle allDayAreaBounds = new Rectangle(Bounds.X, Bounds.Top,
				Bounds.Width, allDayAreaHeight);
			Rectangle cellsBounds = new Rectangle(allDayAreaBounds.X, allDayAreaBounds.Bottom,
				allDayAreaBounds.Width, Bounds.Bottom - allDayAreaBounds.Bottom);
			Rectangle timeLineBounds = cellsBounds;
			timeLineBounds.Width = View.TimeLineWidth;

			this.allDayAreaBounds = allDayAreaBounds;
			this.cellsBounds = cellsBounds;
			this.timeLineBounds = timeLineBounds;

			DayViewColumnCollection dayViewColumns = ViewInfo.Columns;
			int columnIndex = dayViewColumns.IndexOf(this);
			bool firstColumn = columnIndex == 0;

			// Only a column that starts a group and is not the leftmost lets the painter adjust
			// its time line.
			if (!firstColumn && firstInGroup)
				this.timeLineBounds = painter.AdjustTimeLineBounds(timeLineBounds);
			this.allDayAreaSeparatorBounds = CalcAllDayAreaSeparator(firstColumn);
			this.drawAllDayAreaSeparator = this.allDayAreaSeparatorBounds != Rectangle.Empty;


		}
		public void CreateCells() {

 

			// Stored for IsWorkTime, which reports no work time at all on non-work days.
			isWorkDay = View.Control.WorkDays.IsWorkDay(Interval.Start);
			int rowsCount = ViewInfo.VisibleRows.Count;
			for (int i=0; i < rowsCount; i++) {
				DayViewRow row = ViewInfo.VisibleRows[i];
				DayViewCell cell = new DayViewCell(this);
				Rectangle cellBounds = row.Bounds;
				cellBounds.X = this.Bounds.X;
				cellBounds.Width = Bounds.Width;
				cell.Bounds = cellBounds;
				
				// Row intervals are times of day, so a row at 9:30 lasting 30 minutes yields a
				// cell from 9:30 to 10:00 of this column's day.
				cell.Interval = new TimeInterval(this.Interval.Start + row.Interval.Start, row.Interval.Duration);
				cell.IsWorkTime = IsWorkTime(row.Interval);
				cell.BeginOfHour = DateTimeHelper.IsBeginOfHour(row.Interval.Start);
				
				this.cells.Add(cell);				
			}

		}
		public void CreateCellsWebContent(Table parent, int topRowNumber, int columnIndex) {
			

			// Uses all rows, not just visible ones; the parent table needs a row at every index
			// from topRowNumber through topRowNumber plus the row count minus one.
			int rowsCount = ViewInfo.Rows.Count;
			for (int i=0; i < rowsCount; i++) {
				DayViewRow row = ViewInfo.Rows[i];
				// create cell
				TableCell c = new TableCell();
				// An appointment stands in the row it starts in, or in the first row when it starts
				// earlier.
				TimeInterval cellInterval = new TimeInterval(Interval.Start + row.Interval.Start, row.Interval.Duration);
				c.Text = ViewInfo.GetWebCellText(cellInterval, resource, i == 0 ? DateTime.MinValue : cellInterval.Start, "-");
				// calc WorkTime and BeginOfHour
				bool workTime = IsWorkTime(row.Interval);
				bool beginOfHour = DateTimeHelper.IsBeginOfHour(row.Interval.Start);
				// set background and border color to cell
				c.BackColor = CellColors[workTime ? 5 : 4];
				if (workTime)
					c.BorderColor = CellColors[beginOfHour ? 3 : 2];
				else
					c.BorderColor = CellColors[beginOfHour ? 1 : 0];

				parent.Rows[i + topRowNumber].Cells.Add(c);
			}
		}
		public bool IsWorkTime(TimeOfDayInterval interval) {
			// Touching bounds don't count: with work time 9:00–18:00, a row from 8:30 to 9:00 is
			// not work time, while one from 8:45 to 9:15 is.
			return isWorkDay && View.WorkTime.IntersectsWithExcludingBounds(interval);
		}
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (!Bounds.Contains(pt))
				return;
			if (AllDayAreaBounds.Contains(pt)) {
				info.HitTest = SchedulerHitTest.DaysViewDataHeader;
				info.ViewInfo = this;
				return;
			}
			int count = Cells.Count;
			for (int i = 0; i < count; i++) {
				Cells[i].CalcHitInfo(info, pt);
				if (info.HitTest != SchedulerHitTest.None) {
					return;
				}
			}

		}
		protected internal void SelectCells(TimeInterval selectedInterval, SelectionItemsCollection selection) {
			int cellsCount = Cells.Count;
			for (int j = 0; j < cellsCount; j++) {
				// Cells that only touch the ends of the selected interval are not selected;
				// matches are appended to the existing selection.
				if (selectedInterval.IntersectsWithExcludingBounds(Cells[j].Interval))
					selection.Add(Cells[j]);
			}
		}
	}
	#endregion

}
