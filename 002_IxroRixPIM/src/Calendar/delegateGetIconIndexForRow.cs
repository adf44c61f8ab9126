using System;

namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// Gives the index in the grid's image list of the icon for a kind of item (DataGirdManipulate.MyGetImageIndexForRow).
	/// </summary>
	public delegate int delegateGetIconIndexForRow(Calendar.GroupType _groupType);
}
