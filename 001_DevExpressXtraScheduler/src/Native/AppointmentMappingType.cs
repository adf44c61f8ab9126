using System;

namespace DevExpress.XtraScheduler.Native {
	#region AppointmentMappingType
	/// <summary>
	/// One value for each appointment property a data field can be bound to; the unbound table gets
	/// one column per value.
	/// </summary>
	public enum AppointmentMappingType {
		Type,
		Start,
		End,
		AllDay,
		Status,
		Label,
		Description,
		Location,
		RecurrenceInfo,
		ReminderInfo,
		ResourceId,
		Subject
	}
	#endregion
}
