/*
 * Lays out a day-view time ruler split into two columns: a large hour caption at each row that
 * starts an hour, and a minutes caption beside it. CalcWidth loads the whole-hour formats and
 * measures them at two fixed times to size both columns. LayoutChanged reads the resulting widths
 * to place captions and to start minute separator lines right of the hour column, so it depends on
 * CalcWidth having run. CreateWebContent reloads the formats itself, prepends a minutes cell to
 * each web table row, and adds hour cells that cover several rows through RowSpan.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Web.UI.WebControls;

using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerMinutesViewInfo
	public class TimeRulerMinutesViewInfo : TimeRulerViewInfo {
		int hourWidth;
		int minutesWidth;
		int rowsInHour;
		/// <summary>
		/// formats[0] is used for the large hour caption. formats[1] and formats[2] feed the
		/// minutes column, and ChooseFormat picks between them.
		/// </summary>
		StringCollection formats;
		/// <summary>
		/// Each format is measured at both fixed times, and each column keeps the larger of the two
		/// widths.
		/// </summary>
		static DateTime ethalonTime1 = new DateTime(2000, 01, 01, 12, 00, 00);
		static DateTime ethalonTime2 = new DateTime(2000, 01, 01, 12, 59, 59);
		public TimeRulerMinutesViewInfo(TimeRuler ruler,
			DayViewInfo info, TimeRulerPainter painter, bool fullTimeSeparatorLinesWidth, bool rightmost)
			: base(ruler, info, painter, fullTimeSeparatorLinesWidth, rightmost) {
		}
		protected override int HeaderWebColumnSpan {
			get { return 2; }
		}
		public override int CalcWidth() {
			formats = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.GetWholeHourTimeFormats();
			TimeSpan daySpan = DevExpress.XtraScheduler.Native.DateTimeHelper.HourSpan;
			rowsInHour = DevExpress.XtraScheduler.Native.DateTimeHelper.Divide(DateTime.MinValue + daySpan, Info.View.TimeScale);
			hourWidth = 0;
			minutesWidth = 0;
			DateTime time = ethalonTime1;
			this.minutesWidth = Math.Max(this.minutesWidth, (int)this.BackgroundAppearance.CalcTextSize(Graphics, time.ToString(formats[2]), Int32.MaxValue).Width);
			this.minutesWidth = Math.Max(this.minutesWidth, (int)this.BackgroundAppearance.CalcTextSize(Graphics, time.ToString(formats[1]), Int32.MaxValue).Width);
			this.hourWidth = Math.Max(this.hourWidth, (int)this.LargeHourApperance.CalcTextSize(Graphics, time.ToString(formats[0]), Int32.MaxValue).Width);
			time = ethalonTime2;
			this.minutesWidth = Math.Max(this.minutesWidth, (int)this.BackgroundAppearance.CalcTextSize(Graphics, time.ToString(formats[2]), Int32.MaxValue).Width);
			this.minutesWidth = Math.Max(this.minutesWidth, (int)this.BackgroundAppearance.CalcTextSize(Graphics, time.ToString(formats[1]), Int32.MaxValue).Width);
			this.hourWidth = Math.Max(this.hourWidth, (int)this.LargeHourApperance.CalcTextSize(Graphics, time.ToString(formats[0]), Int32.MaxValue).Width);
			// The ruler's text width is the hour column plus the minutes column. The painter then
			// turns this into full bounds, with 100 as the fallback when the result is zero or
			// less.
			int calculatedWidth = this.hourWidth + minutesWidth;
			Rectangle r = new Rectangle(0, 0, calculatedWidth, 0);
			r = Painter.CalcBoundsByClientRectangle(this, r);
			if (r.Width > 0)
				return r.Width;
			return 100;
		}
		public override void LayoutChanged() {
			base.LayoutChanged();
			DayViewRowCollection rows = Info.VisibleRows;
			int rowsCount = rows.Count;
			int leftColumn = this.ClientBounds.X;
			// Minute separator lines start at firstColumn so they leave the hour column uncut,
			// while hour lines span the full separator width.
			int firstColumn = leftColumn + hourWidth;
			int rightColumn = this.ClientBounds.Right;
			int clientWidth = this.ClientBounds.Width;
			int leftSeparatorPoint = FullTimeSeparatorLinesWidth ? Bounds.Left : leftColumn;
			int rightSeparatorPoint = FullTimeSeparatorLinesWidth ? Bounds.Right : rightColumn;
			Rectangle headerBounds;
			if (rowsCount > 0) {
				headerBounds = Rectangle.Union(rows[0].Bounds, rows[rowsCount - 1].Bounds);
				// The line at the first row's top is an hour line only when that row starts on an
				// hour. Otherwise it is a minute line, and each row's bottom line follows the same
				// rule for the row's end.
				if (DateTimeHelper.IsBeginOfHour(GetActualTime(rows[0].Interval.Start)))
					TimeSeparatorLines.Add(CreateTimeSeparatorViewInfo(new Rectangle(leftSeparatorPoint, rows[0].Bounds.Top, rightSeparatorPoint - leftSeparatorPoint, 1),
								this.HourLineAppearance, Skins.SchedulerSkins.SkinRulerHourLine));
				else
					TimeSeparatorLines.Add(CreateTimeSeparatorViewInfo(new Rectangle(firstColumn, rows[0].Bounds.Top, rightSeparatorPoint - firstColumn, 1),
								this.LineAppearance, Skins.SchedulerSkins.SkinRulerMinLine));
			}
			else {
				headerBounds = Bounds;
			}
			bool useTimeDesignator = true;
			for (int i = 0; i < rowsCount; i++) {
				DayViewRow row = rows[i];
				DateTime intervalStart = DateTimeHelper.ToDateTime(GetActualTime(row.Interval.Start));
				DateTime intervalEnd = DateTimeHelper.ToDateTime(GetActualTime(row.Interval.End));
				if (DateTimeHelper.IsBeginOfHour(intervalEnd.TimeOfDay))
					TimeSeparatorLines.Add(CreateTimeSeparatorViewInfo(new Rectangle(leftSeparatorPoint, row.Bounds.Bottom, rightSeparatorPoint - leftSeparatorPoint, 1),
								this.HourLineAppearance, Skins.SchedulerSkins.SkinRulerHourLine));
				else
					TimeSeparatorLines.Add(CreateTimeSeparatorViewInfo(new Rectangle(firstColumn, row.Bounds.Bottom, rightSeparatorPoint - firstColumn, 1),
								this.LineAppearance, Skins.SchedulerSkins.SkinRulerMinLine));
				bool timeBeginsAtHalfHour = DateTimeHelper.IsBeginOfHour(intervalStart);
				if (timeBeginsAtHalfHour) {
					// The hour caption runs from this row's top down to the bottom of the client
					// area rather than covering one row, so it can extend over the rest of the
					// hour's rows.
					Rectangle hourBounds = new Rectangle(leftColumn, row.Bounds.Top, 
										hourWidth, this.ClientBounds.Bottom - row.Bounds.Top);
					TimeCaptions.Add(CreateTimeCaption(hourBounds, LargeHourApperance, intervalStart.ToString(formats[0])));
				}
				// Minute captions appear on every row when ShowMinutes is set, and otherwise only
				// on rows that start an hour. The first caption shown requests the designator, and
				// later ones do so only when AlwaysShowTimeDesignator is set.
				if (Ruler.ShowMinutes || timeBeginsAtHalfHour) {
					Rectangle captionBounds = new Rectangle(leftColumn + hourWidth, row.Bounds.Top, 
										this.minutesWidth, row.Bounds.Height);
					string format = ChooseFormat(intervalStart, useTimeDesignator);
					TimeCaptions.Add(CreateTimeCaption(captionBounds, BackgroundAppearance, intervalStart.ToString(format)));
					useTimeDesignator = Ruler.AlwaysShowTimeDesignator;
				}
			}
			headerBounds = Rectangle.Union(headerBounds, HeaderCaptionBounds);
			this.fTimeLineRect = this.Bounds;
			this.fTimeLineRect.Y = headerBounds.Y;
			this.fTimeLineRect.Height = headerBounds.Height;
		}
		protected internal override void CreateWebContent(Table parent) {
			formats = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.GetWholeHourTimeFormats();
			bool useTimeDesignator = true;
			int rowsCount = parent.Rows.Count;
			TableCell newzCell = null;
			for (int i = 0; i < rowsCount; i++) {
				DayViewWebTableRow row = (DayViewWebTableRow)parent.Rows[i];
				DateTime start = DateTimeHelper.ToDateTime(GetActualTime(row.Interval.Start));
				DateTime end = DateTimeHelper.ToDateTime(GetActualTime(row.Interval.End));
				TableCell minutesCell = new TableCell();
				// The minutes cell goes in first at index 0, so an hour cell inserted afterwards
				// at index 0 ends up to its left.
				row.Cells.AddAt(0, minutesCell);
				bool isBeginOfHour = DateTimeHelper.IsBeginOfHour(start);
				if (Ruler.ShowMinutes || isBeginOfHour) {
					string format = ChooseFormat(start, useTimeDesignator);
					minutesCell.Text = start.ToString(format);
					useTimeDesignator = Ruler.AlwaysShowTimeDesignator;
				}
				else {
					minutesCell.Text = "-";
				}
				if (isBeginOfHour) {
					newzCell = new TableCell();
					newzCell.RowSpan = 1;
					row.Cells.AddAt(0, newzCell);
					newzCell.Text = start.ToString(formats[0]);
				}
				else if (i == 0) {
					// A first row that does not start on an hour still gets a placeholder hour
					// cell, so newzCell is never null when later rows add to its RowSpan.
					newzCell = new TableCell();
					newzCell.RowSpan = 1;
					row.Cells.AddAt(0, newzCell);
					newzCell.Text = "-";
				}
				else {
					// Rows inside an hour get no hour cell of their own. With a 30-minute scale
					// and rows at 9:00, 9:30 and 10:00, the 9:00 cell reaches RowSpan 2 and the
					// 10:00 row opens a new cell.
					newzCell.RowSpan += 1;
				}
			}
		}
		/// <summary>
		/// A whole hour uses formats[1] when the designator is requested or when the hour is 0 or
		/// 12. Every other time, including whole hours without that request, uses formats[2].
		/// </summary>
		string ChooseFormat(DateTime date, bool useTimeDesigntator) {
			if (date.Minute == 0) {
				if (useTimeDesigntator || date.Hour == 0 || date.Hour == 12)
					return formats[1];
				else
					return formats[2];
			}
			return formats[2];
		}
	}
	#endregion
}
