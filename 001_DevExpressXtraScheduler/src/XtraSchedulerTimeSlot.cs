/*
 * Time slots pair a positive time span with a display name and menu caption. The collection's
 * constructor loads six default slots from sixty down to five minutes, and its inner list is
 * re-sorted whenever an insert completes so slots stay in descending order of span, which
 * TimeSlotComparer gives by negating the default comparison. GetMinValue and GetMaxValue scan all
 * items rather than relying on that order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
namespace DevExpress.XtraScheduler {
	#region TimeSlot
	public class TimeSlot : UserInterfaceObject {
		#region Fields
		TimeSpan val;
		#endregion
		#region Initialization
		public TimeSlot()
			: this(DateTimeHelper.FiveMinutesSpan, String.Empty) {
		}
		public TimeSlot(TimeSpan value, string displayName)
			: this(value, displayName, displayName) {
		}
		public TimeSlot(TimeSpan value, string displayName, string menuCaption)
			: base(displayName, menuCaption) {
			// A span of zero or fewer ticks, e.g. TimeSpan.Zero, is reported through
			// SchedulerUtils.RaiseArgumentException.
			if (value.Ticks <= 0)
				SchedulerUtils.RaiseArgumentException("Value", value);
			this.val = value;
		}
		#endregion
		#region Properties
		[DescriptionAttribute("Gets or sets the time interval which specifies the current time slot's value.")]
		public TimeSpan Value {
			get { return this.val; }
			set {
				this.val = value;
			}
		}
		#endregion
		#region ShouldSerialize methods
		/// <summary>
		/// Five minutes is the constructor default, so only other values are serialized.
		/// </summary>
		bool ShouldSerializeValue() {
			return Value != DateTimeHelper.FiveMinutesSpan;
		}
		protected override bool ShouldSerializeDisplayName() {
			return DisplayName != string.Empty;
		}
		protected override bool ShouldSerializeMenuCaption() {
			// A caption equal to the display name is not stored, since the two-argument
			// constructor fills the caption from the display name.
			return MenuCaption != string.Empty && MenuCaption != DisplayName;
		}
		#endregion
		public override string ToString() {
			// Produces the name followed by the span, e.g. a half-hour slot gives "Name
			// (00:30:00)".
			return string.Format("{0} ({1})", DisplayName, Value);
		}
		#region Equals method
		/// <summary>
		/// Two slots are equal only when the base comparison passes and their spans match.
		/// </summary>
		protected internal override bool IsEqual(UserInterfaceObject info) {
			if (!base.IsEqual(info))
				return false;
			TimeSlot timeSlot = (TimeSlot)info;
			return Value == timeSlot.Value;
		}
		#endregion
	}
	#endregion
	#region TimeSlotComparer
	public class TimeSlotComparer : IComparer {
		public int Compare(object x, object y) {
			TimeSlot v1 = (TimeSlot)x;
			TimeSlot v2 = (TimeSlot)y;
			// Negating the default comparison puts longer spans first; e.g. 60 minutes against 5
			// minutes gives -1, so the hour slot sorts ahead.
			return -Comparer.Default.Compare(v1.Value, v2.Value);
		}
	}
	#endregion
	#region TimeSlotCollection
	[ListBindable(BindableSupport.No)]
	public class TimeSlotCollection : UserInterfaceObjectCollection {
		/// <summary>
		/// One shared comparer instance is used for every sort in every collection.
		/// </summary>
		static TimeSlotComparer timeSlotComparer = new TimeSlotComparer();
		public TimeSlotCollection()
			: base() {
			LoadDefaults();
		}
		#region Indexer
		[DescriptionAttribute("Provides indexed access to individual items in the collection.")]
		public new TimeSlot this[int index] { get { return (TimeSlot)List[index]; } }
		#endregion
		#region LoadDefaults
		public override void LoadDefaults() {
			// The default adds are bracketed by BeginUpdate and EndUpdate, and the finally block
			// closes the bracket even if an add fails.
			BeginUpdate();
			try {
				base.LoadDefaults();
				Add(DateTimeHelper.HourSpan, SchedulerLocalizer.GetString(SchedulerStringId.Caption_60Minutes), 
					SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_60Minutes));
				Add(DateTimeHelper.HalfHourSpan, SchedulerLocalizer.GetString(SchedulerStringId.Caption_30Minutes), 
					SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_30Minutes));
				Add(DateTimeHelper.FifteenMinutesSpan, SchedulerLocalizer.GetString(SchedulerStringId.Caption_15Minutes), 
					SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_15Minutes));
				Add(DateTimeHelper.TenMinutesSpan, SchedulerLocalizer.GetString(SchedulerStringId.Caption_10Minutes), 
					SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_10Minutes));
				Add(DateTimeHelper.SixMinutesSpan, SchedulerLocalizer.GetString(SchedulerStringId.Caption_6Minutes), 
					SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_6Minutes));
				Add(DateTimeHelper.FiveMinutesSpan, SchedulerLocalizer.GetString(SchedulerStringId.Caption_5Minutes), 
					SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_5Minutes));
			}
			finally {
				EndUpdate();
			}
		}
		#endregion
		public void Add(TimeSlot val) {
			AddCore(val);
		}
		protected override void OnInsertComplete(int index, object val) {
			base.OnInsertComplete(index, val);
			// Sorting after each completed insert keeps descending span order wherever the item
			// was placed, so an index from IndexOf can change after any add.
			InnerList.Sort(timeSlotComparer);
		}
		public void Add(TimeSpan val, string displayName) {
			Add(new TimeSlot(val, displayName));
		}
		public void Add(TimeSpan val, string displayName, string menuCaption) {
			Add(new TimeSlot(val, displayName, menuCaption));
		}
		public int IndexOf(TimeSlot val) {
			return List.IndexOf(val);
		}
		public void Remove(TimeSlot val) {
			// A slot not in the list is ignored instead of being passed to List.Remove.
			if (List.IndexOf(val) >= 0)
				List.Remove(val);
		}
		public TimeSpan GetMinValue() {
			// On an empty collection the result stays TimeSpan.MaxValue.
			TimeSpan result = TimeSpan.MaxValue;
			int count = Count;
			for (int i = 0; i < count; i++)
				if (this[i].Value < result)
					result = this[i].Value;
			return result;
		}
		public TimeSpan GetMaxValue() {
			// On an empty collection the result stays TimeSpan.MinValue.
			TimeSpan result = TimeSpan.MinValue;
			int count = Count;
			for (int i = 0; i < count; i++)
				if (this[i].Value > result)
					result = this[i].Value;
			return result;
		}
		protected override UserInterfaceObjectCollection CreateDefaultContent() {
			// The new collection's constructor loads the six default slots, so default content is
			// that set.
			return new TimeSlotCollection();
		}
		protected override UserInterfaceObject CreateItem(string displayName, string menuCaption) {
			// Items created from a name and caption alone get the five-minute span.
			return new TimeSlot(DateTimeHelper.FiveMinutesSpan, displayName, menuCaption);
		}
	}
	#endregion
}
