/*
 * Describes the tri-fold print style: each page of the printed range is folded in three, and each
 * third shows the daily, weekly or monthly calendar that its section option names. The three
 * section options take the same five steps as the options of the other styles.
 */
using System.ComponentModel;

namespace DevExpress.XtraScheduler.Printing {
	#region TriFoldPrintStyle
	public class TriFoldPrintStyle : PrintStyleWithDateRange {
		#region Static members
		static readonly string bitmapName = "trifold";
		static readonly string defaultDisplayName = "Tri-fold Style";
		#endregion
		#region Fields
		PrintStyleSectionKind leftSection;
		PrintStyleSectionKind middleSection;
		PrintStyleSectionKind rightSection;
		#endregion
		/// <summary>
		/// The baseStyle flag goes to the base constructor, and DisplayName is set only after the
		/// base is built, to the tri-fold default name.
		/// </summary>
		public TriFoldPrintStyle(bool baseStyle)
			: base(baseStyle) {
			DisplayName = DefaultDisplayName;
		}
		/// <summary>
		/// A style made without arguments is a base style.
		/// </summary>
		public TriFoldPrintStyle()
			: this(true) {
		}
		public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.TriFold; } }
		protected override string DefaultDisplayName { get { return defaultDisplayName; } }
		#region Sections
		/// <summary>
		/// The default named by each of the three attributes is the value SetDefaultValue assigns
		/// to that section: daily on the left, weekly in the middle, monthly on the right.
		/// </summary>
		[DefaultValue(PrintStyleSectionKind.DailyCalendar)]
		public PrintStyleSectionKind LeftSection {
			get { return leftSection; }
			set { leftSection = value; }
		}
		[DefaultValue(PrintStyleSectionKind.WeeklyCalendar)]
		public PrintStyleSectionKind MiddleSection {
			get { return middleSection; }
			set { middleSection = value; }
		}
		[DefaultValue(PrintStyleSectionKind.MonthlyCalendar)]
		public PrintStyleSectionKind RightSection {
			get { return rightSection; }
			set { rightSection = value; }
		}
		#endregion
		/// <summary>
		/// Stores the same three sections that LoadFromSerializableObject reads back, after the
		/// shared options of the base.
		/// </summary>
		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.LeftSection = LeftSection;
			serializableObject.MiddleSection = MiddleSection;
			serializableObject.RightSection = RightSection;
		}
		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			LeftSection = serializableObject.LeftSection;
			MiddleSection = serializableObject.MiddleSection;
			RightSection = serializableObject.RightSection;
		}
		/// <summary>
		/// When base.IsEqual holds, style must be a TriFoldPrintStyle, or the cast throws
		/// InvalidCastException.
		/// </summary>
		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;
			TriFoldPrintStyle other = (TriFoldPrintStyle)style;
			return LeftSection == other.LeftSection && MiddleSection == other.MiddleSection && RightSection == other.RightSection;
		}
		public override object Clone() {
			return Clone(true);
		}
		/// <summary>
		/// The copy is a base style only if this style is one and keepBase is true: a style that is
		/// not a base style gives a copy that is not one either, whatever keepBase says.
		/// </summary>
		public override SchedulerPrintStyle Clone(bool keepBase) {
			return CopyToNewStyle(new TriFoldPrintStyle(BaseStyle ? keepBase : false));
		}
		/// <summary>
		/// The base copies the shared options first, and then the three sections are copied onto
		/// the new style.
		/// </summary>
		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			base.CopyToNewStyle(newStyle);
			TriFoldPrintStyle triFold = (TriFoldPrintStyle)newStyle;
			triFold.LeftSection = LeftSection;
			triFold.MiddleSection = MiddleSection;
			triFold.RightSection = RightSection;
			return newStyle;
		}
		protected override string GetBitmapName() {
			return bitmapName;
		}
		protected override void SetDefaultValue() {
			base.SetDefaultValue();
			LeftSection = PrintStyleSectionKind.DailyCalendar;
			MiddleSection = PrintStyleSectionKind.WeeklyCalendar;
			RightSection = PrintStyleSectionKind.MonthlyCalendar;
		}
	}
	#endregion
}
