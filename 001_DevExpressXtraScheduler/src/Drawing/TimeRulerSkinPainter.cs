/*
 * Time ruler painter of the skin style: the ruler and its header are drawn as the skin's ruler
 * element, each separator line as the skin element it names, and the border between rulers in the
 * skin's border colour.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerSkinPainter
	public class TimeRulerSkinPainter : TimeRulerPainter {
		readonly UserLookAndFeel lookAndFeel;
		public TimeRulerSkinPainter(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		public override int RightBorderWidth { get { return 1; } }
		void DrawSkinElement(GraphicsCache cache, string elementName, Rectangle bounds) {
			ObjectPainter.DrawObject(cache, SkinElementPainter.Default, SkinPainterHelper.UpdateObjectInfoArgs(lookAndFeel, elementName, bounds));
		}
		protected override void DrawBackground(TimeRulerViewInfo info) {
			DrawSkinElement(info.Cache, SchedulerSkins.SkinRuler, info.ContentBounds);
		}
		protected override void DrawHeader(TimeRulerViewInfo info) {
			DrawSkinElement(info.Cache, SchedulerSkins.SkinRuler, info.HeaderBounds);
		}
		protected override void DrawSeparatorLine(TimeSeparatorLine info) {
			DrawSkinElement(info.Cache, info.SkinElementName, info.Bounds);
		}
		protected override void DrawRightBorder(TimeRulerViewInfo info) {
			Color color = SchedulerSkins.GetSkin(lookAndFeel)[SchedulerSkins.SkinBorder].Border.All;
			info.Cache.FillRectangle(info.Cache.GetSolidBrush(color), info.RightBorderRect);
		}
	}
	#endregion
}
