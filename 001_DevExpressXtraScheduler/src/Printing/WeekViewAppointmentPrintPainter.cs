/*
 * Week-view appointment painter for printing. Before the base painter draws, it passes the
 * appointment's back color, its status colors and its border brush through a print color
 * converter. ColorConverter must be assigned before drawing, because the constructor leaves it
 * null.
 */
namespace DevExpress.XtraScheduler.Printing {
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraScheduler.Drawing;
	using DevExpress.XtraScheduler.Native;
	using DevExpress.XtraScheduler.Localization;
	public class WeekViewAppointmentPrintPainter : WeekViewAppointmentPainter {
		PrintColorConverter colorConverter;
		public WeekViewAppointmentPrintPainter(SchedulerControl control)
			: base(control) {
		}
		public PrintColorConverter ColorConverter { get { return colorConverter; } set { colorConverter = value; } }
		public override void DrawAppointment(AppointmentViewInfo vi) {
			vi.BackColor = ColorConverter.ConvertAppointmentBackColor(vi.BackColor);
			// Replaces the status with a print status that keeps the same type, color and captions
			// and adds the converter.
			vi.Status = new AppointmentPrintStatus(ColorConverter, vi.Status.Type, vi.Status.Color, vi.Status.DisplayName, vi.Status.MenuCaption);
			base.DrawAppointment(vi);
		}
		protected override Brush GetBorderBrush() {
			return ColorConverter.ConvertBrush(base.GetBorderBrush());
		}
	}
}
