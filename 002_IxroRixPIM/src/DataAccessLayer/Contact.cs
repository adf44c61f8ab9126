using System.Data.OleDb;
using System.Xml.Serialization;
using IxroRix.PIM.BusinessLayer.PublicClass;

namespace IxroRix.PIM.DataAccessLayer
{
	public class Contact : AbstractClass.Contact
	{
		public Contact()
		{
        }
	}
}
