using System;
using System.Data;

namespace IxroRix.PIM.Address
{
	/// <summary>
	/// Typed data set of the address book: the tables Contact and ContactGroup of the database,
	/// keyed as there. The adapters that fill it add the other columns.
	/// </summary>
	public class ContactDS : DataSet
	{
		public ContactDS()
		{
			this.DataSetName = "ContactDS";
			AddTable("Contact", "ContactID");
			AddTable("ContactGroup", "ContactGroupID");
		}

		public DataTable Contact
		{
			get { return this.Tables["Contact"]; }
		}

		public DataTable ContactGroup
		{
			get { return this.Tables["ContactGroup"]; }
		}

		private void AddTable(string tableName, string keyName)
		{
			DataTable table = this.Tables.Add(tableName);
			DataColumn key = table.Columns.Add(keyName, typeof(int));
			key.AutoIncrement = true;
			table.PrimaryKey = new DataColumn[] { key };
		}
	}
}
