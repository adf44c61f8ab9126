/*
 * Moves whole tables between the OleDb database and XML files that carry their own schema. Export
 * opens a private connection from the configured connection string, fills a DataSet with every row
 * of the named table, closes the connection, makes sure the target file exists and writes the data
 * with its schema. Import reads an XML file into a DataSet named after the table. Contacts are
 * saved one by one through Contact and ContactGroupRelation objects and linked to group 1.
 * Appointments go through the caller's adapter, whose RowUpdated handler adds an AppointmentGroup
 * row for each inserted appointment.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using System.Runtime.Remoting;


namespace IxroRix.PIM.Common.ImportExport{
	/// <summary>
	/// Summary description for CslXML.
	/// </summary>
	public class CslXML {

		/// <summary>
		/// Shared by export, contact import and the RowUpdated handler: OpenConnection replaces it,
		/// CloseConnection closes and nulls it, and ImportXMLFile overwrites it with the adapter's
		/// insert connection.
		/// </summary>
		protected OleDbConnection conn = null;
		protected OleDbCommand cmd = null;

		/// <summary>
		/// Read once in the constructor; export opens its own connection with it, and the calendar
		/// import's ID2 update runs through it.
		/// </summary>
		private string ConnMSA=String.Empty;


		private string strExportXML=String.Empty;
		private string strExportTable=String.Empty;

		public CslXML(){
			GetConfigSettings();

		}

		// Reads the standard connection strings from the App.Config file
		private void GetConfigSettings(){
			ConnMSA = ConnectionString.GetConnectionString();
		}//private void GetConfigSettings()


		/// <summary>
		/// Creates XML file from selected table and folder.
		/// </summary>
		public  bool GenerateXMLFile(SetProperties Properties,string strPath){
			// The table is read while the connection is open, and the connection is released
			// before any file work starts. The method returns false only when creating or writing
			// the file throws.
			strExportXML = Properties.ExportCSVasName;
			
			strExportTable = Properties.ExportTableName;
			
			DataSet dtst;
			try
			{
				OpenConnection();

				// Every row and column of the table is read, and the table name also names the
				// DataTable, so the XML elements carry the table's name.
				dtst=DBManipulate.GetDataSet("SELECT * FROM "+strExportTable,strExportTable,conn);
			}
			finally
			{
				CloseConnection() ;
			}

			try
			{
				// Creates an empty file only when none exists; the path comes back unchanged and
				// WriteXml then overwrites the file.
				strPath=CreateCSVOrTextFile(strPath);
				
				// WriteSchema embeds the column definitions so ReadXml in ImportXMLFile can
				// rebuild typed columns from the same file.
				dtst.WriteXml(strPath,XmlWriteMode.WriteSchema);
			}
			catch
			{
				return false;
			}
			return true;

		}


		/// <summary>
		/// Reads XML file using DataSet.
		/// </summary>
		/// <param name="strPath">Path to XML file.</param>
		/// <returns>True if success.</returns>
	public bool ImportXMLFile(string strPath,OleDbDataAdapter _da,string _strTableName,bool ImportContact){

			
			// The importers look up the table by _strTableName, so the XML must contain a table
			// with exactly that name.
			DataSet dtst=new DataSet(_strTableName);
			FileStream fsReadXml = null;
			try
			{
			// Both the handler and ImportContact2DB use conn, so it must point at the adapter's
			// connection before Update or the contact loop runs.
			conn=_da.InsertCommand.Connection;
			fsReadXml = new FileStream(strPath, FileMode.Open);
			// ReadXml loads the rows in the Added state, which is why Update sends an INSERT for
			// each of them.
			dtst.ReadXml(fsReadXml);

			if (!ImportContact)
			{
				// Hooked only for appointments, so every row the adapter inserts also gets its
				// AppointmentGroup relation from the handler. It is hooked once the file
				// has been read, so a file that cannot be read leaves the adapter as it was.
				_da.RowUpdated+=new OleDbRowUpdatedEventHandler(_dataAdapterCalendar_RowUpdated);
			}
			
			if (ImportContact)
			{
				ImportContact2DB(dtst,_strTableName);
			}
			else
			{
				// Runs one INSERT per row through the adapter's InsertCommand, and each success
				// fires the RowUpdated handler.
				_da.Update(dtst);
			 
				
				// After the inserts, copies ID into ID2 for every appointment where they differ,
				// over a separate connection built from ConnMSA.
				DBManipulate.ExecuteQuery("UPDATE CalendarAppointment SET ID2=ID WHERE ID2<>ID",ConnMSA);
				
			 
			}
            
           
			}
			finally
			{
				if (fsReadXml!=null)
					fsReadXml.Close();
				if (!ImportContact)
				{
					// Unhooked so that a later Update on the same adapter does not add relations
					// again. A new delegate removes the earlier one because delegates to the same
					// method and target compare equal.
					_da.RowUpdated-=new OleDbRowUpdatedEventHandler(_dataAdapterCalendar_RowUpdated);
				}
			}

			// Returns true whenever it is reached; exceptions from opening or reading the file or
			// from Update go to the caller.
			return true;

		} // public bool ImportXMLFile(string strPath)


		// Import from XML file to Contact Table
		private void ImportContact2DB(DataSet dsContact,string _strTableName)
		{
		
		
			// Each row becomes a new Contact that is saved on its own and then linked to group 1.
			// The first failing row ends the loop and its error goes on to the caller, so rows before
			// it stay saved and later rows are not imported.
			try
			{
				foreach(DataRow dr in dsContact.Tables[_strTableName].Rows)
				{
					IxroRix.PIM.DataAccessLayer.Contact con=new IxroRix.PIM.DataAccessLayer.Contact() ;
					
					// The connection string comes from conn, which ImportXMLFile set from the
					// adapter.
					con.ConnectionString =conn.ConnectionString;
					con.AddNew();
					
					con.AOL=dr["AOL"].ToString();
					con.Birthday=dr["Birthday"].ToString();
					con.BusinessAddress=dr["BusinessAddress"].ToString();
					con.BusinessCity=dr["BusinessCity"].ToString();
					con.BusinessCountry=dr["BusinessCountry"].ToString();
					con.BusinessFax1=dr["BusinessFax1"].ToString();
					con.BusinessPhone1=dr["BusinessPhone1"].ToString();
					con.BusinessPhone2=dr["BusinessPhone2"].ToString();
					con.BusinessState=dr["BusinessState"].ToString();
					con.BusinessZip=dr["BusinessZip"].ToString();
					con.Company=dr["Company"].ToString();
					
					// Empty date values leave the property unset, because DateTime.Parse throws on
					// an empty string.
					if (dr["DateCreate"].ToString().Length >0)
						con.DateCreate=DateTime.Parse(dr["DateCreate"].ToString());
				
					if (dr["DateModify"].ToString().Length >0)
						con.DateModify=DateTime.Parse(dr["DateModify"].ToString());
					con.Department=dr["Department"].ToString();
					con.Description=dr["Description"].ToString();
					con.Email1=dr["Email1"].ToString();
					con.Email2=dr["Email2"].ToString();
					con.FirstName=dr["FirstName"].ToString();
					con.Ftp=dr["Ftp"].ToString();
					con.HomeAddress=dr["HomeAddress"].ToString();
					con.HomeCity=dr["HomeCity"].ToString();
					con.HomeCountry=dr["HomeCountry"].ToString();
					con.HomeFax=dr["HomeFax"].ToString();
					con.HomePhone2=dr["HomePhone2"].ToString();
					con.HomeState=dr["HomeState"].ToString();
					con.HomeZip=dr["HomeZip"].ToString();
					con.Homphone1=dr["Homphone1"].ToString();
					con.ICQ=dr["ICQ"].ToString();
					con.Keywords=dr["Keywords"].ToString();
					con.LastName=dr["LastName"].ToString();
					con.MiddleName=dr["MiddleName"].ToString();
					con.Mobile=dr["Mobile"].ToString();
					con.Msn=dr["Msn"].ToString();
					con.NickName=dr["NickName"].ToString();
					con.Notes=dr["Notes"].ToString();
					con.Pager=dr["Pager"].ToString();
					
					// Picture is carried in the XML as Base64 text, which ReadXml turns back into
					// bytes where the file's schema says so; an empty value leaves Picture unset.
					if (dr["Picture"] is byte[])
						con.Picture=(byte[])dr["Picture"];
					else if (dr["Picture"].ToString().Length!=0)
						con.Picture=Convert.FromBase64String(dr["Picture"].ToString());

					con.Position_Ps=dr["Position_Ps"].ToString();
					con.SuffixName=dr["SuffixName"].ToString();
					con.Title=dr["Title"].ToString();
					con.Website1=dr["Website1"].ToString();
					con.Website2=dr["Website2"].ToString();
					con.Yahoo=dr["Yahoo"].ToString();
					
					con.Save();

					//	GroupID By Default to Save in GroupContact=1
					//	Record was not export for Default Master group Contact(never delete this group)	
					int LastID=con.ContactID;

					// ContactID is read after Save, so the relation gets the key of the record
					// that was just stored.
					IxroRix.PIM.DataAccessLayer.ContactGroupRelation conrelation=new IxroRix.PIM.DataAccessLayer.ContactGroupRelation() ;
					
					conrelation.ConnectionString =conn.ConnectionString;
					conrelation.AddNew();

					conrelation.ContactGroupID=1;
					conrelation.ContactID=LastID;

					conrelation.Save() ;

					
				}//foreach(DataRow dr in dsContact.Tables[_strTableName].Rows)

			}
			catch (Exception)
			{
				throw;

			}	

		}//private void ImportContact2DB(DataSet dsContact)


		// Import from XML file to Calenadar Table
		private void ImportCalendar2DB(DataSet dsCalendar,string _strTableName,OleDbDataAdapter _da)
		{
		
			// Copies each source row column by column into a typed CalendarAppointment row and
			// sends it through the adapter one at a time. AcceptChanges after each Update marks
			// the row as Unchanged, so the next Update sends only the newly added row. A failure
			// ends the loop and keeps the rows already written.
			try
			{
				CalendarData calDataSet=new CalendarData();

				foreach(DataRow dr in dsCalendar.Tables[_strTableName].Rows)
				{
					DataRow dr2=calDataSet.CalendarAppointment.NewCalendarAppointmentRow() ;
					
					dr2["Status"]=dr["Status"];
					dr2["Subject"]=dr["Subject"];
					dr2["Description"]=dr["Description"];
					dr2["Label"]=dr["Label"];
					dr2["StartTime"]=dr["StartTime"];
					dr2["EndTime"]=dr["EndTime"];
					dr2["Location"]=dr["Location"];
					dr2["AllDay"]=dr["AllDay"];
					dr2["Duration"]=dr["Duration"];
					dr2["EventType"]=dr["EventType"];
					
					dr2["DateAdd"]=dr["DateAdd"];
					
					dr2["DateModify"]=dr["DateModify"];
					dr2["RepeatString"]=dr["RepeatString"];

					dr2["AVGroupID"]=dr["AVGroupID"];
					dr2["Priority"]=dr["Priority"];
					dr2["DoneTask"]=dr["DoneTask"];
					dr2["TaskStatus"]=dr["TaskStatus"];
					dr2["TypeOfData"]=dr["TypeOfData"];

					dr2["RecurrenceInfo"]=dr["RecurrenceInfo"];
					dr2["ReminderInfo"]=dr["ReminderInfo"];
					dr2["Deleted"]=dr["Deleted"];
					dr2["Memo"]=dr["Memo"];
					
					calDataSet.CalendarAppointment.Rows.Add(dr2);
					
					_da.Update(calDataSet);//Update каждая запись отдельно
					calDataSet.AcceptChanges();//Update в DataSet
				
				}//foreach(DataRow dr in dsCalendar.Tables[_strTableName].Rows)

			}
			catch (Exception)
			{

			}	

		}//private void ImportCalendar2DB(DataSet dsCalendar,string _strTableName)


	
		// Handle RowUpdated Event and INSERT RELATION 4 Appointment Only!Resolved problem with double inserting records into AppointmentGroup table
		private void _dataAdapterCalendar_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
			{

			// Verify Update all Changes(insert and update) made to the database 
			if (e.RecordsAffected == 0)
				{
					// When no row was affected, the row is marked with an error and skipped, so no
					// relation is added for it.
					e.Row.RowError = "Optimistic Concurrency Violation Encountered";
					e.Status = UpdateStatus.SkipCurrentRow;
					return;
				}

			// Get ID for insert are made to the database + Insert RELATION toAppointmentGroup table
			if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
				{
					int Lastcalendarappointmentid=0;
					// @@IDENTITY is read on the connection that ran the INSERT, so it returns the
					// key that insert generated; this is why conn must be the adapter's
					// connection.
					using(OleDbCommand cmdInsert = new OleDbCommand("SELECT @@IDENTITY",conn)){
						Lastcalendarappointmentid = (int) cmdInsert.ExecuteScalar();
						if (Lastcalendarappointmentid>0)
						{
							// TypeOfData chooses the group: 4 goes to group 4, 0 to 3, 2 to 6 and
							// 1 to 7. For example, an appointment inserted with key 120 and
							// TypeOfData 0 gets the row GroupID 3, CalendarAppointmentID 120.
							int typeofdata=Int32.Parse(e.Row["TypeOfData"].ToString());

							switch (typeofdata)
							{
								case 4 :
									cmdInsert.CommandText="INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES ("+4+","+Lastcalendarappointmentid+")";
									break;
								case 0 :
									cmdInsert.CommandText="INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES ("+3+","+Lastcalendarappointmentid+")";
									break;
								case 2 :
									cmdInsert.CommandText="INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES ("+6+","+Lastcalendarappointmentid+")";
									
									break;
								case 1 :
									cmdInsert.CommandText="INSERT INTO AppointmentGroup (GroupID,CalendarAppointmentID) VALUES ("+7+","+Lastcalendarappointmentid+")";
									break;
							}//switch (typeofdata)

							cmdInsert.ExecuteNonQuery();

							
						}//	if (Lastcalendarappointmentid>0)
					}	//using(OleDbCommand cmdInsert = new OleDbCommand("SELECT @@IDENTITY",conn)){

				}//	if ((e.Status == UpdateStatus.Continue) && (e.StatementType == StatementType.Insert))
			}//	private void _dataAdapterCalendar_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)

		// Handle RowUpdated Event for Contact
		private void _dataAdapterContact_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{

		}

		// Open DB Connection
		private void OpenConnection()
		{
		
			// Always creates a new connection, replacing whatever conn held before.
			conn = new OleDbConnection(ConnMSA);
			
			if (conn.State != ConnectionState.Open)
                conn.Open();
			
		}//private void OpenConnection(string ConnMSA)

		// Close DB Connection
		private void CloseConnection()
		{
			// Setting conn to null after closing makes a second call do nothing.
			if (conn!=null)
			{
				conn.Close();
				conn=null;
			}

		}//private void CloseConnection()

		// Checks for Existent of the file (if not exist creates)
		// and Returns the path.
		private string CreateCSVOrTextFile(string strPath)
	{
		
		if (!System.IO.File.Exists(strPath))
			{
				// FileMode.Create makes an empty file, and the stream is closed at once so that
				// WriteXml can open the path afterwards.
				FileStream fs = new FileStream(strPath,FileMode.Create,FileAccess.ReadWrite);
				
				fs.Close();
			}
			return strPath;
	}

	}//public class CslXML

}// namespace IxroRix.PIM.Common.ImportExport
