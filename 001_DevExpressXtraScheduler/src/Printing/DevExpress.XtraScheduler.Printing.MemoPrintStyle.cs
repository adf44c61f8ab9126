/*
 * Describes the memo print style, whose one extra option decides whether a page break follows each
 * printed item. The flag is written to and read from the shared serializable settings object,
 * compared in IsEqual, copied in CopyToNewStyle and reset to false in SetDefaultValue. The options
 * handled by the base SchedulerPrintStyle go through the same steps.
 */
using System.Text;
using System.Drawing;
using DevExpress.XtraScheduler.Localization;

#region #memoprintstyle
namespace DevExpress.XtraScheduler.Printing {
	public class MemoPrintStyle : SchedulerPrintStyle {
		#region Static Members
		readonly static MemoPrintStyle defaultPrintStyle;
		readonly static string bitmapName;
		/// <summary>
		/// The cached default instance is built as a base style and given a black-and-white color
		/// converter. DefaultDisplayName reads only its localized caption.
		/// </summary>
		static MemoPrintStyle() {
            bitmapName = "memo";
			defaultPrintStyle = new MemoPrintStyle(true);
			defaultPrintStyle.ColorConverter = DevExpress.XtraScheduler.Printing.PrintColorConverter.BlackAndWhiteColor;
		}
		#endregion
		bool breakPageAfterEachItem;
		public MemoPrintStyle(bool baseStyle)
			: base(baseStyle) {
			DisplayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_MemoPrintStyle);
		}
		public MemoPrintStyle()
			: this(true) {
		}
		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.BreakPageAfterEachItem = this.breakPageAfterEachItem;
		}
		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			this.breakPageAfterEachItem = serializableObject.BreakPageAfterEachItem;
		}
		public override SchedulerPrintStyleKind Kind {
			get { return SchedulerPrintStyleKind.Memo; }
		}
		#region Public properties
		[System.ComponentModel.DefaultValue(false)]
		public bool BreakPageAfterEachItem {
			get { return breakPageAfterEachItem; }
			set { breakPageAfterEachItem = value; }
		}
		#endregion
		protected override string DefaultDisplayName { get { return defaultPrintStyle.DisplayName; } }
		/// <summary>
		/// The flag is compared only after base.IsEqual has accepted the style.
		/// </summary>
		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;
			MemoPrintStyle other = style as MemoPrintStyle;
			return other.BreakPageAfterEachItem == BreakPageAfterEachItem;
		}
		public override object Clone() {
			return Clone(true);
		}
		public override SchedulerPrintStyle Clone(bool keepBase) {
			// The copy is a base style only if this style is one and keepBase is true. A non-base
			// style therefore never yields a base copy.
			return CopyToNewStyle(new MemoPrintStyle(!BaseStyle ? false : keepBase));
		}
		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			base.CopyToNewStyle(newStyle);
			((MemoPrintStyle)newStyle).BreakPageAfterEachItem = BreakPageAfterEachItem;
			return newStyle;
		}
		protected override string GetBitmapName() {
			return bitmapName;
		}
		/// <summary>
		/// Resets the page-break flag to false, the value its DefaultValue attribute declares, and
		/// switches printing to black and white.
		/// </summary>
		protected override void SetDefaultValue() {
			base.SetDefaultValue();
			BreakPageAfterEachItem = false;
			ColorConverter = DevExpress.XtraScheduler.Printing.PrintColorConverter.BlackAndWhiteColor;
		}
	}
}
#endregion #memoprintstyle
