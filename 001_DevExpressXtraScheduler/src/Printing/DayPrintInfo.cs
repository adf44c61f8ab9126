/*
 * Lays out a day view for printing. CalculateCore first counts the extended rows, which hold
 * appointments lying outside the printed time window. It then picks a time slot whose rows,
 * together with those extended rows and the all-day area, fit the page height. After that it
 * builds the columns, the time rows, the extended rows and cells, and the rulers, and finally
 * stretches each column up over the all-day area. The fields timeScale, InfoPrintTime, RowHeight
 * and extendedRowCount are shared across these steps, so the order matters: the fit tests read
 * ExtendedRowCount, and CalcRowCount reads the rounded InfoPrintTime. Colors and fonts come from
 * the print style and its color converter.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Printing
{
	#region DayPrintInfo
	public class DayPrintInfo : DayViewInfo, IPrintCollectionElement
	{
		/// <summary>
		/// The minimum number of extended rows, reserved even when fewer appointments fall outside
		/// the print time.
		/// </summary>
		const int DefaultExtendedRowCount = 3;
		DayIntervalCollection printIntervals;
		DayViewRowCollection extendedRows;
		DayViewRowCollection extendedRulerRows;
		DayViewCellCollection extendedCells;
		Rectangle extDataBounds;
		TimeSpan timeScale;
		int extendedRowCount = 0;
		TimeOfDayInterval infoPrintTime;
		public DayPrintInfo(DayPrintView view) : base(view) 
		{
			this.printIntervals = new DayIntervalCollection();
			this.extendedRows = new DayViewRowCollection();
			this.extendedRulerRows = new DayViewRowCollection();
			this.extendedCells = new DayViewCellCollection();
			TimeSlotCollection timeScaleList = new TimeSlotCollection();
			// Starts with the first default time slot until CalcDataBoundsAndTimeScale or
			// CalcRowCount picks another one.
			timeScaleList.LoadDefaults();
			this.timeScale = timeScaleList[0].Value;
		}
		/// <summary>
		/// On first read this falls back to View.PrintTime. CalcDataBoundsAndTimeScale overwrites
		/// it with the print time rounded to the chosen scale.
		/// </summary>
		protected TimeOfDayInterval InfoPrintTime { 
			get {
				if (this.infoPrintTime == null)
					this.infoPrintTime = View.PrintTime;
				return this.infoPrintTime; 
			}
			set { this.infoPrintTime = value; }
		}
		public TimeOfDayInterval ViewPrintTime { get { return View.PrintTime; } }
		public DailyPrintStyle PrintStyle { get { return View.PrintStyle; } }
		public PrintColorConverter ColorConverter { get { return PrintStyle.ColorConverter; } }
		public override TimeIntervalCollection VisibleIntervals { get { return this.printIntervals; } }
		public override bool ShowAllDayArea { get { return true; } }
		public override TimeSpan TimeScale { get { return this.timeScale; } }
		public Rectangle ExtendedDataBounds { 
			get { return this.extDataBounds; }
			set { this.extDataBounds = value; }
		}
		public DayViewRowCollection ExtendedRows { get { return this.extendedRows; } }
		public DayViewRowCollection ExtendedRulerRows { get { return this.extendedRulerRows; } }
		protected int ExtendedRowCount { get { return this.extendedRowCount; } }
		public DayViewCellCollection ExtendedCells { get { return this.extendedCells; } }
		public new DayPrintView View { get { return (DayPrintView)base.View; } }
		/// <summary>
		/// Without resources, DayPrintLayoutCalc is told whether more than one day is printed. With
		/// resources, the view's GroupType selects date or resource grouping.
		/// </summary>
		protected override DayViewLayoutCalc CreateLayoutCalculator() {
			if (!CanShowResources)
				return new DayPrintLayoutCalc(this, View.DayCount != 1);
			if (View.GroupType == SchedulerGroupType.Date)
				return new DayViewDateLayoutCalc(this);
			return new DayViewResourceLayoutCalc(this);
		}
		public override void Dispose() {
			this.extendedRows.Clear();
			base.Dispose();
		}
		protected internal override Color[] GetColors(Resource resource) {
			// Works on a clone so the base array is left unchanged. Entries 0-3 are converted as
			// cell border colors and entries 4-5 as cell back colors.
			Color[] result = (Color[])base.GetColors(resource).Clone();
			result[0] = ColorConverter.ConvertCellBorderColor(result[0]);
			result[1] = ColorConverter.ConvertCellBorderColor(result[1]);
			result[2] = ColorConverter.ConvertCellBorderColor(result[2]);
			result[3] = ColorConverter.ConvertCellBorderColor(result[3]);
			result[4] = ColorConverter.ConvertCellBackColor(result[4]);
			result[5] = ColorConverter.ConvertCellBackColor(result[5]);
			return result;
		}
		protected override void UpdatePaintAppearanceColor(GraphicsInfo gInfo) {
			ColorConverter.ConvertAllDayAreaAppearance(PaintAppearance.AllDayArea);
			ColorConverter.ConvertAllDayAreaSeparatorAppearance(PaintAppearance.AllDayAreaSeparator);
			ColorConverter.ConvertTimeRulerAppearance(PaintAppearance.TimeRuler);
			ColorConverter.ConvertTimeRulerHourLineAppearance(PaintAppearance.TimeRulerHourLine);
			ColorConverter.ConvertTimeRulerLineAppearance(PaintAppearance.TimeRulerLine);
			ColorConverter.ConvertAppointmentAppearance(PaintAppearance.Appointment);
			ColorConverter.ConvertHeaderCaptionAppearance(PaintAppearance.HeaderCaption);
			ColorConverter.ConvertHeaderCaptionLineAppearance(PaintAppearance.HeaderCaptionLine);
			// Each appearance gets its own clone of the print style's fonts.
			PaintAppearance.TimeRuler.Font = (Font)PrintStyle.HeadingsFont.Clone();
			PaintAppearance.Appointment.Font = (Font)PrintStyle.AppointmentFont.Clone();
		}
		/// <summary>
		/// Rounds the start down and the end up to multiples of scale, so the duration is always a
		/// whole number of slots. Example: 8:10-17:20 with a 30-minute scale gives 8:00-17:30.
		/// </summary>
		TimeOfDayInterval RoundTimeInterval(TimeOfDayInterval interval, TimeSpan scale) {
			TimeSpan start = new TimeSpan(interval.Start.Ticks - interval.Start.Ticks % scale.Ticks);
			TimeSpan end = new TimeSpan(interval.End.Ticks % scale.Ticks != 0 ? 
				interval.End.Ticks + scale.Ticks - interval.End.Ticks % scale.Ticks : interval.End.Ticks);
			return new TimeOfDayInterval(start, end);
		}
		Rectangle CalcDataBoundsAndTimeScale() {
			TimeSlotCollection timeScaleList = new TimeSlotCollection();
			timeScaleList.LoadDefaults();
			int timeScaleListCount = timeScaleList.Count;
			int allDayAreaWidth = 0;
			Rectangle bnd = Bounds;
			// Tries the default slots from the last to the first and stops at the first one that
			// fits. If none fits, the loop ends at index 0 with that slot and its layout left in
			// place.
			for (int i = timeScaleListCount - 1; i >= 0; i--) {
				this.timeScale = timeScaleList[i].Value;
				InfoPrintTime = RoundTimeInterval(ViewPrintTime, this.timeScale);
				long number = InfoPrintTime.Duration.Ticks % this.timeScale.Ticks;
				if (number == 0) {
					long rows = InfoPrintTime.Duration.Ticks / this.timeScale.Ticks;
					bnd = Bounds;
					// The rulers, headers and columns are rebuilt for each candidate, because the
					// ruler width and header height can change with the scale and they decide the
					// remaining bnd.
					CreateRulersInfo(ref bnd, false);
					RowHeight = CalcRowHeight();
					InitResourceColumnsMap();
					Columns.Clear();
					DaysHeaders.Clear();
					ResourceHeaders.Clear();
					GroupSeparators.Headers.Clear();
					LayoutCalculator.CreateHeaders(ref bnd);
					LayoutCalculator.CreateColumns(bnd);
					allDayAreaWidth = CalcAllDayAreaHeight();
					// Example: 8:00-17:00 at 60 minutes gives 9 rows. With 3 extended rows, a
					// RowHeight of 20 and an all-day area of 40, the candidate fits if 12*20 + 40
					// = 280 <= bnd.Height.
					if (RowHeight * (rows + ExtendedRowCount) + allDayAreaWidth <= bnd.Height)
						break;
				}
			}
			return bnd;
		}
		/// <summary>
		/// The all-day bounds are set before the rows are computed. CalcRowsInfo creates the
		/// extended rows that CreateExCells indexes, so it must run before the cell loop.
		/// extendedCells is cleared once, and then each column appends its own cells.
		/// </summary>
		void CreateColumns(Rectangle allDayAreaBounds, Rectangle rowsRect) {
			int columnsCount = Columns.Count;
			for (int i = 0; i < columnsCount; i++) {
				Columns[i].AllDayAreaBounds = 
					new Rectangle(Columns[i].Bounds.Left, allDayAreaBounds.Top, Columns[i].Bounds.Width, allDayAreaBounds.Height);
			}
			CalcRowsInfo(rowsRect);
			CalcColumnsLayout(allDayAreaBounds.Height);
			this.extendedCells.Clear();
			for (int i = 0; i < columnsCount; i++) {
				Columns[i].CreateCells();
				CreateExCells(Columns[i]);
			}
		}
		void CreateRulers(Rectangle allDayAreaBounds, int rulerWidth) {
			Rectangle rulerRect = new Rectangle(Bounds.X, Bounds.Y, rulerWidth, DataBounds.Height + allDayAreaBounds.Height + allDayAreaBounds.Y - Bounds.Y);
			CreateRulersInfo(ref rulerRect, true);
			CalcRulersLayout();
		}
		protected override void CalculateCore() {
			DaysHeaders.Clear();
			Columns.Clear();
			InitResourceColumnsMap();
			CalcExtendedRowCount();
			Rectangle bnd = CalcDataBoundsAndTimeScale();
			// The rulers sit to the left of the data area, so its X offset from Bounds is the
			// ruler width.
			int rulerWidth = bnd.X - Bounds.X;
			int allDayAreaWidth = CalcAllDayAreaHeight();
			// colAreaRect is the top all-day strip of bnd, and rowsRect is everything below it.
			Rectangle colAreaRect = RectUtils.CutFromBottom(bnd, bnd.Height - allDayAreaWidth);
			Rectangle rowsRect = RectUtils.CutFromTop(bnd, allDayAreaWidth);
			CreateColumns(colAreaRect, rowsRect);
			CreateRulers(colAreaRect, rulerWidth);
			int columnCount, i;
			// Each column is extended upward by the all-day height so that it covers both the
			// all-day area and the time rows. The column layout is then recalculated for the new
			// bounds.
			for (columnCount = Columns.Count, i = 0; i < columnCount; i++) {
				DayViewColumn column = Columns[i];
				Rectangle rect = new Rectangle(column.Bounds.Left, DataBounds.Y, column.Bounds.Width, DataBounds.Height);
				rect.Offset(0, -colAreaRect.Height);
				rect.Height += colAreaRect.Height;
				column.Bounds = rect;
			}
			CalcColumnsLayout(allDayAreaWidth);
		}
		/// <summary>
		/// Adds one cell per appointment outside the printed time on the column's date, putting the
		/// n-th one in extended row n and insetting it by 2 pixels. ExtendedRows holds
		/// ExtendedRowCount rows, which CalcExtendedRowCount sets to the largest such count over
		/// the days and resources it checks.
		/// </summary>
		void CreateExCells(DayViewColumn column)
		{
			DateTime date = column.Interval.Start.Date;
			AppointmentBaseCollection appts = SelectInvisibleAppointments(date, column.Resource);
			int exCellCount = appts.Count;
			int exRowsCount = 0;
			for(int i = 0; i < exCellCount; i++) 
			{
				DayViewCell cell = new DayViewCellEx(column, Drawing.AppointmentViewInfo.GetDisplayPartialText(appts[i], date));
				Rectangle bnd = ExtendedRows[exRowsCount].Bounds;
				bnd.X = column.Bounds.Left;
				bnd.Width = column.Bounds.Width;
				bnd.Inflate(-2, -2);
				cell.Bounds = bnd;
				this.extendedCells.Add(cell);
				exRowsCount++;
			}
		}
		/// <summary>
		/// The result is at least DefaultExtendedRowCount, raised to the most appointments outside
		/// the print time on any printed day. When grouping is on, the count is taken per visible
		/// resource.
		/// </summary>
		void CalcExtendedRowCount() {
			int resourceCount = VisibleResources.Count;
			this.extendedRowCount = DayPrintInfo.DefaultExtendedRowCount;
			for (int dayCount = View.DayCount, i = 0; i < dayCount; i++) {
				DateTime date = View.VisibleIntervals[i].Start.Date;
				if (View.GroupType == SchedulerGroupType.None) {
					AppointmentBaseCollection appts = SelectInvisibleAppointments(date, Resource.Empty);
					this.extendedRowCount = Math.Max(appts.Count, this.extendedRowCount);
				}
				else {
					for (int j = 0; j < resourceCount; j++) {
						AppointmentBaseCollection appts = SelectInvisibleAppointments(date, VisibleResources[j]);
						this.extendedRowCount = Math.Max(appts.Count, this.extendedRowCount);
					}
				}
			}
		}
		/// <summary>
		/// Keeps only appointments that touch the given day but fall outside the print window.
		/// Example: with a print time of 8:00-17:00, an appointment from 6:00 to 7:00 that day is
		/// kept, while one from 16:00 to 18:00 is removed.
		/// </summary>
		AppointmentBaseCollection SelectInvisibleAppointments(DateTime date, Resource resource) {
			TimeInterval fullDayInterval = new TimeInterval(date, DateTimeHelper.DaySpan);
			AppointmentBaseCollection result = new AppointmentBaseCollection();
			result = View.GetVisibleAppointments();
			TimeInterval realPrintInterval = new TimeInterval(date + ViewPrintTime.Start, ViewPrintTime.Duration);
			int count = result.Count;
			for (int i = count - 1; i >= 0; i--) {
				Appointment apt = result[i];
				// For a specific resource, appointments assigned to another resource are dropped.
				// Appointments whose ResourceId is Resource.Empty's Id are kept for every
				// resource.
				if ((object)resource != (object)Resource.Empty && apt.ResourceId != Resource.Empty.Id && apt.ResourceId != resource.Id) {
					result.RemoveAt(i);
					continue;
				}
				// A non-zero appointment counts only if it overlaps the day beyond a shared
				// boundary. A zero-length appointment also counts when it sits exactly on the
				// day's boundary. In both cases it is removed if it lies strictly inside the print
				// window.
				if (apt.Interval.Duration != TimeSpan.Zero) {
					if (apt.Interval.IntersectsWithExcludingBounds(fullDayInterval)) {
						if (apt.Interval.IntersectsWithExcludingBounds(realPrintInterval))
							result.RemoveAt(i);
					}
					else
						result.RemoveAt(i);
				}
				else if (apt.Interval.IntersectsWith(fullDayInterval)) {
					if (apt.Interval.IntersectsWithExcludingBounds(realPrintInterval))
						result.RemoveAt(i);
				}
				else
					result.RemoveAt(i);
			}
			return result;
		}
		protected override void CalcRowsInfo(Rectangle bounds) {
			VisibleRows.Clear();
			Rows.Clear();
			ExtendedRows.Clear();
			ExtendedRulerRows.Clear();
			int boundsHeight = bounds.Height;
			int rowCount = CalcRowCount(boundsHeight);
			// Row height is the height divided by the time rows plus the extended rows. Example:
			// 300 pixels for 12 + 3 rows gives 20. Any remainder from the integer division goes to
			// the extended area.
			RowHeight = boundsHeight / (rowCount + ExtendedRowCount);
			DataBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, RowHeight * rowCount);
			// The extended area starts at Bounds.X, so it also spans the ruler column.
			ExtendedDataBounds = new Rectangle(Bounds.X, DataBounds.Bottom, bounds.Right - Bounds.X, boundsHeight - DataBounds.Height);
			CreateRows(this.timeScale, rowCount);
			CreateExtendedRows(bounds.X);
		}
		void CreateRows(TimeSpan timeScale, int rowCount) {
			// Each row covers one timeScale step, starting at the rounded print start.
			TimeSpan time = InfoPrintTime.Start;
			Rectangle[] rects = RectUtils.SplitVertically(DataBounds, rowCount);
			for (int j = 0; j < rowCount; j++) {
				TimeOfDayInterval interval = new TimeOfDayInterval(time, time + timeScale);
				DayViewRow row = new DayViewRow(interval);
				row.Bounds = rects[j];
				VisibleRows.Add(row);
				Rows.Add(row);
				time = time.Add(timeScale);
			}
		}
		void CreateExtendedRows(int firstColumnWidth) {
			// The extended area is split into an info part aligned with the first column and a
			// ruler part to its left. Each part is divided into ExtendedRowCount rows of equal
			// height.
			Rectangle infoRect = new Rectangle(Columns[0].Bounds.X, ExtendedDataBounds.Y, 
				ExtendedDataBounds.Right - Columns[0].Bounds.X, ExtendedDataBounds.Height);
			Rectangle rulerRect = new Rectangle(ExtendedDataBounds.X, ExtendedDataBounds.Y, infoRect.X - ExtendedDataBounds.X, ExtendedDataBounds.Height);
			Rectangle[] infoRows = RectUtils.SplitVertically(infoRect, ExtendedRowCount);
			Rectangle[] rulerRows = RectUtils.SplitVertically(rulerRect, ExtendedRowCount);
			for (int i = 0; i < ExtendedRowCount; i++) {
				DayViewRow infoRow = new DayViewRow(TimeOfDayInterval.Empty);
				infoRow.Bounds = infoRows[i];
				ExtendedRows.Add(infoRow);
				DayViewRow rulerRow = new DayViewRow(TimeOfDayInterval.Empty);
				rulerRow.Bounds = rulerRows[i];
				ExtendedRulerRows.Add(rulerRow);
			}
		}
		/// <summary>
		/// The view's own TimeSlots are tried first, then the defaults. The result is 0 if neither
		/// gives a scale that divides the print time and fits.
		/// </summary>
		int CalcRowCount(int maxHeight) {
			int retVal = CalcRowCount(maxHeight, View.TimeSlots);
			if (retVal != 0) return retVal;
			TimeSlotCollection timeScaleList = new TimeSlotCollection();
			timeScaleList.LoadDefaults();
			return CalcRowCount(maxHeight, timeScaleList);
		}
		/// <summary>
		/// As a side effect, this sets timeScale to the chosen slot. The fit test uses the current
		/// RowHeight, so RowHeight must already be set.
		/// </summary>
		int CalcRowCount(int maxHeight, TimeSlotCollection timeSlots) {
			for (int i = timeSlots.Count - 1; i >= 0; i--) {
				TimeSpan scale = timeSlots[i].Value;
				long maxHour = InfoPrintTime.Duration.Ticks / scale.Ticks;
				long restHeight = InfoPrintTime.Duration.Ticks % scale.Ticks;
				if (restHeight == 0 && RowHeight * (maxHour + ExtendedRowCount) <= maxHeight) {
					this.timeScale = scale;
					return Convert.ToInt32(maxHour);
				}
			}
			return 0;
		}
		#region IPrintCollectionElement Members
		public ObjectPainter CreatePainter(SchedulerPrinter printer) {
			DayPrintPainter printPainter = (DayPrintPainter)View.Painter;
			return printPainter;
		}
		#endregion
		/// <summary>
		/// Duration is never shown. A multi-day appointment gets only the base flags without
		/// Duration. Any other appointment also shows its start and end times when it begins before
		/// or ends after the print window, or when its start time of day is later than its end time
		/// of day.
		/// </summary>
		protected internal override TimeShowing GetTimeShowing(Appointment apt) {
			TimeShowing showing = base.GetTimeShowing(apt);
			showing = showing & ~TimeShowing.Duration;
			if (apt.SeveralDays)
				return showing;
			if (apt.Start.TimeOfDay < ViewPrintTime.Start || apt.End.TimeOfDay > ViewPrintTime.End || apt.Start.TimeOfDay > apt.End.TimeOfDay) {
				showing |= TimeShowing.StartTime;
				showing |= TimeShowing.EndTime;
			}
			return showing;
		}
	}
	#endregion
}
