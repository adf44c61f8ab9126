/*
 * Paints day view appointments. A short appointment gets a border made of filled side rectangles,
 * a status strip or triangle, and then either a selection frame or a shadow. Times can be drawn as
 * clocks, and text is laid out one way for long appointments and another for short ones. The print
 * subclass passes the back color, the status and the border brush through a PrintColorConverter
 * before the base painter draws, so the printed output uses the converted colors.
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
using DevExpress.Utils.Menu;
namespace DevExpress.XtraScheduler.Drawing {
	public class DayViewAppointmentPainter : AppointmentPainterBase {
		DayView view;
		AppointmentSelectionPainter aptSelectionPainter = new AppointmentSelectionPainter();
		public DayViewAppointmentPainter(DayView view) : base(view.Control) {
			this.view = view;
		}
		protected virtual Pen GetBorderPen() {
			return Appearance.GetBorderPen(Cache);
		}
		/// <summary>
		/// The left and right edges are always filled. The top and bottom edges are filled only
		/// when this piece holds the appointment's start or end (StartBorder/EndBorder), so a piece
		/// that continues from or onto another piece has open ends.
		/// </summary>
		protected override void DrawShortTimeAppointment() {
			DayShortAppointmentViewInfo viewInfo = (DayShortAppointmentViewInfo)ViewInfo;
			Brush borderBrush = GetBorderBrush();
			Cache.FillRectangle(borderBrush, viewInfo.LeftRect);
			Cache.FillRectangle(borderBrush, viewInfo.RightRect);
			if (viewInfo.StartBorder)
				Cache.FillRectangle(borderBrush, viewInfo.TopRect);
			if (viewInfo.EndBorder)
				Cache.FillRectangle(borderBrush, viewInfo.BottomRect);
			AppointmentPaintHelper.DrawStatusRectBackground(Cache, viewInfo.TimeLineRect, viewInfo, borderBrush);
			// A zero-duration appointment gets a status triangle drawn with the border pen, while
			// any positive duration gets a status rectangle.
			if (viewInfo.Appointment.Interval.Duration > DateTimeHelper.ZeroSpan)
				AppointmentPaintHelper.DrawStatusRect(Cache, viewInfo.AptTimeLineRect, (AppointmentViewInfo)viewInfo, borderBrush);
			else
				AppointmentPaintHelper.DrawStatusTriangle(Cache, viewInfo.AptTimeLineRect, viewInfo, borderBrush, GetBorderPen());
			// The selection frame and the shadow are exclusive. A shadow is drawn only for an
			// unselected appointment, and only when the view has AppointmentShadows on.
			if (viewInfo.Selected)
				aptSelectionPainter.DrawSelection(viewInfo, borderBrush);
			else
				if (view.AppointmentShadows) viewInfo.Shadow.Draw(Cache);
		}
		protected override void DrawTime() {
			if (!ViewInfo.ShowTimeAsClocks)
				return;
			// A clock is drawn only at an edge that belongs to this piece and only when the view
			// info allows that time to be shown.
			if (ViewInfo.CanShowStartTime && ViewInfo.StartBorder)
				AppointmentPaintHelper.DrawTimeAsClock(Cache, ViewInfo.StartTimeRect, ViewInfo.Appointment.Start);
			if (ViewInfo.CanShowEndTime && ViewInfo.EndBorder)
				AppointmentPaintHelper.DrawTimeAsClock(Cache, ViewInfo.EndTimeRect, ViewInfo.Appointment.End);
		}
		/// <summary>
		/// Long appointments draw through the appearance. Short ones use the view info's
		/// StringFormat, which the using block disposes after both the title and the description
		/// are drawn.
		/// </summary>
		protected override void DrawText(bool longTimeAppointment) {
			if (longTimeAppointment) {
				Appearance.DrawString(Cache, ViewInfo.DisplayText, ViewInfo.TextRect);
				return;
			}
			DayShortAppointmentViewInfo shInfo = (DayShortAppointmentViewInfo)ViewInfo;
			StringFormat sf = shInfo.GetStringFormat();
			using (sf) {
				Cache.DrawString(shInfo.DisplayText, Appearance.Font, Appearance.GetForeBrush(Cache), shInfo.TextRect, sf);
				// The description and its separator bar are drawn only when DescriptionRect is
				// non-empty. The separator uses the border brush, and the description uses the
				// same format and fore brush as the title.
				if (shInfo.DescriptionRect != Rectangle.Empty) {
					Cache.FillRectangle(Appearance.GetBorderBrush(Cache), shInfo.DescriptionSeparatorRect);
					Cache.DrawString(shInfo.DisplayDescription, Appearance.Font, Appearance.GetForeBrush(Cache), shInfo.DescriptionRect, sf);
				}
			}
		}
	}
}
namespace DevExpress.XtraScheduler.Printing {
	#region DayViewAppointmentPrintPainter
	public class DayViewAppointmentPrintPainter : DayViewAppointmentPainter {
		public DayViewAppointmentPrintPainter(DayView view) : base(view) {
		}
		#region Properties
		PrintColorConverter colorConverter;
		public PrintColorConverter ColorConverter { get { return colorConverter; } set { colorConverter = value; } }
		#endregion
		/// <summary>
		/// BackColor and Status are replaced on the view info itself before base drawing, so the
		/// converted values stay on vi afterwards. ColorConverter must be assigned before this is
		/// called, because it is dereferenced directly.
		/// </summary>
		public override void DrawAppointment(Drawing.AppointmentViewInfo vi) {
			vi.BackColor = ColorConverter.ConvertAppointmentBackColor(vi.BackColor);
			vi.Status = new AppointmentPrintStatus(ColorConverter, vi.Status.Type, vi.Status.Color, vi.Status.DisplayName, vi.Status.MenuCaption);
			base.DrawAppointment(vi);
		}
		/// <summary>
		/// Wraps the base border brush, so every border fill in the base painter's
		/// short-appointment drawing comes out in converted colors.
		/// </summary>
		protected override Brush GetBorderBrush() {
			return ColorConverter.ConvertBrush(base.GetBorderBrush());
		}
	}
	#endregion
}
