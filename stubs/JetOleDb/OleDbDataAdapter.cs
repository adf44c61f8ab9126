/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb): the data adapter and its RowUpdated event.
 * DbDataAdapter does the filling, the updates and the table mappings; this class gives it the typed
 * commands and raises RowUpdated after each row, with the connection still open.
 */
using System;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

	public sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
	{
		public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
			: base(dataRow, command, statementType, tableMapping)
		{
		}

		public new OleDbCommand Command
		{
			get { return (OleDbCommand)base.Command; }
		}
	}

	public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
	{
		private OleDbCommand selectCommand;
		private OleDbCommand insertCommand;
		private OleDbCommand updateCommand;
		private OleDbCommand deleteCommand;

		/// <summary>
		/// Only RowUpdated is offered here. The System.Data.OleDb adapter also has a RowUpdating
		/// event, raised before each row's command, which this stub lacks.
		/// </summary>
		public event OleDbRowUpdatedEventHandler RowUpdated;

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			this.selectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public new OleDbCommand SelectCommand
		{
			get { return this.selectCommand; }
			set { this.selectCommand = value; }
		}

		public new OleDbCommand InsertCommand
		{
			get { return this.insertCommand; }
			set { this.insertCommand = value; }
		}

		public new OleDbCommand UpdateCommand
		{
			get { return this.updateCommand; }
			set { this.updateCommand = value; }
		}

		public new OleDbCommand DeleteCommand
		{
			get { return this.deleteCommand; }
			set { this.deleteCommand = value; }
		}

		IDbCommand IDbDataAdapter.SelectCommand
		{
			get { return this.selectCommand; }
			set { this.selectCommand = (OleDbCommand)value; }
		}

		IDbCommand IDbDataAdapter.InsertCommand
		{
			get { return this.insertCommand; }
			set { this.insertCommand = (OleDbCommand)value; }
		}

		IDbCommand IDbDataAdapter.UpdateCommand
		{
			get { return this.updateCommand; }
			set { this.updateCommand = (OleDbCommand)value; }
		}

		IDbCommand IDbDataAdapter.DeleteCommand
		{
			get { return this.deleteCommand; }
			set { this.deleteCommand = (OleDbCommand)value; }
		}

		protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
		{
			return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
		}

		protected override void OnRowUpdated(RowUpdatedEventArgs value)
		{
			if (this.RowUpdated != null)
			{
				this.RowUpdated(this, (OleDbRowUpdatedEventArgs)value);
			}
		}
	}
}
