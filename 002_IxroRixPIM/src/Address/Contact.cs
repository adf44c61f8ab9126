/*
 * Holds the state of a Windows Forms user control for contacts: an OleDb connection, commands and
 * data adapters, a DataGrid with a filter extender, action buttons, a SandBar context menu and a
 * panel of caption and value labels. The constructor first runs the designer's
 * InitializeComponent, which builds the controls, and only then calls SetConnectionObject. Several
 * fields get starting values from their initializers before the constructor body runs: a -1 group
 * and identity, zero rows, empty strings, a new DataSet and a false style flag. Dispose releases
 * the designer container before the base control does its own cleanup.
 */
namespace IxroRix.PIM.Address
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Data.OleDb;
	using System.Windows.Forms;
	using IxroRix.PIM.Address;
	using IxroRix.PIM.Common.CollapsibleSplitter;
	using TD.SandBar;
	using DevExpress.XtraEditors;
	using GridExtensions;

	public partial class Contact : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel pnBody;
		/// <summary>
		/// Numbered commands of four kinds (Select, Insert, Update, Delete) plus plain ones; the
		/// numbers only tell instances apart and imply no order of use.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand3;
		private System.Data.OleDb.OleDbConnection oleDbConnection;
		private System.Data.OleDb.OleDbCommand oleDbCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand4;
		private System.Data.OleDb.OleDbCommand oleDbCommand2;
		private System.Windows.Forms.Panel pnHeader;
		private DevExpress.XtraEditors.SimpleButton btnDel;
		private DevExpress.XtraEditors.SimpleButton btnModify;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand4;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand4;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand3;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
		private System.Data.OleDb.OleDbCommand oleDbCommand3;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand2;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand2;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand3;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand4;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand3;
		private System.Data.OleDb.OleDbCommand oleDbCommand4;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Windows.Forms.DataGrid dgContact;
		/// <summary>
		/// Starts at -1 before any code of the class runs, since field initializers execute ahead
		/// of the constructor body.
		/// </summary>
		private int m_nGroupID = -1;
		private int m_nRowsCount = 0;
		private string m_strSummary = string.Empty;
		private string m_strDataGridHeaderText = string.Empty;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Point is a struct, so this holds (0,0) until something assigns it; it can never be null.
		/// </summary>
		private System.Drawing.Point MouseDownPoint;

		private IxroRix.PIM.Common.CollapsibleSplitter.CollapsibleSplitter splitter2;
		private System.Windows.Forms.Panel panelShowInfo;
		/// <summary>
		/// Created by its own initializer, so the DataSet already exists when InitializeComponent
		/// and SetConnectionObject run.
		/// </summary>
		private System.Data.DataSet dsContact=new DataSet();
		private GridExtensions.DataGridFilterExtender _dataGridFilterExtender;
		private bool m_isSetDataGridStyle=false;

//Calendar in contact information
		private TD.SandBar.MenuBar menuBar1;
		private TD.SandBar.ContextMenuBarItem CalendarContextMenu;
		private TD.SandBar.MenuButtonItem CTAddNewEvent;
		private TD.SandBar.MenuButtonItem CTEditEvent;
		private TD.SandBar.MenuButtonItem CTDeleteEvent;
//End
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand5;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand5;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand5;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand5;
		/// <summary>
		/// The four commands numbered 5 above sit with this adapter, and the four numbered 6 with
		/// its recycle-bin twin. An OleDbDataAdapter uses one command of each kind to fill a
		/// DataSet and to write changes back.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daContactRelation;

		private System.Data.OleDb.OleDbCommand oleDbSelectCommand6;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand6;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand6;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand6;
		private System.Data.OleDb.OleDbDataAdapter daContactRelation_RecycleBin;

		private System.Data.OleDb.OleDbDataAdapter daContact;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand7;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand7;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand7;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommandContact;
		private System.Data.OleDb.OleDbCommand oleDbCommand6;
		private System.Data.OleDb.OleDbCommand oleDbCommand7;
		private System.Data.OleDb.OleDbCommand oleDbCommand8;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommandContact_RecycleBin;
		private System.Data.OleDb.OleDbDataAdapter daContact_RecycleBin;

		/// <summary>
		/// A typed ContactDS kept apart from the untyped dsContact. Unlike dsContact, it has no
		/// initializer, so it stays null until assigned.
		/// </summary>
		private ContactDS _dsContactAll;
		/// <summary>
		/// Starts at -1, the same starting value as m_nGroupID.
		/// </summary>
		private int m_nIdentity=-1;
		private TD.SandBar.MenuButtonItem menuBtnSend;
		private TD.SandBar.MenuButtonItem menuBtnSendMail1;
		private TD.SandBar.MenuButtonItem menuBtnOpenWeb1;
		private TD.SandBar.MenuButtonItem menuBtnOpenWeb2;
		private TD.SandBar.MenuButtonItem menuBtnSendMail2;
		private DevExpress.XtraEditors.SimpleButton btnCopy;
		#region Control
		private System.Windows.Forms.Label lblDateCreate;
		private System.Windows.Forms.Label lblDateModify;
		private System.Windows.Forms.Label lblAOL;
		private System.Windows.Forms.Label lblYM;
		private System.Windows.Forms.Label lblMSN;
		private System.Windows.Forms.Label lblICQ;
		private System.Windows.Forms.Label lblFTP;
		private System.Windows.Forms.Label lblWebsite1;
		private System.Windows.Forms.Label lblEmail2;
		private System.Windows.Forms.Label lblEmail1;
		private System.Windows.Forms.Label lblMobile;
		private System.Windows.Forms.Label lblHomePhone;
		private System.Windows.Forms.Label lblHomeAdd;
		private System.Windows.Forms.Label lblBUFax;
		private System.Windows.Forms.Label lblBUPhone;
		private System.Windows.Forms.Label lblOfficeAdd;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.Label lblFullName;
		private System.Windows.Forms.Label lblBirth;
		private System.Windows.Forms.Label lblCTFullName;
		private System.Windows.Forms.Label lblCTBUAdd;
		private System.Windows.Forms.Label lblCTBUCity;
		private System.Windows.Forms.Label lblCTBUZip;
		private System.Windows.Forms.Label lblCTHomeZip;
		private System.Windows.Forms.Label lblCTHomeCity;
		private System.Windows.Forms.Label lblCTHomeAdd;
		private System.Windows.Forms.Label lblCTBUPhone;
		private System.Windows.Forms.Label lblCTBUFax;
		private System.Windows.Forms.Label lblCTICQ;
		private System.Windows.Forms.Label lblCTMSN;
		private System.Windows.Forms.Label lblCTBirth;
		private System.Windows.Forms.Label lblCTDateCreate;
		private System.Windows.Forms.Label lblCTDateModify;
		private System.Windows.Forms.Label lblCTAOL;
		private System.Windows.Forms.Label lblCTYM;
		private System.Windows.Forms.Label lblCTMobile;
		private System.Windows.Forms.Label lblCTHomePhone;
		/// <summary>
		/// These four value fields are LinkLabels rather than Labels, so they can show their text
		/// as a clickable link and raise LinkClicked; the other value labels cannot.
		/// </summary>
		private System.Windows.Forms.LinkLabel lblCTEmail1;
		private System.Windows.Forms.LinkLabel lblCTEmail2;
		private System.Windows.Forms.LinkLabel lblCTFTP;
		private System.Windows.Forms.LinkLabel lblCTWebSite;
		private System.Windows.Forms.Label lblCTCompany;
		#endregion
		/// <summary>
		/// A second ImageList beside imageList; the two names differ only by the leading
		/// underscore, so take care not to swap them.
		/// </summary>
		private System.Windows.Forms.ImageList _imageList;

		public Contact()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must stay after InitializeComponent: calling it first would run it while the
			// designer-created fields, including the connection and commands, are still null.
			SetConnectionObject();
		}

		/// <summary>
		/// Standard dispose pattern: disposing is true on an explicit Dispose call and false from a
		/// finalizer, when other managed objects must not be touched.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components stays null if the designer created no container-held component, so
				// this check avoids a NullReferenceException.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases, so the UserControl releases its window handle and child controls
			// whatever the value of disposing.
			base.Dispose(disposing);
		}
	}
}
