/*
 * Adapts the month layout for printing. Colors and fonts are converted or taken from the monthly
 * print style. The painter is reused after being sized to the printer page. With one month per
 * page, cells outside the printed month are hidden. Unless the layout is one page,
 * appointment bars are broken at Thursday cells.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region MonthPrintInfo
	public class MonthPrintInfo : MonthViewInfo, IPrintCollectionElement {
		public MonthPrintInfo(MonthPrintView view)
			:
			base(view) {
		}
		public PrintColorConverter ColorConverter { get { return PrintStyle.ColorConverter; } }
		public new MonthPrintView View { get { return (MonthPrintView)base.View; } }
		public MonthlyPrintStyle PrintStyle { get { return View.PrintStyle; } }
		public ObjectPainter CreatePainter(SchedulerPrinter printer) {
			MonthPrintPainter painter = (MonthPrintPainter)View.Painter;
			// The view's own painter is sized to the printer page before it is returned.
			painter.Initialize(printer.PageSize);
			return painter;
		}
		protected internal override Color[] GetColors(Resource resource) {
			// The base colors are cloned so the base array stays unchanged. The first four entries
			// go through the month cell-border conversion and the next two through the cell
			// back-color conversion, so the array needs at least six entries.
			Color[] colors = (Color[])base.GetColors(resource).Clone();
			colors[0] = this.ColorConverter.ConvertCellBorderMonthColor(colors[0]);
			colors[1] = this.ColorConverter.ConvertCellBorderMonthColor(colors[1]);
			colors[2] = this.ColorConverter.ConvertCellBorderMonthColor(colors[2]);
			colors[3] = this.ColorConverter.ConvertCellBorderMonthColor(colors[3]);
			colors[4] = this.ColorConverter.ConvertCellBackColor(colors[4]);
			colors[5] = this.ColorConverter.ConvertCellBackColor(colors[5]);
			return colors;
		}
		protected override void UpdatePaintAppearanceColor(GraphicsInfo gInfo) {
			this.ColorConverter.ConvertAppointmentAppearance(this.PaintAppearance.Appointment);
			this.ColorConverter.ConvertHeaderCaptionAppearance(this.PaintAppearance.HeaderCaption);
			this.ColorConverter.ConvertHeaderCaptionLineAppearance(this.PaintAppearance.HeaderCaptionLine);
			this.ColorConverter.ConvertCellHeaderCaptionAppearance(this.PaintAppearance.CellHeaderCaption);
			this.ColorConverter.ConvertCellHeaderCaptionLineAppearance(this.PaintAppearance.CellHeaderCaptionLine);
			// Each font is cloned from the print style, so the appearances do not share Font
			// instances with the style or with each other.
			this.PaintAppearance.HeaderCaption.Font = (Font)this.PrintStyle.HeadingsFont.Clone();
			this.PaintAppearance.CellHeaderCaption.Font = (Font)this.PrintStyle.HeadingsFont.Clone();
			this.PaintAppearance.Appointment.Font = (Font)this.PrintStyle.AppointmentFont.Clone();
		}
		protected internal override bool ShouldHideContent(MonthViewCell info) {
			if (View.PrintStyle.OneMonthPerPage) {
				int month = info.Interval.Start.Month;
				int currentMonth = View.StartDate.Month;
				// Printing March with one month per page, a cell starting on 28 February has month
				// 2, which differs from StartDate's month 3, so its content is hidden.
				return month != currentMonth;
			}
			return false;
		}
		protected internal override bool ShouldBreakAppointmentRect(WeekViewCell info) {
			// A one-page layout never breaks bars; every other layout breaks them at cells
			// starting on Thursday.
			if (View.PrintStyle.Layout == PageLayout.OnePage)
				return false;
			return info.Interval.Start.DayOfWeek == System.DayOfWeek.Thursday;
		}
	}
	#endregion
}
