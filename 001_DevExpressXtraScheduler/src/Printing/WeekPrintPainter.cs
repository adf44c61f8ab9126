/*
 * Paints a week view for printing. It keeps the flat defaults but builds print versions of the
 * header, separator, appointment and more-items painters, and it frames the printed view in black.
 * Initialize must set the page size before DrawObject runs, because DrawObject compares the view's
 * width with that size to decide how many frames to draw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.Printing {
	#region WeekPrintPainter
	public class WeekPrintPainter : WeekViewPainterFlat {
		#region Fields
		GraphicsCache cache;
		Size pageSize;
		#endregion
		public WeekPrintPainter(WeekPrintView weekView) : base(weekView) {
		}
		#region Properties
		protected Size PageSize { get { return this.pageSize; } }
		#endregion
		public void Initialize(Size pageSize) {
			this.pageSize = pageSize;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderFlatPrintPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorFlatPrintPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderFlatPrintPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPrintPainter(LookAndFeel);
		}
		public override void DrawObject(ObjectInfoArgs info) {
			cache = info.Cache;
			((WeekViewAppointmentPrintPainter)AppointmentPainter).ColorConverter = ((WeekPrintInfo)View.ViewInfo).ColorConverter;
			Draw(info);
			WeekPrintInfo vInfo = ((ViewInfoArgs)info).ViewInfo as WeekPrintInfo;
			Rectangle r = vInfo.Bounds;
			// A view no wider than one page gets a single frame around its bounds.
			if (r.Width <= pageSize.Width) {
				cache.DrawRectangle(Pens.Black, r);
				return;
			}
			// Wider views get two page-sized frames, each one pixel narrower than the page. With a
			// 500-pixel page, frames 499 wide are drawn at the bounds' X and at X plus 500.
			Rectangle leftRect = r;
			leftRect.Width = PageSize.Width - 1;
			cache.DrawRectangle(Pens.Black, leftRect);
			leftRect.Offset(pageSize.Width, 0);
			cache.DrawRectangle(Pens.Black, leftRect);
		}
		protected override MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreItemsPainter();
		}
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new WeekViewAppointmentPrintPainter(View.Control);
		}
	}
	#endregion
}
