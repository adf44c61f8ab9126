// Stand-in for the outside DevExpress.XtraEditors.Drawing.DateEditPainter: draws a DateControl's month blocks with GDI+, each day's text through an overridable hook.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing {
	#region DateEditPainter
	public class DateEditPainter {
		DateControl control;
		AppearanceObject dayAppearance, inactiveAppearance, selectedAppearance, headerAppearance, weekAppearance;
		public DateEditPainter(DateControl control) {
			this.control = control;
			dayAppearance = CreateAppearance(control.ForeColor, control.BackColor);
			inactiveAppearance = CreateAppearance(SystemColors.GrayText, control.BackColor);
			selectedAppearance = CreateAppearance(SystemColors.HighlightText, SystemColors.Highlight);
			headerAppearance = CreateAppearance(SystemColors.ControlText, SystemColors.Control);
			weekAppearance = CreateAppearance(SystemColors.GrayText, control.BackColor);
		}
		AppearanceObject CreateAppearance(Color foreColor, Color backColor) {
			AppearanceObject appearance = new AppearanceObject();
			appearance.ForeColor = foreColor;
			appearance.BackColor = backColor;
			appearance.Font = control.Font;
			appearance.TextOptions.HAlignment = HorzAlignment.Center;
			appearance.TextOptions.VAlignment = VertAlignment.Center;
			return appearance;
		}
		public DateControl Control { get { return control; } }
		public virtual void Draw(GraphicsCache cache, DateEditInfoArgs info) {
			cache.FillRectangle(cache.GetSolidBrush(control.BackColor), info.Bounds);
			foreach(CalendarObjectViewInfo calendar in info.Calendars)
				DrawCalendar(cache, info, calendar);
			if(!info.TodayButtonBounds.IsEmpty)
				DrawTodayButton(cache, info);
		}
		protected virtual void DrawCalendar(GraphicsCache cache, DateEditInfoArgs info, CalendarObjectViewInfo calendar) {
			DrawHeader(cache, calendar);
			DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
			Rectangle names = calendar.DayNamesBounds;
			int cellWidth = names.Width / 7;
			for(int i = 0; i < 7; i++) {
				DayOfWeek day = (DayOfWeek)(((int)info.FirstDayOfWeek + i) % 7);
				headerAppearance.DrawString(cache, format.ShortestDayNames[(int)day], new Rectangle(names.X + i * cellWidth, names.Y, cellWidth, names.Height), dayAppearance.GetForeBrush(cache));
			}
			cache.DrawLine(cache.GetPen(SystemColors.ControlDark), new Point(names.X, names.Bottom), new Point(names.Right, names.Bottom));
			foreach(WeekNumberInfo week in calendar.WeekNumbers)
				weekAppearance.DrawString(cache, week.Text, week.Bounds);
			foreach(DayNumberCellInfo cell in calendar.DayCells)
				DrawDayCell(cache, cell);
		}
		protected virtual void DrawHeader(GraphicsCache cache, CalendarObjectViewInfo calendar) {
			headerAppearance.FillRectangle(cache, calendar.HeaderBounds);
			headerAppearance.DrawString(cache, calendar.Month.ToString("MMMM yyyy"), calendar.HeaderBounds);
			if(!calendar.LeftArrowBounds.IsEmpty)
				DrawArrow(cache, calendar.LeftArrowBounds, true);
			if(!calendar.RightArrowBounds.IsEmpty)
				DrawArrow(cache, calendar.RightArrowBounds, false);
		}
		void DrawArrow(GraphicsCache cache, Rectangle r, bool left) {
			int size = Math.Max(2, r.Height / 4);
			Point center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
			Point[] points = left
				? new Point[] { new Point(center.X - size / 2, center.Y), new Point(center.X + size / 2, center.Y - size), new Point(center.X + size / 2, center.Y + size) }
				: new Point[] { new Point(center.X + size / 2, center.Y), new Point(center.X - size / 2, center.Y - size), new Point(center.X - size / 2, center.Y + size) };
			cache.Paint.FillPolygon(cache.Graphics, cache.GetSolidBrush(SystemColors.ControlText), points);
		}
		protected virtual void DrawDayCell(GraphicsCache cache, DayNumberCellInfo cell) {
			cell.Cache = cache;
			cell.Appearance = cell.Selected ? selectedAppearance : (cell.IsActive ? dayAppearance : inactiveAppearance);
			if(cell.Selected)
				cell.Appearance.FillRectangle(cache, cell.Bounds);
			if(cell.Today)
				cache.DrawRectangle(cache.GetPen(Color.Red), new Rectangle(cell.Bounds.X, cell.Bounds.Y, cell.Bounds.Width - 1, cell.Bounds.Height - 1));
			DrawDayCellText(cell, cell.Appearance.GetForeBrush(cache));
		}
		protected virtual void DrawDayCellText(DayNumberCellInfo cell, Brush brush) {
			cell.Appearance.DrawString(cell.Cache, cell.Text, cell.TextBounds, brush);
		}
		protected virtual void DrawTodayButton(GraphicsCache cache, DateEditInfoArgs info) {
			Rectangle r = info.TodayButtonBounds;
			ControlPaint.DrawButton(cache.Graphics, r, ButtonState.Normal);
			headerAppearance.DrawString(cache, control.TodayButtonText, r);
		}
	}
	#endregion
}
