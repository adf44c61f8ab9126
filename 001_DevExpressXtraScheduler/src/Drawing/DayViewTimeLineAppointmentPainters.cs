/*
 * Draws an appointment's time line strip in the day view as one status rectangle over the view
 * info bounds, and hidden appointments are skipped. The print variant converts the back color and
 * the status through a PrintColorConverter before it delegates to the base painter.
 * AppointmentPrintStatus builds its brush from the base status brush run through that converter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewTimeLineAppointmentPainter
	public class DayViewTimeLineAppointmentPainter : AppointmentPainterBase {
		public DayViewTimeLineAppointmentPainter(SchedulerControl control) : base(control) {
		}
		public override void DrawAppointment(AppointmentViewInfo viewInfo) {
			if (viewInfo.Hidden)
				return;
			// Cache and Appearance are taken from this view info first, so GetBorderBrush and
			// DrawStatusRect work with the appointment being drawn.
			Cache = viewInfo.Cache;
			Appearance = viewInfo.Appearance;
			AppointmentPaintHelper.DrawStatusRect(viewInfo.Cache, viewInfo.Bounds, viewInfo, GetBorderBrush());
		}
	}
	#endregion
}
namespace DevExpress.XtraScheduler.Printing {
	#region DayViewTimeLineAppointmentPrintPainter
	public class DayViewTimeLineAppointmentPrintPainter : Drawing.DayViewTimeLineAppointmentPainter {
		#region Properties
		PrintColorConverter colorConverter;
		public PrintColorConverter ColorConverter { get { return colorConverter; } set { colorConverter = value; } }
		#endregion
		public DayViewTimeLineAppointmentPrintPainter(SchedulerControl control) : base(control) {
		}
		public override void DrawAppointment(Drawing.AppointmentViewInfo viewInfo) {
			// The hidden check is repeated here so that a hidden appointment's BackColor and
			// Status are left unconverted.
			if (viewInfo.Hidden)
				return;
			// ColorConverter has no null check here, so it must be set before drawing.
			viewInfo.BackColor = ColorConverter.ConvertAppointmentBackColor(viewInfo.BackColor);
			viewInfo.Status = new AppointmentPrintStatus(ColorConverter, viewInfo.Status.Type, viewInfo.Status.Color, viewInfo.Status.DisplayName, viewInfo.Status.MenuCaption);
			base.DrawAppointment(viewInfo);
		}
		protected override Brush GetBorderBrush() {
			return ColorConverter.ConvertBrush(base.GetBorderBrush());
		}
	}
	#endregion
	#region AppointmentPrintStatus
	public class AppointmentPrintStatus : AppointmentStatus {
		PrintColorConverter colorConverter;
		/// <summary>
		/// UpdateBrush is called only after colorConverter is assigned, so the brush it builds is
		/// the converted one.
		/// </summary>
		public AppointmentPrintStatus(PrintColorConverter colorConverter, AppointmentStatusType type, Color color, string displayName, string menuCaption) : base(type, color, displayName, menuCaption)
		{
			this.colorConverter = colorConverter;
			UpdateBrush();
		}
		/// <summary>
		/// While colorConverter is null, the plain base brush is returned unchanged.
		/// </summary>
		protected override Brush CreateBrush() {
			Brush brush = base.CreateBrush();
			if (colorConverter == null)
				return brush;
			return colorConverter.ConvertAppointmentStatusBrush(brush);
		}
	}
	#endregion
}
