/*
 * Edits one address-book contact in a modal dialog whose Edit, Note and Group tabs feed a Summary
 * tab. The caller passes a Contact record and sets IsEdit before showing the form. On Load, the
 * record's fields fill the text editors (or the editors are blanked for a new entry), and the
 * group list is read from the ContactGroup tables. OK copies every editor and the picture back
 * into the same record and gathers the checked group IDs for the caller to read from
 * ListCheckedGroup. Selecting the Summary tab fills an embedded RTF template from the current
 * editor text and keeps a plain-text copy for the Copy button.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using IxroRix.PIM.Common;
using System.Diagnostics;
using System.Reflection;

namespace IxroRix.PIM.Address
{
    /// <summary>
    /// Summary description for ContactForm.
    /// </summary>
    public class ContactForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only groups whose ParentGroupID equals this value are listed on the Group tab by
        /// LoadGroup.
        /// </summary>
        private const int PARENT_GROUPID = 1;

        // Other variable
        DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private System.Windows.Forms.TextBox txtAddInfo;
        private DevExpress.XtraEditors.CheckedListBoxControl clbGroup;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        //Is Edit Mode
        private bool m_IsEdit=false;

        /// <summary>
        /// Contain _Contact datasource
        /// </summary>
        private DataAccessLayer.Contact m_dsContact;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private TD.SandDock.TabControl _xtraTabControlContact;
        private TD.SandDock.TabPage _tabPageSummary;
        private TD.SandDock.TabPage _tabPageEdit;
        private TD.SandDock.TabPage _tabPageNote;
        private TD.SandDock.TabPage _tabPageGroup;
        private DevExpress.XtraEditors.SimpleButton btnFtp;
        private DevExpress.XtraEditors.SimpleButton btnSite2;
        private DevExpress.XtraEditors.SimpleButton btnSite1;
        private DevExpress.XtraEditors.SimpleButton btnMail2;
        private DevExpress.XtraEditors.SimpleButton btnMail;
        private DevExpress.XtraEditors.TextEdit txtHCountry;
        private Label lblHZip;
        private DevExpress.XtraEditors.TextEdit txtHZip;
        private DevExpress.XtraEditors.TextEdit txtHState;
        private Label lblHCity;
        private DevExpress.XtraEditors.TextEdit txtHCity;
        private Label lblHomeAddress;
        private DevExpress.XtraEditors.TextEdit txtHAddress;
        private PictureBox pictureBoxImage;
        private Label lblMsn;
        private DevExpress.XtraEditors.TextEdit txtMsn;
        private Label lblICQ;
        private DevExpress.XtraEditors.TextEdit txtICQ;
        private Label lblYM;
        private DevExpress.XtraEditors.TextEdit txtYM;
        private Label lblFTP;
        private DevExpress.XtraEditors.TextEdit txtFTP;
        private Label lblDes;
        private DevExpress.XtraEditors.TextEdit txtDes;
        private Label lblBirthday;
        private DevExpress.XtraEditors.TextEdit txtBirthday;
        private Label lblKeyWord;
        private DevExpress.XtraEditors.TextEdit txtKeyWord;
        private Label lblBusinessPhone2;
        private DevExpress.XtraEditors.TextEdit txtBusinessPhone2;
        private Label lblHomePhone2;
        private DevExpress.XtraEditors.TextEdit txtHomePhone2;
        private Label lblHomeFax;
        private DevExpress.XtraEditors.TextEdit txtHomeFax;
        private Label lblBusinessFax;
        private DevExpress.XtraEditors.TextEdit txtBusinessFax;
        private Label lblPager;
        private DevExpress.XtraEditors.TextEdit txtPager;
        private Label lblMobile;
        private DevExpress.XtraEditors.TextEdit txtMoblie;
        private Label lblBusinessPhone;
        private DevExpress.XtraEditors.TextEdit txtBussinessPhone;
        private Label lblHomePhone;
        private DevExpress.XtraEditors.TextEdit txtHomePhone;
        private Label lblNickName;
        private DevExpress.XtraEditors.TextEdit txtNickName;
        private Label lblSuffix;
        private DevExpress.XtraEditors.TextEdit txtSuffix;
        private Label lblWebsite2;
        private DevExpress.XtraEditors.TextEdit txtWebsite2;
        private Label lblEmail2;
        private DevExpress.XtraEditors.TextEdit txtBEmail2;
        private Label lblWeb1;
        private DevExpress.XtraEditors.TextEdit txtWebSite1;
        private Label lblBEmail;
        private DevExpress.XtraEditors.TextEdit txtBEmail1;
        private DevExpress.XtraEditors.TextEdit txtBCountry;
        private Label lblBZip;
        private DevExpress.XtraEditors.TextEdit txtBZip;
        private DevExpress.XtraEditors.TextEdit txtBState;
        private Label lblBCity;
        private DevExpress.XtraEditors.TextEdit txtBCity;
        private Label label4;
        private DevExpress.XtraEditors.TextEdit txtBAddress;
        private Label label3;
        private DevExpress.XtraEditors.TextEdit txtCompany;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit txtDepartment;
        private Label lblPos;
        private DevExpress.XtraEditors.TextEdit txtPos;
        private Label lblLast;
        private DevExpress.XtraEditors.TextEdit txtLast;
        private Label label1;
        private DevExpress.XtraEditors.TextEdit txtMid;
        private Label lblFirst;
        private DevExpress.XtraEditors.TextEdit txtFirst;
        private Label lblTitle;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private Label lblHCountry;
        private Label lblHState;
        private Label lblBCountry;
        private Label lblBState;
        private RichTextBox rtfShowInfo;
        private RichTextBox rtfDecode;
        private DevExpress.XtraEditors.TextEdit txtAOL;
        private Label lblAOL;
        /// <summary>
        /// Plain-text summary built each time the Summary tab is selected; btnCopy puts it on the
        /// clipboard. It stays empty until that tab has been shown once.
        /// </summary>
        private string m_strSummary = string.Empty;
        /// <summary>
        /// Maps a row index in clbGroup to that row's ContactGroupID, so btnOK_Click can turn
        /// checked positions back into database IDs. Keys run 0, 1, 2… in the order LoadGroup added
        /// the rows.
        /// </summary>
        private Hashtable m_hashGroup = new Hashtable();
        /// <summary>
        /// Comma-separated ContactGroupIDs of the checked groups, rebuilt by btnOK_Click and
        /// exposed through ListCheckedGroup. For example, if rows 0 and 2 are checked and carry IDs
        /// 3 and 7, it becomes "3,7".
        /// </summary>
        private string m_listCheckedGroup = string.Empty;
        /// <summary>
        /// One-shot flag set by btnOK_Click when validation fails, so that the next Closing event
        /// is cancelled and the dialog stays open.
        /// </summary>
        private bool blCancelClosing = false;

        /// <summary>
        /// Builds the form without a contact record, so m_dsContact stays unassigned.
        /// </summary>
        public ContactForm()
        {
            InitializeComponent();
            //Set display font
            Color cO = Color.Black;
            // GetCurFont receives the colour by ref, starting from black. The notes box then takes
            // both the returned font and whatever colour comes back.
            txtAddInfo.Font = PIMUtils.GetCurFont(ref cO);
            txtAddInfo.ForeColor = cO;

        }
        /// <summary>
        /// Keeps the given Contact record as the object that Load reads from in edit mode and that
        /// OK writes into. The group data set argument is not stored.
        /// </summary>
        public ContactForm(DataAccessLayer.Contact _contactDS, DataAccessLayer.ContactGroup _contactGroupDs)
        {

            InitializeComponent();
            m_dsContact = _contactDS;

            //Set display font
            Color cO = Color.Black;
            txtAddInfo.Font = PIMUtils.GetCurFont(ref cO);
            txtAddInfo.ForeColor = cO;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components such as the DefaultLookAndFeel live in the components container
            // and are released with it only on an explicit dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ContactForm));
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.txtAddInfo = new System.Windows.Forms.TextBox();
            this.clbGroup = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this._xtraTabControlContact = new TD.SandDock.TabControl();
            this._tabPageSummary = new TD.SandDock.TabPage();
            this.rtfDecode = new System.Windows.Forms.RichTextBox();
            this.rtfShowInfo = new System.Windows.Forms.RichTextBox();
            this._tabPageEdit = new TD.SandDock.TabPage();
            this.txtAOL = new DevExpress.XtraEditors.TextEdit();
            this.lblAOL = new System.Windows.Forms.Label();
            this.txtWebsite2 = new DevExpress.XtraEditors.TextEdit();
            this.txtHState = new DevExpress.XtraEditors.TextEdit();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.txtHCountry = new DevExpress.XtraEditors.TextEdit();
            this.txtHomePhone2 = new DevExpress.XtraEditors.TextEdit();
            this.lblHomeAddress = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.btnMail = new DevExpress.XtraEditors.SimpleButton();
            this.txtBirthday = new DevExpress.XtraEditors.TextEdit();
            this.txtMoblie = new DevExpress.XtraEditors.TextEdit();
            this.txtBCity = new DevExpress.XtraEditors.TextEdit();
            this.txtICQ = new DevExpress.XtraEditors.TextEdit();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblBCountry = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.lblPos = new System.Windows.Forms.Label();
            this.txtLast = new DevExpress.XtraEditors.TextEdit();
            this.txtNickName = new DevExpress.XtraEditors.TextEdit();
            this.lblBCity = new System.Windows.Forms.Label();
            this.lblYM = new System.Windows.Forms.Label();
            this.txtHCity = new DevExpress.XtraEditors.TextEdit();
            this.lblHomePhone2 = new System.Windows.Forms.Label();
            this.txtSuffix = new DevExpress.XtraEditors.TextEdit();
            this.txtHomeFax = new DevExpress.XtraEditors.TextEdit();
            this.lblKeyWord = new System.Windows.Forms.Label();
            this.txtPos = new DevExpress.XtraEditors.TextEdit();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.txtKeyWord = new DevExpress.XtraEditors.TextEdit();
            this.lblFTP = new System.Windows.Forms.Label();
            this.lblICQ = new System.Windows.Forms.Label();
            this.lblMsn = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBState = new DevExpress.XtraEditors.TextEdit();
            this.txtBAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblBusinessFax = new System.Windows.Forms.Label();
            this.txtHomePhone = new DevExpress.XtraEditors.TextEdit();
            this.lblBZip = new System.Windows.Forms.Label();
            this.txtBEmail1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.txtBZip = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtYM = new DevExpress.XtraEditors.TextEdit();
            this.lblHCity = new System.Windows.Forms.Label();
            this.txtDes = new DevExpress.XtraEditors.TextEdit();
            this.lblBState = new System.Windows.Forms.Label();
            this.btnMail2 = new DevExpress.XtraEditors.SimpleButton();
            this.txtFirst = new DevExpress.XtraEditors.TextEdit();
            this.lblLast = new System.Windows.Forms.Label();
            this.txtBEmail2 = new DevExpress.XtraEditors.TextEdit();
            this.lblHomeFax = new System.Windows.Forms.Label();
            this.txtBusinessFax = new DevExpress.XtraEditors.TextEdit();
            this.btnSite2 = new DevExpress.XtraEditors.SimpleButton();
            this.txtDepartment = new DevExpress.XtraEditors.TextEdit();
            this.lblPager = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtPager = new DevExpress.XtraEditors.TextEdit();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBCountry = new DevExpress.XtraEditors.TextEdit();
            this.lblNickName = new System.Windows.Forms.Label();
            this.lblBusinessPhone2 = new System.Windows.Forms.Label();
            this.txtMid = new DevExpress.XtraEditors.TextEdit();
            this.lblBusinessPhone = new System.Windows.Forms.Label();
            this.txtBussinessPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtHZip = new DevExpress.XtraEditors.TextEdit();
            this.txtFTP = new DevExpress.XtraEditors.TextEdit();
            this.txtMsn = new DevExpress.XtraEditors.TextEdit();
            this.lblHState = new System.Windows.Forms.Label();
            this.lblWebsite2 = new System.Windows.Forms.Label();
            this.txtWebSite1 = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail2 = new System.Windows.Forms.Label();
            this.lblWeb1 = new System.Windows.Forms.Label();
            this.txtHAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblHCountry = new System.Windows.Forms.Label();
            this.btnSite1 = new DevExpress.XtraEditors.SimpleButton();
            this.lblBEmail = new System.Windows.Forms.Label();
            this.lblHZip = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.txtBusinessPhone2 = new DevExpress.XtraEditors.TextEdit();
            this.btnFtp = new DevExpress.XtraEditors.SimpleButton();
            this._tabPageNote = new TD.SandDock.TabPage();
            this._tabPageGroup = new TD.SandDock.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.clbGroup)).BeginInit();
            this._xtraTabControlContact.SuspendLayout();
            this._tabPageSummary.SuspendLayout();
            this._tabPageEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAOL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebsite2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoblie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtICQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNickName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuffix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBEmail1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBEmail2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPager.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBussinessPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFTP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessPhone2.Properties)).BeginInit();
            this._tabPageNote.SuspendLayout();
            this._tabPageGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(592, 24);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(81, 24);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // txtAddInfo
            // 
            this.txtAddInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.txtAddInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddInfo.Location = new System.Drawing.Point(7, 9);
            this.txtAddInfo.Multiline = true;
            this.txtAddInfo.Name = "txtAddInfo";
            this.txtAddInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddInfo.Size = new System.Drawing.Size(698, 411);
            this.txtAddInfo.TabIndex = 0;
            this.txtAddInfo.Text = "Addition Info";
            // 
            // clbGroup
            // 
            this.clbGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.clbGroup.CheckOnClick = true;
            this.clbGroup.Location = new System.Drawing.Point(8, 6);
            this.clbGroup.Name = "clbGroup";
            this.clbGroup.Size = new System.Drawing.Size(240, 416);
            this.clbGroup.TabIndex = 3;
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;

            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageIndex = 8;
            this.btnOK.Location = new System.Drawing.Point(568, 485);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageIndex = 9;
            this.btnCancel.Location = new System.Drawing.Point(648, 485);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // _xtraTabControlContact
            // 
            this._xtraTabControlContact.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
            this._xtraTabControlContact.Controls.Add(this._tabPageSummary);
            this._xtraTabControlContact.Controls.Add(this._tabPageEdit);
            this._xtraTabControlContact.Controls.Add(this._tabPageNote);
            this._xtraTabControlContact.Controls.Add(this._tabPageGroup);
            this._xtraTabControlContact.Location = new System.Drawing.Point(8, 8);
            this._xtraTabControlContact.Name = "_xtraTabControlContact";
            this._xtraTabControlContact.Renderer = new TD.SandDock.Rendering.Office2003Renderer();
            this._xtraTabControlContact.Size = new System.Drawing.Size(720, 464);
            this._xtraTabControlContact.TabIndex = 0;
            this._xtraTabControlContact.TabLayout = TD.SandDock.TabLayout.ScrollingOverlap;
            this._xtraTabControlContact.SelectedPageChanged += new System.EventHandler(this._xtraTabControlContact_SelectedPageChanged);
            // 
            // _tabPageSummary
            // 
            this._tabPageSummary.Controls.Add(this.rtfDecode);
            this._tabPageSummary.Controls.Add(this.btnCopy);
            this._tabPageSummary.Controls.Add(this.rtfShowInfo);
            this._tabPageSummary.Location = new System.Drawing.Point(4, 32);
            this._tabPageSummary.Name = "_tabPageSummary";
            this._tabPageSummary.Size = new System.Drawing.Size(712, 428);
            this._tabPageSummary.TabImage = ((System.Drawing.Image)(resources.GetObject("_tabPageSummary.TabImage")));
            this._tabPageSummary.TabIndex = 0;
            this._tabPageSummary.Text = "Summary";
            // 
            // rtfDecode
            // 
            this.rtfDecode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfDecode.Location = new System.Drawing.Point(504, 192);
            this.rtfDecode.Name = "rtfDecode";
            this.rtfDecode.ReadOnly = true;
            this.rtfDecode.Size = new System.Drawing.Size(136, 104);
            this.rtfDecode.TabIndex = 5;
            this.rtfDecode.Text = "richTextBox1";
            this.rtfDecode.Visible = false;
            this.rtfDecode.WordWrap = false;
            // 
            // rtfShowInfo
            // 
            this.rtfShowInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.rtfShowInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfShowInfo.Location = new System.Drawing.Point(8, 10);
            this.rtfShowInfo.Name = "rtfShowInfo";
            this.rtfShowInfo.ReadOnly = true;
            this.rtfShowInfo.Size = new System.Drawing.Size(696, 408);
            this.rtfShowInfo.TabIndex = 0;
            this.rtfShowInfo.Text = "richTextBox1";
            this.rtfShowInfo.WordWrap = false;
            // 
            // _tabPageEdit
            // 
            this._tabPageEdit.Controls.Add(this.txtAOL);
            this._tabPageEdit.Controls.Add(this.lblAOL);
            this._tabPageEdit.Controls.Add(this.txtWebsite2);
            this._tabPageEdit.Controls.Add(this.txtHState);
            this._tabPageEdit.Controls.Add(this.lblHomePhone);
            this._tabPageEdit.Controls.Add(this.txtHCountry);
            this._tabPageEdit.Controls.Add(this.txtHomePhone2);
            this._tabPageEdit.Controls.Add(this.lblHomeAddress);
            this._tabPageEdit.Controls.Add(this.label1);
            this._tabPageEdit.Controls.Add(this.lblMobile);
            this._tabPageEdit.Controls.Add(this.btnMail);
            this._tabPageEdit.Controls.Add(this.txtBirthday);
            this._tabPageEdit.Controls.Add(this.txtMoblie);
            this._tabPageEdit.Controls.Add(this.txtBCity);
            this._tabPageEdit.Controls.Add(this.txtICQ);
            this._tabPageEdit.Controls.Add(this.lblBirthday);
            this._tabPageEdit.Controls.Add(this.lblBCountry);
            this._tabPageEdit.Controls.Add(this.lblDes);
            this._tabPageEdit.Controls.Add(this.lblPos);
            this._tabPageEdit.Controls.Add(this.txtLast);
            this._tabPageEdit.Controls.Add(this.txtNickName);
            this._tabPageEdit.Controls.Add(this.lblBCity);
            this._tabPageEdit.Controls.Add(this.lblYM);
            this._tabPageEdit.Controls.Add(this.txtHCity);
            this._tabPageEdit.Controls.Add(this.lblHomePhone2);
            this._tabPageEdit.Controls.Add(this.txtSuffix);
            this._tabPageEdit.Controls.Add(this.txtHomeFax);
            this._tabPageEdit.Controls.Add(this.lblKeyWord);
            this._tabPageEdit.Controls.Add(this.txtPos);
            this._tabPageEdit.Controls.Add(this.pictureBoxImage);
            this._tabPageEdit.Controls.Add(this.txtKeyWord);
            this._tabPageEdit.Controls.Add(this.lblFTP);
            this._tabPageEdit.Controls.Add(this.lblICQ);
            this._tabPageEdit.Controls.Add(this.lblMsn);
            this._tabPageEdit.Controls.Add(this.label3);
            this._tabPageEdit.Controls.Add(this.txtBState);
            this._tabPageEdit.Controls.Add(this.txtBAddress);
            this._tabPageEdit.Controls.Add(this.lblBusinessFax);
            this._tabPageEdit.Controls.Add(this.txtHomePhone);
            this._tabPageEdit.Controls.Add(this.lblBZip);
            this._tabPageEdit.Controls.Add(this.txtBEmail1);
            this._tabPageEdit.Controls.Add(this.txtCompany);
            this._tabPageEdit.Controls.Add(this.txtBZip);
            this._tabPageEdit.Controls.Add(this.label2);
            this._tabPageEdit.Controls.Add(this.txtYM);
            this._tabPageEdit.Controls.Add(this.lblHCity);
            this._tabPageEdit.Controls.Add(this.txtDes);
            this._tabPageEdit.Controls.Add(this.lblBState);
            this._tabPageEdit.Controls.Add(this.btnMail2);
            this._tabPageEdit.Controls.Add(this.txtFirst);
            this._tabPageEdit.Controls.Add(this.lblLast);
            this._tabPageEdit.Controls.Add(this.txtBEmail2);
            this._tabPageEdit.Controls.Add(this.lblHomeFax);
            this._tabPageEdit.Controls.Add(this.txtBusinessFax);
            this._tabPageEdit.Controls.Add(this.btnSite2);
            this._tabPageEdit.Controls.Add(this.txtDepartment);
            this._tabPageEdit.Controls.Add(this.lblPager);
            this._tabPageEdit.Controls.Add(this.lblSuffix);
            this._tabPageEdit.Controls.Add(this.txtPager);
            this._tabPageEdit.Controls.Add(this.txtTitle);
            this._tabPageEdit.Controls.Add(this.label4);
            this._tabPageEdit.Controls.Add(this.txtBCountry);
            this._tabPageEdit.Controls.Add(this.lblNickName);
            this._tabPageEdit.Controls.Add(this.lblBusinessPhone2);
            this._tabPageEdit.Controls.Add(this.txtMid);
            this._tabPageEdit.Controls.Add(this.lblBusinessPhone);
            this._tabPageEdit.Controls.Add(this.txtBussinessPhone);
            this._tabPageEdit.Controls.Add(this.txtHZip);
            this._tabPageEdit.Controls.Add(this.txtFTP);
            this._tabPageEdit.Controls.Add(this.txtMsn);
            this._tabPageEdit.Controls.Add(this.lblHState);
            this._tabPageEdit.Controls.Add(this.lblWebsite2);
            this._tabPageEdit.Controls.Add(this.txtWebSite1);
            this._tabPageEdit.Controls.Add(this.lblEmail2);
            this._tabPageEdit.Controls.Add(this.lblWeb1);
            this._tabPageEdit.Controls.Add(this.txtHAddress);
            this._tabPageEdit.Controls.Add(this.lblHCountry);
            this._tabPageEdit.Controls.Add(this.btnSite1);
            this._tabPageEdit.Controls.Add(this.lblBEmail);
            this._tabPageEdit.Controls.Add(this.lblHZip);
            this._tabPageEdit.Controls.Add(this.lblTitle);
            this._tabPageEdit.Controls.Add(this.lblFirst);
            this._tabPageEdit.Controls.Add(this.txtBusinessPhone2);
            this._tabPageEdit.Controls.Add(this.btnFtp);
            this._tabPageEdit.Location = new System.Drawing.Point(4, 32);
            this._tabPageEdit.Name = "_tabPageEdit";
            this._tabPageEdit.Size = new System.Drawing.Size(712, 428);
            this._tabPageEdit.TabImage = ((System.Drawing.Image)(resources.GetObject("_tabPageEdit.TabImage")));
            this._tabPageEdit.TabIndex = 1;
            this._tabPageEdit.Text = "Edit";
            // 
            // txtAOL
            // 
            this.txtAOL.EditValue = "";
            this.txtAOL.Location = new System.Drawing.Point(552, 369);
            this.txtAOL.Name = "txtAOL";
            this.txtAOL.Size = new System.Drawing.Size(150, 20);
            this.txtAOL.TabIndex = 38;
            // 
            // lblAOL
            // 
            this.lblAOL.BackColor = System.Drawing.Color.Transparent;
            this.lblAOL.Location = new System.Drawing.Point(456, 369);
            this.lblAOL.Name = "lblAOL";
            this.lblAOL.Size = new System.Drawing.Size(88, 23);
            this.lblAOL.TabIndex = 84;
            this.lblAOL.Text = "AOL";
            this.lblAOL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWebsite2
            // 
            this.txtWebsite2.EditValue = "Web site2";
            this.txtWebsite2.Location = new System.Drawing.Point(72, 320);
            this.txtWebsite2.Name = "txtWebsite2";
            this.txtWebsite2.Size = new System.Drawing.Size(240, 20);
            this.txtWebsite2.TabIndex = 20;
            // 
            // txtHState
            // 
            this.txtHState.EditValue = "State";
            this.txtHState.Location = new System.Drawing.Point(208, 200);
            this.txtHState.Name = "txtHState";
            this.txtHState.Size = new System.Drawing.Size(104, 20);
            this.txtHState.TabIndex = 14;
            // 
            // lblHomePhone
            // 
            this.lblHomePhone.BackColor = System.Drawing.Color.Transparent;
            this.lblHomePhone.Location = new System.Drawing.Point(456, 80);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.Size = new System.Drawing.Size(96, 20);
            this.lblHomePhone.TabIndex = 37;
            this.lblHomePhone.Text = "Home Phone";
            this.lblHomePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHCountry
            // 
            this.txtHCountry.EditValue = "Country";
            this.txtHCountry.Location = new System.Drawing.Point(208, 224);
            this.txtHCountry.Name = "txtHCountry";
            this.txtHCountry.Size = new System.Drawing.Size(104, 20);
            this.txtHCountry.TabIndex = 16;
            // 
            // txtHomePhone2
            // 
            this.txtHomePhone2.EditValue = "Home Phone 2";
            this.txtHomePhone2.Location = new System.Drawing.Point(552, 177);
            this.txtHomePhone2.Name = "txtHomePhone2";
            this.txtHomePhone2.Size = new System.Drawing.Size(150, 20);
            this.txtHomePhone2.TabIndex = 30;
            // 
            // lblHomeAddress
            // 
            this.lblHomeAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblHomeAddress.Location = new System.Drawing.Point(8, 176);
            this.lblHomeAddress.Name = "lblHomeAddress";
            this.lblHomeAddress.Size = new System.Drawing.Size(88, 20);
            this.lblHomeAddress.TabIndex = 68;
            this.lblHomeAddress.Text = "Home Address";
            this.lblHomeAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(304, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Middle";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMobile
            // 
            this.lblMobile.BackColor = System.Drawing.Color.Transparent;
            this.lblMobile.Location = new System.Drawing.Point(456, 104);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(96, 20);
            this.lblMobile.TabIndex = 41;
            this.lblMobile.Text = "Mobile";
            this.lblMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMail
            // 
            this.btnMail.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnMail.Appearance.Options.UseFont = true;
            this.btnMail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnMail.Location = new System.Drawing.Point(320, 256);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(24, 23);
            this.btnMail.TabIndex = 39;
            this.btnMail.Tag = "1";
            this.btnMail.Text = "...";
            this.btnMail.Visible = false;
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // txtBirthday
            // 
            this.txtBirthday.EditValue = "Birthday";
            this.txtBirthday.Location = new System.Drawing.Point(552, 225);
            this.txtBirthday.Name = "txtBirthday";
            this.txtBirthday.Size = new System.Drawing.Size(150, 20);
            this.txtBirthday.TabIndex = 32;
            // 
            // txtMoblie
            // 
            this.txtMoblie.EditValue = "Mobile";
            this.txtMoblie.Location = new System.Drawing.Point(552, 104);
            this.txtMoblie.Name = "txtMoblie";
            this.txtMoblie.Size = new System.Drawing.Size(150, 20);
            this.txtMoblie.TabIndex = 27;
            // 
            // txtBCity
            // 
            this.txtBCity.EditValue = "City";
            this.txtBCity.Location = new System.Drawing.Point(40, 128);
            this.txtBCity.Name = "txtBCity";
            this.txtBCity.Size = new System.Drawing.Size(104, 20);
            this.txtBCity.TabIndex = 8;
            // 
            // txtICQ
            // 
            this.txtICQ.EditValue = "ICQ";
            this.txtICQ.Location = new System.Drawing.Point(552, 321);
            this.txtICQ.Name = "txtICQ";
            this.txtICQ.Size = new System.Drawing.Size(150, 20);
            this.txtICQ.TabIndex = 36;
            // 
            // lblBirthday
            // 
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(456, 225);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(96, 20);
            this.lblBirthday.TabIndex = 55;
            this.lblBirthday.Text = "Birthday";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBCountry
            // 
            this.lblBCountry.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(255)));
            this.lblBCountry.Location = new System.Drawing.Point(152, 152);
            this.lblBCountry.Name = "lblBCountry";
            this.lblBCountry.Size = new System.Drawing.Size(56, 20);
            this.lblBCountry.TabIndex = 23;
            this.lblBCountry.Text = "Country";
            this.lblBCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDes
            // 
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Location = new System.Drawing.Point(456, 249);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(96, 20);
            this.lblDes.TabIndex = 57;
            this.lblDes.Text = "Description";
            this.lblDes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPos
            // 
            this.lblPos.BackColor = System.Drawing.Color.Transparent;
            this.lblPos.Location = new System.Drawing.Point(8, 32);
            this.lblPos.Name = "lblPos";
            this.lblPos.Size = new System.Drawing.Size(56, 20);
            this.lblPos.TabIndex = 9;
            this.lblPos.Text = "Position";
            this.lblPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLast
            // 
            this.txtLast.EditValue = "Last";
            this.txtLast.Location = new System.Drawing.Point(536, 8);
            this.txtLast.Name = "txtLast";
            this.txtLast.Size = new System.Drawing.Size(168, 20);
            this.txtLast.TabIndex = 3;
            // 
            // txtNickName
            // 
            this.txtNickName.EditValue = "NickName";
            this.txtNickName.Location = new System.Drawing.Point(552, 56);
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Size = new System.Drawing.Size(150, 20);
            this.txtNickName.TabIndex = 25;
            // 
            // lblBCity
            // 
            this.lblBCity.BackColor = System.Drawing.Color.Transparent;
            this.lblBCity.Location = new System.Drawing.Point(8, 128);
            this.lblBCity.Name = "lblBCity";
            this.lblBCity.Size = new System.Drawing.Size(40, 20);
            this.lblBCity.TabIndex = 17;
            this.lblBCity.Text = "City";
            this.lblBCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYM
            // 
            this.lblYM.BackColor = System.Drawing.Color.Transparent;
            this.lblYM.Location = new System.Drawing.Point(456, 297);
            this.lblYM.Name = "lblYM";
            this.lblYM.Size = new System.Drawing.Size(96, 20);
            this.lblYM.TabIndex = 61;
            this.lblYM.Text = "Yahoo";
            this.lblYM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHCity
            // 
            this.txtHCity.EditValue = "City";
            this.txtHCity.Location = new System.Drawing.Point(40, 200);
            this.txtHCity.Name = "txtHCity";
            this.txtHCity.Size = new System.Drawing.Size(104, 20);
            this.txtHCity.TabIndex = 13;
            // 
            // lblHomePhone2
            // 
            this.lblHomePhone2.BackColor = System.Drawing.Color.Transparent;
            this.lblHomePhone2.Location = new System.Drawing.Point(456, 177);
            this.lblHomePhone2.Name = "lblHomePhone2";
            this.lblHomePhone2.Size = new System.Drawing.Size(96, 20);
            this.lblHomePhone2.TabIndex = 49;
            this.lblHomePhone2.Text = "Home Phone 2";
            this.lblHomePhone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSuffix
            // 
            this.txtSuffix.EditValue = "Suffix";
            this.txtSuffix.Location = new System.Drawing.Point(552, 32);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(150, 20);
            this.txtSuffix.TabIndex = 24;
            // 
            // txtHomeFax
            // 
            this.txtHomeFax.EditValue = "Home Fax";
            this.txtHomeFax.Location = new System.Drawing.Point(552, 152);
            this.txtHomeFax.Name = "txtHomeFax";
            this.txtHomeFax.Size = new System.Drawing.Size(150, 20);
            this.txtHomeFax.TabIndex = 29;
            // 
            // lblKeyWord
            // 
            this.lblKeyWord.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyWord.Location = new System.Drawing.Point(456, 201);
            this.lblKeyWord.Name = "lblKeyWord";
            this.lblKeyWord.Size = new System.Drawing.Size(96, 20);
            this.lblKeyWord.TabIndex = 53;
            this.lblKeyWord.Text = "Keywords";
            this.lblKeyWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPos
            // 
            this.txtPos.EditValue = "Position";
            this.txtPos.Location = new System.Drawing.Point(96, 32);
            this.txtPos.Name = "txtPos";
            this.txtPos.Size = new System.Drawing.Size(216, 20);
            this.txtPos.TabIndex = 4;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxImage.Location = new System.Drawing.Point(320, 48);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(120, 120);
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxImage.TabIndex = 66;
            this.pictureBoxImage.TabStop = false;
            this.pictureBoxImage.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.EditValue = "Keywords";
            this.txtKeyWord.Location = new System.Drawing.Point(552, 201);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(150, 20);
            this.txtKeyWord.TabIndex = 31;
            // 
            // lblFTP
            // 
            this.lblFTP.BackColor = System.Drawing.Color.Transparent;
            this.lblFTP.Location = new System.Drawing.Point(456, 273);
            this.lblFTP.Name = "lblFTP";
            this.lblFTP.Size = new System.Drawing.Size(96, 20);
            this.lblFTP.TabIndex = 59;
            this.lblFTP.Text = "FTP";
            this.lblFTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblICQ
            // 
            this.lblICQ.BackColor = System.Drawing.Color.Transparent;
            this.lblICQ.Location = new System.Drawing.Point(456, 321);
            this.lblICQ.Name = "lblICQ";
            this.lblICQ.Size = new System.Drawing.Size(96, 20);
            this.lblICQ.TabIndex = 63;
            this.lblICQ.Text = "ICQ";
            this.lblICQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMsn
            // 
            this.lblMsn.BackColor = System.Drawing.Color.Transparent;
            this.lblMsn.Location = new System.Drawing.Point(456, 345);
            this.lblMsn.Name = "lblMsn";
            this.lblMsn.Size = new System.Drawing.Size(96, 20);
            this.lblMsn.TabIndex = 65;
            this.lblMsn.Text = "MSN";
            this.lblMsn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.TabIndex = 13;
            this.label3.Text = "Company/Org";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBState
            // 
            this.txtBState.EditValue = "State";
            this.txtBState.Location = new System.Drawing.Point(208, 128);
            this.txtBState.Name = "txtBState";
            this.txtBState.Size = new System.Drawing.Size(104, 20);
            this.txtBState.TabIndex = 9;
            // 
            // txtBAddress
            // 
            this.txtBAddress.EditValue = "Business Address";
            this.txtBAddress.Location = new System.Drawing.Point(96, 104);
            this.txtBAddress.Name = "txtBAddress";
            this.txtBAddress.Size = new System.Drawing.Size(216, 20);
            this.txtBAddress.TabIndex = 7;
            // 
            // lblBusinessFax
            // 
            this.lblBusinessFax.BackColor = System.Drawing.Color.Transparent;
            this.lblBusinessFax.Location = new System.Drawing.Point(8, 368);
            this.lblBusinessFax.Name = "lblBusinessFax";
            this.lblBusinessFax.Size = new System.Drawing.Size(96, 20);
            this.lblBusinessFax.TabIndex = 45;
            this.lblBusinessFax.Text = "Business Fax";
            this.lblBusinessFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.EditValue = "Home Phone";
            this.txtHomePhone.Location = new System.Drawing.Point(552, 80);
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Size = new System.Drawing.Size(150, 20);
            this.txtHomePhone.TabIndex = 26;
            // 
            // lblBZip
            // 
            this.lblBZip.BackColor = System.Drawing.Color.Transparent;
            this.lblBZip.Location = new System.Drawing.Point(8, 152);
            this.lblBZip.Name = "lblBZip";
            this.lblBZip.Size = new System.Drawing.Size(32, 20);
            this.lblBZip.TabIndex = 21;
            this.lblBZip.Text = "Zip";
            this.lblBZip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBEmail1
            // 
            this.txtBEmail1.EditValue = "Email";
            this.txtBEmail1.Location = new System.Drawing.Point(72, 248);
            this.txtBEmail1.Name = "txtBEmail1";
            this.txtBEmail1.Size = new System.Drawing.Size(240, 20);
            this.txtBEmail1.TabIndex = 17;
            // 
            // txtCompany
            // 
            this.txtCompany.EditValue = "Company";
            this.txtCompany.Location = new System.Drawing.Point(96, 80);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(216, 20);
            this.txtCompany.TabIndex = 6;
            // 
            // txtBZip
            // 
            this.txtBZip.EditValue = "Zip";
            this.txtBZip.Location = new System.Drawing.Point(40, 152);
            this.txtBZip.Name = "txtBZip";
            this.txtBZip.Size = new System.Drawing.Size(104, 20);
            this.txtBZip.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 11;
            this.label2.Text = "Department";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYM
            // 
            this.txtYM.EditValue = "YM";
            this.txtYM.Location = new System.Drawing.Point(552, 297);
            this.txtYM.Name = "txtYM";
            this.txtYM.Size = new System.Drawing.Size(150, 20);
            this.txtYM.TabIndex = 35;
            // 
            // lblHCity
            // 
            this.lblHCity.BackColor = System.Drawing.Color.Transparent;
            this.lblHCity.Location = new System.Drawing.Point(8, 200);
            this.lblHCity.Name = "lblHCity";
            this.lblHCity.Size = new System.Drawing.Size(40, 20);
            this.lblHCity.TabIndex = 70;
            this.lblHCity.Text = "City";
            this.lblHCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDes
            // 
            this.txtDes.EditValue = "Description";
            this.txtDes.Location = new System.Drawing.Point(552, 249);
            this.txtDes.Name = "txtDes";
            this.txtDes.Size = new System.Drawing.Size(150, 20);
            this.txtDes.TabIndex = 33;
            // 
            // lblBState
            // 
            this.lblBState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(255)));
            this.lblBState.Location = new System.Drawing.Point(152, 128);
            this.lblBState.Name = "lblBState";
            this.lblBState.Size = new System.Drawing.Size(56, 20);
            this.lblBState.TabIndex = 19;
            this.lblBState.Text = "State";
            this.lblBState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMail2
            // 
            this.btnMail2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnMail2.Appearance.Options.UseFont = true;
            this.btnMail2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnMail2.Location = new System.Drawing.Point(320, 280);
            this.btnMail2.Name = "btnMail2";
            this.btnMail2.Size = new System.Drawing.Size(24, 23);
            this.btnMail2.TabIndex = 40;
            this.btnMail2.Tag = "2";
            this.btnMail2.Text = "...";
            this.btnMail2.Visible = false;
            this.btnMail2.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // txtFirst
            // 
            this.txtFirst.EditValue = "First";
            this.txtFirst.Location = new System.Drawing.Point(176, 8);
            this.txtFirst.Name = "txtFirst";
            this.txtFirst.Size = new System.Drawing.Size(128, 20);
            this.txtFirst.TabIndex = 1;
            // 
            // lblLast
            // 
            this.lblLast.BackColor = System.Drawing.Color.Transparent;
            this.lblLast.Location = new System.Drawing.Point(448, 8);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(80, 20);
            this.lblLast.TabIndex = 7;
            this.lblLast.Text = "Last Name";
            this.lblLast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBEmail2
            // 
            this.txtBEmail2.EditValue = "Email 2";
            this.txtBEmail2.Location = new System.Drawing.Point(72, 296);
            this.txtBEmail2.Name = "txtBEmail2";
            this.txtBEmail2.Size = new System.Drawing.Size(240, 20);
            this.txtBEmail2.TabIndex = 19;
            // 
            // lblHomeFax
            // 
            this.lblHomeFax.BackColor = System.Drawing.Color.Transparent;
            this.lblHomeFax.Location = new System.Drawing.Point(456, 152);
            this.lblHomeFax.Name = "lblHomeFax";
            this.lblHomeFax.Size = new System.Drawing.Size(96, 20);
            this.lblHomeFax.TabIndex = 47;
            this.lblHomeFax.Text = "Home Fax";
            this.lblHomeFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBusinessFax
            // 
            this.txtBusinessFax.EditValue = "Business Fax";
            this.txtBusinessFax.Location = new System.Drawing.Point(104, 368);
            this.txtBusinessFax.Name = "txtBusinessFax";
            this.txtBusinessFax.Size = new System.Drawing.Size(168, 20);
            this.txtBusinessFax.TabIndex = 22;
            // 
            // btnSite2
            // 
            this.btnSite2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSite2.Appearance.Options.UseFont = true;
            this.btnSite2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnSite2.Location = new System.Drawing.Point(320, 328);
            this.btnSite2.Name = "btnSite2";
            this.btnSite2.Size = new System.Drawing.Size(24, 23);
            this.btnSite2.TabIndex = 42;
            this.btnSite2.Tag = "4";
            this.btnSite2.Text = "...";
            this.btnSite2.Visible = false;
            this.btnSite2.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // txtDepartment
            // 
            this.txtDepartment.EditValue = "Department";
            this.txtDepartment.Location = new System.Drawing.Point(96, 56);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(216, 20);
            this.txtDepartment.TabIndex = 5;
            // 
            // lblPager
            // 
            this.lblPager.BackColor = System.Drawing.Color.Transparent;
            this.lblPager.Location = new System.Drawing.Point(456, 128);
            this.lblPager.Name = "lblPager";
            this.lblPager.Size = new System.Drawing.Size(96, 20);
            this.lblPager.TabIndex = 43;
            this.lblPager.Text = "Pager";
            this.lblPager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuffix
            // 
            this.lblSuffix.BackColor = System.Drawing.Color.Transparent;
            this.lblSuffix.Location = new System.Drawing.Point(456, 32);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(96, 20);
            this.lblSuffix.TabIndex = 33;
            this.lblSuffix.Text = "Suffix";
            this.lblSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPager
            // 
            this.txtPager.EditValue = "Pager";
            this.txtPager.Location = new System.Drawing.Point(552, 128);
            this.txtPager.Name = "txtPager";
            this.txtPager.Size = new System.Drawing.Size(150, 20);
            this.txtPager.TabIndex = 28;
            // 
            // txtTitle
            // 
            this.txtTitle.EditValue = "title";
            this.txtTitle.Location = new System.Drawing.Point(48, 8);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(56, 20);
            this.txtTitle.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(8, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "Business Address";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBCountry
            // 
            this.txtBCountry.EditValue = "Country";
            this.txtBCountry.Location = new System.Drawing.Point(208, 152);
            this.txtBCountry.Name = "txtBCountry";
            this.txtBCountry.Size = new System.Drawing.Size(104, 20);
            this.txtBCountry.TabIndex = 11;
            // 
            // lblNickName
            // 
            this.lblNickName.BackColor = System.Drawing.Color.Transparent;
            this.lblNickName.Location = new System.Drawing.Point(456, 56);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(96, 20);
            this.lblNickName.TabIndex = 35;
            this.lblNickName.Text = "Nick Name";
            this.lblNickName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBusinessPhone2
            // 
            this.lblBusinessPhone2.BackColor = System.Drawing.Color.Transparent;
            this.lblBusinessPhone2.Location = new System.Drawing.Point(8, 392);
            this.lblBusinessPhone2.Name = "lblBusinessPhone2";
            this.lblBusinessPhone2.Size = new System.Drawing.Size(96, 20);
            this.lblBusinessPhone2.TabIndex = 51;
            this.lblBusinessPhone2.Text = "Business Phone 2";
            this.lblBusinessPhone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMid
            // 
            this.txtMid.EditValue = "Mid";
            this.txtMid.Location = new System.Drawing.Point(344, 8);
            this.txtMid.Name = "txtMid";
            this.txtMid.Size = new System.Drawing.Size(96, 20);
            this.txtMid.TabIndex = 2;
            // 
            // lblBusinessPhone
            // 
            this.lblBusinessPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblBusinessPhone.Location = new System.Drawing.Point(8, 344);
            this.lblBusinessPhone.Name = "lblBusinessPhone";
            this.lblBusinessPhone.Size = new System.Drawing.Size(96, 20);
            this.lblBusinessPhone.TabIndex = 39;
            this.lblBusinessPhone.Text = "Business Phone";
            this.lblBusinessPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBussinessPhone
            // 
            this.txtBussinessPhone.EditValue = "Business Phone";
            this.txtBussinessPhone.Location = new System.Drawing.Point(104, 344);
            this.txtBussinessPhone.Name = "txtBussinessPhone";
            this.txtBussinessPhone.Size = new System.Drawing.Size(168, 20);
            this.txtBussinessPhone.TabIndex = 21;
            // 
            // txtHZip
            // 
            this.txtHZip.EditValue = "Zip";
            this.txtHZip.Location = new System.Drawing.Point(40, 224);
            this.txtHZip.Name = "txtHZip";
            this.txtHZip.Size = new System.Drawing.Size(104, 20);
            this.txtHZip.TabIndex = 15;
            // 
            // txtFTP
            // 
            this.txtFTP.EditValue = "FPT";
            this.txtFTP.Location = new System.Drawing.Point(552, 273);
            this.txtFTP.Name = "txtFTP";
            this.txtFTP.Size = new System.Drawing.Size(150, 20);
            this.txtFTP.TabIndex = 34;
            // 
            // txtMsn
            // 
            this.txtMsn.EditValue = "Msn";
            this.txtMsn.Location = new System.Drawing.Point(552, 345);
            this.txtMsn.Name = "txtMsn";
            this.txtMsn.Size = new System.Drawing.Size(150, 20);
            this.txtMsn.TabIndex = 37;
            // 
            // lblHState
            // 
            this.lblHState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(255)));
            this.lblHState.Location = new System.Drawing.Point(152, 200);
            this.lblHState.Name = "lblHState";
            this.lblHState.Size = new System.Drawing.Size(56, 20);
            this.lblHState.TabIndex = 75;
            this.lblHState.Text = "State";
            this.lblHState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWebsite2
            // 
            this.lblWebsite2.BackColor = System.Drawing.Color.Transparent;
            this.lblWebsite2.Location = new System.Drawing.Point(8, 320);
            this.lblWebsite2.Name = "lblWebsite2";
            this.lblWebsite2.Size = new System.Drawing.Size(64, 20);
            this.lblWebsite2.TabIndex = 31;
            this.lblWebsite2.Text = "Web site 2";
            this.lblWebsite2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWebSite1
            // 
            this.txtWebSite1.EditValue = "WebSite";
            this.txtWebSite1.Location = new System.Drawing.Point(72, 272);
            this.txtWebSite1.Name = "txtWebSite1";
            this.txtWebSite1.Size = new System.Drawing.Size(240, 20);
            this.txtWebSite1.TabIndex = 18;
            // 
            // lblEmail2
            // 
            this.lblEmail2.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail2.Location = new System.Drawing.Point(8, 296);
            this.lblEmail2.Name = "lblEmail2";
            this.lblEmail2.Size = new System.Drawing.Size(64, 20);
            this.lblEmail2.TabIndex = 29;
            this.lblEmail2.Text = "Email 2";
            this.lblEmail2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWeb1
            // 
            this.lblWeb1.BackColor = System.Drawing.Color.Transparent;
            this.lblWeb1.Location = new System.Drawing.Point(8, 272);
            this.lblWeb1.Name = "lblWeb1";
            this.lblWeb1.Size = new System.Drawing.Size(64, 20);
            this.lblWeb1.TabIndex = 27;
            this.lblWeb1.Text = "Web site";
            this.lblWeb1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHAddress
            // 
            this.txtHAddress.EditValue = "Home Address";
            this.txtHAddress.Location = new System.Drawing.Point(96, 176);
            this.txtHAddress.Name = "txtHAddress";
            this.txtHAddress.Size = new System.Drawing.Size(216, 20);
            this.txtHAddress.TabIndex = 12;
            // 
            // lblHCountry
            // 
            this.lblHCountry.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(255)));
            this.lblHCountry.Location = new System.Drawing.Point(152, 224);
            this.lblHCountry.Name = "lblHCountry";
            this.lblHCountry.Size = new System.Drawing.Size(56, 20);
            this.lblHCountry.TabIndex = 76;
            this.lblHCountry.Text = "Country";
            this.lblHCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSite1
            // 
            this.btnSite1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSite1.Appearance.Options.UseFont = true;
            this.btnSite1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnSite1.Location = new System.Drawing.Point(320, 304);
            this.btnSite1.Name = "btnSite1";
            this.btnSite1.Size = new System.Drawing.Size(24, 23);
            this.btnSite1.TabIndex = 41;
            this.btnSite1.Tag = "3";
            this.btnSite1.Text = "...";
            this.btnSite1.Visible = false;
            this.btnSite1.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // lblBEmail
            // 
            this.lblBEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblBEmail.Location = new System.Drawing.Point(8, 248);
            this.lblBEmail.Name = "lblBEmail";
            this.lblBEmail.Size = new System.Drawing.Size(64, 20);
            this.lblBEmail.TabIndex = 25;
            this.lblBEmail.Text = "Email";
            this.lblBEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHZip
            // 
            this.lblHZip.BackColor = System.Drawing.Color.Transparent;
            this.lblHZip.Location = new System.Drawing.Point(8, 224);
            this.lblHZip.Name = "lblHZip";
            this.lblHZip.Size = new System.Drawing.Size(40, 20);
            this.lblHZip.TabIndex = 73;
            this.lblHZip.Text = "Zip";
            this.lblHZip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(40, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title:";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFirst
            // 
            this.lblFirst.BackColor = System.Drawing.Color.Transparent;
            this.lblFirst.Location = new System.Drawing.Point(112, 8);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(64, 20);
            this.lblFirst.TabIndex = 3;
            this.lblFirst.Text = "First Name";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBusinessPhone2
            // 
            this.txtBusinessPhone2.EditValue = "Business Phone 2";
            this.txtBusinessPhone2.Location = new System.Drawing.Point(104, 392);
            this.txtBusinessPhone2.Name = "txtBusinessPhone2";
            this.txtBusinessPhone2.Size = new System.Drawing.Size(168, 20);
            this.txtBusinessPhone2.TabIndex = 23;
            // 
            // btnFtp
            // 
            this.btnFtp.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnFtp.Appearance.Options.UseFont = true;
            this.btnFtp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnFtp.Location = new System.Drawing.Point(528, 273);
            this.btnFtp.Name = "btnFtp";
            this.btnFtp.Size = new System.Drawing.Size(24, 23);
            this.btnFtp.TabIndex = 43;
            this.btnFtp.Tag = "5";
            this.btnFtp.Text = "...";
            this.btnFtp.Visible = false;
            this.btnFtp.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // _tabPageNote
            // 
            this._tabPageNote.Controls.Add(this.txtAddInfo);
            this._tabPageNote.Location = new System.Drawing.Point(4, 32);
            this._tabPageNote.Name = "_tabPageNote";
            this._tabPageNote.Size = new System.Drawing.Size(712, 428);
            this._tabPageNote.TabImage = ((System.Drawing.Image)(resources.GetObject("_tabPageNote.TabImage")));
            this._tabPageNote.TabIndex = 2;
            this._tabPageNote.Text = "Note";
            // 
            // _tabPageGroup
            // 
            this._tabPageGroup.Controls.Add(this.clbGroup);
            this._tabPageGroup.Location = new System.Drawing.Point(4, 32);
            this._tabPageGroup.Name = "_tabPageGroup";
            this._tabPageGroup.Size = new System.Drawing.Size(712, 428);
            this._tabPageGroup.TabImage = ((System.Drawing.Image)(resources.GetObject("_tabPageGroup.TabImage")));
            this._tabPageGroup.TabIndex = 3;
            this._tabPageGroup.Text = "Group";
            // 
            // ContactForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(736, 519);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this._xtraTabControlContact);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(742, 464);
            this.Name = "ContactForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contact Info";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ContactForm_Closing);
            this.Load += new System.EventHandler(this.ContactForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.clbGroup)).EndInit();
            this._xtraTabControlContact.ResumeLayout(false);
            this._tabPageSummary.ResumeLayout(false);
            this._tabPageEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAOL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebsite2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoblie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtICQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNickName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuffix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBEmail1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBEmail2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPager.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBussinessPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFTP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessPhone2.Properties)).EndInit();
            this._tabPageNote.ResumeLayout(false);
            this._tabPageGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs once when the form is first shown, so IsEdit must be set before showing the dialog.
        /// Afterwards it opens on the Edit tab rather than Summary, which means the summary is not
        /// built until the user switches to it.
        /// </summary>
        private void ContactForm_Load(object sender, System.EventArgs e)
        {
            _xtraTabControlContact.SelectedPage = _xtraTabControlContact.TabPages[1];
            // -1 is passed to LoadGroup for a new entry. Every group is then listed, and a group
            // is checked only if the relation table has a row for that ID.
            int iContactID = -1;
            if (m_IsEdit == true)
            {
                // In edit mode, every editor is overwritten with the record's values, which
                // replaces the designer placeholder text such as "First" or "Zip".
                iContactID = m_dsContact.ContactID;
                txtAddInfo.Text = m_dsContact.Notes.ToString();
                txtBAddress.Text = m_dsContact.BusinessAddress.ToString();
                txtBCity.Text = m_dsContact.BusinessCity.ToString();
                txtBCountry.Text = m_dsContact.BusinessCountry.ToString();
                txtBEmail1.Text = m_dsContact.Email1.ToString();
                txtBEmail2.Text = m_dsContact.Email2.ToString();
                txtBirthday.Text = m_dsContact.Birthday.ToString();
                txtBState.Text = m_dsContact.BusinessState.ToString();
                txtBusinessFax.Text = m_dsContact.BusinessFax1.ToString();
                txtBusinessPhone2.Text = m_dsContact.BusinessPhone2.ToString();
                txtBussinessPhone.Text = m_dsContact.BusinessPhone1.ToString();
                txtBZip.Text = m_dsContact.BusinessZip.ToString();
                txtCompany.Text = m_dsContact.Company.ToString();
                txtDepartment.Text = m_dsContact.Department.ToString();
                txtDes.Text = m_dsContact.Description.ToString();
                txtFirst.Text = m_dsContact.FirstName.ToString();
                txtFTP.Text = m_dsContact.Ftp.ToString();
                txtHomeFax.Text = m_dsContact.HomeFax.ToString();
                txtHomePhone.Text = m_dsContact.Homphone1.ToString();
                txtHomePhone2.Text = m_dsContact.HomePhone2.ToString();
                txtICQ.Text = m_dsContact.ICQ.ToString();
                txtKeyWord.Text = m_dsContact.Keywords.ToString();
                txtLast.Text = m_dsContact.LastName.ToString();
                txtMid.Text = m_dsContact.MiddleName.ToString();
                txtMoblie.Text = m_dsContact.Mobile.ToString();
                txtMsn.Text = m_dsContact.Msn.ToString();
                txtNickName.Text = m_dsContact.NickName.ToString();
                txtPager.Text = m_dsContact.Pager.ToString();
                txtPos.Text = m_dsContact.Position_Ps.ToString();
                txtSuffix.Text = m_dsContact.SuffixName.ToString();
                txtTitle.Text = m_dsContact.Title.ToString();
                txtWebSite1.Text = m_dsContact.Website1.ToString();
                txtWebsite2.Text = m_dsContact.Website2.ToString();
                txtYM.Text = m_dsContact.Yahoo.ToString();
                txtAOL.Text = m_dsContact.AOL.ToString();
                //Get Home address
                txtHAddress.Text = m_dsContact.HomeAddress.ToString();
                txtHCity.Text = m_dsContact.HomeCity.ToString();
                txtHCountry.Text = m_dsContact.HomeCountry.ToString();
                txtHState.Text = m_dsContact.HomeState.ToString();
                txtHZip.Text = m_dsContact.HomeZip.ToString();
                
                //Get Image
                if (m_dsContact.Picture != null)
                {
                    byte[] data = new byte[0];
                    data = (byte[])m_dsContact.Picture;

                    // The stream is left open because an Image created by Image.FromStream needs
                    // its source stream for as long as the image is used.
                    MemoryStream stream = new MemoryStream(data);
                    this.pictureBoxImage.Image = Image.FromStream(stream);
                    // Stretching replaces the designer's CenterImage mode so that the stored photo
                    // fills the 120×120 box.
                    this.pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
            }
            else
            {
                // A new entry starts from InitControl, which blanks the designer placeholder
                // values so that text such as "Email" is not saved as data.
                InitControl();
                txtAddInfo.Text = string.Empty;
            }
            //Load all group
            LoadGroup(iContactID);
        }

        /// <summary>
        /// Walks only the direct children of the Edit tab. Every TextEdit is emptied and tinted
        /// AliceBlue, and every Label takes the tab's background. Editors on the Note and Group
        /// tabs are not touched.
        /// </summary>
        private void InitControl()
        {
            foreach (System.Windows.Forms.Control ctl in _tabPageEdit.Controls)
            {
                if (ctl is TextEdit)
                {
                    ctl.Text = string.Empty;
                    ctl.BackColor = Color.AliceBlue;
                    
                }
                if (ctl is Label)
                {
                    ctl.BackColor = _tabPageEdit.BackColor;
                    
                }
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // At least one of first, middle or last name must be non-blank after trimming.
            // Otherwise nothing is written to the record.
            if (txtFirst.Text.Trim() == "" && txtMid.Text.Trim() == "" && txtLast.Text.Trim() == "")
            {
                // btnOK carries DialogResult.OK, so the form still tries to close after this
                // handler returns. The flag makes ContactForm_Closing cancel that one close.
                this.blCancelClosing = true;
                System.Windows.Forms.MessageBox.Show("Full name is empty.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;			
            }
            
            //Copy new to DataSource
            Application.DoEvents();
            // Every field is written back as the raw, untrimmed editor text. An empty editor
            // therefore stores an empty string.
            m_dsContact.Notes = txtAddInfo.Text;
            m_dsContact.BusinessAddress = txtBAddress.Text;
            m_dsContact.BusinessCity = txtBCity.Text;
            m_dsContact.BusinessCountry = txtBCountry.Text;
            m_dsContact.Email1 = txtBEmail1.Text;
            m_dsContact.Email2 = txtBEmail2.Text;
            m_dsContact.Birthday = txtBirthday.Text;
            m_dsContact.BusinessState = txtBState.Text;
            m_dsContact.BusinessFax1 = txtBusinessFax.Text;
            m_dsContact.BusinessPhone2 = txtBusinessPhone2.Text;
            m_dsContact.BusinessPhone1 = txtBussinessPhone.Text;
            m_dsContact.BusinessZip = txtBZip.Text;
            m_dsContact.Company = txtCompany.Text;
            m_dsContact.Department = txtDepartment.Text;
            m_dsContact.Description = txtDes.Text;
            m_dsContact.FirstName = txtFirst.Text;
            m_dsContact.Ftp = txtFTP.Text;
            m_dsContact.HomeFax = txtHomeFax.Text;
            m_dsContact.Homphone1 = txtHomePhone.Text;
            m_dsContact.HomePhone2 = txtHomePhone2.Text;
            m_dsContact.ICQ = txtICQ.Text;
            m_dsContact.Keywords = txtKeyWord.Text;
            m_dsContact.LastName= txtLast.Text;
            m_dsContact.MiddleName = txtMid.Text;
            m_dsContact.Mobile = txtMoblie.Text;
            m_dsContact.Msn = txtMsn.Text;
            m_dsContact.NickName = txtNickName.Text;
            m_dsContact.Pager = txtPager.Text;
            m_dsContact.Position_Ps = txtPos.Text;
            m_dsContact.SuffixName= txtSuffix.Text;
            m_dsContact.Title = txtTitle.Text;
            m_dsContact.Website1 = txtWebSite1.Text;
            m_dsContact.Website2 = txtWebsite2.Text;
            m_dsContact.Yahoo = txtYM.Text;
            m_dsContact.AOL = txtAOL.Text;
            m_dsContact.HomeAddress = txtHAddress.Text;
            m_dsContact.HomeCity = txtHCity.Text;
            m_dsContact.HomeCountry = txtHCountry.Text;
            m_dsContact.HomeState = txtHState.Text;
            m_dsContact.HomeZip = txtHZip.Text;
            Application.DoEvents();
            
            //Set Image, if image is null can not process later
            if (pictureBoxImage.Image != null)
            {
                // Re-encodes the current picture into memory in its own RawFormat and stores the
                // stream's written bytes as the record's Picture. When there is no image, the
                // record's existing Picture is left unchanged.
                MemoryStream stream  = new MemoryStream();
                pictureBoxImage.Image.Save(stream,pictureBoxImage.Image.RawFormat);
                stream.Flush();
                // Position is reset before ToArray, although ToArray returns all written
                // bytes regardless of position.
                stream.Position = 0;
                byte[] fileContents = stream.ToArray();
                m_dsContact.Picture = fileContents;
                stream.Close();
            }
            
            //Get list checked group
            m_listCheckedGroup =string.Empty;
            // Walks every row in display order. m_hashGroup[i] gives the database ID for row i
            // because LoadGroup filled both with the same index.
            for (int i = 0; i < clbGroup.Items.Count; i++)
            {
                if (clbGroup.GetItemChecked(i))
                {
                    m_listCheckedGroup = (m_listCheckedGroup == string.Empty ? m_hashGroup[i].ToString() : m_listCheckedGroup + "," + m_hashGroup[i].ToString());
                }
            }
        }

        /// <summary>
        /// Opens the clicked link text with Internet Explorer. A failure to start the process is
        /// shown in a message box.
        /// </summary>
        private void rtbSummary_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            try
            {
                Process.Start("IExplore.exe",e.LinkText);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void LoadGroup(int nID)
        {
            // LEFT JOIN keeps every group under PARENT_GROUPID. cgr.ContactID is filled only where
            // a relation row exists for nID, and stays NULL otherwise.
            string strSelect = "SELECT cg.*, cgr.ContactID "
                +" from"
                +" ContactGroup as cg " 
                +" LEFT JOIN (SELECT * FROM "
                +" ContactGroupRelation" 
                +" WHERE "
                +" ContactID = " + nID.ToString() 
                +" ) AS cgr ON cgr.ContactGroupID = cg.ContactGroupID " 
                +" WHERE cg.ParentGroupID = " + PARENT_GROUPID;

            // Loads the result into a table named "ContactGroup" on a fresh OleDb connection built
            // from the application's connection string.
            DataSet dsGroup	= DBManipulate.GetDataSet(strSelect,"ContactGroup",new System.Data.OleDb.OleDbConnection(ConnectionString.GetConnectionString()));
			int i = 0;
			//Fill CheckedListBox
			foreach (DataRow drGroup in dsGroup.Tables["ContactGroup"].Rows)
			{
				// A NULL ContactID becomes an empty string through DBNull.ToString(). So a group
				// is pre-checked only when the contact already belongs to it.
				clbGroup.Items.Add(drGroup["ContactGroupName"].ToString(),drGroup["ContactID"].ToString() != "" ? true : false);
				// Records the group's ID under the same index as its list row, starting at 0.
				m_hashGroup.Add(i,drGroup["ContactGroupID"]);
				i++;
			}
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a photo by clicking the picture box. Cancelling the dialog leaves the
        /// current image in place.
        /// </summary>
        private void pictureBoxImage_Click(object sender, System.EventArgs e)
        {
            string filePath = string.Empty;
            Stream myStream;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = "c:\\" ;
            openFileDialog1.Filter = "Image files (*.bmp)|*.bmp|(*.gif)|*.gif|(*.jpeg)|*.jpeg|All files (*.*)|*.*" ;
            // FilterIndex is 1-based, so 2 preselects the "*.gif" entry.
            openFileDialog1.FilterIndex = 2 ;
            openFileDialog1.RestoreDirectory = true;

            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The opened stream only checks that the file can be read; the image itself is
                    // loaded by path. Image.FromFile keeps that file open while the image is in
                    // use.
                    if((myStream = openFileDialog1.OpenFile())!=null)
                    {
                        myStream.Close();
                        pictureBoxImage.Image = Image.FromFile(openFileDialog1.FileName);
                        filePath = openFileDialog1.FileName; 
                        pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                }
                catch(Exception err)
                {
                    // A file that cannot be decoded shows its error message and leaves the
                    // previous picture unchanged.
                    MessageBox.Show("Unable to load file: " + err.Message);
                }

            }
            else
            {
                filePath = string.Empty;
            }
        }

        /// <summary>
        /// Shared Click handler for the five "..." buttons, which are hidden by the designer. The
        /// button's Tag string, parsed as an int, selects the action. Tags 1 and 3 open a mailto:
        /// for Email1 and Email2. Tags 2, 4 and 5 pass Website1, Website2 and FTP text to Internet
        /// Explorer. A missing or non-numeric Tag, or a failed launch, is swallowed by the empty
        /// catch.
        /// </summary>
        private void btnMail_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btnCurrent = (DevExpress.XtraEditors.SimpleButton)sender;
            try
            {
                switch (Int32.Parse(btnCurrent.Tag.ToString()))
                {
                    case 1:
                        System.Diagnostics.Process.Start("mailto:" + txtBEmail1.Text.Trim());
                        break;
                    case 2:
                        System.Diagnostics.Process.Start("IExplore.exe", txtWebSite1.Text.Trim());
                        break;
                    case 3:
                        System.Diagnostics.Process.Start("mailto:" + txtBEmail2.Text.Trim());
                        break;
                    case 4:
                        System.Diagnostics.Process.Start("IExplore.exe", txtWebsite2.Text.Trim());
                        break;
                    case 5:
                        System.Diagnostics.Process.Start("IExplore.exe", txtFTP.Text.Trim());
                        break;
                    default:
                        break;
                }
            }
            catch { }

        }

        private void _xtraTabControlContact_SelectedPageChanged(object sender, EventArgs e)
        {
            // Only selecting the first page (Summary) rebuilds the summary. The RTF view and
            // m_strSummary therefore show the editors as they were at that moment, not saved data.
            if (_xtraTabControlContact.SelectedPage == _xtraTabControlContact.TabPages[0])
            {
                string strInfo=string.Empty;
                string strContent=string.Empty;
                string strExtract=string.Empty;
                //Load Format file from embeded resource
                strContent  = (string)LoadFile("Contact.pim");

                // Clears the hidden helper box before ReplaceString reuses it for escaping each
                // value.
                rtfDecode.Rtf = string.Empty;

                //Replace name
                strExtract = txtFirst.Text + " " + txtMid.Text + " " + txtLast.Text;
                // Name parts are joined with single spaces even when one is blank. "Ann", "",
                // "Lee" gives "Ann  Lee".
                ReplaceString(strExtract,"<PIM.Name/>",ref strContent);

                strExtract = txtCompany.Text;
                ReplaceString(strExtract,"<PIM.Company/>",ref strContent);

                //Replace Address
                strExtract = txtBAddress.Text;
                ReplaceString(strExtract,"<PIM.OfficeAdd/>",ref strContent);

                // City and state appear only when both are non-blank. "Hanoi" and "HN" give
                // "Hanoi, HN", while "Hanoi" with a blank state gives an empty line in the
                // template.
                if (txtBCity.Text.Trim() != "" && txtBState.Text.Trim() != "")
				{
					strExtract = txtBCity.Text + ", " + txtBState.Text;
				}
				else
				{
					strExtract = string.Empty;
				}
				ReplaceString(strExtract,"<PIM.OfficeCity/>",ref strContent);

				// Zip and country follow the same both-or-nothing rule as city and state.
				if (txtBZip.Text.Trim() != "" && txtBCountry.Text.Trim() != "")
				{
					strExtract = txtBZip.Text + ", " + txtBCountry.Text;
				}
				else
				{
					strExtract = string.Empty;
				}
				ReplaceString(strExtract,"<PIM.OfficeZip/>",ref strContent);

				//Replace Office Phone, Fax
				strExtract = txtBussinessPhone.Text;
				ReplaceString(strExtract,"<PIM.BUPhone/>",ref strContent);

				strExtract = txtBusinessFax.Text;
				ReplaceString(strExtract,"<PIM.BUFax/>",ref strContent);

				//Replace Home Address
				strExtract = txtHAddress.Text;
				ReplaceString(strExtract,"<PIM.HomeAdd/>",ref strContent);

				if (txtHCity.Text.Trim() != "" && txtHState.Text.Trim() != "")
				{
					strExtract = txtHCity.Text + ", " + txtHState.Text;
				}
				else
				{
					strExtract = string.Empty;
				}
				ReplaceString(strExtract,"<PIM.HomeCity/>",ref strContent);

				if (txtHZip.Text.Trim() != "" && txtHCountry.Text.Trim() != "")
				{
					strExtract = txtHZip.Text + ", " + txtHCountry.Text;
				}
				else
				{
					strExtract = string.Empty;
				}
				ReplaceString(strExtract,"<PIM.HomeZip/>",ref strContent);

				strExtract = txtHomePhone.Text;
				ReplaceString(strExtract,"<PIM.HomePhone/>",ref strContent);
				
				strExtract = txtMoblie.Text;
				ReplaceString(strExtract,"<PIM.Mobile/>",ref strContent);

				//Replace mail, Web link, FTP, Instant
				strExtract = txtBEmail1.Text;
				ReplaceString(strExtract,"<PIM.Email1/>",ref strContent);

				strExtract = txtBEmail2.Text;
				ReplaceString(strExtract,"<PIM.Email2/>",ref strContent);

				strExtract = txtWebSite1.Text;
				ReplaceString(strExtract,"<PIM.Website1/>",ref strContent);

				strExtract = txtWebsite2.Text;
				ReplaceString(strExtract,"<PIM.Website2/>",ref strContent);

				strExtract = txtFTP.Text;
				ReplaceString(strExtract,"<PIM.FTP/>",ref strContent);

				strExtract = txtICQ.Text;
				ReplaceString(strExtract,"<PIM.ICQ/>",ref strContent);
				
				strExtract = txtYM.Text;
				ReplaceString(strExtract,"<PIM.YM/>",ref strContent);

				strExtract = txtMsn.Text;
				ReplaceString(strExtract,"<PIM.MSN/>",ref strContent);

				strExtract = txtAOL.Text;
				ReplaceString(strExtract,"<PIM.AOL/>",ref strContent);

				strExtract = txtBirthday.Text;
				ReplaceString(strExtract,"<PIM.BirthDay/>",ref strContent);

				strExtract = txtDes.Text;
				ReplaceString(strExtract,"<PIM.Description/>",ref strContent);

				//All information
				//Name and organizer
				strInfo = "Name: " + txtFirst.Text + " " + txtMid.Text + " " + txtLast.Text + Environment.NewLine + Environment.NewLine;
				// The plain-text copy repeats the template's fields but is built independently.
				// Changes to the template do not change what Copy puts on the clipboard.
				strInfo = strInfo + "Company/Ogranizer: " + txtCompany.Text + Environment.NewLine + Environment.NewLine;

				//Office Address
				strInfo = strInfo + "Office_Address:" + Environment.NewLine ;
				// Address lines are indented with a tab and omitted entirely when blank, unlike
				// the phone and fax lines, which always print their label.
				if (txtBAddress.Text.Trim() != "")
				{
					strInfo = strInfo + "\t" + txtBAddress.Text + Environment.NewLine ;
				}
				if (txtBCity.Text.Trim() != "" && txtBState.Text.Trim() != "")
				{
					strInfo = strInfo + "\t" + txtBCity.Text + ", " +  txtBState.Text + Environment.NewLine ;
				}
				if (txtBZip.Text.Trim() != "" && txtBCountry.Text.Trim() != "")
				{
					strInfo = strInfo + "\t" + txtBZip.Text + ", " +  txtBCountry.Text + Environment.NewLine ;
				}

				strInfo = strInfo + "Business_Phone: " + txtBussinessPhone.Text + Environment.NewLine;
				strInfo = strInfo + "Business_Fax: " + txtBusinessFax.Text + Environment.NewLine + Environment.NewLine;

				//Home Address
				strInfo = strInfo + "Home_Address:" + Environment.NewLine ;
				if (txtHAddress.Text.Trim() != "")
				{
					strInfo = strInfo + "\t" + txtHAddress.Text + Environment.NewLine ;
				}
				if (txtHCity.Text.Trim() != "" && txtHState.Text.Trim() != "")
				{
					strInfo = strInfo + "\t" + txtHCity.Text + ", " +  txtHState.Text + Environment.NewLine ;
				}
				if (txtHZip.Text.Trim() != "" && txtHCountry.Text.Trim() != "")
				{
					strInfo = strInfo + "\t" + txtHZip.Text + ", " +  txtHCountry.Text + Environment.NewLine ;
				}
				strInfo = strInfo + "Home_Phone:\t" + txtHomePhone.Text + Environment.NewLine;
				strInfo = strInfo + "Mobile:\t\t" + txtMoblie.Text + Environment.NewLine + Environment.NewLine;
                
				strInfo = strInfo + "Email_Address:\t" + txtBEmail1.Text + Environment.NewLine;
				strInfo = strInfo + "Email_Address2:\t" + txtBEmail2.Text + Environment.NewLine;
				strInfo = strInfo + "Web_Site:\t" + txtWebSite1.Text + Environment.NewLine;
				strInfo = strInfo + "Web_Site_2:\t" + txtWebsite2.Text + Environment.NewLine;
				strInfo = strInfo + "FTP:\t\t" + txtFTP.Text + Environment.NewLine + Environment.NewLine;

				strInfo = strInfo + "ICQ:\t\t" + txtICQ.Text + Environment.NewLine;
				strInfo = strInfo + "YM:\t\t" + txtYM.Text + Environment.NewLine;
				strInfo = strInfo + "Msn:\t\t" + txtMsn.Text + Environment.NewLine;
				strInfo = strInfo + "AOL:\t\t" + txtAOL.Text + Environment.NewLine + Environment.NewLine;

				strInfo = strInfo + "Birthday:\t\t" + txtBirthday.Text + Environment.NewLine;
				strInfo = strInfo + "Description:\t" + txtDes.Text + Environment.NewLine;

				m_strSummary = strInfo;
                
                //show summary infomation
                rtfShowInfo.Rtf = strContent;
                // Leaves the hidden helper box holding the filled template as plain text.
                rtfDecode.Text = strContent;
            }
        }
        /// <summary>
		/// Replace strReplace string by strExtract string
		/// </summary>
		/// <param name="strExtract"></param>
		/// <param name="strReplace"></param>
		/// <param name="_strInfo"></param>
        private void ReplaceString(string strExtract,string strReplace, ref string _strInfo)
		{
			// Blank or whitespace-only values remove the placeholder completely, so no label text
			// is left behind for an empty field.
			if (strExtract.Trim() != "")
			{
				// Uses the hidden RichTextBox to convert plain text to RTF, so characters such as
				// braces or backslashes come out in RTF-escaped form before being spliced into the
				// template.
				rtfDecode.Text = strExtract;
				strExtract = rtfDecode.Rtf.ToString();

				// Keeps only the body that the control generated. Everything up to a fixed 9
				// characters past the "\f0\fs" control word is dropped, along with the final
				// "\par" and anything after it.
				strExtract = strExtract.Substring(strExtract.IndexOf(@"\f0\fs") + 9);
				strExtract = strExtract.Substring(0,strExtract.LastIndexOf(@"\par"));

				// Replaces every occurrence of the placeholder, not just the first one.
				_strInfo = _strInfo.Replace(strReplace,strExtract);
			}
			else
			{
				_strInfo = _strInfo.Replace(strReplace,"");
			}
		}

        //將資源嵌之文字檔載入
		private string LoadFile(string _file)
		{
			StreamReader	reader		= null;
			Stream			myStream	= null;

			//讀取EMBED RESOURCE 文字檔
			Assembly assembly = Assembly.GetExecutingAssembly();

			//Get all assembly item
			string[] arrAssembly = assembly.GetManifestResourceNames();
			
			//Find specified file item
			foreach (string strItem in arrAssembly)
			{
				// Manifest resource names carry a namespace prefix, so the file is found by
				// matching the end of the name. The first match is used.
				if (strItem.EndsWith(_file))
				{
					myStream	= assembly.GetManifestResourceStream(strItem);
					reader		= new StreamReader(myStream);

					break;
				}
			}
            // Reads the whole resource as text with StreamReader's default encoding, then releases
            // the reader and the stream.
            string content = reader.ReadToEnd();
            reader.Close();
            myStream.Close();
            myStream	= null;
            reader		= null;
			//Text to be display in RTFEditor
			return content;
		}

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            // Copies the trimmed plain-text summary. The second argument keeps the data on the
            // clipboard after the application exits.
            Clipboard.SetDataObject(m_strSummary.Trim(),true);
        }

        private void ContactForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels exactly one close after a failed OK validation, then clears the flag so that
            // Cancel or a later close works normally.
            if (blCancelClosing == true)
            {
                blCancelClosing = false;
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Write-only switch read in ContactForm_Load. True fills the editors from the contact
        /// record; false blanks them for a new entry.
        /// </summary>
        public bool IsEdit
		{
			set{m_IsEdit = value;}
        }
        
        /// <summary>
        /// Group IDs gathered by the last OK click, as a comma-separated string. It is empty if OK
        /// has not run or no group is checked.
        /// </summary>
        public string ListCheckedGroup
        {
            get { return m_listCheckedGroup; }
        }
    }
}
