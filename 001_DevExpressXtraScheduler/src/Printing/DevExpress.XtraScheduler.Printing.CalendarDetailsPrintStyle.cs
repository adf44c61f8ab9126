/*
 * Describes the calendar details print style. On top of the date range options it inherits, it
 * keeps a flag that turns page breaks on and the period, a day by default, at which a new page
 * starts. Both values go out to the shared serializable settings object and come back from it.
 * They are also compared in IsEqual, copied in CopyToNewStyle and reset in SetDefaultValue, so a
 * new option must be handled in all five places.
 */
using System.Text;
using System.ComponentModel;
using DevExpress.XtraScheduler.Localization;

#region #calendardetailsprintstyle
namespace DevExpress.XtraScheduler.Printing {
	public class CalendarDetailsPrintStyle : PrintStyleWithDateRange {
		#region Static  Members
		/// <summary>
		/// The static constructor builds this once, as a base style. DefaultDisplayName reads its
		/// localized caption, so every instance shares one default name.
		/// </summary>
		readonly static CalendarDetailsPrintStyle defaultPrintStyle;
		readonly static string bitmapName;
		static CalendarDetailsPrintStyle() {
			bitmapName = "calendar"; 
            defaultPrintStyle = new CalendarDetailsPrintStyle(true);
		}
		#endregion
		bool useNewPagePeriod = false;
		PeriodKind startNewPagePeriod = PeriodKind.Day;
		public CalendarDetailsPrintStyle(bool baseStyle)
			: base(baseStyle) {
			DisplayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_CalendarDetailsPrintStyle);
		}
		public CalendarDetailsPrintStyle()
			: this(true) {
		}
		/// <summary>
		/// The base class fills the shared options, and this override adds only the two page-break
		/// values. The object's memo flag is left as it was.
		/// </summary>
		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.UseNewPagePeriod = this.useNewPagePeriod;
			serializableObject.StartNewPagePeriod = this.StartNewPagePeriod;
		}
		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			this.useNewPagePeriod = serializableObject.UseNewPagePeriod;
			this.StartNewPagePeriod = serializableObject.StartNewPagePeriod;
		}
		#region Public properties
		[System.ComponentModel.DefaultValue(false)]
		public bool UseNewPagePeriod {
			get { return useNewPagePeriod; }
			set { useNewPagePeriod = value; }
		}
		[System.ComponentModel.DefaultValue(PeriodKind.Day)]
		public PeriodKind StartNewPagePeriod {
			get { return startNewPagePeriod; }
			set { startNewPagePeriod = value; }
		}
		#endregion
		protected override string DefaultDisplayName { get { return defaultPrintStyle.DisplayName; } }
		public override SchedulerPrintStyleKind Kind {
			get { return SchedulerPrintStyleKind.CalendarDetails; }
		}
		/// <summary>
		/// The two page-break settings are compared only after base.IsEqual has accepted the style.
		/// </summary>
		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;
			CalendarDetailsPrintStyle other = style as CalendarDetailsPrintStyle;
			if (UseNewPagePeriod != other.UseNewPagePeriod)
				return false;
			if (StartNewPagePeriod != other.StartNewPagePeriod)
				return false;
			return true;
		}
		public override object Clone() {
			return Clone(true);
		}
		/// <summary>
		/// The copy is a base style only when this style is one and keepBase is true. For example,
		/// a non-base style cloned with keepBase true still gives a non-base copy. Clone() always
		/// passes true.
		/// </summary>
		public override SchedulerPrintStyle Clone(bool keepBase) {
			return CopyToNewStyle(new CalendarDetailsPrintStyle(!BaseStyle ? false : keepBase));
		}
		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			base.CopyToNewStyle(newStyle);
			CalendarDetailsPrintStyle calendarPrintStyle = newStyle as CalendarDetailsPrintStyle;
			calendarPrintStyle.StartNewPagePeriod = StartNewPagePeriod;
			calendarPrintStyle.UseNewPagePeriod = UseNewPagePeriod;
			return newStyle;
		}
		protected override string GetBitmapName() {
			return bitmapName;
		}
		/// <summary>
		/// Besides matching the DefaultValue attributes of the two page-break properties, the reset
		/// switches the color converter to black and white.
		/// </summary>
		protected override void SetDefaultValue() {
			base.SetDefaultValue();
			UseNewPagePeriod = false;
			StartNewPagePeriod = PeriodKind.Day;
			ColorConverter = DevExpress.XtraScheduler.Printing.PrintColorConverter.BlackAndWhiteColor;
		}
	}
}
#endregion #calendardetailsprintstyle
