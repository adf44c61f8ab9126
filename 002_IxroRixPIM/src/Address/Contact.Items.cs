/*
 * Loads, adds, edits and deletes contacts and shows the chosen contact's details in the side
 * panel. LoadGirdByTreeNodeID picks a query by m_nGroupID, binds dsContact's first table to
 * dgContact with adding and deleting blocked, then selects and shows the first row. Add and edit
 * go through the data-access objects and ContactForm, save, rebuild the contact's group links with
 * UpdateGroup and reload the grid. Deleting changes the database first (soft delete outside the
 * recycle bin, hard delete inside it) and then drops the selected rows from the grid from the
 * highest index down. Mouse handlers share MouseDownPoint, saved on MouseDown and read by Click
 * and DoubleClick.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Runtime.Serialization.Formatters.Soap;

using IxroRix.PIM.Common;
using IxroRix.PIM.Calendar;
using IxroRix.PIM.DataAccessLayer;

namespace IxroRix.PIM.Address
{
	public partial class Contact : System.Windows.Forms.UserControl
	{
		/// <summary>Set ConnectionString for all object in this class.</summary>
		public void SetConnectionObject()
		{
			// The grid queries and the recycle-bin SQL use oleDbConnection's string, so this must
			// run before LoadGirdByTreeNodeID.
			this.oleDbConnection.ConnectionString = IxroRix.PIM.Common.ConnectionString.GetConnectionString();
		}

		private void FillData()
		{
			// BeginLoadData turns off notifications, index upkeep and constraints while filling;
			// EndLoadData turns them back on and checks the constraints.
			this._dsContactAll.Contact.BeginLoadData();
			PIMUtils.FillData(this.daContact, this._dsContactAll);
			this._dsContactAll.Contact.EndLoadData();

			this._dsContactAll.ContactGroup.BeginLoadData();
			// These fill _dsContactAll, a data set apart from the dsContact the grid shows.
			PIMUtils.FillData(  this.daContactRelation, this._dsContactAll);
			this._dsContactAll.ContactGroup.EndLoadData();
		}

		public void AddNewContactForm()
		{           
			string connectionString = IxroRix.PIM.Common.ConnectionString.GetConnectionString();

			IxroRix.PIM.DataAccessLayer.Contact dalContact = new IxroRix.PIM.DataAccessLayer.Contact();
			dalContact.ConnectionString = connectionString;
			// AddNew starts an empty record in the data-access object, which the form then fills.
			dalContact.AddNew();

			IxroRix.PIM.DataAccessLayer.ContactGroup dalContactGroup = new IxroRix.PIM.DataAccessLayer.ContactGroup();
			dalContactGroup.ConnectionString = connectionString;
			// All groups are loaded so the form can offer them as choices.
			dalContactGroup.LoadAll();

			using ( ContactForm contactForm = new ContactForm(dalContact, dalContactGroup) )
			{
				System.Windows.Forms.DialogResult res = contactForm.ShowDialog();
				// ListCheckedGroup is read before disposing; UpdateGroup expects it as integer
				// group ids joined by commas.
				string strListCheckedGroup = contactForm.ListCheckedGroup;
				contactForm.Dispose();
				Application.DoEvents();
				
				if (res == DialogResult.OK)
				{
					dalContact.DateCreate = DateTime.Now;
					dalContact.DateModify = DateTime.Now;
					dalContact.Save();

					IxroRix.PIM.DataAccessLayer.ContactGroupRelation dalContactGroupRelation = new IxroRix.PIM.DataAccessLayer.ContactGroupRelation();
					dalContactGroupRelation.ConnectionString = connectionString;
					// UpdateGroup is given the ContactID the object holds after Save.
					UpdateGroup(dalContact.ContactID, strListCheckedGroup, connectionString);
					// The reload shows the new contact if it belongs to the group being viewed.
					LoadGirdByTreeNodeID();
				}
			}
		}

		public void EditContactForm(int nRow)
		{           
			// Column 0 of the grid must hold ContactID; the row is looked up in dsContact by that
			// id.
			DataRow drRow = SetDataFromDataGridToDataRowWhenDoubleClick(nRow);
			int nContactID = int.Parse(drRow["ContactID"].ToString());

			string connectionString = IxroRix.PIM.Common.ConnectionString.GetConnectionString();

			IxroRix.PIM.DataAccessLayer.Contact dalContact = new IxroRix.PIM.DataAccessLayer.Contact();	
			dalContact.ConnectionString = connectionString;
			// The record is reloaded from the database, so the form starts from the stored values,
			// not the grid's copy.
			dalContact.LoadByPrimaryKey(nContactID);

			IxroRix.PIM.DataAccessLayer.ContactGroup dalContactGroup = new IxroRix.PIM.DataAccessLayer.ContactGroup();
			dalContactGroup.ConnectionString = connectionString;
			dalContactGroup.LoadAll();

			using ( ContactForm contactForm = new ContactForm(dalContact, dalContactGroup) )
			{
				contactForm.IsEdit = true;
				System.Windows.Forms.DialogResult res = contactForm.ShowDialog();
				string strListCheckedGroup = contactForm.ListCheckedGroup;
				contactForm.Dispose();
				Application.DoEvents();

				if (res == DialogResult.OK)
				{
					// Only DateModify is touched on edit; DateCreate keeps its stored value.
					dalContact.DateModify = DateTime.Now;
					dalContact.Save();
					UpdateGroup(dalContact.ContactID, strListCheckedGroup, connectionString);
					LoadGirdByTreeNodeID();
				}
			}
		}

		private DataRow SetDataFromDataGridToDataRowWhenDoubleClick(int nRow)
		{
			// For a grid row whose column 0 holds 17, the filter is "ContactID =17"; with no match
			// Rows[0] throws IndexOutOfRangeException.
			DataRow[] Rows = this.dsContact.Tables[0].Select("ContactID ="+this.dgContact[nRow, 0].ToString());
			return Rows[0];
		}

		public void DeleteExitsContactGroup(int nContactID, string _connectionString)
		{
			// Removes every group link of the contact; UpdateGroup then writes them all again.
			string strSQL = "DELETE * FROM ContactGroupRelation WHERE ContactID = " + nContactID.ToString();
			DBManipulate.ExecuteQuery(strSQL, _connectionString);
		}

		/// <summary>
		/// The links are rebuilt from scratch: the current group is written first, even with an
		/// empty list, and each checked id other than the current group follows. With m_nGroupID 4
		/// and list "3,4,7", the links written are 4, 3 and 7.
		/// </summary>
		public void UpdateGroup(int nContactID, string strListCheckedGroup, string _connectionString)
		{
			DeleteExitsContactGroup(nContactID, _connectionString);
			IxroRix.PIM.DataAccessLayer.ContactGroupRelation dalContactGroupRelation = new IxroRix.PIM.DataAccessLayer.ContactGroupRelation();
			dalContactGroupRelation.ConnectionString = _connectionString;
			dalContactGroupRelation.AddNew();
			dalContactGroupRelation.ContactID = nContactID;
			dalContactGroupRelation.ContactGroupID = this.m_nGroupID;
			dalContactGroupRelation.Save();
		
			if (strListCheckedGroup == string.Empty) return;

			// Every entry must parse as an integer: a blank entry, as in "3,", makes int.Parse
			// throw after some links are already saved.
			string[] arrTempList = strListCheckedGroup.Split(char.Parse(","));
			for (int i = arrTempList.GetLowerBound(0); i<=arrTempList.GetUpperBound(0); i++ )
			{
				if (int.Parse(arrTempList[i]) != m_nGroupID)
				{
					dalContactGroupRelation.AddNew();
					dalContactGroupRelation.ContactID = nContactID;
					dalContactGroupRelation.ContactGroupID = int.Parse(arrTempList[i]);
					dalContactGroupRelation.Save();
				}
			}
		}

		public void DeleteContactForm()
		{
			// Answering No leaves both the database and the grid untouched.
			if (MessageBox.Show("Deleted selected item(s)?","Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				// The database change reads the selection before any row leaves the grid, since
				// removing rows shifts the indices.
				MoveData2RecycleBin();
				
				ArrayList arrSelectedRow = GetSelectedRowsOnDataGird(this.dgContact);
				// As the loop runs downward, this ends as the lowest selected index, or -1 when
				// nothing was selected.
				int curDeteledRow = -1;
				for (int i = arrSelectedRow.Count-1; i>=0; i--)
				{
					curDeteledRow = int.Parse(arrSelectedRow[i].ToString());
					DeleteCurRowOnGrid(curDeteledRow);
				}
				// With rows 2 and 5 deleted, curDeteledRow is 2, so row 1 is selected and shown;
				// when the lowest was 0, row 0 is shown if rows remain and the panel is hidden
				// otherwise.
				if (curDeteledRow-1>=0)  // select & display info
				{
					dgContact.Select(curDeteledRow-1);
					ShowCurInfo(curDeteledRow-1);
				}
				else
				{
					if (curDeteledRow == 0)
					{
						CurrencyManager myCurrencyManager = (CurrencyManager) this.BindingContext[this.dgContact.DataSource, this.dgContact.DataMember];
						DataView dv = (DataView) myCurrencyManager.List;
						if(dv.Count > 0)
						{
							dgContact.Select(curDeteledRow);
							ShowCurInfo(curDeteledRow);
						}
						else
						{
							this.ResetCurInfo(false);
						}
					}
					else
					{
						// Reached with -1: nothing was selected, so the panel is hidden.
						this.ResetCurInfo(false);
					}
				}
			}
		}

		public void LoadGirdByTreeNodeID()
		{
			// Each reload puts the filter box back at the right corner, whatever ShowFilter had
			// set.
			this._dataGridFilterExtender.FilterBoxPosition = GridExtensions.FilterPosition.RightCorner;		
			this.dsContact.Tables.Clear();

			/// Load Grid
			string strSQL = string.Empty;
			// Group 2 lists deleted contacts, group 1 all contacts not deleted, and any other id
			// the contacts not deleted that are linked to it in ContactGroupRelation.
			if (this.m_nGroupID == 2) /// recycle bin
				strSQL = "SELECT Contact.* FROM Contact WHERE Contact.Deleted = true ";
			else if (this.m_nGroupID == 1) /// All contact
				strSQL = "SELECT Contact.* FROM Contact  WHERE Contact.Deleted = false ";
			else
				strSQL = "SELECT Contact.* FROM Contact  INNER JOIN ( SELECT * FROM ContactGroupRelation WHERE ContactGroupID = " + this.m_nGroupID.ToString() +") As cgr ON Contact.ContactID = cgr.ContactID  WHERE Contact.Deleted = false ";
				
			this.dsContact = DBManipulate.GetDataSet(strSQL, "Contact", this.oleDbConnection);
			// The table style is built only on the first load, so later loads must produce a table
			// with the same name to keep using it.
			if ( ! this.m_isSetDataGridStyle ) // first time set style for dataGrid
			{
				DataGirdManipulate.SetContactGirdStyle(this.dgContact, this.dsContact.Tables[0].TableName, this.m_strDataGridHeaderText, this._imageList);
				this.m_isSetDataGridStyle = true;			
			}
			this.dgContact.DataSource = this.dsContact.Tables[0];
 
			// Prevent adding and deleting rows directly in the grid
			CurrencyManager myCurrencyManager = (CurrencyManager) this.BindingContext[this.dgContact.DataSource, this.dgContact.DataMember];
			DataView dv = (DataView) myCurrencyManager.List;
			dv.AllowNew = false;
			dv.AllowDelete = false;
 
			// The count is of the table's rows, taken right after loading.
			m_nRowsCount = this.dsContact.Tables[0].Rows.Count;
			if (m_nRowsCount>0)  // select & display info
			{
				// The first row is selected and shown; with no rows the labels and copy button are
				// hidden instead.
				dgContact.Select(0);
				ShowCurInfo(0);
			}
			else
			{
				this.ResetCurInfo(false);
			}
		}

		private void EnableModifyDeleteBtn(bool IsEditDelEnable)
		{
			this.btnModify.Enabled = IsEditDelEnable;
			this.btnDel.Enabled = IsEditDelEnable;
		}

		public void ShowFilter()
		{
			// Toggles between the corner box and no filter; any other position goes to the corner.
			if(this._dataGridFilterExtender.FilterBoxPosition == GridExtensions.FilterPosition.RightCorner) 
			{
				_dataGridFilterExtender.FilterBoxPosition = GridExtensions.FilterPosition.NoFilter;
			}
			else
			{
				this._dataGridFilterExtender.FilterBoxPosition = GridExtensions.FilterPosition.RightCorner;
			}
		}

		/// <summary>Move selected Row to recycle bin</summary>
		private void MoveData2RecycleBin() 
		{	
			ArrayList Rows = GetSelectedRowsOnDataGird(this.dgContact);
			// Outside the recycle bin contacts are only marked Deleted, so they show up in group
			// 2; inside it they are removed for good.
			if (m_nGroupID != 2) //Move to recycle bin
			{
                if( Rows.Count>0 )
                {
					// The ids come from column 0 of the selected grid rows, joined into the IN
					// list.
					string strSelectedContactID = GetStringContactID(Rows);
					string strUpdateSQL = "UPDATE Contact SET Deleted = true WHERE ContactID IN ("+ strSelectedContactID +")";
					DBManipulate.ExecuteQuery(strUpdateSQL,this.oleDbConnection.ConnectionString);
				}
			}
			else if( m_nGroupID == 2 && Rows.Count>0)	// Recycle Bin ==> delete directly from DB.
			{
				string strSelectedContactID = GetStringContactID(Rows);
				// The links go first so no ContactGroupRelation row is left pointing at a removed
				// contact.
				string strDeleteFromContactGroupRelation = "DELETE FROM ContactGroupRelation WHERE ContactID IN ("+ strSelectedContactID +")";
				DBManipulate.ExecuteQuery(strDeleteFromContactGroupRelation,this.oleDbConnection.ConnectionString);
				string strDeleteFromContact = "DELETE FROM Contact WHERE ContactID IN ("+ strSelectedContactID +")";
				DBManipulate.ExecuteQuery(strDeleteFromContact,this.oleDbConnection.ConnectionString);
			}
		}

		/// <summary>Restore selected row</summary>
		private void RestoreDataFromRecycleBin() 
		{
			ArrayList Rows = GetSelectedRowsOnDataGird(this.dgContact);
			if (Rows.Count>0)
			{
				string strSelectedContactID = GetStringContactID(Rows);
				string strUpdateSQL = "UPDATE Contact SET Deleted = false WHERE ContactID IN ("+ strSelectedContactID +")";
				DBManipulate.ExecuteQuery(strUpdateSQL,this.oleDbConnection.ConnectionString);
			}
		}

		public void EmptyRecycleBin()
		{
			object oResult = DBManipulate.ExecuteScalar("SELECT Count(*) FROM Contact WHERE Deleted = true",this.oleDbConnection.ConnectionString) ;
			// A null count is read as zero, which takes the "empty" branch.
			oResult = (oResult != null) ? oResult:"0";
			int nTotalItemsDeleted = int.Parse(oResult.ToString());
			if (nTotalItemsDeleted> 0)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to delete " + nTotalItemsDeleted.ToString() + " items?", "IxroRix.PIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}
			else
			{
				MessageBox.Show("Recycle Bin is empty.", "IxroRix.PIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return;
			}

			// As in the single delete, links to deleted contacts are removed before the contacts
			// themselves.
			string strDeleteFromContactGroupRelation = @"DELETE FROM ContactGroupRelation WHERE ContactID IN (SELECT ContactID FROM Contact WHERE Deleted = true)";
			DBManipulate.ExecuteQuery(strDeleteFromContactGroupRelation,this.oleDbConnection.ConnectionString);
			string strDeleteFromContact = @"DELETE FROM Contact WHERE Deleted = true";
			DBManipulate.ExecuteQuery(strDeleteFromContact,this.oleDbConnection.ConnectionString);
			((DataTable)dgContact.DataSource).Rows.Clear();
		}

		private string GetStringContactID(System.Collections.ArrayList ar)
		{
			string strTemp = string.Empty;
			for (int i = 0; i<ar.Count; i++)
			{
				// For selected rows [0, 2] whose column 0 holds 5 and 9, the result is "5,9"; an
				// empty list gives an empty string.
				strTemp = (strTemp == string.Empty) ? dgContact[(int)ar[i], 0].ToString() : strTemp + "," + dgContact[(int)ar[i], 0].ToString() ;
			}
			return strTemp;
		}

		private void ShowCurInfo(int nCurRow)
		{
			// The labels are made visible before they are filled.
			this.ResetCurInfo(true);
			DataRow[] Rows = this.dsContact.Tables[0].Select("ContactID ="+this.dgContact[nCurRow, 0].ToString());

			System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
			// The summary for the clipboard has one section per group of fields, with blank lines
			// between sections.
			strBuilder = strBuilder.Append("Name:").Append(" ").Append(Rows[0]["FirstName"].ToString()).Append(" ").Append(Rows[0]["MiddleName"].ToString()).Append(" ").Append(Rows[0]["LastName"].ToString()).Append(Environment.NewLine).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Company/Ogranizer:").Append(" ").Append(Rows[0]["Company"].ToString()).Append(Environment.NewLine).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Office_Address:").Append(" ").Append(Environment.NewLine);
			if ((Rows[0]["BusinessAddress"].ToString().Trim()).Length > 0) strBuilder = strBuilder.Append("\t").Append(Rows[0]["BusinessAddress"].ToString()).Append(Environment.NewLine);
			// A city line is written only when both city and state are filled; with a state
			// missing the line is left out, in the summary and in the label below alike.
			if ((Rows[0]["BusinessCity"].ToString().Trim()).Length >0 && (Rows[0]["BusinessState"].ToString().Trim()).Length > 0) strBuilder = strBuilder.Append("\t").Append(Rows[0]["BusinessCity"].ToString()).Append(", ").Append(Rows[0]["BusinessState"].ToString()).Append(Environment.NewLine);
			if ((Rows[0]["BusinessZip"].ToString().Trim()).Length >0 && (Rows[0]["BusinessCountry"].ToString().Trim()).Length > 0) strBuilder = strBuilder.Append("\t").Append(Rows[0]["BusinessZip"].ToString()).Append(", ").Append(Rows[0]["BusinessCountry"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Business_Phone:").Append(" ").Append(Rows[0]["BusinessPhone1"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Business_Fax:").Append(" ").Append(Rows[0]["BusinessFax1"].ToString()).Append(Environment.NewLine).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Home_Address:").Append(Environment.NewLine);
			if ((Rows[0]["HomeAddress"].ToString().Trim()).Length >0) strBuilder = strBuilder.Append("\t").Append(Rows[0]["HomeAddress"].ToString()).Append(Environment.NewLine);
			if ((Rows[0]["HomeCity"].ToString().Trim()).Length >0 && (Rows[0]["HomeState"].ToString().Trim()).Length > 0) strBuilder = strBuilder.Append("\t").Append(Rows[0]["HomeCity"].ToString()).Append(", ").Append(Rows[0]["HomeState"].ToString()).Append(Environment.NewLine);
			if ((Rows[0]["HomeZip"].ToString().Trim()).Length >0 && (Rows[0]["HomeCountry"].ToString().Trim()).Length > 0) strBuilder = strBuilder.Append("\t").Append(Rows[0]["HomeZip"].ToString()).Append(", ").Append(Rows[0]["HomeCountry"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Home_Phone:").Append ("\t").Append(Rows[0]["Homphone1"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Mobile:").Append ("\t\t").Append(Rows[0]["Mobile"].ToString()).Append(Environment.NewLine).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Email_Address:").Append("\t").Append(Rows[0]["Email1"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Email_Address2:").Append("\t").Append(Rows[0]["Email2"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Web_Site:").Append("\t").Append(Rows[0]["Website1"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Web_Site_2:").Append("\t").Append(Rows[0]["Website2"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("FTP:").Append("\t\t").Append(Rows[0]["Ftp"].ToString()).Append(Environment.NewLine).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("ICQ:").Append("\t\t").Append(Rows[0]["ICQ"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("YM:").Append("\t\t").Append(Rows[0]["Yahoo"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Msn:").Append("\t\t").Append(Rows[0]["Msn"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("AOL:").Append("\t\t").Append(Rows[0]["AOL"].ToString()).Append(Environment.NewLine).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Birthday:").Append("\t\t").Append(Rows[0]["Birthday"].ToString()).Append(Environment.NewLine);
			strBuilder = strBuilder.Append("Description:").Append("\t").Append(Rows[0]["Description"].ToString()).Append(Environment.NewLine).Append(Environment.NewLine);
			
			// The stored value is parsed from its string form; an empty or DBNull date gives an
			// empty string and Parse throws FormatException.
			DateTime dTime = DateTime.Parse(Rows[0]["DateCreate"].ToString());
			string strDate = dTime.ToShortDateString(); 
			strBuilder = strBuilder.Append("Date_Create:").Append("\t").Append(strDate).Append(Environment.NewLine);
			
			dTime = DateTime.Parse(Rows[0]["DateModify"].ToString());
			strDate = dTime.ToShortDateString(); 
			strBuilder = strBuilder.Append("Date_Modify:").Append("\t").Append(strDate).Append(Environment.NewLine);

			this.m_strSummary = strBuilder.ToString();

			// The labels show the same fields as the summary, with empty text where an address
			// line was left out.
			this.lblCTFullName.Text = Rows[0]["FirstName"].ToString() +" "+ Rows[0]["MiddleName"].ToString() + " "+ Rows[0]["LastName"].ToString();
			this.lblCTCompany.Text = Rows[0]["Company"].ToString();

			if ((Rows[0]["BusinessAddress"].ToString().Trim()).Length > 0)
				this.lblCTBUAdd.Text = Rows[0]["BusinessAddress"].ToString();
			else
				this.lblCTBUAdd.Text = "";

			if ((Rows[0]["BusinessCity"].ToString().Trim()).Length >0 && (Rows[0]["BusinessState"].ToString().Trim()).Length > 0)
				this.lblCTBUCity.Text = Rows[0]["BusinessCity"].ToString() + ", "+ Rows[0]["BusinessState"].ToString();
			else
				this.lblCTBUCity.Text = "";
			
			if ((Rows[0]["BusinessZip"].ToString().Trim()).Length >0 && (Rows[0]["BusinessCountry"].ToString().Trim()).Length > 0)
				this.lblCTBUZip.Text = Rows[0]["BusinessZip"].ToString() +", " + Rows[0]["BusinessCountry"].ToString();
			else
				this.lblCTBUZip.Text = "";
			this.lblCTBUPhone.Text = Rows[0]["BusinessPhone1"].ToString();
			this.lblCTBUFax.Text = Rows[0]["BusinessFax1"].ToString();

			if ((Rows[0]["HomeAddress"].ToString().Trim()).Length >0)
				this.lblCTHomeAdd.Text = Rows[0]["HomeAddress"].ToString();
			else
				this.lblCTHomeAdd.Text = "";

			if ((Rows[0]["HomeCity"].ToString().Trim()).Length >0 && (Rows[0]["HomeState"].ToString().Trim()).Length > 0)
				this.lblCTHomeCity.Text = Rows[0]["HomeCity"].ToString() + ", "+ Rows[0]["HomeState"].ToString() + Environment.NewLine;
			else
				this.lblCTHomeCity.Text = "";

			if ((Rows[0]["HomeZip"].ToString().Trim()).Length >0 && (Rows[0]["HomeCountry"].ToString().Trim()).Length > 0)
				this.lblCTHomeZip.Text = Rows[0]["HomeZip"].ToString() +", " + Rows[0]["HomeCountry"].ToString() + Environment.NewLine;
			else
				this.lblCTHomeZip.Text = "";
			
			this.lblCTHomePhone.Text = Rows[0]["Homphone1"].ToString();
			this.lblCTMobile.Text = Rows[0]["Mobile"].ToString();
			this.lblCTEmail1.Text = Rows[0]["Email1"].ToString();
			this.lblCTEmail2.Text = Rows[0]["Email2"].ToString();
			this.lblCTWebSite.Text = Rows[0]["Website1"].ToString();
			this.lblCTFTP.Text = Rows[0]["Ftp"].ToString();
			this.lblCTICQ.Text = Rows[0]["ICQ"].ToString();
			this.lblCTYM.Text = Rows[0]["Yahoo"].ToString();
			this.lblCTMSN.Text = Rows[0]["Msn"].ToString();
			this.lblCTAOL.Text = Rows[0]["AOL"].ToString();
			this.lblCTBirth.Text = Rows[0]["Birthday"].ToString();

			dTime = DateTime.Parse(Rows[0]["DateCreate"].ToString());
			strDate = dTime.ToShortDateString(); 
			this.lblCTDateCreate.Text = strDate;

			dTime = DateTime.Parse(Rows[0]["DateModify"].ToString());
			strDate = dTime.ToShortDateString(); 
			this.lblCTDateModify.Text = strDate;
		}

		private void ResetCurInfo(bool IsVisible)
		{
			// Only labels placed directly on the panel are switched; LinkLabel derives from Label,
			// so the link labels are switched too.
			foreach (Control c in this.panelShowInfo.Controls)
			{
				if ( c is Label)
					c.Visible = IsVisible;
			}
			this.btnCopy.Visible = IsVisible;
		}

		#region Context Menu Manipulate
		/// <summary>
		/// Only the texts and the second item's image index of the first three items change; the
		/// items' Tags, which CTAddNewEvent_Activate reads, stay as they are.
		/// </summary>
		private void ContextMenuManipulate(Contact.GroupType _groupType)
		{
			GroupType type = _groupType;
			switch (type)
			{
				case Contact.GroupType.RecyleBin:
					this.CalendarContextMenu.Items[0].Text = "Empty Recycle Bin";
					this.CalendarContextMenu.Items[1].Text = "Restore Item";
					this.CalendarContextMenu.Items[1].ImageIndex = 17;
					this.CalendarContextMenu.Items[2].Text = "Delete Item";
					break;
				default:
					this.CalendarContextMenu.Items[0].Text = "Add New Contact";
					this.CalendarContextMenu.Items[1].Text = "Edit Contact";
					this.CalendarContextMenu.Items[1].ImageIndex = 16;
					this.CalendarContextMenu.Items[2].Text = "Delete Contact";
				break;
			}
		}
		#endregion

		///method called by MainForm
		public void PerformEditItem()
		{
			this.btnModify_Click(
				this.btnModify, new EventArgs());
		}

		///method called by MainForm
		public void PerformDelItem()
		{
			this.btnDel_Click(
				this.btnDel, new EventArgs());
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Adding does nothing while the recycle bin is shown.
			switch ( m_nGroupID )
			{
				case 2:  /// Recycle Bin
				break;
				default:		// add to General
					this.AddNewContactForm();
				break;
			}
		}

		private void btnModify_Click(object sender, System.EventArgs e)
		{
			ArrayList Rows = GetSelectedRowsOnDataGird(this.dgContact);
			if (Rows.Count > 0) 
			{
				// Only the first of the selected rows is edited.
				int nSelectedRow = int.Parse(Rows[0].ToString()); // 0: first row selected.
				this.EditContactForm(nSelectedRow);
			}
			else
			{
				MessageBox.Show("Please select a contact to edit!");
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			ArrayList arrSelectedRow =GetSelectedRowsOnDataGird(this.dgContact);
			if (arrSelectedRow.Count > 0) 
			{												
				this.DeleteContactForm();
			}
			else
			{
				MessageBox.Show("Please select a contact to delete!");
			}
		}
		
		/// <summary>Return an arraylist corresponding with array of selected Items in the grid</summary>
		public ArrayList GetSelectedRowsOnDataGird(DataGrid dg)
		{
			// Returns the selected view positions as boxed ints in ascending order; callers that
			// delete walk it from the end.
			ArrayList al = new ArrayList();
			CurrencyManager myCurrencyManager = (CurrencyManager) this.BindingContext[dg.DataSource, dg.DataMember];
			DataView dv = (DataView) myCurrencyManager.List;
			
			for(int i = 0; i<dv.Count; i++)
			{
				if (dg.IsSelected(i))
				{
					al.Add(i);
				}
			}
			return al;
		}

		private void dgContact_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking in the recycle bin does nothing.
			switch (m_nGroupID)
			{
				case 2: /// user click Recycle Bin
					break;
				default :  
					// DoubleClick carries no position, so the screen point saved on MouseDown is
					// turned into grid coordinates.
					Point pt = dgContact.PointToClient(MouseDownPoint);
					DataGrid.HitTestInfo myHitTest = dgContact.HitTest(pt);
					if(myHitTest.Row >=0)
					{
						try
						{
							this.EditContactForm(myHitTest.Row);
							// The edit reloads the grid, so the row is selected again only if its
							// index still exists, as when the contact may have left the group.
							if ( ((DataTable)dgContact.DataSource).Rows.Count > myHitTest.Row)
								dgContact.Select(myHitTest.Row);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.ToString());
						}
					}
				break;
			}
		}

		private void dgContact_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			// Saved in screen coordinates for Click and DoubleClick, which get no position of
			// their own.
			MouseDownPoint = Cursor.Position;
			Point pt = dgContact.PointToClient(MouseDownPoint);

			DataGrid.HitTestInfo myHitTest = dgContact.HitTest(pt);
			if ( myHitTest.Type == DataGrid.HitTestType.None || myHitTest.Type == DataGrid.HitTestType.ColumnHeader)
				return;

			// A right-click on a cell selects its row and sets the menu texts; the menu itself
			// opens in dgContact_MouseUp.
			if ( myHitTest.Type == DataGrid.HitTestType.Cell && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				dgContact.Select(myHitTest.Row);

				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					switch (this.m_nGroupID)
					{
						case 2: /// Recycle Bin
							this.ContextMenuManipulate(GroupType.RecyleBin);
							break;
						default :  /// All Contact & General
							this.ContextMenuManipulate(GroupType.Contact);
							break;
					}
				}
			}		
		}

		private void dgContact_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Unlike Click, MouseUp has the grid-relative position in its arguments.
			DataGrid.HitTestInfo myHitTest = dgContact.HitTest(e.X,e.Y);
			try{
				if (myHitTest.Type == DataGrid.HitTestType.Cell && e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					Point pTemp = new Point(e.X,e.Y);
					if (e.Button == System.Windows.Forms.MouseButtons.Right)
					{
						this.CalendarContextMenu.Show(this.dgContact, pTemp);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void dgContact_Click(object sender, System.EventArgs e)
		{	
			// Clicks on a column header or outside any part of the grid change nothing.
			Point pt = dgContact.PointToClient(MouseDownPoint);
			DataGrid.HitTestInfo myHitTest = dgContact.HitTest(pt);
			if (myHitTest.Type == DataGrid.HitTestType.ColumnHeader 
				|| myHitTest.Type == DataGrid.HitTestType.None)
				return;

			if (myHitTest.Row >= 0)
			{
				this.ShowCurInfo(myHitTest.Row);
				// The edit and delete buttons are enabled once a row has been shown.
				this.EnableModifyDeleteBtn(true);
			}
		}

		private void dgContact_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int curRow = -1;
			// On KeyUp the grid has already moved its current cell, so RowNumber is the row
			// arrived at.
			if ( e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Up)
			{
				curRow = dgContact.CurrentCell.RowNumber;
				this.ShowCurInfo(curRow);
				this.EnableModifyDeleteBtn(true);
			}
			// DeleteContactForm works on the selected rows, not on the current cell's row.
			if ( e.KeyCode == System.Windows.Forms.Keys.Delete && dgContact.CurrentRowIndex >= 0)
			{
				this.DeleteContactForm();
			}
		}

		/// <summary>
		/// Runs after the adapter sends each row's command and keeps m_nIdentity at the id of the
		/// last contact written.
		/// </summary>
		private void daContact_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{	
			// if no records are affected, we have an optimistic
			// concurrency violation
			if (0 == e.RecordsAffected) 
			{
				e.Row.RowError = "Optimistic Concurrency Violation Encountered";
				e.Status = UpdateStatus.SkipCurrentRow;
				MessageBox.Show(e.Row.RowError);
				return;
			}
			//need to get back to the database to get the value
			if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert) 
			{
				// @@IDENTITY is taken on the same connection right after the insert, so it returns
				// the id just generated; the result must be an Int32 for the cast.
				using (OleDbCommand tmpCommand = new OleDbCommand( "SELECT @@IDENTITY",this.oleDbConnection))
				{
					m_nIdentity = (int) tmpCommand.ExecuteScalar();
				}
				e.Row["ContactID"] = m_nIdentity;
			} 
			else if (e.Status == UpdateStatus.Continue && e.StatementType==StatementType.Update)
			{
				if(e.Row["ContactID"] != null) m_nIdentity = int.Parse(e.Row["ContactID"].ToString());
			}
			else if (e.Status == UpdateStatus.Continue && e.StatementType==StatementType.Delete) 
			{
				// For a delete, the id is read from the first parameter of the delete command.
				if ( this.oleDbDeleteCommandContact.Parameters[0].Value != null)
					m_nIdentity = int.Parse(this.oleDbDeleteCommandContact.Parameters[0].Value.ToString());
			}
		}

		/// <summary>
		/// The same steps as daContact_RowUpdated, for the recycle-bin adapter and its own delete
		/// command.
		/// </summary>
		private void daContact_RecycleBin_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			// if no records are affected, we have an optimistic
			// concurrency violation
			if (0 == e.RecordsAffected) 
			{
				e.Row.RowError = "Optimistic Concurrency Violation Encountered";
				e.Status = UpdateStatus.SkipCurrentRow;
				MessageBox.Show(e.Row.RowError);
				return;
			}
			//need to get back to the database to get the value
			if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert) 
			{
				using (OleDbCommand tmpCommand = new OleDbCommand( "SELECT @@IDENTITY",this.oleDbConnection))
				{
					m_nIdentity = (int) tmpCommand.ExecuteScalar();
				}
				e.Row["ContactID"] = m_nIdentity;
			} 
			else if (e.Status == UpdateStatus.Continue && e.StatementType==StatementType.Update)
			{
				if(e.Row["ContactID"] != null) m_nIdentity = int.Parse(e.Row["ContactID"].ToString());
			}
			else if (e.Status == UpdateStatus.Continue && e.StatementType==StatementType.Delete) 
			{
				if ( this.oleDbDeleteCommandContact_RecycleBin.Parameters[0].Value != null)
					m_nIdentity = int.Parse(this.oleDbDeleteCommandContact_RecycleBin.Parameters[0].Value.ToString());
			}
		}

	}
}
