/*
 * Paints one week of a week or month view: each day cell with its background and borders, then
 * the date header of the cell on top. A cell whose custom draw handler draws it keeps its header.
 * The skin painter draws the cells with the skin cell painter.
 */
using DevExpress.LookAndFeel;

namespace DevExpress.XtraScheduler.Drawing {
	#region WeekPainter
	public class WeekPainter {
		readonly UserLookAndFeel lookAndFeel;
		readonly WeekViewCellPainter cellPainter;
		public WeekPainter(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
			this.cellPainter = CreateCellPainter();
		}
		protected UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		protected WeekViewCellPainter CellPainter { get { return cellPainter; } }
		protected virtual WeekViewCellPainter CreateCellPainter() {
			return new WeekViewCellPainter();
		}
		public virtual void DrawWeek(SimpleWeekViewInfo week) {
			WeekViewCell[] cells = week.WeekDays;
			for (int i = 0; i < cells.Length; i++) {
				WeekViewCell cell = cells[i];
				cell.Cache = week.Cache;
				if (!cell.RaiseCustomDrawEvent())
					CellPainter.Draw(cell);
				CellPainter.DrawHeader(cell);
			}
		}
	}
	#endregion
	#region WeekSkinPainter
	public class WeekSkinPainter : WeekPainter {
		public WeekSkinPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		protected override WeekViewCellPainter CreateCellPainter() {
			return new WeekViewCellSkinPainter(LookAndFeel);
		}
	}
	#endregion
}
