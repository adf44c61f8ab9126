/*
 * Keeps rows of the ContactGroup table in one in-memory DataTable and lets callers read and edit
 * one current row at a time through typed properties. The load methods fill the table from stored
 * procedures and point the cursor at the first row. AddNew appends a blank row, and Rewind and
 * MoveNext walk the rows the table's default view shows. Save scans row states, builds only the
 * stored-procedure commands those states need, and passes the table to a data adapter; after each
 * successful insert a handler writes the new identity value back into the row. The table, current
 * row and enumerator are instance state shared by every method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;

namespace IxroRix.PIM.DataAccessLayer.AbstractClass 
{
	public abstract class ContactGroup
	{
		/// <summary>
		/// Loads clear its rows but keep its columns, and Save sends whatever changes are pending
		/// in it.
		/// </summary>
		private System.Data.DataTable dataTable = new System.Data.DataTable();
		private System.Data.DataRow currentRow = null;
		/// <summary>
		/// Set only by Rewind, so MoveNext does nothing until Rewind has run.
		/// </summary>
		private System.Collections.IEnumerator enumerator = null;

		//connection
		public string ConnectionString = String.Empty;
		/// <summary>
		/// Each getter builds a new parameter object, because a parameter can belong to only one
		/// command's collection. OleDb binds stored-procedure parameters by position, so the order
		/// they are added in must match the procedure.
		/// </summary>
		protected class Parameters
		{
			public static OleDbParameter ContactGroupID
			{
				get
				{
					return new OleDbParameter("@ContactGroupID", OleDbType.Numeric, 0);
				}
			}
			public static OleDbParameter ContactGroupName
			{
				get
				{
					return new OleDbParameter("@ContactGroupName", OleDbType.VarWChar, 50);
				}
			}
			public static OleDbParameter ParentGroupID
			{
				get
				{
					return new OleDbParameter("@ParentGroupID", OleDbType.Numeric, 0);
				}
			}
		}
		private OleDbCommand cmdGetIdentity = new OleDbCommand( "SELECT @@IDENTITY" ) ;

		public ContactGroup()
		{
		}

		public virtual void AddNew()
		{
			//it really should be called GetTheStructure!!
			if (this.dataTable.Rows.Count == 0)
			{
				// WHERE 1=0 returns no data but lets Fill create the ContactGroup columns, so
				// NewRow below has the right schema.
				OleDbCommand select = new OleDbCommand();
				select.Connection = new OleDbConnection(ConnectionString);
				select.CommandType = CommandType.Text;
				select.CommandText = "SELECT * FROM [ContactGroup] WHERE 1=0";

				OleDbDataAdapter adapter = new OleDbDataAdapter();
				adapter.SelectCommand = select;
				adapter.Fill(this.dataTable);
			}

			// The new row is Added, with DBNull in every column until set, and becomes the current
			// row; Save inserts it.
			this.currentRow = this.dataTable.NewRow();
			this.dataTable.Rows.Add(this.currentRow);
		}
		public virtual bool LoadAll()
		{
			bool recordLoaded = false;

			OleDbDataAdapter adapter = new OleDbDataAdapter();
			OleDbConnection connection = new OleDbConnection(ConnectionString);

			OleDbCommand select = new OleDbCommand();
			select.Connection = connection;
			select.CommandText = "[proc_ContactGroupLoadAll]";
			select.CommandType = CommandType.StoredProcedure;

			adapter.SelectCommand = select;
			// Clearing first stops repeated loads from piling rows up; Fill opens and closes the
			// closed connection itself.
			this.dataTable.Clear();
			adapter.Fill(this.dataTable);

			// Returns true and selects the first row when at least one row came back.
			if (this.dataTable.Rows.Count > 0)
			{
				this.currentRow = this.dataTable.Rows[0];
				recordLoaded = true;
			}
			
			return recordLoaded;
		}
		public virtual bool LoadByPrimaryKey(int ContactGroupID)
		{
			bool recordLoaded = false;
		
			OleDbCommand select = new OleDbCommand();
			select.Connection = new OleDbConnection(ConnectionString);
			select.CommandType = CommandType.StoredProcedure;
			select.CommandText = "[proc_ContactGroupLoadByPrimaryKey]";
			OleDbParameter parameter = Parameters.ContactGroupID;
			parameter.Value = ContactGroupID;
			select.Parameters.Add(parameter);
		
			OleDbDataAdapter adapter = new OleDbDataAdapter();
			adapter.SelectCommand = select;
			this.dataTable.Clear();
			adapter.Fill(this.dataTable);

			if (this.dataTable.Rows.Count > 0)
			{
				this.currentRow = this.dataTable.Rows[0];
				recordLoaded = true;
			}
			
			return recordLoaded;
		}
		public virtual void Save()
		{
			bool hasInserts = false;
			bool hasUpdates = false;
			bool hasDeletes = false;

			// Example: one Added row and one Deleted row set hasInserts and hasDeletes, so the
			// adapter gets insert and delete commands while UpdateCommand stays null, which Update
			// accepts because no row is Modified.
			if (this.dataTable.Rows.Count > 0)
			{
				foreach (DataRow dr in this.dataTable.Rows)
				{
					switch (dr.RowState)
					{
						case DataRowState.Added:
							hasInserts = true;
							break; 
						case DataRowState.Modified:
							hasUpdates = true;
							break; 
						case DataRowState.Deleted:
							hasDeletes = true;
							break;
					}
				}
			}

			OleDbDataAdapter adapter = new OleDbDataAdapter();

			// One connection serves all commands and the identity query, so the query in
			// RowUpdated runs on the connection the insert just used.
			OleDbConnection connection = new OleDbConnection(ConnectionString);
			
			if (hasInserts)
			{
				// Create and set the InsertCommand , connection is fix !
				adapter.InsertCommand = this.CreateInsertCommand();
				adapter.InsertCommand.Connection = connection;
				cmdGetIdentity.Connection = connection;
				// Attached to this fresh adapter only, so handlers do not accumulate across Save
				// calls.
				adapter.RowUpdated += new OleDbRowUpdatedEventHandler( dataAdapter_RowUpdated );
			}

			if (hasUpdates)
			{
				// Create and set the UpdateCommand
				adapter.UpdateCommand = this.CreateUpdateCommand();
				adapter.UpdateCommand.Connection = connection;
			}

			if (hasDeletes)
			{
				// Create and set the DeleteCommand
				adapter.DeleteCommand = this.CreateDeleteCommand();
				adapter.DeleteCommand.Connection = connection;
			}
		
			// Update the DataSet
			adapter.Update(this.dataTable);
		}
		/// <summary>
		/// For a successful insert, fetches the new identity and writes it into ContactGroupID;
		/// other statement types and failed rows are left untouched.
		/// </summary>
		private void dataAdapter_RowUpdated(object sender, OleDbRowUpdatedEventArgs e) 
		{  
		
			if( e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert ) //OleDb
			{
				// Parsing the scalar's text turns whichever numeric type the query returns into an
				// int.
				e.Row["ContactGroupID"] = int.Parse( cmdGetIdentity.ExecuteScalar().ToString() ) ;

				// Accepting makes the new key the row's Original value, which the update and
				// delete commands bind, so a later Save addresses this row by its real key.
				e.Row.AcceptChanges();
			}
		}  
		/// <summary>
		/// A loaded row becomes Deleted and Save removes it; a row still Added is dropped from the
		/// table at once and never reaches the database.
		/// </summary>
		public virtual void DeleteCurrentRow()
		{
			if (this.currentRow != null)
				this.currentRow.Delete();
		}
		/// <summary>
		/// With no current row this returns Detached, the same state a row removed from its table
		/// reports.
		/// </summary>
		public DataRowState RowState()
		{
			if (this.dataTable != null && this.currentRow != null)
				return this.currentRow.RowState;
			else
				return DataRowState.Detached;
		}

		/// <summary>
		/// Counts rows the default view shows, which leaves out Deleted rows: three loaded rows
		/// with one deleted give Rows.Count 3 but RowCount 2.
		/// </summary>
		public int RowCount
		{
			get
			{
				int rowCount = 0;

				if (this.dataTable != null)
					rowCount = this.dataTable.DefaultView.Count;

				return rowCount;
			}
		}
		/// <summary>
		/// Selects the first visible row, or leaves no current row when the view is empty.
		/// </summary>
		public void Rewind() 
		{
			this.currentRow = null;
			this.enumerator = null;

			if (this.dataTable != null && this.dataTable.DefaultView.Count > 0)
			{
				this.enumerator = this.dataTable.DefaultView.GetEnumerator();
				this.enumerator.MoveNext();
			
				DataRowView rowView;
				rowView = (DataRowView)this.enumerator.Current;
				this.currentRow = rowView.Row;
			}
		}
		/// <summary>
		/// Past the end it returns false and the current row stays on the last row, so a loop can
		/// handle the current row before calling this.
		/// </summary>
		public bool MoveNext()  
		{
			bool recordExists = false;

			if (this.enumerator != null)
			{
				if (this.enumerator.MoveNext())
				{
					DataRowView rowView;
					rowView = (DataRowView)this.enumerator.Current;
					this.currentRow = rowView.Row;

					recordExists = true;
				}
			}

			return recordExists;
		} 

		/// <summary>
		/// Check this before the typed getters, whose casts throw on DBNull; it throws itself when
		/// there is no current row.
		/// </summary>
		public bool IsColumnNull(string columnName)
		{
			return this.currentRow.IsNull(columnName);
		}
		/// <summary>
		/// Has no setter; a new row receives its value from the identity handler during Save. The
		/// cast succeeds only when the column holds an Int32.
		/// </summary>
		public virtual int ContactGroupID
		{
			get
			{
				return (int)this.currentRow["ContactGroupID"];
			}
		}
		public virtual string ContactGroupName
		{
			set
			{
				this.currentRow["ContactGroupName"] = value;
			}
			get
			{
				return (string)this.currentRow["ContactGroupName"];
			}
		}
		public virtual int ParentGroupID
		{
			set
			{
				this.currentRow["ParentGroupID"] = value;
			}
			get
			{
				return (int)this.currentRow["ParentGroupID"];
			}
		}
 
		protected OleDbCommand CreateInsertCommand()
		{
			OleDbCommand insert = this.CreateParameters();

			insert.CommandText = "[proc_ContactGroupInsert]";

			return insert;
		}
		protected OleDbCommand CreateUpdateCommand()
		{
			OleDbCommand update = this.CreateParameters();

			update.CommandText = "[proc_ContactGroupUpdate]";

			return update;
		}
		/// <summary>
		/// Only the key is needed, read from the Original version because a Deleted row has no
		/// Current version.
		/// </summary>
		protected OleDbCommand CreateDeleteCommand()
		{
			OleDbCommand delete = new OleDbCommand();
			delete.CommandType = CommandType.StoredProcedure;
		
			delete.CommandText = "[proc_ContactGroupDelete]";
			
			OleDbParameter param;
			param = delete.Parameters.Add(Parameters.ContactGroupID);
			param.SourceColumn = "ContactGroupID";
			param.SourceVersion = DataRowVersion.Original;
			
			return delete;
		}
		/// <summary>
		/// Insert and update share this list and differ only in procedure name. The key binds its
		/// Original version and the other columns their Current version, so an update sends the key
		/// as loaded plus the edited values.
		/// </summary>
		protected OleDbCommand CreateParameters()
		{
			OleDbCommand command = new OleDbCommand();
			command.CommandType = CommandType.StoredProcedure;
			
			OleDbParameter param;
			param = command.Parameters.Add(Parameters.ContactGroupID);
			param.SourceColumn = "ContactGroupID";
			param.SourceVersion = DataRowVersion.Original;
			param = command.Parameters.Add(Parameters.ContactGroupName);
			param.SourceColumn = "ContactGroupName";
			param.SourceVersion = DataRowVersion.Current;
			param = command.Parameters.Add(Parameters.ParentGroupID);
			param.SourceColumn = "ParentGroupID";
			param.SourceVersion = DataRowVersion.Current;
			
			return command;
		}

		/// <summary>
		/// These strings match the ones used by the indexers and the SourceColumn bindings.
		/// </summary>
		public class ColumnNames
		{
			public const string ContactGroupID = "ContactGroupID";
			public const string ContactGroupName = "ContactGroupName";
			public const string ParentGroupID = "ParentGroupID";
		}
	}
}
