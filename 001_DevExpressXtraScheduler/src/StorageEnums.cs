using System;

namespace DevExpress.XtraScheduler {
	#region AppointmentType
	/// <summary>
	/// Kept as an integer in the Type mapping and in XML, so the values must not be reordered.
	/// </summary>
	public enum AppointmentType {
		Normal = 0,
		Pattern = 1,
		Occurrence = 2,
		ChangedOccurrence = 3,
		DeletedOccurrence = 4
	}
	#endregion
	#region AppointmentStatusType
	public enum AppointmentStatusType {
		Free,
		Tentative,
		Busy,
		OutOfOffice,
		Custom
	}
	#endregion
	#region ResourceMappingType
	/// <summary>
	/// One value for each resource property a data field can be bound to; the unbound table gets
	/// one column per value.
	/// </summary>
	public enum ResourceMappingType {
		Id,
		Caption,
		Color
	}
	#endregion
}
