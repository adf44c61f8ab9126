namespace IxroRix.PIM.Common.ImportExport
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using IxroRix.PIM.Common.ImportExport;
	using System.Web;
	using System.IO;
    using System.Collections;

	public class ClsMSACSV
	{
		#region declaring variables
		
		// declare connection string
		protected OleDbConnection conn = null; 	
		protected OleDbCommand cmd = null;
		private FileInfo fi;
		private string ConnMSA = "";
		private string ConnCSV = "";

		private string strTableName = "";
		private string strCsvDirOnServer = "";
		private bool blnDropExistingTable = false;
		private bool blnSaveFileOnServer = false;
		private string strExportCSV = "";
		private string strExportTable = "";
		private string strExportCSVDir = "";
		private string strExportAsCsvOrText = "";
		#endregion

		public ClsMSACSV()
		{
			GetConfigSettings();
		}

		private void GetConfigSettings()
		{
			//MSA Connection
			ConnMSA =ConnectionString.GetConnectionString();
			//CSV Connection
			ConnCSV = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties='text;HDR=Yes;FMT=Delimited';Data Source=";
		}

		public string GenerateTable(SetProperties Properties)
		{
			
			string strReceipt="";
			blnSaveFileOnServer = Properties.SaveFileOnServer;
			blnDropExistingTable = Properties.DropExistingTable;
			strCsvDirOnServer = Properties.CsvDirOnServer;
			strTableName = Properties.TableName;
			fi = Properties.FileInformation;
			DataSet ds = new DataSet();
			ds = ConnectFile(fi);
			
			// get a reference to the Parent Table's Columns collection
			DataColumnCollection dcc = ds.Tables[0].Columns;

			// declare a second DataRowCollection and
			// get a reference to it's rows collection
			DataRowCollection drc = ds.Tables[0].Rows;

			// first, check if the table exists
			// if it does, optionally drop it and rebuild it
			if(TableExists(strTableName) == 1)
			{
				if(blnDropExistingTable)
				{
					DropTable(strTableName);
					// pass in the DataColumnCollection
					// to create a table with the same
					// columns and datatypes
					CreateTable(dcc);
				}
			}
			else
			{
				CreateTable(dcc);
			}

			if(blnSaveFileOnServer)
			{
				SaveFileToServer(fi);
			}
			return strReceipt;
		}
		
		public string ImportCSV(SetProperties Properties, bool ImportContact)
		{
			string strReceipt="";
			
			strCsvDirOnServer = Properties.CsvDirOnServer;
			strTableName = Properties.TableName;
			fi = Properties.FileInformation;
			DataSet ds = new DataSet();
			ds = ConnectFile(fi);
			// get a reference to the Parent Table's Columns collection
			DataColumnCollection dcc = ds.Tables[0].Columns;

			// declare a second DataRowCollection and
			// get a reference to it's rows collection
			DataRowCollection drc = ds.Tables[0].Rows;
			if(ImportContact)
			{
				strReceipt = InsertRecords_Contact(dcc, drc);
			}
			else
			{
				strReceipt = InsertRecords_Calendar(dcc, drc);
			}
			
			return strReceipt;
		}

		private DataSet ConnectFile(FileInfo filetable)
		{
			string sql;
			DataSet ds = new DataSet();
			OleDbConnection objConnection = new OleDbConnection(ConnCSV + filetable.DirectoryName.ToString());
			objConnection.Open();

			sql = "select * from [" + filetable.Name.ToString() + "]";

			OleDbDataAdapter ada = new OleDbDataAdapter(sql, objConnection);
 
			ada.Fill(ds);

			objConnection.Close();
			return ds;
		}

		private int TableExists(string ToFind)
		{
			
			OpenConnection();

			// get the names of all the user tables in the db
			string sql = "select name from MSysObjects ";
			sql = sql + " where name = ?";
			int tableFound = 0;

			cmd = new OleDbCommand(sql,conn);
			cmd.Parameters.AddWithValue("@name", ToFind ?? "");

			try
			{
				OleDbDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				while(dr.Read())
				{
					tableFound++;
				}
				dr.Close();
			}
			catch
			{}
			finally
			{CloseConnection();}	
            
			return tableFound;
		}

		private void DropTable(string tableToDrop)
		{
			OpenConnection();
			string sql = "DROP TABLE " + tableToDrop;
			cmd = new OleDbCommand(sql,conn);
			try
			{
				cmd.ExecuteNonQuery();
			}		
			catch
			{}
			finally
			{CloseConnection();}	
		}

		private void CreateTable(DataColumnCollection tableColumns)
		{
			OpenConnection();

			// start building our sql statement to create the table
			string sql = "CREATE TABLE " + strTableName + " (";
			foreach(DataColumn dc in tableColumns)
			{
				// add in the column name in []
				// add a column type of varchar for now since we only have text files and it simplifies things a lot
				// add any additional information for the column
				sql = sql + BracketName(dc.ColumnName.ToString()) + " varchar(255), ";
			}
			// remove the comma and the space from the end of the string
			sql = sql.Substring(0,sql.Length-2);
			sql = sql + ")";

			cmd = new OleDbCommand(sql,conn);

			try
			{
				cmd.ExecuteNonQuery();
			} 
			catch
			{}
			finally
			{
				CloseConnection();
			}
		}

		private string InsertRecords_Calendar(DataColumnCollection tableColumns, DataRowCollection tableRows)
		{
			string strReceipt = "";
			int i =0;
			OpenConnection();
			try
			{
				// start a loop to go through all the rows in the Parent Table
				foreach(DataRow dr in tableRows)
				{
					// start out our SQL statement to insert data into the table
					// add the beginning
					string sql = "INSERT INTO " + strTableName + "(";
					string strTemp = "VALUES (";
					ArrayList numericValues = new ArrayList();

					// add each column name to the SQL statement
					int j = 0;
					foreach(DataColumn dc in tableColumns)
					{
						if(dc.ColumnName != "ID")
						{
							// wrap the column name in a [ ] incase the name is odd (ex. has a space in it)
							// add the column name to the SQL statement
							if(j <  tableColumns.Count -1)
							{
								sql = sql + BracketName(dc.ColumnName.ToString()) + ",";
							}
							else
							{
								sql = sql + BracketName(dc.ColumnName.ToString()) + ") ";
							}

							// check if we need a ' or a single quote around the value (is it a numeric or a string?)
							if(IsTypeOfColNumberic_Calender(dc.ColumnName))
							{
								numericValues.Add(dr[dc.ColumnName]);
								if(j <  tableColumns.Count -1)
								{
									strTemp = strTemp + "?,";
								}
								else
								{
									strTemp = strTemp + "?) ";
								}
							}
							else
							{
								if(j <  tableColumns.Count -1)
								{
									strTemp = strTemp + "'" + dr[dc.ColumnName].ToString().Replace("'","''") + "',";
								}
								else
								{
									strTemp = strTemp + "'" + dr[dc.ColumnName].ToString().Replace("'","''") + "') ";	
								}
							}
						}

						j++;
					}

					sql = sql + strTemp;

					OleDbCommand insertCmd = new OleDbCommand(sql,conn);
					foreach(object numericValue in numericValues)
					{
						insertCmd.Parameters.AddWithValue("?", numericValue);
					}
					i += insertCmd.ExecuteNonQuery();
					insertCmd.Parameters.Clear();

					insertCmd.CommandText = "SELECT @@IDENTITY";
					object asignedId=insertCmd.ExecuteScalar();

					if(asignedId!=null)
					{
						insertCmd.CommandText = "UPDATE "+ strTableName +" SET ID2=ID WHERE ID="+asignedId.ToString()+"" ;
						insertCmd.ExecuteNonQuery();
						int nGroupSelected=int.Parse(dr["TypeOfData"].ToString());
						switch(nGroupSelected)
						{
								//for appointments
							case 4:				
								insertCmd.CommandText = "INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES (4,"+asignedId.ToString()+")";
								break;
								//for calls
							case 0:				
								insertCmd.CommandText = "INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES (3,"+asignedId.ToString()+")";
								break;
								//for tasks
							case 2:				
								insertCmd.CommandText = "INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES (6,"+asignedId.ToString()+")";
								break;
								//for memos
							case 1:				
								insertCmd.CommandText = "INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES (7,"+asignedId.ToString()+")";
								break;

						}

						
						insertCmd.ExecuteNonQuery();
					}
                
				}

				strReceipt = "Records Imported Successfully!<br>";
				strReceipt = strReceipt + i.ToString()  + " rows created in table " + strTableName;

			}
			catch (OleDbException e)
			{
				strReceipt = "Error at Record Number: ";
				strReceipt = strReceipt + i.ToString() + "<br>" + "Message: " + e.Message.ToString();
				strReceipt = strReceipt + "<br>Error importing. Please try again";
			}
			finally
			{
				CloseConnection();
			}

			return strReceipt;
		}

		private bool IsTypeOfColNumberic_Calender(string _colName)
		{
			bool result =false;
			switch(_colName)
			{
					// these are the number values
				case "ID":
				case "Status":
				case "Label":
				case "EventType":
				case "AVGroupID":
				case "Priority":
				case "TaskStatus":
				case "TypeOfData":
				case "ID2":
				case "AllDay":
				case "DoneTask":
				case "Deleted":
					result =true;
					break;
				case "Subject":
				case "Description":
				case "StartTime":
				case "EndTime":
				case "Location":
				case "Duration":
				case "DateAdd":
				case "DateModify":
				case "RepeatString":
				case "RecurrenceInfo":
				case "ReminderInfo":
				case "Memo":
					result =false;break;
			}
			return result;
		}



		private string InsertRecords_Contact(DataColumnCollection tableColumns, DataRowCollection tableRows)
		{
			string strReceipt = "";
			int i =0;

			OpenConnection();

			try
			{
				// start a loop to go through all the rows in the Parent Table
				foreach(DataRow dr in tableRows)
				{
					// start out our SQL statement to insert data into the table
					// add the beginning
					string sql = "INSERT INTO " + strTableName + "(";
					string strValues = "VALUES (";

					// add each column name to the SQL statement
					int j = 0;
					foreach(DataColumn dc in tableColumns)
					{
						if(dc.ColumnName != "ContactID" && dc.ColumnName != "Picture")
						{
							// wrap the column name in a [ ] incase the name is odd (ex. has a space in it)
							// add the column name to the SQL statement
							if(j <  tableColumns.Count -2)
							{
								sql = sql + BracketName(dc.ColumnName.ToString()) + ",";
							}
							else
							{
								sql = sql + BracketName(dc.ColumnName.ToString()) + ") ";
							}

							if(j <  tableColumns.Count -2)
							{
								strValues = strValues + "'" + dr[dc.ColumnName].ToString().Replace("'","''") + "',";
							}
							else
							{
								strValues = strValues + "'" + dr[dc.ColumnName].ToString().Replace("'","''") + "') ";	
							}
						}

						j++;
					}

					sql = sql + strValues;

					OleDbCommand insertCmd = new OleDbCommand(sql,conn);
					i += insertCmd.ExecuteNonQuery();
					insertCmd.CommandText = "SELECT @@IDENTITY";
					object asignedId=insertCmd.ExecuteScalar();

					if(asignedId!=null)
					{
						insertCmd.CommandText = "INSERT INTO ContactGroupRelation ( ContactGroupID, ContactID ) VALUES ( 1," + asignedId.ToString() +")" ;
						insertCmd.ExecuteNonQuery();
					}
                
				}

				strReceipt = "Records Imported Successfully!<br>";
				strReceipt = strReceipt + i.ToString()  + " rows created in table " + strTableName;

			}
			catch (OleDbException e)
			{
				strReceipt = "Error at Record Number: ";
				strReceipt = strReceipt + i.ToString() + "<br>" + "Message: " + e.Message.ToString();
				strReceipt = strReceipt + "<br>Error importing. Please try again";
			}
			finally
			{
				CloseConnection();
			}

			return strReceipt;
		}

		private static string BracketName(string name)
		{
			if (name.IndexOf(']') >= 0)
			{
				throw new ArgumentException("Invalid name: " + name);
			}
			return "[" + name + "]";
		}

		private void OpenConnection()
		{
			conn = new OleDbConnection(ConnMSA);
			if (conn.State != ConnectionState.Open)
			{
				conn.Open();
			}
		}

		private void CloseConnection()
		{
			if (conn != null)
			{
				conn.Close();
				conn = null;
			}
		}

		private string SaveFileToServer(FileInfo filetable)
		{
			string _filename;
			string dirPath = "";

			//Get Physical Path of CSV
			dirPath = HttpContext.Current.Server.MapPath(strCsvDirOnServer);

			//Create Directory in physical path of CSV if does not exist
			if(!Directory.Exists(dirPath))
			{
				Directory.CreateDirectory(dirPath);
			}
			_filename = dirPath + "/"+ filetable.Name.ToString();
				
			//Save the Copied Csv Into the Directory
			filetable.CopyTo(_filename,true);
			return _filename;
		}

		public string GenerateCSVFile(SetProperties Properties,string strPath)
		{
			strExportCSV = Properties.ExportCSVasName;
			strExportTable = Properties.ExportTableName;
			strExportCSVDir = System.IO.Path.GetDirectoryName(strPath);
			
			string strReceipt="";
			DataSet ds = new DataSet();
			ds = ConnectAccessTable(strExportTable);

			// get a reference to the Parent Table's Columns collection
			DataColumnCollection dcc = ds.Tables[0].Columns;

			// get a reference to it's rows collection
			DataRowCollection drc = ds.Tables[0].Rows;
			if(!File.Exists(strPath))
			{
				strPath=CreateCSVOrTextFile();
			}
			strReceipt = WriteImExportedFile(strPath, dcc, drc);
			return strReceipt;
		}
		public DataSet ConnectAccessTable(string filetable)
		{
			DataSet ds = new DataSet();
			try
			{
				OpenConnection();
				string sql = "Select * from " + BracketName(filetable); 
				OleDbDataAdapter ada = new OleDbDataAdapter(sql, conn);
 
				ada.Fill(ds);
			}
			finally
			{CloseConnection();}	
			return ds;
		}

		private string CreateCSVOrTextFile()
		{
			string strPath = strExportCSVDir + "/" + strExportCSV;
			if (strExportAsCsvOrText.ToUpper() == "T")
			{
				strPath = strExportCSVDir + "/" + strExportCSV;
			}
			System.IO.FileStream thefile = new System.IO.FileStream(strPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
			thefile.Close();
			return strPath;
		}

		private string WriteImExportedFile(string strPath, DataColumnCollection tableColumns, DataRowCollection tableRows)
		{
			string strReceipt = "";
			StreamWriter swCSVFile = new StreamWriter(strPath);

			int i =0;
			string strCreateColumns = "";
			try
			{
				// write the header line with each column name
				int j = 0;
				foreach(DataColumn dc in tableColumns)
				{
					if(j <  tableColumns.Count -1)
					{
						strCreateColumns = strCreateColumns + "\""+ dc.ColumnName.ToString() + "\",";
					}
					else
					{
						strCreateColumns = strCreateColumns + "\"" + dc.ColumnName.ToString() + "\"";
					}
					j++;
				}

				swCSVFile.WriteLine(strCreateColumns);

				// start a loop to go through all the rows in the Parent Table
				foreach(DataRow dr in tableRows)
				{
					strCreateColumns = "";
					string strValues = "";

					j = 0;

					foreach(DataColumn dc in tableColumns)
					{
						if (dc.ColumnName != "Picture")
						{
							if(j <  tableColumns.Count -1)
							{						
								strValues = strValues + "\"" + dr[dc.ColumnName].ToString().Replace("''","'").Replace("\"","\"\"") + "\",";
							}
							else
							{
								strValues = strValues + "\"" + dr[dc.ColumnName].ToString().Replace("''","'").Replace("\"","\"\"") + "\"";
							}
						}

						j++;
					}

					strCreateColumns = strCreateColumns + strValues;
					swCSVFile.WriteLine(strCreateColumns);

					i +=1;
                
				}
				
				strReceipt = "Records Exported Successfully!<br>";
				strReceipt = strReceipt + i.ToString()  + " rows created in CSV file ";
				strReceipt = strReceipt + "<a target=_blank href='" + strPath + "'>" + strPath + "</a>";
				swCSVFile.Close();
			}
			catch (OleDbException e)
			{
				strReceipt = "Error at Record Number: ";
				strReceipt = strReceipt + i.ToString() + "<br>" + "Message: " + e.Message.ToString() + "<br>";
				strReceipt = strReceipt + "Error importing. Please try again";
			}
			finally
			{
				swCSVFile.Close();
			}

			return strReceipt;
		}

		
			
	}
}
