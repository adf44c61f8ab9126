/*
 * Adapts week-view layout info for printing. Appearance colors and palette entries are passed
 * through the print style's color converter, and heading and appointment fonts come from the print
 * style. The printer gets its painter through CreatePainter, which sizes the view's painter to the
 * page before returning it.
 */
namespace DevExpress.XtraScheduler.Printing {
	using System.Drawing;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraScheduler.Drawing;
	public class WeekPrintInfo : WeekViewInfo, DevExpress.XtraScheduler.Printing.IPrintCollectionElement {
		public WeekPrintInfo(WeekPrintView view) : base(view) {
		}
		public PrintColorConverter ColorConverter { get { return PrintStyle.ColorConverter; } }
		public new WeekPrintView View { get { return (WeekPrintView)base.View; } }
		public WeeklyPrintStyle PrintStyle { get { return View.PrintStyle; } }
		public DevExpress.Utils.Drawing.ObjectPainter CreatePainter(SchedulerPrinter printer) {
			// Casts the view's painter to WeekPrintPainter, so any other painter type throws
			// InvalidCastException here.
			WeekPrintPainter painter = (WeekPrintPainter)View.Painter;
			painter.Initialize(printer.PageSize);
			return painter;
		}
		protected override void UpdatePaintAppearanceColor(GraphicsInfo gInfo) {
			ColorConverter.ConvertAppointmentAppearance(PaintAppearance.Appointment);
			ColorConverter.ConvertHeaderCaptionAppearance(PaintAppearance.HeaderCaption);
			ColorConverter.ConvertHeaderCaptionLineAppearance(PaintAppearance.HeaderCaptionLine);
			ColorConverter.ConvertCellHeaderCaptionAppearance(PaintAppearance.CellHeaderCaption);
			ColorConverter.ConvertCellHeaderCaptionLineAppearance(PaintAppearance.CellHeaderCaptionLine);   
			// Cloning the fonts gives each appearance its own Font instance instead of sharing the
			// print style's.
			PaintAppearance.HeaderCaption.Font = (Font)PrintStyle.HeadingsFont.Clone();
			PaintAppearance.CellHeaderCaption.Font = (Font)PrintStyle.HeadingsFont.Clone();
			PaintAppearance.Appointment.Font = (Font)PrintStyle.AppointmentFont.Clone();
		}
		protected internal override Color[] GetColors(Resource resource) {
			// Clones the base array before writing, so the converted colors stay out of the array
			// the base returned. Entries 0–3 go through the border converter and 4–5 through the
			// back-color converter, so the palette must hold at least six colors.
			Color [] colors = (Color [])base.GetColors(resource).Clone();
			colors[0] = ColorConverter.ConvertCellBorderWeekColor(colors[0]);
			colors[1] = ColorConverter.ConvertCellBorderWeekColor(colors[1]);
			colors[2] = ColorConverter.ConvertCellBorderWeekColor(colors[2]);
			colors[3] = ColorConverter.ConvertCellBorderWeekColor(colors[3]);
			colors[4] = ColorConverter.ConvertCellBackColor(colors[4]);
			colors[5] = ColorConverter.ConvertCellBackColor(colors[5]);
			return colors;
		}
	}
}
