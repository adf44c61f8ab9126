/*
 * Concrete UsageType wrapper that inherits all table loading, navigation and saving unchanged.
 */
using System.Data.OleDb;

namespace IxroRix.PIM.DataAccessLayer 
{
	public class UsageType : AbstractClass.UsageType
	{
		public UsageType()
		{
		}
	
	}
}
