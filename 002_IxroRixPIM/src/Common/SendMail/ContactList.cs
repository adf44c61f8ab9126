/*
 * Lets the user pick e-mail recipients from contacts not marked deleted, gathering addresses into
 * To, CC and BCC boxes joined by semicolons. It then passes a mailto URI to the shell so the
 * default mail program opens with the fields filled in. The contact list is read from the database
 * on Load and read again after a new contact is saved through the contact form, together with its
 * group links. Double-clicking a contact fills whichever box last had focus, as recorded in
 * m_CurActive. The arrow buttons instead pick their box from their Tag: 0 for To, 1 for CC, 2 for
 * BCC.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
using System.Data.OleDb;








namespace IxroRix.PIM.Common.SendMail
{
	/// <summary>
	/// Summary description for ContactList.
	/// </summary>
	public class ContactList : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.TextEdit txtTo;
		private DevExpress.XtraEditors.TextEdit txtCC;
		private DevExpress.XtraEditors.TextEdit txtBCC;
		private DevExpress.XtraEditors.GroupControl grpContactReceipt;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnNewContact;
		private System.Windows.Forms.ListView lvContactList;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton btnTo;
		private DevExpress.XtraEditors.SimpleButton btnCC;
		private DevExpress.XtraEditors.SimpleButton btnBCC;
		/// <summary>
		/// Records which recipient box a double-click fills. Each box's Enter handler sets it, and
		/// it starts at To, so a double-click before any box has had focus goes to To.
		/// </summary>
		private enum Active {To,CC,BCC}
		private Active m_CurActive = Active.To;
		/// <summary>
		/// Subject and body are set only through MailSubject and MailBody; values that are empty
		/// after trimming are left out of the mailto URI.
		/// </summary>
		private string m_strMailSubject=string.Empty;
		private string m_strMailBody=string.Empty;

		public ContactList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ContactList));
			this.txtTo = new DevExpress.XtraEditors.TextEdit();
			this.txtCC = new DevExpress.XtraEditors.TextEdit();
			this.txtBCC = new DevExpress.XtraEditors.TextEdit();
			this.grpContactReceipt = new DevExpress.XtraEditors.GroupControl();
			this.btnBCC = new DevExpress.XtraEditors.SimpleButton();
			this.btnCC = new DevExpress.XtraEditors.SimpleButton();
			this.btnTo = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnNewContact = new DevExpress.XtraEditors.SimpleButton();
			this.lvContactList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.txtTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCC.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBCC.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpContactReceipt)).BeginInit();
			this.grpContactReceipt.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtTo
			// 
			this.txtTo.EditValue = "";
			this.txtTo.Location = new System.Drawing.Point(72, 30);
			this.txtTo.Name = "txtTo";
			this.txtTo.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtTo.Properties.Appearance.Options.UseBackColor = true;
			this.txtTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.txtTo.Size = new System.Drawing.Size(424, 20);
			this.txtTo.TabIndex = 0;
			this.txtTo.Enter += new System.EventHandler(this.txtTo_Enter);
			// 
			// txtCC
			// 
			this.txtCC.EditValue = "";
			this.txtCC.Location = new System.Drawing.Point(72, 62);
			this.txtCC.Name = "txtCC";
			this.txtCC.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtCC.Properties.Appearance.Options.UseBackColor = true;
			this.txtCC.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.txtCC.Size = new System.Drawing.Size(424, 20);
			this.txtCC.TabIndex = 1;
			this.txtCC.EditValueChanged += new System.EventHandler(this.txtCC_EditValueChanged);
			this.txtCC.Enter += new System.EventHandler(this.txtCC_Enter);
			// 
			// txtBCC
			// 
			this.txtBCC.EditValue = "";
			this.txtBCC.Location = new System.Drawing.Point(72, 94);
			this.txtBCC.Name = "txtBCC";
			this.txtBCC.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtBCC.Properties.Appearance.Options.UseBackColor = true;
			this.txtBCC.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.txtBCC.Size = new System.Drawing.Size(424, 20);
			this.txtBCC.TabIndex = 2;
			this.txtBCC.EditValueChanged += new System.EventHandler(this.txtBCC_EditValueChanged);
			this.txtBCC.Enter += new System.EventHandler(this.txtBCC_Enter);
			// 
			// grpContactReceipt
			// 
			this.grpContactReceipt.Controls.Add(this.btnBCC);
			this.grpContactReceipt.Controls.Add(this.btnCC);
			this.grpContactReceipt.Controls.Add(this.txtCC);
			this.grpContactReceipt.Controls.Add(this.txtBCC);
			this.grpContactReceipt.Controls.Add(this.txtTo);
			this.grpContactReceipt.Controls.Add(this.btnTo);
			this.grpContactReceipt.Location = new System.Drawing.Point(8, 272);
			this.grpContactReceipt.Name = "grpContactReceipt";
			this.grpContactReceipt.Size = new System.Drawing.Size(512, 128);
			this.grpContactReceipt.TabIndex = 7;
			this.grpContactReceipt.Text = "Message Recipients";
			// 
			// btnBCC
			// 
			this.btnBCC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnBCC.Appearance.Options.UseFont = true;
			this.btnBCC.Location = new System.Drawing.Point(8, 92);
			this.btnBCC.Name = "btnBCC";
			this.btnBCC.Size = new System.Drawing.Size(48, 23);
			this.btnBCC.TabIndex = 10;
			this.btnBCC.Tag = "2";
			this.btnBCC.Text = "BCC ->";
			this.btnBCC.Click += new System.EventHandler(this.btnTo_Click);
			// 
			// btnCC
			// 
			this.btnCC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnCC.Appearance.Options.UseFont = true;
			this.btnCC.Location = new System.Drawing.Point(8, 60);
			this.btnCC.Name = "btnCC";
			this.btnCC.Size = new System.Drawing.Size(48, 23);
			this.btnCC.TabIndex = 9;
			this.btnCC.Tag = "1";
			this.btnCC.Text = "CC ->";
			this.btnCC.Click += new System.EventHandler(this.btnTo_Click);
			// 
			// btnTo
			// 
			this.btnTo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnTo.Appearance.Options.UseFont = true;
			this.btnTo.Location = new System.Drawing.Point(8, 28);
			this.btnTo.Name = "btnTo";
			this.btnTo.Size = new System.Drawing.Size(48, 23);
			this.btnTo.TabIndex = 8;
			this.btnTo.Tag = "0";
			this.btnTo.Text = "To ->";
			this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageIndex = 3;
			this.btnCancel.Location = new System.Drawing.Point(440, 408);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageIndex = 1;
			this.btnOK.Location = new System.Drawing.Point(360, 408);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnNewContact
			// 
			this.btnNewContact.Image = ((System.Drawing.Image)(resources.GetObject("btnNewContact.Image")));
			this.btnNewContact.ImageIndex = 1;
			this.btnNewContact.Location = new System.Drawing.Point(8, 408);
			this.btnNewContact.Name = "btnNewContact";
			this.btnNewContact.Size = new System.Drawing.Size(96, 25);
			this.btnNewContact.TabIndex = 3;
			this.btnNewContact.Text = "New Contact";
			this.btnNewContact.Click += new System.EventHandler(this.btnNewContact_Click);
			// 
			// lvContactList
			// 
			this.lvContactList.BackColor = System.Drawing.Color.AliceBlue;
			this.lvContactList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvContactList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader1,
																							this.columnHeader2,
																							this.columnHeader3});
			this.lvContactList.FullRowSelect = true;
			this.lvContactList.Location = new System.Drawing.Point(8, 8);
			this.lvContactList.Name = "lvContactList";
			this.lvContactList.Size = new System.Drawing.Size(512, 256);
			this.lvContactList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvContactList.StateImageList = this.imageList1;
			this.lvContactList.TabIndex = 0;
			this.lvContactList.View = System.Windows.Forms.View.Details;
			this.lvContactList.DoubleClick += new System.EventHandler(this.lvContactList_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 157;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Display name";
			this.columnHeader2.Width = 244;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Email Address";
			this.columnHeader3.Width = 314;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ContactList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(528, 439);
			this.Controls.Add(this.lvContactList);
			this.Controls.Add(this.btnNewContact);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpContactReceipt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContactList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ContactList";
			this.Load += new System.EventHandler(this.ContactList_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCC.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBCC.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpContactReceipt)).EndInit();
			this.grpContactReceipt.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void txtCC_EditValueChanged(object sender, System.EventArgs e)
		{
		
		}

		private void txtBCC_EditValueChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ContactList_Load(object sender, System.EventArgs e)
		{
			LoadContactList();
		}
		/// <summary>
		/// Adds one row per contact in three columns: the name, then "name (address)", then the
		/// bare address. The double-click and arrow handlers read the address from column index 2.
		/// The name joins first, middle and last with single spaces, so an empty middle name leaves
		/// two spaces.
		/// </summary>
		private void LoadContactList()
		{
			string strSQLCL = "SELECT FirstName,MiddleName,LastName,Email1,Email2 FROM Contact WHERE Deleted = false";

			OleDbConnection ContactConn = new OleDbConnection(ConnectionString.GetConnectionString());
			OleDbCommand  comContactList = new OleDbCommand(strSQLCL,ContactConn);
			
			ContactConn.Open();
			using(OleDbDataReader dbReader = comContactList.ExecuteReader()) 
			{
				// Clearing first means a reload after adding a contact does not duplicate rows.
				// BeginUpdate and EndUpdate hold back repainting until all rows are in.
				this.lvContactList.Items.Clear();
				this.lvContactList.BeginUpdate();
				string strName = string.Empty;
				string strMail = string.Empty;
				while (dbReader.Read())
				{
					strName = dbReader["FirstName"].ToString() + " " + dbReader["MiddleName"].ToString() + " " + dbReader["LastName"].ToString();
					// Email1 is used when it is non-empty; otherwise Email2 is used, and it may
					// also be empty, which leaves the row with a blank address. A DBNull field
					// gives an empty string here.
					strMail = dbReader["Email1"].ToString().Length >0 ? dbReader["Email1"].ToString() : dbReader["Email2"].ToString();
					
					ListViewItem lviItem = new ListViewItem(strName);
					lviItem.SubItems.Add(strName + " (" + strMail + ")");
					lviItem.SubItems.Add(strMail);
					this.lvContactList.Items.Add(lviItem);
				}
				this.lvContactList.EndUpdate();
			} 
			ContactConn.Close();
		}

		private void lvContactList_DoubleClick(object sender, System.EventArgs e)
		{
			switch (m_CurActive)
			{
				case Active.To:
					txtTo.Text = txtTo.Text.Trim().Length == 0 ? lvContactList.SelectedItems[0].SubItems[2].Text : txtTo.Text.Trim() + ";" + lvContactList.SelectedItems[0].SubItems[2].Text;	
					break;

				case Active.CC:
					txtCC.Text = txtCC.Text.Trim().Length == 0 ? lvContactList.SelectedItems[0].SubItems[2].Text : txtCC.Text.Trim() + ";" + lvContactList.SelectedItems[0].SubItems[2].Text;	
					break;

				case Active.BCC:
					txtBCC.Text = txtBCC.Text.Trim().Length == 0 ? lvContactList.SelectedItems[0].SubItems[2].Text : txtBCC.Text.Trim() + ";" + lvContactList.SelectedItems[0].SubItems[2].Text;	
					break;
				
			}
		}

		private void txtTo_Enter(object sender, System.EventArgs e)
		{
			m_CurActive = Active.To;
		}

		private void txtCC_Enter(object sender, System.EventArgs e)
		{
			m_CurActive =Active.CC;
		}

		private void txtBCC_Enter(object sender, System.EventArgs e)
		{
			m_CurActive =Active.BCC;
		}

		/// <summary>
		/// Builds the URI in the order cc, bcc, subject, body, and each part is preceded by "&amp;"
		/// only when an earlier part was added. For example, To "a@x", an empty CC, BCC "b@y" and
		/// subject "Hi" give "mailto:a@x?bcc=b@y&amp;subject=Hi".
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strSymbolSign ="?";
				
				string strMailTo = "mailto:" + txtTo.Text.Trim() + strSymbolSign;

				if (txtCC.Text.Trim().Length > 0)
				{
					strMailTo += "cc="  + txtCC.Text.Trim();
				}

				if (txtBCC.Text.Trim().Length > 0)
				{
					if (txtCC.Text.Trim().Length > 0)
					{
						strMailTo += "&bcc=" + txtBCC.Text.Trim();
					}
					else
					{
						strMailTo += "bcc=" + txtBCC.Text.Trim();
					}
				}

				if (m_strMailSubject.Trim().Length >0)
				{
					if (txtCC.Text.Trim().Length > 0 || txtBCC.Text.Trim().Length > 0)
					{
						strMailTo += "&subject=" + Uri.EscapeDataString(m_strMailSubject.Trim());
					}
					else
					{
						strMailTo += "subject=" + Uri.EscapeDataString(m_strMailSubject.Trim());
					}
				}

				if (m_strMailBody.Trim().Length >0)
				{
					if (txtCC.Text.Trim().Length > 0 || txtBCC.Text.Trim().Length > 0  || m_strMailSubject.Trim().Length > 0)
					{
						strMailTo += "&body=" + Uri.EscapeDataString(m_strMailBody.Trim());
					}
					else
					{
						strMailTo += "body=" + Uri.EscapeDataString(m_strMailBody.Trim());
					}
				}
				
				// The shell opens the URI with the program registered for mailto. The button's
				// DialogResult then closes the dialog with OK.
				Process.Start("xdg-open", strMailTo);
			}

			catch (Exception ex)
			{
				this.DialogResult = DialogResult.None;
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The list is reloaded whether the new-contact form was confirmed or cancelled.
		/// </summary>
		private void btnNewContact_Click(object sender, System.EventArgs e)
		{
			this.AddNewContactForm();
			LoadContactList();
		}

			/// <summary>
			/// Write-only; the value is read only when OK is clicked.
			/// </summary>
			public string MailBody
		{
			set{m_strMailBody = value;}
		}

		public string MailSubject
		{
			set{m_strMailSubject =value;}
		}

		/// <summary>
		/// Creates a blank contact, loads all groups and shows the contact form on them. Only when
		/// the form returns OK does it stamp the create and modify times, save the contact and
		/// write its group links. On any other result nothing is saved.
		/// </summary>
		public void AddNewContactForm()
		{
			string strConnection = IxroRix.PIM.Common.ConnectionString.GetConnectionString();
			
			IxroRix.PIM.DataAccessLayer.Contact oContact=new IxroRix.PIM.DataAccessLayer.Contact();
			oContact.ConnectionString=strConnection;
			oContact.AddNew();

			
			IxroRix.PIM.DataAccessLayer.ContactGroup oContactGroup = new IxroRix.PIM.DataAccessLayer.ContactGroup();
			oContactGroup.ConnectionString=strConnection;
			oContactGroup.LoadAll();

			using (IxroRix.PIM.Address.ContactForm frmContact=new IxroRix.PIM.Address.ContactForm(oContact,oContactGroup))
			{
				DialogResult dlgResult=frmContact.ShowDialog();
				// The checked-group list is read right after ShowDialog returns, before the form
				// is disposed.
				string strListCheckedGroup=frmContact.ListCheckedGroup;
				frmContact.Dispose();
				Application.DoEvents();

			
				if(dlgResult==DialogResult.OK)
				{
					oContact.DateCreate=System.DateTime.Now;
					oContact.DateModify=System.DateTime.Now;
					oContact.Save();

					IxroRix.PIM.DataAccessLayer.ContactGroupRelation oContactGroupRelation = new IxroRix.PIM.DataAccessLayer.ContactGroupRelation();
					oContactGroupRelation.ConnectionString=strConnection;

					this.UpdateGroup(oContact.ContactID,strListCheckedGroup,strConnection);
				}
			}
		}

		/// <summary>
		/// Always links the contact to group ID 1 first, then to each ID in the comma-separated
		/// list. For example, "3,7" adds links to groups 3 and 7, three rows in all. An empty
		/// string stops after the group-1 link, and a non-numeric entry makes int.Parse throw. One
		/// relation object is reused, with AddNew called before each Save.
		/// </summary>
		public void UpdateGroup(int nContactID, string strListCheckedGroup, string _connectionString)
		{
			IxroRix.PIM.DataAccessLayer.ContactGroupRelation oContactGroupRelation = new IxroRix.PIM.DataAccessLayer.ContactGroupRelation();
			oContactGroupRelation.ConnectionString=_connectionString;

			oContactGroupRelation.AddNew();
			oContactGroupRelation.ContactID=nContactID;
			oContactGroupRelation.ContactGroupID=1;
			oContactGroupRelation.Save();

			if(strListCheckedGroup==string.Empty)
				return;

			string[] arrCheckedGroup=strListCheckedGroup.Split(char.Parse(","));
			for(int i=arrCheckedGroup.GetLowerBound(0);i<=arrCheckedGroup.GetUpperBound(0);i++)
			{
				oContactGroupRelation.AddNew();
				oContactGroupRelation.ContactID=nContactID;
				oContactGroupRelation.ContactGroupID=int.Parse(arrCheckedGroup[i]);
				oContactGroupRelation.Save();
			}
		}

		/// <summary>
		/// Shared by the To, CC and BCC buttons, whose Tag chooses the target box. It does nothing
		/// when no contact is selected. Otherwise it joins the addresses of all selected contacts,
		/// in list order, with ";" and appends them the same way a double-click does.
		/// </summary>
		private void btnTo_Click(object sender, System.EventArgs e)
		{
			if (lvContactList.SelectedItems.Count <=0)
			{
				return;
			}

			DevExpress.XtraEditors.SimpleButton btn = (DevExpress.XtraEditors.SimpleButton) sender;
			int nTag = int.Parse(btn.Tag.ToString());
			string strSelectMail = string.Empty;

			foreach (ListViewItem item in lvContactList.SelectedItems)
			{
				strSelectMail = strSelectMail == string.Empty ? item.SubItems[2].Text : strSelectMail + ";" + item.SubItems[2].Text;	
			}

			switch (nTag)
			{
				case 0:
					txtTo.Text = txtTo.Text.Trim() == string.Empty ? strSelectMail : txtTo.Text.Trim() + ";" + strSelectMail;	
					break;

				case 1:
					txtCC.Text = txtCC.Text.Trim() == string.Empty ? strSelectMail : txtCC.Text.Trim() + ";" + strSelectMail;	
					break;

				case 2:
					txtBCC.Text = txtBCC.Text.Trim() == string.Empty ? strSelectMail : txtBCC.Text.Trim() + ";" + strSelectMail;	
					break;
			}
		}
	}
}
