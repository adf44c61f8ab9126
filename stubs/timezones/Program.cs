/*
 * Stand-in for the time-zone list that Windows keeps in the registry (HKLM ...\Time Zones). Under
 * Mono that key is empty, so this program fills Mono's registry with one subkey per Windows zone,
 * built from the zone with the same rules in the machine's own time-zone data. Each subkey holds
 * the values the scheduler reads: Display, Std, Dlt, Index and TZI (the REG_TZI_FORMAT bytes: bias,
 * standard bias, daylight bias, then the standard and daylight transition dates as SYSTEMTIME
 * records whose day field is the week of the month, 5 meaning the last).
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace FillTimeZones {
	class Program {
		const string regKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones";
		/// <summary>
		/// Windows zone name, its Index value and the machine zone that follows the same rules.
		/// </summary>
		static readonly string[,] zones = {
			{ "Dateline Standard Time", "0", "Etc/GMT+12" },
			{ "Samoa Standard Time", "1", "Pacific/Pago_Pago" },
			{ "Hawaiian Standard Time", "2", "Pacific/Honolulu" },
			{ "Alaskan Standard Time", "3", "America/Anchorage" },
			{ "Pacific Standard Time", "4", "America/Los_Angeles" },
			{ "Mountain Standard Time", "10", "America/Denver" },
			{ "Mexico Standard Time 2", "13", "America/Chihuahua" },
			{ "US Mountain Standard Time", "15", "America/Phoenix" },
			{ "Central Standard Time", "20", "America/Chicago" },
			{ "Canada Central Standard Time", "25", "America/Regina" },
			{ "Mexico Standard Time", "30", "America/Mexico_City" },
			{ "Central America Standard Time", "33", "America/Guatemala" },
			{ "Eastern Standard Time", "35", "America/New_York" },
			{ "US Eastern Standard Time", "40", "America/Indiana/Indianapolis" },
			{ "SA Pacific Standard Time", "45", "America/Bogota" },
			{ "Atlantic Standard Time", "50", "America/Halifax" },
			{ "SA Western Standard Time", "55", "America/La_Paz" },
			{ "Pacific SA Standard Time", "56", "America/Santiago" },
			{ "Newfoundland Standard Time", "60", "America/St_Johns" },
			{ "E. South America Standard Time", "65", "America/Sao_Paulo" },
			{ "SA Eastern Standard Time", "70", "America/Cayenne" },
			{ "Greenland Standard Time", "73", "America/Godthab" },
			{ "Mid-Atlantic Standard Time", "75", "Atlantic/South_Georgia" },
			{ "Azores Standard Time", "80", "Atlantic/Azores" },
			{ "Cape Verde Standard Time", "83", "Atlantic/Cape_Verde" },
			{ "GMT Standard Time", "85", "Europe/London" },
			{ "Greenwich Standard Time", "90", "Atlantic/Reykjavik" },
			{ "Central Europe Standard Time", "95", "Europe/Budapest" },
			{ "Central European Standard Time", "100", "Europe/Warsaw" },
			{ "Romance Standard Time", "105", "Europe/Paris" },
			{ "W. Europe Standard Time", "110", "Europe/Berlin" },
			{ "W. Central Africa Standard Time", "113", "Africa/Lagos" },
			{ "E. Europe Standard Time", "115", "Europe/Chisinau" },
			{ "Egypt Standard Time", "120", "Africa/Cairo" },
			{ "FLE Standard Time", "125", "Europe/Helsinki" },
			{ "GTB Standard Time", "130", "Europe/Bucharest" },
			{ "Israel Standard Time", "135", "Asia/Jerusalem" },
			{ "South Africa Standard Time", "140", "Africa/Johannesburg" },
			{ "Russian Standard Time", "145", "Europe/Moscow" },
			{ "Arab Standard Time", "150", "Asia/Riyadh" },
			{ "E. Africa Standard Time", "155", "Africa/Nairobi" },
			{ "Arabic Standard Time", "158", "Asia/Baghdad" },
			{ "Iran Standard Time", "160", "Asia/Tehran" },
			{ "Arabian Standard Time", "165", "Asia/Dubai" },
			{ "Caucasus Standard Time", "170", "Asia/Yerevan" },
			{ "Afghanistan Standard Time", "175", "Asia/Kabul" },
			{ "Ekaterinburg Standard Time", "180", "Asia/Yekaterinburg" },
			{ "West Asia Standard Time", "185", "Asia/Tashkent" },
			{ "India Standard Time", "190", "Asia/Kolkata" },
			{ "Nepal Standard Time", "193", "Asia/Kathmandu" },
			{ "Central Asia Standard Time", "195", "Asia/Almaty" },
			{ "Sri Lanka Standard Time", "200", "Asia/Colombo" },
			{ "N. Central Asia Standard Time", "201", "Asia/Novosibirsk" },
			{ "Myanmar Standard Time", "203", "Asia/Yangon" },
			{ "SE Asia Standard Time", "205", "Asia/Bangkok" },
			{ "North Asia Standard Time", "207", "Asia/Krasnoyarsk" },
			{ "China Standard Time", "210", "Asia/Shanghai" },
			{ "Singapore Standard Time", "215", "Asia/Singapore" },
			{ "Taipei Standard Time", "220", "Asia/Taipei" },
			{ "W. Australia Standard Time", "225", "Australia/Perth" },
			{ "North Asia East Standard Time", "227", "Asia/Irkutsk" },
			{ "Korea Standard Time", "230", "Asia/Seoul" },
			{ "Tokyo Standard Time", "235", "Asia/Tokyo" },
			{ "Yakutsk Standard Time", "240", "Asia/Yakutsk" },
			{ "AUS Central Standard Time", "245", "Australia/Darwin" },
			{ "Cen. Australia Standard Time", "250", "Australia/Adelaide" },
			{ "AUS Eastern Standard Time", "255", "Australia/Sydney" },
			{ "E. Australia Standard Time", "260", "Australia/Brisbane" },
			{ "Tasmania Standard Time", "265", "Australia/Hobart" },
			{ "Vladivostok Standard Time", "270", "Asia/Vladivostok" },
			{ "West Pacific Standard Time", "275", "Pacific/Port_Moresby" },
			{ "Central Pacific Standard Time", "280", "Pacific/Guadalcanal" },
			{ "Fiji Standard Time", "285", "Pacific/Fiji" },
			{ "New Zealand Standard Time", "290", "Pacific/Auckland" },
			{ "Tonga Standard Time", "300", "Pacific/Tongatapu" }
		};

		static int Main() {
			int year = DateTime.UtcNow.Year;
			int written = 0;
			using (RegistryKey root = Registry.LocalMachine.CreateSubKey(regKey)) {
				for (int i = 0; i < zones.GetLength(0); i++) {
					TimeZoneInfo tz;
					try {
						tz = TimeZoneInfo.FindSystemTimeZoneById(zones[i, 2]);
					}
					catch (TimeZoneNotFoundException) {
						continue;
					}
					using (RegistryKey key = root.CreateSubKey(zones[i, 0])) {
						key.SetValue("Display", String.Format("(GMT{0}) {1}", FormatOffset(tz.BaseUtcOffset), tz.Id));
						key.SetValue("Std", tz.StandardName);
						key.SetValue("Dlt", tz.DaylightName);
						key.SetValue("Index", Convert.ToInt32(zones[i, 1]), RegistryValueKind.DWord);
						key.SetValue("TZI", CreateTzi(tz, year), RegistryValueKind.Binary);
					}
					written++;
				}
			}
			Console.WriteLine("{0} time zones written to HKLM\\{1}", written, regKey);
			return written > 0 ? 0 : 1;
		}
		static string FormatOffset(TimeSpan offset) {
			if (offset == TimeSpan.Zero)
				return String.Empty;
			return (offset < TimeSpan.Zero ? "-" : "+") + offset.Duration().ToString(@"hh\:mm");
		}
		/// <summary>
		/// Finds the year's offset changes by stepping through it in UTC. With exactly one change
		/// into daylight time and one back, each becomes a transition rule; otherwise the zone is
		/// written without daylight time, as Windows does.
		/// </summary>
		static byte[] CreateTzi(TimeZoneInfo tz, int year) {
			TimeSpan standardOffset = tz.BaseUtcOffset;
			TimeSpan daylightDelta = TimeSpan.Zero;
			DateTime daylightStart = DateTime.MinValue, standardStart = DateTime.MinValue;
			int changes = 0;
			DateTime day = new DateTime(year, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			DateTime yearEnd = day.AddYears(1);
			for (; day < yearEnd; day = day.AddDays(1)) {
				if (tz.GetUtcOffset(day) == tz.GetUtcOffset(day.AddDays(1)))
					continue;
				for (DateTime t = day; t < day.AddDays(1); t = t.AddMinutes(15)) {
					TimeSpan before = tz.GetUtcOffset(t);
					TimeSpan after = tz.GetUtcOffset(t.AddMinutes(15));
					if (before == after)
						continue;
					// Windows states both changes in the local time that was in force before them.
					DateTime local = DateTime.SpecifyKind(t.AddMinutes(15) + before, DateTimeKind.Unspecified);
					if (after > before) {
						standardOffset = before;
						daylightDelta = after - before;
						daylightStart = local;
					}
					else
						standardStart = local;
					changes++;
					break;
				}
			}
			bool hasDaylight = changes == 2 && daylightStart != DateTime.MinValue && standardStart != DateTime.MinValue;
			using (MemoryStream ms = new MemoryStream()) {
				using (BinaryWriter writer = new BinaryWriter(ms)) {
					writer.Write((int)-standardOffset.TotalMinutes);
					writer.Write(0);
					writer.Write(hasDaylight ? (int)-daylightDelta.TotalMinutes : 0);
					WriteTransition(writer, hasDaylight, standardStart);
					WriteTransition(writer, hasDaylight, daylightStart);
				}
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Writes a SYSTEMTIME whose year is zero, so the day field is the week of the month.
		/// </summary>
		static void WriteTransition(BinaryWriter writer, bool hasDaylight, DateTime date) {
			short[] fields = new short[8];
			if (hasDaylight) {
				int week = date.Day + 7 > DateTime.DaysInMonth(date.Year, date.Month) ? 5 : (date.Day - 1) / 7 + 1;
				fields[1] = (short)date.Month;
				fields[2] = (short)date.DayOfWeek;
				fields[3] = (short)week;
				fields[4] = (short)date.Hour;
				fields[5] = (short)date.Minute;
			}
			foreach (short field in fields)
				writer.Write(field);
		}
	}
}
