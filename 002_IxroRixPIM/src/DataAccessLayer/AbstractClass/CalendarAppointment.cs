/*
 * Wraps one table of calendar records in an in-memory DataTable, with a current-row cursor whose
 * typed properties read and write that row's columns. LoadAll or LoadByPrimaryKey replaces the
 * table's contents through stored procedures and points the cursor at the first row, while AddNew
 * appends a blank row and makes it current. Rewind and MoveNext walk the rows in the table's
 * default view. Save scans row states, builds only the insert, update and delete commands it
 * needs, and lets an OleDbDataAdapter push every pending change in one call, with a RowUpdated
 * handler writing each new identity back into the inserted row's ID column. ConnectionString must
 * be set before any call that touches the database.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections;

namespace IxroRix.PIM.DataAccessLayer.AbstractClass
{
	/// <summary>
	/// The load, save and column members are virtual so subclasses can override them, but the
	/// cursor fields below are private, so only this class's own methods move currentRow or the
	/// enumerator.
	/// </summary>
	public abstract class CalendarAppointment
	{
		// Local data table to hold the current results from the 
		// database...
		private DataTable dataTable = new DataTable();

		// A reference to the currentRow of data inside the table...
		private DataRow currentRow = null;

		// Navigation...
		private IEnumerator enumerator = null;

		/// <summary>
		/// Each getter builds a new parameter on every access, so no parameter instance is ever
		/// shared between two commands' collections, which ADO.NET would reject. Only the name,
		/// type and size are set here; the caller adds a value or binds a source column.
		/// </summary>
		protected class Parameters
		{
			public static OleDbParameter ID
			{
				get { return new OleDbParameter("@ID", OleDbType.Numeric, 0); }
			}

			public static OleDbParameter Status
			{
				get { return new OleDbParameter("@Status", OleDbType.SmallInt, 0); }
			}

			public static OleDbParameter Subject
			{
				get { return new OleDbParameter("@Subject", OleDbType.LongVarWChar, 0); }
			}

			public static OleDbParameter Description
			{
				get { return new OleDbParameter("@Description", OleDbType.LongVarWChar, 0); }
			}

			public static OleDbParameter Label
			{
				get { return new OleDbParameter("@Label", OleDbType.SmallInt, 0); }
			}

			public static OleDbParameter StartTime
			{
				get { return new OleDbParameter("@StartTime", OleDbType.Date, 0); }
			}

			public static OleDbParameter EndTime
			{
				get { return new OleDbParameter("@EndTime", OleDbType.Date, 0); }
			}

			public static OleDbParameter Location
			{
				get { return new OleDbParameter("@Location", OleDbType.VarWChar, 50); }
			}

			public static OleDbParameter AllDay
			{
				get { return new OleDbParameter("@AllDay", OleDbType.Boolean, 2); }
			}

			public static OleDbParameter Duration
			{
				get { return new OleDbParameter("@Duration", OleDbType.LongVarWChar, 0); }
			}

			public static OleDbParameter EventType
			{
				get { return new OleDbParameter("@EventType", OleDbType.SmallInt, 0); }
			}

			public static OleDbParameter RecurrenceInfo
			{
				get { return new OleDbParameter("@RecurrenceInfo", OleDbType.LongVarWChar, 0); }
			}

			public static OleDbParameter ReminderInfo
			{
				get { return new OleDbParameter("@ReminderInfo", OleDbType.LongVarWChar, 0); }
			}

			public static OleDbParameter DateAdd
			{
				get { return new OleDbParameter("@DateAdd", OleDbType.Date, 0); }
			}

			public static OleDbParameter DateModify
			{
				get { return new OleDbParameter("@DateModify", OleDbType.Date, 0); }
			}

			public static OleDbParameter RepeatString
			{
				get { return new OleDbParameter("@RepeatString", OleDbType.LongVarWChar, 0); }
			}

			public static OleDbParameter AVGroupID
			{
				get { return new OleDbParameter("@AVGroupID", OleDbType.Numeric, 0); }
			}

			public static OleDbParameter Priority
			{
				get { return new OleDbParameter("@Priority", OleDbType.SmallInt, 0); }
			}

			public static OleDbParameter TaskStatus
			{
				get { return new OleDbParameter("@TaskStatus", OleDbType.SmallInt, 0); }
			}

			public static OleDbParameter TypeOfData
			{
				get { return new OleDbParameter("@TypeOfData", OleDbType.SmallInt, 0); }
			}

			public static OleDbParameter ID2
			{
				get { return new OleDbParameter("@ID2", OleDbType.Numeric, 0); }
			}

			public static OleDbParameter Deleted
			{
				get { return new OleDbParameter("@Deleted", OleDbType.Boolean, 2); }
			}

			public static OleDbParameter Memo
			{
				get { return new OleDbParameter("@Memo", OleDbType.LongVarWChar, 0); }
			}

			public static OleDbParameter DoneTask
			{
				get { return new OleDbParameter("@DoneTask", OleDbType.Boolean, 0); }
			}
		}

		private OleDbCommand cmdGetIdentity = new
			OleDbCommand("SELECT @@IDENTITY");

		/// <summary>
		/// Empty by default; each method that creates a connection reads it at call time, so
		/// changing it affects later calls only.
		/// </summary>
		public string ConnectionString = string.Empty;
		
		public CalendarAppointment()
		{
		}

		/// <summary>
		/// When the table has no rows, the WHERE 1=0 query fills it with the table's columns but no
		/// data, so NewRow gets a full schema. When rows are already loaded, the existing schema is
		/// reused and the new row joins them in the Added state, so one Save sends its insert
		/// together with any edits to the loaded rows.
		/// </summary>
		public virtual void AddNew()
		{
			// Make sure there is a valid schema...
			if(this.dataTable.Rows.Count == 0)
			{
				OleDbCommand cmd = new OleDbCommand();

				cmd.Connection = new OleDbConnection(this.ConnectionString);
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "SELECT * FROM [CalendarAppointment] WHERE 1=0";

				OleDbDataAdapter da = new OleDbDataAdapter();
				da.SelectCommand = cmd;

				// Fill opens and closes the connection itself when it is closed, which is why no
				// explicit Open or Close appears here.
				da.Fill(this.dataTable);
			}

			// Create a new data row...
			this.currentRow = this.dataTable.NewRow();

			// Add this row to the data table...
			this.dataTable.Rows.Add(this.currentRow);
		}

		/// <summary>
		/// Replaces the table's contents with every row the load-all procedure returns and points
		/// the cursor at the first one. With no rows it returns false and does not set currentRow;
		/// the enumerator from an earlier Rewind is not reset either, so call Rewind before
		/// iterating the new rows.
		/// </summary>
		public virtual bool LoadAll()
		{
			bool result = false;

			// Create a data adapter to fill the data
			OleDbDataAdapter da = new OleDbDataAdapter();
			OleDbConnection conn = new OleDbConnection(this.ConnectionString);
			OleDbCommand cmd = new OleDbCommand();

			cmd.Connection = conn;
			cmd.CommandText = "[proc_CalendarAppointmentLoadAll]";
			cmd.CommandType = CommandType.StoredProcedure;

			da.SelectCommand = cmd;

			// Clearing first keeps rows from an earlier load from being merged with the new
			// result; cleared rows are removed rather than marked Deleted, so a later Save sends
			// nothing for them.
			this.dataTable.Clear();
			da.Fill(this.dataTable);

			if(this.dataTable.Rows.Count > 0)
			{
				this.currentRow = this.dataTable.Rows[0];
				result = true;
			}

			return (result);
		}

		/// <summary>
		/// Same flow as LoadAll, with the key passed to the procedure as its only parameter; it
		/// returns true when at least one row comes back and false for a key that matches nothing.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int ID)
		{
			bool result = false;

			OleDbCommand cmd = new OleDbCommand();

			cmd.Connection = new OleDbConnection(this.ConnectionString);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[proc_CalendarAppointmentLoadByPrimaryKey]";

			OleDbParameter p;
			p = CalendarAppointment.Parameters.ID;
			p.Value = ID;
			cmd.Parameters.Add(p);

			// Create a data adapter to fill the data
			OleDbDataAdapter da = new OleDbDataAdapter();

			da.SelectCommand = cmd;

			this.dataTable.Clear();
			da.Fill(this.dataTable);

			if(this.dataTable.Rows.Count > 0)
			{
				this.currentRow = this.dataTable.Rows[0];
				result = true;
			}

			return (result);
		}

		/// <summary>
		/// Row states are scanned first so the adapter only gets commands for the kinds of change
		/// present; a table with one Added and two Modified rows, for example, gets an insert and
		/// an update command but no delete command. All the commands and the identity query share
		/// one connection, which the adapter opens for the update and closes afterwards.
		/// </summary>
		public virtual void Save()
		{
			// Examine the current Row state to determine which Commands to process...
			bool hasInserts = false;
			bool hasUpdates = false;
			bool hasDeletes = false;

			if(this.dataTable.Rows.Count > 0)
			{
				foreach(DataRow row in this.dataTable.Rows)
				{
					switch(row.RowState)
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

			OleDbDataAdapter da = new OleDbDataAdapter();

				{
					OleDbConnection conn = new OleDbConnection(this.ConnectionString);

					if(hasInserts)
					{
						da.InsertCommand = this.CreateInsertCommand();
						da.InsertCommand.Connection = conn;
						cmdGetIdentity.Connection = conn;
						// The handler is attached only when inserts exist, so a save with only
						// updates or deletes never runs an identity query.
						da.RowUpdated += new OleDbRowUpdatedEventHandler(dataAdapter_RowUpdated);
					}

					if(hasUpdates)
					{
						da.UpdateCommand = this.CreateUpdateCommand();
						da.UpdateCommand.Connection = conn;
					}

					if(hasDeletes)
					{
						da.DeleteCommand = this.CreateDeleteCommand();
						da.DeleteCommand.Connection = conn;
					}

					// Update walks each changed row and runs the matching command, filling its
					// parameters from the row through each SourceColumn; unchanged rows are
					// skipped.
					da.Update(this.dataTable);
				}
		}

		/// <summary>
		/// Fires after each row the adapter sends, while the adapter still holds the connection
		/// open, so the identity query runs in the same session as the insert it follows. Only
		/// successful inserts are handled; updates, deletes and rows that failed pass through
		/// untouched.
		/// </summary>
		private void dataAdapter_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{
			// Retrieve the Identity value and store it in the CurrentRow
			if(e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
			{
				// The scalar is turned into text and parsed, so an identity of 42 comes back as
				// "42" and is stored as the int 42; a result that is not an integer string makes
				// int.Parse throw.
				e.Row["ID"] = (int.Parse(this.cmdGetIdentity.ExecuteScalar().ToString()));
				// Commits the new ID into the row, so it ends up Unchanged with that ID as its
				// original value as well.
				e.Row.AcceptChanges();
			}
		}

		/// <summary>
		/// Deleting a loaded row marks it Deleted, so the next Save runs the delete procedure for
		/// it; deleting a row created by AddNew and not yet saved removes it from the table, so
		/// nothing is sent. currentRow still points at the deleted row, and for a loaded row the
		/// column getters then throw because a deleted row has no current values.
		/// </summary>
		public virtual void DeleteCurrentRow()
		{
			// Delete the row from the current dataset...
			if(this.currentRow != null)
			{
				this.currentRow.Delete();
			}
		}

		// Retrieve the state for the current row...
		public DataRowState RowState()
		{
			// Reports Detached instead of throwing when no row is current, for example before any
			// load or AddNew.
			if(this.dataTable != null && this.currentRow != null)
			{
				return (this.currentRow.RowState);
			}
			
			return (DataRowState.Detached);
		}

		// The count of rows in the current query...
		public int RowCount
		{
			// Counts rows in the default view, which by default leaves out rows marked Deleted;
			// after DeleteCurrentRow on one of three loaded rows it gives 2 while Rows.Count is
			// still 3.
			get
			{
				int result = 0;

				if(this.dataTable != null)
				{
					result = this.dataTable.DefaultView.Count;
				}

				return (result);
			}
		}

		/// <summary>
		/// Restarts iteration over the default view and makes its first row current; on an empty
		/// view both cursor fields are left null. A typical walk is Rewind, then process the
		/// current row and repeat while MoveNext returns true.
		/// </summary>
		public void Rewind()
		{
			this.currentRow = null;
			this.enumerator = null;

			if((this.dataTable != null) && (this.dataTable.DefaultView.Count > 0))
			{
				// Specify the enumerator...
				this.enumerator = this.dataTable.DefaultView.GetEnumerator();

				// Move to the first...
				this.enumerator.MoveNext();

				// Capture the current...
				DataRowView view = this.enumerator.Current as DataRowView;

				this.currentRow = view.Row;
			}
		}

		/// <summary>
		/// Advances to the next row in the view and returns true; at the end it returns false and
		/// leaves currentRow on the last row. For three rows, Rewind selects the first, MoveNext
		/// returns true twice, and the third call returns false.
		/// </summary>
		public bool MoveNext()
		{
			bool result = false;

			if(this.enumerator != null && this.enumerator.MoveNext())
			{
				// Set the current row...
				DataRowView view = this.enumerator.Current as DataRowView;
				this.currentRow = view.Row;

				result = true;
			}

			return (result);
		}

		/// <summary>
		/// Check this before reading a getter that casts, since casting DBNull to short, int, bool,
		/// DateTime or string throws InvalidCastException; like every column member, it needs a
		/// current row.
		/// </summary>
		public bool IsColumnNull(string columnName)
		{
			return(this.currentRow.IsNull(columnName));
		}

		/// <summary>
		/// Read-only here: this class writes ID only in the RowUpdated handler after an insert, so
		/// a row added by AddNew receives its ID from the database during Save.
		/// </summary>
		public virtual int ID
		{
			get { return((int) this.currentRow["ID"]); }
		}

		public virtual short Status
		{
			get { return((short) this.currentRow["Status"] ); }
			set { this.currentRow["Status"] = value; }
		}

		public virtual string Subject
		{
			get { return((string) this.currentRow["Subject"] ); }
			set { this.currentRow["Subject"] = value; }
		}

		public virtual string Description
		{
			get { return((string) this.currentRow["Description"] ); }
			set { this.currentRow["Description"] = value; }
		}

		public virtual short Label
		{
			get { return((short) this.currentRow["Label"] ); }
			set { this.currentRow["Label"] = value; }
		}

		public virtual DateTime StartTime
		{
			get { return((DateTime) this.currentRow["StartTime"] ); }
			set { this.currentRow["StartTime"] = value; }
		}

		public virtual DateTime EndTime
		{
			get { return((DateTime) this.currentRow["EndTime"] ); }
			set { this.currentRow["EndTime"] = value; }
		}

		public virtual string Location
		{
			get { return((string) this.currentRow["Location"] ); }
			set { this.currentRow["Location"] = value; }
		}

		public virtual bool AllDay
		{
			get{ return (bool) this.currentRow["AllDay"]; }
			set{ this.currentRow["AllDay"] = value; }
		}

		public virtual string Duration
		{
			get { return((string) this.currentRow["Duration"] ); }
			set { this.currentRow["Duration"] = value; }
		}

		public virtual short EventType
		{
			get { return((short) this.currentRow["EventType"] ); }
			set { this.currentRow["EventType"] = value; }
		}

		public virtual string RecurrenceInfo
		{
			// ToString turns DBNull into an empty string, so this getter and ReminderInfo below
			// return "" for a null column where the cast getters would throw.
			get { return this.currentRow["RecurrenceInfo"].ToString(); }
			set { this.currentRow["RecurrenceInfo"] = value; }
		}

		public virtual string ReminderInfo
		{
			get { return this.currentRow["ReminderInfo"].ToString(); }
			set { this.currentRow["ReminderInfo"] = value; }
		}

		public virtual DateTime DateAdd
		{
			get { return((DateTime) this.currentRow["DateAdd"] ); }
			set { this.currentRow["DateAdd"] = value; }
		}

		public virtual DateTime DateModify
		{
			get { return((DateTime) this.currentRow["DateModify"] ); }
			set { this.currentRow["DateModify"] = value; }
		}

		public virtual string RepeatString
		{
			get { return((string) this.currentRow["RepeatString"] ); }
			set { this.currentRow["RepeatString"] = value; }
		}

		public virtual int AVGroupID
		{
			get { return((int) this.currentRow["AVGroupID"] ); }
			set { this.currentRow["AVGroupID"] = value; }
		}

		public virtual short Priority
		{
			get { return((short) this.currentRow["Priority"] ); }
			set { this.currentRow["Priority"] = value; }
		}

		public virtual short TaskStatus
		{
			get { return((short) this.currentRow["TaskStatus"] ); }
			set { this.currentRow["TaskStatus"] = value; }
		}

		public virtual short TypeOfData
		{
			get { return((short) this.currentRow["TypeOfData"] ); }
			set { this.currentRow["TypeOfData"] = value; }
		}

		public virtual int ID2
		{
			get { return((int) this.currentRow["ID2"] ); }
			set { this.currentRow["ID2"] = value; }
		}

		public virtual bool Deleted
		{
			get{ return (bool) this.currentRow["Deleted"]; }
			set{ this.currentRow["Deleted"] = value; }
		}

		public virtual string Memo
		{
			get { return((string) this.currentRow["Memo"] ); }
			set { this.currentRow["Memo"] = value; }
		}

		public virtual bool DoneTask
		{
			get{ return (bool) this.currentRow["DoneTask"]; }
			set{ this.currentRow["DoneTask"] = value; }
		}

		/// <summary>
		/// Uses the same full parameter list as the update command and differs only in the
		/// procedure name, so the insert procedure also receives the row's ID value.
		/// </summary>
		protected OleDbCommand CreateInsertCommand()
		{
			OleDbCommand cmd = this.CreateParameters();

			cmd.CommandText = "[proc_CalendarAppointmentInsert]";

			return (cmd);
		}

		protected OleDbCommand CreateUpdateCommand()
		{
			OleDbCommand cmd = this.CreateParameters();

			cmd.CommandText = "[proc_CalendarAppointmentUpdate]";

			return (cmd);
		}

		/// <summary>
		/// Sends only the ID, bound to the row's ID column; as with the other two commands, the
		/// connection is left unset for Save to supply.
		/// </summary>
		protected OleDbCommand CreateDeleteCommand()
		{
			OleDbCommand cmd = new OleDbCommand();

			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[proc_CalendarAppointmentDelete]";

			OleDbParameter p;
			p = cmd.Parameters.Add(CalendarAppointment.Parameters.ID);
			p.SourceColumn = "ID";
			p.SourceVersion = DataRowVersion.Current;

			return (cmd);
		}

		/// <summary>
		/// Builds a stored-procedure command with one parameter per column, each bound by
		/// SourceColumn to the row and reading its Current values. The OLE DB provider matches
		/// parameters by position rather than by name, so this order must match the procedures'
		/// parameter lists, and adding, removing or reordering a column here needs the same change
		/// in both procedures.
		/// </summary>
		protected OleDbCommand CreateParameters()
		{
			OleDbCommand cmd = new OleDbCommand();

			cmd.CommandType = CommandType.StoredProcedure;

			OleDbParameter p;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.ID);
			p.SourceColumn = "ID";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Status);
			p.SourceColumn = "Status";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Subject);
			p.SourceColumn = "Subject";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Description);
			p.SourceColumn = "Description";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Label);
			p.SourceColumn = "Label";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.StartTime);
			p.SourceColumn = "StartTime";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.EndTime);
			p.SourceColumn = "EndTime";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Location);
			p.SourceColumn = "Location";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.AllDay);
			p.SourceColumn = "AllDay";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Duration);
			p.SourceColumn = "Duration";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.EventType);
			p.SourceColumn = "EventType";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.RecurrenceInfo);
			p.SourceColumn = "RecurrenceInfo";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.ReminderInfo);
			p.SourceColumn = "ReminderInfo";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.DateAdd);
			p.SourceColumn = "DateAdd";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.DateModify);
			p.SourceColumn = "DateModify";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.RepeatString);
			p.SourceColumn = "RepeatString";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.AVGroupID);
			p.SourceColumn = "AVGroupID";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Priority);
			p.SourceColumn = "Priority";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.TaskStatus);
			p.SourceColumn = "TaskStatus";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.TypeOfData);
			p.SourceColumn = "TypeOfData";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.ID2);
			p.SourceColumn = "ID2";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Deleted);
			p.SourceColumn = "Deleted";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.Memo);
			p.SourceColumn = "Memo";
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(CalendarAppointment.Parameters.DoneTask);
			p.SourceColumn = "DoneTask";
			p.SourceVersion = DataRowVersion.Current;


			return (cmd);
		}

		/// <summary>
		/// Column-name constants matching the strings the properties and parameter bindings use, so
		/// callers can pass them to IsColumnNull or to DataTable code without repeating literals.
		/// </summary>
		public class ColumnNames
		{
			public const string ID = "ID";
			public const string Status = "Status";
			public const string Subject = "Subject";
			public const string Description = "Description";
			public const string Label = "Label";
			public const string StartTime = "StartTime";
			public const string EndTime = "EndTime";
			public const string Location = "Location";
			public const string AllDay = "AllDay";
			public const string Duration = "Duration";
			public const string EventType = "EventType";
			public const string RecurrenceInfo = "RecurrenceInfo";
			public const string ReminderInfo = "ReminderInfo";
			public const string DateAdd = "DateAdd";
			public const string DateModify = "DateModify";
			public const string RepeatString = "RepeatString";
			public const string AVGroupID = "AVGroupID";
			public const string Priority = "Priority";
			public const string TaskStatus = "TaskStatus";
			public const string TypeOfData = "TypeOfData";
			public const string ID2 = "ID2";
			public const string Deleted = "Deleted";
			public const string Memo = "Memo";
			public const string DoneTask = "DoneTask";
		}
	}
}
