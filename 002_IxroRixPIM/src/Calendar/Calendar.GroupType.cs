using System;

namespace IxroRix.PIM.Calendar
{
	public partial class Calendar : System.Windows.Forms.UserControl
	{
		public enum GroupType
		{
			CALENDAR	= 1,
			UPCOMING	= 2,
			EVENTS		= 3,
			APPOINTMENTS= 4,
			EVENT_BY_DATE = 5,
			TASK		= 6,
			NOTES		= 7,
			FINANCES	= 8,
			REGBIN		= 9,
			ORTHER		= 16,
			TASK_ALL	= 235,
			TASK_DONE	= 14,
			TASK_UNDONE = 15,

			RECYCLE_APPT = 10,
			RECYCLE_EVENT = 11,
			RECYCLE_TASK = 12,
			RECYCLE_NOTE = 13
		}
	}
}
