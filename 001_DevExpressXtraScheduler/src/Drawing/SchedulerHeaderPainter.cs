/*
 * Paints scheduler headers: day, day-of-week and resource headers, the corner over vertical
 * headers and the group separators between resources or days. A header keeps its own layout
 * rectangles, worked out from the border widths, caption offsets and separator sizes that its
 * painter reports, and the painter draws into them in a fixed order: the background, the caption
 * line, the separator, the borders and the caption. The header painted is kept in Header while a
 * header is laid out or drawn, so that the drawing steps take no parameters. A vertical resource
 * header gets its caption written upwards, and a group separator is drawn without caption line.
 * The style painters below change only the background or the borders; the colours come from the
 * header appearances that each style's view painter gives as defaults.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerHeaderPainter
	public class SchedulerHeaderPainter : ObjectPainter {
		const int DefaultGroupSeparatorWidth = 5;
		readonly UserLookAndFeel lookAndFeel;
		SchedulerHeader header;
		public SchedulerHeaderPainter(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		#region Properties
		protected UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public SchedulerHeader Header { get { return header; } set { header = value; } }
		public virtual int LeftBorderWidth { get { return 1; } }
		public virtual int RightBorderWidth { get { return 1; } }
		public virtual int TopBorderWidth { get { return 1; } }
		public virtual int BottomBorderWidth { get { return 1; } }
		public virtual int CaptionLineWidth { get { return 3; } }
		public virtual int CaptionTopOffset { get { return 2; } }
		public virtual int CaptionBottomOffset { get { return 2; } }
		public virtual int CaptionLeftOffset { get { return 2; } }
		public virtual int CaptionRightOffset { get { return 2; } }
		public virtual int HeaderSeparatorWidth { get { return 1; } }
		public virtual int HeaderSeparatorPadding { get { return 0; } }
		/// <summary>
		/// How far the first vertical header reaches up into the corner above it.
		/// </summary>
		public virtual int CornerOffset { get { return 0; } }
		#endregion
		#region Measuring
		/// <summary>
		/// The header is one line of its caption font high, with the caption offsets, the caption
		/// line and the top and bottom borders.
		/// </summary>
		public virtual Rectangle CalcObjectMinBounds(SchedulerHeader header) {
			Graphics graphics = header.Cache != null ? header.Cache.Graphics : null;
			int textHeight = header.HeaderCaptionAppearance.CalcDefaultTextSize(graphics).Height;
			int height = textHeight + CaptionTopOffset + CaptionBottomOffset + CaptionLineWidth + TopBorderWidth + BottomBorderWidth;
			return new Rectangle(header.Bounds.Location, new Size(header.Bounds.Width, height));
		}
		/// <summary>
		/// A vertical separator is as wide, and a horizontal one as high, as the style's separator
		/// is thick.
		/// </summary>
		public virtual Rectangle CalcGroupSeparatorMinBounds(SchedulerViewBase view, GroupSeparator separator) {
			if (separator is GroupSeparatorHorizontal)
				return new Rectangle(separator.Bounds.Location, new Size(separator.Bounds.Width, DefaultGroupSeparatorWidth));
			return new Rectangle(separator.Bounds.Location, new Size(DefaultGroupSeparatorWidth, separator.Bounds.Height));
		}
		#endregion
		#region Drawing
		public override void DrawObject(ObjectInfoArgs e) {
			DrawHeader((SchedulerHeader)e);
		}
		public virtual void DrawHeader(SchedulerHeader header) {
			this.header = header;
			if (header.RaiseCustomDrawEvent())
				return;
			DrawBackground();
			if (!(header is GroupSeparator))
				DrawCaptionLine();
			DrawSeparator();
			DrawBorders();
			DrawCaption();
		}
		protected virtual void DrawBackground() {
			DrawBackgroundBase();
		}
		/// <summary>
		/// Fills the whole header with its caption appearance, a gradient where the appearance has
		/// two back colours.
		/// </summary>
		protected void DrawBackgroundBase() {
			Header.HeaderCaptionAppearance.DrawBackground(Header.Cache, Header.Bounds);
		}
		protected virtual void DrawCaptionLine() {
			Header.HeaderCaptionLineAppearance.DrawBackground(Header.Cache, Header.CaptionLineRect);
		}
		protected virtual Brush GetBorderBrush() {
			return Header.HeaderAppearance.HeaderCaption.GetBorderBrush(Header.Cache);
		}
		protected virtual void DrawSeparator() {
			Header.Cache.FillRectangle(GetBorderBrush(), Header.HeaderSeparatorRect);
		}
		protected virtual void DrawBorders() {
			Brush brush = GetBorderBrush();
			Header.Cache.FillRectangle(brush, Header.LeftBorderRect);
			Header.Cache.FillRectangle(brush, Header.RightBorderRect);
			Header.Cache.FillRectangle(brush, Header.TopBorderRect);
			Header.Cache.FillRectangle(brush, Header.BottomBorderRect);
		}
		protected virtual void DrawCaption() {
			AppearanceObject appearance = Header.HeaderCaptionAppearance;
			if (!(Header is VerticalResourceHeader)) {
				appearance.DrawString(Header.Cache, Header.Caption, Header.CaptionRect);
				return;
			}
			using (StringFormat format = (StringFormat)appearance.TextOptions.GetStringFormat().Clone()) {
				if (Header.Cache.Paint != XPaint.Graphics) {
					format.FormatFlags |= StringFormatFlags.DirectionVertical;
					Header.Cache.DrawString(Header.Caption, appearance.Font, appearance.GetForeBrush(Header.Cache), Header.CaptionRect, format);
					return;
				}
				DrawRotatedCaption(appearance, format);
			}
		}
		/// <summary>
		/// Writes the caption upwards on the screen, turned about the centre of the caption
		/// rectangle; other paints take the caption with its vertical direction instead.
		/// </summary>
		void DrawRotatedCaption(AppearanceObject appearance, StringFormat format) {
			Rectangle r = Header.CaptionRect;
			Graphics graphics = Header.Cache.Graphics;
			GraphicsState state = graphics.Save();
			try {
				graphics.TranslateTransform(r.X + r.Width / 2f, r.Y + r.Height / 2f);
				graphics.RotateTransform(-90);
				Rectangle rotated = new Rectangle(-r.Height / 2, -r.Width / 2, r.Height, r.Width);
				Header.Cache.DrawString(Header.Caption, appearance.Font, appearance.GetForeBrush(Header.Cache), rotated, format);
			}
			finally {
				graphics.Restore(state);
			}
		}
		#endregion
	}
	#endregion

	#region Flat
	public class HorizontalHeaderFlatPainter : SchedulerHeaderPainter {
		public HorizontalHeaderFlatPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	public class VerticalHeaderFlatPainter : HorizontalHeaderFlatPainter {
		public VerticalHeaderFlatPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	public class GroupSeparatorFlatPainter : HorizontalHeaderFlatPainter {
		public GroupSeparatorFlatPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	#endregion

	#region WindowsXP
	/// <summary>
	/// Headers shaded from the light control colour at the top to the control colour at the
	/// bottom, with short separators between them.
	/// </summary>
	public class HorizontalHeaderWindowsXPPainter : SchedulerHeaderPainter {
		public HorizontalHeaderWindowsXPPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		public override int HeaderSeparatorPadding { get { return 3; } }
		protected override void DrawBackground() {
			if (Header.Selected || Header.Alternate) {
				DrawBackgroundBase();
				return;
			}
			Rectangle bounds = Header.Bounds;
			Header.Cache.FillRectangle(Header.Cache.GetGradientBrush(bounds, SystemColors.ControlLightLight, SystemColors.Control, LinearGradientMode.Vertical), bounds);
		}
	}
	public class VerticalHeaderWindowsXPPainter : HorizontalHeaderWindowsXPPainter {
		public VerticalHeaderWindowsXPPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	public class GroupSeparatorWindowsXPPainter : HorizontalHeaderWindowsXPPainter {
		public GroupSeparatorWindowsXPPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	#endregion

	#region UltraFlat
	public class HorizontalHeaderUltraFlatPainter : SchedulerHeaderPainter {
		public HorizontalHeaderUltraFlatPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	public class VerticalHeaderUltraFlatPainter : HorizontalHeaderUltraFlatPainter {
		public VerticalHeaderUltraFlatPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	public class GroupSeparatorUltraFlatPainter : HorizontalHeaderUltraFlatPainter {
		public GroupSeparatorUltraFlatPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	#endregion

	#region Office2003
	public class HorizontalHeaderOffice2003Painter : SchedulerHeaderPainter {
		public HorizontalHeaderOffice2003Painter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	public class VerticalHeaderOffice2003Painter : HorizontalHeaderOffice2003Painter {
		public VerticalHeaderOffice2003Painter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	public class GroupSeparatorOffice2003Painter : HorizontalHeaderOffice2003Painter {
		public GroupSeparatorOffice2003Painter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
	}
	#endregion

	#region Skin
	/// <summary>
	/// Draws each header as the skin element that the header names, which brings its own frame.
	/// </summary>
	public class HorizontalHeaderSkinPainter : SchedulerHeaderPainter {
		public HorizontalHeaderSkinPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		protected void DrawSkinElement(string elementName, Rectangle bounds) {
			ObjectPainter.DrawObject(Header.Cache, SkinElementPainter.Default, SkinPainterHelper.UpdateObjectInfoArgs(LookAndFeel, elementName, bounds));
		}
		protected override Brush GetBorderBrush() {
			return Header.Cache.GetSolidBrush(SchedulerSkins.GetSkin(LookAndFeel)[Header.SkinElementName].Border.All);
		}
		protected override void DrawBackground() {
			DrawSkinElement(Header.SkinElementName, Header.Bounds);
		}
		protected override void DrawBorders() {
		}
	}
	public class VerticalHeaderSkinPainter : HorizontalHeaderSkinPainter {
		public VerticalHeaderSkinPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		public override int CornerOffset { get { return 1; } }
	}
	public class GroupSeparatorSkinPainter : HorizontalHeaderSkinPainter {
		public GroupSeparatorSkinPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		/// <summary>
		/// A separator is as thick as the smallest size of its skin element.
		/// </summary>
		public override Rectangle CalcGroupSeparatorMinBounds(SchedulerViewBase view, GroupSeparator separator) {
			Size size = SchedulerSkins.GetSkin(LookAndFeel)[separator.SkinElementName].MinSize;
			if (separator is GroupSeparatorHorizontal)
				return new Rectangle(separator.Bounds.Location, new Size(separator.Bounds.Width, size.Height));
			return new Rectangle(separator.Bounds.Location, new Size(size.Width, separator.Bounds.Height));
		}
	}
	#endregion

	#region HorizontalWeekDayHeaderPainter
	/// <summary>
	/// Paints the date headers inside the cells of a horizontal week: a header that is neither
	/// selected nor today's takes the back colour of its cell, and its caption line the cell's
	/// border colour. The week sets WeekDay to the cell before each header is drawn.
	/// </summary>
	public class HorizontalWeekDayHeaderPainter : SchedulerHeaderPainter {
		WeekViewCell weekDay;
		public HorizontalWeekDayHeaderPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		public WeekViewCell WeekDay { get { return weekDay; } set { weekDay = value; } }
		protected bool UseCellColors { get { return WeekDay != null && !Header.Selected && !Header.Alternate; } }
		protected override void DrawBackground() {
			if (UseCellColors)
				Header.Cache.FillRectangle(Header.Cache.GetSolidBrush(WeekDay.BackgroundColor), Header.Bounds);
			else
				DrawBackgroundBase();
		}
		protected override void DrawCaptionLine() {
			if (UseCellColors)
				Header.Cache.FillRectangle(Header.Cache.GetSolidBrush(WeekDay.BorderColor), Header.CaptionLineRect);
			else
				base.DrawCaptionLine();
		}
	}
	public class HorizontalWeekDayHeaderSkinPainter : HorizontalWeekDayHeaderPainter {
		public HorizontalWeekDayHeaderSkinPainter(UserLookAndFeel lookAndFeel)
			: base(lookAndFeel) {
		}
		protected override Brush GetBorderBrush() {
			return Header.Cache.GetSolidBrush(SchedulerSkins.GetSkin(LookAndFeel)[SchedulerSkins.SkinCellBorder].Border.All);
		}
		protected override void DrawBackground() {
			if (UseCellColors)
				base.DrawBackground();
			else
				ObjectPainter.DrawObject(Header.Cache, SkinElementPainter.Default, SkinPainterHelper.UpdateObjectInfoArgs(LookAndFeel, Header.SkinElementName, Header.Bounds));
		}
	}
	#endregion

	#region CompositeHeaderPainter
	/// <summary>
	/// Paints a row or column of headers with one header painter, which also measures them.
	/// </summary>
	public class CompositeHeaderPainter {
		readonly SchedulerHeaderPainter headerPainter;
		public CompositeHeaderPainter(SchedulerHeaderPainter headerPainter) {
			this.headerPainter = headerPainter;
		}
		public SchedulerHeaderPainter HeaderPainter { get { return headerPainter; } }
		public virtual Rectangle CalcObjectMinBounds(CompositeHeader header) {
			return HeaderPainter.CalcObjectMinBounds(header);
		}
		/// <summary>
		/// The bounds of headers laid under other headers.
		/// </summary>
		public virtual Rectangle AdjustSubHeadersBounds(Rectangle bounds) {
			return bounds;
		}
		public virtual void DrawHeader(CompositeHeader header) {
			SchedulerHeaderCollection headers = header.Headers;
			int count = headers.Count;
			for (int i = 0; i < count; i++) {
				headers[i].Cache = header.Cache;
				HeaderPainter.DrawHeader(headers[i]);
			}
		}
	}
	/// <summary>
	/// Skin headers under other headers move up a pixel, so that the frames of both rows meet in
	/// one line.
	/// </summary>
	public class CompositeHeaderSkinPainter : CompositeHeaderPainter {
		public CompositeHeaderSkinPainter(SchedulerHeaderPainter headerPainter)
			: base(headerPainter) {
		}
		public override Rectangle AdjustSubHeadersBounds(Rectangle bounds) {
			bounds.Y -= 1;
			bounds.Height += 1;
			return bounds;
		}
	}
	#endregion
}
