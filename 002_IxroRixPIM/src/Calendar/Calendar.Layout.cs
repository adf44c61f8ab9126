/*
 * Builds a calendar user control that lists notes, tasks, appointments and events in a DataGrid,
 * with a read-only RTF summary of the picked row beside it. InitializeComponent wires four OleDb
 * adapters to one shared connection, whose connection string SetConnectionObject must set before
 * any Fill or Update runs. FillDataset reloads dsCalendar, which dvCalendar views. Clicks and
 * arrow keys pass a row index to ShowCurInfo, which builds the summary RTF and keeps its plain
 * text in m_strSummary for Copy and Summary. The handlers check the recycle-bin state and the grid
 * style before they edit, delete, restore or toggle a task's done flag.
 */
namespace IxroRix.PIM.Calendar
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	using IxroRix.PIM.Common;
	using IxroRix.PIM.Main;

	using DataGridFilterExtender = GridExtensions.DataGridFilterExtender;

	public partial class Calendar : System.Windows.Forms.UserControl
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.schedulerStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
			this.oleDbConnection = new System.Data.OleDb.OleDbConnection();
			this.daUsageType = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand_UT = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand_UT = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand_UT = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand_UT = new System.Data.OleDb.OleDbCommand();
			this.daCalendarGroup = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand_CG = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand_CG = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand_CG = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand_CG = new System.Data.OleDb.OleDbCommand();
			this.daAppointmentGroup = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand_AG = new System.Data.OleDb.OleDbCommand();
			this.daCA = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand6 = new System.Data.OleDb.OleDbCommand();
			this.pnHeader = new System.Windows.Forms.Panel();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnModify = new DevExpress.XtraEditors.SimpleButton();
			this.btnDel = new DevExpress.XtraEditors.SimpleButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this.menuBar1 = new TD.SandBar.MenuBar();
			this.CalendarContextMenu = new TD.SandBar.ContextMenuBarItem();
			this.CTAddNewEvent = new TD.SandBar.MenuButtonItem();
			this.CTEditEvent = new TD.SandBar.MenuButtonItem();
			this.CTDeleteEvent = new TD.SandBar.MenuButtonItem();
			this.pnBody = new System.Windows.Forms.Panel();
			this.dgCalendarView = new System.Windows.Forms.DataGrid();
			this.splitter2 = new IxroRix.PIM.Common.CollapsibleSplitter.CollapsibleSplitter();
			this.panelShowInfo = new System.Windows.Forms.Panel();
			this.rtfShowInfo = new System.Windows.Forms.RichTextBox();
			this.rtfDecode = new System.Windows.Forms.RichTextBox();
			this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this._dataGridFilterExtender = new DataGridFilterExtender(this.components);
			((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCalendarView)).BeginInit();
			this.pnHeader.SuspendLayout();
			this.pnBody.SuspendLayout();
			this.panelShowInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// schedulerStorage
			// 
			this.schedulerStorage.EnableReminders = false;
			// 
			// daUsageType
			// 
			this.daUsageType.DeleteCommand = this.oleDbDeleteCommand_UT;
			this.daUsageType.InsertCommand = this.oleDbInsertCommand_UT;
			this.daUsageType.SelectCommand = this.oleDbSelectCommand_UT;
			this.daUsageType.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "UsageType")});
			this.daUsageType.UpdateCommand = this.oleDbUpdateCommand_UT;
			this.oleDbDeleteCommand_UT.CommandText = "DELETE FROM UsageType WHERE (Id = ?)";
			this.oleDbDeleteCommand_UT.Connection = this.oleDbConnection;
			this.oleDbDeleteCommand_UT.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
			this.oleDbInsertCommand_UT.CommandText = "INSERT INTO UsageType(Color, Name) VALUES (?, ?)";
			this.oleDbInsertCommand_UT.Connection = this.oleDbConnection;
			this.oleDbInsertCommand_UT.Parameters.Add(new System.Data.OleDb.OleDbParameter("Color", System.Data.OleDb.OleDbType.Integer, 0, "Color"));
			this.oleDbInsertCommand_UT.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
			this.oleDbSelectCommand_UT.CommandText = "SELECT Color, Id, Name FROM UsageType";
			this.oleDbSelectCommand_UT.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand_UT.CommandText = "UPDATE UsageType SET Color = ?, Name = ? WHERE (Id = ?)";
			this.oleDbUpdateCommand_UT.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand_UT.Parameters.Add(new System.Data.OleDb.OleDbParameter("Color", System.Data.OleDb.OleDbType.Integer, 0, "Color"));
			this.oleDbUpdateCommand_UT.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
			this.oleDbUpdateCommand_UT.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Original, null));
			// 
			// daCalendarGroup
			// 
			this.daCalendarGroup.DeleteCommand = this.oleDbDeleteCommand_CG;
			this.daCalendarGroup.InsertCommand = this.oleDbInsertCommand_CG;
			this.daCalendarGroup.SelectCommand = this.oleDbSelectCommand_CG;
			this.daCalendarGroup.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "CalendarGroup")});
			this.daCalendarGroup.UpdateCommand = this.oleDbUpdateCommand_CG;
			this.daCalendarGroup.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daCalendarGroup_RowUpdated);
			this.oleDbDeleteCommand_CG.CommandText = "DELETE FROM CalendarGroup WHERE (GroupID = ?)";
			this.oleDbDeleteCommand_CG.Connection = this.oleDbConnection;
			this.oleDbDeleteCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_GroupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GroupID", System.Data.DataRowVersion.Original, null));
			this.oleDbInsertCommand_CG.CommandText = "INSERT INTO CalendarGroup(GroupName, GroupConst, GroupLevel, GroupParentID) VALUES (?, ?, ?, ?)";
			this.oleDbInsertCommand_CG.Connection = this.oleDbConnection;
			this.oleDbInsertCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupName", System.Data.OleDb.OleDbType.VarWChar, 150, "GroupName"));
			this.oleDbInsertCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupConst", System.Data.OleDb.OleDbType.SmallInt, 0, "GroupConst"));
			this.oleDbInsertCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupLevel", System.Data.OleDb.OleDbType.SmallInt, 0, "GroupLevel"));
			this.oleDbInsertCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupParentID", System.Data.OleDb.OleDbType.Integer, 0, "GroupParentID"));
			this.oleDbSelectCommand_CG.CommandText = "SELECT GroupID, GroupName, GroupConst, GroupLevel, GroupParentID FROM CalendarGroup";
			this.oleDbSelectCommand_CG.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand_CG.CommandText = "UPDATE CalendarGroup SET GroupName = ?, GroupConst = ?, GroupLevel = ?, GroupParentID = ? WHERE (GroupID = ?)";
			this.oleDbUpdateCommand_CG.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupName", System.Data.OleDb.OleDbType.VarWChar, 150, "GroupName"));
			this.oleDbUpdateCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupConst", System.Data.OleDb.OleDbType.SmallInt, 0, "GroupConst"));
			this.oleDbUpdateCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupLevel", System.Data.OleDb.OleDbType.SmallInt, 0, "GroupLevel"));
			this.oleDbUpdateCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupParentID", System.Data.OleDb.OleDbType.Integer, 0, "GroupParentID"));
			this.oleDbUpdateCommand_CG.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_GroupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GroupID", System.Data.DataRowVersion.Original, null));
			// 
			// daAppointmentGroup
			// 
			this.daAppointmentGroup.DeleteCommand = this.oleDbDeleteCommand_AG;
			this.daAppointmentGroup.InsertCommand = this.oleDbInsertCommand_AG;
			this.daAppointmentGroup.SelectCommand = this.oleDbSelectCommand_AG;
			this.daAppointmentGroup.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "AppointmentGroup")});
			this.daAppointmentGroup.UpdateCommand = this.oleDbUpdateCommand_AG;
			this.daAppointmentGroup.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daAppointmentGroup_RowUpdated);
			this.oleDbDeleteCommand_AG.CommandText = "DELETE FROM AppointmentGroup WHERE (ID = ?)";
			this.oleDbDeleteCommand_AG.Connection = this.oleDbConnection;
			this.oleDbDeleteCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbInsertCommand_AG.CommandText = "INSERT INTO AppointmentGroup(CalendarAppointmentID, GroupID) VALUES (?, ?)";
			this.oleDbInsertCommand_AG.Connection = this.oleDbConnection;
			this.oleDbInsertCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("CalendarAppointmentID", System.Data.OleDb.OleDbType.Integer, 0, "CalendarAppointmentID"));
			this.oleDbInsertCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
			this.oleDbSelectCommand_AG.CommandText = "SELECT CalendarAppointmentID, GroupID, ID FROM AppointmentGroup";
			this.oleDbSelectCommand_AG.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand_AG.CommandText = "UPDATE AppointmentGroup SET CalendarAppointmentID = ?, GroupID = ? WHERE (ID = ?)";
			this.oleDbUpdateCommand_AG.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("CalendarAppointmentID", System.Data.OleDb.OleDbType.Integer, 0, "CalendarAppointmentID"));
			this.oleDbUpdateCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
			this.oleDbUpdateCommand_AG.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daCA
			// 
			this.daCA.DeleteCommand = this.oleDbDeleteCommand6;
			this.daCA.InsertCommand = this.oleDbInsertCommand6;
			this.daCA.SelectCommand = this.oleDbSelectCommand6;
			this.daCA.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "CalendarAppointment")});
			this.daCA.UpdateCommand = this.oleDbUpdateCommand6;
			this.daCA.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daCA_RowUpdated);
			this.oleDbDeleteCommand6.CommandText = "DELETE FROM CalendarAppointment WHERE (ID = ?)";
			this.oleDbDeleteCommand6.Connection = this.oleDbConnection;
			this.oleDbDeleteCommand6.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbInsertCommand6.CommandText = "INSERT INTO CalendarAppointment (AllDay, DateAdd, DateModify, Description, Duration, EndTime, EventType, Label, Location, RecurrenceInfo, ReminderInfo, RepeatString, StartTime, Status, Subject, AVGroupID, Priority, TaskStatus, TypeOfData, ID2, Deleted, DoneTask) " +
				"VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand6.Connection = this.oleDbConnection;
			AddCalendarAppointmentParameters(this.oleDbInsertCommand6);
			this.oleDbSelectCommand6.Connection = this.oleDbConnection;
			this.oleDbUpdateCommand6.CommandText = "UPDATE CalendarAppointment SET AllDay = ?, DateAdd = ?, DateModify = ?, Description = ?, Duration = ?, EndTime = ?, EventType = ?, Label = ?, Location = ?, RecurrenceInfo = ?, ReminderInfo = ?, RepeatString = ?, StartTime = ?, Status = ?, " +
				"Subject = ?, AVGroupID = ?, Priority = ?, TaskStatus = ?, TypeOfData = ?, ID2 = ?, Deleted = ?, DoneTask = ? WHERE (ID = ?)";
			this.oleDbUpdateCommand6.Connection = this.oleDbConnection;
			AddCalendarAppointmentParameters(this.oleDbUpdateCommand6);
			this.oleDbUpdateCommand6.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// pnHeader
			// 
			this.pnHeader.Controls.Add(this.btnDel);
			this.pnHeader.Controls.Add(this.btnModify);
			this.pnHeader.Controls.Add(this.btnAdd);
			this.pnHeader.Controls.Add(this.menuBar1);
			this.pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnHeader.Location = new System.Drawing.Point(0, 0);
			this.pnHeader.Name = "pnHeader";
			this.pnHeader.Size = new System.Drawing.Size(704, 32);
			this.pnHeader.TabIndex = 0;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(4, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(64, 24);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "New...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(68, 4);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(64, 24);
			this.btnModify.TabIndex = 1;
			this.btnModify.Text = "Edit";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(132, 4);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(64, 24);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "Delete";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _imageList: the icons of the grid (0 note, 1 task, 2 appointment, 3 event, 4 low, 5 high and
			// 6 normal priority, 7 contact, 8 other), blank placeholders.
			// 
			this._imageList.ImageSize = new System.Drawing.Size(16, 16);
			this._imageList.TransparentColor = System.Drawing.Color.Transparent;
			for (int i = 0; i < 9; i++)
			{
				this._imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			// 
			// menuBar1
			// 
			this.menuBar1.ImageList = this.imageList;
			this.menuBar1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				this.CalendarContextMenu});
			this.menuBar1.Location = new System.Drawing.Point(0, 0);
			this.menuBar1.Name = "menuBar1";
			this.menuBar1.OwnerForm = null;
			this.menuBar1.Size = new System.Drawing.Size(704, 21);
			this.menuBar1.TabIndex = 3;
			this.menuBar1.Text = "menuBar1";
			this.menuBar1.Visible = false;
			// 
			// CalendarContextMenu
			// 
			this.CalendarContextMenu.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
				this.CTAddNewEvent,
				this.CTEditEvent,
				this.CTDeleteEvent});
			this.CalendarContextMenu.Text = "CalendarContextMenu";
			this.CTAddNewEvent.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			this.CTAddNewEvent.Text = "Add New Item";
			this.CTEditEvent.Activate += new System.EventHandler(this.CTAddNewEvent_Activate);
			this.CTEditEvent.Text = "Edit Item";
			this.CTDeleteEvent.Activate += new System.EventHandler(this.btnDel_Click);
			this.CTDeleteEvent.BeginGroup = true;
			this.CTDeleteEvent.Text = "Delete Item";
			// 
			// pnBody
			// 
			this.pnBody.Controls.Add(this.dgCalendarView);
			this.pnBody.Controls.Add(this.splitter2);
			this.pnBody.Controls.Add(this.panelShowInfo);
			this.pnBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnBody.Location = new System.Drawing.Point(0, 32);
			this.pnBody.Name = "pnBody";
			this.pnBody.Size = new System.Drawing.Size(704, 372);
			this.pnBody.TabIndex = 1;
			// 
			// dgCalendarView
			// 
			this.dgCalendarView.AllowNavigation = false;
			this.dgCalendarView.BackgroundColor = System.Drawing.Color.White;
			this.dgCalendarView.DataMember = "";
			this.dgCalendarView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCalendarView.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCalendarView.Location = new System.Drawing.Point(0, 0);
			this.dgCalendarView.Name = "dgCalendarView";
			this.dgCalendarView.Size = new System.Drawing.Size(441, 372);
			this.dgCalendarView.TabIndex = 0;
			this.dgCalendarView.Click += new System.EventHandler(this.dgCalendarView_Click);
			this.dgCalendarView.DoubleClick += new System.EventHandler(this.dgCalendarView_DoubleClick);
			this.dgCalendarView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgCalendarView_MouseDown);
			this.dgCalendarView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgCalendarView_MouseUp);
			this.dgCalendarView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgCalendarView_KeyUp);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(441, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(8, 372);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			this.splitter2.Click += new System.EventHandler(this.splitter2_Click);
			this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
			// 
			// panelShowInfo
			// 
			this.panelShowInfo.Controls.Add(this.rtfShowInfo);
			this.panelShowInfo.Controls.Add(this.btnCopy);
			this.panelShowInfo.Controls.Add(this.rtfDecode);
			this.panelShowInfo.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelShowInfo.Location = new System.Drawing.Point(449, 0);
			this.panelShowInfo.Name = "panelShowInfo";
			this.panelShowInfo.Size = new System.Drawing.Size(255, 372);
			this.panelShowInfo.TabIndex = 2;
			// 
			// rtfShowInfo
			// 
			this.rtfShowInfo.BackColor = System.Drawing.Color.White;
			this.rtfShowInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtfShowInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtfShowInfo.Location = new System.Drawing.Point(0, 0);
			this.rtfShowInfo.Name = "rtfShowInfo";
			this.rtfShowInfo.ReadOnly = true;
			this.rtfShowInfo.Size = new System.Drawing.Size(255, 344);
			this.rtfShowInfo.TabIndex = 0;
			this.rtfShowInfo.Text = "";
			// 
			// btnCopy
			// 
			this.btnCopy.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnCopy.Location = new System.Drawing.Point(0, 344);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(255, 28);
			this.btnCopy.TabIndex = 1;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// rtfDecode
			// 
			this.rtfDecode.Location = new System.Drawing.Point(0, 0);
			this.rtfDecode.Name = "rtfDecode";
			this.rtfDecode.Size = new System.Drawing.Size(0, 0);
			this.rtfDecode.TabIndex = 2;
			this.rtfDecode.Text = "";
			this.rtfDecode.Visible = false;
			// 
			// defaultLookAndFeel
			// 
			this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			// 
			// _dataGridFilterExtender
			// 
			this._dataGridFilterExtender.DataGrid = this.dgCalendarView;
			// 
			// Calendar
			// 
			this.Controls.Add(this.pnBody);
			this.Controls.Add(this.pnHeader);
			this.Name = "Calendar";
			this.Size = new System.Drawing.Size(704, 404);
			((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCalendarView)).EndInit();
			this.pnHeader.ResumeLayout(false);
			this.pnBody.ResumeLayout(false);
			this.panelShowInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The columns of CalendarAppointment that the insert and update commands of daCA write, in order.
		/// </summary>
		private static void AddCalendarAppointmentParameters(System.Data.OleDb.OleDbCommand command)
		{
			// OleDb binds the "?" placeholders by position, not by name, so these Add calls must
			// keep the same order as the column lists in both the insert and update SQL. The
			// update command then appends Original_ID last, which fills its WHERE clause.
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("AllDay", System.Data.OleDb.OleDbType.Boolean, 2, "AllDay"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateAdd", System.Data.OleDb.OleDbType.DBDate, 0, "DateAdd"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateModify", System.Data.OleDb.OleDbType.DBDate, 0, "DateModify"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 0, "Description"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Duration", System.Data.OleDb.OleDbType.VarWChar, 0, "Duration"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("EndTime", System.Data.OleDb.OleDbType.Date, 0, "EndTime"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("EventType", System.Data.OleDb.OleDbType.SmallInt, 0, "EventType"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Label", System.Data.OleDb.OleDbType.SmallInt, 0, "Label"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Location", System.Data.OleDb.OleDbType.VarWChar, 0, "Location"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("RecurrenceInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "RecurrenceInfo"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("ReminderInfo", System.Data.OleDb.OleDbType.VarWChar, 0, "ReminderInfo"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("RepeatString", System.Data.OleDb.OleDbType.VarWChar, 0, "RepeatString"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("StartTime", System.Data.OleDb.OleDbType.Date, 0, "StartTime"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Status", System.Data.OleDb.OleDbType.SmallInt, 0, "Status"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Subject", System.Data.OleDb.OleDbType.VarWChar, 0, "Subject"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("AVGroupID", System.Data.OleDb.OleDbType.Integer, 0, "AVGroupID"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Priority", System.Data.OleDb.OleDbType.SmallInt, 0, "Priority"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("TaskStatus", System.Data.OleDb.OleDbType.SmallInt, 0, "TaskStatus"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("TypeOfData", System.Data.OleDb.OleDbType.SmallInt, 0, "TypeOfData"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID2", System.Data.OleDb.OleDbType.Integer, 0, "ID2"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Deleted", System.Data.OleDb.OleDbType.Boolean, 2, "Deleted"));
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("DoneTask", System.Data.OleDb.OleDbType.Boolean, 2, "DoneTask"));
		}
		#endregion

		#region Initialization
		/// <summary>Set ConnectionString for all object in this class.</summary>
		public void SetConnectionObject()
		{
			// Every command built in InitializeComponent and the adapter in FillDataset use this
			// one connection, so this must run before any of them.
			this.oleDbConnection.ConnectionString = IxroRix.PIM.Common.ConnectionString.GetConnectionString();
		}

		private void InitForm()
		{
			// curGridStyle starts as OTHER, so the Done-column click and the Space toggle, which
			// need TASK, stay off until the style changes. ResetCurInfo(false) clears the summary
			// and hides Copy.
			DataGirdManipulate.SetCalendarGirdStyle(this.dgCalendarView, "CalendarAppointment", this.m_strGridHeaderText, GroupType.CALENDAR, this._imageList);
			this.curGridStyle = GridStyle.OTHER;
			this.ResetCurInfo(false);
		}

		/// <summary>
		/// Reads the items of every group (with their group links) into dsCalendar, which dvCalendar
		/// filters for the node picked in the tree.
		/// </summary>
		private void FillDataset()
		{
			// Mono's DataGrid, bound to the view as the emptied table fills again, moves its current cell onto rows
			// it has not yet counted, fails within its CurrentCell setter and then keeps its current row for good:
			// the grid lets go of the view meanwhile.
			bool blBound = (this.dgCalendarView.DataSource == this.dvCalendar);
			if (blBound)
				this.dgCalendarView.DataSource = null;
			// Clear empties the rows but keeps the table and its columns, so Fill adds the fresh
			// rows into the same table. On the first call there is no table yet, and Fill creates
			// it under the given name.
			if (dsCalendar.Tables.Count > 0)
			{
				dsCalendar.Tables[0].Clear();
			}
			using (OleDbDataAdapter adapter = new OleDbDataAdapter(GetSeLectSQL(GroupType.CALENDAR), this.oleDbConnection))
			{
				adapter.Fill(dsCalendar, "CalendarAppointment");
			}
			// The view is pointed at the table here because on the first call the table only
			// exists after Fill.
			dvCalendar.Table = dsCalendar.Tables[0];
			// The binding is restored only when the grid was bound before, so a grid that was not
			// bound stays unbound.
			if (blBound)
				this.dgCalendarView.DataSource = this.dvCalendar;
		}
		#endregion

		#region Show Info
		private void ShowCurInfo(int nCurRow)
		{
			this.ResetCurInfo(true);
			// The CurrencyManager's List is the DataView the grid shows, so nCurRow is a position
			// in the filtered and sorted view, not in the table. The cast requires the grid's
			// DataSource to be a DataView.
			CurrencyManager myCurrencyManager = (CurrencyManager) this.BindingContext[this.dgCalendarView.DataSource, this.dgCalendarView.DataMember];
			DataRow dr = ((DataView)myCurrencyManager.List)[nCurRow].Row;

			// HeaderRTFFormat opens the RTF group that the final "}" closes. \fs counts
			// half-points, so \fs18 sets font 0 at 9 point.
			StringBuilder sbRtf = new StringBuilder(HeaderRTFFormat);
			sbRtf.Append("\\f0\\fs18 ");
			// NOTE and TASK each get their own layout. Every other TypeOfData value falls to the
			// default appointment-style layout.
			switch ((MainForm.TypeOfData)int.Parse(dr["TypeOfData"].ToString()))
			{
				case MainForm.TypeOfData.NOTE:
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_DATE_NOTES, DateTime.Parse(dr["StartTime"].ToString()).ToLongDateString());
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_CONTENT, dr["Subject"].ToString());
					break;

				case MainForm.TypeOfData.TASK:
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_SUBJECT, dr["Subject"].ToString());
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_NAME, dr["Description"].ToString());
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_DATE_TASK, DateTime.Parse(dr["StartTime"].ToString()).ToShortDateString()
						+ " - " + DateTime.Parse(dr["EndTime"].ToString()).ToShortDateString());
					// The DataRow indexer throws ArgumentException when the view's table lacks the
					// TaskPriorityName or TaskStatusName column.
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_PRIORITY, dr["TaskPriorityName"].ToString());
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_STATUS, dr["TaskStatusName"].ToString());
					break;

				default:
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_SUBJECT, dr["Subject"].ToString());
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_NAME, dr["Description"].ToString());
					// An all-day item shows only its long start date. Any other item shows start
					// and end in the "g" short date and time format, plus its duration.
					if (bool.Parse(dr["AllDay"].ToString()))
					{
						AppendInfo(sbRtf, CalendarCommon.SHOWINFO_OCCURS, DateTime.Parse(dr["StartTime"].ToString()).ToLongDateString());
					}
					else
					{
						AppendInfo(sbRtf, CalendarCommon.SHOWINFO_DATE_START, DateTime.Parse(dr["StartTime"].ToString()).ToString("g"));
						AppendInfo(sbRtf, CalendarCommon.SHOWINFO_DATE_END, DateTime.Parse(dr["EndTime"].ToString()).ToString("g"));
						AppendInfo(sbRtf, CalendarCommon.SHOWINFO_DURATION, dr["Duration"].ToString());
					}
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_LOCATION, dr["Location"].ToString());
					AppendInfo(sbRtf, CalendarCommon.SHOWINFO_REPEAT, dr["RepeatString"].ToString());
					break;
			}
			// Both dates may be null. Skipping them avoids DateTime.Parse failing on the empty
			// string that DBNull gives.
			if (dr["DateAdd"] != DBNull.Value)
			{
				AppendInfo(sbRtf, CalendarCommon.SHOWINFO_DATE_CREATE, DateTime.Parse(dr["DateAdd"].ToString()).ToShortDateString());
			}
			if (dr["DateModify"] != DBNull.Value)
			{
				AppendInfo(sbRtf, CalendarCommon.SHOWINFO_DATE_MODIFY, DateTime.Parse(dr["DateModify"].ToString()).ToShortDateString());
			}
			sbRtf.Append("}");

			this.rtfShowInfo.Rtf = sbRtf.ToString();
			// The hidden rtfDecode turns the same RTF into plain text, which fills m_strSummary
			// without touching the visible box.
			this.rtfDecode.Rtf = sbRtf.ToString();
			this.m_strSummary = this.rtfDecode.Text;
		}

		/// <summary>
		/// One line of the summary: the label in bold, then the value, as RTF.
		/// </summary>
		private static void AppendInfo(StringBuilder sbRtf, string strLabel, string strValue)
		{
			// \b turns bold on and \b0 turns it off. Of the two spaces, the first ends the control
			// word and the second is a literal space before the value.
			sbRtf.Append("\\b ").Append(strLabel).Append("\\b0  ");
			foreach (char c in strValue)
			{
				// Backslash and braces are RTF control characters, so they are escaped with a
				// leading backslash.
				if (c == '\\' || c == '{' || c == '}')
				{
					sbRtf.Append('\\').Append(c);
				}
				else if (c == '\n')
				{
					// \n becomes a \line break and \r is dropped below, so a CRLF pair gives one
					// break.
					sbRtf.Append("\\line ");
				}
				else if (c > 127)
				{
					sbRtf.Append("\\u").Append((int)(short)c).Append('?');
				}
				else if (c != '\r')
				{
					sbRtf.Append(c);
				}
			}
			// \par ends this label's paragraph, so each AppendInfo call gives one line.
			sbRtf.Append("\\par ");
		}

		private void ResetCurInfo(bool IsVisible)
		{
			// Hiding clears the text and the summary. Showing only reveals Copy, because
			// ShowCurInfo writes new text straight after.
			if (!IsVisible)
			{
				this.rtfShowInfo.Rtf = "";
				this.m_strSummary = string.Empty;
			}
			this.btnCopy.Visible = IsVisible;
		}

		/// <summary>Whether the node picked in the tree is a group of events.</summary>
		private bool IsEvent()
		{
			return m_nParentCurentNodeID == (int)GroupType.EVENTS;
		}

		private bool IsRecycleBin()
		{
			// True when the picked node is the recycle bin itself or has it as its parent.
			return m_nGroupType == GroupType.REGBIN || m_nParentCurentNodeID == (int)GroupType.REGBIN;
		}
		#endregion

		#region Grid rows
		/// <summary>Return an arraylist corresponding with array of selected Items in the grid</summary>
		public ArrayList GetSelectedRowsOnDataGird(DataGrid dg)
		{
			ArrayList al = new ArrayList();
			CurrencyManager myCurrencyManager = (CurrencyManager) this.BindingContext[dg.DataSource, dg.DataMember];
			DataView dv = (DataView) myCurrencyManager.List;

			// Collects view positions, not table rows, and returns an empty list when nothing is
			// selected.
			for(int i = 0; i<dv.Count; i++)
			{
				if (dg.IsSelected(i))
				{
					al.Add(i);
				}
			}
			return al;
		}

		/// <summary>The item of the grid's row as the shared dataset holds it, with all its columns.</summary>
		private DataRow SetDataFromDataGridToDataRowWhenDoubleClick(int nRow)
		{
			// Cell 1 of the grid row must hold the item ID. The row comes from MainForm.dsCA, so
			// it has every column. With no matching ID, Rows[0] throws IndexOutOfRangeException.
			DataRow[] Rows = MainForm.dsCA.CalendarAppointment.Select("ID =" + this.dgCalendarView[nRow, 1].ToString());
			return Rows[0];
		}

		/// <summary>
		/// Marks the task on the row done, or not done when it is done.
		/// </summary>
		private void ChangeTaskDoneStatus(int nRow)
		{
			DataRow dr = SetDataFromDataGridToDataRowWhenDoubleClick(nRow);
			// Rows that are not tasks are left unchanged.
			if (int.Parse(dr["TypeOfData"].ToString()) == (int)MainForm.TypeOfData.TASK)
			{
				SaveTaskDoneStatus(int.Parse(dr["ID"].ToString()), !bool.Parse(dr["DoneTask"].ToString()));
			}
		}
		#endregion

		#region Public Interface
		/// <summary>The plain-text summary of the selected row, as Copy puts it on the clipboard.</summary>
		public string Summary
		{
			get { return this.m_strSummary; }
		}

		public void ShowFilter()
		{
			// Any position other than TopRight switches the filter box to TopRight.
			if (this._dataGridFilterExtender.FilterBoxPosition == GridExtensions.FilterPosition.TopRight)
			{
				this._dataGridFilterExtender.FilterBoxPosition = GridExtensions.FilterPosition.NoFilter;
			}
			else
			{
				this._dataGridFilterExtender.FilterBoxPosition = GridExtensions.FilterPosition.TopRight;
			}
		}

		/// <summary>Marks the selected task done, or not done when it is done.</summary>
		public void PerformTaskDone()
		{
			ArrayList Rows = GetSelectedRowsOnDataGird(this.dgCalendarView);
			// Only the first selected row is toggled, and nothing happens in the recycle bin.
			if (Rows.Count > 0 && !IsRecycleBin())
			{
				ChangeTaskDoneStatus((int)Rows[0]);
			}
		}
		#endregion

		#region Button Click Event
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Nothing can be added in the recycle bin.
			if (IsRecycleBin())
			{
				return;
			}
			switch (m_nGroupType)
			{
				case GroupType.NOTES:
					AddNewNoteForm();
					break;

				case GroupType.TASK:
				case GroupType.TASK_DONE:
				case GroupType.TASK_UNDONE:
				case GroupType.TASK_ALL:
					AddNewTaskForm();
					break;

				// FINANCES groups open no form.
				case GroupType.FINANCES:
					break;

				default:
					// Other groups under the TASK parent node open the task form; every remaining
					// group opens the appointment form.
					if (m_nParentCurentNodeID == (int)GroupType.TASK)
					{
						AddNewTaskForm();
					}
					else
					{
						AddNewAppointmentForm();
					}
					break;
			}
		}

		/// <summary>Edits the selected item; in the recycle bin, restores the selected items.</summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
			ArrayList Rows = GetSelectedRowsOnDataGird(this.dgCalendarView);
			if (Rows.Count == 0)
			{
				MessageBox.Show("Please select an item to edit!");
			}
			else if (IsRecycleBin())
			{
				// RestoreDataFromRecycleBin takes no row index, so the restore works from the
				// grid's selection, not only Rows[0].
				RestoreDataFromRecycleBin();
			}
			else
			{
				EditForms((int)Rows[0]);
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			ArrayList Rows = GetSelectedRowsOnDataGird(this.dgCalendarView);
			if (Rows.Count > 0)
			{
				// DeleteForms reads the selection itself; this check only guards against an empty
				// one.
				DeleteForms();
			}
			else
			{
				MessageBox.Show("Please select an item to delete!");
			}
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// Passing true keeps the text on the clipboard after the application exits. Trim
			// strips leading and trailing whitespace from the summary.
			System.Windows.Forms.Clipboard.SetDataObject(m_strSummary.Trim(), true);
		}
		#endregion

		#region Grid Event
		private void dgCalendarView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Click and DoubleClick receive no coordinates, so the press position is kept here in
			// screen coordinates for them to hit-test.
			MouseDownPoint = Cursor.Position;
			DataGrid.HitTestInfo myHitTest = dgCalendarView.HitTest(e.X, e.Y);
			if (myHitTest.Type != DataGrid.HitTestType.Cell)
			{
				return;
			}
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// Right-click selects the row under the cursor, so the menu acts on it. In the
				// recycle bin the first two items are renamed, and both still use the
				// CTAddNewEvent_Activate handler.
				dgCalendarView.Select(myHitTest.Row);
				bool blRecycleBin = IsRecycleBin();
				this.CalendarContextMenu.Items[0].Text = blRecycleBin ? "Empty Recycle Bin" : "Add New Item";
				this.CalendarContextMenu.Items[1].Text = blRecycleBin ? "Restore Item" : "Edit Item";
			}
			else if (curGridStyle == GridStyle.TASK && myHitTest.Column == 2 && !IsRecycleBin())
			{
				// The Done box of a task
				ChangeTaskDoneStatus(myHitTest.Row);
				// Setting m_KeyFlag makes the Click that follows this press skip its summary
				// refresh.
				m_KeyFlag = true;
			}
		}

		private void dgCalendarView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataGrid.HitTestInfo myHitTest = dgCalendarView.HitTest(e.X, e.Y);
			if (myHitTest.Type == DataGrid.HitTestType.Cell && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// The menu opens on release, at the mouse point in grid coordinates.
				this.CalendarContextMenu.Show(this.dgCalendarView, new Point(e.X, e.Y));
			}
		}

		private void dgCalendarView_Click(object sender, System.EventArgs e)
		{
			if (m_KeyFlag)
			{
				// The grid was loaded again after a task changed its status.
				m_KeyFlag = false;
				return;
			}
			// Converts the saved screen point back into grid coordinates for the hit test.
			Point pt = dgCalendarView.PointToClient(MouseDownPoint);
			DataGrid.HitTestInfo myHitTest = dgCalendarView.HitTest(pt);
			if (myHitTest.Type == DataGrid.HitTestType.Cell && myHitTest.Row >= 0)
			{
				this.ShowCurInfo(myHitTest.Row);
			}
		}

		private void dgCalendarView_DoubleClick(object sender, System.EventArgs e)
		{
			if (IsRecycleBin())
			{
				return;
			}
			Point pt = dgCalendarView.PointToClient(MouseDownPoint);
			DataGrid.HitTestInfo myHitTest = dgCalendarView.HitTest(pt);
			if (myHitTest.Type == DataGrid.HitTestType.Cell && myHitTest.Row >= 0)
			{
				this.EditForms(myHitTest.Row);
			}
		}

		private void dgCalendarView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys do nothing when there is no current row or m_nRowsCount is zero.
			if (dgCalendarView.CurrentRowIndex < 0 || m_nRowsCount == 0)
			{
				return;
			}
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Up:
				case System.Windows.Forms.Keys.Down:
					// KeyUp fires after the grid has moved its current row, so CurrentRowIndex is
					// already the row just reached.
					this.ShowCurInfo(dgCalendarView.CurrentRowIndex);
					break;

				case System.Windows.Forms.Keys.Enter:
					if (!IsRecycleBin())
					{
						this.EditForms(dgCalendarView.CurrentRowIndex);
					}
					break;

				case System.Windows.Forms.Keys.Space:
					if (curGridStyle == GridStyle.TASK && !IsRecycleBin())
					{
						ChangeTaskDoneStatus(dgCalendarView.CurrentRowIndex);
					}
					break;

				case System.Windows.Forms.Keys.Delete:
					// Unlike Enter and Space, the Delete key is not blocked in the recycle bin.
					this.DeleteForms();
					break;
			}
		}
		#endregion
	}
}
