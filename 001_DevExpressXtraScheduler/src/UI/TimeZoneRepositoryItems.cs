/*
 * The settings of the time zone and duration combo boxes: the time zones of the system's list
 * from west to east, and the usual durations written as text, such as "15 minutes" or "2 days".
 */
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.UI {
	#region RepositoryItemTimeZone
	public class RepositoryItemTimeZone : RepositoryItemImageComboBox {
		/// <summary>
		/// Zones without a known id are left out, since the edit value tells zones apart by id.
		/// </summary>
		public RepositoryItemTimeZone() {
			SchedulerTimeZoneCollection zones = new SchedulerTimeZoneCollection();
			zones.AddRange(SchedulerTimeZoneHelper.TimeZones);
			zones.Sort(TimeZoneComparer.Default);
			for (int i = 0; i < zones.Count; i++)
				if (zones[i].Id != TimeZoneId.Custom)
					Items.Add(new ImageComboBoxItem(zones[i].DisplayName, zones[i].Id));
		}
		public static void RegisterTimeZoneEdit() {
			RepositoryItemRegistrator.Register("TimeZoneEdit", typeof(RepositoryItemTimeZone));
		}
	}
	#endregion
	#region RepositoryItemDuration
	public class RepositoryItemDuration : RepositoryItemComboBox {
		public RepositoryItemDuration() {
			LoadDefaults();
		}
		public void LoadDefaults() {
			LoadDefaults(TimeSpan.MaxValue);
		}
		/// <summary>
		/// Offers the usual durations up to the given one.
		/// </summary>
		public void LoadDefaults(TimeSpan maxDuration) {
			Items.Clear();
			foreach (TimeSpan duration in ReminderTimeSpans.ReminderTimeSpanValues)
				if (duration <= maxDuration)
					Items.Add(HumanReadableTimeSpanHelper.ToString(duration));
		}
		public static void RegisterDurationEdit() {
			RepositoryItemRegistrator.Register("DurationEdit", typeof(RepositoryItemDuration));
		}
	}
	#endregion
}
