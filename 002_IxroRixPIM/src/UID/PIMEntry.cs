namespace IxroRix.PIM.UID.PIMEntry
{
	/// <summary>
	/// The kinds of calendar entry, as the TypeOfData column of CalendarAppointment holds them.
	/// </summary>
	public enum PIMCalendar
	{
		CalendarAppointmentEvent = 0,
		CalendarAppointmentTask = 2,
		CalendarAppointmentAppt = 4
	}
}
