/*
 * Builds the contact pane: a header of buttons, a read-only contact grid, a collapsible splitter
 * and an information panel of caption and value labels. A hidden menu bar holds a context menu
 * whose items share handlers and differ only by Tag. Four OleDb adapters work on one connection,
 * and CreateCommand gives each of their commands one typed parameter per column. OleDb binds ?
 * placeholders by position, so AddKeyParameter runs after CreateCommand and the key parameters
 * come last, matching the WHERE clause. The Perform methods let the main form reach the pane's own
 * handlers.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace IxroRix.PIM.Address
{
	public partial class Contact : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Columns of the contact grid, in the order of its table style (DataGirdManipulate.SetContactGirdStyle).
		/// </summary>
		public enum ColumnsIndex
		{
			Email_Address = 13,
			Web_Site = 14,
			Email_Address2 = 15,
			Web_Site_2 = 16
		}

		/// <summary>The columns that the contact adapters write, as the table Contact holds them.</summary>
		private static readonly string[] CONTACT_COLUMNS = {
			"Title", "FirstName", "MiddleName", "LastName", "Position_Ps", "Department", "Company",
			"BusinessAddress", "BusinessCity", "BusinessState", "BusinessZip", "BusinessCountry",
			"Email1", "Website1", "Email2", "Website2", "BusinessPhone1", "BusinessFax1", "BusinessPhone2",
			"HomeAddress", "HomeCity", "HomeState", "HomeZip", "HomeCountry", "SuffixName", "NickName",
			"Homphone1", "Mobile", "Pager", "HomeFax", "HomePhone2", "Keywords", "Birthday", "Description",
			"Ftp", "Yahoo", "ICQ", "Msn", "AOL", "DateCreate", "DateModify", "Notes", "Picture", "Deleted"};

		///method called by MainForm
		public void PerformRestoreItem()
		{
			// Only acts in the recycle bin group. The handler gets CTEditEvent (Tag "2") as
			// sender, the same as choosing Edit Contact from the menu; anywhere else the call does
			// nothing.
			if (m_nGroupID == (int)GroupType.RecyleBin)
			{
				this.CTAddNewEvent_Activate(this.CTEditEvent, new EventArgs());
			}
		}

		/// <summary>The plain-text summary of the selected contact, as Copy puts it on the clipboard.</summary>
		public string Summary
		{
			get { return this.m_strSummary; }
		}

		///method called by MainForm
		public void PerformCopyItem()
		{
			// Passes the button as sender so the handler runs just as it does on a real click.
			this.btnCopy_Click(this.btnCopy, new EventArgs());
		}

		///method called by MainForm
		public void PerformOpenWebSite()
		{
			// Gives the shared handler the same sender as the Open Web Site menu item.
			this.CTAddNewEvent_Activate(this.menuBtnOpenWeb1, new EventArgs());
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this.pnHeader = new System.Windows.Forms.Panel();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnModify = new DevExpress.XtraEditors.SimpleButton();
			this.btnDel = new DevExpress.XtraEditors.SimpleButton();
			this.pnBody = new System.Windows.Forms.Panel();
			this.dgContact = new System.Windows.Forms.DataGrid();
			this.splitter2 = new IxroRix.PIM.Common.CollapsibleSplitter.CollapsibleSplitter();
			this.panelShowInfo = new System.Windows.Forms.Panel();
			this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
			this.lblFullName = new System.Windows.Forms.Label();
			this.lblCompany = new System.Windows.Forms.Label();
			this.lblOfficeAdd = new System.Windows.Forms.Label();
			this.lblBUPhone = new System.Windows.Forms.Label();
			this.lblBUFax = new System.Windows.Forms.Label();
			this.lblHomeAdd = new System.Windows.Forms.Label();
			this.lblHomePhone = new System.Windows.Forms.Label();
			this.lblMobile = new System.Windows.Forms.Label();
			this.lblEmail1 = new System.Windows.Forms.Label();
			this.lblEmail2 = new System.Windows.Forms.Label();
			this.lblWebsite1 = new System.Windows.Forms.Label();
			this.lblFTP = new System.Windows.Forms.Label();
			this.lblICQ = new System.Windows.Forms.Label();
			this.lblYM = new System.Windows.Forms.Label();
			this.lblMSN = new System.Windows.Forms.Label();
			this.lblAOL = new System.Windows.Forms.Label();
			this.lblBirth = new System.Windows.Forms.Label();
			this.lblDateCreate = new System.Windows.Forms.Label();
			this.lblDateModify = new System.Windows.Forms.Label();
			this.lblCTFullName = new System.Windows.Forms.Label();
			this.lblCTCompany = new System.Windows.Forms.Label();
			this.lblCTBUAdd = new System.Windows.Forms.Label();
			this.lblCTBUCity = new System.Windows.Forms.Label();
			this.lblCTBUZip = new System.Windows.Forms.Label();
			this.lblCTBUPhone = new System.Windows.Forms.Label();
			this.lblCTBUFax = new System.Windows.Forms.Label();
			this.lblCTHomeAdd = new System.Windows.Forms.Label();
			this.lblCTHomeCity = new System.Windows.Forms.Label();
			this.lblCTHomeZip = new System.Windows.Forms.Label();
			this.lblCTHomePhone = new System.Windows.Forms.Label();
			this.lblCTMobile = new System.Windows.Forms.Label();
			this.lblCTEmail1 = new System.Windows.Forms.LinkLabel();
			this.lblCTEmail2 = new System.Windows.Forms.LinkLabel();
			this.lblCTWebSite = new System.Windows.Forms.LinkLabel();
			this.lblCTFTP = new System.Windows.Forms.LinkLabel();
			this.lblCTICQ = new System.Windows.Forms.Label();
			this.lblCTYM = new System.Windows.Forms.Label();
			this.lblCTMSN = new System.Windows.Forms.Label();
			this.lblCTAOL = new System.Windows.Forms.Label();
			this.lblCTBirth = new System.Windows.Forms.Label();
			this.lblCTDateCreate = new System.Windows.Forms.Label();
			this.lblCTDateModify = new System.Windows.Forms.Label();
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.menuBar1 = new TD.SandBar.MenuBar();
			this.CalendarContextMenu = new TD.SandBar.ContextMenuBarItem();
			this.CTAddNewEvent = new TD.SandBar.MenuButtonItem();
			this.CTEditEvent = new TD.SandBar.MenuButtonItem();
			this.CTDeleteEvent = new TD.SandBar.MenuButtonItem();
			this.menuBtnSend = new TD.SandBar.MenuButtonItem();
			this.menuBtnSendMail1 = new TD.SandBar.MenuButtonItem();
			this.menuBtnOpenWeb1 = new TD.SandBar.MenuButtonItem();
			this.menuBtnSendMail2 = new TD.SandBar.MenuButtonItem();
			this.menuBtnOpenWeb2 = new TD.SandBar.MenuButtonItem();
			this._dataGridFilterExtender = new GridExtensions.DataGridFilterExtender(this.components);
			this._dsContactAll = new IxroRix.PIM.Address.ContactDS();
			this.oleDbConnection = new System.Data.OleDb.OleDbConnection();
			this.daContact = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommandContact = new System.Data.OleDb.OleDbCommand();
			this.daContact_RecycleBin = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand8 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommandContact_RecycleBin = new System.Data.OleDb.OleDbCommand();
			this.daContactRelation = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand5 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand5 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand5 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand5 = new System.Data.OleDb.OleDbCommand();
			this.daContactRelation_RecycleBin = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand4 = new System.Data.OleDb.OleDbCommand();
			((System.ComponentModel.ISupportInitialize)(this.dgContact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dsContactAll)).BeginInit();
			this.pnHeader.SuspendLayout();
			this.pnBody.SuspendLayout();
			this.panelShowInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _imageList: blank placeholders; index 7 is the icon of a contact row
			// 
			this._imageList.ImageSize = new System.Drawing.Size(16, 16);
			this._imageList.TransparentColor = System.Drawing.Color.Transparent;
			for (int i = 0; i < 8; i++)
			{
				this._imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			// 
			// pnHeader
			// 
			this.pnHeader.Controls.Add(this.btnDel);
			this.pnHeader.Controls.Add(this.btnModify);
			this.pnHeader.Controls.Add(this.btnAdd);
			this.pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnHeader.Location = new System.Drawing.Point(0, 0);
			this.pnHeader.Name = "pnHeader";
			this.pnHeader.Size = new System.Drawing.Size(780, 32);
			this.pnHeader.TabIndex = 0;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(4, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 24);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "Add";
			this.btnAdd.ToolTip = "Add New Contact";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(83, 4);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(75, 24);
			this.btnModify.TabIndex = 1;
			this.btnModify.Text = "Edit";
			this.btnModify.ToolTip = "Edit Contact";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(162, 4);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(75, 24);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "Delete";
			this.btnDel.ToolTip = "Delete Contact";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// pnBody
			// 
			this.pnBody.Controls.Add(this.dgContact);
			this.pnBody.Controls.Add(this.splitter2);
			this.pnBody.Controls.Add(this.panelShowInfo);
			this.pnBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnBody.Location = new System.Drawing.Point(0, 32);
			this.pnBody.Name = "pnBody";
			this.pnBody.Size = new System.Drawing.Size(780, 508);
			this.pnBody.TabIndex = 1;
			// 
			// dgContact
			// 
			this.dgContact.AlternatingBackColor = System.Drawing.Color.LightBlue;
			this.dgContact.BackgroundColor = System.Drawing.Color.White;
			this.dgContact.DataMember = "";
			this.dgContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgContact.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgContact.Location = new System.Drawing.Point(0, 0);
			this.dgContact.Name = "dgContact";
			this.dgContact.ReadOnly = true;
			this.dgContact.Size = new System.Drawing.Size(492, 508);
			this.dgContact.TabIndex = 0;
			this.dgContact.Click += new System.EventHandler(this.dgContact_Click);
			this.dgContact.DoubleClick += new System.EventHandler(this.dgContact_DoubleClick);
			this.dgContact.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgContact_KeyUp);
			this.dgContact.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgContact_MouseDown);
			this.dgContact.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgContact_MouseUp);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(492, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(8, 508);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			this.splitter2.UseAnimations = true;
			this.splitter2.Click += new System.EventHandler(this.splitter2_Click);
			this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
			// 
			// panelShowInfo
			// 
			this.panelShowInfo.AutoScroll = true;
			this.panelShowInfo.BackColor = System.Drawing.Color.AliceBlue;
			this.panelShowInfo.Controls.Add(this.btnCopy);
			this.panelShowInfo.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelShowInfo.Location = new System.Drawing.Point(500, 0);
			this.panelShowInfo.Name = "panelShowInfo";
			this.panelShowInfo.Size = new System.Drawing.Size(280, 508);
			this.panelShowInfo.TabIndex = 2;
			AddInfoRow(this.lblFullName, "Name:", this.lblCTFullName, 8);
			AddInfoRow(this.lblCompany, "Company:", this.lblCTCompany, 26);
			AddInfoRow(this.lblOfficeAdd, "Office Address:", this.lblCTBUAdd, 50);
			AddInfoRow(null, null, this.lblCTBUCity, 68);
			AddInfoRow(null, null, this.lblCTBUZip, 86);
			AddInfoRow(this.lblBUPhone, "Business Phone:", this.lblCTBUPhone, 104);
			AddInfoRow(this.lblBUFax, "Business Fax:", this.lblCTBUFax, 122);
			AddInfoRow(this.lblHomeAdd, "Home Address:", this.lblCTHomeAdd, 146);
			AddInfoRow(null, null, this.lblCTHomeCity, 164);
			AddInfoRow(null, null, this.lblCTHomeZip, 182);
			AddInfoRow(this.lblHomePhone, "Home Phone:", this.lblCTHomePhone, 200);
			AddInfoRow(this.lblMobile, "Mobile:", this.lblCTMobile, 218);
			AddInfoRow(this.lblEmail1, "Email:", this.lblCTEmail1, 242);
			AddInfoRow(this.lblEmail2, "Email 2:", this.lblCTEmail2, 260);
			AddInfoRow(this.lblWebsite1, "Web Site:", this.lblCTWebSite, 278);
			AddInfoRow(this.lblFTP, "FTP:", this.lblCTFTP, 296);
			AddInfoRow(this.lblICQ, "ICQ:", this.lblCTICQ, 320);
			AddInfoRow(this.lblYM, "YM:", this.lblCTYM, 338);
			AddInfoRow(this.lblMSN, "MSN:", this.lblCTMSN, 356);
			AddInfoRow(this.lblAOL, "AOL:", this.lblCTAOL, 374);
			AddInfoRow(this.lblBirth, "Birthday:", this.lblCTBirth, 398);
			AddInfoRow(this.lblDateCreate, "Date Create:", this.lblCTDateCreate, 416);
			AddInfoRow(this.lblDateModify, "Date Modify:", this.lblCTDateModify, 434);
			this.lblCTEmail1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCTEmail1_LinkClicked);
			this.lblCTEmail2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCTEmail2_LinkClicked);
			this.lblCTWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCTWebSite_LinkClicked);
			this.lblCTFTP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCTFTP_LinkClicked);
			// 
			// btnCopy
			// 
			this.btnCopy.Location = new System.Drawing.Point(8, 462);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 24);
			this.btnCopy.TabIndex = 0;
			this.btnCopy.Text = "Copy";
			this.btnCopy.ToolTip = "Copy the contact's information";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// defaultLookAndFeel
			// 
			this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			// 
			// menuBar1
			// 
			this.menuBar1.Guid = new System.Guid("5b0c7a34-2f4e-4d0a-9b8e-6f1c3d2a7e41");
			this.menuBar1.ImageList = this.imageList;
			this.menuBar1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			  this.CalendarContextMenu});
			this.menuBar1.Location = new System.Drawing.Point(0, 0);
			this.menuBar1.Name = "menuBar1";
			this.menuBar1.OwnerForm = null;
			this.menuBar1.Size = new System.Drawing.Size(780, 24);
			this.menuBar1.TabIndex = 2;
			this.menuBar1.Text = "menuBar1";
			this.menuBar1.Visible = false;
			// 
			// CalendarContextMenu
			// 
			this.CalendarContextMenu.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																						 this.CTAddNewEvent,
																						 this.CTEditEvent,
																						 this.CTDeleteEvent,
																						 this.menuBtnSend,
																						 this.menuBtnSendMail1,
																						 this.menuBtnOpenWeb1,
																						 this.menuBtnSendMail2,
																						 this.menuBtnOpenWeb2});
			this.CalendarContextMenu.Text = "CalendarContextMenu";
			// 
			// CTAddNewEvent
			// 
			this.CTAddNewEvent.Tag = "1";
			this.CTAddNewEvent.Text = "Add New Contact";
			this.CTAddNewEvent.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			// 
			// CTEditEvent
			// 
			this.CTEditEvent.ImageIndex = 16;
			this.CTEditEvent.Tag = "2";
			this.CTEditEvent.Text = "Edit Contact";
			this.CTEditEvent.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			// 
			// CTDeleteEvent
			// 
			this.CTDeleteEvent.Tag = "3";
			this.CTDeleteEvent.Text = "Delete Contact";
			this.CTDeleteEvent.Activate += new System.EventHandler(this.btnDel_Click);
			// 
			// menuBtnSend: the heading of the mail and web items
			// 
			this.menuBtnSend.BeginGroup = true;
			this.menuBtnSend.Enabled = false;
			this.menuBtnSend.Tag = "4";
			this.menuBtnSend.Text = "Send / Open";
			this.menuBtnSend.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			// 
			// menuBtnSendMail1
			// 
			this.menuBtnSendMail1.Tag = "5";
			this.menuBtnSendMail1.Text = "Send Mail to Email";
			this.menuBtnSendMail1.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			// 
			// menuBtnOpenWeb1
			// 
			this.menuBtnOpenWeb1.Tag = "6";
			this.menuBtnOpenWeb1.Text = "Open Web Site";
			this.menuBtnOpenWeb1.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			// 
			// menuBtnSendMail2
			// 
			this.menuBtnSendMail2.Tag = "7";
			this.menuBtnSendMail2.Text = "Send Mail to Email 2";
			this.menuBtnSendMail2.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			// 
			// menuBtnOpenWeb2
			// 
			this.menuBtnOpenWeb2.Tag = "8";
			this.menuBtnOpenWeb2.Text = "Open Web Site 2";
			this.menuBtnOpenWeb2.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			// 
			// _dataGridFilterExtender
			// 
			this._dataGridFilterExtender.DataGrid = this.dgContact;
			this._dataGridFilterExtender.FilterBoxPosition = GridExtensions.FilterPosition.NoFilter;
			// 
			// _dsContactAll
			// 
			this._dsContactAll.DataSetName = "ContactDS";
			this._dsContactAll.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// daContact: the contacts outside the recycle bin
			// 
			this.daContact.SelectCommand = CreateCommand(this.oleDbSelectCommand7, "SELECT * FROM Contact WHERE Deleted = false");
			this.daContact.InsertCommand = CreateCommand(this.oleDbInsertCommand7, "INSERT INTO Contact (" + string.Join(", ", CONTACT_COLUMNS) + ") VALUES (" + Placeholders(CONTACT_COLUMNS.Length) + ")", CONTACT_COLUMNS);
			this.daContact.UpdateCommand = CreateCommand(this.oleDbUpdateCommand7, "UPDATE Contact SET " + string.Join(" = ?, ", CONTACT_COLUMNS) + " = ? WHERE ContactID = ?", CONTACT_COLUMNS);
			this.daContact.DeleteCommand = CreateCommand(this.oleDbDeleteCommandContact, "DELETE FROM Contact WHERE ContactID = ?");
			AddKeyParameter(this.oleDbUpdateCommand7, "ContactID");
			AddKeyParameter(this.oleDbDeleteCommandContact, "ContactID");
			this.daContact.TableMappings.Add("Table", "Contact");
			this.daContact.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daContact_RowUpdated);
			// 
			// daContact_RecycleBin: the contacts in the recycle bin
			// 
			this.daContact_RecycleBin.SelectCommand = CreateCommand(this.oleDbCommand6, "SELECT * FROM Contact WHERE Deleted = true");
			this.daContact_RecycleBin.InsertCommand = CreateCommand(this.oleDbCommand7, this.oleDbInsertCommand7.CommandText, CONTACT_COLUMNS);
			this.daContact_RecycleBin.UpdateCommand = CreateCommand(this.oleDbCommand8, this.oleDbUpdateCommand7.CommandText, CONTACT_COLUMNS);
			this.daContact_RecycleBin.DeleteCommand = CreateCommand(this.oleDbDeleteCommandContact_RecycleBin, "DELETE FROM Contact WHERE ContactID = ?");
			AddKeyParameter(this.oleDbCommand8, "ContactID");
			AddKeyParameter(this.oleDbDeleteCommandContact_RecycleBin, "ContactID");
			this.daContact_RecycleBin.TableMappings.Add("Table", "Contact");
			this.daContact_RecycleBin.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daContact_RecycleBin_RowUpdated);
			// 
			// daContactRelation: the contact groups
			// 
			this.daContactRelation.SelectCommand = CreateCommand(this.oleDbSelectCommand5, "SELECT * FROM ContactGroup");
			this.daContactRelation.InsertCommand = CreateCommand(this.oleDbInsertCommand5, "INSERT INTO ContactGroup (ContactGroupName, ParentGroupID) VALUES (?, ?)", "ContactGroupName", "ParentGroupID");
			this.daContactRelation.UpdateCommand = CreateCommand(this.oleDbUpdateCommand5, "UPDATE ContactGroup SET ContactGroupName = ?, ParentGroupID = ? WHERE ContactGroupID = ?", "ContactGroupName", "ParentGroupID");
			this.daContactRelation.DeleteCommand = CreateCommand(this.oleDbDeleteCommand5, "DELETE FROM ContactGroup WHERE ContactGroupID = ?");
			AddKeyParameter(this.oleDbUpdateCommand5, "ContactGroupID");
			AddKeyParameter(this.oleDbDeleteCommand5, "ContactGroupID");
			this.daContactRelation.TableMappings.Add("Table", "ContactGroup");
			// 
			// daContactRelation_RecycleBin: the links between contacts and groups
			// 
			this.daContactRelation_RecycleBin.SelectCommand = CreateCommand(this.oleDbSelectCommand6, "SELECT * FROM ContactGroupRelation");
			this.daContactRelation_RecycleBin.InsertCommand = CreateCommand(this.oleDbInsertCommand6, "INSERT INTO ContactGroupRelation (ContactID, ContactGroupID) VALUES (?, ?)", "ContactID", "ContactGroupID");
			this.daContactRelation_RecycleBin.UpdateCommand = CreateCommand(this.oleDbUpdateCommand6, "UPDATE ContactGroupRelation SET ContactGroupID = ? WHERE ContactID = ? AND ContactGroupID = ?", "ContactGroupID");
			this.daContactRelation_RecycleBin.DeleteCommand = CreateCommand(this.oleDbDeleteCommand6, "DELETE FROM ContactGroupRelation WHERE ContactID = ? AND ContactGroupID = ?");
			AddKeyParameter(this.oleDbUpdateCommand6, "ContactID");
			AddKeyParameter(this.oleDbUpdateCommand6, "ContactGroupID");
			AddKeyParameter(this.oleDbDeleteCommand6, "ContactID");
			AddKeyParameter(this.oleDbDeleteCommand6, "ContactGroupID");
			this.daContactRelation_RecycleBin.TableMappings.Add("Table", "ContactGroupRelation");
			// 
			// the commands that no adapter uses
			// 
			foreach (OleDbCommand command in new OleDbCommand[] {
				this.oleDbSelectCommand1, this.oleDbInsertCommand1, this.oleDbUpdateCommand1, this.oleDbDeleteCommand1,
				this.oleDbSelectCommand2, this.oleDbInsertCommand2, this.oleDbUpdateCommand2, this.oleDbDeleteCommand2,
				this.oleDbSelectCommand3, this.oleDbInsertCommand3, this.oleDbUpdateCommand3, this.oleDbDeleteCommand3,
				this.oleDbSelectCommand4, this.oleDbInsertCommand4, this.oleDbUpdateCommand4, this.oleDbDeleteCommand4,
				this.oleDbCommand1, this.oleDbCommand2, this.oleDbCommand3, this.oleDbCommand4})
			{
				command.Connection = this.oleDbConnection;
			}
			// 
			// Contact
			// 
			this.Controls.Add(this.pnBody);
			this.Controls.Add(this.pnHeader);
			this.Controls.Add(this.menuBar1);
			this.Name = "Contact";
			this.Size = new System.Drawing.Size(780, 540);
			((System.ComponentModel.ISupportInitialize)(this.dgContact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dsContactAll)).EndInit();
			this.pnHeader.ResumeLayout(false);
			this.pnBody.ResumeLayout(false);
			this.panelShowInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>Puts a caption (if any) and its value label on one row of the information panel.</summary>
		private void AddInfoRow(Label caption, string text, Label value, int y)
		{
			// Continuation rows such as city and zip pass no caption and fill only the value
			// column.
			if (caption != null)
			{
				caption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
				caption.Location = new System.Drawing.Point(8, y);
				caption.Size = new System.Drawing.Size(112, 16);
				caption.Text = text;
				this.panelShowInfo.Controls.Add(caption);
			}
			// Captions span x 8 to 120, so values start at 122. AutoEllipsis cuts any text wider
			// than 130 px.
			value.Location = new System.Drawing.Point(122, y);
			value.Size = new System.Drawing.Size(130, 16);
			value.AutoEllipsis = true;
			this.panelShowInfo.Controls.Add(value);
		}

		/// <summary>Sets a command's text on the pane's connection, with one parameter per source column.</summary>
		private OleDbCommand CreateCommand(OleDbCommand command, string commandText, params string[] sourceColumns)
		{
			command.CommandText = commandText;
			command.Connection = this.oleDbConnection;
			foreach (string column in sourceColumns)
			{
				// Size 0 and the source column name let the adapter take each value from the row
				// it is writing.
				command.Parameters.Add(new OleDbParameter(column, GetParameterType(column), 0, column));
			}
			return command;
		}

		private static OleDbType GetParameterType(string column)
		{
			// Only the names listed here get a non-text type; every other column, including
			// Birthday, is bound as VarWChar.
			switch (column)
			{
				case "ContactID": case "ContactGroupID": case "ParentGroupID":
					return OleDbType.Integer;
				case "DateCreate": case "DateModify":
					return OleDbType.Date;
				case "Picture":
					return OleDbType.LongVarBinary;
				case "Deleted":
					return OleDbType.Boolean;
				default:
					return OleDbType.VarWChar;
			}
		}

		/// <summary>Adds the parameter of a key column that a WHERE clause compares with the row's original value.</summary>
		private static void AddKeyParameter(OleDbCommand command, string column)
		{
			OleDbParameter parameter = new OleDbParameter("Original_" + column, OleDbType.Integer, 0, column);
			// Reading the original version lets the WHERE clause find the row even after its key
			// was edited in the DataSet.
			parameter.SourceVersion = DataRowVersion.Original;
			command.Parameters.Add(parameter);
		}

		private static string Placeholders(int count)
		{
			// For example, count 3 gives "?, ?, ?", one mark per column of the INSERT.
			string[] marks = new string[count];
			for (int i = 0; i < count; i++)
			{
				marks[i] = "?";
			}
			return string.Join(", ", marks);
		}
	}
}
