/*
 * Keeps rows of the UsageType table, each with an Id, a Name and an integer Color, in one
 * in-memory DataTable and exposes one current row through typed properties. Loads fill the table
 * from stored procedures and select the first row, and AddNew appends a blank row shaped by an
 * empty query. Rewind and MoveNext walk the default view. Save checks row states and gives the
 * adapter only the insert, update or delete commands those states need, each on its own
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;

namespace IxroRix.PIM.DataAccessLayer.AbstractClass 
{
	public abstract class UsageType
	{
		/// <summary>
		/// Loads clear its rows but keep the columns that AddNew or a load created.
		/// </summary>
		private System.Data.DataTable dataTable = new System.Data.DataTable();
		private System.Data.DataRow currentRow = null;
		private System.Collections.IEnumerator enumerator = null;

		//connection
		public string ConnectionString = String.Empty;
		/// <summary>
		/// Id and Color are numeric with size 0, and Name is a wide-character string of declared
		/// length 50. Each getter returns a new object, so no two commands share one.
		/// </summary>
		protected class Parameters
		{
			public static OleDbParameter Id
			{
				get
				{
					return new OleDbParameter("@Id", OleDbType.Numeric, 0);
				}
			}
			public static OleDbParameter Name
			{
				get
				{
					return new OleDbParameter("@Name", OleDbType.VarWChar, 50);
				}
			}
			public static OleDbParameter Color
			{
				get
				{
					return new OleDbParameter("@Color", OleDbType.Numeric, 0);
				}
			}
		}

		public UsageType()
		{
		}

		public virtual void AddNew()
		{
			//it really should be called GetTheStructure!!
			if (this.dataTable.Rows.Count == 0)
			{
				// The query returns the UsageType columns without rows, giving NewRow its schema.
				OleDbCommand select = new OleDbCommand();
				select.Connection = new OleDbConnection(ConnectionString);
				select.CommandType = CommandType.Text;
				select.CommandText = "SELECT * FROM [UsageType] WHERE 1=0";

				OleDbDataAdapter adapter = new OleDbDataAdapter();
				adapter.SelectCommand = select;
				adapter.Fill(this.dataTable);
			}

			// The blank row is Added and current; Save sends it to the insert procedure.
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
			select.CommandText = "[proc_UsageTypeLoadAll]";
			select.CommandType = CommandType.StoredProcedure;

			adapter.SelectCommand = select;
			// Old rows are dropped so the table holds only this load's result.
			this.dataTable.Clear();
			adapter.Fill(this.dataTable);

			if (this.dataTable.Rows.Count > 0)
			{
				this.currentRow = this.dataTable.Rows[0];
				recordLoaded = true;
			}
			
			return recordLoaded;
		}
		public virtual bool LoadByPrimaryKey(int Id)
		{
			bool recordLoaded = false;
		
			OleDbCommand select = new OleDbCommand();
			select.Connection = new OleDbConnection(ConnectionString);
			select.CommandType = CommandType.StoredProcedure;
			select.CommandText = "[proc_UsageTypeLoadByPrimaryKey]";
			OleDbParameter parameter = Parameters.Id;
			parameter.Value = Id;
			select.Parameters.Add(parameter);
		
			OleDbDataAdapter adapter = new OleDbDataAdapter();
			adapter.SelectCommand = select;
			this.dataTable.Clear();
			// Clearing the cursor before Fill means a missing Id leaves no current row; RowState
			// then reports Detached and the typed getters throw.
			this.currentRow = null;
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

			// Example: a table with two Modified rows sets only hasUpdates, so only the update
			// command is built.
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
			
			if (hasInserts)
			{
				// Create and set the InsertCommand
				adapter.InsertCommand = this.CreateInsertCommand();
				// Each command gets a separate connection object, which the adapter opens while
				// Update uses it and closes again.
				adapter.InsertCommand.Connection = new OleDbConnection(ConnectionString);

			}

			if (hasUpdates)
			{
				// Create and set the UpdateCommand
				adapter.UpdateCommand = this.CreateUpdateCommand();
				adapter.UpdateCommand.Connection = new OleDbConnection(ConnectionString);

			}

			if (hasDeletes)
			{
				// Create and set the DeleteCommand
				adapter.DeleteCommand = this.CreateDeleteCommand();
				adapter.DeleteCommand.Connection = new OleDbConnection(ConnectionString);

			}
		
			// Update the DataSet
			adapter.Update(this.dataTable);
		}
		/// <summary>
		/// A loaded row is marked for the delete procedure; a row still Added is removed from the
		/// table immediately.
		/// </summary>
		public virtual void DeleteCurrentRow()
		{
			if (this.currentRow != null)
				this.currentRow.Delete();
		}
		public DataRowState RowState()
		{
			if (this.dataTable != null && this.currentRow != null)
				return this.currentRow.RowState;
			else
				return DataRowState.Detached;
		}

		/// <summary>
		/// Deleted rows drop out of the view: five loaded rows with two deleted give a RowCount of
		/// 2 fewer, that is 3.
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
		/// Puts the cursor on the first visible row, or on none when the view is empty.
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
		/// Moves to the next visible row; at the end it returns false and keeps the last row
		/// current.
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
		/// Use before the typed getters to avoid casting DBNull; throws when no row is current.
		/// </summary>
		public bool IsColumnNull(string columnName)
		{
			return this.currentRow.IsNull(columnName);
		}
		/// <summary>
		/// Has no setter, so callers cannot assign Id through this wrapper; the cast needs an Int32
		/// value.
		/// </summary>
		public virtual int Id
		{
			get
			{
				return (int)this.currentRow["Id"];
			}
		}
		public virtual string Name
		{
			set
			{
				this.currentRow["Name"] = value;
			}
			get
			{
				return (string)this.currentRow["Name"];
			}
		}
		/// <summary>
		/// The getter's unboxing cast needs the column to be Int32 and throws on DBNull.
		/// </summary>
		public virtual int Color
		{
			set
			{
				this.currentRow["Color"] = value;
			}
			get
			{
				return (int)this.currentRow["Color"];
			}
		}
 
		protected OleDbCommand CreateInsertCommand()
		{
			OleDbCommand insert = this.CreateParameters();

			insert.CommandText = "[proc_UsageTypeInsert]";

			return insert;
		}
		protected OleDbCommand CreateUpdateCommand()
		{
			OleDbCommand update = this.CreateParameters();

			update.CommandText = "[proc_UsageTypeUpdate]";

			return update;
		}
		/// <summary>
		/// The key comes from the Original version, since a Deleted row has no Current one.
		/// </summary>
		protected OleDbCommand CreateDeleteCommand()
		{
			OleDbCommand delete = new OleDbCommand();
			delete.CommandType = CommandType.StoredProcedure;
		
			delete.CommandText = "[proc_UsageTypeDelete]";
			
			OleDbParameter param;
			param = delete.Parameters.Add(Parameters.Id);
			param.SourceColumn = "Id";
			param.SourceVersion = DataRowVersion.Original;
			
			return delete;
		}
		/// <summary>
		/// Insert and update share this list; every column, Id included, binds its Current version,
		/// in the order Id, Name, Color.
		/// </summary>
		protected OleDbCommand CreateParameters()
		{
			OleDbCommand command = new OleDbCommand();
			command.CommandType = CommandType.StoredProcedure;
			
			OleDbParameter param;
			param = command.Parameters.Add(Parameters.Id);
			param.SourceColumn = "Id";
			param.SourceVersion = DataRowVersion.Current;
			param = command.Parameters.Add(Parameters.Name);
			param.SourceColumn = "Name";
			param.SourceVersion = DataRowVersion.Current;
			param = command.Parameters.Add(Parameters.Color);
			param.SourceColumn = "Color";
			param.SourceVersion = DataRowVersion.Current;
			
			return command;
		}

		/// <summary>
		/// These strings match the names the indexers and SourceColumn bindings use.
		/// </summary>
		public class ColumnNames
		{
			public const string Id = "Id";
			public const string Name = "Name";
			public const string Color = "Color";
		}
	}
}
