using System;
using System.Data;
using System.Data.OleDb;

namespace IxroRix.PIM.DataAccessLayer.AbstractClass
{
	/// <summary>
	/// This is an Abstract class for DataAccessLayer.
	/// You must inherit from this class to call database specific Entity
	/// </summary>
	public abstract class Contact
	{
		DataTable dataTable = new DataTable();
		DataRow currentRow = null;		
		System.Collections.IEnumerator enumerator = null;
		
		public string ConnectionString = "";
		OleDbCommand cmdGetIdentity = new OleDbCommand("SELECT @@IDENTITY");


		/// <summary>
		/// Constructor
		/// </summary>
		public Contact()
		{
		}

		#region Virtual Methods

		/// <summary>
		/// Get the DataSource for Contact
		/// </summary>
		public virtual void AddNew()
		{
			if(dataTable.Rows.Count == 0)
			{
				//Get the empty dataSource
				System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();

				cmd.Connection  = new System.Data.OleDb.OleDbConnection(this.ConnectionString);
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "SELECT * FROM [Contact] WHERE 1=0";

				System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
				adapter.SelectCommand = cmd;
				adapter.Fill(dataTable);
			}

			//Add a new row
			currentRow = dataTable.NewRow();
			dataTable.Rows.Add(currentRow);
		}

		/// <summary>
		/// 	Loads a DataSource with all Contact.
		/// 	This DataSource can be accessed row by row thru all public properties in this class 
		/// 	Example: To get FirstName of row by row you would do something like this:
		/// 	while(obj.LoadAll()) 
		/// 		Response.Write(obj.FirstName);
		/// </summary>
		public virtual bool LoadAll()
		{
			bool retval = false;

			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
			System.Data.OleDb.OleDbConnection  con = new System.Data.OleDb.OleDbConnection(this.ConnectionString);
			System.Data.OleDb.OleDbCommand  cmd = new System.Data.OleDb.OleDbCommand();

			cmd.Connection  = con;
			cmd.CommandText = "[proc_ContactLoadAll]";
			cmd.CommandType = CommandType.StoredProcedure;
			adapter.SelectCommand = cmd;
			dataTable.Clear();
			adapter.Fill(dataTable);

			if(dataTable.Rows.Count > 0)	
			{
				currentRow = dataTable.Rows[0];
				retval = true;
			}

			return retval;
		}

		/// <summary>
		/// 	Loads a single row of DataSource
		/// 	Only the row passed in the Primary key 
		/// 	will be loaded.
		/// 	This DataSource can be accessed row by row thru all the public property in this class 
		/// 	Example: To get FirstName of row by row you would do something like this:
		/// 	while(obj.LoadByPrimaryKey(ID)) 
		/// 		Response.Write(obj.FirstName); 
		/// </summary>
		public virtual bool LoadByPrimaryKey(int ContactID)
		{
			bool retval = false;

			System.Data.OleDb.OleDbCommand  cmd = new System.Data.OleDb.OleDbCommand();
			cmd.Connection  =  new System.Data.OleDb.OleDbConnection(this.ConnectionString);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[proc_ContactLoadByPrimaryKey]";

			System.Data.OleDb.OleDbParameter parameterContactID = Parameters.ContactID;
			parameterContactID.Value = ContactID;
			cmd.Parameters.Add(parameterContactID);

			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
			adapter.SelectCommand = cmd;
			dataTable.Clear();

			adapter.Fill(dataTable);

			if(dataTable.Rows.Count > 0)	
			{
				currentRow = dataTable.Rows[0];
				retval = true;
			}

			return retval;
		}
				
		/// <summary>
		/// 	Save
		/// </summary>
		public virtual void Save()
		{
			bool dataAdded = false;
			bool dataChanged = false;
			bool dataDeleted = false;

			if(dataTable.Rows.Count > 0)
			{
				foreach(DataRow dr in dataTable.Rows)
				{
					if(dr.RowState == DataRowState.Added)
						dataAdded = true;
					else if(dr.RowState == DataRowState.Modified)
						dataChanged = true;
					else if(dr.RowState == DataRowState.Deleted)
						dataDeleted = true;
				}
			}

			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();

			System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(this.ConnectionString);

			if(dataAdded)
			{
				adapter.InsertCommand = this.CreateInsertCommand();
				adapter.InsertCommand.Connection = conn;
				//to set identity type columns (if any),assume that there is just one identity type column per table
				cmdGetIdentity.Connection = conn;
				adapter.RowUpdated +=new OleDbRowUpdatedEventHandler(dataAdapter_RowUpdated);
			}
			if(dataChanged)
			{
				adapter.UpdateCommand = this.CreateUpdateCommand();
				adapter.UpdateCommand.Connection = conn;
			}
			if(dataDeleted)
			{
				adapter.DeleteCommand = this.CreateDeleteCommand();
				adapter.DeleteCommand.Connection = conn;
			}

			adapter.Update(dataTable);
		}

		/// <summary>
		/// This event handler gets called for every row that gets inserted.
		/// If the row being inserted has an Identity set we need to get the identity of the 
		/// last row inserted. because ident column is self generated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataAdapter_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{
			//get for tables having identity type columns
			//assume that there is just one identity type column per table
			if (e.Status == UpdateStatus.Continue &&
				e.StatementType == StatementType.Insert)
			{
				//attribute needed to fetch identity type columns 
				e.Row["ContactID"] = int.Parse(cmdGetIdentity.ExecuteScalar().ToString());
				e.Row.AcceptChanges();
			}
		}

		/// <summary>
		/// 	Delete currentRow
		/// </summary>
		public virtual void DeleteCurrentRow()
		{
			if(currentRow != null)
			{
				currentRow.Delete();
			}
		}

		/// <summary>
		/// 	Returns the RowState of the row. This can be
		/// 		DataRowState.Added
		/// 		DataRowState.Deleted
		/// 		DataRowState.Detached
		/// 		DataRowState.Modified
		/// 		DataRowState.Unchanged
		/// </summary>
		/// <returns></returns>
		public DataRowState RowState()
		{
			if(dataTable != null && currentRow != null)
				return currentRow.RowState;
			else
				return DataRowState.Detached;
		}
		
		/// <summary>
		/// 	Count the rows currently in the DataSource
		/// </summary>
		public int RowCount
		{
			get
			{
				int count = 0;
				if(dataTable != null)
				{
					count = this.dataTable.DefaultView.Count;
				}
				return count;
			}
		}

		/// <summary>
		/// 	Resets the iterator back to the first row.  Use this to reresh your data source.
		/// </summary>
		public void Rewind()
		{
			currentRow = null;
			enumerator = null;
			if(dataTable != null)
			{
				if(dataTable.DefaultView.Count > 0)
				{
					enumerator = dataTable.DefaultView.GetEnumerator();
					enumerator.MoveNext();
					System.Data.DataRowView drv = (System.Data.DataRowView)enumerator.Current;
					currentRow = drv.Row;
				}
			}
		}

		/// <summary>
		/// 	Moves to the next row in the data source.  Will return false if there are no
		/// 	more rows to get.
		/// </summary>
		/// <returns>TRUE if there are more rows left.</returns>
		public bool MoveNext()
		{
			bool retval = false;

			if(enumerator != null)
			{
				if(enumerator.MoveNext())
				{
					System.Data.DataRowView drv = (System.Data.DataRowView)enumerator.Current;
					currentRow = drv.Row;
					retval = true;
				}
			}
			
			return retval;
		}

		/// <summary>
		/// 	Checks to see whether a column is NULL or not
		/// </summary>
		public bool IsColumnNull(string columnName)
		{
			return this.currentRow.IsNull(columnName);
		}

		/// <summary>
		/// 	Nested class that Creates explicit strong typed parameters for stored procedures.
		/// </summary>
		protected class Parameters
		{		
			public static OleDbParameter ContactID
			{
				get
				{
					return new OleDbParameter("@ContactID", OleDbType.Numeric, 0);
				}
			}
	
			public static OleDbParameter Title
			{
				get
				{
					return new OleDbParameter("@Title", OleDbType.VarWChar, 20);
				}
			}
	
			public static OleDbParameter FirstName
			{
				get
				{
					return new OleDbParameter("@FirstName", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter MiddleName
			{
				get
				{
					return new OleDbParameter("@MiddleName", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter LastName
			{
				get
				{
					return new OleDbParameter("@LastName", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter Position_Ps
			{
				get
				{
					return new OleDbParameter("@Position_Ps", OleDbType.VarWChar, 70);
				}
			}
	
			public static OleDbParameter Department
			{
				get
				{
					return new OleDbParameter("@Department", OleDbType.VarWChar, 150);
				}
			}
	
			public static OleDbParameter Company
			{
				get
				{
					return new OleDbParameter("@Company", OleDbType.VarWChar, 150);
				}
			}
	
			public static OleDbParameter BusinessAddress
			{
				get
				{
					return new OleDbParameter("@BusinessAddress", OleDbType.VarWChar, 250);
				}
			}
	
			public static OleDbParameter BusinessCity
			{
				get
				{
					return new OleDbParameter("@BusinessCity", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter BusinessState
			{
				get
				{
					return new OleDbParameter("@BusinessState", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter BusinessZip
			{
				get
				{
					return new OleDbParameter("@BusinessZip", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter BusinessCountry
			{
				get
				{
					return new OleDbParameter("@BusinessCountry", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter Email1
			{
				get
				{
					return new OleDbParameter("@Email1", OleDbType.VarWChar, 100);
				}
			}
	
			public static OleDbParameter Website1
			{
				get
				{
					return new OleDbParameter("@Website1", OleDbType.VarWChar, 150);
				}
			}
	
			public static OleDbParameter Email2
			{
				get
				{
					return new OleDbParameter("@Email2", OleDbType.VarWChar, 100);
				}
			}
	
			public static OleDbParameter Website2
			{
				get
				{
					return new OleDbParameter("@Website2", OleDbType.VarWChar, 150);
				}
			}
	
			public static OleDbParameter BusinessPhone1
			{
				get
				{
					return new OleDbParameter("@BusinessPhone1", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter BusinessFax1
			{
				get
				{
					return new OleDbParameter("@BusinessFax1", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter BusinessPhone2
			{
				get
				{
					return new OleDbParameter("@BusinessPhone2", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter HomeAddress
			{
				get
				{
					return new OleDbParameter("@HomeAddress", OleDbType.VarWChar, 250);
				}
			}
	
			public static OleDbParameter HomeCity
			{
				get
				{
					return new OleDbParameter("@HomeCity", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter HomeState
			{
				get
				{
					return new OleDbParameter("@HomeState", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter HomeZip
			{
				get
				{
					return new OleDbParameter("@HomeZip", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter HomeCountry
			{
				get
				{
					return new OleDbParameter("@HomeCountry", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter SuffixName
			{
				get
				{
					return new OleDbParameter("@SuffixName", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter NickName
			{
				get
				{
					return new OleDbParameter("@NickName", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter Homphone1
			{
				get
				{
					return new OleDbParameter("@Homphone1", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter Mobile
			{
				get
				{
					return new OleDbParameter("@Mobile", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter Pager
			{
				get
				{
					return new OleDbParameter("@Pager", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter HomeFax
			{
				get
				{
					return new OleDbParameter("@HomeFax", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter HomePhone2
			{
				get
				{
					return new OleDbParameter("@HomePhone2", OleDbType.VarWChar, 30);
				}
			}
	
			public static OleDbParameter Keywords
			{
				get
				{
					return new OleDbParameter("@Keywords", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter Birthday
			{
				get
				{
					return new OleDbParameter("@Birthday", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter Description
			{
				get
				{
					return new OleDbParameter("@Description", OleDbType.LongVarWChar, 0);
				}
			}
	
			public static OleDbParameter Ftp
			{
				get
				{
					return new OleDbParameter("@Ftp", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter Yahoo
			{
				get
				{
					return new OleDbParameter("@Yahoo", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter ICQ
			{
				get
				{
					return new OleDbParameter("@ICQ", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter Msn
			{
				get
				{
					return new OleDbParameter("@Msn", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter AOL
			{
				get
				{
					return new OleDbParameter("@AOL", OleDbType.VarWChar, 50);
				}
			}
	
			public static OleDbParameter DateCreate
			{
				get
				{
					return new OleDbParameter("@DateCreate", OleDbType.Date, 0);
				}
			}
	
			public static OleDbParameter DateModify
			{
				get
				{
					return new OleDbParameter("@DateModify", OleDbType.Date, 0);
				}
			}
	
			public static OleDbParameter Notes
			{
				get
				{
					return new OleDbParameter("@Notes", OleDbType.LongVarWChar, 0);
				}
			}
	
			public static OleDbParameter Picture
			{
				get
				{
					return new OleDbParameter("@Picture", OleDbType.LongVarBinary, 0);
				}
			}
	
			public static OleDbParameter Deleted
			{
				get
				{
					return new OleDbParameter("@Deleted", OleDbType.Boolean, 2);
				}
			}
			
		}
		#endregion

		#region Helper Functions

		/// <summary>
		/// 	Creates an OleDbCommand that Inserts a row into the database using a stored procedure.
		/// </summary>
		protected System.Data.OleDb.OleDbCommand CreateInsertCommand()
		{
			System.Data.OleDb.OleDbCommand cmd = this.CreateParameters();
			cmd.CommandText = "[proc_ContactInsert]";

			return cmd;
		}

		/// <summary>
		/// 	Creates an OleDbCommand that Updates rows from the database using a stored procedure.
		/// </summary>
		protected System.Data.OleDb.OleDbCommand CreateUpdateCommand()
		{
			System.Data.OleDb.OleDbCommand cmd = this.CreateParameters();
			cmd.CommandText = "[proc_ContactUpdate]";

			return cmd;
		}
		
		/// <summary>
		/// 	Creates an OleDbCommand that Deletes rows from the database using a stored procedure.
		/// </summary>
		protected System.Data.OleDb.OleDbCommand CreateDeleteCommand()
		{
			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[proc_ContactDelete]";

			System.Data.OleDb.OleDbParameter parameterContactID = cmd.Parameters.Add(Parameters.ContactID);
			parameterContactID.SourceColumn = "ContactID";
			parameterContactID.SourceVersion = DataRowVersion.Current;

			return cmd;
		}

		/// <summary>
		/// 	Creates an OleDbCommand and defines Command parameters for use by the Insert/Update In the database.
		/// </summary>
		protected System.Data.OleDb.OleDbCommand CreateParameters()
		{
		
			System.Data.OleDb.OleDbParameter p;
			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();	
			cmd.CommandType = CommandType.StoredProcedure;
	
			p = cmd.Parameters.Add(Parameters.ContactID);
			p.SourceColumn = "ContactID";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Title);
			p.SourceColumn = "Title";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.FirstName);
			p.SourceColumn = "FirstName";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.MiddleName);
			p.SourceColumn = "MiddleName";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.LastName);
			p.SourceColumn = "LastName";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Position_Ps);
			p.SourceColumn = "Position_Ps";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Department);
			p.SourceColumn = "Department";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Company);
			p.SourceColumn = "Company";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessAddress);
			p.SourceColumn = "BusinessAddress";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessCity);
			p.SourceColumn = "BusinessCity";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessState);
			p.SourceColumn = "BusinessState";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessZip);
			p.SourceColumn = "BusinessZip";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessCountry);
			p.SourceColumn = "BusinessCountry";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Email1);
			p.SourceColumn = "Email1";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Website1);
			p.SourceColumn = "Website1";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Email2);
			p.SourceColumn = "Email2";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Website2);
			p.SourceColumn = "Website2";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessPhone1);
			p.SourceColumn = "BusinessPhone1";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessFax1);
			p.SourceColumn = "BusinessFax1";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.BusinessPhone2);
			p.SourceColumn = "BusinessPhone2";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.HomeAddress);
			p.SourceColumn = "HomeAddress";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.HomeCity);
			p.SourceColumn = "HomeCity";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.HomeState);
			p.SourceColumn = "HomeState";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.HomeZip);
			p.SourceColumn = "HomeZip";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.HomeCountry);
			p.SourceColumn = "HomeCountry";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.SuffixName);
			p.SourceColumn = "SuffixName";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.NickName);
			p.SourceColumn = "NickName";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Homphone1);
			p.SourceColumn = "Homphone1";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Mobile);
			p.SourceColumn = "Mobile";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Pager);
			p.SourceColumn = "Pager";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.HomeFax);
			p.SourceColumn = "HomeFax";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.HomePhone2);
			p.SourceColumn = "HomePhone2";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Keywords);
			p.SourceColumn = "Keywords";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Birthday);
			p.SourceColumn = "Birthday";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Description);
			p.SourceColumn = "Description";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Ftp);
			p.SourceColumn = "Ftp";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Yahoo);
			p.SourceColumn = "Yahoo";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.ICQ);
			p.SourceColumn = "ICQ";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Msn);
			p.SourceColumn = "Msn";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.AOL);
			p.SourceColumn = "AOL";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.DateCreate);
			p.SourceColumn = "DateCreate";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.DateModify);
			p.SourceColumn = "DateModify";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Notes);
			p.SourceColumn = "Notes";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Picture);
			p.SourceColumn = "Picture";
			p.SourceVersion = DataRowVersion.Current;
	
			p = cmd.Parameters.Add(Parameters.Deleted);
			p.SourceColumn = "Deleted";
			p.SourceVersion = DataRowVersion.Current;
	
			return cmd;
		
		}

	
		#endregion

		#region Public Properties

		/// <summary>
		/// Wrapped property for column ContactID
		/// </summary>
		public virtual int ContactID
		{
			get
			{
				return (int)this.currentRow["ContactID"];
			}
		}
		/// <summary>
		/// Wrapped property for column Title
		/// </summary>
		public virtual string Title
		{
			get
			{
				return this.currentRow["Title"].ToString();
			}
			set
			{
				this.currentRow["Title"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column FirstName
		/// </summary>
		public virtual string FirstName
		{
			get
			{
				return this.currentRow["FirstName"].ToString();
			}
			set
			{
				this.currentRow["FirstName"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column MiddleName
		/// </summary>
		public virtual string MiddleName
		{
			get
			{
				return this.currentRow["MiddleName"].ToString();
			}
			set
			{
				this.currentRow["MiddleName"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column LastName
		/// </summary>
		public virtual string LastName
		{
			get
			{
				return this.currentRow["LastName"].ToString();
			}
			set
			{
				this.currentRow["LastName"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Position_Ps
		/// </summary>
		public virtual string Position_Ps
		{
			get
			{
				return this.currentRow["Position_Ps"].ToString();
			}
			set
			{
				this.currentRow["Position_Ps"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Department
		/// </summary>
		public virtual string Department
		{
			get
			{
				return this.currentRow["Department"].ToString();
			}
			set
			{
				this.currentRow["Department"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Company
		/// </summary>
		public virtual string Company
		{
			get
			{
				return this.currentRow["Company"].ToString();
			}
			set
			{
				this.currentRow["Company"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessAddress
		/// </summary>
		public virtual string BusinessAddress
		{
			get
			{
				return this.currentRow["BusinessAddress"].ToString();
			}
			set
			{
				this.currentRow["BusinessAddress"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessCity
		/// </summary>
		public virtual string BusinessCity
		{
			get
			{
				return this.currentRow["BusinessCity"].ToString();
			}
			set
			{
				this.currentRow["BusinessCity"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessState
		/// </summary>
		public virtual string BusinessState
		{
			get
			{
				return this.currentRow["BusinessState"].ToString();
			}
			set
			{
				this.currentRow["BusinessState"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessZip
		/// </summary>
		public virtual string BusinessZip
		{
			get
			{
				return this.currentRow["BusinessZip"].ToString();
			}
			set
			{
				this.currentRow["BusinessZip"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessCountry
		/// </summary>
		public virtual string BusinessCountry
		{
			get
			{
				return this.currentRow["BusinessCountry"].ToString();
			}
			set
			{
				this.currentRow["BusinessCountry"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Email1
		/// </summary>
		public virtual string Email1
		{
			get
			{
				return this.currentRow["Email1"].ToString();
			}
			set
			{
				this.currentRow["Email1"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Website1
		/// </summary>
		public virtual string Website1
		{
			get
			{
				return this.currentRow["Website1"].ToString();
			}
			set
			{
				this.currentRow["Website1"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Email2
		/// </summary>
		public virtual string Email2
		{
			get
			{
				return this.currentRow["Email2"].ToString();
			}
			set
			{
				this.currentRow["Email2"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Website2
		/// </summary>
		public virtual string Website2
		{
			get
			{
				return this.currentRow["Website2"].ToString();
			}
			set
			{
				this.currentRow["Website2"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessPhone1
		/// </summary>
		public virtual string BusinessPhone1
		{
			get
			{
				return this.currentRow["BusinessPhone1"].ToString();
			}
			set
			{
				this.currentRow["BusinessPhone1"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessFax1
		/// </summary>
		public virtual string BusinessFax1
		{
			get
			{
				return this.currentRow["BusinessFax1"].ToString();
			}
			set
			{
				this.currentRow["BusinessFax1"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column BusinessPhone2
		/// </summary>
		public virtual string BusinessPhone2
		{
			get
			{
				return this.currentRow["BusinessPhone2"].ToString();
			}
			set
			{
				this.currentRow["BusinessPhone2"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column HomeAddress
		/// </summary>
		public virtual string HomeAddress
		{
			get
			{
				return this.currentRow["HomeAddress"].ToString();
			}
			set
			{
				this.currentRow["HomeAddress"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column HomeCity
		/// </summary>
		public virtual string HomeCity
		{
			get
			{
				return this.currentRow["HomeCity"].ToString();
			}
			set
			{
				this.currentRow["HomeCity"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column HomeState
		/// </summary>
		public virtual string HomeState
		{
			get
			{
				return this.currentRow["HomeState"].ToString();
			}
			set
			{
				this.currentRow["HomeState"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column HomeZip
		/// </summary>
		public virtual string HomeZip
		{
			get
			{
				return this.currentRow["HomeZip"].ToString();
			}
			set
			{
				this.currentRow["HomeZip"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column HomeCountry
		/// </summary>
		public virtual string HomeCountry
		{
			get
			{
				return this.currentRow["HomeCountry"].ToString();
			}
			set
			{
				this.currentRow["HomeCountry"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column SuffixName
		/// </summary>
		public virtual string SuffixName
		{
			get
			{
				return this.currentRow["SuffixName"].ToString();
			}
			set
			{
				this.currentRow["SuffixName"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column NickName
		/// </summary>
		public virtual string NickName
		{
			get
			{
				return this.currentRow["NickName"].ToString();
			}
			set
			{
				this.currentRow["NickName"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Homphone1
		/// </summary>
		public virtual string Homphone1
		{
			get
			{
				return this.currentRow["Homphone1"].ToString();
			}
			set
			{
				this.currentRow["Homphone1"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Mobile
		/// </summary>
		public virtual string Mobile
		{
			get
			{
				return this.currentRow["Mobile"].ToString();
			}
			set
			{
				this.currentRow["Mobile"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Pager
		/// </summary>
		public virtual string Pager
		{
			get
			{
				return this.currentRow["Pager"].ToString();
			}
			set
			{
				this.currentRow["Pager"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column HomeFax
		/// </summary>
		public virtual string HomeFax
		{
			get
			{
				return this.currentRow["HomeFax"].ToString();
			}
			set
			{
				this.currentRow["HomeFax"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column HomePhone2
		/// </summary>
		public virtual string HomePhone2
		{
			get
			{
				return this.currentRow["HomePhone2"].ToString();
			}
			set
			{
				this.currentRow["HomePhone2"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Keywords
		/// </summary>
		public virtual string Keywords
		{
			get
			{
				return this.currentRow["Keywords"].ToString();
			}
			set
			{
				this.currentRow["Keywords"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Birthday
		/// </summary>
		public virtual string Birthday
		{
			get
			{
				return this.currentRow["Birthday"].ToString();
			}
			set
			{
				this.currentRow["Birthday"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Description
		/// </summary>
		public virtual string Description
		{
			get
			{
				return this.currentRow["Description"].ToString();
			}
			set
			{
				this.currentRow["Description"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Ftp
		/// </summary>
		public virtual string Ftp
		{
			get
			{
				return this.currentRow["Ftp"].ToString();
			}
			set
			{
				this.currentRow["Ftp"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Yahoo
		/// </summary>
		public virtual string Yahoo
		{
			get
			{
				return this.currentRow["Yahoo"].ToString();
			}
			set
			{
				this.currentRow["Yahoo"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column ICQ
		/// </summary>
		public virtual string ICQ
		{
			get
			{
				return this.currentRow["ICQ"].ToString();
			}
			set
			{
				this.currentRow["ICQ"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Msn
		/// </summary>
		public virtual string Msn
		{
			get
			{
				return this.currentRow["Msn"].ToString();
			}
			set
			{
				this.currentRow["Msn"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column AOL
		/// </summary>
		public virtual string AOL
		{
			get
			{
				return this.currentRow["AOL"].ToString();
			}
			set
			{
				this.currentRow["AOL"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column DateCreate
		/// </summary>
		public virtual DateTime DateCreate
		{
			get
			{
				DateTime Temp = DateTime.Now;
				try{
				Temp = (DateTime)this.currentRow["DateCreate"];
				}catch{}
				return Temp;
			}
			set
			{
				this.currentRow["DateCreate"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column DateModify
		/// </summary>
		public virtual DateTime DateModify
		{
			get
			{
				DateTime Temp = DateTime.Now;
				try{
				Temp = DateTime.Parse(this.currentRow["DateModify"].ToString());
				}catch{}
				return Temp;
			}
			set
			{
				this.currentRow["DateModify"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Notes
		/// </summary>
		public virtual string Notes
		{
			get
			{
				return this.currentRow["Notes"].ToString();
			}
			set
			{
				this.currentRow["Notes"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Picture
		/// </summary>
		public virtual byte[] Picture
		{
			get
			{
				if(this.currentRow["Picture"].ToString().Length > 0)
				{
					return (byte[])this.currentRow["Picture"];
				}
				else
				{
					return null;
				}
			}
			set
			{
				this.currentRow["Picture"] = value;
			}
		}

		/// <summary>
		/// Wrapped property for column Deleted
		/// </summary>
		public virtual bool Deleted
		{
			get
			{
				return (bool)this.currentRow["Deleted"];
			}
			set
			{
				this.currentRow["Deleted"] = value;
			}
		}

		public class ColumnNames
		{
		
			public const string ContactID = "ContactID";
			public const string Title = "Title";
			public const string FirstName = "FirstName";
			public const string MiddleName = "MiddleName";
			public const string LastName = "LastName";
			public const string Position_Ps = "Position_Ps";
			public const string Department = "Department";
			public const string Company = "Company";
			public const string BusinessAddress = "BusinessAddress";
			public const string BusinessCity = "BusinessCity";
			public const string BusinessState = "BusinessState";
			public const string BusinessZip = "BusinessZip";
			public const string BusinessCountry = "BusinessCountry";
			public const string Email1 = "Email1";
			public const string Website1 = "Website1";
			public const string Email2 = "Email2";
			public const string Website2 = "Website2";
			public const string BusinessPhone1 = "BusinessPhone1";
			public const string BusinessFax1 = "BusinessFax1";
			public const string BusinessPhone2 = "BusinessPhone2";
			public const string HomeAddress = "HomeAddress";
			public const string HomeCity = "HomeCity";
			public const string HomeState = "HomeState";
			public const string HomeZip = "HomeZip";
			public const string HomeCountry = "HomeCountry";
			public const string SuffixName = "SuffixName";
			public const string NickName = "NickName";
			public const string Homphone1 = "Homphone1";
			public const string Mobile = "Mobile";
			public const string Pager = "Pager";
			public const string HomeFax = "HomeFax";
			public const string HomePhone2 = "HomePhone2";
			public const string Keywords = "Keywords";
			public const string Birthday = "Birthday";
			public const string Description = "Description";
			public const string Ftp = "Ftp";
			public const string Yahoo = "Yahoo";
			public const string ICQ = "ICQ";
			public const string Msn = "Msn";
			public const string AOL = "AOL";
			public const string DateCreate = "DateCreate";
			public const string DateModify = "DateModify";
			public const string Notes = "Notes";
			public const string Picture = "Picture";
			public const string Deleted = "Deleted";
		
		}	

		#endregion

	}

}
