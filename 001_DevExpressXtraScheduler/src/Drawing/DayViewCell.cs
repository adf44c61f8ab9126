/*
 * A time cell in a day view column. It takes its resource, selection appearance and colors from
 * the owning column. When its bounds change, it derives a content area that leaves out the view's
 * time line strip on the left, plus the top edge of that area. Custom drawing goes through the
 * control's time-cell event.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Drawing {
	public class DayViewCell : SelectableIntervalViewInfo {
		bool isWorkTime;
		bool beginOfHour;
		DayViewColumn column;
		Rectangle topSideRect;
		Rectangle contentRect;
		AppearanceObject selectionAppearance;
		Color[] colors;
		/// <summary>
		/// Selection appearance and colors are read from the column only here, when the cell is
		/// built.
		/// </summary>
		public DayViewCell(DayViewColumn column) : base(column.View) {
			this.column = column;
			this.selectionAppearance = column.SelectionAppearance;
			this.colors = column.CellColors;
		}
		public AppearanceObject SelectionAppearance { get { return selectionAppearance; } }
		public Color[] Colors { get { return colors; } }
		public bool IsWorkTime { get { return isWorkTime; } set { isWorkTime = value; } }
		public bool BeginOfHour { get { return beginOfHour; } set { beginOfHour = value; } }
		public override Rectangle Bounds {
			get {
				return base.Bounds;
			}
			set {
				// Setting the same bounds again skips the recalculation.
				if (base.Bounds == value)
					return;
				base.Bounds = value;
				contentRect = value;
				// Example: bounds X=100, Width=80 and TimeLineWidth=8 give a content area with
				// X=108 and Width=72.
				int timeLineWidth = Column.View.TimeLineWidth;
				contentRect.X += timeLineWidth;
				contentRect.Width -= timeLineWidth;
				topSideRect = RectUtils.GetTopSideRect(contentRect);
			}
		}
		public Rectangle TopSideRect { get { return topSideRect; } }
		public Rectangle ContentBounds { get { return contentRect; } }
		/// <summary>
		/// Always reports the column's resource; the setter ignores assignments.
		/// </summary>
		public override Resource Resource {
			get { return column.Resource; }
			set {
			}
		}
		public DayViewColumn Column { get { return column; } }
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.ViewInfo = this;
				info.HitTest = SchedulerHitTest.Cell;
			}
		}
		/// <summary>
		/// Returns true when a handler marks the event as handled.
		/// </summary>
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(this, Bounds);
			View.Control.RaiseCustomDrawTimeCell (args);
			return args.Handled;
		}
	}
}
