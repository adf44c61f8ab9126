/*
 * Models a scheduler header cell whose inner rectangles (border strips, an optional left
 * separator, the caption line and the caption area) are derived from its bounds and from painter
 * metrics. Each setter that affects layout skips unchanged values and otherwise calls
 * RecalcInnerRects: bounds, selection, alternate, every border flag and the separator flag.
 * RecalcInnerRects also re-measures the tooltip text in the current caption appearance.
 * CanShowToolTip compares that measurement with the caption width, so a tooltip is offered only
 * when the text would not fit. A static factory maps a header type to one of four concrete header
 * classes.
 */
#region Using Directives
using System;

using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerHeader
	public abstract class SchedulerHeader : SelectableIntervalViewInfo {
		#region Static members

		/// <summary>
		/// Any type outside the four handled cases yields null, so callers get no header for it.
		/// </summary>
		internal static SchedulerHeader CreateInstance(SchedulerHeaderType type, SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance) {
			switch (type) {
				case SchedulerHeaderType.Day:
					return new DayHeader(view, painter, appearance);
				case SchedulerHeaderType.DayOfWeek:
					return new DayOfWeekHeader(view, painter, appearance);
				case SchedulerHeaderType.Resource:
					return new ResourceHeader(view, painter, appearance);
				case SchedulerHeaderType.VerticalResource:
					return new VerticalResourceHeader(view, painter, appearance);
			}
			return null;
		}
		#endregion

		#region Fields
		string caption = String.Empty;
		string toolTipText = String.Empty;
		/// <summary>
		/// Pixel width of ToolTipText in the caption appearance; it keeps its previous value when
		/// there is no text or no graphics cache to measure with.
		/// </summary>
		protected int fToolTipWidth = 0;
		bool alternate;
		Resource resource = Resource.Empty;
		SchedulerHeaderPainter painter;
		BaseHeaderAppearance appearance;

		protected Rectangle fHeaderSeparatorRect;
		protected Rectangle fFullHeaderSeparatorRect;
		protected Rectangle fCaptionRect;
		protected Rectangle fCaptionLineRect;

		Rectangle topBorderRect;
		Rectangle bottomBorderRect;
		Rectangle leftBorderRect;
		Rectangle rightBorderRect;
		bool topBorder;
		bool bottomBorder;
		bool leftBorder;
		bool rightBorder;
		bool hasSeparator;
		#endregion

		public SchedulerHeader(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance)
			: base(view) {
			this.painter = painter;
			this.appearance = appearance;
			// Only the top border starts switched on; the other borders and the separator start
			// off.
			topBorder = true;
		}
		#region Properties
		public SchedulerControl Control { get { return View.Control; } }
		/// <summary>
		/// Hides the base Bounds so that a real change recalculates the inner rectangles through
		/// OnBoundsChanged; assigning an equal rectangle does nothing.
		/// </summary>
		public new Rectangle Bounds {
			get { return base.Bounds; }
			set {
				if (base.Bounds == value)
					return;
				base.Bounds = value;
				OnBoundsChanged();
			}
		}
		public string Caption { get { return caption; } set { caption = value; } }
		public bool Alternate {
			get { return alternate; }
			set {
				if (alternate == value)
					return;
				alternate = value;
				RecalcInnerRects();
			}
		}
		public string ToolTipText {
			get { return toolTipText; }
			set {
				if (toolTipText == value)
					return;
				toolTipText = value;
				UpdateToolTipWidth();
			}
		}
		/// <summary>
		/// Recalculating here also re-measures the tooltip width, which depends on the
		/// selection-dependent caption appearance.
		/// </summary>
		public override bool Selected {
			get { return base.Selected; }
			set {
				if (Selected == value)
					return;
				base.Selected = value;
				RecalcInnerRects();
			}
		}
		public override Resource Resource { get { return Resource.Empty; } set { } }
		/// <summary>
		/// Selection takes precedence over the alternate flag: a selected header uses the Selection
		/// appearance whether or not it is alternate.
		/// </summary>
		public DevExpress.Utils.AppearanceObject HeaderCaptionAppearance {
			get {
				if (!Selected) {
					if (!alternate)
						return appearance.HeaderCaption;
					else
						return appearance.AlternateHeaderCaption;
				} else
					return appearance.Selection;
			}
		}
		public DevExpress.Utils.AppearanceObject HeaderCaptionLineAppearance {
			get {
				if (!alternate)
					return appearance.HeaderCaptionLine;
				else
					return appearance.AlternateHeaderCaptionLine;
			}
		}
		public BaseHeaderAppearance HeaderAppearance { get { return appearance; } }
		public SchedulerHeaderPainter Painter { get { return painter; } }
		public Rectangle HeaderSeparatorRect { get { return fHeaderSeparatorRect; } }
		public Rectangle FullHeaderSeparatorRect { get { return fFullHeaderSeparatorRect; } }
		public Rectangle CaptionRect { get { return fCaptionRect; } }
		public Rectangle CaptionLineRect { get { return fCaptionLineRect; } }
		public Rectangle TopBorderRect { get { return topBorderRect; } }
		public Rectangle BottomBorderRect { get { return bottomBorderRect; } }
		public Rectangle LeftBorderRect { get { return leftBorderRect; } }
		public Rectangle RightBorderRect { get { return rightBorderRect; } }
		protected internal virtual bool ForceUseHorzOffset { get { return false; } }
		public virtual bool TopBorder {
			get { return topBorder; }
			set {
				if (topBorder == value)
					return;
				topBorder = value;
				RecalcInnerRects();
			}
		}
		public virtual bool BottomBorder {
			get { return bottomBorder; }
			set {
				if (bottomBorder == value)
					return;
				bottomBorder = value;
				RecalcInnerRects();
			}
		}
		public virtual bool LeftBorder {
			get { return leftBorder; }
			set {
				if (leftBorder == value)
					return;
				leftBorder = value;
				RecalcInnerRects();
			}
		}
		public virtual bool RightBorder {
			get { return rightBorder; }
			set {
				if (rightBorder == value)
					return;
				rightBorder = value;
				RecalcInnerRects();
			}
		}
		public bool HasSeparator {
			get { return hasSeparator; }
			set {
				if (hasSeparator == value)
					return;
				hasSeparator = value;
				RecalcInnerRects();
			}
		}
		/// <summary>
		/// True only when the measured text is wider than the caption area; for example, a caption
		/// width of 80 and a tooltip width of 120 give true. Assignments are ignored.
		/// </summary>
		public override bool CanShowToolTip {
			get { return fCaptionRect.Width < fToolTipWidth; }
			set { }
		}
		public virtual string SkinElementName {
			get {
				if (Selected) {
					if (!Alternate)
						return DevExpress.Skins.SchedulerSkins.SkinHeaderSelected;
					else
						return DevExpress.Skins.SchedulerSkins.SkinHeaderAlternateSelected;
				} else {
					if (!Alternate)
						return DevExpress.Skins.SchedulerSkins.SkinHeader;
					else
						return DevExpress.Skins.SchedulerSkins.SkinHeaderAlternate;
				}
			}
		}
		#endregion
		#region GetToolTipText
		public override string GetToolTipText() {
			return ToolTipText;
		}
		#endregion
		#region OnBoundsChanged
		protected override void OnBoundsChanged() {
			RecalcInnerRects();
		}
		/// <summary>
		/// The order matters. Border strips come off first, then the separator takes its strip from
		/// the left of what remains, then the caption line comes off the bottom. The caption area
		/// gets the rest, shrunk by the painter's offsets. For example, a 98x16 remainder with top
		/// 2, bottom 1, left 4 and right 4 moves down 2 and right 4 and ends up 90x13.
		/// </summary>
		protected virtual void RecalcInnerRects() {
			Rectangle rect = CalcBorderRects(Bounds);
			if (HasSeparator) {
				fFullHeaderSeparatorRect = RectUtils.GetLeftSideRect(rect, Painter.HeaderSeparatorWidth);
				fHeaderSeparatorRect = fFullHeaderSeparatorRect;
				// The drawn separator stops above the caption line and is shortened by the padding
				// at both its top and bottom ends. The full separator rectangle keeps the whole
				// height.
				fHeaderSeparatorRect = RectUtils.CutFromBottom(fHeaderSeparatorRect, Painter.CaptionLineWidth);
				fHeaderSeparatorRect.Inflate(0, -Painter.HeaderSeparatorPadding);
				rect = RectUtils.CutFromLeft(rect, Painter.HeaderSeparatorWidth);
			} else
				fHeaderSeparatorRect = Rectangle.Empty;
			fCaptionLineRect = RectUtils.GetBottomSideRect(rect, Painter.CaptionLineWidth);
			rect = RectUtils.CutFromBottom(rect, Painter.CaptionLineWidth);
			fCaptionRect = rect;
			// Assigned before the caption offsets are read, so the painter has this header
			// available when it returns them.
			Painter.Header = this;
			fCaptionRect.Y += Painter.CaptionTopOffset;
			fCaptionRect.Height -= Painter.CaptionTopOffset;
			fCaptionRect.Height -= Painter.CaptionBottomOffset;
			fCaptionRect.X += Painter.CaptionLeftOffset;
			fCaptionRect.Width -= Painter.CaptionLeftOffset;
			fCaptionRect.Width -= Painter.CaptionRightOffset;
			// Re-measured because a recalculation can follow a change of the selected or alternate
			// appearance used for measuring.
			UpdateToolTipWidth();
		}
		protected void UpdateToolTipWidth() {
			// Measuring is skipped without text or graphics; int.MaxValue as the width measures
			// the text with no width limit.
			if (SchedulerUtils.StringAssigned(ToolTipText) && Cache != null && Cache.Graphics != null)
				fToolTipWidth = (int)HeaderCaptionAppearance.CalcTextSize(Cache, ToolTipText, int.MaxValue).Width;
		}
		#endregion
		#region CalcBorderRects
		/// <summary>
		/// Each border strip is measured against the whole Bounds rather than the shrinking
		/// interior. The returned interior excludes every enabled border.
		/// </summary>
		protected virtual Rectangle CalcBorderRects(Rectangle rect) {
			Rectangle interiorRect = rect;
			if (LeftBorder) {
				interiorRect = RectUtils.CutFromLeft(interiorRect, painter.LeftBorderWidth);
				this.leftBorderRect = RectUtils.GetLeftSideRect(Bounds, painter.LeftBorderWidth);
			} else
				this.leftBorderRect = Rectangle.Empty;
			if (RightBorder) {
				interiorRect = RectUtils.CutFromRight(interiorRect, painter.RightBorderWidth);
				this.rightBorderRect = RectUtils.GetRightSideRect(Bounds, painter.RightBorderWidth);
			} else
				this.rightBorderRect = Rectangle.Empty;
			if (TopBorder) {
				interiorRect = RectUtils.CutFromTop(interiorRect, painter.TopBorderWidth);
				this.topBorderRect = RectUtils.GetTopSideRect(Bounds, painter.TopBorderWidth);
			} else
				this.topBorderRect = Rectangle.Empty;
			if (BottomBorder) {
				interiorRect = RectUtils.CutFromBottom(interiorRect, painter.BottomBorderWidth);
				this.bottomBorderRect = RectUtils.GetBottomSideRect(Bounds, painter.BottomBorderWidth);
			} else
				this.bottomBorderRect = Rectangle.Empty;
			return interiorRect;
		}
		#endregion
	}
	#endregion
}
