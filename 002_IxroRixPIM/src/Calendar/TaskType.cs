namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// The kind of a calendar item, as the TypeOfData column holds it.
	/// </summary>
	public enum TaskType
	{
		EVENT = 0,
		NOTE = 1,
		TASK = 2,
		FINANCE = 3,
		APPOINTMENT = 4
	}

	/// <summary>
	/// Gives the image list index of the icon that stands for a kind of calendar group.
	/// </summary>
	public delegate int delegateGetIconIndexForRow(Calendar.GroupType _groupType);
}
