using System;

namespace IxroRix.PIM.AppPathHelpers
{
	/// <summary>
	/// The kind of a calendar item, as the TypeOfData column stores it.
	/// </summary>
	public enum AppointmentType
	{
		Event = 0,
		Notes = 1,
		Task = 2,
		Appointment = 4
	}
}
