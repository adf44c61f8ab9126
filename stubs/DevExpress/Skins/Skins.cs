// Stand-in for the outside DevExpress.Skins namespace: one fixed light-blue skin whose elements, looked up by name, give fixed colours and sizes, with painters that fill and frame them.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins {
	public interface ISkinProvider {
		string SkinName { get; }
	}
	#region SkinColor
	public class SkinColor {
		Color backColor, backColor2, foreColor;
		public SkinColor(Color backColor, Color backColor2, Color foreColor) {
			this.backColor = backColor;
			this.backColor2 = backColor2;
			this.foreColor = foreColor;
		}
		public Color BackColor { get { return backColor; } }
		public Color BackColor2 { get { return backColor2; } }
		public Color ForeColor { get { return foreColor; } }
		public Color GetBackColor() {
			return backColor;
		}
		public Color GetForeColor() {
			return foreColor;
		}
	}
	#endregion
	#region SkinBorder
	public class SkinBorder {
		Color all;
		public SkinBorder(Color all) {
			this.all = all;
		}
		public Color All { get { return all; } }
	}
	#endregion
	#region SkinElement
	public class SkinElement {
		string name;
		SkinColor color;
		SkinBorder border;
		Size minSize;
		public SkinElement(string name, SkinColor color, SkinBorder border, Size minSize) {
			this.name = name;
			this.color = color;
			this.border = border;
			this.minSize = minSize;
		}
		public string ElementName { get { return name; } }
		public SkinColor Color { get { return color; } }
		public SkinBorder Border { get { return border; } }
		public Size MinSize { get { return minSize; } }
	}
	#endregion
	#region Skin
	public class Skin {
		Hashtable elements = new Hashtable();
		string name;
		public Skin(string name) {
			this.name = name;
		}
		public string Name { get { return name; } }
		public void Add(SkinElement element) {
			elements[element.ElementName] = element;
		}
		// An element the skin does not hold is drawn in system colours.
		public SkinElement this[string name] {
			get {
				// When the name is not held, this stub builds an element in system colours, stores
				// it, and returns it from then on. The real Skin indexer gives null for an element
				// it lacks.
				SkinElement element = (SkinElement)elements[name];
				if(element == null) {
					element = new SkinElement(name, new SkinColor(SystemColors.Control, SystemColors.Control, SystemColors.ControlText), new SkinBorder(SystemColors.ControlDark), new Size(1, 1));
					elements[name] = element;
				}
				return element;
			}
		}
	}
	#endregion
	#region SchedulerSkins
	public static class SchedulerSkins {
		public const string SkinAllDayArea = "AllDayArea";
		public const string SkinAllDayAreaSelected = "AllDayAreaSelected";
		public const string SkinAppointmentBorder = "AppointmentBorder";
		public const string SkinBorder = "Border";
		public const string SkinCellBorder = "CellBorder";
		public const string SkinDefaultTimeLine = "DefaultTimeLine";
		public const string SkinGroupSeparatorHorizontal = "GroupSeparatorHorizontal";
		public const string SkinGroupSeparatorVertical = "GroupSeparatorVertical";
		public const string SkinHeader = "Header";
		public const string SkinHeaderAlternate = "HeaderAlternate";
		public const string SkinHeaderAlternateSelected = "HeaderAlternateSelected";
		public const string SkinHeaderSelected = "HeaderSelected";
		public const string SkinHeaderVertical = "HeaderVertical";
		public const string SkinRuler = "Ruler";
		public const string SkinRulerHourLine = "RulerHourLine";
		public const string SkinRulerMinLine = "RulerMinLine";
		public const string SkinUpperLeftCorner = "UpperLeftCorner";
		static Skin skin;
		static void Add(Skin skin, string name, Color back, Color back2, Color fore, Color border, int minWidth, int minHeight) {
			skin.Add(new SkinElement(name, new SkinColor(back, back2, fore), new SkinBorder(border), new Size(minWidth, minHeight)));
		}
		static Skin CreateSkin() {
			Skin result = new Skin("Default");
			Color line = Color.FromArgb(141, 174, 217), light = Color.FromArgb(227, 239, 255), mid = Color.FromArgb(190, 214, 247);
			Color selected = Color.FromArgb(255, 213, 140), today = Color.FromArgb(255, 239, 201);
			Add(result, SkinAllDayArea, Color.FromArgb(213, 226, 243), Color.FromArgb(213, 226, 243), line, line, 1, 1);
			Add(result, SkinAllDayAreaSelected, Color.FromArgb(158, 190, 245), Color.FromArgb(158, 190, 245), Color.FromArgb(91, 132, 195), line, 1, 1);
			Add(result, SkinAppointmentBorder, Color.White, Color.White, Color.Black, Color.FromArgb(93, 140, 201), 1, 1);
			Add(result, SkinBorder, line, line, line, line, 1, 1);
			Add(result, SkinCellBorder, Color.White, Color.White, Color.FromArgb(213, 225, 241), Color.FromArgb(213, 225, 241), 1, 1);
			Add(result, SkinDefaultTimeLine, Color.White, Color.White, line, line, 6, 1);
			Add(result, SkinGroupSeparatorHorizontal, line, mid, Color.Black, line, 1, 5);
			Add(result, SkinGroupSeparatorVertical, line, mid, Color.Black, line, 5, 1);
			Add(result, SkinHeader, light, mid, Color.Black, line, 1, 1);
			Add(result, SkinHeaderAlternate, today, selected, Color.Black, line, 1, 1);
			Add(result, SkinHeaderAlternateSelected, selected, Color.FromArgb(254, 145, 78), Color.Black, line, 1, 1);
			Add(result, SkinHeaderSelected, Color.FromArgb(158, 190, 245), Color.FromArgb(123, 164, 224), Color.Black, line, 1, 1);
			Add(result, SkinHeaderVertical, light, mid, Color.Black, line, 1, 1);
			Add(result, SkinRuler, light, light, Color.Black, line, 1, 1);
			Add(result, SkinRulerHourLine, line, line, line, line, 1, 1);
			Add(result, SkinRulerMinLine, Color.FromArgb(213, 225, 241), Color.FromArgb(213, 225, 241), Color.FromArgb(213, 225, 241), Color.FromArgb(213, 225, 241), 1, 1);
			Add(result, SkinUpperLeftCorner, light, mid, Color.Black, line, 1, 1);
			return result;
		}
		/// <summary>
		/// This stub ignores the provider and returns the one skin that it builds on the first
		/// call. The real SchedulerSkins.GetSkin looks up the scheduler skin for the provider's
		/// active skin.
		/// </summary>
		public static Skin GetSkin(ISkinProvider provider) {
			if(skin == null)
				skin = CreateSkin();
			return skin;
		}
	}
	#endregion
	#region SkinElementInfo
	public class SkinElementInfo : ObjectInfoArgs {
		SkinElement element;
		public SkinElementInfo(SkinElement element) {
			this.element = element;
		}
		public SkinElementInfo(SkinElement element, Rectangle bounds) : this(element) {
			this.Bounds = bounds;
		}
		public SkinElement Element { get { return element; } }
	}
	#endregion
	#region SkinElementPainter
	public class SkinElementPainter : ObjectPainter {
		static readonly SkinElementPainter defaultPainter = new SkinElementPainter();
		public static SkinElementPainter Default { get { return defaultPainter; } }
		// Fills the bounds with the element's colours and frames them when they are large enough.
		public override void DrawObject(ObjectInfoArgs e) {
			SkinElementInfo info = e as SkinElementInfo;
			if(info == null || e.Cache == null || info.Element == null)
				return;
			Rectangle r = e.Bounds;
			if(r.Width <= 0 || r.Height <= 0)
				return;
			SkinColor color = info.Element.Color;
			if(color.BackColor2 == color.BackColor)
				e.Cache.FillRectangle(e.Cache.GetSolidBrush(color.BackColor), r);
			else
				e.Cache.FillRectangle(e.Cache.GetGradientBrush(r, color.BackColor, color.BackColor2, LinearGradientMode.Vertical), r);
			if(r.Width > 2 && r.Height > 2)
				e.Cache.DrawRectangle(e.Cache.GetPen(info.Element.Border.All), new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1));
		}
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) {
			SkinElementInfo info = e as SkinElementInfo;
			if(info == null || info.Element == null)
				return base.CalcObjectMinBounds(e);
			return new Rectangle(e.Bounds.Location, info.Element.MinSize);
		}
	}
	#endregion
	#region SkinPainterHelper
	public static class SkinPainterHelper {
		public static SkinElementInfo UpdateObjectInfoArgs(UserLookAndFeel lookAndFeel, string elementName, Rectangle bounds) {
			return new SkinElementInfo(SchedulerSkins.GetSkin(lookAndFeel)[elementName], bounds);
		}
		public static ObjectInfoArgs UpdateObjectInfoArgs(UserLookAndFeel lookAndFeel, ObjectInfoArgs info, string elementName) {
			SkinElementInfo result = UpdateObjectInfoArgs(lookAndFeel, elementName, info.Bounds);
			result.Cache = info.Cache;
			return result;
		}
		// The element's colours, with the alignment of the defaults.
		public static AppearanceDefault UpdateAppearance(string elementName, AppearanceDefault defaults, UserLookAndFeel lookAndFeel) {
			SkinElement element = SchedulerSkins.GetSkin(lookAndFeel)[elementName];
			AppearanceDefault result = new AppearanceDefault(element.Color.ForeColor, element.Color.BackColor, element.Border.All, element.Color.BackColor2, LinearGradientMode.Vertical, defaults.HAlignment, defaults.VAlignment);
			result.Font = defaults.Font;
			return result;
		}
	}
	#endregion
	#region SkinBorderPainter
	public class SkinBorderPainter : BorderPainter {
		ISkinProvider provider;
		public SkinBorderPainter(ISkinProvider provider) {
			this.provider = provider;
		}
		public ISkinProvider Provider { get { return provider; } }
		protected virtual SkinElementInfo CreateInfo(ObjectInfoArgs e) {
			return new SkinElementInfo(SchedulerSkins.GetSkin(Provider)[SchedulerSkins.SkinBorder]);
		}
		// Frames the bounds in the border colour of the element that CreateInfo gives.
		public override void DrawObject(ObjectInfoArgs e) {
			if(e.Cache == null)
				return;
			SkinElementInfo info = CreateInfo(e);
			Rectangle r = e.Bounds;
			e.Cache.DrawRectangle(e.Cache.GetPen(info.Element.Border.All), new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1));
		}
	}
	#endregion
}
