/*
 * Stores per-user application settings in the Windows registry as named values grouped into
 * sections. Each section is a subkey of one base path (Name) below a root key, which defaults to
 * HKEY_CURRENT_USER. The string constants supply the section and entry names that callers pass in.
 * Every section read or write goes through GetSubKey, which joins the base path and the section
 * name and then opens or creates that key. Each method disposes the key it opens, so no handle
 * stays open between calls, and reading a missing section or entry gives null instead of failing.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IxroRix.PIM.Common
{
	public class Registry
	{
		#region string constant
		/// <summary>
		/// These names are used verbatim as registry key and value names, so renaming one makes
		/// settings already saved under the old name unreachable.
		/// </summary>
		public const string ROOT_KEY			= "IxroRix.PIM";
		public const string APPT_KEY			= "AppointmentForm";
		public const string TASK_KEY			= "TaskForm";
		public const string NOTE_KEY			= "NoteForm";
		public const string TODO_LIST			= "TodoList";
		public const string CALENDER_GRID_KEY	= "CalendarGrid";
		public const string CONTACT_GRID_KEY	= "ContactGrid";
		public const string CALENDER_SPLITER	= "CalendarSpliter";
		public const string CONTACT_SPLITER		= "ContactSpliter";
		public const string SHOWPANEL_KEY		= "ShowPanel";
		public const string FILTER_KEY			= "Filter";
		public const string ACTIVE_MOD_KEY		= "ActiveModule";
		public const string SIZE_HIEGHT			= "SizeHeight";
		public const string SIZE_WIDTH			= "SizeWidth";

		public const string CLEAR_UP_DATA					= "ClearUpData";
		public const string REMOVE_DONE_TASK_OLDER_MONTHS	= "RemoveDoneTaskOlderMonths";
		public const string REMOVE_APPT_EVENT_OLDER_MONTHS	= "RemoveApptEventOlderMonths";
		public const string REMOVE_NOTE_OLDER_YEARS			= "RemoveNoteOlderYears";

		public const string	AUTO_CLEAR_UP_DATA_1			= "AutoClearUpData1";
		public const string	AUTO_CLEAR_UP_DATA_2			= "AutoClearUpData2";
		public const string	AUTO_CLEAR_UP_DATA_3			= "AutoClearUpData3";
		public const string	AUTO_CLEAR_UP_DATA_4			= "AutoClearUpData4";

		public const string         GENERAL	= "General";
		public const string         PATH_DB	= "Path2DB";
		public const string         SHOW_TODO_LIST	= "TodoList";
		public const string         STRIKEOUT	= "StrikeOut";
		public const string         FONTS	= "fonts";

		public const string SCHEDULER							= "Scheduler";
		public const string DAY_VIEW_SHOW_WORKTIME_ONLY			= "DVShowWorkTimeOnly";
		public const string DAY_VIEW_SHOW_ALLTIME_AREA			= "DVShowAllTimeArea";
		public const string DAY_VIEW_DAYS_COUNT					= "DVDaysCount";
		public const string WORKWEEK_VIEW					    = "WWeekDays";
		public const string WEEK_VIEW_SHOW_START_TIME			= "WShowStartTime";
		public const string WEEK_VIEW_SHOW_END_TIME			    = "WShowEndTime";
		public const string WEEK_VIEW_SHOW_CLOCK				= "WShowClock";
		public const string MONTH_VIEW_SHOW_START_TIME			= "MShowStartTime";
		public const string MONTH_VIEW_SHOW_END_TIME			= "MShowEndTime";
		public const string MONTH_VIEW_SHOW_CLOCK			    = "MShowClock";
		public const string MONTH_VIEW_COMPRESS_WEEKEND			= "MCompress";
        public const string MONTH_VIEW_SHOW_WEEKEND			    = "MShowWeekend";
		public const string MONTH_VIEW_WEEKS_COUNT				= "MWeeksCount";

		public const string CALENDAR							= "Calendar";
		public const string NOTE_LAST_DAYS						= "NoteLastDays";

		public const string	WORKTIME_START 						= "TimeStart";
		public const string	WORKTIME_END						= "TimeEnd";

		#endregion

		#region Private Variables

        /// <summary>
        /// This is the root under which Name is resolved. It is HKEY_CURRENT_USER unless a
        /// constructor or RootKey supplies another. Clone copies this reference, so a clone shares
        /// the same RegistryKey object.
        /// </summary>
        private RegistryKey m_rootKey = Microsoft.Win32.Registry.CurrentUser;
        /// <summary>
        /// This is the base path relative to m_rootKey, and every section name is appended to it
        /// after a backslash. It stays empty when a constructor receives a null sub key name, and
        /// then sections sit directly under the root key.
        /// </summary>
        private string		Name = String.Empty;

		#endregion

		#region Constructors

        /// <summary>
        /// This reads DefaultName, so it throws InvalidOperationException when the application's
        /// company or product name is empty.
        /// </summary>
        public Registry()
        {
            Name = DefaultName;
        }

        /// <summary>
        /// A null name leaves Name empty rather than falling back to DefaultName.
        /// </summary>
        public Registry(string subKeyName) 
			{
				if (subKeyName != null) {
					Name = subKeyName;
				}
			}

		/// <summary>
		/// Null arguments keep the defaults, which are HKEY_CURRENT_USER and an empty base path.
		/// </summary>
		public Registry(RegistryKey rootKey, string subKeyName) 
		{
			if (rootKey != null) {
				m_rootKey = rootKey;
			}

			if (subKeyName != null) {
				Name = subKeyName;
			}
		}

		public Registry(Registry reg) 
		{
			this.m_rootKey = reg.m_rootKey;
			this.Name = reg.Name;
		}

		#endregion

		/// <summary>
		/// This builds Software\&lt;company&gt;\&lt;product&gt;\PIM from the WinForms application
		/// metadata. It throws if either of the two names is empty.
		/// </summary>
		public string DefaultName
		{
			get 
			{
				if (Application.CompanyName.Length == 0 || Application.ProductName.Length == 0) 
					throw new System.InvalidOperationException("Application.CompanyName and/or Application.ProductName are empty and they're needed for the DefaultName.");
                return "Software\\" + Application.CompanyName + "\\" + Application.ProductName + "\\" + "PIM";
			}
		}

		public object Clone() 
		{
			return new Registry(this);
		}

		#region Public Property

		public RegistryKey RootKey
		{
			get { return m_rootKey; }
			set 
			{ 
				if (m_rootKey == value) { 
					return;
				}

				m_rootKey = value;
			}
		}
		#endregion

		#region Local Functions

        /// <summary>
        /// This resolves Name + "\" + section under the root key. With create true the key is
        /// created if missing and comes back open for writing whatever writable says. With create
        /// false it returns null when the key does not exist. The caller owns the returned key and
        /// must dispose it. For example, Name Software\C\P\PIM with section Scheduler opens
        /// Software\C\P\PIM\Scheduler.
        /// </summary>
        public RegistryKey GetSubKey(string section, bool create, bool writable)
        {
            string item = Name + "\\" + section;

            if (create)
            {
                return m_rootKey.CreateSubKey(item);
            }
            else
            {
                return m_rootKey.OpenSubKey(item, writable);
            }
        }

        /// <summary>
        /// A null value deletes the entry instead of storing it. Otherwise the section is created
        /// on demand before the value is written.
        /// </summary>
        public void SetValue(string section, string entry, object value)
        {
            if (value == null)
            {
                RemoveEntry(section, entry);
                return;
            }
            using (RegistryKey key = GetSubKey(section, true, true))
            {
                key.SetValue(entry, value);
            }
        }

        /// <summary>
        /// This opens the section read-only without creating it, so a missing section or entry
        /// returns null and leaves the registry unchanged. The caller must cast the returned
        /// object.
        /// </summary>
        public object GetValue(string section, string entry)
        {
            using (RegistryKey key = GetSubKey(section, false, false))
            {
                return key == null ? null : key.GetValue(entry);
            }
        }

        /// <summary>
        /// This opens the section writable without creating it, and a missing section or entry is a
        /// no-op.
        /// </summary>
        public void RemoveEntry(string section, string entry)
        {
            using (RegistryKey key = GetSubKey(section, false, true))
            {
                if (key != null && key.GetValue(entry) != null)
                {
                    key.DeleteValue(entry, false);
                }
            }
        }

        /// <summary>
        /// This deletes the section with all its subkeys and values. It opens the base key
        /// writable, and HasSection then opens it again read-only to confirm the name exists before
        /// deletion.
        /// </summary>
        public void RemoveSection(string section)
        {
            using (RegistryKey key = m_rootKey.OpenSubKey(Name, true))
            {
                if (key != null && HasSection(section))
                {
                    key.DeleteSubKeyTree(section);
                }
            }
        }

		// this function retrieves entry names.
		public string[] GetEntryNames(string section) 
		{
            using (RegistryKey key = GetSubKey(section, false, false))
            {
                if (key == null)
                {
                    return null;
                }				
				return key.GetValueNames();
			}
		}

        /// <summary>
        /// This lists the immediate subkeys of the base path. It returns null when the base key
        /// does not exist yet, meaning nothing has been saved.
        /// </summary>
        public string[] GetSectionNames()
        {
            using (RegistryKey key = m_rootKey.OpenSubKey(Name))
            {
                if (key == null)
                {
                    return null;
                }
                return key.GetSubKeyNames();
            }
        }

		/// <summary>
		/// This is false when the base key is missing. Otherwise it is true only if section equals
		/// one of the listed subkey names.
		/// </summary>
		private bool HasSection(string section) 
		{
			string [] names = GetSectionNames();
			
			if (names == null) {
				return false;
			}

			return( System.Array.IndexOf(names, section)  >= 0);
		}

		#endregion
	}
}
