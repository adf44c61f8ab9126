/*
 * Concrete subclass of AbstractClass.AppointmentGroup that adds only a parameterless constructor.
 */
using System.Data.OleDb;

namespace IxroRix.PIM.DataAccessLayer
{
	public class AppointmentGroup : AbstractClass.AppointmentGroup
	{
		public AppointmentGroup()
		{
		}
	}
}
