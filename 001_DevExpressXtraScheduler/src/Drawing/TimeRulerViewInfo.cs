/*
 * Base layout data for one time ruler column of a day view. LayoutChanged fills the bounds
 * rectangles; subclasses fill the caption and separator lists, building each item with CreateTimeCaption and
 * CreateTimeSeparatorViewInfo, and the painter reads them. Setting BackgroundAppearance rebuilds a
 * derived large-hour appearance with a doubled font, which Dispose releases. GetActualTime shifts
 * times from the current scheduler time zone to the ruler's zone, and the web methods emit the
 * ruler as table cells.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Collections;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
using System.Globalization;
using DevExpress.XtraScheduler.Localization;
using System.Web.UI.WebControls;
using DevExpress.Utils.Accessibility;
#endregion
namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerViewInfo
	public abstract class TimeRulerViewInfo : SelectableIntervalViewInfo, IDisposable {
		#region Static fields
		/// <summary>
		/// Cache of doubled fonts keyed by the base font and shared by every instance; entries are
		/// added but never removed here.
		/// </summary>
		static Hashtable fontHT = new Hashtable();
		#endregion
		#region Fields
		readonly ArrayList timeCaptions = new ArrayList();
		readonly ArrayList timeSeparatorLines = new ArrayList();
		TimeRuler ruler;
		DayViewInfo info;
		Rectangle currentTimeRect;

		Rectangle currentTimeLineRect;
		Rectangle headerBounds;
		Rectangle headerCaptionBounds;
		Rectangle contentBounds;
		Rectangle clientBounds;
		Rectangle rightBorderRect;
		Rectangle topBorderRect;
		protected Rectangle fTimeLineRect;
		DaylightTime currentDaylightInterval;
		DaylightTime rulerDaylightInterval;
		DateTime date;
		bool fullTimeSeparatorLinesWidth;
		bool rightmost;
		TimeRulerPainter painter;
		AppearanceObject backgroundAppearance;
		AppearanceObject lineAppearance;
		AppearanceObject hourLineAppearance;
		AppearanceObject nowLineAppearance;
		AppearanceObject nowAreaAppearance;
		AppearanceObject largeHourApperance;
		#endregion
		#region Properties
		protected abstract int HeaderWebColumnSpan { get; }
		public TimeRuler Ruler { get { return ruler; } }
		public DayViewInfo Info { get { return info; } }
		public Rectangle CurrentTimeRect { get { return currentTimeRect; } }
		public Rectangle CurrentTimeLineRect { get { return currentTimeLineRect; } }
		public Rectangle TimeLineRect { get { return fTimeLineRect; } }
		public Rectangle HeaderBounds { get { return headerBounds; } }
		public Rectangle HeaderCaptionBounds { get { return headerCaptionBounds; } }
		public Rectangle RightBorderRect { get { return rightBorderRect; } }
		public Rectangle TopBorderRect { get { return topBorderRect; } }
		protected Rectangle ClientBounds { get { return clientBounds; } }
		public Rectangle ContentBounds { get { return contentBounds; } }
		public ArrayList TimeCaptions { get { return timeCaptions; } }
		public ArrayList TimeSeparatorLines { get { return timeSeparatorLines; } }
		public TimeRulerPainter Painter { get { return painter; } }
		public DateTime Date { get { return date; } set { date = value; } }
		protected bool FullTimeSeparatorLinesWidth { get { return fullTimeSeparatorLinesWidth; } }
		public bool Rightmost { get { return rightmost; } }
		/// <summary>
		/// A ruler belongs to no resource: the getter always returns Resource.Empty and the setter
		/// ignores the value.
		/// </summary>
		public override Resource Resource { get { return Resource.Empty; } set { } }
		public AppearanceObject BackgroundAppearance { 
			get { return backgroundAppearance; } 
			set {
				// Reassigning the same object skips disposing and rebuilding the large-hour
				// appearance.
				if (backgroundAppearance == value)
					return;
				backgroundAppearance = value;
				UpdateHourAppearance();
			} 
		}
		public AppearanceObject LineAppearance { get { return lineAppearance; } set { lineAppearance = value; } }
		public AppearanceObject HourLineAppearance { get { return hourLineAppearance; } set { hourLineAppearance = value; } }
		public AppearanceObject NowLineAppearance { get { return nowLineAppearance; } set { nowLineAppearance = value; } }
		public AppearanceObject NowAreaAppearance { get { return nowAreaAppearance; } set { nowAreaAppearance = value; } }
		public AppearanceObject LargeHourApperance { get { return largeHourApperance; } }
		#endregion
		public TimeRulerViewInfo(TimeRuler ruler, DayViewInfo info, TimeRulerPainter painter, bool fullTimeSeparatorLinesWidth, bool rightmost)
			: base(null) {
			this.ruler = ruler;
			this.info = info;
			this.painter = painter;
			this.fullTimeSeparatorLinesWidth = fullTimeSeparatorLinesWidth;
			this.rightmost = rightmost;
		}
		#region IDisposable Members
		public virtual void Dispose() {
			DisposeHourAppearance();
		}
		void DisposeHourAppearance() {
			if (largeHourApperance != null) {
				largeHourApperance.Dispose();
				largeHourApperance = null;
			}
		}
		#endregion
		/// <summary>
		/// Returns the cached font at twice the base size with the same family, style, unit and
		/// character set, e.g. 8.25 becomes 16.5. The font is created only on the first request.
		/// </summary>
		Font GetLargeFont(Font font) {
			if (fontHT[font] == null)
				fontHT[font] = new Font(font.FontFamily, font.Size * 2.0f, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
			return (Font)fontHT[font];
		}
		/// <summary>
		/// Disposes the previous large-hour appearance first. With no background appearance it
		/// stays null; otherwise it is a clone aligned top and far with the doubled font.
		/// </summary>
		internal void UpdateHourAppearance() {
			DisposeHourAppearance();
			if (backgroundAppearance != null) {
				largeHourApperance = (AppearanceObject)backgroundAppearance.Clone();
				largeHourApperance.Font = GetLargeFont(backgroundAppearance.Font);
				largeHourApperance.TextOptions.VAlignment = VertAlignment.Top;
				largeHourApperance.TextOptions.HAlignment = HorzAlignment.Far;
			}
		}
		public abstract int CalcWidth();
		/// <summary>
		/// Lays out the frame of the ruler: the header beside the day headers, the content beside
		/// the time cells, the borders, the client area and the current time marker. The subclasses
		/// then add the captions and separator lines of the visible rows.
		/// </summary>
		public override void LayoutChanged() {
			timeCaptions.Clear();
			timeSeparatorLines.Clear();
			currentDaylightInterval = SchedulerTimeZoneHelper.CurrentTimeZone.GetDaylightChanges(Date.Year);
			rulerDaylightInterval = Ruler.AdjustForDaylightSavingTime ? Ruler.TimeZone.GetDaylightChanges(Date.Year) : null;
			Rectangle bounds = Bounds;
			DayViewRowCollection rows = Info.VisibleRows;
			int top = rows.Count > 0 ? rows[0].Bounds.Top : Info.DataBounds.Top;
			headerBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, top - bounds.Y);
			contentBounds = new Rectangle(bounds.X, top, bounds.Width, bounds.Bottom - top);
			clientBounds = Painter.GetObjectClientRectangle(this);
			headerCaptionBounds = new Rectangle(clientBounds.X, bounds.Y, clientBounds.Width, headerBounds.Height);
			topBorderRect = new Rectangle(bounds.X, top, bounds.Width, 1);
			int borderWidth = Rightmost ? 0 : Painter.RightBorderWidth;
			rightBorderRect = new Rectangle(bounds.Right - borderWidth, bounds.Y, borderWidth, bounds.Height);
			CalcCurrentTimeBounds(rows);
		}
		/// <summary>
		/// The line lies at the current time of day within its row; the marker area above it is as
		/// high as the painter's indicator. Both are empty when the time is out of sight.
		/// </summary>
		void CalcCurrentTimeBounds(DayViewRowCollection rows) {
			currentTimeRect = Rectangle.Empty;
			currentTimeLineRect = Rectangle.Empty;
			TimeSpan now = DateTime.Now.TimeOfDay;
			int count = rows.Count;
			for (int i = 0; i < count; i++) {
				TimeOfDayInterval interval = rows[i].Interval;
				if (now < interval.Start || now >= interval.End)
					continue;
				Rectangle row = rows[i].Bounds;
				int y = row.Top + (int)((now - interval.Start).Ticks * row.Height / interval.Duration.Ticks);
				int height = Painter.CalcCurrentTimeIndicatorHeight(this);
				currentTimeRect = new Rectangle(clientBounds.X, y - height, clientBounds.Width, height);
				currentTimeLineRect = new Rectangle(Bounds.X, y, Bounds.Width, 1);
				return;
			}
		}
		protected TimeSeparatorLine CreateTimeSeparatorViewInfo(Rectangle rect, AppearanceObject appearance, string skinElementName) {
			TimeSeparatorLine obj = new TimeSeparatorLine();
			obj.Bounds = rect;
			obj.SetAppearance(appearance);
			obj.SkinElementName = skinElementName;
			return obj;
		}
		protected TimeRulerTimeCaption CreateTimeCaption(Rectangle rect, AppearanceObject appearance, string caption) {
			TimeRulerTimeCaption obj = new TimeRulerTimeCaption();
			obj.Bounds = rect;
			obj.SetAppearance(appearance);
			obj.Caption = caption;
			return obj;
		}
		/// <summary>
		/// Adds a day, removes the current zone's UTC offset and adds the ruler zone's offset, each
		/// taken at Date plus the time with its own daylight interval. E.g. 9:00 with offsets +2 h
		/// and -5 h gives 24 + 9 - 2 - 5 = 26 h. The added day keeps the result from going negative
		/// when the ruler zone lies behind.
		/// </summary>
		protected TimeSpan GetActualTime(TimeSpan time) {
			DateTime dt = this.Date + time;
			TimeSpan result = time + DateTimeHelper.DaySpan - SchedulerTimeZoneHelper.CurrentTimeZone.GetUtcOffset(dt, currentDaylightInterval);
			return result + Ruler.TimeZone.GetUtcOffset(dt, rulerDaylightInterval);
		}
		/// <summary>
		/// Points outside Bounds leave the hit info unchanged.
		/// </summary>
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.HitTest = SchedulerHitTest.Ruler;
				info.ViewInfo = this;
			}
		}
		#region Web
		/// <summary>
		/// Inserts the header as the first cell of the table's first row, so the table needs at
		/// least one row; a null or empty caption is shown as a dash.
		/// </summary>
		public void CreateHeaderWebContent(Table parent, int rowSpan) {
			TableCell headerCell = new TableCell();
			headerCell.ColumnSpan = HeaderWebColumnSpan;
			headerCell.RowSpan = rowSpan;
			parent.Rows[0].Cells.AddAt(0, headerCell);
			headerCell.Text = Ruler.Caption;
			if (headerCell.Text == null || headerCell.Text.Length <= 0)
				headerCell.Text = "-";
		}
		protected internal abstract void CreateWebContent(Table parent);
		#endregion
	}
	#endregion
}
