/*
 * Concrete subclass of AbstractClass.Contact that adds only a parameterless constructor.
 */
using System.Data.OleDb;
using System.Xml.Serialization;

namespace IxroRix.PIM.DataAccessLayer
{
	public class Contact : AbstractClass.Contact
	{
		public Contact()
		{
        }
	}
}
