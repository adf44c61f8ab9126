/*
 * Loads the calendar grid for the tree node the host has selected. The host first sets the node,
 * its parent and the header text through the setters. It then calls RefreshData or
 * RefreshDataWhenTreeClick, which run FillDataset when needed and then LoadGirdByTreeNodeID. That
 * method maps the node to a GroupType and gets its rows: Recycle Bin rows are read straight from
 * the database, while every other node filters dvCalendar. It sets the table style only when the
 * kind of grid changes and shows the first row. The adapters' row-updated handlers leave the ID of
 * the last row written in m_nIdentity.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using IxroRix.PIM.Common;
using IxroRix.PIM.Main;
using TD.SandBar;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Localization;
using System.ComponentModel.Design;

namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// Summary description for Calendar.
	/// </summary>
	public partial class Calendar : System.Windows.Forms.UserControl
	{
		#region Declarations
		/// <summary>
		/// The kind of table style last set on dgCalendarView, kept in curGridStyle. NONE matches
		/// none of the three kinds that LoadGirdByTreeNodeID sets, so a style is always set when
		/// coming from it.
		/// </summary>
		private enum GridStyle { NONE, TASK, NOTE, OTHER };

		//
		public enum GroupType
		{
			/// <summary>
			/// For nodes 1 to 15, LoadGirdByTreeNodeID treats a tree node ID as the GroupType of
			/// the same value. The same values are used as GroupIDs in the AppointmentGroup table.
			/// </summary>
			CALENDAR	= 1,
			UPCOMING	= 2,
			EVENTS		= 3,
			APPOINTMENTS= 4,
			EVENT_BY_DATE = 5,
			TASK		= 6,
			NOTES		= 7,
			FINANCES	= 8,
			REGBIN		= 9,
			ORTHER		= 16,
			TASK_ALL	= 235,
			/// <summary>
			/// SaveTaskDoneStatus moves a task's AppointmentGroup row between TASK_UNDONE and
			/// TASK_DONE.
			/// </summary>
			TASK_DONE	= 14,
			TASK_UNDONE = 15,

			/// <summary>
			/// Children of the Recycle Bin (REGBIN, 9). CTAddNewEvent_Activate treats nodes 9 to 13
			/// as the bin.
			/// </summary>
			RECYCLE_APPT = 10,
			RECYCLE_EVENT = 11,
			RECYCLE_TASK = 12,
			RECYCLE_NOTE = 13
		}
		//
		//
		public enum UpdateDBType
		{
			INSERT,
			UPDATE,
			DELETE
		}
		#endregion
		/// <summary>
		/// Needs m_nCurrentSelectedNodeID, m_nParentCurentNodeID and m_strGridHeaderText set first,
		/// and a filled dsCalendar, whose first table names the style. It ends with m_nRowsCount
		/// holding the number of rows shown and, when there are any, the first row selected and its
		/// details shown.
		/// </summary>
		public void LoadGirdByTreeNodeID()
		{
			if( _dataGridFilterExtender.FilterBoxPosition != GridExtensions.FilterPosition.TopRight )
				_dataGridFilterExtender.FilterBoxPosition = GridExtensions.FilterPosition.TopRight;
			DataSet tmpDs = null;
			// Each ID from 1 to 15 becomes the GroupType of the same value: 3 and 5 are named, the
			// rest cast. Any other ID, for example 20, becomes ORTHER.
			switch(m_nCurrentSelectedNodeID)
			{
				case 3:
					m_nGroupType = Calendar.GroupType.EVENTS;
					break;
				case 5:
					m_nGroupType = Calendar.GroupType.EVENT_BY_DATE;
					break;
				case 1:
				case 2:
				case 4:
				case 6:
				case 7:
				case 8:
				case 9:	
				case 10:	
				case 11:	
				case 12:
				case 13:
				case 14:	
				case 15:
					m_nGroupType = (Calendar.GroupType) m_nCurrentSelectedNodeID;
					break;
				default:
					m_nGroupType = Calendar.GroupType.ORTHER;
					break;
			}

			string strSQLString = "";
			//
			// get reg bin data from database.
			//
			if(m_nGroupType == Calendar.GroupType.REGBIN || m_nParentCurentNodeID == 9)
			{
				tmpDs = new DataSet();
				strSQLString = GetSeLectSQL(m_nGroupType);
				tmpDs = IxroRix.PIM.Common.DBManipulate.GetDataSet(strSQLString, "CalendarAppointment", this.oleDbConnection);
				// Prefixing "" turns a null header into an empty string so StartsWith can be
				// called. The test stops repeated loads from adding the prefix a second time.
				if(m_nParentCurentNodeID == 9 && !("" + this.m_strGridHeaderText).StartsWith("Recycle Bin - "))
				{
					this.m_strGridHeaderText = "Recycle Bin - " + this.m_strGridHeaderText;
				}
			}
			else
			{
				// If the node that current selected is not RECYCLEBIN, then in the
				// DataView will filter teh record that belong to the current node
				// Mono's DataGrid, bound to the view as its filter changes from no row to some, moves its current cell onto
				// rows it has not counted, fails within its CurrentCell setter and then keeps its current row for good:
				// the grid lets go of the view meanwhile, and takes the node's columns once it is bound again.
				if (this.dvCalendar.Count == 0)
					this.dgCalendarView.DataSource = null;
				// FilterDataView narrows dvCalendar to the current node before the grid is bound
				// to it again.
				FilterDataView();
				this.dgCalendarView.DataSource = this.dvCalendar;
			}
			//
			// Set calendar grid header and style
			//
			if(m_nGroupType == Calendar.GroupType.TASK
				|| m_nParentCurentNodeID == 6)
			{
				// Task nodes and their children share the TASK style, notes (node 7) have their
				// own, and all other nodes share OTHER. SetCalendarGirdStyle runs only when the
				// kind changes, so moving between two OTHER nodes keeps the style built for the
				// first of them.
				if(curGridStyle != GridStyle.TASK)
				{
					// Built with GroupType.TASK even for a child node of the task node.
					DataGirdManipulate.SetCalendarGirdStyle(
						dgCalendarView,
						dsCalendar.Tables[0].TableName,
						this.m_strGridHeaderText,
						GroupType.TASK,
						this._imageList);
				}
				curGridStyle = GridStyle.TASK;
			}
			else if(m_nCurrentSelectedNodeID == 7)
			{
				if(curGridStyle != GridStyle.NOTE)
				{				
					DataGirdManipulate.SetCalendarGirdStyle(
						dgCalendarView,
						dsCalendar.Tables[0].TableName,
						this.m_strGridHeaderText,
						this.m_nGroupType,
						this._imageList);
				}
				curGridStyle = GridStyle.NOTE;
			}
			else
			{
				if(curGridStyle != GridStyle.OTHER)
				{
					DataGirdManipulate.SetCalendarGirdStyle(
						dgCalendarView,
						dsCalendar.Tables[0].TableName,
						this.m_strGridHeaderText,
						this.m_nGroupType,
						this._imageList);
				}
				curGridStyle = GridStyle.OTHER;
			}
			
			// Set on every load, because the style, which also takes the header text, is rebuilt
			// only when its kind changes.
			this.dgCalendarView.CaptionText = this.m_strGridHeaderText;

			// Same choice as above: the bin binds the table it read, and other nodes bind the
			// filtered view. The row count is taken from whatever is bound.
			if(m_nGroupType == Calendar.GroupType.REGBIN || m_nParentCurentNodeID == 9)
			{
				this.dgCalendarView.DataSource = tmpDs.Tables[0];
				this.m_nRowsCount = tmpDs.Tables[0].Rows.Count;
			}
			else
			{
				this.m_nRowsCount = dvCalendar.Count;
				this.dgCalendarView.DataSource = this.dvCalendar;
			}

			// Both sources come back from the currency manager as a DataView, because a bound
			// DataTable lists through its default view, so the casts hold. Turning off AllowNew
			// and AllowDelete stops the grid itself from adding or deleting rows.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[this.dgCalendarView.DataSource, this.dgCalendarView.DataMember];
			((DataView)cm.List).AllowNew = false;
			((DataView)cm.List).AllowDelete = false;

			// The details are cleared first so that a node without rows shows none.
			this.rtfShowInfo.Rtf = "";
			if(m_nRowsCount > 0)
			{
				this.dgCalendarView.Select(0);
				this.ShowCurInfo(0);
			}					
		}

		/// <summary>
		/// Setting the node also makes it the group that new items are inserted into.
		/// </summary>
		public int CurrentSelectedNode
		{
			get
			{
				return m_nCurrentSelectedNodeID;
			}
			set
			{
				m_nCurrentSelectedNodeID = value;
				this.m_nCurrentInsertGroupID = m_nCurrentSelectedNodeID;
			}
		}

		public int ParentCurrentNodeID
		{
			set
			{
				m_nParentCurentNodeID = value;
			}
		}

		public string DataGridHeaderText
		{
			set
			{
				m_strGridHeaderText = value;
			}
		}

		/// <summary>
		/// The number of rows shown by the last LoadGirdByTreeNodeID.
		/// </summary>
		public int DataGridRowsCount
		{
			get
			{
				return m_nRowsCount;
			}			
		}
		
		public string EventByDateYear
		{
			set
			{
				m_strEventByDateYear = value;
			}			
		}
		
		public string EventByDateMonth
		{
			set
			{
				m_strEventByDateMonth = value;
			}						
		}

		/// <summary>
		/// Always refills before loading. RefreshDataWhenTreeClick refills only when
		/// m_blIsDataChange is set and then clears the flag, so a plain tree click reuses the data
		/// already read.
		/// </summary>
		public void RefreshData()
		{
			this.FillDataset();
			this.LoadGirdByTreeNodeID();
		}
		
		public void RefreshDataWhenTreeClick()
		{
			if (m_blIsDataChange)
			{
				this.FillDataset();
			}
			m_blIsDataChange = false;
			this.LoadGirdByTreeNodeID();
		}

		public DataGrid PrintingDataGridControl
		{
			get{return dgCalendarView;}
		}

		public DataView PrintingDataView
		{
			get{return GetCurDataView();}
		}

		public DataGridTableStyle PrintingDataGridTableStyles
		{
			get{return GetDataGridTableStyle();}
		}

		/// <summary>
		/// Returns dvCalendar itself, with its current filter. It is that view even while the grid
		/// shows the Recycle Bin table.
		/// </summary>
		private DataView GetCurDataView()
		{
			DataView dvTmp = new DataView();
			dvTmp = this.dvCalendar;
			
			return dvTmp;
		}
		
		/// <summary>
		/// Looks the style up by the name of dvCalendar's table. Returns null when the grid has no
		/// table styles at all.
		/// </summary>
		private DataGridTableStyle GetDataGridTableStyle()
		{
			DataGridTableStyle dgTableStyle;
			if(dgCalendarView.TableStyles.Count > 0)
			{
				dgTableStyle = dgCalendarView.TableStyles[dvCalendar.Table.TableName];
				return dgTableStyle;
			}
			return null;
		}

		/// <summary>
		/// The menu item's Tag holds the button it stands for, and the button is recognised by
		/// comparing its text with btnAdd's and btnModify's. On the Recycle Bin and its children
		/// these two buttons empty the bin (then unbind the grid) or restore items. Elsewhere they
		/// run the add and modify handlers.
		/// </summary>
		private void CTAddNewEvent_Activate(object sender, System.EventArgs e)
		{
			TD.SandBar.MenuButtonItem mnuItem = (TD.SandBar.MenuButtonItem)sender;
			DevExpress.XtraEditors.SimpleButton btn = (DevExpress.XtraEditors.SimpleButton)mnuItem.Tag;
			if(m_nCurrentSelectedNodeID == 9 ||
				m_nCurrentSelectedNodeID == 10 || 
				m_nCurrentSelectedNodeID == 11 ||
				m_nCurrentSelectedNodeID == 13 ||
				m_nCurrentSelectedNodeID == 12)
			{
				if(btn.Text==btnAdd.Text)
				{
					EmptyRecycleBin();
					this.dgCalendarView.DataSource = null;
				}
				else if(btn.Text==btnModify.Text)
				{
					RestoreDataFromRecycleBin();
				}
			}
			else
			{
				if(btn.Text==btnAdd.Text)
				{
					btnAdd_Click(btn, new EventArgs());
				}
				else if(btn.Text==btnModify.Text)
				{
					btnModify_Click(btn, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Sets DoneTask on the task and TaskStatus to 4 for done or 0 otherwise. It also moves the
		/// task's AppointmentGroup row from TASK_UNDONE to TASK_DONE or back. Each table is written
		/// through its adapter and accepted straight away, and only the first matching row is
		/// changed. Afterwards the data is refilled and the grid reloaded. On any exception the
		/// message is shown and RefreshData reloads.
		/// </summary>
		private void SaveTaskDoneStatus(int nTaskID, bool isDone)
		{
			try
			{
				DataRow[] rows ;
				rows = MainForm.dsCA.CalendarAppointment.Select("ID =" + nTaskID.ToString());
				// GetUpperBound(0) is -1 for an empty array, so this asks for at least one
				// matching row; an unknown ID changes nothing in that table.
				if(rows.GetUpperBound(0) >= 0)
				{
					rows[0]["DoneTask"] = isDone;
					rows[0]["TaskStatus"] = isDone ? (short)4 : (short)0;
					this.daCA.Update(MainForm.dsCA.CalendarAppointment);
					MainForm.dsCA.CalendarAppointment.AcceptChanges();        
				}
				
				if(isDone)
				{
					rows = MainForm.dsCA.AppointmentGroup.Select("GroupID = " + ((int)Calendar.GroupType.TASK_UNDONE).ToString() + " AND CalendarAppointmentID =" + nTaskID.ToString());
					if(rows.GetUpperBound(0) >= 0)
					{
						rows[0]["GroupID"] = (int)Calendar.GroupType.TASK_DONE;
						this.daAppointmentGroup.Update(MainForm.dsCA.AppointmentGroup);
						MainForm.dsCA.AppointmentGroup.AcceptChanges();
					}
				}
				else
				{
					rows = MainForm.dsCA.AppointmentGroup.Select("GroupID = " + ((int)Calendar.GroupType.TASK_DONE).ToString() + " AND CalendarAppointmentID =" + nTaskID.ToString());
					if(rows.GetUpperBound(0) >= 0)
					{
						rows[0]["GroupID"] = (int)Calendar.GroupType.TASK_UNDONE;
						this.daAppointmentGroup.Update(MainForm.dsCA.AppointmentGroup);
						MainForm.dsCA.AppointmentGroup.AcceptChanges();
					}
				}
				this.FillDataset();
				LoadGirdByTreeNodeID();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				this.RefreshData();
				return;
			}
		}
		#region  Public Interface Definition
		/// <summary>
		/// Let the host run modify and delete just as the buttons do.
		/// </summary>
		public void PerformEditItem()
		{
			btnModify_Click(btnModify,new EventArgs());
		}
		
		public void PerformDelItem()
		{
			btnDel_Click(btnDel,new EventArgs());
		}
		#endregion

		#region Handle events of DataAdapter
		private void daCA_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			if(e.RecordsAffected == 0)
			{				
				e.Row.RowError = "Optimistic Concurrency Violation Encountered";
				e.Status = System.Data.UpdateStatus.SkipCurrentRow;
				MessageBox.Show(e.Row.RowError);
				return;
			}
			if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Insert)
			{  					
				using(System.Data.OleDb.OleDbCommand oleDbCmd = new OleDbCommand("SELECT @@IDENTITY", oleDbConnection))
					m_nIdentity = (int)oleDbCmd.ExecuteScalar();
				
				e.Row["ID"] = m_nIdentity;
			}
			else if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Update)
			{
				if(e.Row["ID"] != null)
				{
					m_nIdentity = System.Int32.Parse(e.Row["ID"].ToString());
				}
			}
			else if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Delete 
				&& this.oleDbDeleteCommand6.Parameters[0].Value != null)
			{
				m_nIdentity = System.Int32.Parse(this.oleDbDeleteCommand6.Parameters[0].Value.ToString());
			}
		}

		/// <summary>
		/// Same steps as daCA_RowUpdated, for AppointmentGroup rows, taking a deleted row's ID from
		/// oleDbDeleteCommand_AG.
		/// </summary>
		private void daAppointmentGroup_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			if(e.RecordsAffected == 0)
			{				
				e.Row.RowError = "Optimistic Concurrency Violation Encountered";
				e.Status = System.Data.UpdateStatus.SkipCurrentRow;
				MessageBox.Show(e.Row.RowError);
				return;
			}
			if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Insert)
			{  					
				using(System.Data.OleDb.OleDbCommand oleDbCmd = new OleDbCommand("SELECT @@IDENTITY", oleDbConnection))
					m_nIdentity = (int)oleDbCmd.ExecuteScalar();
				
				e.Row["ID"] = m_nIdentity;
			}
			else if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Update)
			{
				if(e.Row["ID"] != null)
				{
					m_nIdentity = System.Int32.Parse(e.Row["ID"].ToString());
				}
			}
			else if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Delete 
				&& this.oleDbDeleteCommand_AG.Parameters[0].Value != null)
			{
				m_nIdentity = System.Int32.Parse(this.oleDbDeleteCommand_AG.Parameters[0].Value.ToString());
			}
		}

		/// <summary>
		/// Same steps as daCA_RowUpdated, taking a deleted row's ID from oleDbDeleteCommand_CG.
		/// </summary>
		private void daCalendarGroup_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			if(e.RecordsAffected == 0)
			{				
				e.Row.RowError = "Optimistic Concurrency Violation Encountered";
				e.Status = System.Data.UpdateStatus.SkipCurrentRow;
				MessageBox.Show(e.Row.RowError);
				return;
			}
			if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Insert)
			{  					
				using(System.Data.OleDb.OleDbCommand oleDbCmd = new OleDbCommand("SELECT @@IDENTITY", oleDbConnection))
					m_nIdentity = (int)oleDbCmd.ExecuteScalar();
				
				e.Row["ID"] = m_nIdentity;
			}
			else if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Update)
			{
				if(e.Row["ID"] != null)
				{
					m_nIdentity = System.Int32.Parse(e.Row["ID"].ToString());
				}
			}
			else if(e.Status == System.Data.UpdateStatus.Continue
				&& e.StatementType == System.Data.StatementType.Delete 
				&& this.oleDbDeleteCommand_CG.Parameters[0].Value != null)
			{
				m_nIdentity = System.Int32.Parse(this.oleDbDeleteCommand_CG.Parameters[0].Value.ToString());
			}
		}
		#endregion

		/// <summary>
		/// The collapsed state and the position are each saved under CalendarSpliter as they
		/// change, and SetStatusSplitter reads them back.
		/// </summary>
		private void splitter2_Click(object sender, System.EventArgs e)
		{
			Registry reg = new Registry();
			reg.SetValue("CalendarSpliter", "IsCollapsed", this.splitter2.IsCollapsed);				
		}

		private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
		{
			Registry reg = new Registry();
			reg.SetValue("CalendarSpliter", "Position", this.splitter2.SplitPosition);						
		}
		/// <summary>
		/// A missing collapsed flag is stored as false and a missing position as the current one,
		/// so later reads find both values. A saved position is applied only when the splitter is
		/// not collapsed.
		/// </summary>
		public void SetStatusSplitter()
		{
			Registry reg = new Registry();
			object chk = reg.GetValue("CalendarSpliter", "IsCollapsed");
			if(chk == null)
			{
				chk = false;
				reg.SetValue("CalendarSpliter", "IsCollapsed", false);				
			}
			if(Boolean.Parse(chk.ToString()))
			{		
				// Animations are off for the toggle so the collapse happens at once, then turned
				// back on for the user.
				this.splitter2.UseAnimations = false;
				this.splitter2.ToggleSplitter(true);	
				this.splitter2.UseAnimations = true;	
			}
			else
			{
				object pos = reg.GetValue("CalendarSpliter", "Position");
				if(pos == null)
				{
					reg.SetValue("CalendarSpliter", "Position", this.splitter2.SplitPosition);						
				}
				else
				{
					// The unboxing cast needs a boxed int; any other type stored under Position
					// throws here.
					this.splitter2.SplitPosition = (int)pos;
				}
			}
		}
	}
}
