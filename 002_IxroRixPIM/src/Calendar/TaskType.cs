using System;

namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// The kind of a calendar item as the TypeOfData column holds it.
	/// </summary>
	public enum TaskType
	{
		EVENT = 0,
		NOTE = 1,
		TASK = 2,
		FINANCE = 3,
		APPOINTMENT = 4
	}
}
