/*
 * Wraps the AppointmentGroup table, which pairs a GroupID with a CalendarAppointmentID, as an
 * in-memory DataTable with a single current-row cursor. The load methods fill the table through
 * stored procedures and point the cursor at the first row, and AddNew appends a blank row. The
 * typed properties read and write the current row. Save pushes added, modified and deleted rows
 * back through insert, update and delete procedures, while Rewind and MoveNext walk the table's
 * default view and move the same cursor. ConnectionString must be set before any call that touches
 * the database.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;

namespace IxroRix.PIM.DataAccessLayer.AbstractClass
{
	public abstract class AppointmentGroup
	{
		#region Private Member Variables
		/// <summary>
		/// This holds every loaded or added row between calls. Save sends its pending changes, and
		/// the load methods clear it first.
		/// </summary>
		private DataTable dataTable = new DataTable();
		/// <summary>
		/// The column properties, IsColumnNull and DeleteCurrentRow all act on this row. It is null
		/// until a load finds rows, AddNew runs, or Rewind finds a row.
		/// </summary>
		private DataRow currentRow = null;
		/// <summary>
		/// Rewind creates this enumerator over dataTable.DefaultView, and MoveNext does nothing
		/// while it is null.
		/// </summary>
		private IEnumerator enumerator = null;
		public string ConnectionString = string.Empty;
		private OleDbCommand cmdGetIdentity = new OleDbCommand("SELECT @@IDENTITY");
		#endregion
		
		#region Protected Parameters Class
		/// <summary>
		/// Each property returns a new OleDbParameter, so several commands built in one Save can
		/// each add their own instance. A parameter already in one collection cannot be added to
		/// another.
		/// </summary>
		protected class Parameters
		{
			#region ID
			/// <summary>
			/// OleDbParameter helper for method proc_AppointmentGroupInsert.
			/// Returns a Parameter object.
			/// </summary>
			public static OleDbParameter ID 
			{
				get 
				{
					return new OleDbParameter("@ID", OleDbType.Numeric, 0);
				}
			}
			#endregion

			#region GroupID
			/// <summary>
			/// OleDbParameter helper for method proc_AppointmentGroupInsert.
			/// Returns a Parameter object.
			/// </summary>
			public static OleDbParameter GroupID 
			{
				get 
				{
					return new OleDbParameter("@GroupID", OleDbType.Numeric, 0);
				}
			}
			#endregion

			#region CalendarAppointmentID
			/// <summary>
			/// OleDbParameter helper for method proc_AppointmentGroupInsert.
			/// Returns a Parameter object.
			/// </summary>
			public static OleDbParameter CalendarAppointmentID 
			{
				get 
				{
					return new OleDbParameter("@CalendarAppointmentID", OleDbType.Numeric, 0);
				}
			}
			#endregion
		}
		#endregion
		
		#region Public ColumnNames Class
		public class ColumnNames
		{
			public const string ID = "ID";
			public const string GroupID = "GroupID";
			public const string CalendarAppointmentID = "CalendarAppointmentID";
		}
		#endregion
		
		#region Constructor
		public AppointmentGroup()
		{
		}
		#endregion
		
		#region Virtual Members
		/// <summary>
		/// When the table has no rows, a query that matches nothing is run so that Fill creates the
		/// table's columns. The new row exists only in memory, in Added state, until Save inserts
		/// it. All its columns start as DBNull, so ID cannot be read before Save assigns it.
		/// </summary>
		public virtual void AddNew()
		{
			if (dataTable.Rows.Count == 0)
			{
				OleDbCommand cmd = new OleDbCommand();
				cmd.Connection = new OleDbConnection(this.ConnectionString);
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "SELECT * FROM [AppointmentGroup] WHERE 1=0";
				OleDbDataAdapter da = new OleDbDataAdapter();
				da.SelectCommand = cmd;
				da.Fill(this.dataTable);
			}
			currentRow = dataTable.NewRow();
			dataTable.Rows.Add(currentRow);
		}
        
		/// <summary>
		/// This replaces the table contents with every row from the load procedure. When none are
		/// found it returns false and leaves currentRow as it was. The enumerator is not reset, so
		/// Rewind must be called before MoveNext.
		/// </summary>
		public virtual bool LoadAll()
		{
			bool foundRecords = false;

			OleDbDataAdapter da = new OleDbDataAdapter();
			OleDbConnection conn = new OleDbConnection(this.ConnectionString);
			OleDbCommand cmd = new OleDbCommand();
			cmd.Connection = conn;
			cmd.CommandText = "[proc_AppointmentGroupLoadAll]";
			cmd.CommandType = CommandType.StoredProcedure;
			da.SelectCommand = cmd;
			this.dataTable.Clear();
			da.Fill(this.dataTable);
			if (dataTable.Rows.Count > 0)
			{
				currentRow = dataTable.Rows[0];
				foundRecords = true;
			}
			return foundRecords;
		}

		/// <summary>
		/// This works like LoadAll, but the procedure is filtered by the ID passed as its only
		/// parameter.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int ID)
		{
			bool foundRecords = false;

			OleDbCommand cmd = new OleDbCommand();
			cmd.Connection = new OleDbConnection(this.ConnectionString);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[proc_AppointmentGroupLoadByPrimaryKey]";
			OleDbParameter parameterID = Parameters.ID;
			parameterID.Value = ID;
			cmd.Parameters.Add(parameterID);
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
			this.dataTable.Clear();
			da.Fill(this.dataTable);
			if (dataTable.Rows.Count > 0)
			{
				currentRow = dataTable.Rows[0];
				foundRecords = true;
			}
			return foundRecords;
		}

		/// <summary>
		/// Row states are scanned first so that only the commands actually needed are built. All of
		/// them share one connection, which Update opens and closes itself. The RowUpdated handler
		/// is attached only when there are inserts, so that their generated IDs can be fetched.
		/// </summary>
		public virtual void Save()
		{
			bool hasAddedRows = false;
			bool hasModifiedRows = false;
			bool hasDeletedRows = false;

			if (dataTable.Rows.Count > 0)
			{
				foreach (DataRow row in dataTable.Rows)
				{
					switch(row.RowState)
					{
						case DataRowState.Added:
							hasAddedRows = true;
							break;
						case DataRowState.Modified:
							hasModifiedRows = true;
							break;
						case DataRowState.Deleted:
							hasDeletedRows = true;
							break;
					}
				}
			}
			OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
			OleDbConnection conn = new OleDbConnection(this.ConnectionString);
			if (hasAddedRows)
			{
				dataAdapter.InsertCommand = this.CreateInsertCommand();
				dataAdapter.InsertCommand.Connection = conn;
				this.cmdGetIdentity.Connection = conn;
				dataAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(dataAdapter_RowUpdated);
			}
			if (hasModifiedRows)
			{
				dataAdapter.UpdateCommand = this.CreateUpdateCommand();
				dataAdapter.UpdateCommand.Connection = conn;
			}
			if (hasDeletedRows)
			{
				dataAdapter.DeleteCommand = this.CreateDeleteCommand();
				dataAdapter.DeleteCommand.Connection = conn;
			}
            dataAdapter.Update(dataTable);
		}

		private void dataAdapter_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{
			if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
			{
				e.Row["ID"] = int.Parse(this.cmdGetIdentity.ExecuteScalar().ToString());
				e.Row.AcceptChanges();
			}
		}
        
		/// <summary>
		/// An Added row is removed from the table at once. A loaded row is only marked Deleted and
		/// is removed from the database on the next Save.
		/// </summary>
		public virtual void DeleteCurrentRow() 
		{
			if (currentRow != null)
			{
				currentRow.Delete();
			}
		}
		#endregion
		
		#region RowState Method
		/// <summary>
		/// Detached covers having no current row as well as a current row that has been removed
		/// from the table.
		/// </summary>
		public DataRowState RowState() 
		{
			if (dataTable != null && currentRow != null)
			{
				return currentRow.RowState;
			}
			return DataRowState.Detached;
		}        
		#endregion

		#region Navigation Methods
		/// <summary>
		/// This counts the default view, which leaves out rows marked Deleted. For example, three
		/// loaded rows with one deleted give 2, while dataTable.Rows.Count stays 3.
		/// </summary>
		public int RowCount
		{
			get
			{
				int i = 0;
				if (this.dataTable != null)
				{
					i = this.dataTable.DefaultView.Count;
				}
				return i;
			}
		}
		
		/// <summary>
		/// This starts a fresh pass over the default view and puts the cursor on its first row.
		/// With an empty view both the cursor and the enumerator stay null. The usual pattern is to
		/// call Rewind, read the row, and loop while MoveNext returns true.
		/// </summary>
		public void Rewind()
		{
			currentRow = null;
			enumerator = null;
			if (this.dataTable != null && this.dataTable.DefaultView.Count > 0)
			{
				enumerator = this.dataTable.DefaultView.GetEnumerator();
				enumerator.MoveNext();
				DataRowView rowView = enumerator.Current as DataRowView;
				currentRow = rowView.Row;
			}
		}
		
		/// <summary>
		/// This advances the enumerator that Rewind created. It returns false at the end, or when
		/// Rewind has not been called, and leaves currentRow on the last row reached.
		/// </summary>
		public bool MoveNext()
		{
			bool moved = false;
			if (enumerator != null && enumerator.MoveNext())
			{
				DataRowView rowView = enumerator.Current as DataRowView;
				currentRow = rowView.Row;
				moved = true;
			}
			return moved;
		}
		#endregion
		
		#region IsColumnNull Method
        /// <summary>
        /// A current row is required here. Check it before reading the int properties, which throw
        /// on DBNull.
        /// </summary>
        public bool IsColumnNull(string columnName)
		{
			return currentRow.IsNull(columnName);
		}
		/// <summary>
		///		/// Maps to database column AppointmentGroup.ID. 
		/// </summary>
		public virtual int ID
		{
			// This value comes either from a load or from dataAdapter_RowUpdated after an insert.
			get  
			{ 
				return (int)this.currentRow["ID"]; 
			} 
		}
		
		/// <summary>
		///		/// Maps to database column AppointmentGroup.GroupID. 
		/// </summary>
		public virtual int GroupID
		{
			get  
			{ 
				return (int)this.currentRow["GroupID"]; 
			} 
			set  
			{ 
				this.currentRow["GroupID"] = value; 
			} 
		}
		
		/// <summary>
		///		/// Maps to database column AppointmentGroup.CalendarAppointmentID. 
		/// </summary>
		public virtual int CalendarAppointmentID
		{
			get  
			{ 
				return (int)this.currentRow["CalendarAppointmentID"]; 
			} 
			set  
			{ 
				this.currentRow["CalendarAppointmentID"] = value; 
			} 
		}
		
		#endregion

		#region Create Command Object Methods
		/// <summary>
		/// The insert and update procedures take the same three parameters. OleDb binds stored
		/// procedure parameters by position, so the order in CreateParameters must match the order
		/// the procedures declare.
		/// </summary>
		protected OleDbCommand CreateInsertCommand()
		{
			OleDbCommand cmd = CreateParameters();
			cmd.CommandText = "[proc_AppointmentGroupInsert]";
			return cmd;
		}
		
		protected OleDbCommand CreateUpdateCommand()
		{
			OleDbCommand cmd = CreateParameters();
			cmd.CommandText = "[proc_AppointmentGroupUpdate]";
			return cmd;
		}
		
		/// <summary>
		/// The delete procedure takes only the ID.
		/// </summary>
		protected OleDbCommand CreateDeleteCommand() 
		{
			OleDbCommand cmd = new OleDbCommand();
			cmd.CommandType = CommandType.StoredProcedure; 
			cmd.CommandText = "[proc_AppointmentGroupDelete]";			
			OleDbParameter param = cmd.Parameters.Add(Parameters.ID);
			param.SourceColumn = "ID";
			param.SourceVersion = DataRowVersion.Current;
			return cmd;
		}
		
		/// <summary>
		/// Each parameter takes its value from the same-named column of the row being saved, using
		/// the row's current values.
		/// </summary>
		protected OleDbCommand CreateParameters()
		{
			OleDbParameter param;
			OleDbCommand cmd = new OleDbCommand();
			cmd.CommandType = CommandType.StoredProcedure; 			
			param = cmd.Parameters.Add(Parameters.ID);
			param.SourceColumn = "ID";
			param.SourceVersion = DataRowVersion.Current;
			param = cmd.Parameters.Add(Parameters.GroupID);
			param.SourceColumn = "GroupID";
			param.SourceVersion = DataRowVersion.Current;
			param = cmd.Parameters.Add(Parameters.CalendarAppointmentID);
			param.SourceColumn = "CalendarAppointmentID";
			param.SourceVersion = DataRowVersion.Current;
			return cmd;
		}
		#endregion
	}
}
