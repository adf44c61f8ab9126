/*
 * The paint style and painters of the printed views. The print paint style gives the day, week
 * and month print views their print painters on the flat look. The header painters fill their
 * backgrounds and caption lines plainly, without gradients, with the header appearances, which the
 * print style's colour converter has already turned into print colours. The day print painter draws the print painters' appointments,
 * then lists at the foot of each day the appointments that fall outside the printed time of day.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerFlatPrintPaintStyle
	public class SchedulerFlatPrintPaintStyle : SchedulerFlatPaintStyle {
		public SchedulerFlatPrintPaintStyle(SchedulerControl scheduler)
			: base(scheduler) {
		}
		public override string Name { get { return "FlatPrint"; } }
		public override ViewPainterBase CreateDaysPainter(DayView view) { return new DayPrintPainter((DayPrintView)view); }
		public override ViewPainterBase CreateWeeksPainter(WeekView view) { return new WeekPrintPainter((WeekPrintView)view); }
		public override ViewPainterBase CreateMonthPainter(MonthView view) { return new MonthPrintPainter((MonthPrintView)view); }
	}
	#endregion

	#region HorizontalHeaderFlatPrintPainter
	public class HorizontalHeaderFlatPrintPainter : HorizontalHeaderFlatPainter {
		public HorizontalHeaderFlatPrintPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		protected override void DrawBackground() {
			Header.HeaderCaptionAppearance.FillRectangle(Header.Cache, Header.Bounds);
		}
		protected override void DrawCaptionLine() {
			Header.HeaderCaptionLineAppearance.FillRectangle(Header.Cache, Header.CaptionLineRect);
		}
	}
	#endregion
	#region VerticalHeaderFlatPrintPainter
	public class VerticalHeaderFlatPrintPainter : VerticalHeaderFlatPainter {
		public VerticalHeaderFlatPrintPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		protected override void DrawBackground() {
			Header.HeaderCaptionAppearance.FillRectangle(Header.Cache, Header.Bounds);
		}
		protected override void DrawCaptionLine() {
			Header.HeaderCaptionLineAppearance.FillRectangle(Header.Cache, Header.CaptionLineRect);
		}
	}
	#endregion
	#region GroupSeparatorFlatPrintPainter
	public class GroupSeparatorFlatPrintPainter : GroupSeparatorFlatPainter {
		public GroupSeparatorFlatPrintPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		protected override void DrawBackground() {
			Header.HeaderCaptionAppearance.FillRectangle(Header.Cache, Header.Bounds);
		}
	}
	#endregion

	#region DayPrintPainter
	public class DayPrintPainter : DayViewPainterFlat {
		DayViewTimeLineAppointmentPrintPainter timeLinePainter;
		public DayPrintPainter(DayPrintView view)
			: base(view) {
		}
		DayPrintInfo PrintInfo { get { return (DayPrintInfo)View.ViewInfo; } }
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderFlatPrintPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorFlatPrintPainter(LookAndFeel);
		}
		protected override TimeRulerPainter CreateRulerPainter() {
			return new TimeRulerPrintPainter();
		}
		protected override MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreItemsPainter();
		}
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new DayViewAppointmentPrintPainter(View);
		}
		protected override DayViewTimeLineAppointmentPainter CreateTimeLineAptPainter() {
			timeLinePainter = new DayViewTimeLineAppointmentPrintPainter(View.Control);
			return timeLinePainter;
		}
		/// <summary>
		/// The appointment painters convert to the print style's colours; the view is framed in
		/// black.
		/// </summary>
		public override void DrawObject(ObjectInfoArgs info) {
			PrintColorConverter colorConverter = PrintInfo.ColorConverter;
			((DayViewAppointmentPrintPainter)AppointmentPainter).ColorConverter = colorConverter;
			timeLinePainter.ColorConverter = colorConverter;
			Draw(info);
			DrawExtendedArea(info.Cache);
			info.Cache.DrawRectangle(info.Cache.GetPen(Color.Black), PrintInfo.Bounds);
		}
		/// <summary>
		/// The rows under the day columns: a line between rows, and in each cell the text of an
		/// appointment that lies outside the printed time.
		/// </summary>
		void DrawExtendedArea(GraphicsCache cache) {
			DayPrintInfo printInfo = PrintInfo;
			AppearanceObject appearance = printInfo.PaintAppearance.Appointment;
			Pen linePen = cache.GetPen(printInfo.ColorConverter.ConvertCellBorderColor(Color.Gray));
			Rectangle extended = printInfo.ExtendedDataBounds;
			cache.DrawLine(cache.GetPen(Color.Black), new Point(extended.Left, extended.Top), new Point(extended.Right, extended.Top));
			for (int i = 0; i < printInfo.ExtendedRows.Count; i++) {
				Rectangle row = printInfo.ExtendedRows[i].Bounds;
				cache.DrawLine(linePen, new Point(row.Left, row.Bottom), new Point(row.Right, row.Bottom));
			}
			for (int i = 0; i < printInfo.ExtendedCells.Count; i++) {
				DayViewCellEx cell = (DayViewCellEx)printInfo.ExtendedCells[i];
				appearance.DrawString(cache, cell.Caption, cell.Bounds);
			}
		}
	}
	#endregion
}
