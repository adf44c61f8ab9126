using System; // for Object
using System.Data; // for DataTable, DataRow...
using System.Data.SqlClient; // for SqlCommand...
using System.Collections; // for IEnumerator
using System.Reflection; // for MethodInfo
using System.Diagnostics; // for Debug


namespace IxroRix.PIM.DataAccessLayer.AbstractClass
{

public abstract class CalendarGroup
{
public CalendarGroup()
{}

/// <summary>
/// (AbstractClass)
///   ColumnNames contain all the string referenced by their name(s)
/// </summary>
public class ColumnNames
{
	public const string GroupID  = "GroupID";
	public const string GroupName  = "GroupName";
	public const string GroupConst  = "GroupConst";
	public const string GroupLevel  = "GroupLevel";
	public const string GroupParentID  = "GroupParentID";

}
	/// <summary>
	/// (AbstractClass)
	///   Holder datatable for this instance of Class
	/// </summary>
	private DataTable dataTable = new DataTable();
	// Pointer to current row
	private DataRow currentRow = null;
	// Enumerator for walking rows
	private IEnumerator enumerator = null;
	/// <summary>
	/// (AbstractClass)
	/// 	Our connection string used for connecting to database
	/// </summary>
	public string ConnectionString = string.Empty;

	// Support for retrieving identity column after save
	System.Data.OleDb.OleDbCommand cmdGetIdentity = new System.Data.OleDb.OleDbCommand("SELECT @@IDENTITY");

	/// <summary>
	/// AddNew (virtual)
	///  Ask this object to Add a new Row
	/// </summary>
	public virtual void AddNew()
		{
		// prime pump, if necessary
		if (dataTable.Rows.Count == 0)
			{
            // make this a totally empty table but with all the columns
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            cmd.Connection = new System.Data.OleDb.OleDbConnection(this.ConnectionString);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "SELECT * FROM [CalendarGroup] WHERE 1=0";

            System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            dataAdapter.SelectCommand = cmd;
            dataAdapter.Fill(this.dataTable);
			}

		currentRow = dataTable.NewRow();
		dataTable.Rows.Add(currentRow);
		}

	/// <summary>
	/// LoadAll (virtual)
	///  Since this method is Virtual, descendant classes can override the behavior
	///  and provide a different mechanism or interface into the DataAccess layer.
	/// </summary>
	public virtual bool LoadAll()
		{
		// Declare return variable
		bool result = false;

		// Create the data layer components
		System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
		System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(this.ConnectionString);
		System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
		cmd.Connection = conn;

		// Direct Database Access
		cmd.CommandText = "[proc_CalendarGroupLoadAll]";
		cmd.CommandType = CommandType.StoredProcedure;

		// Wire-up the Command
		dataAdapter.SelectCommand = cmd;
		// Perform the Query
		dataTable.Clear();
		dataAdapter.Fill(dataTable);

		// Were any rows returned?
		if(dataTable.Rows.Count>0)
			{
			// Mark the first row current
			this.currentRow = dataTable.Rows[0];
			result = true;
			}

		return result;
		}

	/// <summary>
	/// LoadByPrimaryKey (virtual)
	///  Primary Key load method
	/// 
	///  Since this method is Virtual, descendant classes can override the behavior
	///  and provide a different mechanism or interface into the DataAccess layer.
	/// 
	/// </summary>

	public virtual bool LoadByPrimaryKey(int GroupID)
		{
		// Declare return variable
		bool result = false;

		// Details
		System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
		cmd.Connection = new System.Data.OleDb.OleDbConnection(this.ConnectionString);
		cmd.CommandType = CommandType.StoredProcedure;
		cmd.CommandText = "[proc_CalendarGroupLoadByPrimaryKey]";
		System.Data.OleDb.OleDbParameter parGroupID = CalendarGroup.Parameters.GroupID;
		parGroupID.Value = GroupID;
		cmd.Parameters.Add(parGroupID);


		// Create the data access wrapper components
		System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
		dataAdapter.SelectCommand = cmd;

		
		// Perform the Query
		dataTable.Clear();
		dataAdapter.Fill(dataTable);

		if (dataTable.Rows.Count > 0)
		{
			// Mark the row current
			this.currentRow = dataTable.Rows[0];
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Save (virtual)
	///  Informs the business object to persist the data held within
	///  it to persistent storage or to another object in tiered
	///  architecture.
	/// </summary>
	public virtual void Save()
		{
		// If we have any
		bool bInsert = false;
		bool bUpdate = false;
		bool bDelete = false; 

		// Determine if the dataadapter should insert/update or delete
		if (dataTable.Rows.Count > 0)
		{	
			// Loop through rows looking for status that will indicate
			// an insert, update, or delete.
			foreach (DataRow row in this.dataTable.Rows)
			{
				switch (row.RowState)
				{
					case DataRowState.Added:
						bInsert=true;
						break;
					case DataRowState.Modified:
						bUpdate=true;
						break;
					case DataRowState.Deleted:
						bDelete=true;
						break;
				}
			}
		}


		// Create and initialize the DataAdapter that will perform the save
		System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();

		// Connection
		System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(this.ConnectionString);

		// If we should insert
		if (bInsert==true)
		{
			// Create the insert command
			dataAdapter.InsertCommand = CreateInsertCommand();
			dataAdapter.InsertCommand.Connection = conn;

			// Attach to the RowUpdated Event to capture the new identity value
			cmdGetIdentity.Connection = conn;
			dataAdapter.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(dataAdapter_RowUpdated);
		}
		// If we should update
		if (bUpdate==true)
		{
			// Create the update command
			dataAdapter.UpdateCommand = CreateUpdateCommand();
			dataAdapter.UpdateCommand.Connection = conn;
		}
		// If we should delete
		if (bDelete==true)
		{
			// Create the delete command
			dataAdapter.DeleteCommand = CreateDeleteCommand();
			dataAdapter.DeleteCommand.Connection = conn;
		}


		// Update the DataSet using the DataAdapter
		dataAdapter.Update(dataTable);

		}

	/// <summary>
	/// dataAdapter_RowUpdated
	///  Called on the RowUpdated event the the data access layer
	///  raises the event when calling the Update method to commit
	///  changes to the database.
	///  
	///  The method assumes that the new identity value was requested in the save
	///  statement and will be accessible on the @@IDENTITY system variable.
	///  
	///  If that assumption is incorrect then this method will either raise an
	///  exception or could place incorrect values in the object.
	/// 
	/// </summary>
	void dataAdapter_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
	{
		// If the value hasn't been set then set the value from @@IDENTITY
		if (e.Status==UpdateStatus.Continue && e.StatementType==StatementType.Insert)
		{
			e.Row["GroupID"] = int.Parse(cmdGetIdentity.ExecuteScalar().ToString());
			e.Row.AcceptChanges();
		}
	}

	/// <summary>
	/// DeleteCurrentRow (virtual)
	///  Flags the current row for deletion.
	///  
	///  The DataTable marks that row as being ready for deletion; it is
	///  removed from the database on the next Save.
	/// 
	/// </summary>
	public virtual void DeleteCurrentRow()
	{
		if (this.currentRow != null)
		{
			this.currentRow.Delete();
		}
	}

	public System.Data.DataRowState RowState()
	{
		if (dataTable != null && currentRow != null)
		{
			return currentRow.RowState;
		}
		else
		{
			return DataRowState.Detached;
		}

	}



	/// <summary>
	/// RowCount
	///  Provides an accurate reprentation of the number of rows contained
	///  within the business object
	/// </summary>
	public int RowCount
		{
		get
			{
			int rows = 0;
			if(dataTable!=null)
				{
				rows = dataTable.DefaultView.Count;
				}
			return rows;
			}

		}

	/// <summary>
	/// Rewind
	///  Provides a means to move the current row property to the very first
	///  row within the business object. 
	/// </summary>
	public void Rewind()
		{
		currentRow = null;
		enumerator = null;

		if(dataTable!=null && dataTable.DefaultView.Count>0)
			{
			enumerator = dataTable.DefaultView.GetEnumerator();
			this.enumerator.MoveNext();
		  System.Data.DataRowView dr = this.enumerator.Current as System.Data.DataRowView;  
			this.currentRow = dr.Row;
			}
		}

	/// <summary>
	/// MoveNext
	///  Provides a generic and anonymous way for clients to navigate a collection
	///  of business objects
	/// </summary>
	public bool MoveNext()
		{
		bool result = false;

		if (enumerator!=null && enumerator.MoveNext())
			{
			System.Data.DataRowView dr = this.enumerator.Current as System.Data.DataRowView;
			this.currentRow = dr.Row;
			result = true;
			}
		return result;
		}

	/// <summary>
	/// IsColumnNull
	///  Provides a mechanism to validate columns do to the fact that
	///  DBNULL to SQL maps to an equivelant to the CLR. 
	/// </summary>
	public bool IsColumnNull(string columnName)
	{
		return this.currentRow.IsNull(columnName);
	}

	/// <summary>
	/// GroupID (virtual)
	///  Information about table column: GroupID
	/// 
	///  Descendant classes can override and perform different than this
	///  abstract class.
	/// 
	/// </summary>
	public virtual int GroupID
	{
	 get
	   {
	   return (int)this.currentRow[ColumnNames.GroupID];
		}  
	
	}

	/// <summary>
	/// GroupName (virtual)
	///  Information about table column: GroupName
	/// 
	///  Descendant classes can override and perform different than this
	///  abstract class.
	/// 
	/// </summary>
	public virtual string GroupName
	{
	 get
	   {
	   return (string)this.currentRow[ColumnNames.GroupName];
		}  
	
	set
	   {
			currentRow[ColumnNames.GroupName] = value;
	   }
	}

	/// <summary>
	/// GroupConst (virtual)
	///  Information about table column: GroupConst
	/// 
	///  Descendant classes can override and perform different than this
	///  abstract class.
	/// 
	/// </summary>
	public virtual short GroupConst
	{
	 get
	   {
	   return (short)this.currentRow[ColumnNames.GroupConst];
		}  
	
	set
	   {
			currentRow[ColumnNames.GroupConst] = value;
	   }
	}

	/// <summary>
	/// GroupLevel (virtual)
	///  Information about table column: GroupLevel
	/// 
	///  Descendant classes can override and perform different than this
	///  abstract class.
	/// 
	/// </summary>
	public virtual short GroupLevel
	{
	 get
	   {
	   return (short)this.currentRow[ColumnNames.GroupLevel];
		}  
	
	set
	   {
			currentRow[ColumnNames.GroupLevel] = value;
	   }
	}

	/// <summary>
	/// GroupParentID (virtual)
	///  Information about table column: GroupParentID
	/// 
	///  Descendant classes can override and perform different than this
	///  abstract class.
	/// 
	/// </summary>
	public virtual int GroupParentID
	{
	 get
	   {
	   return (int)this.currentRow[ColumnNames.GroupParentID];
		}  
	
	set
	   {
			currentRow[ColumnNames.GroupParentID] = value;
	   }
	}


	/// <summary>
	/// CreateInsertCommand (protected)
	///  This method will create the insert command and include all parameters
	///  for the command.
	/// </summary>
	protected System.Data.OleDb.OleDbCommand CreateInsertCommand()
		{

		// Create a Sql Command Object
		System.Data.OleDb.OleDbCommand cmd = this.CreateParameters();
		cmd.CommandText = "[proc_CalendarGroupInsert]";
		return cmd;

		}
	/// <summary>
	/// CreateUpdateCommand (protected)
	///  This method will create the Update command and include all parameters
	///  for the command.
	/// </summary>
	protected System.Data.OleDb.OleDbCommand CreateUpdateCommand()
		{

		// Create a Sql Command Object
		System.Data.OleDb.OleDbCommand cmd = this.CreateParameters();
		cmd.CommandText = "[proc_CalendarGroupUpdate]";
		return cmd;

		}
	/// <summary>
	/// CreateDeleteCommand (protected)
	///  This method will create the Delete command and include all parameters
	///  for the command.
	/// </summary>
	protected System.Data.OleDb.OleDbCommand CreateDeleteCommand()
		{

		// Create a Sql Command Object
		System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
		cmd.CommandType = CommandType.StoredProcedure;
		cmd.CommandText = "[proc_CalendarGroupDelete]";
		System.Data.OleDb.OleDbParameter parGroupID = cmd.Parameters.Add( CalendarGroup.Parameters.GroupID );
		parGroupID.SourceColumn = ColumnNames.GroupID;
		parGroupID.SourceVersion = DataRowVersion.Current;

		return cmd;
		}
	/// <summary>
	/// CreateParameters (protected)
	///  This method will create the parameters collection for the OleDbCommand
	/// </summary>
	protected System.Data.OleDb.OleDbCommand CreateParameters()
		{
		// Create a Sql Command Object
		System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
		cmd.CommandType = CommandType.StoredProcedure;

		System.Data.OleDb.OleDbParameter parGroupID = cmd.Parameters.Add( CalendarGroup.Parameters.GroupID);
		parGroupID.SourceColumn = ColumnNames.GroupID;
		parGroupID.SourceVersion = DataRowVersion.Current;

		System.Data.OleDb.OleDbParameter parGroupName = cmd.Parameters.Add( CalendarGroup.Parameters.GroupName);
		parGroupName.SourceColumn = ColumnNames.GroupName;
		parGroupName.SourceVersion = DataRowVersion.Current;

		System.Data.OleDb.OleDbParameter parGroupConst = cmd.Parameters.Add( CalendarGroup.Parameters.GroupConst);
		parGroupConst.SourceColumn = ColumnNames.GroupConst;
		parGroupConst.SourceVersion = DataRowVersion.Current;

		System.Data.OleDb.OleDbParameter parGroupLevel = cmd.Parameters.Add( CalendarGroup.Parameters.GroupLevel);
		parGroupLevel.SourceColumn = ColumnNames.GroupLevel;
		parGroupLevel.SourceVersion = DataRowVersion.Current;

		System.Data.OleDb.OleDbParameter parGroupParentID = cmd.Parameters.Add( CalendarGroup.Parameters.GroupParentID);
		parGroupParentID.SourceColumn = ColumnNames.GroupParentID;
		parGroupParentID.SourceVersion = DataRowVersion.Current;

		return cmd;
		}
	/// <summary>
	/// (AbstractClass)
	///   Parameter names and definitions, returning a parameter anytime one
	///     of it's static properties are accessed.
	/// </summary>
	protected class Parameters
	{
		public static System.Data.OleDb.OleDbParameter GroupID
		{
			get
			{
				return new System.Data.OleDb.OleDbParameter("@GroupID", System.Data.OleDb.OleDbType.Numeric, 0);
			}
		}

		public static System.Data.OleDb.OleDbParameter GroupName
		{
			get
			{
				return new System.Data.OleDb.OleDbParameter("@GroupName", System.Data.OleDb.OleDbType.VarWChar, 150);
			}
		}

		public static System.Data.OleDb.OleDbParameter GroupConst
		{
			get
			{
				return new System.Data.OleDb.OleDbParameter("@GroupConst", System.Data.OleDb.OleDbType.SmallInt, 0);
			}
		}

		public static System.Data.OleDb.OleDbParameter GroupLevel
		{
			get
			{
				return new System.Data.OleDb.OleDbParameter("@GroupLevel", System.Data.OleDb.OleDbType.SmallInt, 0);
			}
		}

		public static System.Data.OleDb.OleDbParameter GroupParentID
		{
			get
			{
				return new System.Data.OleDb.OleDbParameter("@GroupParentID", System.Data.OleDb.OleDbType.Numeric, 0);
			}
		}

	}

}
}
