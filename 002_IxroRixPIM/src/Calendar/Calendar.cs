/*
 * A Windows Forms user control that shows calendar appointments from an OLE DB database, using
 * DevExpress scheduler storage, a filterable data grid, add, modify, delete and copy buttons, and
 * a context menu. The constructor builds the designer controls, sets the appointment query, then
 * runs connection setup, form setup and dataset filling in that order. The fields below keep the
 * selection, sort, grid style and change flag that the control's other methods share.
 */
namespace IxroRix.PIM.Calendar
{
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Globalization;
	using Microsoft.VisualBasic;

	using DevExpress.LookAndFeel;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraScheduler;
	using DevExpress.XtraPrinting;

	using TD.SandDock;
	using TD.SandBar;

	using DataGridFilterExtender = GridExtensions.DataGridFilterExtender;

	public partial class Calendar : System.Windows.Forms.UserControl
	{
		#region designer members
		/// <summary>
		/// Designer-created members; InitializeComponent assigns them before the constructor uses
		/// any of them.
		/// </summary>
		private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage;
		private System.Data.OleDb.OleDbDataAdapter daUsageType;
		private System.ComponentModel.IContainer components;
		private System.Data.OleDb.OleDbDataAdapter daCalendarGroup;
		private System.Windows.Forms.Panel pnHeader;
		private System.Windows.Forms.Panel pnBody;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnModify;
		private DevExpress.XtraEditors.SimpleButton btnDel;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand4;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand4;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand4;
		private System.Windows.Forms.ImageList imageList;
		private System.Data.OleDb.OleDbConnection oleDbConnection;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
		private GroupType m_nGroupType;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.Panel panelShowInfo;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand_CG;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand_CG;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand_CG;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand_CG;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand_AG;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand_AG;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand_AG;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand_AG;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand_UT;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand_UT;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand_UT;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand_UT;
		private System.Data.OleDb.OleDbDataAdapter daAppointmentGroup;
		private TD.SandBar.MenuBar menuBar1;
		private TD.SandBar.ContextMenuBarItem CalendarContextMenu;
		private TD.SandBar.MenuButtonItem CTAddNewEvent;
		private TD.SandBar.MenuButtonItem CTEditEvent;
		private TD.SandBar.MenuButtonItem CTDeleteEvent;
		private System.Windows.Forms.DataGrid dgCalendarView;
		private DevExpress.XtraEditors.SimpleButton btnCopy;
		private System.Windows.Forms.RichTextBox rtfDecode;
		private System.Windows.Forms.RichTextBox rtfShowInfo;
		private IxroRix.PIM.Common.CollapsibleSplitter.CollapsibleSplitter splitter2;
		private System.Data.OleDb.OleDbDataAdapter daCA;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand6;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand6;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand6;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand6;
		private System.Drawing.Point MouseDownPoint;
		private DataGridFilterExtender _dataGridFilterExtender;
		#endregion

		#region private instance members
		/// <summary>
		/// Starts at zero and is not tied to any table until code assigns it.
		/// </summary>
		private int m_nRowsCount = 0;
		private bool m_KeyFlag=false;
		/// <summary>
		/// Starts at -1 rather than 0; the node ID and insert group ID fields below use the same
		/// starting value.
		/// </summary>
		private int m_nIdentity=-1;
		private string m_strSummary=string.Empty;
		private int m_nCurrentSelectedNodeID=-1;		
		private string m_strEventByDateYear=string.Empty;
		private string m_strEventByDateMonth=string.Empty;
		
		/// <summary>
		/// RTF prefix with a font table of three Arial entries using charsets 0, 163 and 238; it
		/// opens the outer group without closing it. The instance field below holds the same text.
		/// </summary>
		const string HeaderRTFFormat="{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}{\\f1\\fnil\\fcharset163 Arial;}{\\f2\\fnil\\fcharset238{\\*\\fname Arial;}Arial CE;}}";
		private string m_strHeaderRtfFormat="{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}{\\f1\\fnil\\fcharset163 Arial;}{\\f2\\fnil\\fcharset238{\\*\\fname Arial;}Arial CE;}}";

		
		//GridStyle:Tracks the current grid style.
		private GridStyle curGridStyle = GridStyle.NONE;
		
		//Contains the column to be sorted on. This is used to track the current sort on the 
		//data grid.
		private string m_strCurSortColumn = string.Empty;
		private string m_strSortColumn=string.Empty;
		private int m_nCurrentInsertGroupID=-1;
		private int m_nParentCurentNodeID=0;
		
		//Complete calendar info
		private DataSet dsCalendar = new DataSet();
		/// <summary>
		/// Created without a table, so it shows no rows until one is assigned.
		/// </summary>
		private System.Data.DataView dvCalendar = new System.Data.DataView();
        /// <summary>
        /// Created here as an instance field, not built by the designer code.
        /// </summary>
        private DevExpress.XtraScheduler.SchedulerControl scheduleControl = new SchedulerControl();
		/// <summary>
		/// Starts false; nothing in the constructor sets it.
		/// </summary>
		private bool m_blIsDataChange=false;
		private string m_strGridHeaderText=string.Empty;

		#endregion

		#region constructor
		public Calendar()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This assignment must come after InitializeComponent so the command object already
			// exists. The WHERE clause keeps out any appointment whose Deleted flag is set. Memo
			// is bracketed so the column name is not read as a keyword.
			oleDbSelectCommand6.CommandText="SELECT AllDay, AVGroupID, DateAdd, DateModify, Description, Duration, EndTime, EventType, ID, ID2, Label, Location, Priority, RecurrenceInfo, ReminderInfo,  " +
																"RepeatString, StartTime, Status, Subject,DoneTask, TaskStatus, TypeOfData,Deleted, [Memo] "+
																"FROM CalendarAppointment WHERE Deleted = false";
            // Lets pending window messages be handled before the loading steps below run.
            System.Windows.Forms.Application.DoEvents();
			// Connection setup, form setup and dataset filling run in this order, after the query
			// text above has been set.
			SetConnectionObject();
			InitForm();			
			FillDataset();

			// Each context menu item stores its matching button in Tag, so code that reads the Tag
			// can reach the button that menu item stands for.
			CTAddNewEvent.Tag = btnAdd;
			CTEditEvent.Tag = btnModify;
			CTDeleteEvent.Tag = btnDel;
		}
		#endregion

		#region Dispose will clean up any managed and unmanaged resources used by the user control.
		protected override void Dispose(bool disposing)
		{
			// The components container is released only when disposing is true, while base.Dispose
			// runs in every case.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
