/*
 * Instantiable ContactGroupRelation wrapper; every load, cursor and save method comes from the
 * base.
 */
using System.Data.OleDb;

namespace IxroRix.PIM.DataAccessLayer 
{
	public class ContactGroupRelation : AbstractClass.ContactGroupRelation
	{
		public ContactGroupRelation()
		{
		}
	
	}
}
