/*
 * Describes the daily print style: one page a day of the printed range, its rows covering the
 * print time of day. The print time goes out to the shared serializable settings object and comes
 * back from it, and it is compared in IsEqual, copied in CopyToNewStyle and reset in
 * SetDefaultValue, like the options of the other styles.
 */
using System.ComponentModel;

namespace DevExpress.XtraScheduler.Printing {
	#region DailyPrintStyle
	public class DailyPrintStyle : PrintStyleWithDateRange {
		#region Static members
		static readonly string bitmapName = "day";
		static readonly string defaultDisplayName = "Daily Style";
		#endregion
		TimeOfDayInterval printTime;
		public DailyPrintStyle(bool baseStyle)
			: base(baseStyle) {
			DisplayName = DefaultDisplayName;
		}
		public DailyPrintStyle()
			: this(true) {
		}
		public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.Daily; } }
		protected override string DefaultDisplayName { get { return defaultDisplayName; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimeOfDayInterval PrintTime {
			get { return printTime; }
			set { printTime = value; }
		}
		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.PrintTime = PrintTime;
		}
		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			PrintTime = serializableObject.PrintTime;
		}
		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;
			return PrintTime.IsEqual(((DailyPrintStyle)style).PrintTime);
		}
		public override object Clone() {
			return Clone(true);
		}
		/// <summary>
		/// The copy is a base style only when this style is one and keepBase is true.
		/// </summary>
		public override SchedulerPrintStyle Clone(bool keepBase) {
			return CopyToNewStyle(new DailyPrintStyle(BaseStyle ? keepBase : false));
		}
		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			base.CopyToNewStyle(newStyle);
			((DailyPrintStyle)newStyle).PrintTime = (TimeOfDayInterval)PrintTime.Clone();
			return newStyle;
		}
		protected override string GetBitmapName() {
			return bitmapName;
		}
		protected override void SetDefaultValue() {
			base.SetDefaultValue();
			PrintTime = (TimeOfDayInterval)TimeOfDayInterval.Day.Clone();
		}
	}
	#endregion
}
