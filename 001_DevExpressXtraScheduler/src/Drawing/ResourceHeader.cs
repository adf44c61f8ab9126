/*
 * Headers that show a resource. The base header holds an assignable resource, which starts as
 * Resource.Empty. The vertical variant keeps the same custom-draw event but lays out its inner
 * rectangles differently: the separator runs along the bottom and the caption line along the
 * right. It also decides when to show a tooltip by comparing the caption height with the measured
 * tooltip width, and it picks one of four skin elements from the Selected and Alternate flags.
 */
using System;
using System.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region ResourceHeader
	public class ResourceHeader : SchedulerHeader {
		Resource resource = Resource.Empty;
		public ResourceHeader(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance) : base(view, painter, appearance) {
		}
		public override Resource Resource { 
			get { return resource; } 
			set { resource = value; } 
		}
		#region RaiseCustomDrawEvent
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(this, Bounds);
			Control.RaiseCustomDrawResourceHeader(args);
			return args.Handled;
		}
		#endregion
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.HitTest = SchedulerHitTest.ResourceHeader;
				info.ViewInfo = this;
			}
		}
	}
	#endregion
	#region VerticalResourceHeader
	public class VerticalResourceHeader : ResourceHeader {
		public VerticalResourceHeader(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance)
			: base(view, painter, appearance) {
		}
		#region RaiseCustomDrawEvent
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(this, Bounds);
			Control.RaiseCustomDrawResourceHeader(args);
			return args.Handled;
		}
		#endregion
		#region RecalcInnerRects
		/// <summary>
		/// Layout order: borders, then separator, then caption line, then caption. Each step cuts
		/// its strip from what is left over.
		/// </summary>
		protected override void RecalcInnerRects() {
			Rectangle bounds = CalcBorderRects(Bounds);
			if (HasSeparator) {
				// Example: with a remaining height of 100 and HeaderSeparatorWidth 4, the
				// separator takes the bottom 4 pixels and the caption area keeps 96.
				fFullHeaderSeparatorRect = RectUtils.GetBottomSideRect(bounds, Painter.HeaderSeparatorWidth);
				fHeaderSeparatorRect = fFullHeaderSeparatorRect;
				// The separator is shortened on the right by the caption line width and then
				// narrowed by the padding on both sides.
				fHeaderSeparatorRect = RectUtils.CutFromRight(fHeaderSeparatorRect, Painter.CaptionLineWidth);
				fHeaderSeparatorRect.Inflate(-Painter.HeaderSeparatorPadding, 0);
				bounds = RectUtils.CutFromBottom(bounds, Painter.HeaderSeparatorWidth);
			}
			else
				fHeaderSeparatorRect = Rectangle.Empty;
			fCaptionLineRect = RectUtils.GetRightSideRect(bounds, Painter.CaptionLineWidth);
			bounds = RectUtils.CutFromRight(bounds, Painter.CaptionLineWidth);
			fCaptionRect = bounds;
			// The painter's current header is set to this header before the caption offsets are
			// read from it.
			Painter.Header = this;
			// The offsets are applied as the code names them: CaptionRightOffset and
			// CaptionLeftOffset change the vertical extent, and CaptionTopOffset and
			// CaptionBottomOffset change the horizontal extent.
			fCaptionRect.Y += Painter.CaptionRightOffset;
			fCaptionRect.Height -= Painter.CaptionRightOffset;
			fCaptionRect.Height -= Painter.CaptionLeftOffset;
			fCaptionRect.X += Painter.CaptionTopOffset;
			fCaptionRect.Width -= Painter.CaptionTopOffset;
			fCaptionRect.Width -= Painter.CaptionBottomOffset;
			// Runs last, because the caption rectangle has to be final before the tooltip width is
			// updated.
			UpdateToolTipWidth();
		}
		#endregion
		public override bool CanShowToolTip { 
			get { 
				// The tooltip shows when the caption height is smaller than fToolTipWidth;
				// assignments are ignored.
				return fCaptionRect.Height < fToolTipWidth; 
			} 
			set { 
			} 
		}
		public override string SkinElementName { 
			get { 
				if (Selected) {
					if (!Alternate)
						return DevExpress.Skins.SchedulerSkins.SkinHeaderSelected;
					else 
						return DevExpress.Skins.SchedulerSkins.SkinHeaderAlternateSelected;
				}
				else {
					if (!Alternate)
						return DevExpress.Skins.SchedulerSkins.SkinHeaderVertical;
					else 
						return DevExpress.Skins.SchedulerSkins.SkinHeaderAlternate;
				}
			} 
		}
	}
	#endregion
}
