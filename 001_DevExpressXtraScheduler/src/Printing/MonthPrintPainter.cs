/*
 * Prints a month view through the flat month painter, swapping in print-specific header, week-day,
 * vertical header, group separator, appointment and more-button painters, then frames the printed
 * area in black. Initialize stores the page size that DrawObject uses to choose between one frame
 * and two.
 */
#region Using Directives

using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Printing {
	public class MonthPrintPainter : MonthViewPainterFlat {
		System.Drawing.Size pageSize;
		public MonthPrintPainter(MonthPrintView monthPrintView): base(monthPrintView) {
		}
		public void Initialize(System.Drawing.Size pageSize) {
			this.pageSize = pageSize;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderFlatPrintPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPrintPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderFlatPrintPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorFlatPrintPainter(LookAndFeel);
		}
		protected System.Drawing.Size PageSize { get { return pageSize; } }
		/// <summary>
		/// Draws the view and then frames it: one rectangle when the view fits the page width,
		/// otherwise two rectangles one page width apart, each a pixel narrower than the page. For
		/// a page width of 800 and a view at X 0, the frames span X 0 to 799 and 800 to 1599. The
		/// appointment painter cast holds because CreateAppointmentPainter returns a
		/// WeekViewAppointmentPrintPainter.
		/// </summary>
		public override void DrawObject(DevExpress.Utils.Drawing.ObjectInfoArgs info) {
			((WeekViewAppointmentPrintPainter)AppointmentPainter).ColorConverter = ((MonthPrintInfo)View.ViewInfo).ColorConverter;
			Draw(info);
			MonthPrintInfo viewInfo = ((ViewInfoArgs)info).ViewInfo as MonthPrintInfo;
			System.Drawing.Rectangle rect = viewInfo.Bounds;
			if (rect.Width <= pageSize.Width)
				info.Cache.DrawRectangle(info.Cache.GetPen(System.Drawing.Color.Black), rect);
			else {
				System.Drawing.Rectangle firstRectangle = rect;
				firstRectangle.Width = PageSize.Width - 1;
				info.Cache.DrawRectangle(info.Cache.GetPen(System.Drawing.Color.Black), firstRectangle);
				firstRectangle.Offset(pageSize.Width, 0);
				info.Cache.DrawRectangle(info.Cache.GetPen(System.Drawing.Color.Black), firstRectangle);
			}
		}
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new WeekViewAppointmentPrintPainter(View.Control);
		}
		protected override MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreItemsPainter();
		}
	}
}
