/*
 * Holds every print style option in one flat object that the Xtra serializer can write and read. A
 * typed collection holds these objects, and a wrapper exposes that collection for serialization.
 * Each print style stores only the options it knows, so fields that belong to other styles keep
 * their initial values, and StyleKind records which style wrote the object. Several properties
 * pair a value with a flag that their setter raises, and the ShouldSerialize methods at the end
 * return those flags. As a result, only options that were actually assigned are reported for
 * writing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils.Serializing;
using System.Drawing;

#region #SchedulerPrintStyleSerializableCollection
namespace DevExpress.XtraScheduler.Printing {
	public class SchedulerPrintStyleSerializableCollection : CollectionBase {
		/// <summary>
		/// The indexer casts back to the type that Add accepts.
		/// </summary>
		public SchedulerPrintStyleSerializableObject this[int index] {
			get { return ((SchedulerPrintStyleSerializableObject)List[index]); }
		}
		public void Add(SchedulerPrintStyleSerializableObject serializableObject) {
			List.Add(serializableObject);
		}
	}
}
#endregion #SchedulerPrintStyleSerializableCollection

#region #SchedulerPrintStyleSerializableCollectionWrapper
namespace DevExpress.XtraScheduler.Printing {
	public class SchedulerPrintStyleSerializableCollectionWrapper {
		SchedulerPrintStyleSerializableCollection collection;
		[XtraSerializableProperty(XtraSerializationVisibility.Collection, true, false, false)]
		public SchedulerPrintStyleSerializableCollection Collection {
			get { return collection; }
			set { collection = value; }
		}
		/// <summary>
		/// The serializer calls this for each stored item when reading. The new object is added to
		/// the collection before it is returned, so the values read afterwards fill the instance
		/// already in the list. Collection must be assigned first, because Add on a null collection
		/// throws.
		/// </summary>
		private SchedulerPrintStyleSerializableObject XtraCreateCollectionItem(XtraItemEventArgs e) {
			SchedulerPrintStyleSerializableObject traceDescription = new SchedulerPrintStyleSerializableObject();
			collection.Add(traceDescription);
			return traceDescription;
		}
	}
}
#endregion #SchedulerPrintStyleSerializableCollectionWrapper

#region #SchedulerPrintStyleSerializableObject
namespace DevExpress.XtraScheduler.Printing {
	public class SchedulerPrintStyleSerializableObject {
		/// <summary>
		/// A date of MinValue stands for no date, and the date ShouldSerialize methods below then
		/// report false.
		/// </summary>
		DateTime startRangeDate = DateTime.MinValue;
		DateTime endRangeDate = DateTime.MinValue;
		PageLayout layout = PageLayout.OnePage;
		/// <summary>
		/// Starts from a clone of TimeOfDayInterval.Day, not from the TimeOfDayInterval.Day
		/// instance itself.
		/// </summary>
		TimeOfDayInterval printTime = (TimeOfDayInterval)TimeOfDayInterval.Day.Clone();
		ArrangeDaysKind arrangeDays = ArrangeDaysKind.TopToBottom;
		PrintStyleSectionKind leftSection = PrintStyleSectionKind.DailyCalendar;
		PrintStyleSectionKind rightSection = PrintStyleSectionKind.MonthlyCalendar;
		PrintStyleSectionKind middleSection = PrintStyleSectionKind.WeeklyCalendar;
		PeriodKind startNewPagePeriod = PeriodKind.Day;
		bool useNewPagePeriod;
		bool breakPageAfterEachItem;
		#region baseStyle
		bool baseStyle;
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(false)]
		public bool BaseStyle {
			get { return baseStyle; }
			set { baseStyle = value; }
		}
		#endregion
		#region StyleKind
		SchedulerPrintStyleKind styleKind;
		[XtraSerializableProperty]
		public SchedulerPrintStyleKind StyleKind {
			get { return styleKind; }
			set { styleKind = value; }
		}
		#endregion
		#region colorConverter
		PrintColorConverter colorConverter;
		/// <summary>
		/// The setter raises this flag and ShouldSerializeColorConverter returns it. The same
		/// pattern is used for the fonts, dates, print time and display name.
		/// </summary>
		bool shouldSerializeColorConverter;
		public PrintColorConverter ColorConverter {
			get { return colorConverter; }
			set {
				colorConverter = value;
				shouldSerializeColorConverter = true;
			}
		}
		/// <summary>
		/// The converter is persisted as this integer. The getter turns the current converter into
		/// its description value, and the setter rebuilds a converter with
		/// PrintColorConverter.CreateFromDescriptionValue. The setter writes the field directly, so
		/// it does not raise shouldSerializeColorConverter.
		/// </summary>
		[XtraSerializableProperty]
		public int ColorConvertorDescriptor {
			get { return colorConverter.GetDescriptionValue(); }
			set { colorConverter = PrintColorConverter.CreateFromDescriptionValue(value); }
		}
		#endregion
		Font headingsFont;
		bool shouldSerializeHeadingsFont;
		[XtraSerializableProperty]
		public Font HeadingsFont {
			get { return headingsFont; }
			set {
				headingsFont = value;
				shouldSerializeHeadingsFont = true;
			}
		}
		Font appointmentFont;
		bool shouldSerializeAppointmentFont;
		[XtraSerializableProperty]
		public Font AppointmentFont {
			get { return appointmentFont; }
			set {
				appointmentFont = value;
				shouldSerializeAppointmentFont = true;
			}
		}
		#region DateTime StartRangeDate
		bool shouldSerializeStartRangeDate;
		[XtraSerializableProperty]
		public DateTime StartRangeDate {
			get { return startRangeDate; }
			set {
				startRangeDate = value;
				shouldSerializeStartRangeDate = true;
			}
		}
		#endregion
		#region DateTime EndRangeDate 
		bool shouldSerializeEndRangeDate;
		[XtraSerializableProperty]
		public DateTime EndRangeDate {
			get { return endRangeDate; }
			set {
				endRangeDate = value;
				shouldSerializeEndRangeDate = true;
			}
		}
		#endregion
		#region useDefaultRange
		bool useDefaultRange;
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(false)]
		public bool UseDefaultRange {
			get { return useDefaultRange; }
			set { useDefaultRange = value; }
		}
		#endregion
		#region Layout
		/// <summary>
		/// Properties flagged with XtraSerializationFlags.DefaultValue carry a DefaultValue
		/// attribute instead of a set flag. Each declared default matches its field's initial
		/// value, for example PageLayout.OnePage here.
		/// </summary>
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(PageLayout.OnePage)]
		public PageLayout Layout {
			get { return layout; }
			set { layout = value; }
		}
		#endregion
		#region printTime
		bool shouldSerializePrintTime;
		/// <summary>
		/// Marked for content, so the interval is written through its own properties.
		/// </summary>
		[XtraSerializableProperty(XtraSerializationVisibility.Content)]
		public TimeOfDayInterval PrintTime {
			get { return printTime; }
			set {
				printTime = value;
				shouldSerializePrintTime = true;
			}
		}
		#endregion
		#region ArrangeDays
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(ArrangeDaysKind.TopToBottom)]
		public ArrangeDaysKind ArrangeDays {
			get { return arrangeDays; }
			set { arrangeDays = value; }
		}
		#endregion
		#region PrintWeekends
		bool printWeekends;
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(false)]
		public bool PrintWeekends {
			get { return printWeekends; }
			set { printWeekends = value; }
		}
		#endregion
		#region OneMonthPerPage
		bool oneMonthPerPage;
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(false)]
		public bool OneMonthPerPage {
			get { return oneMonthPerPage; }
			set { oneMonthPerPage = value; }
		}
		#endregion
		#region CompressWeekend
		bool compressWeekend;
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(false)]
		public bool CompressWeekend {
			get { return compressWeekend; }
			set { compressWeekend = value; }
		}
		#endregion
		#region LeftSection
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(PrintStyleSectionKind.DailyCalendar)]
		public PrintStyleSectionKind LeftSection {
			get { return leftSection; }
			set { leftSection = value; }
		}
		#endregion
		#region RightSection
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(PrintStyleSectionKind.MonthlyCalendar)]
		public PrintStyleSectionKind RightSection {
			get { return rightSection; }
			set { rightSection = value; }
		}
		#endregion
		#region MiddleSection
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(PrintStyleSectionKind.WeeklyCalendar)]
		public PrintStyleSectionKind MiddleSection {
			get { return middleSection; }
			set { middleSection = value; }
		}
		#endregion
		/// <summary>
		/// CalendarDetailsPrintStyle fills this and StartNewPagePeriod, and MemoPrintStyle fills
		/// BreakPageAfterEachItem. A style that stores none of them leaves false, PeriodKind.Day
		/// and false.
		/// </summary>
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(false)]
		public bool UseNewPagePeriod {
			get { return useNewPagePeriod; }
			set { useNewPagePeriod = value; }
		}
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(PeriodKind.Day)]
		public PeriodKind StartNewPagePeriod {
			get { return startNewPagePeriod; }
			set { startNewPagePeriod = value; }
		}
		[XtraSerializableProperty(XtraSerializationFlags.DefaultValue), DefaultValue(false)]
		public bool BreakPageAfterEachItem {
			get { return breakPageAfterEachItem; }
			set { breakPageAfterEachItem = value; }
		}
		string displayName;
		bool shouldSerializeDisplayName;
		[XtraSerializableProperty]
		public string DisplayName {
			get { return displayName; }
			set {
				displayName = value;
				shouldSerializeDisplayName = true;
			}
		}
		bool ShouldSerializeColorConverter() {
			return shouldSerializeColorConverter;
		}
		bool ShouldSerializeHeadingsFont() {
			return shouldSerializeHeadingsFont;
		}
		bool ShouldSerializeAppointmentFont() {
			return shouldSerializeAppointmentFont;
		}
		/// <summary>
		/// A start date counts only when it was assigned, is not MinValue and UseDefaultRange is
		/// false. For example, a real date with UseDefaultRange true gives false, so a default
		/// range carries no dates. The end date follows the same rule.
		/// </summary>
		bool ShouldSerializeStartRangeDate() {
			return shouldSerializeStartRangeDate && startRangeDate != DateTime.MinValue && !UseDefaultRange;
		}
		bool ShouldSerializeEndRangeDate() {
			return shouldSerializeEndRangeDate && endRangeDate != DateTime.MinValue && !UseDefaultRange;
		}
		/// <summary>
		/// Also needs a non-null interval, because the PrintTime setter accepts null and still
		/// raises the flag.
		/// </summary>
		bool ShouldSerializePrintTime() {
			return shouldSerializePrintTime && printTime != null;
		}
		/// <summary>
		/// Always true, so each stored object records which print style it belongs to.
		/// </summary>
		public bool ShouldSerializeStyleKind() {
			return true;
		}
		/// <summary>
		/// Unlike the other ShouldSerialize methods this one is public. It reports true only once
		/// DisplayName has been set.
		/// </summary>
		public bool ShouldSerializeDisplayName() {
			return shouldSerializeDisplayName;
		}
	}
}
#endregion #SchedulerPrintStyleSerializableObject
