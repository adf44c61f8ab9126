/*
 * The base of every print style: its display name, colour converter, fonts and page settings.
 * Each level of the style hierarchy takes part in the same steps (storing to and loading from the
 * flat serializable object, copying into a new style, comparing and restoring defaults) and calls
 * the base step first. A base style is one of the built-in styles; a copy made with keepBase false
 * is a user style. The collection holds the styles that a control offers for printing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler.Printing {
	#region SchedulerPrintStyleKind
	/// <summary>
	/// Default prints with the style that matches the active view.
	/// </summary>
	public enum SchedulerPrintStyleKind {
		Default,
		Daily,
		Weekly,
		Monthly,
		TriFold,
		CalendarDetails,
		Memo
	}
	#endregion

	#region SchedulerPrintStyle
	public abstract class SchedulerPrintStyle : ICloneable, IDisposable {
		#region Fields
		readonly bool baseStyle;
		string displayName = string.Empty;
		PrintColorConverter colorConverter;
		Font headingsFont;
		Font appointmentFont;
		PageSettings pageSettings;
		#endregion
		/// <summary>
		/// The defaults are set here, so every level's fields hold their default values once the
		/// constructors of the derived styles run.
		/// </summary>
		protected SchedulerPrintStyle(bool baseStyle) {
			this.baseStyle = baseStyle;
			SetDefaultValue();
		}
		#region Properties
		public bool BaseStyle { get { return baseStyle; } }
		public abstract SchedulerPrintStyleKind Kind { get; }
		public string DisplayName { get { return displayName; } set { displayName = value != null ? value : string.Empty; } }
		protected abstract string DefaultDisplayName { get; }
		public PrintColorConverter ColorConverter {
			get { return colorConverter; }
			set { colorConverter = value != null ? value : PrintColorConverter.FullColor; }
		}
		/// <summary>
		/// The fonts are copied when set, so the style owns the fonts it disposes.
		/// </summary>
		public Font HeadingsFont {
			get { return headingsFont; }
			set { headingsFont = ReplaceFont(headingsFont, value != null ? (Font)value.Clone() : null); }
		}
		public Font AppointmentFont {
			get { return appointmentFont; }
			set { appointmentFont = ReplaceFont(appointmentFont, value != null ? (Font)value.Clone() : null); }
		}
		/// <summary>
		/// The paper, orientation, margins and paper source to print with. Set to null, the style
		/// takes the default printer's settings again the next time they are read; with no printer
		/// installed there are none.
		/// </summary>
		public PageSettings PageSettings {
			get {
				if (pageSettings == null && PrinterSettings.InstalledPrinters.Count > 0)
					pageSettings = new PageSettings();
				return pageSettings;
			}
			set { pageSettings = value; }
		}
		#endregion
		static Font ReplaceFont(Font oldFont, Font newFont) {
			if (newFont == null)
				return oldFont;
			if (oldFont != null)
				oldFont.Dispose();
			return newFont;
		}
		#region Clone
		public virtual object Clone() {
			return Clone(true);
		}
		public abstract SchedulerPrintStyle Clone(bool keepBase);
		protected virtual SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			newStyle.DisplayName = DisplayName;
			newStyle.ColorConverter = (PrintColorConverter)ColorConverter.Clone();
			newStyle.HeadingsFont = HeadingsFont;
			newStyle.AppointmentFont = AppointmentFont;
			if (pageSettings != null)
				newStyle.PageSettings = (PageSettings)pageSettings.Clone();
			return newStyle;
		}
		#endregion
		protected internal virtual bool IsEqual(SchedulerPrintStyle style) {
			return style != null && Kind == style.Kind && DisplayName == style.DisplayName &&
				ColorConverter.GetDescriptionValue() == style.ColorConverter.GetDescriptionValue() &&
				HeadingsFont.Equals(style.HeadingsFont) && AppointmentFont.Equals(style.AppointmentFont);
		}
		protected virtual void SetDefaultValue() {
			ColorConverter = PrintColorConverter.FullColor;
			headingsFont = ReplaceFont(headingsFont, new Font("Tahoma", 14));
			appointmentFont = ReplaceFont(appointmentFont, new Font("Tahoma", 8));
		}
		#region Serializable object
		/// <summary>
		/// The display name is written only when it differs from the localized default, so a
		/// renamed style keeps its name and a built-in one follows the current language.
		/// </summary>
		protected internal virtual void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			serializableObject.StyleKind = Kind;
			serializableObject.BaseStyle = BaseStyle;
			if (DisplayName != DefaultDisplayName)
				serializableObject.DisplayName = DisplayName;
			serializableObject.ColorConverter = ColorConverter;
			serializableObject.HeadingsFont = HeadingsFont;
			serializableObject.AppointmentFont = AppointmentFont;
		}
		protected internal virtual void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			if (serializableObject.ShouldSerializeDisplayName())
				DisplayName = serializableObject.DisplayName;
			ColorConverter = serializableObject.ColorConverter;
			HeadingsFont = serializableObject.HeadingsFont;
			AppointmentFont = serializableObject.AppointmentFont;
		}
		#endregion
		#region Preview
		protected abstract string GetBitmapName();
		/// <summary>
		/// The style's picture for the page setup (the image resource GetBitmapName names; a blank
		/// one where the resource is missing) stretched over a white page, with the style's name at
		/// the foot of the page.
		/// </summary>
		public Image CreateBitmap(int width, int height) {
			Bitmap bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (Image picture = ResourceImageHelper.CreateImageFromResources("DevExpress.XtraScheduler.Images." + GetBitmapName() + ".png", typeof(SchedulerPrintStyle).Assembly))
			using (StringFormat format = new StringFormat()) {
				Rectangle page = new Rectangle(0, 0, bitmap.Width - 1, bitmap.Height - 1);
				graphics.FillRectangle(Brushes.White, page);
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.DrawImage(picture, page);
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Far;
				graphics.DrawString(DisplayName, AppointmentFont, Brushes.Gray, page, format);
				graphics.DrawRectangle(Pens.Black, page);
			}
			return bitmap;
		}
		#endregion
		public virtual void Dispose() {
			if (headingsFont != null)
				headingsFont.Dispose();
			if (appointmentFont != null)
				appointmentFont.Dispose();
		}
	}
	#endregion

	#region SchedulerPrintStyleCollection
	public class SchedulerPrintStyleCollection : CollectionBase {
		public SchedulerPrintStyle this[int index] { get { return (SchedulerPrintStyle)List[index]; } }
		public int Add(SchedulerPrintStyle style) {
			return List.Add(style);
		}
		public void Remove(SchedulerPrintStyle style) {
			List.Remove(style);
		}
		/// <summary>
		/// The first style of the given kind, or null.
		/// </summary>
		public SchedulerPrintStyle this[SchedulerPrintStyleKind kind] {
			get {
				foreach (SchedulerPrintStyle style in List)
					if (style.Kind == kind)
						return style;
				return null;
			}
		}
		/// <summary>
		/// Disposes the styles and empties the collection.
		/// </summary>
		public void DisposeContent() {
			foreach (SchedulerPrintStyle style in List)
				style.Dispose();
			Clear();
		}
	}
	#endregion
}
