/*
 * Holds shared display constants for the calendar code: colon-terminated label strings and two
 * grid fonts. Because the labels are public constants, their values are compiled into every
 * assembly that references them, so changing one needs those callers rebuilt.
 */
namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// Summary description for CalendarCommon.
	/// </summary>
	public class CalendarCommon
	{
		public const string SHOWINFO_SUBJECT = "Subject:";
		public const string SHOWINFO_NAME = "Description:";
		public const string SHOWINFO_OCCURS = "Occurs_on:";
		public const string SHOWINFO_REPEAT = "Repeat_parttern:";
		public const string SHOWINFO_DATE_START = "Starts_at:";
		public const string SHOWINFO_DATE_END = "Ends_at:";
		public const string SHOWINFO_DURATION = "Duration:";
		public const string SHOWINFO_LOCATION = "Location:";
		public const string SHOWINFO_DATE_CREATE = "Date_create:";
		public const string SHOWINFO_DATE_MODIFY = "Last_modify:";
		public const string SHOWINFO_DATE_TASK = "Task_Date:";
		public const string SHOWINFO_CONTENT = "Content:";
		public const string SHOWINFO_PRIORITY = "Priority:";
		public const string SHOWINFO_STATUS = "Status:";		
		public const string SHOWINFO_DATE_NOTES = "Day_Notes:";
		// The font of the calendar and contact grids' cells, and the one of a task that is done.
		public static readonly System.Drawing.Font GRID_FONT = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular);
		public static readonly System.Drawing.Font GRID_FONT_STRIKEOUT = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Strikeout);
	}
}
