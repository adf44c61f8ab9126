/*
 * Lays out the header strips and week rows of a scheduler week or month view in three
 * arrangements: with no resource headers, with resources stacked as rows beside a vertical header
 * column, or with resources side by side under a horizontal header strip. It also builds the
 * matching web table rows. A caller passes a bounds rectangle by reference to CreateHeaders, which
 * cuts header strips off its top or left edge and leaves the rest for CalcWeeksLayout, so headers
 * must be built before weeks are laid out. Results go into the shared view info: the corner, the
 * week-day headers, the resource headers, the group separators and the bounds of each week. Month
 * variants mainly differ in taking the week count from the visible intervals, and the painter
 * classes at the end supply per-style default appearances and header painters.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Drawing {
	/// <summary>
	/// Base for the layout calculators. Subclasses choose which headers exist and how the week rows
	/// are placed, and they share the week-day header building and web table helpers defined here.
	/// </summary>
	public abstract class WeekViewLayoutCalc : ViewLayoutCalc {
		public WeekViewLayoutCalc(WeekViewInfo viewInfo)
			: base(viewInfo) {
		}

		#region Properties
		/// <summary>
		/// Casts the base view info. The constructor only accepts a WeekViewInfo, so the cast holds
		/// for objects built through it.
		/// </summary>
		public WeekViewInfo ViewInfo { get { return (WeekViewInfo)base.ViewInfo; } }
		public WeekView View { get { return (WeekView)base.View; } }
		/// <summary>
		/// Number of week rows per resource: one here, and the visible interval count in the month
		/// variants. The date and none layouts split their area vertically by this value.
		/// </summary>
		protected virtual int WeekCount { get { return 1; } }
		/// <summary>
		/// Passed by the resource layout as the separator flag when it builds horizontal resource
		/// headers; only WeekViewResourceLayoutCalc returns true.
		/// </summary>
		protected virtual bool ResourceHeadersSeprarators { get { return false; } }
		#endregion

		/// <summary>
		/// Cuts header strips off bounds and shrinks it to the area left for the weeks. It must run
		/// before CalcWeeksLayout, which reads the resource headers it creates.
		/// </summary>
		public abstract void CreateHeaders(ref Rectangle bounds);
		public abstract void CalcWeeksLayout(Rectangle bounds);
		public abstract void AddResourceWebHeader(Resource resource, TableRowCollection weekRows);
		public abstract void AddWeekDayWebHeaders(TableRowCollection weekRows);

		#region CreateWeekDaysHeader
		protected int GetWeekDaysHeaderHeight() {
			return GetCompositeHeaderHeight();
		}
		/// <summary>
		/// Builds one composite row of day-of-week headers inside bounds. The day order comes from
		/// the week dates of the visible start, following the control's first day of week, weekend
		/// visibility and weekend compression. With compression, the Saturday column stands for
		/// both weekend days and always shows both abbreviated names joined by a slash, with the
		/// full names in its tooltip. The other columns show full names unless any full name is too
		/// wide, in which case all of them are abbreviated.
		/// </summary>
		CompositeHeader CreateWeekDaysHeader(Rectangle bounds) {
			DayOfWeek[] weekDaysInOrder = DateTimeHelper.GetWeekDays(SimpleWeekViewInfoHelper.GetWeekDates(View.VisibleStart, ViewInfo.CalculationPart, View.Control.FirstDayOfWeek, ViewInfo.ShowWeekend, ViewInfo.CompressWeekend), ViewInfo.CompressWeekend);
			CompositeHeader header = new CompositeHeader(View, View.Painter.CompositeHeaderPainter, ViewInfo.PaintAppearance);
			header.Cache = ViewInfo.GInfo.Cache;
			header.Bounds = bounds;
			System.Globalization.DateTimeFormatInfo info = System.Globalization.DateTimeFormatInfo.CurrentInfo;
			int count = weekDaysInOrder.Length;
			SchedulerHeaderPainter painter = header.Painter.HeaderPainter;
			// The headers are created first so that their caption rectangles exist when
			// UseAbbreviatedHeaders measures against them.
			SchedulerHeaderCollection headers = CreateHorizontalHeaders(SchedulerHeaderType.DayOfWeek, count, bounds, Size.Empty, painter.HeaderSeparatorWidth);
			header.Headers.AddRange(headers);
			bool useAbbreviatedHeaders = UseAbbreviatedHeaders(header, weekDaysInOrder);
			for (int i = 0; i < count; i++) {
				DayOfWeek dayOfWeek = weekDaysInOrder[i];
				if (ViewInfo.CompressWeekend && dayOfWeek == DayOfWeek.Saturday) {
					headers[i].Caption = info.GetAbbreviatedDayName(DayOfWeek.Saturday) + "/" + info.GetAbbreviatedDayName(DayOfWeek.Sunday);
					headers[i].ToolTipText = info.GetDayName(DayOfWeek.Saturday) + "/" + info.GetDayName(DayOfWeek.Sunday);
				}
				else {
					headers[i].Caption = useAbbreviatedHeaders ? info.GetAbbreviatedDayName(dayOfWeek) : info.GetDayName(dayOfWeek);
					headers[i].ToolTipText = info.GetDayName(dayOfWeek);
				}
			}
			return header;
		}
		/// <summary>
		/// Decides on abbreviated captions by comparing each full day name, measured with the
		/// caption font, against its caption rectangle. Each term of totalWidth is at least the
		/// rectangle width, so the result is true exactly when some name is wider than its
		/// rectangle. Example: seven 80 px rectangles give captionsWidth 560; if "Wednesday"
		/// measures 95 px, totalWidth becomes 575 and every caption is abbreviated.
		/// </summary>
		bool UseAbbreviatedHeaders(CompositeHeader header, DayOfWeek[] weekDays) {
			int totalWidth = 0;
			int captionsWidth = 0;
			int count = weekDays.Length;
			Font font = header.HeaderCaptionAppearance.Font;
			System.Globalization.DateTimeFormatInfo info = System.Globalization.DateTimeFormatInfo.CurrentInfo;
			for (int i = 0; i < count; i++) {
				// The compressed Saturday column is measured by the name of Saturday alone. Its
				// own caption is set separately in CreateWeekDaysHeader.
				totalWidth += Math.Max(header.Headers[i].CaptionRect.Width, (int)header.Cache.Graphics.MeasureString(info.GetDayName(weekDays[i]), font).Width);
				captionsWidth += header.Headers[i].CaptionRect.Width;
			}
			return totalWidth > captionsWidth;
		}
		/// <summary>
		/// Adds GetWeekHeadersCount composite week-day headers side by side across the top of
		/// bounds, then removes that strip from bounds. Example: bounds of height 400 and a 20 px
		/// header height leave bounds starting 20 px lower with height 380.
		/// </summary>
		protected void CreateWeekDaysHeaders(ref Rectangle bounds) {
			int count = GetWeekHeadersCount();
			Rectangle compositeHeaderBounds = bounds;
			compositeHeaderBounds.Height = GetWeekDaysHeaderHeight();
			Rectangle[] headersRects = CalcWeekDaysHeadersRects(compositeHeaderBounds, count);
			for (int i = 0; i < count; i++) {
				CompositeHeader header = CreateWeekDaysHeader(headersRects[i]);
				// Border adjustment takes the index and the count so that each header knows its
				// position among its neighbours.
				AdjustHorizontalHeaderBorders(header, i, count);
				ViewInfo.WeekDaysHeaders.Add(header);
			}
			bounds = RectUtils.CutFromTop(bounds, compositeHeaderBounds.Height);
		}
		/// <summary>
		/// Overridable split. The month resource layout aligns the strips with the resource columns
		/// instead of splitting evenly.
		/// </summary>
		protected virtual Rectangle[] CalcWeekDaysHeadersRects(Rectangle bounds, int count) {
			return RectUtils.SplitHorizontally(bounds, count);
		}
		protected virtual int GetWeekHeadersCount() {
			return 1;
		}
		#endregion

		#region AdjustHeaders
		/// <summary>
		/// Hook that runs after layout for pixel corrections between neighbouring headers; it does
		/// nothing by default.
		/// </summary>
		public virtual void AdjustHeaders() {
		}
		#endregion

		#region AddWebWeek
		/// <summary>
		/// Appends the week's rows to the parent table. The row count is read once before the loop,
		/// and each pass adds whichever row is currently at index 0 of weekRows.
		/// </summary>
		public virtual void AddWeekToParentTable(Table parent, TableRowCollection weekRows) {
			int count = weekRows.Count;
			for (int i = 0; i < count; i++)
				parent.Rows.Add(weekRows[0]);
		}
		/// <summary>
		/// Inserts a caption row at the top of weekRows with one cell spanning as many columns as
		/// the first row had before the insertion. weekRows must hold at least one row; the empty
		/// resource adds nothing.
		/// </summary>
		public static void AddResourceWebHorizontalHeader(Resource resource, TableRowCollection weekRows) {
			if (resource == Resource.Empty)
				return;
			int cellCount = weekRows[0].Cells.Count;
			TableRow headerRow = new TableRow();
			weekRows.AddAt(0, headerRow);
			TableCell resourceHeaderCell = new TableCell();
			resourceHeaderCell.ColumnSpan = cellCount;
			resourceHeaderCell.Text = resource.Caption;
			headerRow.Cells.Add(resourceHeaderCell);
		}
		/// <summary>
		/// Puts the resource caption as a new first cell of the first row, spanning every row of
		/// the week so that it forms a left column. The empty resource adds nothing.
		/// </summary>
		public static void AddResourceWebVerticalHeader(Resource resource, TableRowCollection weekRows) {
			if (resource == Resource.Empty)
				return;
			TableCell resourceHeaderCell = new TableCell();
			resourceHeaderCell.Text = resource.Caption;
			resourceHeaderCell.RowSpan = weekRows.Count;
			weekRows[0].Cells.AddAt(0, resourceHeaderCell);
		}
		/// <summary>
		/// Appends a one-cell row marked "-" that spans the width of the parent's first row. The
		/// parent must already hold at least one row.
		/// </summary>
		public virtual void AddWebSeparator(Table parent) {
			TableCell separatorCell = new TableCell();
			separatorCell.Text = "-";
			separatorCell.ColumnSpan = parent.Rows[0].Cells.Count;
			TableRow separatorRow = new TableRow();
			separatorRow.Cells.Add(separatorCell);
			parent.Rows.Add(separatorRow);
		}
		/// <summary>
		/// Builds a row of day names from the DayOfWeekWebTableCell cells of row rowIndex, starting
		/// at startCellIndex, and inserts that row above it. Cells before startCellIndex are
		/// skipped, so a leading cell that is not a day gets no name. Every cell from
		/// startCellIndex on must be a DayOfWeekWebTableCell, or the cast throws.
		/// </summary>
		protected void AddWeekDayWebHeaders(int rowIndex, int startCellIndex, TableRowCollection weekRows) {
			int weekDayCellsCount = weekRows[rowIndex].Cells.Count;
			bool compressWeekend = ViewInfo.CompressWeekend;
			System.Globalization.DateTimeFormatInfo info = System.Globalization.DateTimeFormatInfo.CurrentInfo;
			TableRow weekDayHeaderRow = new TableRow();
			for (int i = startCellIndex; i < weekDayCellsCount; i++) {
				DayOfWeekWebTableCell dayOfWeekCell = (DayOfWeekWebTableCell)weekRows[rowIndex].Cells[i];
				TableCell weekDayHeaderCell = new TableCell();
				weekDayHeaderRow.Cells.Add(weekDayHeaderCell);
				// As in the desktop header, the compressed Saturday cell names both weekend days
				// in abbreviated form.
				if (dayOfWeekCell.DayOfWeek == DayOfWeek.Saturday && compressWeekend)
					weekDayHeaderCell.Text = info.GetAbbreviatedDayName(DayOfWeek.Saturday) + "/" + info.GetAbbreviatedDayName(DayOfWeek.Sunday);
				else
					weekDayHeaderCell.Text = info.GetDayName(dayOfWeekCell.DayOfWeek);
			}
			weekRows.AddAt(rowIndex, weekDayHeaderRow);
		}
		#endregion

	}
	/// <summary>
	/// Layout with no grouping: no headers are built, and the whole area is split among the weeks.
	/// </summary>
	public class WeekViewNoneLayoutCalc : WeekViewLayoutCalc {
		public WeekViewNoneLayoutCalc(WeekViewInfo viewInfo)
			: base(viewInfo) {
		}
		public override void CreateHeaders(ref Rectangle bounds) {
			// The corner is emptied and bounds is left unchanged, so the weeks get the full area.
			ViewInfo.UpperLeftCorner.Bounds = Rectangle.Empty;
		}
		/// <summary>
		/// Splits bounds into WeekCount horizontal bands, one per week from top to bottom. Each
		/// week's Bounds is set before its CalcLayout call, which lays out the week's contents
		/// inside those bounds.
		/// </summary>
		public override void CalcWeeksLayout(Rectangle bounds) {
			int count = WeekCount;
			Rectangle[] rects = RectUtils.SplitVertically(bounds, count);
			for (int i = 0; i < count; i++) {
				ViewInfo.Weeks[i].Bounds = rects[i];
				ViewInfo.Weeks[i].CalcLayout(ViewInfo.GInfo);
			}
		}
		/// <summary>
		/// This layout produces no resource or week-day web headers.
		/// </summary>
		public override void AddResourceWebHeader(Resource resource, TableRowCollection weekRows) {
		}
		public override void AddWeekDayWebHeaders(TableRowCollection weekRows) {
		}
	}
	/// <summary>
	/// Ungrouped month layout: the same week placement, but with a week-day header strip and one
	/// week per visible interval.
	/// </summary>
	public class MonthViewNoneLayoutCalc : WeekViewNoneLayoutCalc {
		public MonthViewNoneLayoutCalc(MonthViewInfo viewInfo)
			: base(viewInfo) {
		}
		#region Properties
		public new MonthViewInfo ViewInfo { get { return (MonthViewInfo)base.ViewInfo; } }
		/// <summary>
		/// One row per visible interval, so ViewInfo.Weeks must hold at least this many entries.
		/// </summary>
		protected override int WeekCount { get { return ViewInfo.VisibleIntervals.Count; } }
		#endregion

		public override void CreateHeaders(ref Rectangle bounds) {
			ViewInfo.UpperLeftCorner.Bounds = Rectangle.Empty;
			// The week-day header is cut from the top, and the rest is left for CalcWeeksLayout.
			CreateWeekDaysHeaders(ref bounds);
		}
		public override void AddWeekDayWebHeaders(TableRowCollection weekRows) {
			// Day names are inserted above the first row, starting from its first cell, because no
			// leading resource cell is added in this layout.
			AddWeekDayWebHeaders(0, 0, weekRows);
		}
	}
	#region WeekViewDateLayoutCalc
	/// <summary>
	/// Layout with resources stacked vertically and a header column on the left. Each resource's
	/// band holds its weeks stacked from top to bottom.
	/// </summary>
	public class WeekViewDateLayoutCalc : WeekViewLayoutCalc {
		public WeekViewDateLayoutCalc(WeekViewInfo viewInfo)
			: base(viewInfo) {
		}
		/// <summary>
		/// The order matters. The resource column is measured from the full bounds and cut from the
		/// left, so the week-day headers built next start to the right of that column.
		/// </summary>
		public override void CreateHeaders(ref Rectangle bounds) {
			CreateVerticalResourceHeaders(ref bounds);
			CreateWeekDaysHeaders(ref bounds);
		}
		/// <summary>
		/// Pixel corrections at the corner. The first week-day header grows one pixel to the left
		/// while the corner shrinks by one pixel, and the first resource header is pulled up by the
		/// painter's corner offset. CreateHeaders must have added at least one week-day header and
		/// one resource header first.
		/// </summary>
		public override void AdjustHeaders() {
			SchedulerHeader header = ViewInfo.WeekDaysHeaders[0].Headers[0];
			Rectangle bounds = header.Bounds;
			bounds.X -= 1;
			bounds.Width += 1;
			header.Bounds = bounds;
			header = ViewInfo.UpperLeftCorner;
			bounds = header.Bounds;
			bounds.Width -= 1;
			header.Bounds = bounds;
			int cornerOffset = View.Painter.VerticalHeaderPainter.CornerOffset;
			header = ViewInfo.ResourceHeaders[0].Headers[0];
			bounds = header.Bounds;
			bounds.Y -= cornerOffset;
			bounds.Height += cornerOffset;
			header.Bounds = bounds;
		}
		/// <summary>
		/// Builds the left header column. Its width is the resources header height, and a corner of
		/// that width and of the week-day header height sits above it. The column fills the rest of
		/// the height, and the horizontal separators between resources get the full bounds width so
		/// that they cross the week area too. Finally the column is cut from the left of bounds.
		/// </summary>
		void CreateVerticalResourceHeaders(ref Rectangle bounds) {
			int verticalIntervalHeaderWidth = GetResourcesHeaderHeight();
			int headerHeight = GetWeekDaysHeaderHeight();
			Rectangle upperLeftCornerBounds = new Rectangle(bounds.X, bounds.Y, verticalIntervalHeaderWidth, headerHeight);
			ViewInfo.UpperLeftCorner.Bounds = upperLeftCornerBounds;
			Rectangle headersBounds = new Rectangle(bounds.X, bounds.Y + headerHeight, verticalIntervalHeaderWidth, bounds.Height - headerHeight);
			CompositeHeader header = CreateVerticalResourceHeader(headersBounds, bounds.Width, true);
			AdjustVerticalHeaderBorders(header, 0, 1);
			// The group separator container takes the column's bounds; CreateHorizontalSeparator
			// adds the individual separators to it.
			ViewInfo.GroupSeparators.Bounds = headersBounds;
			ViewInfo.ResourceHeaders.Add(header);
			bounds = RectUtils.CutFromLeft(bounds, verticalIntervalHeaderWidth);
		}
		/// <summary>
		/// The horizontal group separator height is the height of the minimum bounds that the group
		/// separator painter reports for a new separator. A height of zero or less makes the
		/// resource headers draw their own separators instead.
		/// </summary>
		int CalcHorizontalGroupSeparatorHeight() {
			GroupSeparatorHorizontal separator = new GroupSeparatorHorizontal(View, View.Painter.VerticalHeaderPainter, ViewInfo.PaintAppearance);
			separator.Cache = ViewInfo.GInfo.Cache;
			Rectangle separatorBounds = View.Painter.GroupSeparatorPainter.CalcGroupSeparatorMinBounds(View, separator);
			return separatorBounds.Height;
		}
		/// <summary>
		/// The header's bounds must be set before the vertical layout, which splits them among the
		/// resources.
		/// </summary>
		CompositeHeader CreateVerticalResourceHeader(Rectangle bounds, int separatorWidth, bool reverseOrder) {
			CompositeHeader header = new CompositeHeader(View, View.Painter.CompositeHeaderPainter, ViewInfo.PaintAppearance);
			header.Bounds = bounds;
			Size separatorSize = new Size(separatorWidth, CalcHorizontalGroupSeparatorHeight());
			CalcResourceHeaderVerticalLayout(header, separatorSize);
			return header;
		}
		void CalcResourceHeaderVerticalLayout(CompositeHeader header, Size separatorSize) {
			SchedulerHeaderPainter painter = header.Painter.HeaderPainter;
			SchedulerHeaderCollection headers = CreateVerticalHeaders(SchedulerHeaderType.VerticalResource, Resources.Count, header.Bounds, separatorSize, painter.HeaderSeparatorWidth);
			CalcResourceHeaderLayout(header, headers, true);
		}
		/// <summary>
		/// Splits rect into count stacked headers, leaving a gap of one separator height between
		/// neighbours. Example: height 300, three headers and a 6 px separator shrink the height to
		/// 288, giving 96 px headers at Y 0, 102 and 204, with separators at Y 96 and 198. When the
		/// separator height is zero or less, no separators are created and each header after the
		/// first is marked to draw its own.
		/// </summary>
		SchedulerHeaderCollection CreateVerticalHeaders(SchedulerHeaderType type, int count, Rectangle rect, Size separatorSize, int headerSeparatorSize) {
			SchedulerHeaderCollection headers = new SchedulerHeaderCollection();
			rect.Height -= (count - 1) * separatorSize.Height;
			Rectangle[] bounds = RectUtils.SplitVertically(rect, count);
			for (int i = 0; i < count; i++) {
				SchedulerHeader header = SchedulerHeader.CreateInstance(type, View, View.Painter.VerticalHeaderPainter, ViewInfo.PaintAppearance);
				header.Cache = ViewInfo.GInfo.Cache;
				header.LeftBorder = true;
				header.RightBorder = true;
				header.TopBorder = false;
				header.BottomBorder = false;
				Rectangle b = bounds[i];
				// Shifting header i down by i separator heights makes room for the i separators
				// above it.
				b.Y += i * separatorSize.Height;
				header.HasSeparator = i > 0 && separatorSize.Height <= 0;
				header.Bounds = b;
				headers.Add(header);
				if (separatorSize.Height > 0 && i > 0)
					CreateHorizontalSeparator(b, separatorSize);
			}
			return headers;
		}
		void CreateHorizontalSeparator(Rectangle r, Size size) {
			GroupSeparator separator = new GroupSeparatorHorizontal(View, View.Painter.VerticalHeaderPainter, ViewInfo.PaintAppearance);
			// The separator sits directly above the header it precedes: its top edge is moved up
			// from the header's top by the separator's own height.
			Rectangle bounds = new Rectangle(r.X, r.Y, size.Width, size.Height);
			Point offset = new Point(0, -size.Height);
			bounds.Offset(offset);
			separator.Bounds = bounds;
			ViewInfo.GroupSeparators.Headers.Add(separator);
		}
		/// <summary>
		/// In this layout a resource's weeks span the full width of bounds and the vertical extent
		/// of that resource's header.
		/// </summary>
		protected virtual Rectangle GetWeeksRectangle(Rectangle bounds, Rectangle hdrBounds) {
			return new Rectangle(bounds.X, hdrBounds.Y, bounds.Width, hdrBounds.Height);
		}
		/// <summary>
		/// Lays out each resource's weeks in the band beside its header. Weeks are stored
		/// consecutively per resource, so resource i uses indexes i*WeekCount through
		/// i*WeekCount+WeekCount-1; with five weeks, resource 1 gets weeks 5 to 9. This needs the
		/// resource headers from CreateHeaders and at least resourceCount*WeekCount weeks.
		/// </summary>
		public override void CalcWeeksLayout(Rectangle bounds) {
			SimpleWeekViewInfoCollection weeks = ViewInfo.Weeks;
			int resourceCount = Resources.Count;
			int weekCount = WeekCount;
			SchedulerHeaderCollection headers = ViewInfo.ResourceHeaders[0].Headers;
			int weekIndex = 0;
			for (int i = 0; i < resourceCount; i++) {
				SchedulerHeader header = headers[i];
				Rectangle hdrBounds = header.Bounds;
				Rectangle weekBounds = GetWeeksRectangle(bounds, hdrBounds);
				CalcWeeksLayoutForResource(weekBounds, weekIndex);
				weekIndex += weekCount;
			}
		}
		void CalcWeeksLayoutForResource(Rectangle bounds, int weekIndex) {
			SimpleWeekViewInfoCollection weeks = ViewInfo.Weeks;
			int weekCount = WeekCount;
			Rectangle[] rects = RectUtils.SplitVertically(bounds, weekCount);
			for (int j = 0; j < weekCount; j++) {
				weeks[weekIndex].Bounds = rects[j];
				weeks[weekIndex].CalcLayout(ViewInfo.GInfo);
				weekIndex++;
			}
		}
		public override void AddResourceWebHeader(Resource resource, TableRowCollection weekRows) {
			AddResourceWebVerticalHeader(resource, weekRows);
		}
		/// <summary>
		/// Day names start at cell 1, so the leading cell of the first row is skipped. The "+"
		/// placeholder then pads the new header row so that its columns line up with the row below.
		/// </summary>
		public override void AddWeekDayWebHeaders(TableRowCollection weekRows) {
			AddWeekDayWebHeaders(0, 1, weekRows);
			TableCell freeVerticalSpaceCell = new TableCell();
			freeVerticalSpaceCell.Text = "+";
			weekRows[0].Cells.AddAt(0, freeVerticalSpaceCell);
		}
	}
	#endregion
	#region MonthViewDateLayoutCalc
	/// <summary>
	/// Month variant of the stacked-resource layout; only the number of weeks per resource changes.
	/// </summary>
	public class MonthViewDateLayoutCalc : WeekViewDateLayoutCalc {
		public MonthViewDateLayoutCalc(MonthViewInfo viewInfo)
			: base(viewInfo) {
		}
		#region Properties
		public new MonthViewInfo ViewInfo { get { return (MonthViewInfo)base.ViewInfo; } }
		protected override int WeekCount { get { return ViewInfo.VisibleIntervals.Count; } }
		#endregion
	}
	#endregion
	#region WeekViewResourceLayoutCalc
	/// <summary>
	/// Layout with resources side by side under a horizontal header strip. Each resource's weeks
	/// fill the column under its header.
	/// </summary>
	public class WeekViewResourceLayoutCalc : WeekViewDateLayoutCalc {
		public WeekViewResourceLayoutCalc(WeekViewInfo viewInfo)
			: base(viewInfo) {
		}
		/// <summary>
		/// The corner corrections of the base class are turned off here, because this layout
		/// empties the corner and builds no vertical resource column.
		/// </summary>
		public override void AdjustHeaders() {
		}
		protected override bool ResourceHeadersSeprarators { get { return true; } }
		public override void CreateHeaders(ref Rectangle bounds) {
			ViewInfo.UpperLeftCorner.Bounds = Rectangle.Empty;
			CreateHorizontalResourceHeaders(ref bounds);
		}
		/// <summary>
		/// Builds a single strip of resource headers across the top of bounds and cuts it off. The
		/// full height of bounds is passed as the separator size so that the separators between
		/// resources can run down through the week area.
		/// </summary>
		protected void CreateHorizontalResourceHeaders(ref Rectangle bounds) {
			Rectangle headerBounds = bounds;
			headerBounds.Height = GetResourcesHeaderHeight();
			CompositeHeader header = CreateHorizontalResourceHeader(headerBounds, bounds.Height, ResourceHeadersSeprarators);
			AdjustHorizontalHeaderBorders(header, 0, 1);
			ViewInfo.ResourceHeaders.Add(header);
			bounds = RectUtils.CutFromTop(bounds, headerBounds.Height);
		}
		/// <summary>
		/// Each resource's weeks take that header's column. They extend upward by the painter's
		/// vertical offset, and the height grows by the same amount so the bottom edge stays where
		/// it was.
		/// </summary>
		protected override Rectangle GetWeeksRectangle(Rectangle bounds, Rectangle hdrBounds) {
			int deltaY = View.Painter.WeekRectangleVerticalOffset;
			return new Rectangle(hdrBounds.X, bounds.Y - deltaY, hdrBounds.Width, bounds.Height + deltaY);
		}
		/// <summary>
		/// Joins resource weeks side by side. The first resource's rows become the parent's rows.
		/// Each later resource adds a "vSep" cell to the first row spanning all current rows, then
		/// appends its cells to the matching parent rows, so the parent must already hold at least
		/// as many rows as weekRows.
		/// </summary>
		public override void AddWeekToParentTable(Table parent, TableRowCollection weekRows) {
			int weekCount = weekRows.Count;
			if (parent.Rows.Count == 0) {
				// Same as the base: the count is read once and the row at index 0 is taken on each
				// pass.
				for (int i = 0; i < weekCount; i++)
					parent.Rows.Add(weekRows[0]);
				return;
			}
			TableCell separator = new TableCell();
			separator.Text = "vSep";
			separator.RowSpan = parent.Rows.Count;
			parent.Rows[0].Cells.Add(separator);
			for (int i = 0; i < weekCount; i++) {
				int count = weekRows[i].Cells.Count;
				// The cell count is read once per row, and each pass adds whichever cell is
				// currently first.
				for (int j = 0; j < count; j++)
					parent.Rows[i].Cells.Add(weekRows[i].Cells[0]);
			}
		}
		public override void AddResourceWebHeader(Resource resource, TableRowCollection weekRows) {
			AddResourceWebHorizontalHeader(resource, weekRows);
		}
		/// <summary>
		/// No separator row is added, since resources are joined as columns instead.
		/// </summary>
		public override void AddWebSeparator(Table parent) {
		}
		public override void AddWeekDayWebHeaders(TableRowCollection weekRows) {
		}
	}
	#endregion
	/// <summary>
	/// Month variant of the side-by-side layout: each resource column also gets its own week-day
	/// header strip under its resource header.
	/// </summary>
	public class MonthViewResourceLayoutCalc : WeekViewResourceLayoutCalc {
		public MonthViewResourceLayoutCalc(MonthViewInfo viewInfo)
			: base(viewInfo) {
		}
		public new MonthViewInfo ViewInfo { get { return (MonthViewInfo)base.ViewInfo; } }
		protected override int WeekCount { get { return ViewInfo.VisibleIntervals.Count; } }
		/// <summary>
		/// After the resource strip is cut, the week-day strip is moved up by the painter's offset,
		/// so the two strips overlap by that many pixels. With an offset of 1 and a 20 px week-day
		/// height, bounds ends up 19 px below where the resource strip ended.
		/// </summary>
		public override void CreateHeaders(ref Rectangle bounds) {
			ViewInfo.UpperLeftCorner.Bounds = Rectangle.Empty;
			CreateHorizontalResourceHeaders(ref bounds);
			int vOffset = View.Painter.WeekDaysHeadersVerticalOffset;
			bounds.Y -= vOffset;
			bounds.Height += vOffset;
			CreateWeekDaysHeaders(ref bounds);
		}
		/// <summary>
		/// One week-day strip per visible resource, placed by the resource sub-header rectangles so
		/// that each lines up with its resource column.
		/// </summary>
		protected override int GetWeekHeadersCount() {
			return ViewInfo.VisibleResources.Count;
		}
		protected override Rectangle[] CalcWeekDaysHeadersRects(Rectangle bounds, int count) {
			return CalcResourceSubHeadersRects(bounds, count);
		}
		/// <summary>
		/// The order matters. The day-name row is inserted at the top first, then the resource
		/// caption row is inserted above it and takes its column span from the day-name row.
		/// </summary>
		public override void AddResourceWebHeader(Resource resource, TableRowCollection weekRows) {
			AddWeekDayWebHeaders(0, 0, weekRows);
			base.AddResourceWebHeader(resource, weekRows);
		}
		public override void AddWeekDayWebHeaders(TableRowCollection weekRows) {
		}
	}
	#region MonthViewPainterWindowsXP
	/// <summary>
	/// Windows XP style month painter. Its ten default appearances come from the flat helpers, and
	/// its header and separator painters are the XP ones.
	/// </summary>
	public class MonthViewPainterWindowsXP : MonthViewPainter {
		public MonthViewPainterWindowsXP(MonthView view)
			: base(view) {
		}
		#region GetDefaultAppearances
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			// Slots 0 to 4 hold header appearances, slots 5 to 8 hold cell header appearances and
			// slot 9 holds the appointment appearance. Each painter in this file fills the slots
			// in this same order.
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[1] = HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[2] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[3] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[4] = HeaderAppearanceFlatHelper.CreateSelectionAppearance(HorzAlignment.Far);
			defaultAppearances[5] = CellHeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[6] = CellHeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[7] = CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[8] = CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		#endregion
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderWindowsXPPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderWindowsXPPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorWindowsXPPainter(LookAndFeel);
		}
	}
	#endregion
	#region MonthViewPainterUltraFlat
	/// <summary>
	/// Ultra-flat style painter, with ultra-flat appearance helpers and painters and a one-pixel
	/// right border.
	/// </summary>
	public class MonthViewPainterUltraFlat : MonthViewPainter {
		public MonthViewPainterUltraFlat(MonthView view)
			: base(view) {
		}
		public override int RightBorderWidth { get { return 1; } }
		#region GetDefaultAppearances
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[1] = HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[2] = HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[3] = HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[4] = HeaderAppearanceUltraFlatHelper.CreateSelectionAppearance(HorzAlignment.Far);
			defaultAppearances[5] = CellHeaderAppearanceUltraFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[6] = CellHeaderAppearanceUltraFlatHelper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[7] = CellHeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[8] = CellHeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		#endregion
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderUltraFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderUltraFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorUltraFlatPainter(LookAndFeel);
		}
	}
	#endregion
	#region MonthViewPainterOffice2003
	/// <summary>
	/// Office 2003 style painter. As in the XP and ultra-flat painters, its week-day header painter
	/// is the plain horizontal one.
	/// </summary>
	public class MonthViewPainterOffice2003 : MonthViewPainter {
		public MonthViewPainterOffice2003(MonthView view)
			: base(view) {
		}
		#region GetDefaultAppearances
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceOffice2003Helper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[1] = HeaderAppearanceOffice2003Helper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[2] = HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			defaultAppearances[3] = HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[4] = HeaderAppearanceOffice2003Helper.CreateSelectionAppearance(HorzAlignment.Far);
			defaultAppearances[5] = CellHeaderAppearanceOffice2003Helper.CreateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[6] = CellHeaderAppearanceOffice2003Helper.CreateHeaderCaptionLineAppearance();
			defaultAppearances[7] = CellHeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far);
			defaultAppearances[8] = CellHeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionLineAppearance();
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		#endregion
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderOffice2003Painter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorOffice2003Painter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderOffice2003Painter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
	}
	#endregion
	#region MonthViewPainterSkin
	/// <summary>
	/// Skin-based painter derived from the flat painter. Its appearances are built with the current
	/// look and feel, and it also supplies skin painters for the more button, the appointments and
	/// the weeks.
	/// </summary>
	public class MonthViewPainterSkin : MonthViewPainterFlat {
		public MonthViewPainterSkin(MonthView view)
			: base(view) {
		}
		public override int RightBorderWidth { get { return 1; } }
		/// <summary>
		/// One-pixel offset that MonthViewResourceLayoutCalc.CreateHeaders reads to overlap the
		/// week-day strip with the resource strip.
		/// </summary>
		public override int WeekDaysHeadersVerticalOffset { get { return 1; } }
		#region GetDefaultAppearances
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			UserLookAndFeel lookAndFeel = LookAndFeel;
			AppearanceDefaultInfo[] defaultAppearances = new AppearanceDefaultInfo[10];
			defaultAppearances[0] = HeaderAppearanceSkinHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center, lookAndFeel);
			defaultAppearances[1] = HeaderAppearanceSkinHelper.CreateHeaderCaptionLineAppearance(lookAndFeel);
			defaultAppearances[2] = HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center, lookAndFeel);
			defaultAppearances[3] = HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionLineAppearance(lookAndFeel);
			defaultAppearances[4] = HeaderAppearanceSkinHelper.CreateSelectionAppearance(HorzAlignment.Far, lookAndFeel);
			// The cell header caption uses the month-specific skin helper.
			defaultAppearances[5] = CellHeaderAppearanceSkinHelper.CreateHeaderCaptionAppearanceMonth(HorzAlignment.Far, lookAndFeel);
			defaultAppearances[6] = CellHeaderAppearanceSkinHelper.CreateHeaderCaptionLineAppearance(lookAndFeel);
			defaultAppearances[7] = CellHeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far, lookAndFeel);
			defaultAppearances[8] = CellHeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionLineAppearance(lookAndFeel);
			defaultAppearances[9] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return defaultAppearances;
		}
		#endregion
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderSkinPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderSkinPainter(LookAndFeel);
		}
		protected override MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreButtonSkinPainter(LookAndFeel);
		}
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new WeekViewAppointmentSkinPainter(View.Control);
		}
		protected override WeekPainter CreateWeekPainter() {
			return new WeekSkinPainter(LookAndFeel);
		}
	}
	#endregion
}
