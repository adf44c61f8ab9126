/*
 * The import and export part of the main window. File > Export writes the contacts or the calendar items
 * to an XML file (with its schema) or to a CSV file; File > Import reads them back from such a file,
 * picked in a file dialog: imported contacts join the group of all contacts, imported calendar items
 * get their ID2 and the default group of their kind. Calendar items read from XML go through the
 * calendar pane's adapter. After an import the panes load the data again.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxroRix.PIM.Common;
using IxroRix.PIM.Common.ImportExport;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		private const string TABLE_CONTACT = "Contact";
		private const string TABLE_CALENDAR = "CalendarAppointment";

		private MenuItem menuImport;
		private MenuItem menuExport;

		partial void InitImportExport()
		{
			menuImport = new MenuItem("&Import", new MenuItem[] {
				new MenuItem("&Contacts from XML...", delegate(object sender, EventArgs e) { ImportTable(TABLE_CONTACT, true); }),
				new MenuItem("Contacts from &CSV...", delegate(object sender, EventArgs e) { ImportTable(TABLE_CONTACT, false); }),
				new MenuItem("Calendar Items from &XML...", delegate(object sender, EventArgs e) { ImportTable(TABLE_CALENDAR, true); }),
				new MenuItem("Calendar Items from C&SV...", delegate(object sender, EventArgs e) { ImportTable(TABLE_CALENDAR, false); })});
			menuExport = new MenuItem("&Export", new MenuItem[] {
				new MenuItem("&Contacts to XML...", delegate(object sender, EventArgs e) { ExportTable(TABLE_CONTACT, true); }),
				new MenuItem("Contacts to &CSV...", delegate(object sender, EventArgs e) { ExportTable(TABLE_CONTACT, false); }),
				new MenuItem("Calendar Items to &XML...", delegate(object sender, EventArgs e) { ExportTable(TABLE_CALENDAR, true); }),
				new MenuItem("Calendar Items to C&SV...", delegate(object sender, EventArgs e) { ExportTable(TABLE_CALENDAR, false); })});
			menuFile.MenuItems.Add(menuFileSep.Index, menuImport);
			menuFile.MenuItems.Add(menuFileSep.Index, menuExport);
		}

		#region Export
		/// <summary>
		/// Writes the whole table to the XML or CSV file that the user names.
		/// </summary>
		private void ExportTable(string strTableName, bool bXML)
		{
			string strPath;
			using (SaveFileDialog dlgSave = new SaveFileDialog())
			{
				dlgSave.Filter = bXML ? "XML Files (*.xml)|*.xml" : "CSV Files (*.csv)|*.csv";
				dlgSave.FileName = strTableName + (bXML ? ".xml" : ".csv");
				if (dlgSave.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				strPath = dlgSave.FileName;
			}
			SetProperties properties = new SetProperties();
			properties.ExportTableName = strTableName;
			properties.ExportCSVasName = Path.GetFileName(strPath);
			string strReceipt;
			Cursor = Cursors.WaitCursor;
			try
			{
				if (bXML)
				{
					strReceipt = new CslXML().GenerateXMLFile(properties, strPath) ? "Records Exported Successfully!<br>" + strPath : "Error exporting to " + strPath;
				}
				else
				{
					strReceipt = new ClsMSACSV().GenerateCSVFile(properties, strPath);
				}
			}
			catch (Exception ex)
			{
				strReceipt = ex.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			ShowReceipt(strReceipt);
		}
		#endregion

		#region Import
		/// <summary>
		/// Adds the rows of the XML or CSV file that the user picks to the table, then loads the panes again.
		/// </summary>
		private void ImportTable(string strTableName, bool bXML)
		{
			string strPath;
			using (OpenFileDialog dlgOpen = new OpenFileDialog())
			{
				dlgOpen.Filter = bXML ? "XML Files (*.xml)|*.xml" : "CSV Files (*.csv)|*.csv";
				if (dlgOpen.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				strPath = dlgOpen.FileName;
			}
			bool bContact = strTableName == TABLE_CONTACT;
			string strReceipt;
			Cursor = Cursors.WaitCursor;
			try
			{
				if (bXML)
				{
					new CslXML().ImportXMLFile(strPath, bContact ? GetContactAdapter() : m_calendar.ImportAdapter, strTableName, bContact);
					strReceipt = "Records Imported Successfully!<br>" + strPath;
				}
				else
				{
					SetProperties properties = new SetProperties();
					properties.TableName = strTableName;
					properties.FileInformation = new FileInfo(strPath);
					strReceipt = new ClsMSACSV().ImportCSV(properties, bContact);
				}
			}
			catch (Exception ex)
			{
				strReceipt = ex.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			RefreshImportedData(bContact);
			ShowReceipt(strReceipt);
		}

		/// <summary>
		/// The panes read the database again: the contacts pane, or the calendar's shared dataset with the
		/// calendar list and the views.
		/// </summary>
		private void RefreshImportedData(bool bContact)
		{
			if (bContact)
			{
				if (m_activeModule == m_contact)
				{
					m_contact.LoadGirdByTreeNodeID();
				}
				return;
			}
			m_calendar.RefreshImportedData();
			m_calendarViewObj.RefreshData();
		}

		/// <summary>
		/// The adapter that contacts are imported with: they are saved through the data-access classes on
		/// the connection of its insert command, the program's database.
		/// </summary>
		internal static OleDbDataAdapter GetContactAdapter()
		{
			OleDbDataAdapter daContact = new OleDbDataAdapter();
			daContact.InsertCommand = new OleDbCommand(String.Empty, new OleDbConnection(ConnectionString.GetConnectionString()));
			return daContact;
		}
		#endregion

		/// <summary>
		/// Shows the receipt that the import or export gives back, as text.
		/// </summary>
		private void ShowReceipt(string strReceipt)
		{
			MessageBox.Show(this, Regex.Replace(strReceipt.Replace("<br>", Environment.NewLine), "<[^>]*>", String.Empty), "Import / Export");
		}
	}
}
