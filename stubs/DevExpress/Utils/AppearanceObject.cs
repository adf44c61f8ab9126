// Stand-in for the outside DevExpress.Utils appearance classes: AppearanceObject, its options, AppearanceDefault and AppearanceHelper.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils {
	#region AppearanceOptions
	public class AppearanceOptions {
		bool useBackColor, useForeColor, useBorderColor, useFont, useTextOptions, useImage;
		public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; } }
		public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; } }
		public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; } }
		public bool UseFont { get { return useFont; } set { useFont = value; } }
		public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; } }
		public bool UseImage { get { return useImage; } set { useImage = value; } }
		public void Assign(AppearanceOptions source) {
			useBackColor = source.useBackColor;
			useForeColor = source.useForeColor;
			useBorderColor = source.useBorderColor;
			useFont = source.useFont;
			useTextOptions = source.useTextOptions;
			useImage = source.useImage;
		}
	}
	#endregion
	#region TextOptions
	public class TextOptions {
		HorzAlignment hAlignment = HorzAlignment.Default;
		VertAlignment vAlignment = VertAlignment.Default;
		WordWrap wordWrap = WordWrap.Default;
		StringFormat format;
		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; format = null; } }
		public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; format = null; } }
		public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; format = null; } }
		public void Assign(TextOptions source) {
			HAlignment = source.HAlignment;
			VAlignment = source.VAlignment;
			WordWrap = source.WordWrap;
		}
		static StringAlignment ToAlignment(HorzAlignment value) {
			if(value == HorzAlignment.Center) return StringAlignment.Center;
			if(value == HorzAlignment.Far) return StringAlignment.Far;
			return StringAlignment.Near;
		}
		static StringAlignment ToAlignment(VertAlignment value) {
			if(value == VertAlignment.Center || value == VertAlignment.Default) return StringAlignment.Center;
			if(value == VertAlignment.Bottom) return StringAlignment.Far;
			return StringAlignment.Near;
		}
		// The format is shared; callers clone it before they change it.
		public StringFormat GetStringFormat() {
			if(format == null) {
				StringFormat sf = new StringFormat();
				sf.Alignment = ToAlignment(hAlignment);
				sf.LineAlignment = ToAlignment(vAlignment);
				sf.Trimming = StringTrimming.EllipsisCharacter;
				if(wordWrap == WordWrap.NoWrap)
					sf.FormatFlags |= StringFormatFlags.NoWrap;
				format = sf;
			}
			return format;
		}
	}
	#endregion
	#region AppearanceObject
	public class AppearanceObject : IDisposable, ICloneable {
		Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
		LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
		Font font;
		AppearanceOptions options = new AppearanceOptions();
		TextOptions textOptions = new TextOptions();
		public AppearanceObject() {
		}
		public event EventHandler Changed;
		protected void OnChanged() {
			if(Changed != null) Changed(this, EventArgs.Empty);
		}
		#region Properties
		public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = true; OnChanged(); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		/// <summary>
		/// When no fore colour is set, this stub's getter returns SystemColors.ControlText. The
		/// real AppearanceObject returns the stored colour, which can be Color.Empty.
		/// </summary>
		public Color ForeColor { get { return foreColor.IsEmpty ? SystemColors.ControlText : foreColor; } set { foreColor = value; options.UseForeColor = true; OnChanged(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = true; OnChanged(); } }
		public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }
		public Font Font { get { return font != null ? font : Control.DefaultFont; } set { font = value; options.UseFont = true; OnChanged(); } }
		public AppearanceOptions Options { get { return options; } }
		public TextOptions TextOptions { get { return textOptions; } }
		#endregion
		#region Clone/Assign
		public virtual object Clone() {
			AppearanceObject result = new AppearanceObject();
			result.Assign(this);
			return result;
		}
		public virtual void Assign(AppearanceObject source) {
			if(source == null || source == this)
				return;
			backColor = source.backColor;
			backColor2 = source.backColor2;
			foreColor = source.foreColor;
			borderColor = source.borderColor;
			gradientMode = source.gradientMode;
			font = source.font;
			textOptions.Assign(source.textOptions);
			options.Assign(source.options);
			OnChanged();
		}
		public void Reset() {
			backColor = backColor2 = foreColor = borderColor = Color.Empty;
			gradientMode = LinearGradientMode.Horizontal;
			font = null;
			textOptions = new TextOptions();
			options = new AppearanceOptions();
			OnChanged();
		}
		public void Dispose() {
			Changed = null;
		}
		#endregion
		#region Brushes and pens
		public Brush GetBackBrush(GraphicsCache cache) {
			return cache.GetSolidBrush(BackColor);
		}
		public Brush GetForeBrush(GraphicsCache cache) {
			return cache.GetSolidBrush(ForeColor);
		}
		public Pen GetForePen(GraphicsCache cache) {
			return cache.GetPen(ForeColor);
		}
		public Brush GetBorderBrush(GraphicsCache cache) {
			return cache.GetSolidBrush(BorderColor);
		}
		public Pen GetBorderPen(GraphicsCache cache) {
			return cache.GetPen(BorderColor);
		}
		#endregion
		#region Drawing
		public void FillRectangle(GraphicsCache cache, Rectangle r) {
			cache.FillRectangle(GetBackBrush(cache), r);
		}
		public void DrawBackground(GraphicsCache cache, Rectangle r) {
			if(r.Width <= 0 || r.Height <= 0)
				return;
			if(BackColor2.IsEmpty || BackColor2 == BackColor)
				FillRectangle(cache, r);
			else
				cache.FillRectangle(cache.GetGradientBrush(r, BackColor, BackColor2, GradientMode), r);
		}
		public void DrawString(GraphicsCache cache, string text, Rectangle bounds) {
			DrawString(cache, text, bounds, GetForeBrush(cache));
		}
		public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Brush foreBrush) {
			cache.DrawString(text, Font, foreBrush, bounds, TextOptions.GetStringFormat());
		}
		#endregion
		#region Measuring
		public SizeF CalcTextSize(Graphics g, string text, int width) {
			return CalcTextSize(g, TextOptions.GetStringFormat(), text, width);
		}
		public SizeF CalcTextSize(GraphicsCache cache, string text, int width) {
			return CalcTextSize(cache.Graphics, text, width);
		}
		public SizeF CalcTextSize(Graphics g, StringFormat sf, string text, int width) {
			if(width <= 0)
				width = int.MaxValue;
			if(g == null) {
				using(GraphicsInfo info = new GraphicsInfo()) {
					info.AddGraphics(null);
					return info.Graphics.MeasureString(text, Font, width, sf);
				}
			}
			return g.MeasureString(text, Font, width, sf);
		}
		public Size CalcDefaultTextSize(Graphics g) {
			return Size.Ceiling(CalcTextSize(g, "Wg", 0));
		}
		#endregion
	}
	#endregion
	#region AppearanceDefault
	public class AppearanceDefault {
		Color foreColor, backColor, borderColor, backColor2;
		LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
		HorzAlignment hAlignment = HorzAlignment.Default;
		VertAlignment vAlignment = VertAlignment.Default;
		Font font;
		public AppearanceDefault(Color foreColor, Color backColor, Color borderColor, Color backColor2) {
			this.foreColor = foreColor;
			this.backColor = backColor;
			this.borderColor = borderColor;
			this.backColor2 = backColor2;
		}
		public AppearanceDefault(Color foreColor, Color backColor, Color borderColor, Color backColor2, LinearGradientMode gradientMode)
			: this(foreColor, backColor, borderColor, backColor2) {
			this.gradientMode = gradientMode;
		}
		public AppearanceDefault(Color foreColor, Color backColor, Color borderColor, Color backColor2, HorzAlignment hAlignment, VertAlignment vAlignment)
			: this(foreColor, backColor, borderColor, backColor2) {
			this.hAlignment = hAlignment;
			this.vAlignment = vAlignment;
		}
		public AppearanceDefault(Color foreColor, Color backColor, Color borderColor, Color backColor2, LinearGradientMode gradientMode, HorzAlignment hAlignment, VertAlignment vAlignment)
			: this(foreColor, backColor, borderColor, backColor2, hAlignment, vAlignment) {
			this.gradientMode = gradientMode;
		}
		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
		public Color BackColor { get { return backColor; } set { backColor = value; } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; } }
		public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; } }
		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; } }
		public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; } }
		public Font Font { get { return font; } set { font = value; } }
	}
	#endregion
	#region AppearanceDefaultInfo
	public class AppearanceDefaultInfo {
		string name;
		AppearanceDefault defaultAppearance;
		public AppearanceDefaultInfo(string name, AppearanceDefault defaultAppearance) {
			this.name = name;
			this.defaultAppearance = defaultAppearance;
		}
		public string Name { get { return name; } }
		public AppearanceDefault DefaultAppearance { get { return defaultAppearance; } }
	}
	#endregion
	#region AppearanceHelper
	public static class AppearanceHelper {
		public static void Combine(AppearanceObject destination, AppearanceObject[] sources) {
			Combine(destination, sources, null);
		}
		// Each property comes from the first source that sets it, else from the defaults.
		public static void Combine(AppearanceObject destination, AppearanceObject[] sources, AppearanceDefault defaults) {
			AppearanceObject result = new AppearanceObject();
			AppearanceObject back = Find(sources, delegate(AppearanceObject a) { return a.Options.UseBackColor; });
			if(back != null) {
				result.BackColor = back.BackColor;
				result.BackColor2 = back.BackColor2;
				result.GradientMode = back.GradientMode;
			}
			else if(defaults != null) {
				result.BackColor = defaults.BackColor;
				result.BackColor2 = defaults.BackColor2;
				result.GradientMode = defaults.GradientMode;
			}
			AppearanceObject fore = Find(sources, delegate(AppearanceObject a) { return a.Options.UseForeColor; });
			if(fore != null)
				result.ForeColor = fore.ForeColor;
			else if(defaults != null)
				result.ForeColor = defaults.ForeColor;
			AppearanceObject border = Find(sources, delegate(AppearanceObject a) { return a.Options.UseBorderColor; });
			if(border != null)
				result.BorderColor = border.BorderColor;
			else if(defaults != null)
				result.BorderColor = defaults.BorderColor;
			AppearanceObject font = Find(sources, delegate(AppearanceObject a) { return a.Options.UseFont; });
			if(font != null)
				result.Font = font.Font;
			else if(defaults != null && defaults.Font != null)
				result.Font = defaults.Font;
			AppearanceObject text = Find(sources, delegate(AppearanceObject a) { return a.Options.UseTextOptions; });
			if(text != null) {
				result.TextOptions.Assign(text.TextOptions);
				result.Options.UseTextOptions = true;
			}
			else if(defaults != null) {
				result.TextOptions.HAlignment = defaults.HAlignment;
				result.TextOptions.VAlignment = defaults.VAlignment;
			}
			destination.Assign(result);
		}
		delegate bool Predicate(AppearanceObject appearance);
		static AppearanceObject Find(AppearanceObject[] sources, Predicate match) {
			if(sources == null)
				return null;
			foreach(AppearanceObject source in sources)
				if(source != null && match(source))
					return source;
			return null;
		}
	}
	#endregion
	#region BaseAppearanceCollection
	public class BaseAppearanceCollection : IDisposable {
		Hashtable appearances = new Hashtable();
		public BaseAppearanceCollection() {
		}
		public event EventHandler Changed;
		public virtual AppearanceObject GetAppearance(string name) {
			AppearanceObject result = (AppearanceObject)appearances[name];
			if(result == null) {
				result = CreateAppearance(name);
				appearances[name] = result;
			}
			return result;
		}
		protected virtual AppearanceObject CreateAppearance(string name) {
			AppearanceObject result = new AppearanceObject();
			result.Changed += new EventHandler(OnAppearanceChanged);
			return result;
		}
		void OnAppearanceChanged(object sender, EventArgs e) {
			if(Changed != null) Changed(this, e);
		}
		public virtual void Assign(BaseAppearanceCollection source) {
			foreach(DictionaryEntry entry in source.appearances)
				GetAppearance((string)entry.Key).Assign((AppearanceObject)entry.Value);
		}
		public virtual void Dispose() {
			foreach(AppearanceObject appearance in appearances.Values)
				appearance.Dispose();
			appearances.Clear();
		}
	}
	#endregion
}
