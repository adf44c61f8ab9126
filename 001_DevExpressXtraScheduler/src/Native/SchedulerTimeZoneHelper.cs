/*
 * Loads every time zone listed in the Windows registry once, in a static constructor, into a
 * public collection and an id-keyed hashtable, then works out which entry matches the machine's
 * current zone. Each registry subkey is opened, its binary TZI value is unpacked into biases and
 * two SYSTEMTIME transition dates, and its Index is mapped onto TimeZoneId. The current zone is
 * found lazily and cached until the system raises a time-change event, which clears it. A comparer
 * orders zones by UTC offset.
 */
#region Using Directives
using System;
using Microsoft.Win32;
using System.Collections;
using System.IO;
using DevExpress.XtraScheduler;
#endregion

namespace DevExpress.XtraScheduler.Native
{
	#region SchedulerTimeZoneHelper
	public class SchedulerTimeZoneHelper {
		
		#region Fields
		const string regKeyNT = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones";
		const string regKey9X = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Time Zones";

		static SchedulerTimeZoneCollection timeZones;
		static Hashtable timeZonesHT;
		static SchedulerTimeZone currentTimeZone;
		#endregion
		
		#region .ctors
		/// <summary>
		/// Runs once before first use; if neither registry path opens, both collections stay empty,
		/// no time-change handler is attached, and CurrentTimeZone falls back to a newly built
		/// Greenwich zone.
		/// </summary>
		static SchedulerTimeZoneHelper() {
			timeZones = new SchedulerTimeZoneCollection();
			timeZonesHT = new Hashtable();
			currentTimeZone = null;

			RegistryKey key = Registry.LocalMachine.OpenSubKey(regKeyNT);
			if(key == null)
				key = Registry.LocalMachine.OpenSubKey(regKey9X);
			if(key == null)
				return;

			using(key) {
				CreateTimeZones(key);
			}
			Microsoft.Win32.SystemEvents.TimeChanged+=new EventHandler(OnSysTimeChanged);
		}
		#endregion

		#region Properties
		public static SchedulerTimeZoneCollection TimeZones { get { return timeZones; } }

		internal static Hashtable TimeZonesHT { get { return timeZonesHT; } }
		#endregion

		static void CreateTimeZones(RegistryKey key) {
			string[] names = key.GetSubKeyNames();
			int count = names.Length;
			for(int i = 0; i < count; i++) {
				SchedulerTimeZone tz = CreateTimeZone(key, names[i]);
				if( tz != null ) {
					timeZones.Add(tz);
					// Every unrecognised Index becomes Custom, so such zones stay in the list but
					// are kept out of the hashtable; for a repeated recognised id the last subkey
					// read wins.
					if (tz.Id != TimeZoneId.Custom)
						timeZonesHT[tz.Id] = tz;
				}
			}
		}

		static SchedulerTimeZone CreateTimeZone(RegistryKey parentKey, string subKeyName) {
			RegistryKey key = parentKey.OpenSubKey(subKeyName);
			if( key == null ) 
				return null;

			SchedulerTimeZone tz;
			using(key) {
				tz = CreateTimeZone(key);
			}

			return tz;
		}

		static SchedulerTimeZone CreateTimeZone(RegistryKey key) {
			string Dlt = Convert.ToString(key.GetValue("Dlt"));
			string Std = Convert.ToString(key.GetValue("Std"));
			string Display = Convert.ToString(key.GetValue("Display"));

			object objIndex = key.GetValue("Index");
			// A subkey without an Index value yields null, which CreateTimeZones skips.
			if( objIndex == null )
				return null;
			int Index = Convert.ToInt32(objIndex);
			object objTZI = key.GetValue("TZI");
			long Bias, StandardBias, DaylightBias;
			SYSTEMTIME StandardDate = new SYSTEMTIME(true);
			SYSTEMTIME DaylightDate = new SYSTEMTIME(true);

			// The TZI bytes are read in fixed order: three 32-bit biases in minutes, then the
			// standard and daylight SYSTEMTIME records of eight 16-bit fields each.
			using(MemoryStream ms = new MemoryStream((byte[])objTZI, false)) {
				using(BinaryReader sr = new BinaryReader(ms)) {
					Bias = sr.ReadInt32();
					StandardBias = sr.ReadInt32();
					DaylightBias = sr.ReadInt32();
					StandardDate.LoadFromStream( sr );
					DaylightDate.LoadFromStream( sr );
				}
			}
			{
				SchedulerTimeZone tz = new SchedulerTimeZone();
				tz.StandardZoneName = Std;
				tz.DaylightZoneName = Dlt;
				tz.DisplayName = Display;
				// The bias is the minutes added to local time to reach UTC, so it is negated: a
				// Bias of 300 gives an offset of minus five hours.
				tz.UtcOffset = TimeSpan.FromMinutes(-Bias);
				tz.StandardBias = TimeSpan.FromMinutes(StandardBias);
				tz.DaylightBias = TimeSpan.FromMinutes(DaylightBias);
				tz.StandardDate = StandardDate.ToDateTime();
				tz.DaylightDate = DaylightDate.ToDateTime();
				tz.StandardDayOfWeek = (DayOfWeek)StandardDate.wDayOfWeek;
				tz.DaylightDayOfWeek = (DayOfWeek)DaylightDate.wDayOfWeek;
				tz.Id = ValidateTimeZoneId(Index);
				return tz;
			}
		}

		/// <summary>
		/// Returns val as a TimeZoneId when it is one of the enum's defined values, otherwise
		/// Custom.
		/// </summary>
		static TimeZoneId ValidateTimeZoneId(int val) {
			int[] vals = (int[])Enum.GetValues(typeof(TimeZoneId));
			int count = vals.Length;
			for(int i = 0; i < count; i++) {
				if(vals[i] == val)
					return (TimeZoneId)val;
			}

			return TimeZoneId.Custom;
		}

		static SchedulerTimeZone ObtainCurrentTimeZone() {
			DateTime now = DateTime.Now;
			int count = timeZones.Count;
			TimeZone dotNetTimeZone = TimeZone.CurrentTimeZone;

			for(int i = 0; i < count; i++) {
				SchedulerTimeZone item = timeZones[i];
				// Both the standard name and the offset in effect now must match the framework's
				// local zone, so zones that share a name but differ in offset are not confused.
				if(item.StandardName == dotNetTimeZone.StandardName && item.GetUtcOffset(now) == dotNetTimeZone.GetUtcOffset(now))
					return item;
			}

			SchedulerTimeZone greenwich = FindTimeZoneById(TimeZoneId.Greenwich);
			if (greenwich != null)
				return greenwich;

			return SchedulerTimeZone.CreateGreenwichTimeZone();
		}

		public static SchedulerTimeZone FindTimeZoneById(TimeZoneId id) {
			int count = timeZones.Count;
			for (int i = 0; i < count; i++) {
				SchedulerTimeZone item = timeZones[i];
				if (item.Id == id)
					return item;
			}
			return null;
		}

		public static SchedulerTimeZone CurrentTimeZone {
			get { 
				if (currentTimeZone == null)
					currentTimeZone = ObtainCurrentTimeZone();
				return currentTimeZone;
			}
		}

		/// <summary>
		/// Clearing the cache makes the next CurrentTimeZone read search the list again.
		/// </summary>
		static void OnSysTimeChanged(object sender, EventArgs e) {
			currentTimeZone = null;
		}
	}
	#endregion

	#region TimeZoneComparer
	public class TimeZoneComparer : IComparer {
		public static TimeZoneComparer Default = new TimeZoneComparer();

		public TimeZoneComparer() {
		}

		#region IComparer Members

		public int Compare(object x, object y) {
			SchedulerTimeZone tz1 = (SchedulerTimeZone) x;
			SchedulerTimeZone tz2 = (SchedulerTimeZone) y;

			// Taking the sign of the tick difference keeps the result at -1, 0 or 1; for offsets
			// of +1 h and -5 h the result is 1, so zones sort west to east.
			return Math.Sign(tz1.UtcOffset.Ticks - tz2.UtcOffset.Ticks);
		}

		#endregion
	}
	#endregion
}
