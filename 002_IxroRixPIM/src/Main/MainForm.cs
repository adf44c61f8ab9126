/*
 * The main window. The tree on the left lists the calendar groups and the contact groups; picking a
 * node shows the module that serves it (the calendar list, the day/week/month views or the contacts)
 * in the panel on the right. The menu reaches the commands of the active module and the program's
 * dialogs. Each module joins the window in a part of its own (MainForm.*.cs): it adds its nodes and
 * menu items, answers NodeSelected for its nodes, and acts on the shared Edit menu when its module is
 * the active one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxroRix.PIM.License;

namespace IxroRix.PIM.Main
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The kind of a calendar item: the value of the TypeOfData column.
		/// </summary>
		public enum TypeOfData
		{
			EVENT = 0,
			NOTE = 1,
			TASK = 2,
			APPOINTMENT = 4
		}

		/// <summary>
		/// The module that the right-hand panel shows.
		/// </summary>
		public enum TypeOfModule
		{
			CALENDAR,
			DAY,
			WEEK_WORK,
			WEEK,
			MONTH,
			CONTACT
		}

		private MainMenu mainMenu;
		private MenuItem menuFile;
		private MenuItem menuFileNew;
		private MenuItem menuFileSep;
		private MenuItem menuFileExit;
		private MenuItem menuEdit;
		private MenuItem menuEditItem;
		private MenuItem menuDeleteItem;
		private MenuItem menuEditSep;
		private MenuItem menuRestoreItem;
		private MenuItem menuEmptyRecycleBin;
		private MenuItem menuShowFilter;
		private MenuItem menuView;
		private MenuItem menuTools;
		private MenuItem menuHelp;
		private MenuItem menuHelpRegistration;
		private TreeView tvNavigator;
		private Splitter splitter;
		private Panel pnModule;

		private IxroRixApplication app;
		private Control m_activeModule = null;

		/// <summary>
		/// Raised when a node of the tree is picked; the part of the module that owns the node answers it.
		/// </summary>
		private event TreeViewEventHandler NodeSelected;

		#region Constructor and Destructor
		internal MainForm(IxroRixApplication app)
		{
			this.app = app;
			InitializeComponent();
			InitCalendar();
			InitSchedule();
			InitContacts();
			InitReports();
			InitMaintenance();
			InitImportExport();
			InitSpeechAndDialup();
		}
		#endregion

		/// <summary>
		/// The first node is picked once the window is being made: the pane that it shows fills its rich-text
		/// summary into boxes that then have windows of their own (a box made after its text was set lays the
		/// text out again in its own font).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (tvNavigator.Nodes.Count > 0)
			{
				tvNavigator.SelectedNode = tvNavigator.Nodes[0];
			}
			base.OnLoad(e);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuFileNew = new System.Windows.Forms.MenuItem();
			this.menuFileSep = new System.Windows.Forms.MenuItem();
			this.menuFileExit = new System.Windows.Forms.MenuItem();
			this.menuEdit = new System.Windows.Forms.MenuItem();
			this.menuEditItem = new System.Windows.Forms.MenuItem();
			this.menuDeleteItem = new System.Windows.Forms.MenuItem();
			this.menuEditSep = new System.Windows.Forms.MenuItem();
			this.menuRestoreItem = new System.Windows.Forms.MenuItem();
			this.menuEmptyRecycleBin = new System.Windows.Forms.MenuItem();
			this.menuShowFilter = new System.Windows.Forms.MenuItem();
			this.menuView = new System.Windows.Forms.MenuItem();
			this.menuTools = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuHelpRegistration = new System.Windows.Forms.MenuItem();
			this.tvNavigator = new System.Windows.Forms.TreeView();
			this.splitter = new System.Windows.Forms.Splitter();
			this.pnModule = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuFile, this.menuEdit, this.menuView, this.menuTools, this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuFileNew, this.menuFileSep, this.menuFileExit});
			this.menuFile.Text = "&File";
			this.menuFileNew.Index = 0;
			this.menuFileNew.Text = "&New";
			this.menuFileSep.Index = 1;
			this.menuFileSep.Text = "-";
			this.menuFileExit.Index = 2;
			this.menuFileExit.Text = "E&xit";
			this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
			// 
			// menuEdit
			// 
			this.menuEdit.Index = 1;
			this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuEditItem, this.menuDeleteItem, this.menuEditSep, this.menuRestoreItem,
				this.menuEmptyRecycleBin, this.menuShowFilter});
			this.menuEdit.Text = "&Edit";
			this.menuEditItem.Index = 0;
			this.menuEditItem.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.menuEditItem.Text = "&Edit Item";
			this.menuDeleteItem.Index = 1;
			this.menuDeleteItem.Text = "&Delete Item";
			this.menuEditSep.Index = 2;
			this.menuEditSep.Text = "-";
			this.menuRestoreItem.Index = 3;
			this.menuRestoreItem.Text = "&Restore Item";
			this.menuEmptyRecycleBin.Index = 4;
			this.menuEmptyRecycleBin.Text = "Empty Recycle &Bin";
			this.menuShowFilter.Index = 5;
			this.menuShowFilter.Text = "Show &Filter";
			// 
			// menuView, menuTools
			// 
			this.menuView.Index = 2;
			this.menuView.Text = "&View";
			this.menuTools.Index = 3;
			this.menuTools.Text = "&Tools";
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 4;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuHelpRegistration});
			this.menuHelp.Text = "&Help";
			this.menuHelpRegistration.Index = 0;
			this.menuHelpRegistration.Text = "&Registration...";
			this.menuHelpRegistration.Click += new System.EventHandler(this.menuHelpRegistration_Click);
			// 
			// tvNavigator
			// 
			this.tvNavigator.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvNavigator.HideSelection = false;
			this.tvNavigator.Location = new System.Drawing.Point(0, 0);
			this.tvNavigator.Name = "tvNavigator";
			this.tvNavigator.Size = new System.Drawing.Size(200, 573);
			this.tvNavigator.TabIndex = 0;
			this.tvNavigator.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNavigator_AfterSelect);
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(200, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 573);
			this.splitter.TabIndex = 1;
			this.splitter.TabStop = false;
			// 
			// pnModule
			// 
			this.pnModule.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnModule.Location = new System.Drawing.Point(203, 0);
			this.pnModule.Name = "pnModule";
			this.pnModule.Size = new System.Drawing.Size(789, 573);
			this.pnModule.TabIndex = 2;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(992, 573);
			this.Controls.Add(this.pnModule);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.tvNavigator);
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = IxroRixApplication.Caption;
			this.ResumeLayout(false);
		}
		#endregion

		#region The modules' parts
		partial void InitCalendar();
		partial void InitSchedule();
		partial void InitContacts();
		partial void InitReports();
		partial void InitMaintenance();
		partial void InitImportExport();
		partial void InitSpeechAndDialup();
		#endregion

		/// <summary>
		/// Shows a module in the right-hand panel, in place of the one shown before.
		/// </summary>
		private void ShowModule(Control module)
		{
			if (m_activeModule == module)
			{
				return;
			}
			pnModule.SuspendLayout();
			pnModule.Controls.Clear();
			module.Dock = DockStyle.Fill;
			pnModule.Controls.Add(module);
			pnModule.ResumeLayout();
			m_activeModule = module;
		}

		private void tvNavigator_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (NodeSelected != null)
			{
				NodeSelected(this, e);
			}
		}

		private void menuFileExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void menuHelpRegistration_Click(object sender, System.EventArgs e)
		{
			using (LicenseForm licenseForm = new LicenseForm(app))
			{
				licenseForm.ShowDialog(this);
			}
		}
	}
}
