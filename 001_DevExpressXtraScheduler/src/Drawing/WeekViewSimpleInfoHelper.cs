/*
 * Splits a week's dates into halves and lays those halves out for the week view.
 * SimpleWeekViewInfoHelper returns the whole week or its left or right half, either dropping the
 * weekend or letting Saturday and Sunday share a cell, and it counts the matching cells.
 * VerticalWeekViewInfo arranges one resource's week in two columns, numbers its cells and builds
 * the same layout as web table rows. The remaining classes name and create the default cell-header
 * appearances and paint cell backgrounds, borders and headers; the skin variants take their border
 * colors from the skin.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Win;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using System.Web.UI.WebControls;
using DevExpress.Utils.Controls;
using System.Drawing.Drawing2D;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraScheduler;
using System.Collections.Generic;
namespace DevExpress.XtraScheduler.Drawing {
	#region SimpleWeekViewInfoHelper
	public class SimpleWeekViewInfoHelper {
		/// <summary>
		/// Steps run in order: build the full week, drop the weekend, then halve. Any part other
		/// than Left or Right returns the whole, possibly filtered, week.
		/// </summary>
		public static DateTime[] GetWeekDates(DateTime start, WeekViewInfoPart part, DayOfWeek firstDayOfWeek, bool showWeekEnd, bool compressWeekend) {
			DateTime[] weekDates = DateTimeHelper.GetWeekDates(start, firstDayOfWeek, compressWeekend);
			if (!showWeekEnd)
				weekDates = FilterWeekEnd(weekDates);
			switch (part) {
				case WeekViewInfoPart.Left:
					weekDates = GetLeftWeekDates(weekDates, showWeekEnd, compressWeekend);
					break;
				case WeekViewInfoPart.Right:
					weekDates = GetRightWeekDates(weekDates, showWeekEnd, compressWeekend);
					break;
			}
			return weekDates;
		}
		/// <summary>
		/// Uses 7 days when the weekend is shown and 5 when it is not. Left gets 3 or 2 cells and
		/// Right gets the rest, 4 or 3. A compressed weekend puts Saturday and Sunday in one cell,
		/// so Right then gets 3 and the whole week 6. Compression counts only when the weekend is
		/// shown.
		/// </summary>
		public static int CalcCellsCount(WeekViewInfo viewInfo) {
			int dayCount = CalcDayCount(viewInfo.ShowWeekend);
			bool compress = viewInfo.ShowWeekend && viewInfo.CompressWeekend;
			switch (viewInfo.CalculationPart) {
				case WeekViewInfoPart.Left:
					return dayCount / 2;
				case WeekViewInfoPart.Right:
					if (!compress)
						return dayCount - dayCount / 2;
					return dayCount / 2;
				default:
					if (!compress)
						return dayCount;
					return dayCount - 1;
			}
		}
		static int CalcDayCount(bool showWeekend) {
			if (!showWeekend)
				return 5;
			return 7;
		}
		/// <summary>
		/// Keeps the weekdays in order; an empty array gives an empty array.
		/// </summary>
		internal static DateTime[] FilterWeekEnd(DateTime[] dates) {
			int count = dates.Length;
			ArrayList list = new ArrayList(count);
			for (int i = 0; i < count; i++) {
				DateTime day = dates[i];
				if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
					list.Add(day);
			}
			return (DateTime[])list.ToArray(typeof(DateTime));
		}
		/// <summary>
		/// Takes the first 3 of 7 days, or the first 2 of 5. If one of them is a compressed
		/// Saturday, the next date is also added so that Sunday stays with Saturday. For Thu, Fri,
		/// Sat, Sun, Mon, Tue, Wed the left half is Thu, Fri, Sat, Sun.
		/// </summary>
		internal static DateTime[] GetLeftWeekDates(DateTime[] dates, bool showWeekEnd, bool compressWeekend) {
			ArrayList list = new ArrayList();
			bool reachSaturday = false;
			int halfDayCount = CalcDayCount(showWeekEnd) / 2;
			for (int i = 0; i < halfDayCount; i++) {
				if (compressWeekend && dates[i].DayOfWeek == DayOfWeek.Saturday)
					reachSaturday = true;
				list.Add(dates[i]);
			}
			if (reachSaturday)
				list.Add(dates[halfDayCount]);
			return (DateTime[])list.ToArray(typeof(DateTime));
		}
		internal static DateTime[] GetRightWeekDates(DateTime[] dates, bool showWeekEnd, bool compressWeekend) {
			int firstIndex = CalcFirstRightDayIndex(dates, showWeekEnd, compressWeekend);
			ArrayList list = new ArrayList();
			for (int i = firstIndex, count = dates.Length; i < count; i++)
				list.Add(dates[i]);
			return (DateTime[])list.ToArray(typeof(DateTime));
		}
		/// <summary>
		/// Starts from the half day count and moves one further when the left half took a
		/// compressed Saturday's Sunday. The Thursday-first week above gives 4, so the right half
		/// is Mon to Wed. A Monday-first week gives 3, so the right half is Thu to Sun.
		/// </summary>
		static int CalcFirstRightDayIndex(DateTime[] dates, bool showWeekEnd, bool compressWeekend) {
			int halfDayCount = CalcDayCount(showWeekEnd) / 2;
			int saturdayIndex = halfDayCount;
			for (int i = 0; i < halfDayCount; i++)
				if (compressWeekend && dates[i].DayOfWeek == DayOfWeek.Saturday) {
					saturdayIndex++;
					break;
				}
			return saturdayIndex;
		}
	}
	#endregion
	#region SimpleWeekViewInfoCollection
	public class SimpleWeekViewInfoCollection : CollectionBase {
		public SimpleWeekViewInfo this[int index] { get { return (SimpleWeekViewInfo)List[index]; } }
		/// <summary>
		/// Adds each week info only once: an item already in the list keeps its place and its index
		/// is returned. AddRange writes straight to the inner list and skips this check.
		/// </summary>
		public int Add(SimpleWeekViewInfo vi) {
			if (!List.Contains(vi))
				return List.Add(vi);
			return List.IndexOf(vi);
		}
		public void AddRange(ICollection coll) {
			InnerList.AddRange(coll);
		}
		public int IndexOf(SimpleWeekViewInfo vi) {
			return List.IndexOf(vi);
		}
	}
	#endregion
	#region VerticalWeekViewInfo
	public class VerticalWeekViewInfo : SimpleWeekViewInfo {
		bool canHaveLeftBorder;
		bool canHaveRightBorder;
		/// <summary>
		/// The first visible resource gets the outer left border and the last gets the outer right
		/// border. A resource not in the list (index -1) gets both. With three resources, index 2
		/// gets only the right border.
		/// </summary>
		public VerticalWeekViewInfo(WeekViewInfo viewInfo, Resource resource, DateTime start)
			: base(viewInfo, resource, start) {
			ResourceBaseCollection resources = ViewInfo.VisibleResources;
			int count = resources.Count;
			int resourceIndex = resources.IndexOf(resource);
			this.canHaveLeftBorder = resourceIndex <= 0;
			this.canHaveRightBorder = resourceIndex < 0 ? true : resourceIndex + 1 == count;
		}
		/// <summary>
		/// Gives six rectangles for the whole week, three down each half, or three for one half.
		/// These counts match CalcCellsCount with a compressed weekend.
		/// </summary>
		protected override RectangleCollection CalcCellRectangles() {
			RectangleCollection rects = new RectangleCollection();
			if (ViewInfo.CalculationPart == WeekViewInfoPart.Whole) {
				Rectangle[] leftRight = RectUtils.SplitHorizontally(this.Bounds, 2);
				rects.AddRange(RectUtils.SplitVertically(leftRight[0], 3));
				rects.AddRange(RectUtils.SplitVertically(leftRight[1], 3));
			} else
				rects.AddRange(RectUtils.SplitVertically(this.Bounds, 3));
			return rects;
		}
		/// <summary>
		/// Writes count dates, starting at startDateIndex, into target as pairs: the header cell at
		/// an even index and its content cell at the next odd index. Both cells carry the day of
		/// week so that the layout loop can find Saturday.
		/// </summary>
		void CreateWebCells(int startDateIndex, int count, DayOfWeekWebTableCell[] target, DateTime[] dates) {
			for (int i = 0; i < count; i++) {
				DateTime date = dates[i + startDateIndex];
				DayOfWeekWebTableCell headerCell = new DayOfWeekWebTableCell();
				DayOfWeekWebTableCell contentCell = new DayOfWeekWebTableCell();
				headerCell.DayOfWeek = date.DayOfWeek;
				contentCell.DayOfWeek = date.DayOfWeek;
				target[i * 2] = headerCell;
				target[i * 2 + 1] = contentCell;
				headerCell.Text = DateTimeFormatHelper.DateToLongDateString(date);
				contentCell.Text = ViewInfo.GetWebCellText(new TimeInterval(date, DateTimeHelper.DaySpan), Resource, DateTime.MinValue, "Content");
			}
		}
		/// <summary>
		/// Adds eight rows, which form four slots of one header row and one content row each.
		/// </summary>
		void CreateWebRows(TableRowCollection rows) {
			for (int i = 0; i < 8; i++)
				rows.Add(new TableRow());
		}
		/// <summary>
		/// The first column holds 3 days, or 4 when a Saturday is among the first three dates; the
		/// second column holds the rest of the 7, so the columns have 14 cells in all. Each pass
		/// fills one slot in both columns. When one column reaches Saturday, its Sunday takes the
		/// next slot, and the other column's content cell gets RowSpan 3 to cover it. For a
		/// Monday-first week the slots are Mon/Thu, Tue/Fri, Wed/Sat, then Sun, with Wed's content
		/// spanning Sat's content row and both of Sun's rows.
		/// </summary>
		public override void CreateWeekWebContent(TableRowCollection weekRows, bool firstWeek) {
			DateTime[] dates = GetWeekDates();
			int firstColumnDayCount = CalcFirstColumnDayCount(dates);
			// AddWebCell doubles this index, so each step moves down one header row and one
			// content row.
			int rowIndex = weekRows.Count / 2;
			CreateWebRows(weekRows);
			DayOfWeekWebTableCell[] column1Cells = new DayOfWeekWebTableCell[firstColumnDayCount * 2];
			DayOfWeekWebTableCell[] column2Cells = new DayOfWeekWebTableCell[14 - column1Cells.Length];
			CreateWebCells(0, firstColumnDayCount, column1Cells, dates);
			CreateWebCells(firstColumnDayCount, 7 - firstColumnDayCount, column2Cells, dates);
			for (int i1 = 0, i2 = 0; i1 < 4 && i2 < 4; i1++, i2++) {
				DayOfWeekWebTableCell column1Content = column1Cells[i1 * 2 + 1];
				DayOfWeekWebTableCell column2Content = column2Cells[i2 * 2 + 1];
				AddWebCell(weekRows, rowIndex, column1Cells, i1);
				AddWebCell(weekRows, rowIndex, column2Cells, i2);
				if (column1Content.DayOfWeek == DayOfWeek.Saturday) {
					column2Content.RowSpan = 3;
					rowIndex++;
					i1++;
					AddWebCell(weekRows, rowIndex, column1Cells, i1);
				}
				if (column2Content.DayOfWeek == DayOfWeek.Saturday) {
					column1Content.RowSpan = 3;
					rowIndex++;
					i2++;
					AddWebCell(weekRows, rowIndex, column2Cells, i2);
				}
				rowIndex++;
			}
		}
		void AddWebCell(TableRowCollection rows, int where, TableCell[] from, int fromIndex) {
			rows[where * 2].Cells.Add(from[fromIndex * 2]);
			rows[where * 2 + 1].Cells.Add(from[fromIndex * 2 + 1]);
		}
		/// <summary>
		/// Draws outer edges only: the left edge of column 0 for the first resource, and the right
		/// edge of column 1 for the last.
		/// </summary>
		public override bool CellHasLeftBorder(WeekViewCell cell) {
			return (cell.ColumnIndex == 0) && canHaveLeftBorder;
		}
		public override bool CellHasRightBorder(WeekViewCell cell) {
			return (cell.ColumnIndex != 0) && canHaveRightBorder;
		}
		/// <summary>
		/// Numbers cells down the first column, then restarts at row 0 in the second column once
		/// the first column's day count is used up. A Saturday cell does not advance the row, so
		/// the next cell shares its row. For Mon to Sun cells, Mon to Wed get rows 0 to 2 in column
		/// 0, and Thu, Fri, Sat, Sun get rows 0, 1, 2, 2 in column 1.
		/// </summary>
		protected override void CalcWeekDayIndexes(DateTime[] dates) {
			int firstColumnDayCount = CalcFirstColumnDayCount(dates);
			int columnIndex = 0;
			int rowIndex = 0;
			for (int i = 0; i < this.WeekDays.Length; i++) {
				WeekViewCell cell = this.WeekDays[i];
				cell.ColumnIndex = columnIndex;
				cell.RowIndex = rowIndex;
				if (i == firstColumnDayCount - 1) {
					columnIndex++;
					rowIndex = 0;
					continue;
				}
				if (cell.Interval.Start.DayOfWeek != DayOfWeek.Saturday)
					rowIndex++;
			}
		}
		/// <summary>
		/// Reads only the first three dates, so at least three must exist. A Saturday among them
		/// puts the weekend in the first column, which then needs 4 days.
		/// </summary>
		int CalcFirstColumnDayCount(DateTime[] dates) {
			for (int i = 0; i < 3; i++)
				if (dates[i].DayOfWeek == DayOfWeek.Saturday) {
					return 4;
				}
			return 3;
		}
		protected override WeekViewCell CreateWeekViewCell() {
			return new WeekViewCell(this);
		}
	}
	#endregion
	#region WeekViewAppearanceNames
	/// <summary>
	/// Names under which the cell-header appearances are registered. The helpers below repeat these
	/// strings as literals, so a rename must change both places.
	/// </summary>
	public class WeekViewAppearanceNames {
		public const string CellHeaderCaption = "CellHeaderCaption";
		public const string CellHeaderCaptionLine = "CellHeaderCaptionLine";
		public const string TodayCellHeaderCaption = "TodayCellHeaderCaption";
		public const string TodayCellHeaderCaptionLine = "TodayCellHeaderCaptionLine";
	}
	#endregion
	#region WeekDayHeaderAppearance
	public class WeekDayHeaderAppearance : BaseHeaderAppearance {
		/// <summary>
		/// Fills the header roles from the week view's own appearances. The day-cell captions
		/// become the normal header, and today's cell captions become the alternate header.
		/// </summary>
		public WeekDayHeaderAppearance(WeekViewAppearance app) {
			fHeaderCaption = app.CellHeaderCaption;
			fHeaderCaptionLine = app.CellHeaderCaptionLine;
			fAlternateHeaderCaption = app.TodayCellHeaderCaption;
			fAlternateHeaderCaptionLine = app.TodayCellHeaderCaptionLine;
			fSelection = app.Selection;
		}
		protected override void CreateAppearances() {
		}
	}
	#endregion
	#region WeekViewCellPainter
	public class WeekViewCellPainter : StyleObjectPainter {
		protected virtual void DrawBackground(WeekViewCell info) {
			Color color = info.BackgroundColor;
			info.Cache.FillRectangle(info.Cache.GetSolidBrush(color), info.Bounds);
		}
		/// <summary>
		/// Paints the background first, so that the border strips land on top of the fill.
		/// </summary>
		public virtual void Draw(WeekViewCell info) {
			DrawBackground(info);
			DrawBorders(info);
		}
		/// <summary>
		/// The header gets this cell's cache, and the week sets up its day painter, before the
		/// header painter draws.
		/// </summary>
		public void DrawHeader(WeekViewCell info) {
			info.Header.Cache = info.Cache;
			info.Week.InitWeekDayPainter(info);
			info.Header.Painter.DrawHeader(info.Header);
		}
		protected virtual Brush GetBorderBrush(WeekViewCell info) {
			return info.Cache.GetSolidBrush(info.BorderColor);
		}
		/// <summary>
		/// Every column but the first gets a left strip, so the two columns share one divider. A
		/// bottom strip is drawn only where BottomBorder is set.
		/// </summary>
		protected virtual void DrawBorders(WeekViewCell info) {
			Brush brush = GetBorderBrush(info);
			if (info.ColumnIndex != 0)
				info.Cache.FillRectangle(brush, RectUtils.GetLeftSideRect(info.Bounds));
			if (info.BottomBorder)
				info.Cache.FillRectangle(brush, RectUtils.GetBottomSideRect(info.Bounds));
		}
	}
	#endregion
	#region WeekViewCellSkinPainter
	public class WeekViewCellSkinPainter : WeekViewCellPainter {
		UserLookAndFeel lookAndFeel;
		public WeekViewCellSkinPainter(UserLookAndFeel lookAndFeel)
			: base() {
			this.lookAndFeel = lookAndFeel;
		}
		/// <summary>
		/// Takes the color from the scheduler skin's cell border element for the stored look and
		/// feel.
		/// </summary>
		protected override Brush GetBorderBrush(WeekViewCell info) {
			Skin skin = SchedulerSkins.GetSkin(lookAndFeel);
			SkinElement el = skin[SchedulerSkins.SkinCellBorder];
			return info.Cache.GetSolidBrush(el.Border.All);
		}
	}
	#endregion
	#region WeekViewAppointmentSkinPainter
	public class WeekViewAppointmentSkinPainter : WeekViewAppointmentPainter {
		public WeekViewAppointmentSkinPainter(SchedulerControl control)
			: base(control) {
		}
		/// <summary>
		/// Takes the color from the scheduler skin's appointment border element.
		/// </summary>
		protected override Brush GetBorderBrush() {
			Skin skin = SchedulerSkins.GetSkin(this.LookAndFeel);
			SkinElement el = skin[SchedulerSkins.SkinAppointmentBorder];
			return Cache.GetSolidBrush(el.Border.All);
		}
	}
	#endregion
	#region CellHeaderAppearanceFlatHelper
	/// <summary>
	/// Creates flat defaults under the names in WeekViewAppearanceNames. Today's caption uses a
	/// vertical gradient between two Office 2003 stripe colors.
	/// </summary>
	public class CellHeaderAppearanceFlatHelper {
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo("CellHeaderCaption",
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, Color.Transparent, SystemColors.Control, hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo("CellHeaderCaptionLine",
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, Color.Transparent, SystemColors.Control));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo("TodayCellHeaderCaption",
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeTopRight],
				Color.Transparent, Office2003Colors.Default[Office2003Color.StripeBottomLeft], LinearGradientMode.Vertical,
				hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo("TodayCellHeaderCaptionLine",
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeBottomLeft],
				Color.Transparent, Office2003Colors.Default[Office2003Color.StripeBottomLeft]));
		}
	}
	#endregion
	#region CellHeaderAppearanceUltraFlatHelper
	/// <summary>
	/// Matches the flat helper except for the third color argument, which is ControlDarkDark
	/// instead of Transparent.
	/// </summary>
	public class CellHeaderAppearanceUltraFlatHelper {
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo("CellHeaderCaption",
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, SystemColors.ControlDarkDark, 
				SystemColors.Control, hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo("CellHeaderCaptionLine",
				new AppearanceDefault(SystemColors.ControlText, SystemColors.Control, SystemColors.ControlDarkDark, SystemColors.Control));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo("TodayCellHeaderCaption",
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeTopRight],
				SystemColors.ControlDarkDark, Office2003Colors.Default[Office2003Color.StripeBottomLeft], 
				LinearGradientMode.Vertical, hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo("TodayCellHeaderCaptionLine",
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeBottomLeft],
				SystemColors.ControlDarkDark, Office2003Colors.Default[Office2003Color.StripeBottomLeft]));
		}
	}
	#endregion
	#region CellHeaderAppearanceOffice2003Helper
	/// <summary>
	/// Normal captions use a vertical gradient of lightened stripe colors, and today's caption line
	/// uses the highlight color.
	/// </summary>
	public class CellHeaderAppearanceOffice2003Helper {
		public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo("CellHeaderCaption",
				new AppearanceDefault(SystemColors.ControlText, ControlPaint.LightLight(Office2003Colors.Default[Office2003Color.StripeDark]),
				Color.Transparent, ControlPaint.LightLight(Office2003Colors.Default[Office2003Color.StripeLight]), LinearGradientMode.Vertical,
				hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo("CellHeaderCaptionLine",
				new AppearanceDefault(SystemColors.ControlText, ControlPaint.Light(Office2003Colors.Default[Office2003Color.StripeLight]),
				Color.Transparent, ControlPaint.Light(Office2003Colors.Default[Office2003Color.StripeLight])));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlign) {
			return new AppearanceDefaultInfo("TodayCellHeaderCaption",
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.StripeTopRight],
				Color.Transparent, Office2003Colors.Default[Office2003Color.StripeBottomLeft], LinearGradientMode.Vertical, 
				hAlign, VertAlignment.Center));
		}
		public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() {
			return new AppearanceDefaultInfo("TodayCellHeaderCaptionLine",
				new AppearanceDefault(SystemColors.ControlText, Office2003Colors.Default[Office2003Color.HighlightDown],
				Color.Transparent, Office2003Colors.Default[Office2003Color.HighlightDown]));
		}
	}
	#endregion
}
