/*
 * Holds the display settings of a day view's time ruler and a collection of rulers. The time zone
 * is never null: it starts as, and falls back to, a clone of the current scheduler time zone. The
 * ShouldSerialize/Reset pair makes designers persist the time zone only when it differs from that
 * zone. CreateViewInfo picks the layout class from the day view's time scale, and Add keeps each
 * ruler in the collection at most once.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI.WebControls;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Accessibility;
namespace DevExpress.XtraScheduler
{
	#region TimeRuler
	[TypeConverter(typeof(UniversalTypeConverterEx))]
	public class TimeRuler {
		#region Fields
		const bool defaultShowCurrentTime = true;
		const bool defaultShowMinutes = false;
		const bool defaultAdjustForDaylightSavingTime = true;
		const bool defaultAlwaysShowTimeDesignator = false;
		const string defaultCaption = "";
		bool showCurrentTime = defaultShowCurrentTime;
		bool showMinutes = defaultShowMinutes;
		bool adjustForDaylightSavingTime = defaultAdjustForDaylightSavingTime;
		bool alwaysShowTimeDesignator = defaultAlwaysShowTimeDesignator;
		string caption = defaultCaption;
		/// <summary>
		/// A clone, so edits to the ruler's zone work on its own object rather than on the one
		/// CurrentTimeZone returns.
		/// </summary>
		SchedulerTimeZone timeZone = (SchedulerTimeZone)SchedulerTimeZoneHelper.CurrentTimeZone.Clone();
		#endregion
		[Description("Gets or sets the time zone displayed by the time ruler.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SchedulerTimeZone TimeZone {
			get { return timeZone; }
			set {
				if (value == null)
					value = (SchedulerTimeZone)SchedulerTimeZoneHelper.CurrentTimeZone.Clone();
				timeZone = value;
			}
		}
		#region ShouldSerialize & Reset methods
		/// <summary>
		/// Found by the designer serializer through the ShouldSerialize/Reset naming pattern; the
		/// time zone is written only when it is not equal to the current scheduler time zone.
		/// </summary>
		bool ShouldSerializeTimeZone() {
			return !SchedulerTimeZoneHelper.CurrentTimeZone.Equals(this.timeZone);
		}
		void ResetTimeZone() {
			this.timeZone = (SchedulerTimeZone)SchedulerTimeZoneHelper.CurrentTimeZone.Clone();
		}
		#endregion
		#region Methods
		/// <summary>
		/// A scale of exactly one hour gets the hour layout; any other scale, such as 30 or 15
		/// minutes, gets the minutes layout.
		/// </summary>
		protected internal TimeRulerViewInfo CreateViewInfo(DayViewInfo viewInfo, TimeRulerPainter painter, bool fullTimeSeparatorLinesWidth, bool rightmost) {
			if (viewInfo.TimeScale == DateTimeHelper.HourSpan)
				return new TimeRulerHourViewInfo(this, viewInfo, painter, fullTimeSeparatorLinesWidth, rightmost);
			else
				return new TimeRulerMinutesViewInfo(this, viewInfo, painter, fullTimeSeparatorLinesWidth, rightmost);
		}
		#endregion
		#region Defaults
		[Description("Gets or sets whether the time slider which indicates the current time is displayed.")]
		[DefaultValue(defaultShowCurrentTime)]
		public bool ShowCurrentTime { 
			get { return showCurrentTime; }
			set { showCurrentTime = value; }
		}
		[Description("Gets or sets whether minutes are displayed by the time ruler.")]
		[DefaultValue(defaultShowMinutes)]
		public bool ShowMinutes {
			get { return showMinutes; }
			set { showMinutes = value; }
		}
		[Description("Gets or sets whether the time ruler maintains daylight-saving time.")]
		[DefaultValue(defaultAdjustForDaylightSavingTime)]
		public bool AdjustForDaylightSavingTime {
			get { return adjustForDaylightSavingTime; }
			set { adjustForDaylightSavingTime = value; }
		}
		[Description("Gets or sets whether the AM/PM designator is shown for each hour.")]
		[DefaultValue(defaultAlwaysShowTimeDesignator)]
		public bool AlwaysShowTimeDesignator {
			get { return alwaysShowTimeDesignator; }
			set { alwaysShowTimeDesignator = value; }
		}
		[Description("Gets or sets the time ruler's caption.")]
		[DefaultValue(defaultCaption)]
		public string Caption {
			get { return caption; }
			set { caption = value; }
		}
		#endregion
	}
	#endregion
	#region TimeRulerCollection
	[TypeConverter(typeof(UniversalCollectionTypeConverter))]
	[ListBindable(BindableSupport.No)]
	public class TimeRulerCollection : NotificationCollection {
		#region Properties
		[Description("Provides indexed access to the individual items in the collection.")]
		public TimeRuler this[int index] { get { return (TimeRuler)List[index]; } }
		#endregion
		#region Methods
		/// <summary>
		/// Adding a ruler that is already present does not add it again and returns its existing
		/// index.
		/// </summary>
		public int Add(TimeRuler ruler) {
			if (!List.Contains(ruler))
				return List.Add(ruler);
			else
				return List.IndexOf(ruler);
		}
		/// <summary>
		/// Both overloads write straight to InnerList, so unlike Add they do not check for rulers
		/// already present.
		/// </summary>
		public void AddRange(System.Collections.ICollection c) {
			InnerList.AddRange(c);
		}
		public void AddRange(TimeRuler[] c) {
			InnerList.AddRange(c);
		}
		/// <summary>
		/// Removing a ruler that is not in the collection does nothing.
		/// </summary>
		public void Remove(TimeRuler ruler) {
			if (List.Contains(ruler))
				List.Remove(ruler);
		}
		#endregion
	}
	#endregion
}
