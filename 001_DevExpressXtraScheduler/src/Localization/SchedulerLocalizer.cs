/*
 * Gives the text of every scheduler interface string. GetString asks the active localizer, which is
 * the resource localizer of this assembly; it returns the built-in English text below for each id
 * that the embedded resources do not translate.
 */
using System;

namespace DevExpress.XtraScheduler.Localization {
	#region SchedulerStringId
	/// <summary>
	/// Ids of the strings the scheduler asks for. Each id needs a case in GetLocalizedString below;
	/// an id without one falls to the default branch there and gets an empty string.
	/// </summary>
	public enum SchedulerStringId {
		/// <summary>
		/// Abbr_ ids give unit words in short, singular and plural forms, and minutes have two
		/// short forms, "m" and "min".
		/// </summary>
		Abbr_MinutesShort1,
		Abbr_MinutesShort2,
		Abbr_Minute,
		Abbr_Minutes,
		Abbr_HoursShort,
		Abbr_Hour,
		Abbr_Hours,
		Abbr_DaysShort,
		Abbr_Day,
		Abbr_Days,
		Abbr_WeeksShort,
		Abbr_Week,
		Abbr_Weeks,
		/// <summary>
		/// AppointmentLabel_ ids name the appointment labels. Each has a MenuCmd_AppointmentLabel
		/// twin further down whose English text differs only by the '&amp;' access-key marker, as
		/// with "Phone Call" and "Phone &amp;Call".
		/// </summary>
		AppointmentLabel_None,
		AppointmentLabel_Important,
		AppointmentLabel_Business,
		AppointmentLabel_Personal,
		AppointmentLabel_Vacation,
		AppointmentLabel_MustAttend,
		AppointmentLabel_TravelRequired,
		AppointmentLabel_NeedsPreparation,
		AppointmentLabel_Birthday,
		AppointmentLabel_Anniversary,
		AppointmentLabel_PhoneCall,
		/// <summary>
		/// The Caption_ minute ids pair with the MenuCmd_ minute ids for the same durations, 60
		/// down to 5 minutes, and so do Free, Tentative, Busy and OutOfOffice; the Caption_ texts
		/// carry no access-key marker.
		/// </summary>
		Caption_60Minutes,
		Caption_30Minutes,
		Caption_15Minutes,
		Caption_10Minutes,
		Caption_6Minutes,
		Caption_5Minutes,
		Caption_AllDay,
		Caption_Free,
		Caption_Tentative,
		Caption_Busy,
		Caption_OutOfOffice,
		Caption_EmptyResource,
		Caption_WeeklyPrintStyle,
		Caption_MonthlyPrintStyle,
		Caption_MemoPrintStyle,
		Caption_CalendarDetailsPrintStyle,
		Caption_ColorConverterBlackAndWhite,
		Caption_PleaseSeeAbove,
		Caption_RecurrenceSubject,
		Caption_RecurrenceLocation,
		Caption_RecurrenceStartTime,
		Caption_RecurrenceEndTime,
		Caption_RecurrenceShowTimeAs,
		Caption_Recurrence,
		Caption_RecurrencePattern,
		Caption_NoneRecurrence,
		/// <summary>
		/// MemoPrintDateFormat is a composite format string, not display text, so whatever replaces
		/// it must keep the placeholders {0}, {1} and {2}.
		/// </summary>
		MemoPrintDateFormat,
		/// <summary>
		/// MenuCmd_ texts are menu captions: in Windows Forms the character after '&amp;' becomes
		/// the access key and is drawn underlined. Code that shows such a text outside a menu must
		/// strip the '&amp;', as GotoDateForm does for its title.
		/// </summary>
		MenuCmd_60Minutes,
		MenuCmd_30Minutes,
		MenuCmd_15Minutes,
		MenuCmd_10Minutes,
		MenuCmd_6Minutes,
		MenuCmd_5Minutes,
		MenuCmd_Free,
		MenuCmd_Tentative,
		MenuCmd_Busy,
		MenuCmd_OutOfOffice,
		MenuCmd_AppointmentLabelNone,
		MenuCmd_AppointmentLabelImportant,
		MenuCmd_AppointmentLabelBusiness,
		MenuCmd_AppointmentLabelPersonal,
		MenuCmd_AppointmentLabelVacation,
		MenuCmd_AppointmentLabelMustAttend,
		MenuCmd_AppointmentLabelTravelRequired,
		MenuCmd_AppointmentLabelNeedsPreparation,
		MenuCmd_AppointmentLabelBirthday,
		MenuCmd_AppointmentLabelAnniversary,
		MenuCmd_AppointmentLabelPhoneCall,
		MenuCmd_NewAppointment,
		MenuCmd_NewAllDayEvent,
		MenuCmd_NewRecurringAppointment,
		MenuCmd_NewRecurringEvent,
		MenuCmd_OpenAppointment,
		MenuCmd_EditSeries,
		MenuCmd_RestoreOccurrence,
		MenuCmd_DeleteAppointment,
		MenuCmd_ShowTimeAs,
		MenuCmd_LabelAs,
		MenuCmd_AppointmentMove,
		MenuCmd_AppointmentCopy,
		MenuCmd_AppointmentCancel,
		MenuCmd_GotoThisDay,
		MenuCmd_GotoToday,
		MenuCmd_GotoDate,
		MenuCmd_CustomizeTimeRuler,
		MenuCmd_SwitchViewMenu,
		MenuCmd_SwitchToDayView,
		MenuCmd_SwitchToWorkWeekView,
		MenuCmd_SwitchToWeekView,
		MenuCmd_SwitchToMonthView,
		/// <summary>
		/// ViewDisplayName_ ids give the views' default names; MonthView returns
		/// ViewDisplayName_Month as its DefaultDisplayName, and GotoDateForm lists the views by
		/// DisplayName.
		/// </summary>
		ViewDisplayName_Day,
		ViewDisplayName_WorkDays,
		ViewDisplayName_Week,
		ViewDisplayName_Month,
		/// <summary>
		/// Msg_ ids are error texts, and several of them are format strings whose placeholders the
		/// caller fills.
		/// </summary>
		Msg_InternalError,
		Msg_IsNotValid,
		Msg_NoMappingForObject,
		Msg_LoadCollectionFromXml,
		Msg_InvalidEndDate,
		Msg_InvalidAppointmentDuration,
		/// <summary>
		/// The InvalidDayCount and InvalidDayCountValue ids, and the other Count and CountValue
		/// pairs below, split one check in two. ControlInputHelper.GetPositiveValueErrorMessage
		/// returns the first id of a pair when the typed value is not a whole number, and the
		/// second when it is whole but not above zero.
		/// </summary>
		Msg_InvalidDayCount,
		Msg_InvalidDayCountValue,
		Msg_InvalidWeekCount,
		Msg_InvalidWeekCountValue,
		Msg_InvalidMonthCount,
		Msg_InvalidMonthCountValue,
		Msg_InvalidDayNumber,
		Msg_InvalidDayNumberValue,
		Msg_InvalidOccurrencesCount,
		Msg_InvalidOccurrencesCountValue,
		Msg_InvalidDayOfWeek,
		/// <summary>
		/// Among the Print ids, only PrintPageSetupFormatTabControlSizeAndFontName is a format
		/// string; the rest are plain captions and messages.
		/// </summary>
		PrintPageSetupFormatTabControlCustomizeShading,
		PrintPageSetupFormatTabControlSizeAndFontName,
		PrintTimeIntervalControlInvalidDuration,
		PrintTimeIntervalControlInvalidStartEndTime,
		PrintTriFoldOptControlDailyCalendar,
		PrintTriFoldOptControlWeeklyCalendar,
		PrintTriFoldOptControlMonthlyCalendar,
		PrintWeeklyOptControlOneWeekPerPage,
		PrintWeeklyOptControlTwoWeekPerPage
	}
	#endregion
	#region SchedulerLocalizer
	public class SchedulerLocalizer {
		/// <summary>
		/// Holds the localizer in use, and is null until the first string is asked for.
		/// </summary>
		static SchedulerLocalizer active;
		/// <summary>
		/// Creates the resource localizer on the first read and keeps it in the static field, so
		/// every later GetString call goes to that same instance.
		/// </summary>
		static SchedulerLocalizer Active {
			get {
				if (active == null)
					active = new SchedulerResLocalizer();
				return active;
			}
		}
		/// <summary>
		/// The single entry point for scheduler text. For MenuCmd_GotoDate the built-in English
		/// table below gives "&amp;Go to Date...".
		/// </summary>
		public static string GetString(SchedulerStringId id) {
			return Active.GetLocalizedString(id);
		}
		/// <summary>
		/// Virtual, so a subclass that supplies texts in another language can report that language
		/// instead of "English".
		/// </summary>
		public virtual string Language { get { return "English"; } }
		/// <summary>
		/// Maps each id to its English text with one switch case per id. The method is virtual, so
		/// a subclass can return other text for some ids and call this base method for the rest.
		/// </summary>
		public virtual string GetLocalizedString(SchedulerStringId id) {
			switch (id) {
				// Unit words come back bare, with no number and no space, so the caller has to
				// join them to a count itself.
				case SchedulerStringId.Abbr_MinutesShort1: return "m";
				case SchedulerStringId.Abbr_MinutesShort2: return "min";
				case SchedulerStringId.Abbr_Minute: return "minute";
				case SchedulerStringId.Abbr_Minutes: return "minutes";
				case SchedulerStringId.Abbr_HoursShort: return "h";
				case SchedulerStringId.Abbr_Hour: return "hour";
				case SchedulerStringId.Abbr_Hours: return "hours";
				case SchedulerStringId.Abbr_DaysShort: return "d";
				case SchedulerStringId.Abbr_Day: return "day";
				case SchedulerStringId.Abbr_Days: return "days";
				case SchedulerStringId.Abbr_WeeksShort: return "w";
				case SchedulerStringId.Abbr_Week: return "week";
				case SchedulerStringId.Abbr_Weeks: return "weeks";
				case SchedulerStringId.AppointmentLabel_None: return "None";
				case SchedulerStringId.AppointmentLabel_Important: return "Important";
				case SchedulerStringId.AppointmentLabel_Business: return "Business";
				case SchedulerStringId.AppointmentLabel_Personal: return "Personal";
				case SchedulerStringId.AppointmentLabel_Vacation: return "Vacation";
				case SchedulerStringId.AppointmentLabel_MustAttend: return "Must Attend";
				case SchedulerStringId.AppointmentLabel_TravelRequired: return "Travel Required";
				case SchedulerStringId.AppointmentLabel_NeedsPreparation: return "Needs Preparation";
				case SchedulerStringId.AppointmentLabel_Birthday: return "Birthday";
				case SchedulerStringId.AppointmentLabel_Anniversary: return "Anniversary";
				case SchedulerStringId.AppointmentLabel_PhoneCall: return "Phone Call";
				case SchedulerStringId.Caption_60Minutes: return "60 Minutes";
				case SchedulerStringId.Caption_30Minutes: return "30 Minutes";
				case SchedulerStringId.Caption_15Minutes: return "15 Minutes";
				case SchedulerStringId.Caption_10Minutes: return "10 Minutes";
				case SchedulerStringId.Caption_6Minutes: return "6 Minutes";
				case SchedulerStringId.Caption_5Minutes: return "5 Minutes";
				case SchedulerStringId.Caption_AllDay: return "All day";
				case SchedulerStringId.Caption_Free: return "Free";
				case SchedulerStringId.Caption_Tentative: return "Tentative";
				case SchedulerStringId.Caption_Busy: return "Busy";
				case SchedulerStringId.Caption_OutOfOffice: return "Out Of Office";
				case SchedulerStringId.Caption_EmptyResource: return "(Any)";
				case SchedulerStringId.Caption_WeeklyPrintStyle: return "Weekly Style";
				case SchedulerStringId.Caption_MonthlyPrintStyle: return "Monthly Style";
				case SchedulerStringId.Caption_MemoPrintStyle: return "Memo Style";
				case SchedulerStringId.Caption_CalendarDetailsPrintStyle: return "Calendar Details Style";
				case SchedulerStringId.Caption_ColorConverterBlackAndWhite: return "Black and White";
				case SchedulerStringId.Caption_PleaseSeeAbove: return "Please see above";
				case SchedulerStringId.Caption_RecurrenceSubject: return "Subject:";
				case SchedulerStringId.Caption_RecurrenceLocation: return "Location:";
				case SchedulerStringId.Caption_RecurrenceStartTime: return "Start:";
				case SchedulerStringId.Caption_RecurrenceEndTime: return "End:";
				case SchedulerStringId.Caption_RecurrenceShowTimeAs: return "Show Time As:";
				case SchedulerStringId.Caption_Recurrence: return "Recurrence:";
				case SchedulerStringId.Caption_RecurrencePattern: return "Recurrence Pattern:";
				case SchedulerStringId.Caption_NoneRecurrence: return "(None)";
				// There are three placeholders separated by single spaces: string.Format with
				// arguments a, b and c gives "a b c", and with fewer than three arguments it
				// throws a FormatException.
				case SchedulerStringId.MemoPrintDateFormat: return "{0} {1} {2}";
				// The marker need not be on the first character. Here it falls on the 0, so 0 is
				// this entry's access key and is the character drawn underlined.
				case SchedulerStringId.MenuCmd_60Minutes: return "6&0 Minutes";
				case SchedulerStringId.MenuCmd_30Minutes: return "&30 Minutes";
				case SchedulerStringId.MenuCmd_15Minutes: return "&15 Minutes";
				case SchedulerStringId.MenuCmd_10Minutes: return "10 &Minutes";
				case SchedulerStringId.MenuCmd_6Minutes: return "&6 Minutes";
				case SchedulerStringId.MenuCmd_5Minutes: return "&5 Minutes";
				case SchedulerStringId.MenuCmd_Free: return "&Free";
				case SchedulerStringId.MenuCmd_Tentative: return "&Tentative";
				case SchedulerStringId.MenuCmd_Busy: return "&Busy";
				case SchedulerStringId.MenuCmd_OutOfOffice: return "&Out Of Office";
				case SchedulerStringId.MenuCmd_AppointmentLabelNone: return "&None";
				case SchedulerStringId.MenuCmd_AppointmentLabelImportant: return "&Important";
				case SchedulerStringId.MenuCmd_AppointmentLabelBusiness: return "&Business";
				case SchedulerStringId.MenuCmd_AppointmentLabelPersonal: return "&Personal";
				case SchedulerStringId.MenuCmd_AppointmentLabelVacation: return "&Vacation";
				case SchedulerStringId.MenuCmd_AppointmentLabelMustAttend: return "Must &Attend";
				case SchedulerStringId.MenuCmd_AppointmentLabelTravelRequired: return "&Travel Required";
				case SchedulerStringId.MenuCmd_AppointmentLabelNeedsPreparation: return "&Needs Preparation";
				case SchedulerStringId.MenuCmd_AppointmentLabelBirthday: return "&Birthday";
				case SchedulerStringId.MenuCmd_AppointmentLabelAnniversary: return "&Anniversary";
				case SchedulerStringId.MenuCmd_AppointmentLabelPhoneCall: return "Phone &Call";
				case SchedulerStringId.MenuCmd_NewAppointment: return "New App&ointment";
				case SchedulerStringId.MenuCmd_NewAllDayEvent: return "New All Day &Event";
				case SchedulerStringId.MenuCmd_NewRecurringAppointment: return "New Recurring &Appointment";
				case SchedulerStringId.MenuCmd_NewRecurringEvent: return "New Recurring E&vent";
				case SchedulerStringId.MenuCmd_OpenAppointment: return "&Open";
				// These two texts have no '&', so they have no access key, and stripping the
				// marker leaves them unchanged.
				case SchedulerStringId.MenuCmd_EditSeries: return "Edit Series";
				case SchedulerStringId.MenuCmd_RestoreOccurrence: return "Restore Default State";
				case SchedulerStringId.MenuCmd_DeleteAppointment: return "&Delete";
				case SchedulerStringId.MenuCmd_ShowTimeAs: return "&Show Time As";
				case SchedulerStringId.MenuCmd_LabelAs: return "&Label As";
				case SchedulerStringId.MenuCmd_AppointmentMove: return "Mo&ve";
				case SchedulerStringId.MenuCmd_AppointmentCopy: return "&Copy";
				case SchedulerStringId.MenuCmd_AppointmentCancel: return "C&ancel";
				case SchedulerStringId.MenuCmd_GotoThisDay: return "Go to This &Day";
				case SchedulerStringId.MenuCmd_GotoToday: return "Go to &Today";
				// GotoDateForm removes the '&' and trims the trailing dots from this text, which
				// gives the title "Go to Date".
				case SchedulerStringId.MenuCmd_GotoDate: return "&Go to Date...";
				case SchedulerStringId.MenuCmd_CustomizeTimeRuler: return "Customize Time Ruler...";
				case SchedulerStringId.MenuCmd_SwitchViewMenu: return "Change View To";
				case SchedulerStringId.MenuCmd_SwitchToDayView: return "&Day View";
				case SchedulerStringId.MenuCmd_SwitchToWorkWeekView: return "Wo&rk Week View";
				case SchedulerStringId.MenuCmd_SwitchToWeekView: return "&Week View";
				case SchedulerStringId.MenuCmd_SwitchToMonthView: return "&Month View";
				case SchedulerStringId.ViewDisplayName_Day: return "Day Calendar";
				case SchedulerStringId.ViewDisplayName_WorkDays: return "Work Week Calendar";
				case SchedulerStringId.ViewDisplayName_Week: return "Week Calendar";
				case SchedulerStringId.ViewDisplayName_Month: return "Month Calendar";
				case SchedulerStringId.Msg_InternalError: return "Internal error!";
				// Two placeholders, both inside quotes: arguments 0 and WeekCount give "'0' is not
				// a valid value for 'WeekCount'".
				case SchedulerStringId.Msg_IsNotValid: return "'{0}' is not a valid value for '{1}'";
				// {0} takes all the unassigned mappings as one string.
				case SchedulerStringId.Msg_NoMappingForObject: return "The following required mappings for the object are not assigned: {0}";
				case SchedulerStringId.Msg_LoadCollectionFromXml: return "The storage must be in unbound mode to load a collection from XML.";
				case SchedulerStringId.Msg_InvalidEndDate: return "The date you entered occurs before the start date.";
				case SchedulerStringId.Msg_InvalidAppointmentDuration: return "Invalid value specified for the interval duration. Please enter a positive value.";
				case SchedulerStringId.Msg_InvalidDayCount: return "Invalid day count. Please enter a positive integer value.";
				case SchedulerStringId.Msg_InvalidDayCountValue: return "Invalid day count. Please enter a positive value.";
				case SchedulerStringId.Msg_InvalidWeekCount: return "Invalid week count. Please enter a positive integer value.";
				case SchedulerStringId.Msg_InvalidWeekCountValue: return "Invalid week count. Please enter a positive value.";
				case SchedulerStringId.Msg_InvalidMonthCount: return "Invalid month count. Please enter a positive integer value.";
				case SchedulerStringId.Msg_InvalidMonthCountValue: return "Invalid month count. Please enter a positive value.";
				case SchedulerStringId.Msg_InvalidDayNumber: return "Invalid day number. Please enter a positive integer value.";
				// {0} is the upper bound of the allowed range, so with 31 the text ends "from 1 to
				// 31.".
				case SchedulerStringId.Msg_InvalidDayNumberValue: return "Invalid day number. Please enter a value from 1 to {0}.";
				case SchedulerStringId.Msg_InvalidOccurrencesCount: return "Invalid occurrences count. Please enter a positive integer value.";
				case SchedulerStringId.Msg_InvalidOccurrencesCountValue: return "Invalid occurrences count. Please enter a positive value.";
				case SchedulerStringId.Msg_InvalidDayOfWeek: return "No day selected. Please select at least one day in the week.";
				case SchedulerStringId.PrintPageSetupFormatTabControlCustomizeShading: return "<Customize...>";
				// {0} comes before "pt." and {1} after it, so a size of 10 gives "10 pt. "
				// followed by the font name.
				case SchedulerStringId.PrintPageSetupFormatTabControlSizeAndFontName: return "{0} pt. {1}";
				case SchedulerStringId.PrintTimeIntervalControlInvalidDuration: return "Duration must be positive and not more than one day.";
				case SchedulerStringId.PrintTimeIntervalControlInvalidStartEndTime: return "The end time must be later than the start time.";
				case SchedulerStringId.PrintTriFoldOptControlDailyCalendar: return "Daily Calendar";
				case SchedulerStringId.PrintTriFoldOptControlWeeklyCalendar: return "Weekly Calendar";
				case SchedulerStringId.PrintTriFoldOptControlMonthlyCalendar: return "Monthly Calendar";
				case SchedulerStringId.PrintWeeklyOptControlOneWeekPerPage: return "1 page/week";
				case SchedulerStringId.PrintWeeklyOptControlTwoWeekPerPage: return "2 pages/week";
				// Any id without a case above, including a new enum value, comes back as an empty
				// string rather than an exception, so a missing case shows up only as blank text.
				default: return String.Empty;
			}
		}
	}
	#endregion
}
