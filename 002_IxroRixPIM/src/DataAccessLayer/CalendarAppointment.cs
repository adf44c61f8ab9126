/*
 * Instantiable subclass of AbstractClass.CalendarAppointment; it declares nothing beyond a
 * constructor.
 */
using System.Data.SqlClient;
using System.Data.OleDb;

namespace IxroRix.PIM.DataAccessLayer
{
	public class CalendarAppointment : AbstractClass.CalendarAppointment
	{
		public CalendarAppointment()
		{
		}
	}
}
