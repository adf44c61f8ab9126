/*
 * Shows calendar items from the shared dataset MainForm.dsCA in a scheduler control and writes
 * changes back to a Jet database through OLE DB adapters. The constructor narrows the appointment
 * query, sets the connection and binds the storage to the shared dataset. When the storage reports
 * an insert or change, the change handler pushes the dataset through daCA. The adapter's
 * RowUpdated handler records the affected ID in m_nCurID and the statement kind in
 * m_uStatementType, and the change handler then reads both to stamp dates, assign a default group
 * and rebuild the group links. New and edited items all pass through one method that opens the
 * form chosen by m_nTypeOfData. Navigation buttons compute the next visible date from the text of
 * btnDate's caption, while display text, tooltips and icons are derived from the TypeOfData custom
 * field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data.OleDb;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using System.Reflection;
using System.IO;
using IxroRix.PIM.Common;

namespace IxroRix.PIM.ScheduleViewMods
{
	/// <summary>
	/// Summary description for CalendarViewObj.
	/// </summary>
	public class CalendarViewObj : DevExpress.XtraEditors.XtraUserControl
	{
		protected DevExpress.XtraScheduler.SchedulerStorage schedulerStorage;
		private DevExpress.XtraEditors.PanelControl panelControl;
		internal DevExpress.XtraScheduler.SchedulerControl schedulerControl;
		private System.Data.OleDb.OleDbDataAdapter daUseType;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand2;
		private System.Data.OleDb.OleDbConnection oleDbConnection;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand2;
		private System.Data.OleDb.OleDbDataAdapter daCA;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		/// <summary>
		/// Written by daCA_RowUpdated while an adapter update runs, and read afterwards by
		/// schedulerStorage_AppointmentsChanged to pick its insert, update or delete branch.
		/// </summary>
		private IxroRix.PIM.Calendar.Calendar.UpdateDBType m_uStatementType;
		/// <summary>
		/// Stays -1 until set. It then holds the ID of the row most recently inserted, updated or
		/// deleted through daCA, or the ID2 of the item opened for editing.
		/// </summary>
		private int m_nCurID = -1;
		/// <summary>
		/// Kind of item the next form is opened for. The OnNew handlers set it before opening a
		/// form, and it is reset to APPOINTMENT after every form.
		/// </summary>
		private IxroRix.PIM.Main.MainForm.TypeOfData m_nTypeOfData
			= IxroRix.PIM.Main.MainForm.TypeOfData.APPOINTMENT;
		private System.Windows.Forms.ImageList imageList;
		private DevExpress.XtraEditors.SimpleButton btnDel;
		private DevExpress.XtraEditors.SimpleButton btnModify;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnDate;
		private DevExpress.XtraEditors.SimpleButton btnPrevious;
		private DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraScheduler.DateNavigator _dateNavigator;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
		private System.Data.OleDb.OleDbDataAdapter daAppointmentGroup;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand_AG;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand_AG;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand_AG;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand_AG;
		/// <summary>
		/// Filled in the constructor with four images, in an order that
		/// AdjustNotRecurrentAppointmentImages depends on for its index values.
		/// </summary>
		private DevExpress.Utils.ImageCollection customImages = null;
		private TD.SandBar.MenuBar menuBar1;
		private TD.SandBar.ContextMenuBarItem CalendarContextMenu;
		private TD.SandBar.MenuButtonItem CTAddNewEvent;
		private TD.SandBar.MenuButtonItem CTNewEvent;
		private TD.SandBar.MenuButtonItem CTNewTask;
		private TD.SandBar.MenuButtonItem CTNewNote;
		private TD.SandBar.MenuButtonItem menuBtnModify;
		private TD.SandBar.MenuButtonItem menuBtnDel;
		private DevExpress.Utils.ToolTipController toolTipController1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CalendarViewObj()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Replaces the designer query so that daCA.Fill loads only rows with Deleted=false.
			// The column list keeps AVGroupID, ID2 and TypeOfData, which the change handler and
			// the custom field mappings read.
			this.oleDbSelectCommand1.CommandText = @"SELECT AllDay, AVGroupID, DateAdd, DateModify, Description, Duration, EndTime, EventType, ID, ID2, Label, Location, Priority, RecurrenceInfo, ReminderInfo, 
	RepeatString, StartTime, Status, Subject, TaskStatus, TypeOfData,Deleted, [Memo], DoneTask
				FROM CalendarAppointment where Deleted=false";

			// Must run before any Fill or Update, because it overwrites the connection string set
			// in InitializeComponent.
			SetConnectionObject();

			// Binds the storage to the shared dataset before InitSchedulerControl turns reminders
			// back on.
			InitSchedulerStorage();

			InitSchedulerControl();

			AddImageFromResourceToCustomImages();
            // Unlinks the navigator from the scheduler. A date picked in it takes effect only
            // through btnDate_Click, which its Click event is also wired to.
            _dateNavigator.SchedulerControl = null;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager ObjRes = new System.Resources.ResourceManager(typeof(CalendarViewObj));
			DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
			DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
			this.schedulerStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
			this.panelControl = new DevExpress.XtraEditors.PanelControl();
			this.btnDate = new DevExpress.XtraEditors.SimpleButton();
			this.btnNext = new DevExpress.XtraEditors.SimpleButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.btnDel = new DevExpress.XtraEditors.SimpleButton();
			this.btnModify = new DevExpress.XtraEditors.SimpleButton();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.menuBar1 = new TD.SandBar.MenuBar();
			this.CalendarContextMenu = new TD.SandBar.ContextMenuBarItem();
			this.menuBtnModify = new TD.SandBar.MenuButtonItem();
			this.menuBtnDel = new TD.SandBar.MenuButtonItem();
			this.CTAddNewEvent = new TD.SandBar.MenuButtonItem();
			this.CTNewEvent = new TD.SandBar.MenuButtonItem();
			this.CTNewTask = new TD.SandBar.MenuButtonItem();
			this.CTNewNote = new TD.SandBar.MenuButtonItem();
			this.daUseType = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
			this.daCA = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.daAppointmentGroup = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.schedulerControl = new DevExpress.XtraScheduler.SchedulerControl();
			this._dateNavigator = new DevExpress.XtraScheduler.DateNavigator();
			((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
			this.panelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dateNavigator)).BeginInit();
			this.SuspendLayout();
			// 
			// schedulerStorage
			// 
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("TypeOfData", "TypeOfData"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Priority", "Priority"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("TaskStatus", "TaskStatus"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("ID2", "ID2"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Memo", "Memo"));
			this.schedulerStorage.Appointments.DataMember = "CalendarAppointment";
			this.schedulerStorage.Appointments.Mappings.AllDay = "AllDay";
			this.schedulerStorage.Appointments.Mappings.Description = "Description";
			this.schedulerStorage.Appointments.Mappings.End = "EndTime";
			this.schedulerStorage.Appointments.Mappings.Label = "Label";
			this.schedulerStorage.Appointments.Mappings.Location = "Location";
			this.schedulerStorage.Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
			this.schedulerStorage.Appointments.Mappings.ReminderInfo = "ReminderInfo";
			this.schedulerStorage.Appointments.Mappings.Start = "StartTime";
			this.schedulerStorage.Appointments.Mappings.Status = "Status";
			this.schedulerStorage.Appointments.Mappings.Subject = "Subject";
			this.schedulerStorage.Appointments.Mappings.Type = "EventType";
			this.schedulerStorage.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsChanged);
			this.schedulerStorage.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsDeleted);
			this.schedulerStorage.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsChanged);
			// 
			// panelControl
			// 
			this.panelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.panelControl.Appearance.Options.UseBackColor = true;
			this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl.Controls.Add(this.btnDate);
			this.panelControl.Controls.Add(this.btnNext);
			this.panelControl.Controls.Add(this.btnPrevious);
			this.panelControl.Controls.Add(this.btnDel);
			this.panelControl.Controls.Add(this.btnModify);
			this.panelControl.Controls.Add(this.btnAdd);
			this.panelControl.Controls.Add(this.menuBar1);
			this.panelControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl.Location = new System.Drawing.Point(8, 8);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(688, 32);
			this.panelControl.TabIndex = 1;
			this.panelControl.Text = "panelControl";
			this.panelControl.Visible = false;
			// 
			// btnDate
			// 
			this.btnDate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnDate.Appearance.Options.UseFont = true;
			this.btnDate.ImageAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.btnDate.ImageIndex = 2;
			this.btnDate.Location = new System.Drawing.Point(192, 4);
			this.btnDate.Name = "btnDate";
			this.btnDate.Size = new System.Drawing.Size(248, 24);
			this.btnDate.TabIndex = 5;
			this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
			// 
			// btnNext
			// 
			this.btnNext.Image = ((System.Drawing.Image)(ObjRes.GetObject("btnNext.Image")));
			this.btnNext.ImageIndex = 17;
			this.btnNext.ImageList = this.imageList;
			this.btnNext.Location = new System.Drawing.Point(472, 4);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(32, 24);
			this.btnNext.TabIndex = 4;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(ObjRes.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnPrevious
			// 
			this.btnPrevious.Image = ((System.Drawing.Image)(ObjRes.GetObject("btnPrevious.Image")));
			this.btnPrevious.ImageIndex = 16;
			this.btnPrevious.ImageList = this.imageList;
			this.btnPrevious.Location = new System.Drawing.Point(440, 4);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(32, 24);
			this.btnPrevious.TabIndex = 3;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnDel
			// 
			this.btnDel.Image = ((System.Drawing.Image)(ObjRes.GetObject("btnDel.Image")));
			this.btnDel.ImageIndex = 9;
			this.btnDel.ImageList = this.imageList;
			this.btnDel.Location = new System.Drawing.Point(128, 4);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(64, 24);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "Del";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnModify
			// 
			this.btnModify.Image = ((System.Drawing.Image)(ObjRes.GetObject("btnModify.Image")));
			this.btnModify.ImageIndex = 11;
			this.btnModify.ImageList = this.imageList;
			this.btnModify.Location = new System.Drawing.Point(64, 4);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(64, 24);
			this.btnModify.TabIndex = 1;
			this.btnModify.Text = "Edit";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Image = ((System.Drawing.Image)(ObjRes.GetObject("btnAdd.Image")));
			this.btnAdd.ImageIndex = 10;
			this.btnAdd.ImageList = this.imageList;
			this.btnAdd.Location = new System.Drawing.Point(0, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(64, 24);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "New...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// menuBar1
			// 
			this.menuBar1.Guid = new System.Guid("1e86d6d9-bb37-4450-9995-8779e642f6e7");
			this.menuBar1.ImageList = this.imageList;
			this.menuBar1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			  this.CalendarContextMenu});
			this.menuBar1.Location = new System.Drawing.Point(0, 0);
			this.menuBar1.Name = "menuBar1";
			this.menuBar1.OwnerForm = null;
			this.menuBar1.Size = new System.Drawing.Size(688, 21);
			this.menuBar1.TabIndex = 41;
			this.menuBar1.Text = "menuBar1";
			this.menuBar1.Visible = false;
			// 
			// CalendarContextMenu
			// 
			this.CalendarContextMenu.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																						 this.menuBtnModify,
																						 this.menuBtnDel,
																						 this.CTAddNewEvent,
																						 this.CTNewEvent,
																						 this.CTNewTask,
																						 this.CTNewNote});
			this.CalendarContextMenu.Text = "CalendarContextMenu";
			// 
			// menuBtnModify
			// 
			this.menuBtnModify.Activate += new System.EventHandler(this.btnModify_Click);
			this.menuBtnModify.ImageIndex = 18;
			this.menuBtnModify.Text = "Edit Item";
			// 
			// menuBtnDel
			// 
			this.menuBtnDel.Activate += new System.EventHandler(this.btnDel_Click);
			this.menuBtnDel.BeginGroup = true;
			this.menuBtnDel.ImageIndex = 19;
			this.menuBtnDel.Text = "Delete Item";
			// 
			// CTAddNewEvent
			// 
			this.CTAddNewEvent.Activate += new System.EventHandler(this.OnNewAppointmentClick);
			this.CTAddNewEvent.BeginGroup = true;
			this.CTAddNewEvent.ImageIndex = 8;
			this.CTAddNewEvent.Tag = "0";
			this.CTAddNewEvent.Text = "Add New Appointment";
			// 
			// CTNewEvent
			// 
			this.CTNewEvent.Activate += new System.EventHandler(this.OnNewAppointmentClick);
			this.CTNewEvent.Icon = ((System.Drawing.Icon)(ObjRes.GetObject("CTNewEvent.Icon")));
			this.CTNewEvent.Tag = "1";
			this.CTNewEvent.Text = "Add New Event";
			// 
			// CTNewTask
			// 
			this.CTNewTask.Activate += new System.EventHandler(this.OnNewTaskClick);
			this.CTNewTask.ImageIndex = 14;
			this.CTNewTask.Tag = "2";
			this.CTNewTask.Text = "Add New Task";
			// 
			// CTNewNote
			// 
			this.CTNewNote.Activate += new System.EventHandler(this.OnNewNoteClick);
			this.CTNewNote.ImageIndex = 6;
			this.CTNewNote.Tag = "3";
			this.CTNewNote.Text = "Add New Note";
			// 
			// daUseType
			// 
			this.daUseType.DeleteCommand = this.oleDbDeleteCommand2;
			this.daUseType.InsertCommand = this.oleDbInsertCommand2;
			this.daUseType.SelectCommand = this.oleDbSelectCommand2;
			this.daUseType.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "UsageType", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("Color", "Color"),
																																																			  new System.Data.Common.DataColumnMapping("Id", "Id"),
																																																			  new System.Data.Common.DataColumnMapping("Name", "Name")})});
			this.daUseType.UpdateCommand = this.oleDbUpdateCommand2;
			// 
			// oleDbDeleteCommand2
			// 
			this.oleDbDeleteCommand2.CommandText = "DELETE FROM UsageType WHERE (Id = ?) AND (Color = ? OR ? IS NULL AND Color IS NUL" +
				"L) AND (Name = ? OR ? IS NULL AND Name IS NULL)";
			this.oleDbDeleteCommand2.Connection = this.oleDbConnection;
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Color", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Color", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Color1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Color", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbConnection
			// 
			this.oleDbConnection.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database L" +
				"ocking Mode=1;Jet OLEDB:Database Password=;Data Source=\"E:\\Calterix Projects\\PIM " +
				"Project\\Working\\Sources\\PIM\\bin\\Debug\\Data\\Calendar.mdb\";Password=;Jet OLEDB:Engi" +
				"ne Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0" +
				"\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Shar" +
				"e Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=Fal" +
				"se;Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica" +
				" Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
			// 
			// oleDbInsertCommand2
			// 
			this.oleDbInsertCommand2.CommandText = "INSERT INTO UsageType(Color, Name) VALUES (?, ?)";
			this.oleDbInsertCommand2.Connection = this.oleDbConnection;
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Color", System.Data.OleDb.OleDbType.Integer, 0, "Color"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
			// 
			// oleDbSelectCommand2
			// 
			this.oleDbSelectCommand2.CommandText = "SELECT Color, Id, Name FROM UsageType";
			this.oleDbSelectCommand2.Connection = this.oleDbConnection;
			// 
			// oleDbUpdateCommand2
			// 
			this.oleDbUpdateCommand2.CommandText = @"UPDATE UsageType SET Color = ?, Name = ? WHERE (Id = ?) AND (Color = ? OR ? IS NULL AND Color IS NULL) AND (Name = ? OR ? IS NULL AND Name IS NULL)";
			this.oleDbUpdateCommand2.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Color", System.Data.OleDb.OleDbType.Integer, 0, "Color"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Color", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Color", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Color1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Color", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			// 
			// daCA
			// 
			this.daCA.DeleteCommand = this.oleDbDeleteCommand1;
			this.daCA.InsertCommand = this.oleDbInsertCommand1;
			this.daCA.SelectCommand = this.oleDbSelectCommand1;
			this.daCA.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																						   new System.Data.Common.DataTableMapping("Table", "CalendarAppointment", new System.Data.Common.DataColumnMapping[] {
																																																				   new System.Data.Common.DataColumnMapping("AllDay", "AllDay"),
																																																				   new System.Data.Common.DataColumnMapping("DateAdd", "DateAdd"),
																																																				   new System.Data.Common.DataColumnMapping("DateModify", "DateModify"),
																																																				   new System.Data.Common.DataColumnMapping("Description", "Description"),
																																																				   new System.Data.Common.DataColumnMapping("Duration", "Duration"),
																																																				   new System.Data.Common.DataColumnMapping("EndTime", "EndTime"),
																																																				   new System.Data.Common.DataColumnMapping("EventType", "EventType"),
																																																				   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				   new System.Data.Common.DataColumnMapping("ID1", "ID1"),
																																																				   new System.Data.Common.DataColumnMapping("Label", "Label"),
																																																				   new System.Data.Common.DataColumnMapping("Location", "Location"),
																																																				   new System.Data.Common.DataColumnMapping("RecurrenceInfo", "RecurrenceInfo"),
																																																				   new System.Data.Common.DataColumnMapping("ReminderInfo", "ReminderInfo"),
																																																				   new System.Data.Common.DataColumnMapping("RepeatString", "RepeatString"),
																																																				   new System.Data.Common.DataColumnMapping("StartTime", "StartTime"),
																																																				   new System.Data.Common.DataColumnMapping("Status", "Status"),
																																																				   new System.Data.Common.DataColumnMapping("Subject", "Subject")})});
			this.daCA.UpdateCommand = this.oleDbUpdateCommand1;
			this.daCA.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daCA_RowUpdated);
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM CalendarAppointment WHERE (ID = ?)";
			this.oleDbDeleteCommand1.Connection = this.oleDbConnection;
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO CalendarAppointment (AllDay, DateAdd, DateModify, Description, Durati" +
				"on, EndTime, EventType, Label, Location, RecurrenceInfo, ReminderInfo, RepeatStri" +
				"ng, StartTime, Status, Subject, AVGroupID, Priority, TaskStatus, TypeOfData, ID2" +
				", Deleted, [Memo], DoneTask) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?" +
				", ?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.oleDbConnection;
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AllDay", System.Data.OleDb.OleDbType.Boolean, 2, "AllDay"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateAdd", System.Data.OleDb.OleDbType.DBDate, 0, "DateAdd"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateModify", System.Data.OleDb.OleDbType.DBDate, 0, "DateModify"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Duration", System.Data.OleDb.OleDbType.VarWChar, 0, "Duration"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EndTime", System.Data.OleDb.OleDbType.Date, 0, "EndTime"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EventType", System.Data.OleDb.OleDbType.SmallInt, 0, "EventType"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Label", System.Data.OleDb.OleDbType.SmallInt, 0, "Label"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Location", System.Data.OleDb.OleDbType.VarWChar, 0, "Location"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("RecurrenceInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "RecurrenceInfo"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ReminderInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "ReminderInfo"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("RepeatString", System.Data.OleDb.OleDbType.VarWChar, 0, "RepeatString"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StartTime", System.Data.OleDb.OleDbType.Date, 0, "StartTime"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Status", System.Data.OleDb.OleDbType.SmallInt, 0, "Status"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Subject", System.Data.OleDb.OleDbType.VarWChar, 0, "Subject"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AVGroupID", System.Data.OleDb.OleDbType.Integer, 0, "AVGroupID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Priority", System.Data.OleDb.OleDbType.SmallInt, 0, "Priority"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TaskStatus", System.Data.OleDb.OleDbType.SmallInt, 0, "TaskStatus"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TypeOfData", System.Data.OleDb.OleDbType.SmallInt, 0, "TypeOfData"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID2", System.Data.OleDb.OleDbType.Integer, 0, "ID2"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Deleted", System.Data.OleDb.OleDbType.Boolean, 2, "Deleted"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Memo", System.Data.OleDb.OleDbType.VarWChar, 0, "Memo"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DoneTask", System.Data.OleDb.OleDbType.Boolean, 2, "DoneTask"));
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT AllDay, DateAdd, DateModify, Description, Duration, EndTime, EventType, ID" +
				", Label, Location, RecurrenceInfo, ReminderInfo, RepeatString, StartTime, Status" +
				", Subject, AVGroupID, Priority, TaskStatus, TypeOfData, ID2, Deleted, [Memo], Do" +
				"neTask FROM CalendarAppointment";
			this.oleDbSelectCommand1.Connection = this.oleDbConnection;
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = "UPDATE CalendarAppointment SET AllDay = ?, DateAdd = ?, DateModify = ?, Descripti" +
				"on = ?, Duration = ?, EndTime = ?, EventType = ?, Label = ?, Location = ?, Recur" +
				"renceInfo = ?, ReminderInfo = ?, RepeatString = ?, StartTime = ?, Status = ?, Su" +
				"bject = ?, AVGroupID = ?, Priority = ?, TaskStatus = ?, TypeOfData = ?, ID2 = ?," +
				" Deleted = ?, [Memo] = ?, DoneTask = ? WHERE (ID = ?)";
			this.oleDbUpdateCommand1.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AllDay", System.Data.OleDb.OleDbType.Boolean, 2, "AllDay"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateAdd", System.Data.OleDb.OleDbType.DBDate, 0, "DateAdd"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateModify", System.Data.OleDb.OleDbType.DBDate, 0, "DateModify"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Duration", System.Data.OleDb.OleDbType.VarWChar, 0, "Duration"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EndTime", System.Data.OleDb.OleDbType.Date, 0, "EndTime"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EventType", System.Data.OleDb.OleDbType.SmallInt, 0, "EventType"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Label", System.Data.OleDb.OleDbType.SmallInt, 0, "Label"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Location", System.Data.OleDb.OleDbType.VarWChar, 0, "Location"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("RecurrenceInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "RecurrenceInfo"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ReminderInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "ReminderInfo"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("RepeatString", System.Data.OleDb.OleDbType.VarWChar, 0, "RepeatString"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StartTime", System.Data.OleDb.OleDbType.Date, 0, "StartTime"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Status", System.Data.OleDb.OleDbType.SmallInt, 0, "Status"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Subject", System.Data.OleDb.OleDbType.VarWChar, 0, "Subject"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AVGroupID", System.Data.OleDb.OleDbType.Integer, 0, "AVGroupID"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Priority", System.Data.OleDb.OleDbType.SmallInt, 0, "Priority"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TaskStatus", System.Data.OleDb.OleDbType.SmallInt, 0, "TaskStatus"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TypeOfData", System.Data.OleDb.OleDbType.SmallInt, 0, "TypeOfData"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID2", System.Data.OleDb.OleDbType.Integer, 0, "ID2"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Deleted", System.Data.OleDb.OleDbType.Boolean, 2, "Deleted"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Memo", System.Data.OleDb.OleDbType.VarWChar, 0, "Memo"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DoneTask", System.Data.OleDb.OleDbType.Boolean, 2, "DoneTask"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// toolTipController1
			// 
			this.toolTipController1.ImageList = this.imageList;
			this.toolTipController1.Rounded = true;
			this.toolTipController1.ShowBeak = true;
			this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
			// 
			// defaultLookAndFeel
			// 
			this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			// 
			// daAppointmentGroup
			// 
			this.daAppointmentGroup.DeleteCommand = this.oleDbDeleteCommand_AG;
			this.daAppointmentGroup.InsertCommand = this.oleDbInsertCommand_AG;
			this.daAppointmentGroup.SelectCommand = this.oleDbSelectCommand_AG;
			this.daAppointmentGroup.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										 new System.Data.Common.DataTableMapping("Table", "AppointmentGroup", new System.Data.Common.DataColumnMapping[] {
																																																			 new System.Data.Common.DataColumnMapping("CalendarAppointmentID", "CalendarAppointmentID"),
																																																			 new System.Data.Common.DataColumnMapping("GroupID", "GroupID"),
																																																			 new System.Data.Common.DataColumnMapping("ID", "ID")})});
			this.daAppointmentGroup.UpdateCommand = this.oleDbUpdateCommand_AG;
			// 
			// oleDbDeleteCommand_AG
			// 
			this.oleDbDeleteCommand_AG.CommandText = "DELETE FROM AppointmentGroup WHERE (ID = ?)";
			this.oleDbDeleteCommand_AG.Connection = this.oleDbConnection;
			this.oleDbDeleteCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand_AG
			// 
			this.oleDbInsertCommand_AG.CommandText = "INSERT INTO AppointmentGroup(CalendarAppointmentID, GroupID) VALUES (?, ?)";
			this.oleDbInsertCommand_AG.Connection = this.oleDbConnection;
			this.oleDbInsertCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("CalendarAppointmentID", System.Data.OleDb.OleDbType.Integer, 0, "CalendarAppointmentID"));
			this.oleDbInsertCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
			// 
			// oleDbSelectCommand_AG
			// 
			this.oleDbSelectCommand_AG.CommandText = "SELECT CalendarAppointmentID, GroupID, ID FROM AppointmentGroup";
			this.oleDbSelectCommand_AG.Connection = this.oleDbConnection;
			// 
			// oleDbUpdateCommand_AG
			// 
			this.oleDbUpdateCommand_AG.CommandText = "UPDATE AppointmentGroup SET CalendarAppointmentID = ?, GroupID = ? WHERE (ID = ?)" +
				"";
			this.oleDbUpdateCommand_AG.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("CalendarAppointmentID", System.Data.OleDb.OleDbType.Integer, 0, "CalendarAppointmentID"));
			this.oleDbUpdateCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
			this.oleDbUpdateCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// schedulerControl
			// 
			this.schedulerControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.schedulerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.schedulerControl.Location = new System.Drawing.Point(8, 40);
			this.schedulerControl.Name = "schedulerControl";
			this.schedulerControl.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
			this.schedulerControl.OptionsView.ToolTipVisibility = DevExpress.XtraScheduler.ToolTipVisibility.Always;
			this.schedulerControl.Size = new System.Drawing.Size(688, 356);
			this.schedulerControl.Start = new System.DateTime(2006, 6, 15, 0, 0, 0, 0);
			this.schedulerControl.Storage = this.schedulerStorage;
			this.schedulerControl.TabIndex = 44;
			this.schedulerControl.Text = "schedulerControl1";
			this.schedulerControl.ToolTipController = this.toolTipController1;
			this.schedulerControl.Views.DayView.Appearance.HeaderCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.schedulerControl.Views.DayView.Appearance.HeaderCaption.Options.UseFont = true;
			this.schedulerControl.Views.DayView.TimeRulers.AddRange(new DevExpress.XtraScheduler.TimeRuler[] {
																												 timeRuler1});
			this.schedulerControl.Views.DayView.VisibleTime.Duration = System.TimeSpan.Parse("1.00:00:00");
			this.schedulerControl.Views.DayView.WorkTime.Duration = System.TimeSpan.Parse("09:00:00");
			this.schedulerControl.Views.MonthView.Appearance.TodayCellHeaderCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.schedulerControl.Views.MonthView.Appearance.TodayCellHeaderCaption.ForeColor = System.Drawing.Color.Blue;
			this.schedulerControl.Views.MonthView.Appearance.TodayCellHeaderCaption.Options.UseFont = true;
			this.schedulerControl.Views.MonthView.Appearance.TodayCellHeaderCaption.Options.UseForeColor = true;
			this.schedulerControl.Views.WeekView.Appearance.HeaderCaptionLine.BackColor = System.Drawing.Color.Blue;
			this.schedulerControl.Views.WeekView.Appearance.HeaderCaptionLine.Options.UseBackColor = true;
			this.schedulerControl.Views.WeekView.Appearance.Selection.ForeColor = System.Drawing.Color.Blue;
			this.schedulerControl.Views.WeekView.Appearance.Selection.Options.UseForeColor = true;
			this.schedulerControl.Views.WeekView.Appearance.TodayCellHeaderCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.schedulerControl.Views.WeekView.Appearance.TodayCellHeaderCaption.ForeColor = System.Drawing.Color.Black;
			this.schedulerControl.Views.WeekView.Appearance.TodayCellHeaderCaption.Options.UseFont = true;
			this.schedulerControl.Views.WeekView.Appearance.TodayCellHeaderCaption.Options.UseForeColor = true;
			this.schedulerControl.Views.WorkWeekView.Appearance.HeaderCaption.ForeColor = System.Drawing.Color.Black;
			this.schedulerControl.Views.WorkWeekView.Appearance.HeaderCaption.Options.UseForeColor = true;
			this.schedulerControl.Views.WorkWeekView.Appearance.Selection.ForeColor = System.Drawing.Color.Blue;
			this.schedulerControl.Views.WorkWeekView.Appearance.Selection.Options.UseForeColor = true;
			this.schedulerControl.Views.WorkWeekView.TimeRulers.AddRange(new DevExpress.XtraScheduler.TimeRuler[] {
																													  timeRuler2});
			this.schedulerControl.Views.WorkWeekView.VisibleTime.Duration = System.TimeSpan.Parse("1.00:00:00");
			this.schedulerControl.Views.WorkWeekView.WorkTime.Duration = System.TimeSpan.Parse("09:00:00");
			this.schedulerControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.schedulerControl_MouseUp);
			this.schedulerControl.VisibleIntervalChanged += new System.EventHandler(this.schedulerControl_VisibleIntervalChanged);
			this.schedulerControl.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.schedulerControl_InitAppointmentDisplayText);
			this.schedulerControl.ActiveViewChanged += new System.EventHandler(this.schedulerControl_ActiveViewChanged);
			this.schedulerControl.PrepareContextMenu += new DevExpress.XtraScheduler.PrepareContextMenuEventHandler(this.schedulerControl_PrepareContextMenu);
			this.schedulerControl.InitAppointmentImages += new DevExpress.XtraScheduler.AppointmentImagesEventHandler(this.schedulerControl_InitAppointmentImages);
			this.schedulerControl.Click += new System.EventHandler(this.schedulerControl_Click);
			this.schedulerControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.schedulerControl_KeyDown);
			this.schedulerControl.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl_EditAppointmentFormShowing);
			// 
			// _dateNavigator
			// 
			this._dateNavigator.Location = new System.Drawing.Point(200, 32);
			this._dateNavigator.Name = "_dateNavigator";
			this._dateNavigator.SchedulerControl = this.schedulerControl;
			this._dateNavigator.Size = new System.Drawing.Size(200, 168);
			this._dateNavigator.TabIndex = 45;
			this._dateNavigator.Visible = false;
			this._dateNavigator.Click += new System.EventHandler(this.btnDate_Click);
			// 
			// CalendarViewObj
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.Appearance.Options.UseBackColor = true;
			this.Controls.Add(this._dateNavigator);
			this.Controls.Add(this.schedulerControl);
			this.Controls.Add(this.panelControl);
			this.DockPadding.All = 8;
			this.Name = "CalendarViewObj";
			this.Size = new System.Drawing.Size(704, 404);
			this.Load += new System.EventHandler(this.DateNavigatorModule_Load);
			((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
			this.panelControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dateNavigator)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void DateNavigatorModule_Load(object sender, System.EventArgs e)
		{
			// The caption starts as the navigator's date. The navigation handlers later parse this
			// caption back with DateTime.Parse.
			this.btnDate.Text = this._dateNavigator.DateTime.ToLongDateString();
			// All three toolbar buttons start disabled. schedulerControl_Click enables them on the
			// first click.
			UpdateStatusButton(false,false);
		}

		private void schedulerControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only a right click opens the menu. Left clicks are handled by
				// schedulerControl_Click.
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					System.Drawing.Point CurPoint = new Point(e.X, e.Y);
					
					if (e.Button == System.Windows.Forms.MouseButtons.Right)
					{
						// Items 0 and 1 are Edit and Delete, in the order they were added to the
						// menu. btnAdd_Click hides them, so they must be made visible again here.
						this.CalendarContextMenu.Items[0].Visible = true;
						this.CalendarContextMenu.Items[1].Visible = true;
						// Edit and Delete stay visible but are disabled when nothing is selected.
						if (this.schedulerControl.SelectedAppointments.Count <= 0)
						{
							this.CalendarContextMenu.Items[0].Enabled = false;
							this.CalendarContextMenu.Items[1].Enabled = false;
						}
						else
						{
							this.CalendarContextMenu.Items[0].Enabled = true;
							this.CalendarContextMenu.Items[1].Enabled = true;
						}
						
						// The point is taken from the mouse event, so it is relative to the
						// scheduler control.
						CalendarContextMenu.Show(schedulerControl, CurPoint);
					}
				}}
			catch (System.Exception err)
			{
				// Any failure while building or showing the menu is reported as a message box, not
				// rethrown.
				System.Windows.Forms.MessageBox.Show(err.ToString());
			}
		}

		private void schedulerStorage_AppointmentsDeleted(object sender, DevExpress.XtraScheduler.PersistentObjectsEventArgs e)
		{
		}

		/// <summary>
		/// Discards every in-memory appointment row and refills the table from the database. The
		/// filter set in the constructor means soft-deleted rows do not come back. BeginLoadData
		/// and EndLoadData suspend notifications and constraints during the fill.
		/// </summary>
		private void ReloadData()
		{
			IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.Clear();
			IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.BeginLoadData();
			this.daCA.Fill(IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment);
			IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.EndLoadData();
		}

		/// <summary>
		/// performer for appointmentsChange
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void schedulerStorage_AppointmentsChanged(object sender, DevExpress.XtraScheduler.PersistentObjectsEventArgs e)
		{
			// Also wired to AppointmentsInserted. This first Update writes the pending rows, and
			// daCA_RowUpdated sets m_nCurID and m_uStatementType along the way. A row it finds unwritten
			// gets an error, and then nothing is stamped. Otherwise AcceptChanges clears the row
			// states, so the next Update sends only the fields stamped below.
			foreach (System.Data.DataRow row in IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.GetErrors())
				row.ClearErrors();
			this.daCA.Update(IxroRix.PIM.Main.MainForm.dsCA);
			if (IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.HasErrors)
				return;
			IxroRix.PIM.Main.MainForm.dsCA.AcceptChanges();
			
			// Only the first object in the event is used.
			Appointment apt = (Appointment)e.Objects[0];
			IxroRix.PIM.Calendar.Calendar.GroupType typeOfData = IxroRix.PIM.Calendar.Calendar.GroupType.APPOINTMENTS;

			// Update context
			System.Data.DataRow[] rows = IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.Select("ID =" + m_nCurID.ToString());
			// Relies on m_nCurID naming a row that is present in the table, since rows[0] is read
			// without a count check.
			rows[0]["DateModify"] = System.DateTime.Now.Date;
			rows[0]["Duration"] = apt.Duration.ToString();
			// Stores a readable recurrence text that uses Monday as the first day of the week.
			rows[0]["RepeatString"] = DevExpress.XtraScheduler.RecurrenceInfo.GetDescription(apt, DayOfWeek.Monday);

			// Get TypeOfData
			int TypeOfData = int.Parse(rows[0]["TypeOfData"].ToString());

			// Branches on the statement kind that the RowUpdated handler recorded during the
			// Update above.
			switch (this.m_uStatementType)
			{
				case IxroRix.PIM.Calendar.Calendar.UpdateDBType.INSERT:

					// Insert context
					rows[0]["DateAdd"] = System.DateTime.Now.Date;
					// ID2 takes the new autonumber ID. The edit path reads ID2 back from the
					// custom fields to set m_nCurID.
					rows[0]["ID2"] = m_nCurID;

					// Picks a default group by item kind: TypeOfData 0 gives 3, 2 gives 6, 4 gives
					// 4 and 1 gives 7. Any other value leaves AVGroupID as it is.
					switch (TypeOfData)
					{
						case 0 :
							rows[0]["AVGroupID"] = 3; 
							break;
						case 2 :
							rows[0]["AVGroupID"] = 6; 
							break;
						case 4 :
							rows[0]["AVGroupID"] = 4; 
							break;
						case 1 :
							rows[0]["AVGroupID"] = 7; 
							break;
					}
					
					// Writes the stamped fields through the UpdateCommand. This re-enters
					// daCA_RowUpdated, which sets m_uStatementType to UPDATE with the same
					// m_nCurID after this branch has already been chosen.
					this.daCA.Update(IxroRix.PIM.Main.MainForm.dsCA);
					IxroRix.PIM.Main.MainForm.dsCA.AcceptChanges();

					typeOfData = this.GetGroupType(TypeOfData);
					// The group type is passed as an int along with the current checked list. The
					// result replaces the list that UpdateGroup then stores for m_nCurID through
					// daAppointmentGroup.
					DataAccess.m_strListCheckedGroup = IxroRix.PIM.Common.PIMUtils.GetGroup((int)typeOfData,DataAccess.m_strListCheckedGroup);
					DataAccess.UpdateGroup(m_nCurID,DataAccess.m_strListCheckedGroup,daAppointmentGroup,oleDbConnection.ConnectionString);

					// Redraws the scheduler so the new item shows with its stamped fields.
					this.RefreshData();
					break;

				case IxroRix.PIM.Calendar.Calendar.UpdateDBType.UPDATE:

					// Update context
					rows[0]["ID2"] = m_nCurID;

					int intAVGroupID = -1;

					try
					{
						// An empty AVGroupID makes ToString return an empty string, so Parse
						// throws and the catch below reads the group from AppointmentGroup
						// instead.
						intAVGroupID = Int32.Parse(rows[0]["AVGroupID"].ToString());
					}
					catch
					{
						// Reuses rows for the AppointmentGroup lookup. The appointment row is not
						// read again after this point.
						rows = IxroRix.PIM.Main.MainForm.dsCA.AppointmentGroup.Select("CalendarAppointmentID =" + m_nCurID.ToString());
						intAVGroupID = Int32.Parse(rows[0]["GroupID"].ToString());
					}

					// Writes the DateModify, Duration, RepeatString and ID2 values set above.
					this.daCA.Update(IxroRix.PIM.Main.MainForm.dsCA);
					IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.AcceptChanges();

					// Delete In AppointmentGroup
					typeOfData = this.GetGroupType(TypeOfData);

					// The item keeps the groups it is linked to, as when it is moved or resized in
					// the views; an editor stores the groups checked in it as it closes.
					DataAccess.m_strListCheckedGroup = DataAccess.GetListGroup(m_nCurID, oleDbConnection);
					// Removes this appointment's existing group links before UpdateGroup writes
					// them again from intAVGroupID.
					DataAccess.DeleteExitsApptGroup(m_nCurID, oleDbConnection.ConnectionString);
					DataAccess.m_strListCheckedGroup = IxroRix.PIM.Common.PIMUtils.GetGroup(intAVGroupID,DataAccess.m_strListCheckedGroup);
					DataAccess.UpdateGroup(m_nCurID,DataAccess.m_strListCheckedGroup,daAppointmentGroup,oleDbConnection.ConnectionString);
					break;

				// Deletes need no follow-up here. btnDel_Click and the Delete key reload the table
				// after deleting.
				case IxroRix.PIM.Calendar.Calendar.UpdateDBType.DELETE :
					break;
			}

			// Turns reminders back on, since InitSchedulerStorage switches them off while binding.
			schedulerControl.Storage.EnableReminders = true;
		}

		/// <summary>
		/// Runs after each row command that daCA sends during Update, before the row's changes are
		/// accepted.
		/// </summary>
		private void daCA_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			// Zero affected rows means the WHERE clause matched nothing. The row gets an error,
			// its changes are left unaccepted, and the rest of the batch continues.
			if (e.RecordsAffected == 0)
			{
				e.Row.RowError = "Optimistic Concurrency Violation Encountered";
				e.Status = System.Data.UpdateStatus.SkipCurrentRow;
				System.Windows.Forms.MessageBox.Show(e.Row.RowError);
				return;
			}

			if (e.Status == System.Data.UpdateStatus.Continue &&
				e.StatementType == System.Data.StatementType.Insert)
			{
				//Get the Autonumber for Insert
				int newCurrID = 0;
				// Must run on the same connection while Update still holds it open, because
				// @@IDENTITY returns the last autonumber generated on that connection.
				using (System.Data.OleDb.OleDbCommand cmd
						   = new System.Data.OleDb.OleDbCommand("SELECT @@IDENTITY", oleDbConnection))
				{
					newCurrID = (int) cmd.ExecuteScalar();
				}
				// Copies the new key into the in-memory row so the Select on ID in the change
				// handler can find it.
				e.Row["ID"] = newCurrID;
				m_nCurID = newCurrID;
				m_uStatementType = IxroRix.PIM.Calendar.Calendar.UpdateDBType.INSERT;
			}
			else if (e.Status == System.Data.UpdateStatus.Continue &&
				e.StatementType == System.Data.StatementType.Update)
			{
				m_uStatementType = IxroRix.PIM.Calendar.Calendar.UpdateDBType.UPDATE;
				if (e.Row["ID"] != null)
				{
					// For updates, the ID comes from the row itself.
					m_nCurID = System.Int32.Parse(e.Row["ID"].ToString());
				}

			}
			else if (e.Status == System.Data.UpdateStatus.Continue &&
				e.StatementType == System.Data.StatementType.Delete)
			{
				m_uStatementType = IxroRix.PIM.Calendar.Calendar.UpdateDBType.DELETE;
				if (oleDbDeleteCommand1.Parameters[0].Value != null)
				{
					// For deletes, the ID comes from the delete command's first parameter, which
					// the adapter filled from the row's original ID.
					m_nCurID = System.Int32.Parse(oleDbDeleteCommand1.Parameters[0].Value.ToString());
				}
			}
		}

		private void schedulerControl_EditAppointmentFormShowing(object sender, DevExpress.XtraScheduler.AppointmentFormEventArgs e)
		{
			Appointment apt = e.Appointment;
			// For a new item, m_nTypeOfData and m_nCurID keep the values the caller left, so the
			// OnNew handlers must set the type before calling this method.
			bool blAdd = schedulerStorage.Appointments.IsNewAppointment(apt);

			// Get group ID before show form
			DataAccess.m_strListCheckedGroup = "";

			// Edit
			if(!blAdd)
			{
				// For an existing item, the kind and the database ID are read from its TypeOfData
				// and ID2 custom fields.
				m_nTypeOfData = (IxroRix.PIM.Main.MainForm.TypeOfData) int.Parse(apt.CustomFields["TypeOfData"].ToString());
				m_nCurID = int.Parse(apt.CustomFields["ID2"].ToString());
			}

			// DataAccess.ShowForm opens the form for the item kind, and its result becomes the
			// dialog result. Setting Handled keeps the scheduler's built-in form from opening.
			e.DialogResult = DataAccess.ShowForm(m_nTypeOfData, (DevExpress.XtraScheduler.SchedulerControl)sender, apt,m_nCurID,oleDbConnection);
			e.Handled = true;

			// The groups checked in the editor of an item are stored on OK, also when nothing else of the
			// item changed, which no storage handler hears of; the list is emptied then.
			if (!blAdd && e.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				System.Data.DataRow[] rows = IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.Select("ID =" + m_nCurID.ToString());
				DataAccess.UpdateGroup(m_nCurID, IxroRix.PIM.Common.PIMUtils.GetGroup(Int32.Parse(rows[0]["AVGroupID"].ToString()), DataAccess.m_strListCheckedGroup), daAppointmentGroup, oleDbConnection.ConnectionString);
			}
			DataAccess.m_strListCheckedGroup = String.Empty;

			// Redraws so that any change made in the form shows at once.
			this.schedulerControl.Refresh();
			
			schedulerControl.Storage.EnableReminders = true;

			//m_nTypeOfData mean clear last selected
			m_nTypeOfData = IxroRix.PIM.Main.MainForm.TypeOfData.APPOINTMENT;
		}

		private void schedulerControl_PrepareContextMenu(object sender, DevExpress.XtraScheduler.PrepareContextMenuEventArgs e)
		{
			// Clearing the menu suppresses the scheduler's built-in context menu.
			// schedulerControl_MouseUp shows the custom menu instead.
			e.Menu = null;
		}

		private void schedulerControl_Click(object sender, System.EventArgs e)
		{
			// After any click, Add is enabled. Edit and Delete are enabled only while at least one
			// appointment is selected.
			if (schedulerControl.SelectedAppointments.Count > 0)
			{
				UpdateStatusButton(true,true);
				return;
			}
			UpdateStatusButton(true,false);
		}

		private void schedulerControl_VisibleIntervalChanged(object sender, System.EventArgs e)
		{
			// Shows the start of the selected interval. The navigation handlers parse this text
			// back, so the long date format must round-trip through DateTime.Parse in the current
			// culture.
			this.btnDate.Text = schedulerControl.SelectedInterval.Start.ToLongDateString();
		}
		
		private void schedulerControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key runs the same delete and reload as btnDel_Click.
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				DataAccess.DeleteNewAppointments(schedulerControl, oleDbConnection.ConnectionString);
				ReloadData();
			}
		}

		private void schedulerControl_ActiveViewChanged(object sender, System.EventArgs e)
		{}

		private void OnNewAppointmentClick(object sender, System.EventArgs e)
		{
			TD.SandBar.MenuButtonItem m = (TD.SandBar.MenuButtonItem )sender;
			// Tag "0" makes a timed appointment, and any other tag ("1" on CTNewEvent) makes an
			// all-day event.
			int iTag = int.Parse(m.Tag.ToString());
			Appointment apt = schedulerControl.Storage.CreateAppointment(AppointmentType.Normal);
			apt.Start = schedulerControl.SelectedInterval.Start;
			// The new item spans the scheduler's selected interval.
			apt.End = apt.Start + schedulerControl.SelectedInterval.Duration;
			apt.Subject = "";

			if (iTag == 0)
			{
				m_nTypeOfData = IxroRix.PIM.Main.MainForm.TypeOfData.APPOINTMENT;
				apt.AllDay = false;
			}
			else
			{
				m_nTypeOfData = IxroRix.PIM.Main.MainForm.TypeOfData.EVENT;
				apt.AllDay = true;
			}
			// Calls the form handler directly with fresh arguments, so new and edited items share
			// one path.
			schedulerControl_EditAppointmentFormShowing(schedulerControl, new AppointmentFormEventArgs(apt));
		}

		private void OnNewNoteClick(object sender, System.EventArgs e)
		{
			m_nTypeOfData = IxroRix.PIM.Main.MainForm.TypeOfData.NOTE;

			Appointment apt = schedulerControl.Storage.CreateAppointment(AppointmentType.Normal);
			apt.Start = schedulerControl.SelectedInterval.Start;
			// A note gets zero length, with its start and end both set to the start of the
			// selected interval.
			apt.End = apt.Start;
			apt.Subject = "";

			schedulerControl_EditAppointmentFormShowing(schedulerControl, new AppointmentFormEventArgs(apt));
		}

		private void OnNewTaskClick(object sender, System.EventArgs e)
		{
			m_nTypeOfData = IxroRix.PIM.Main.MainForm.TypeOfData.TASK;

			Appointment apt = this.schedulerControl.Storage.CreateAppointment(AppointmentType.Normal);
			apt.Start = schedulerControl.SelectedInterval.Start;
			apt.End = schedulerControl.SelectedInterval.End;
			apt.Subject = "";
			// A new task starts with Priority and TaskStatus both set to 0.
			apt.CustomFields["Priority"] = 0;
			apt.CustomFields["TaskStatus"] = 0;

			schedulerControl_EditAppointmentFormShowing(schedulerControl, new AppointmentFormEventArgs(apt));
		}

		protected void btnDate_Click(object sender, System.EventArgs e)
		{
			// Toggles the navigator. If it is open, the picked date is applied and the navigator
			// is hidden. If it is closed, it is opened on the caption's date.
			if (this._dateNavigator.Visible == true)
			{
				this._dateNavigator.Visible = false;
				System.DateTime curValue;
				curValue = new DateTime();
				int iDifDate = -1;

				switch (schedulerControl.ActiveViewType)
				{
					case DevExpress.XtraScheduler.SchedulerViewType.Day:
						curValue = _dateNavigator.DateTime;
						schedulerControl.Start = curValue;
						schedulerControl.ActiveViewType = SchedulerViewType.Day;
						break;
					case DevExpress.XtraScheduler.SchedulerViewType.WorkWeek:
						// With Monday as the first day, Weekday returns 1 for Monday through 7 for
						// Sunday. AddDays(1 - n) moves back to that Monday, so a Thursday gives 4
						// and AddDays(-3).
						iDifDate = Microsoft.VisualBasic.DateAndTime.Weekday(this._dateNavigator.DateTime, Microsoft.VisualBasic.FirstDayOfWeek.Monday);
						curValue = _dateNavigator.DateTime.AddDays(- iDifDate + 1);
						schedulerControl.Start = curValue;
						schedulerControl.ActiveViewType = SchedulerViewType.WorkWeek;
						break;
					case DevExpress.XtraScheduler.SchedulerViewType.Week:
						iDifDate = Microsoft.VisualBasic.DateAndTime.Weekday(this._dateNavigator.DateTime, Microsoft.VisualBasic.FirstDayOfWeek.Monday);
						curValue = _dateNavigator.DateTime.AddDays(- iDifDate + 1);
						schedulerControl.Start = curValue;
						schedulerControl.ActiveViewType = SchedulerViewType.Week;
						break;
					case DevExpress.XtraScheduler.SchedulerViewType.Month:
						System.DateTime date = _dateNavigator.SelectionStart;
						// In month view, the scheduler starts on the 15th of the month chosen in
						// the navigator.
						curValue = new DateTime(date.Year, date.Month, 15);
						schedulerControl.Start = curValue;
						schedulerControl.ActiveViewType = SchedulerViewType.Month;
						break;
				}
				// If the view type matches no case, curValue keeps its default value and the
				// caption shows that.
				this.btnDate.Text = curValue.ToLongDateString();
			}
			else
			{
				_dateNavigator.ShowTodayButton = true;
				this._dateNavigator.Visible = true;

				// The caption must parse as a date, or opening the navigator throws.
				_dateNavigator.DateTime = System.DateTime.Parse(this.btnDate.Text);
			}
		}

		protected void btnPrevious_Click(object sender, System.EventArgs e)
		{
			System.DateTime curValue;
			curValue = new DateTime();
			int iDifDate = -1;
			switch (schedulerControl.ActiveViewType)
			{
				case DevExpress.XtraScheduler.SchedulerViewType.Day:
					// Day view steps back one day from the date in the caption.
					curValue = System.DateTime.Parse((this.btnDate.Text)).Add(System.TimeSpan.FromDays(-1));
					break;
				case DevExpress.XtraScheduler.SchedulerViewType.WorkWeek:
					//limit 07 day 
					//change to Monday is firstday
					iDifDate = Microsoft.VisualBasic.DateAndTime.Weekday(System.DateTime.Parse(this.btnDate.Text), Microsoft.VisualBasic.FirstDayOfWeek.Monday);
					// Moves to the Monday one week earlier. A Wednesday caption gives Weekday 3,
					// so AddDays(-3 + 1 - 7) is -9 days.
					curValue = System.DateTime.Parse(this.btnDate.Text).AddDays(- iDifDate + 1 - 7);
					break;
				case DevExpress.XtraScheduler.SchedulerViewType.Week:
					//limit 07 day 
					iDifDate = Microsoft.VisualBasic.DateAndTime.Weekday(System.DateTime.Parse(this.btnDate.Text), Microsoft.VisualBasic.FirstDayOfWeek.Monday);
					curValue = System.DateTime.Parse(this.btnDate.Text).AddDays(- iDifDate + 1 - 7);
					break;
				case DevExpress.XtraScheduler.SchedulerViewType.Month:
					// Month view steps to the first day of the month before the caption's month.
					curValue = System.DateTime.Parse(this.btnDate.Text);
					curValue = curValue.AddMonths(-1);
					curValue = new System.DateTime(curValue.Year, curValue.Month, 1);
					break;
			}
			
			// The navigator, the caption and the scheduler start are all set to the same date, so
			// the next step begins from a consistent value.
			this._dateNavigator.DateTime = curValue;
			this.btnDate.Text = curValue.ToLongDateString();
			
			schedulerControl.Start = curValue;
		}

		protected void btnNext_Click(object sender, System.EventArgs e)
		{
			System.DateTime curValue;
			curValue = new DateTime();
			int iDifDate = -1;
			switch (schedulerControl.ActiveViewType)
			{
				case DevExpress.XtraScheduler.SchedulerViewType.Day:
					curValue = System.DateTime.Parse(this.btnDate.Text).Add(System.TimeSpan.FromDays(1));
					break;
				case DevExpress.XtraScheduler.SchedulerViewType.WorkWeek:
					//limit 07 day
					//change to Monday is firstday
					iDifDate = Microsoft.VisualBasic.DateAndTime.Weekday(System.DateTime.Parse(this.btnDate.Text), Microsoft.VisualBasic.FirstDayOfWeek.Monday);
					// Moves to the Monday one week later. A Wednesday caption gives AddDays(-3 + 1
					// + 7), which is +5 days.
					curValue = System.DateTime.Parse(this.btnDate.Text).AddDays(- iDifDate + 1 + 7);
					break;
				case DevExpress.XtraScheduler.SchedulerViewType.Week:
					//limit 07 day
					iDifDate = Microsoft.VisualBasic.DateAndTime.Weekday(System.DateTime.Parse(this.btnDate.Text), Microsoft.VisualBasic.FirstDayOfWeek.Monday);
					curValue = System.DateTime.Parse(this.btnDate.Text).AddDays(- iDifDate + 1 + 7);
					break;
				case DevExpress.XtraScheduler.SchedulerViewType.Month:
					// Month view reads the navigator's date, not the caption, and moves to the
					// first day of the next month.
					curValue = this._dateNavigator.DateTime;
					curValue = curValue.AddMonths(1);
					curValue = new System.DateTime(curValue.Year, curValue.Month, 1);
					break;
			}
			
			this._dateNavigator.DateTime = curValue;
			this.btnDate.Text = curValue.ToLongDateString();
			
			schedulerControl.Start = curValue;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Hides Edit and Delete so the menu offers only the four create items, and opens it
			// just below the button.
			this.CalendarContextMenu.Items[0].Visible = false;
			this.CalendarContextMenu.Items[1].Visible = false;
			this.CalendarContextMenu.Show(this.btnAdd,new System.Drawing.Point(0,this.btnAdd.Height));
		}

		private void btnModify_Click(object sender, System.EventArgs e)
		{
			// Warns and stops when nothing is selected. Otherwise only the first selected
			// appointment is edited.
			if (schedulerControl.SelectedAppointments.Count <= 0)
			{
				System.Windows.Forms.MessageBox.Show("Please select an item first!", "IxroRix.PIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			
			Appointment apt = schedulerControl.SelectedAppointments[0];
			schedulerControl_EditAppointmentFormShowing(schedulerControl, new AppointmentFormEventArgs(apt));
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			// Deletes the selected items through DataAccess, then reloads the table so the view
			// matches what the filtered query returns.
			DataAccess.DeleteNewAppointments(schedulerControl, oleDbConnection.ConnectionString);
			ReloadData();
		}

		public void SetConnectionObject()
		{
			// Replaces the connection string set in InitializeComponent with the configured one.
			this.oleDbConnection.ConnectionString = IxroRix.PIM.Common.ConnectionString.GetConnectionString();
		}

		public void RefreshConfig()
		{
			// Reapplies stored options for the current view only. Any other view type changes
			// nothing.
			switch (this.schedulerControl.ActiveViewType)
			{
				case DevExpress.XtraScheduler.SchedulerViewType.Day:
					this.ConfigScheduleViewMod(Main.MainForm.TypeOfModule.DAY);
					break;

				case DevExpress.XtraScheduler.SchedulerViewType.WorkWeek:
					this.ConfigScheduleViewMod(Main.MainForm.TypeOfModule.WEEK_WORK);
					break;
	
				case DevExpress.XtraScheduler.SchedulerViewType.Week:
					this.ConfigScheduleViewMod(Main.MainForm.TypeOfModule.WEEK);
					break;

				case DevExpress.XtraScheduler.SchedulerViewType.Month:
					this.ConfigScheduleViewMod(Main.MainForm.TypeOfModule.MONTH);
					break;

				default:
					break;
			}
		}

		public void ConfigScheduleViewMod(IxroRix.PIM.Main.MainForm.TypeOfModule _typOfMod)
		{
			object regVal = null;
			// Each value is read from stored settings. A missing value falls back to the default
			// given after the colon, and a stored value must parse as the target type.
			Registry reg = new Registry();
			switch (_typOfMod)
			{
				case IxroRix.PIM.Main.MainForm.TypeOfModule.DAY:

					regVal = reg.GetValue("Scheduler", "DVShowWorkTimeOnly");
					this.schedulerControl.DayView.ShowWorkTimeOnly = ((regVal != null) ? bool.Parse(regVal.ToString()) : false);

					regVal = reg.GetValue("Scheduler", "DVShowAllTimeArea");
					this.schedulerControl.DayView.ShowAllDayArea = ((regVal != null) ? bool.Parse(regVal.ToString()) : true);

					regVal = reg.GetValue("Scheduler", "DVDaysCount");
					this.schedulerControl.DayView.DayCount = ((regVal != null) ? int.Parse(regVal.ToString()) : 1);

					regVal = reg.GetValue("Calendar", "TimeStart");
					// Work hours default to 09:00 to 18:00 when no TimeStart or TimeEnd value is
					// stored.
					this.schedulerControl.DayView.WorkTime.Start = ((regVal != null) ? System.TimeSpan.Parse(regVal.ToString()) : System.TimeSpan.Parse("09:00:00"));
					
					regVal = reg.GetValue("Calendar", "TimeEnd");
					this.schedulerControl.DayView.WorkTime.End = ((regVal != null) ? System.TimeSpan.Parse(regVal.ToString()) : System.TimeSpan.Parse("18:00:00"));

					break;

				case IxroRix.PIM.Main.MainForm.TypeOfModule.WEEK_WORK:

					// The stored value is unboxed straight to WeekDays. A zero value leaves the
					// work-day list empty, and when no value is stored the current days are kept.
					regVal = reg.GetValue("Scheduler", "WWeekDays");
					if (regVal != null)
                    {
						WorkDaysCollection workDays = this.schedulerControl.WorkDays;
						workDays.BeginUpdate();
						workDays.Clear();
						if ((WeekDays)regVal != 0)
						{
							workDays.Add(new WeekDaysWorkDay((WeekDays) regVal));
						}
						workDays.EndUpdate();
					}

					regVal = reg.GetValue("Calendar", "TimeStart");
					this.schedulerControl.WorkWeekView.WorkTime.Start = ((regVal != null) ? System.TimeSpan.Parse(regVal.ToString()) : System.TimeSpan.Parse("09:00:00"));
					
					regVal = reg.GetValue("Calendar", "TimeEnd");
					this.schedulerControl.WorkWeekView.WorkTime.End = ((regVal != null) ? System.TimeSpan.Parse(regVal.ToString()) : System.TimeSpan.Parse("18:00:00"));

					break;

				case IxroRix.PIM.Main.MainForm.TypeOfModule.WEEK:

					regVal = reg.GetValue("Scheduler", "WShowStartTime");
					this.schedulerControl.WeekView.ShowStartTime = ((regVal != null) ? bool.Parse(regVal.ToString()) : true);

					regVal = reg.GetValue("Scheduler", "WShowEndTime");
					this.schedulerControl.WeekView.ShowEndTime = ((regVal != null) ? bool.Parse(regVal.ToString()) : true);

					regVal = reg.GetValue("Scheduler", "WShowClock");
					this.schedulerControl.WeekView.ShowTimeAsClock = ((regVal != null) ? bool.Parse(regVal.ToString()) : false);
					break;

				case IxroRix.PIM.Main.MainForm.TypeOfModule.MONTH:

					regVal = reg.GetValue("Scheduler", "MShowStartTime");
					this.schedulerControl.MonthView.ShowStartTime = ((regVal != null) ? bool.Parse(regVal.ToString()) : true);

					regVal = reg.GetValue("Scheduler", "MShowEndTime");
					this.schedulerControl.MonthView.ShowEndTime = ((regVal != null) ? bool.Parse(regVal.ToString()) : true);

					regVal = reg.GetValue("Scheduler", "MShowClock");
					this.schedulerControl.MonthView.ShowTimeAsClock = ((regVal != null) ? bool.Parse(regVal.ToString()) : false);
					
					regVal = reg.GetValue("Scheduler", "MCompress");
					this.schedulerControl.MonthView.CompressWeekend = ((regVal != null) ? bool.Parse(regVal.ToString()) : true);

					regVal = reg.GetValue("Scheduler", "MShowWeekend");
					this.schedulerControl.MonthView.ShowWeekend = ((regVal != null) ? bool.Parse(regVal.ToString()) : true);

					regVal = reg.GetValue("Scheduler", "MWeeksCount");
					// Month view shows 5 weeks unless a different count is stored.
					this.schedulerControl.MonthView.WeekCount = ((regVal != null) ? int.Parse(regVal.ToString()) : 5);

					break;
			}
		}

		public bool ShowPanelControl()
		{
			// Flips the toolbar panel's visibility and returns the new state.
			bool rtnVal = !this.panelControl.Visible;
			this.panelControl.Visible = rtnVal;
			return rtnVal;
		}

		public void SetStatusPanelControl(bool blShow)
		{
			this.panelControl.Visible = blShow;
		}

		/// <summary>
		/// Maps a TypeOfData value to its group type. Any value outside the four known kinds falls
		/// back to APPOINTMENTS.
		/// </summary>
		private IxroRix.PIM.Calendar.Calendar.GroupType GetGroupType(int _typeOfData)
		{
			IxroRix.PIM.Calendar.Calendar.GroupType retType
				= IxroRix.PIM.Calendar.Calendar.GroupType.APPOINTMENTS;

			switch((IxroRix.PIM.Main.MainForm.TypeOfData) _typeOfData)
				{
					case IxroRix.PIM.Main.MainForm.TypeOfData.EVENT :
						retType = IxroRix.PIM.Calendar.Calendar.GroupType.EVENTS;
						break;
					case IxroRix.PIM.Main.MainForm.TypeOfData.APPOINTMENT :
						retType = IxroRix.PIM.Calendar.Calendar.GroupType.APPOINTMENTS;
						break;
					case IxroRix.PIM.Main.MainForm.TypeOfData.NOTE :
						retType = IxroRix.PIM.Calendar.Calendar.GroupType.NOTES;
						break;
					case IxroRix.PIM.Main.MainForm.TypeOfData.TASK :
						retType = IxroRix.PIM.Calendar.Calendar.GroupType.TASK;
						break;
					default:
						retType = IxroRix.PIM.Calendar.Calendar.GroupType.APPOINTMENTS;
						break;
				}

			return retType;
		}

		public void RefreshData()
		{
			this.schedulerControl.RefreshData();
		}

		private void UpdateStatusButton(bool blAddStatus, bool blMDStatus)
		{
			this.btnAdd.Enabled = blAddStatus;
			// Edit and Delete are always enabled or disabled together.
			this.btnModify.Enabled = this.btnDel.Enabled = blMDStatus;
		}

		private void InitSchedulerStorage()
		{
			// Reminders stay off while the storage is rebound. InitSchedulerControl turns them
			// back on.
			this.schedulerStorage.EnableReminders = false;

			// Setting the data source to null first forces a full rebind even when the same
			// dataset is assigned again.
			this.schedulerStorage.Appointments.DataSource = null;
			this.schedulerStorage.Appointments.DataSource = IxroRix.PIM.Main.MainForm.dsCA;
			this.schedulerStorage.Appointments.DataMember = IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.TableName;

			// Further storage setup is done by PIMUtils.InitStorage with the same dataset.
			IxroRix.PIM.Common.PIMUtils.InitStorage(this.schedulerStorage, IxroRix.PIM.Main.MainForm.dsCA);
		}
		
		private void InitSchedulerControl()
		{
			// The scheduler opens on the current date and time, replacing the fixed start date set
			// in InitializeComponent.
			this.schedulerControl.Start = System.DateTime.Now;
			this.schedulerControl.Storage.EnableReminders = true;
			this.schedulerControl.Storage = this.schedulerStorage;
		}

		public void PerformEditItem()
		{
			this.btnModify_Click(this.btnModify,new System.EventArgs());
		}
		public void PerformDelItem()
		{
			this.btnDel_Click(this.btnDel,new System.EventArgs());
		}

		/// <summary>
		/// Exposes the same scheduler control for callers that print it.
		/// </summary>
		public DevExpress.XtraScheduler.SchedulerControl PrintingSchedulerControl
		{
			get
			{
				return this.schedulerControl as DevExpress.XtraScheduler.SchedulerControl;
			}
		}

		private void toolTipController1_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
		{
			DevExpress.Utils.ToolTipController controller = sender as DevExpress.Utils.ToolTipController;
			// Tooltips for anything other than an appointment are left unchanged.
			Appointment apt = controller.ActiveObject as Appointment;
			if (apt == null)
				return;

			e.ImageList = imageList;

			int typeOfData = int.Parse(apt.CustomFields["TypeOfData"].ToString());
			// Picks an imageList icon by kind: 4 gives 13, 0 gives 4, 2 gives 14 and 1 gives 6.
			// Any other value shows the standard hand icon.
			switch (typeOfData)
			{
				case 4 :
					e.ImageIndex = 13;
					break;
				
				case 0 :
					e.ImageIndex = 4;
					break;
				
				case 2 :
					e.ImageIndex = 14;
					break;
				
				case 1 :
					e.ImageIndex = 6;
					break;
				
				default :
					e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
					break;
			}

			// The default tooltip text becomes the title, and the body is replaced with the
			// description.
			e.Title = e.ToolTip;
			e.ToolTip = GetCustomDescription(apt);
		}

		private string GetCustomDescription(Appointment apt) 
		{
			string result = apt.Description;

			// A recurring item gets an extra line describing its pattern, using the control's
			// first day of the week.
			if (apt.IsRecurring) 
			{
				return String.Format("{0}\r\nOccurs on {1}", result, 
					DevExpress.XtraScheduler.RecurrenceInfo.GetDescription(apt, this.schedulerControl.FirstDayOfWeek));
			}

			return result;
		}

		private string GetCustomSubject(Appointment apt) 
		{
			// An item without a TypeOfData value gets an empty display text.
			if (apt.CustomFields["TypeOfData"] == null)
				return "";
			
			string typeOfData = string.Empty;
			int _typeOfData = int.Parse(apt.CustomFields["TypeOfData"].ToString());
			// Adds a prefix by kind: 4 gives "Appointment: ", 0 gives "Event: ", 2 gives "Task: "
			// and 1 gives "Note: ". Any other value adds no prefix.
			switch (_typeOfData)
			{
				case 4 :
					typeOfData = "Appointment: ";
					break;

				case 0 :
					typeOfData = "Event: ";
					break;

				case 2 :
					typeOfData = "Task: ";

					//Check DONE
					if (int.Parse(apt.CustomFields["TypeOfData"].ToString()) == 2 && apt.AllDay)
					{
						// A task whose AllDay flag is set is labelled done. For example, subject
						// "Report" at location "Room 2" becomes "Task (Done): Report - [Room 2]".
						typeOfData = "Task (Done): ";
					}
					break;

				case 1 :
					typeOfData = "Note: ";
					break;
			}

			string result = typeOfData + apt.Subject;

			if (apt.Location.Length > 0) 
			{
				result = result + string.Format(" - [{0}]", apt.Location);
			}

			return result;
		}
		
		private void schedulerControl_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
		{						
			Appointment apt = e.Appointment;		
			// The scheduler draws each item with the prefixed subject and the description built
			// above.
			e.Text = GetCustomSubject(apt);	
			e.Description = GetCustomDescription(apt);
		}
		
		private void AddImageFromResourceToCustomImages()
		{
			customImages = new DevExpress.Utils.ImageCollection();
			Assembly assembly = Assembly.GetAssembly(typeof(CalendarViewObj));
			// Each resource must exist under exactly this name. The load order fixes the indexes:
			// Appt.png is 0, Event.png is 1, Task.png is 2 and Note.png is 3.
			Stream stream = assembly.GetManifestResourceStream("IxroRix.PIM.Images.Appt.png");
			System.Drawing.Image smallImage = System.Drawing.Image.FromStream(stream);
			customImages.AddImage(smallImage);
			
			stream = assembly.GetManifestResourceStream("IxroRix.PIM.Images.Event.png");
			smallImage = System.Drawing.Image.FromStream(stream);
			customImages.AddImage(smallImage);
			
			stream = assembly.GetManifestResourceStream("IxroRix.PIM.Images.Task.png");
			smallImage = System.Drawing.Image.FromStream(stream);
			customImages.AddImage(smallImage);
			
			stream = assembly.GetManifestResourceStream("IxroRix.PIM.Images.Note.png");
			smallImage = System.Drawing.Image.FromStream(stream);
			customImages.AddImage(smallImage);
		}
			
		private void schedulerControl_InitAppointmentImages(object sender, AppointmentImagesEventArgs e)
		{			
			if (e.Appointment != null)
			{
				// Recurring items go to a method that leaves the default images unchanged. All
				// other items get the custom icons.
				if (e.Appointment.IsRecurring)
					AdjustRecurrentAppointmentImages(e.ImageInfoList, e.Appointment.IsException);
				else
					AdjustNotRecurrentAppointmentImages(e.ImageInfoList, e.Appointment);
			}
		}
		
		private	void AdjustRecurrentAppointmentImages(DevExpress.XtraScheduler.Drawing.AppointmentImageInfoCollection c, bool isException)
		{
		}
		
		private	void AdjustNotRecurrentAppointmentImages(DevExpress.XtraScheduler.Drawing.AppointmentImageInfoCollection c, Appointment apt)
		{
			int normalAppt = 2;
			int recurringApptEx = 3;
			
			int eventIconPos = 0;
			int apptIconPos = 1;
			int taskIconPos = 2;
			int noteIconPos = 3;
			// Items with no TypeOfData value, or one that does not start with a digit, keep the
			// default images.
			if (apt.CustomFields["TypeOfData"] == null)
				return;
			
			if (Char.IsNumber(apt.CustomFields["TypeOfData"].ToString(),0) == false)
				return;

			// Replaces the default images with customImages, so the indexes below refer to the
			// order in which that collection was loaded.
			c.Clear();
			c.Images = customImages;

			int typeOfData = int.Parse(apt.CustomFields["TypeOfData"].ToString());
			// TypeOfData 4 draws image 0, 0 draws image 1, 2 draws image 2 and 1 draws image 3.
			if (typeOfData == 4)
				AddImageByIndex(c, eventIconPos);
			if (typeOfData == 0)
				AddImageByIndex(c, apptIconPos);
			if (typeOfData == 2)
				AddImageByIndex(c, taskIconPos);
			if (typeOfData == 1)
				AddImageByIndex(c, noteIconPos);

			if (apt.IsRecurring)
			{
				if (apt.IsException)
					AddImageByIndex(c, recurringApptEx);
				else
					AddImageByIndex(c, normalAppt);
			}

			// A standard alarm icon is added after the custom icon for any item that has a
			// reminder.
			if (apt.HasReminder)
				c.AddStandard(DevExpress.XtraScheduler.Drawing.AppointmentImageType.Reminder);														 
		}

		private void AddImageByIndex(DevExpress.XtraScheduler.Drawing.AppointmentImageInfoCollection c, int index) 
		{
			// The index points into the collection's Images, which is customImages for every call
			// made in this class.
			DevExpress.XtraScheduler.Drawing.AppointmentImageInfo info = new DevExpress.XtraScheduler.Drawing.AppointmentImageInfo();
			info.ImageIndex = index;			
			c.Add(info);
		}
	}
}
