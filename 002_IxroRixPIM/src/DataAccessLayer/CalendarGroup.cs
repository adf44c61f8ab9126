/*
 * Concrete form of AbstractClass.CalendarGroup with just an empty public constructor.
 */
using System.Data.OleDb;

namespace IxroRix.PIM.DataAccessLayer
{
	public class CalendarGroup : AbstractClass.CalendarGroup {
		public CalendarGroup()
		{
		}
	}
}
