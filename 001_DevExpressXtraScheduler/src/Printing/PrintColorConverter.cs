/*
 * Turns the colours, brushes and images of the printed views into the colours they print in. The
 * full colour converter keeps colours as they are, the gray scale one prints each colour as its
 * luma, and the black and white one thresholds it. The ApplyTo flags say which parts print with
 * their shading: a part that is not shaded prints a white background and black lines, while its
 * text keeps the converted text colour. The three predefined converters are shared; any other is a
 * custom copy, persisted as a description value that holds its colour mode and its flags.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler.Printing {
	#region PrintColorConverter
	public class PrintColorConverter : ICloneable {
		#region Static members
		const int PredefinedFlag = 0x100;
		const int ModeShift = 9;
		const int FullColorMode = 0, GrayScaleMode = 1, BlackAndWhiteMode = 2;
		static readonly PrintColorConverter fullColor = CreatePredefined(new PrintColorConverter("Full Color"));
		static readonly PrintColorConverter grayScaleColor = CreatePredefined(new GrayScalePrintColorConverter());
		static readonly PrintColorConverter blackAndWhiteColor = CreatePredefined(new BlackAndWhitePrintColorConverter());
		public static PrintColorConverter FullColor { get { return fullColor; } }
		public static PrintColorConverter GrayScaleColor { get { return grayScaleColor; } }
		public static PrintColorConverter BlackAndWhiteColor { get { return blackAndWhiteColor; } }
		static PrintColorConverter CreatePredefined(PrintColorConverter converter) {
			converter.isPredefined = true;
			return converter;
		}
		/// <summary>
		/// The converter that GetDescriptionValue described: the shared one for a predefined value,
		/// else a new custom converter with the same colour mode and flags.
		/// </summary>
		public static PrintColorConverter CreateFromDescriptionValue(int value) {
			int mode = value >> ModeShift;
			PrintColorConverter predefined = mode == BlackAndWhiteMode ? BlackAndWhiteColor : mode == GrayScaleMode ? GrayScaleColor : FullColor;
			if ((value & PredefinedFlag) != 0)
				return predefined;
			PrintColorConverter result = predefined.CreateCustomCopy();
			result.SetFlags(value);
			return result;
		}
		#endregion
		#region Fields
		readonly string displayName;
		bool isPredefined;
		bool applyToAllDayArea = true;
		bool applyToAppointment = true;
		bool applyToAppointmentStatus = true;
		bool applyToHeader = true;
		bool applyToTimeRuler = true;
		bool applyToCells = true;
		Hashtable brushes = new Hashtable();
		#endregion
		public PrintColorConverter(string displayName) {
			this.displayName = displayName;
		}
		#region Properties
		public string DisplayName { get { return isPredefined ? displayName : "Custom"; } }
		public bool IsPredefinedConverter { get { return isPredefined; } }
		public bool ApplyToAllDayArea { get { return applyToAllDayArea; } set { applyToAllDayArea = value; } }
		public bool ApplyToAppointment { get { return applyToAppointment; } set { applyToAppointment = value; } }
		public bool ApplyToAppointmentStatus { get { return applyToAppointmentStatus; } set { applyToAppointmentStatus = value; } }
		public bool ApplyToHeader { get { return applyToHeader; } set { applyToHeader = value; } }
		public bool ApplyToTimeRuler { get { return applyToTimeRuler; } set { applyToTimeRuler = value; } }
		public bool ApplyToCells { get { return applyToCells; } set { applyToCells = value; } }
		int ColorMode { get { return this is BlackAndWhitePrintColorConverter ? BlackAndWhiteMode : this is GrayScalePrintColorConverter ? GrayScaleMode : FullColorMode; } }
		#endregion
		#region Description value
		public int GetDescriptionValue() {
			bool[] flags = Flags;
			int value = ColorMode << ModeShift;
			if (isPredefined)
				value |= PredefinedFlag;
			for (int i = 0; i < flags.Length; i++)
				if (flags[i])
					value |= 1 << i;
			return value;
		}
		bool[] Flags { get { return new bool[] { applyToAllDayArea, applyToAppointment, applyToAppointmentStatus, applyToHeader, applyToTimeRuler, applyToCells }; } }
		void SetFlags(int value) {
			applyToAllDayArea = (value & 1) != 0;
			applyToAppointment = (value & 2) != 0;
			applyToAppointmentStatus = (value & 4) != 0;
			applyToHeader = (value & 8) != 0;
			applyToTimeRuler = (value & 16) != 0;
			applyToCells = (value & 32) != 0;
		}
		#endregion
		#region Clone
		public void Assign(PrintColorConverter source) {
			SetFlags(source.GetDescriptionValue());
		}
		/// <summary>
		/// A predefined converter is shared and returned as is; any other is copied.
		/// </summary>
		public virtual object Clone() {
			if (IsPredefinedConverter)
				return this;
			return CreateCustomCopy();
		}
		/// <summary>
		/// A copy that can be customized: never one of the shared predefined converters.
		/// </summary>
		internal PrintColorConverter CreateCustomCopy() {
			PrintColorConverter converter = (PrintColorConverter)MemberwiseClone();
			converter.isPredefined = false;
			converter.brushes = new Hashtable();
			return converter;
		}
		#endregion
		#region Colors and images
		/// <summary>
		/// The weighted brightness of a colour, 0 to 255.
		/// </summary>
		protected int CalcLuma(Color color) {
			return (color.R * 299 + color.G * 587 + color.B * 114) / 1000;
		}
		public virtual Color ConvertColor(Color color) {
			return color;
		}
		public virtual Image ConvertImage(Image image) {
			return image;
		}
		Color ConvertBackColor(Color color, bool shaded) {
			if (color.A == 0)
				return color;
			return shaded ? ConvertColor(color) : Color.White;
		}
		Color ConvertLineColor(Color color, bool shaded) {
			if (color.A == 0)
				return color;
			return shaded ? ConvertColor(color) : Color.Black;
		}
		/// <summary>
		/// Text that would come out too light on an unshaded, white background prints black.
		/// </summary>
		Color ConvertTextColor(Color color, bool shaded) {
			color = ConvertColor(color);
			return shaded || CalcLuma(color) < 192 ? color : Color.Black;
		}
		/// <summary>
		/// Only the colours that change are set, so the appearance's Use options stay as they were.
		/// </summary>
		void ConvertAppearance(AppearanceObject appearance, bool shaded) {
			SetColors(appearance, ConvertBackColor(appearance.BackColor, shaded), ConvertBackColor(appearance.BackColor2, shaded),
				ConvertTextColor(appearance.ForeColor, shaded), ConvertLineColor(appearance.BorderColor, shaded));
		}
		/// <summary>
		/// A line appearance is drawn by filling with its back colour.
		/// </summary>
		void ConvertLineAppearance(AppearanceObject appearance, bool shaded) {
			SetColors(appearance, ConvertLineColor(appearance.BackColor, shaded), ConvertLineColor(appearance.BackColor2, shaded),
				ConvertLineColor(appearance.ForeColor, shaded), ConvertLineColor(appearance.BorderColor, shaded));
		}
		static void SetColors(AppearanceObject appearance, Color backColor, Color backColor2, Color foreColor, Color borderColor) {
			if (appearance.BackColor != backColor)
				appearance.BackColor = backColor;
			if (appearance.BackColor2 != backColor2)
				appearance.BackColor2 = backColor2;
			if (appearance.ForeColor != foreColor)
				appearance.ForeColor = foreColor;
			if (appearance.BorderColor != borderColor)
				appearance.BorderColor = borderColor;
		}
		public Brush ConvertBrush(Brush brush) {
			SolidBrush solid = brush as SolidBrush;
			if (solid != null)
				return GetSolidBrush(ConvertColor(solid.Color));
			LinearGradientBrush gradient = brush as LinearGradientBrush;
			if (gradient != null) {
				LinearGradientBrush result = (LinearGradientBrush)gradient.Clone();
				Color[] colors = gradient.LinearColors;
				result.LinearColors = new Color[] { ConvertColor(colors[0]), ConvertColor(colors[1]) };
				return result;
			}
			HatchBrush hatch = brush as HatchBrush;
			if (hatch != null)
				return new HatchBrush(hatch.HatchStyle, ConvertColor(hatch.ForegroundColor), ConvertColor(hatch.BackgroundColor));
			TextureBrush texture = brush as TextureBrush;
			if (texture != null)
				return new TextureBrush(ConvertImage(texture.Image), texture.WrapMode);
			return brush;
		}
		Brush GetSolidBrush(Color color) {
			Brush brush = (Brush)brushes[color];
			if (brush == null) {
				brush = new SolidBrush(color);
				brushes[color] = brush;
			}
			return brush;
		}
		#endregion
		#region Parts of the views
		public void ConvertAllDayAreaAppearance(AppearanceObject appearance) {
			ConvertAppearance(appearance, ApplyToAllDayArea);
		}
		public void ConvertAllDayAreaSeparatorAppearance(AppearanceObject appearance) {
			ConvertLineAppearance(appearance, ApplyToAllDayArea);
		}
		public void ConvertTimeRulerAppearance(AppearanceObject appearance) {
			ConvertAppearance(appearance, ApplyToTimeRuler);
		}
		public void ConvertTimeRulerHourLineAppearance(AppearanceObject appearance) {
			ConvertLineAppearance(appearance, ApplyToTimeRuler);
		}
		public void ConvertTimeRulerLineAppearance(AppearanceObject appearance) {
			ConvertLineAppearance(appearance, ApplyToTimeRuler);
		}
		public void ConvertAppointmentAppearance(AppearanceObject appearance) {
			ConvertAppearance(appearance, ApplyToAppointment);
		}
		public Color ConvertAppointmentBackColor(Color color) {
			return ConvertBackColor(color, ApplyToAppointment);
		}
		public Brush ConvertAppointmentStatusBrush(Brush brush) {
			return ApplyToAppointmentStatus ? ConvertBrush(brush) : GetSolidBrush(Color.White);
		}
		public void ConvertHeaderCaptionAppearance(AppearanceObject appearance) {
			ConvertAppearance(appearance, ApplyToHeader);
		}
		public void ConvertHeaderCaptionLineAppearance(AppearanceObject appearance) {
			ConvertLineAppearance(appearance, ApplyToHeader);
		}
		public void ConvertCellHeaderCaptionAppearance(AppearanceObject appearance) {
			ConvertAppearance(appearance, ApplyToHeader);
		}
		public void ConvertCellHeaderCaptionLineAppearance(AppearanceObject appearance) {
			ConvertLineAppearance(appearance, ApplyToHeader);
		}
		public Color ConvertCellBackColor(Color color) {
			return ConvertBackColor(color, ApplyToCells);
		}
		public Color ConvertCellBorderColor(Color color) {
			return ConvertLineColor(color, ApplyToCells);
		}
		public Color ConvertCellBorderWeekColor(Color color) {
			return ConvertLineColor(color, ApplyToCells);
		}
		public Color ConvertCellBorderMonthColor(Color color) {
			return ConvertLineColor(color, ApplyToCells);
		}
		#endregion
	}
	#endregion

	#region GrayScalePrintColorConverter
	/// <summary>
	/// Prints every colour as the gray of its luma, keeping its alpha.
	/// </summary>
	class GrayScalePrintColorConverter : PrintColorConverter {
		public GrayScalePrintColorConverter()
			: base("Gray Scale") {
		}
		public override Color ConvertColor(Color color) {
			int luma = CalcLuma(color);
			return Color.FromArgb(color.A, luma, luma, luma);
		}
		public override Image ConvertImage(Image image) {
			Bitmap result = new Bitmap(image.Width, image.Height);
			using (Graphics graphics = Graphics.FromImage(result))
			using (ImageAttributes attributes = new ImageAttributes()) {
				float r = 0.299f, g = 0.587f, b = 0.114f;
				attributes.SetColorMatrix(new ColorMatrix(new float[][] {
					new float[] { r, r, r, 0, 0 },
					new float[] { g, g, g, 0, 0 },
					new float[] { b, b, b, 0, 0 },
					new float[] { 0, 0, 0, 1, 0 },
					new float[] { 0, 0, 0, 0, 1 } }));
				graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			return result;
		}
	}
	#endregion
}
