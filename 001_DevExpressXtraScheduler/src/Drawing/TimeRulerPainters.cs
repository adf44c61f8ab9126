/*
 * Paints the day view's time ruler. The background and the header are drawn first. Then, inside a
 * clip narrowed to the time line area, it draws the now-area, the separator lines, the time
 * captions, the caption, the now-line, a right border when the ruler is not the rightmost one, and
 * the top border. It also converts between client bounds and full bounds using RulerSpan on each
 * side plus an optional right border. The flat painter adds a 1-pixel right border, and the print
 * painter leaves out both current-time elements.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using DevExpress.Utils.Paint;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerPainter
	public class TimeRulerPainter : StyleObjectPainter {
		/// <summary>
		/// Horizontal padding, in pixels, on each side of the ruler's client area.
		/// </summary>
		const int rulerSpan = 4;
		#region Fields
		/// <summary>
		/// Overwritten at the start of every DrawRuler call, so subclasses reading RulerIndex see
		/// the index of the ruler being drawn.
		/// </summary>
		int rulerIndex = 0;
		#endregion
		#region Properties
		protected int RulerIndex { get { return rulerIndex; } }
		#endregion
		public virtual int CalcCurrentTimeIndicatorHeight(TimeRulerViewInfo info) {
			return 7;
		}
		public virtual int RightBorderWidth { get { return 0; } }
		public virtual int RulerSpan { get { return TimeRulerPainter.rulerSpan; } }
		void DrawCaption(TimeRulerViewInfo info) {
			info.BackgroundAppearance.DrawString(info.Cache, info.Ruler.Caption, info.HeaderCaptionBounds);
		}
		void DrawTimeCaptions(GraphicsCache cache, ArrayList timeCaptions) {
			int count = timeCaptions.Count;
			for (int i = 0; i < count; i++) {
				TimeRulerTimeCaption info = (TimeRulerTimeCaption)timeCaptions[i];
				info.Cache = cache;
				DrawTimeCaption(info);
			}
		}
		protected virtual void DrawTimeCaption(TimeRulerTimeCaption info) {
			info.Appearance.DrawString(info.Cache, info.Caption, info.Bounds);
		}
		void DrawTimeSeparatorLines(GraphicsCache cache, ArrayList lines) {
			int count = lines.Count;
			// The loop starts at index 1, so the first separator line in the list is never drawn.
			for (int i = 1; i < count; i++) {
				TimeSeparatorLine info = (TimeSeparatorLine)lines[i];
				info.Cache = cache;
				DrawSeparatorLine(info);
			}
		}
		protected virtual void DrawSeparatorLine(TimeSeparatorLine info) {
			info.Appearance.DrawBackground(info.Cache, info.Bounds);
		}
		public virtual void DrawRuler(TimeRulerViewInfo info, int rulerIndex) {
			this.rulerIndex = rulerIndex;
			DrawBackground(info);
			DrawHeader(info);
			// The original MaximumBounds is kept so the finally block can restore it together with
			// the clip, even if drawing throws. Without that, later painting on this cache would
			// stay confined to the ruler.
			Rectangle maximumBounds =  info.Cache.ClipInfo.MaximumBounds;
			Rectangle clipRect = Rectangle.Intersect(maximumBounds, info.TimeLineRect);
			info.Cache.ClipInfo.MaximumBounds = clipRect;
			GraphicsClipState state = info.Cache.ClipInfo.SaveAndSetClip(clipRect);
			try {
				// The now-area is filled before the lines and captions so they appear over it. The
				// now-line is drawn after them so it stays on top.
				if (info.Ruler.ShowCurrentTime)
					DrawCurrentTimeRect(info);
				DrawTimeSeparatorLines(info.Cache, info.TimeSeparatorLines);
				DrawTimeCaptions(info.Cache, info.TimeCaptions);
				DrawCaption(info);
				if (info.Ruler.ShowCurrentTime)
					DrawCurrentTimeLine(info);
				if (!info.Rightmost)
					DrawRightBorder(info);
				DrawTopBorder(info);
			}
			finally {
				info.Cache.ClipInfo.RestoreClipRelease(state);
				info.Cache.ClipInfo.MaximumBounds = maximumBounds;
			}
		}
		protected virtual void DrawBackground(TimeRulerViewInfo info) {
			info.BackgroundAppearance.DrawBackground(info.Cache, info.ContentBounds);
		}
		protected virtual void DrawHeader(TimeRulerViewInfo info) {
			info.BackgroundAppearance.DrawBackground(info.Cache, info.HeaderBounds);
		}
		protected virtual void DrawCurrentTimeRect(TimeRulerViewInfo info) {
			info.NowAreaAppearance.FillRectangle(info.Cache, info.CurrentTimeRect);
		}
		protected virtual void DrawCurrentTimeLine(TimeRulerViewInfo info) {
			info.NowLineAppearance.FillRectangle(info.Cache, info.CurrentTimeLineRect);
		}
		protected virtual void DrawRightBorder(TimeRulerViewInfo info) {
			// A zero-width right border, as with the base painter's RightBorderWidth of 0, is
			// skipped.
			if (info.RightBorderRect.Width > 0)
				info.Cache.FillRectangle(info.BackgroundAppearance.GetBorderBrush(info.Cache), info.RightBorderRect);
		}
		protected virtual void DrawTopBorder(TimeRulerViewInfo info) {
			info.Cache.FillRectangle(info.BackgroundAppearance.GetBorderBrush(info.Cache), info.TopBorderRect);
		}
		/// <summary>
		/// Adds the padding on both sides, plus the right border unless the ruler is rightmost.
		/// Example: a flat painter with a 40-pixel client width, not rightmost, gives 40 + 2*4 + 1
		/// = 49.
		/// </summary>
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs info, Rectangle rect) {
			TimeRulerViewInfo vi = (TimeRulerViewInfo)info;
			rect.Width += 2 * RulerSpan + (vi.Rightmost ? 0 : RightBorderWidth);
			return rect;
		}
		/// <summary>
		/// This is the inverse of CalcBoundsByClientRectangle. Example: a bounds width of 49
		/// becomes 41 after Inflate(-4, 0) moves X right by 4, and then 40 after the 1-pixel border
		/// is removed.
		/// </summary>
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs info) {
			TimeRulerViewInfo vi = (TimeRulerViewInfo)info;
			Rectangle clientRect = info.Bounds;
			clientRect.Inflate(-RulerSpan, 0);
			clientRect.Width -= vi.Rightmost ? 0 : RightBorderWidth;
			return clientRect;
		}
	}
	#endregion
	#region TimeRulerFlatPainter
	public class TimeRulerFlatPainter : TimeRulerPainter {
		public override int RightBorderWidth { get { return 1; } }
	}
	#endregion
}
namespace DevExpress.XtraScheduler.Printing {
	#region TimeRulerPrintPainter
	public class TimeRulerPrintPainter : Drawing.TimeRulerFlatPainter {
		protected override void DrawCurrentTimeRect(Drawing.TimeRulerViewInfo info) {
		}
		protected override void DrawCurrentTimeLine(Drawing.TimeRulerViewInfo info) {
		}
	}
	#endregion
}
