/*
 * Lays out a day-view time ruler that shows one hour caption per visible row. CalcWidth derives
 * two hour formats from the current culture's short time pattern, measures each hour of a day with
 * them and returns a padded width. LayoutChanged and CreateWebContent reuse those formats, which
 * stay null until CalcWidth has run, so CalcWidth must be called first. LayoutChanged builds
 * separator lines and captions for drawing, and CreateWebContent prepends one text cell to each
 * web table row.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI.WebControls;

using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerHourViewInfo
	public class TimeRulerHourViewInfo : TimeRulerViewInfo {
		string halfDayHourFormat;
		string hourFormat;
		public TimeRulerHourViewInfo(TimeRuler ruler, DayViewInfo info, TimeRulerPainter painter, bool fullTimeSeparatorLinesWidth, bool rightmost)
			: base(ruler, info, painter, fullTimeSeparatorLinesWidth, rightmost) {
		}
		protected override int HeaderWebColumnSpan {
			get { return 1; }
		}
		/// <summary>
		/// Hours 0 and 12 always get the half-day format. Any other hour gets it only when
		/// useTimeDesignator is set, and otherwise gets the plain hour format.
		/// </summary>
		string ChooseFormat(int hour, bool useTimeDesignator) {
			switch (hour) {
				case 0:
				case 12:
					return halfDayHourFormat;
				default:
					return useTimeDesignator ? halfDayHourFormat : hourFormat;
			}
		}
		void UpdateTimeFormats() {
			string shortTimePattern = DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
			StringCollection wholeHourFormats = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.GetWholeHourTimeFormats();
			// When the second whole-hour format contains a time designator, the half-day format
			// keeps the designator but drops minutes, and the plain hour format keeps minutes but
			// drops the designator. Otherwise both become the same designator-free pattern.
			if (DevExpress.XtraScheduler.Native.DateTimeFormatHelper.IsTimeDesignator(wholeHourFormats[1])) {
				hourFormat = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.StripSeconds(shortTimePattern);
				halfDayHourFormat = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.StripMinutes(hourFormat);
				hourFormat = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.StripTimeDesignator(hourFormat);
			}
			else {
				hourFormat = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.StripSeconds(shortTimePattern);
				hourFormat = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.StripTimeDesignator(hourFormat);
				halfDayHourFormat = hourFormat;
			}
			halfDayHourFormat = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.FixCustomFormat(halfDayHourFormat);
			hourFormat = DevExpress.XtraScheduler.Native.DateTimeFormatHelper.FixCustomFormat(hourFormat);
		}
		public override int CalcWidth() {
			UpdateTimeFormats();
			// Steps from midnight by HourSpan until DaySpan, measuring each caption, and only the
			// first step requests the designator. Starting at int.MinValue lets the first
			// measurement always replace the initial value.
			DateTime timeCursor = DateTime.MinValue;
			int calculatedWidth = int.MinValue;
			bool useTimeDesignator = true;
			while (DevExpress.XtraScheduler.Native.DateTimeHelper.ToTimeSpan(timeCursor) < DevExpress.XtraScheduler.Native.DateTimeHelper.DaySpan) {
				calculatedWidth = Math.Max(calculatedWidth, (int)this.BackgroundAppearance.CalcTextSize(Graphics, timeCursor.ToString(ChooseFormat(timeCursor.Hour, useTimeDesignator)), Int32.MaxValue).Width);
				timeCursor += DevExpress.XtraScheduler.Native.DateTimeHelper.HourSpan;
				useTimeDesignator = false;
			}
			Rectangle r = new Rectangle(0, 0, calculatedWidth, 0);
			// The painter turns the text width into full bounds. A result of zero or less falls
			// back to 100.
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
			int rightColumn = this.ClientBounds.Right;
			int width = this.ClientBounds.Width;
			int leftSeparatorPoint = FullTimeSeparatorLinesWidth ? Bounds.Left : leftColumn;
			int rightSeparatorPoint = FullTimeSeparatorLinesWidth ? Bounds.Right : rightColumn;
			Rectangle headerBounds;
			if (rowsCount > 0) {
				TimeSeparatorLines.Add(CreateTimeSeparatorViewInfo(new Rectangle(leftSeparatorPoint, rows[0].Bounds.Top, rightSeparatorPoint - leftSeparatorPoint, 1),
						this.HourLineAppearance, Skins.SchedulerSkins.SkinRulerHourLine));
				headerBounds = Rectangle.Union(rows[0].Bounds, rows[rowsCount - 1].Bounds);
			}
			else {
				headerBounds = Bounds;
			}
			bool useTimeDesignator = true;
			for (int i = 0; i < rowsCount; i++) {
				DayViewRow row = rows[i];
				TimeSeparatorLines.Add(CreateTimeSeparatorViewInfo(new Rectangle(leftSeparatorPoint, row.Bounds.Bottom, rightSeparatorPoint - leftSeparatorPoint, 1),
						this.HourLineAppearance, Skins.SchedulerSkins.SkinRulerHourLine));
				Rectangle captionBounds = new Rectangle(leftColumn, row.Bounds.Top, width, row.Bounds.Height);
				DateTime time = DateTimeHelper.ToDateTime(GetActualTime(row.Interval.Start));
				this.TimeCaptions.Add(this.CreateTimeCaption(captionBounds, BackgroundAppearance, time.ToString(ChooseFormat(time.Hour, useTimeDesignator))));
				// The flag set here is used by the next row. It is true when
				// AlwaysShowTimeDesignator is set or when the next row is the last one. With 5
				// rows, i = 3 sets it, so rows 0 and 4 request the designator.
				useTimeDesignator = Ruler.AlwaysShowTimeDesignator || (i + 2 == rowsCount);
			}
			// The time line keeps the ruler's horizontal extent and, vertically, spans the rows
			// plus the header caption.
			headerBounds = Rectangle.Union(headerBounds, HeaderCaptionBounds);
			this.fTimeLineRect = this.Bounds;
			this.fTimeLineRect.Y = headerBounds.Y;
			this.fTimeLineRect.Height = headerBounds.Height;
		}
		/// <summary>
		/// Each row is cast to DayViewWebTableRow and gets its caption cell at index 0, ahead of
		/// its existing cells. The designator rules are the same as in LayoutChanged.
		/// </summary>
		protected internal override void CreateWebContent(Table parent) {
			bool useTimeDesignator = true;
			int rowsCount = parent.Rows.Count;
			for (int i = 0; i < rowsCount; i++) {
				DayViewWebTableRow row = (DayViewWebTableRow)parent.Rows[i];
				TableCell cell = new TableCell();
				row.Cells.AddAt(0, cell);
				DateTime time = DevExpress.XtraScheduler.Native.DateTimeHelper.ToDateTime(GetActualTime(row.Interval.Start));
				cell.Text = time.ToString(ChooseFormat(time.Hour, useTimeDesignator));
				useTimeDesignator = Ruler.AlwaysShowTimeDesignator || (i + 2 == rowsCount);
			}
		}
	}
	#endregion
}
