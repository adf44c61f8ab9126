/*
 * The calendar's part of the main window. It fills the dataset that every calendar module shares
 * (dsCA) from the database before any of them is made, then makes the calendar list and puts the
 * calendar groups in the tree: the calendar with its upcoming items, events (with the user's event
 * groups and the events by year and month), appointments, tasks (done and undone), notes, finances
 * and the recycle bin with its sub-bins. Picking one of these nodes shows its items in the list. The
 * File > New menu adds appointments, events, tasks and notes; the shared Edit items act on the list
 * while it is shown, and Edit > Mark Task Done changes the status of the selected task.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using IxroRix.PIM.Common;
using CalendarModule = IxroRix.PIM.Calendar.Calendar;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		/// <summary>
		/// The calendar items, their group links, the groups, the task statuses and priorities, shared
		/// by the calendar list and the day/week/month views.
		/// </summary>
		public static CalendarData dsCA;

		private CalendarModule m_calendar;
		private TreeNode m_calendarRootNode;
		private MenuItem menuNewAppointment;
		private MenuItem menuNewEvent;
		private MenuItem menuNewTask;
		private MenuItem menuNewNote;
		private MenuItem menuTaskDone;

		/// <summary>
		/// What a calendar node stands for: its group, the group above it, and for the events by date
		/// the year and month (empty when the node stands for none).
		/// </summary>
		private class CalendarNodeInfo
		{
			public int GroupID;
			public int ParentID;
			public string Year = string.Empty;
			public string Month = string.Empty;

			public CalendarNodeInfo(int groupID, int parentID)
			{
				GroupID = groupID;
				ParentID = parentID;
			}
		}

		partial void InitCalendar()
		{
			FillCalendarData();
			m_calendar = new CalendarModule();
			m_calendar.SetStatusSplitter();

			DataRow[] roots = dsCA.CalendarGroup.Select("GroupID = " + (int)CalendarModule.GroupType.CALENDAR);
			if (roots.Length > 0)
			{
				m_calendarRootNode = AddCalendarNode(tvNavigator.Nodes, roots[0]);
				m_calendarRootNode.Expand();
			}
			tvNavigator.BeforeExpand += new TreeViewCancelEventHandler(this.tvNavigator_BeforeExpandCalendar);
			NodeSelected += new TreeViewEventHandler(this.MainForm_NodeSelectedCalendar);

			menuNewAppointment = new MenuItem("&Appointment...", new EventHandler(this.menuNewCalendarItem_Click));
			menuNewEvent = new MenuItem("&Event...", new EventHandler(this.menuNewCalendarItem_Click));
			menuNewTask = new MenuItem("&Task...", new EventHandler(this.menuNewCalendarItem_Click));
			menuNewNote = new MenuItem("&Note...", new EventHandler(this.menuNewCalendarItem_Click));
			menuFileNew.MenuItems.AddRange(new MenuItem[] { menuNewAppointment, menuNewEvent, menuNewTask, menuNewNote });
			menuTaskDone = new MenuItem("Mark Task &Done", new EventHandler(this.menuTaskDone_Click));
			menuEdit.MenuItems.Add(menuTaskDone);

			menuEditItem.Click += new EventHandler(this.menuEditItem_ClickCalendar);
			menuDeleteItem.Click += new EventHandler(this.menuDeleteItem_ClickCalendar);
			menuRestoreItem.Click += new EventHandler(this.menuRestoreItem_ClickCalendar);
			menuEmptyRecycleBin.Click += new EventHandler(this.menuEmptyRecycleBin_ClickCalendar);
			menuShowFilter.Click += new EventHandler(this.menuShowFilter_ClickCalendar);
		}

		/// <summary>
		/// Makes dsCA and fills it from the database: the items that are not in the recycle bin, the
		/// group links, the groups, the task statuses and priorities.
		/// </summary>
		internal static void FillCalendarData()
		{
			dsCA = new CalendarData();
			using (OleDbConnection connection = new OleDbConnection(ConnectionString.GetConnectionString()))
			{
				FillCalendarTable(connection, dsCA.CalendarAppointment, "SELECT AllDay, AVGroupID, DateAdd, DateModify, Description, Duration, EndTime, EventType, ID, ID2, Label, Location, Priority, RecurrenceInfo, ReminderInfo, " +
					"RepeatString, StartTime, Status, Subject, DoneTask, TaskStatus, TypeOfData, Deleted, [Memo] FROM CalendarAppointment WHERE Deleted = false");
				FillCalendarTable(connection, dsCA.AppointmentGroup, "SELECT CalendarAppointmentID, GroupID, ID FROM AppointmentGroup");
				FillCalendarTable(connection, dsCA.CalendarGroup, "SELECT GroupID, GroupName, GroupConst, GroupLevel, GroupParentID FROM CalendarGroup");
				FillCalendarTable(connection, dsCA.TaskStatus, "SELECT TaskStatusID, TaskStatusName FROM TaskStatus");
				FillCalendarTable(connection, dsCA.TaskPriority, "SELECT TaskPriorityID, TaskPriorityName FROM TaskPriority");
			}
			dsCA.AcceptChanges();
		}

		private static void FillCalendarTable(OleDbConnection connection, DataTable table, string strSQL)
		{
			using (OleDbDataAdapter adapter = new OleDbDataAdapter(strSQL, connection))
			{
				table.BeginLoadData();
				adapter.Fill(table);
				table.EndLoadData();
			}
		}

		#region The calendar tree
		/// <summary>
		/// Adds the node of a calendar group, with the groups under it; the events by date get a node for
		/// each year and month that holds events.
		/// </summary>
		private TreeNode AddCalendarNode(TreeNodeCollection nodes, DataRow group)
		{
			int groupID = (int)group["GroupID"];
			TreeNode node = nodes.Add(group["GroupName"].ToString());
			node.Tag = new CalendarNodeInfo(groupID, group["GroupParentID"] == DBNull.Value ? 0 : (int)group["GroupParentID"]);
			foreach (DataRow child in dsCA.CalendarGroup.Select("GroupParentID = " + groupID, "GroupID"))
			{
				AddCalendarNode(node.Nodes, child);
			}
			if (groupID == (int)CalendarModule.GroupType.EVENT_BY_DATE)
			{
				AddEventDateNodes(node);
			}
			return node;
		}

		/// <summary>
		/// The years and months of the all-day items in the event groups, newest first.
		/// </summary>
		private void AddEventDateNodes(TreeNode eventByDateNode)
		{
			eventByDateNode.Nodes.Clear();
			CalendarNodeInfo parent = (CalendarNodeInfo)eventByDateNode.Tag;
			DataRow[] links = dsCA.AppointmentGroup.Select("GroupID = " + (int)CalendarModule.GroupType.EVENTS
				+ " OR GroupID IN (" + GroupIDs("GroupParentID = " + (int)CalendarModule.GroupType.EVENTS) + ")");
			System.Collections.SortedList dates = new System.Collections.SortedList();
			foreach (DataRow link in links)
			{
				DataRow item = dsCA.CalendarAppointment.Rows.Find(link["CalendarAppointmentID"]);
				if (item != null && (bool)item["AllDay"] && item["StartTime"] != DBNull.Value)
				{
					DateTime start = (DateTime)item["StartTime"];
					dates[-(start.Year * 100 + start.Month)] = null;
				}
			}
			TreeNode yearNode = null;
			foreach (int key in dates.Keys)
			{
				string year = (-key / 100).ToString();
				if (yearNode == null || yearNode.Text != year)
				{
					yearNode = eventByDateNode.Nodes.Add(year);
					yearNode.Tag = new CalendarNodeInfo(parent.GroupID, parent.ParentID);
					((CalendarNodeInfo)yearNode.Tag).Year = year;
				}
				int month = -key % 100;
				TreeNode monthNode = yearNode.Nodes.Add(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month));
				monthNode.Tag = new CalendarNodeInfo(parent.GroupID, parent.ParentID);
				((CalendarNodeInfo)monthNode.Tag).Year = year;
				((CalendarNodeInfo)monthNode.Tag).Month = month.ToString();
			}
		}

		/// <summary>The ids of the calendar groups that the filter picks, separated by commas (0 for none).</summary>
		private static string GroupIDs(string filter)
		{
			string ids = "0";
			foreach (DataRow group in dsCA.CalendarGroup.Select(filter))
			{
				ids += "," + group["GroupID"].ToString();
			}
			return ids;
		}

		/// <summary>The events by date show the years and months of the events as they are now.</summary>
		private void tvNavigator_BeforeExpandCalendar(object sender, TreeViewCancelEventArgs e)
		{
			CalendarNodeInfo info = e.Node.Tag as CalendarNodeInfo;
			if (info != null && info.GroupID == (int)CalendarModule.GroupType.EVENT_BY_DATE && info.Year.Length == 0)
			{
				AddEventDateNodes(e.Node);
			}
		}

		private void MainForm_NodeSelectedCalendar(object sender, TreeViewEventArgs e)
		{
			CalendarNodeInfo info = e.Node.Tag as CalendarNodeInfo;
			if (info == null)
			{
				return;
			}
			bool blShown = (m_activeModule == m_calendar);
			ShowModule(m_calendar);
			m_calendar.CurrentSelectedNode = info.GroupID;
			m_calendar.ParentCurrentNodeID = info.ParentID;
			m_calendar.EventByDateYear = info.Year;
			m_calendar.EventByDateMonth = info.Month;
			m_calendar.DataGridHeaderText = (info.Month.Length > 0) ? e.Node.Text + " " + info.Year : e.Node.Text;
			if (blShown)
			{
				m_calendar.RefreshDataWhenTreeClick();
			}
			else
			{
				// Another module may have changed the items meanwhile.
				m_calendar.RefreshData();
			}
		}

		/// <summary>The calendar node of the group, searched from the node given.</summary>
		private TreeNode FindCalendarNode(TreeNode node, int groupID)
		{
			CalendarNodeInfo info = node.Tag as CalendarNodeInfo;
			if (info != null && info.GroupID == groupID && info.Year.Length == 0)
			{
				return node;
			}
			foreach (TreeNode child in node.Nodes)
			{
				TreeNode found = FindCalendarNode(child, groupID);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Picks the node of the group in the tree, unless the calendar list shows that group or one of
		/// the groups under it.
		/// </summary>
		private void SelectCalendarGroup(int groupID)
		{
			CalendarNodeInfo info = (tvNavigator.SelectedNode != null) ? tvNavigator.SelectedNode.Tag as CalendarNodeInfo : null;
			if (m_activeModule == m_calendar && info != null && (info.GroupID == groupID || info.ParentID == groupID))
			{
				return;
			}
			TreeNode node = (m_calendarRootNode != null) ? FindCalendarNode(m_calendarRootNode, groupID) : null;
			if (node != null)
			{
				tvNavigator.SelectedNode = node;
			}
		}

		private bool IsCalendarRecycleBinShown()
		{
			CalendarNodeInfo info = (tvNavigator.SelectedNode != null) ? tvNavigator.SelectedNode.Tag as CalendarNodeInfo : null;
			return m_activeModule == m_calendar && info != null
				&& (info.GroupID == (int)CalendarModule.GroupType.REGBIN || info.ParentID == (int)CalendarModule.GroupType.REGBIN);
		}
		#endregion

		#region The calendar's menu commands
		/// <summary>
		/// File > New: the list shows the folder of the new item's kind, where the item goes.
		/// </summary>
		private void menuNewCalendarItem_Click(object sender, EventArgs e)
		{
			if (sender == menuNewAppointment)
			{
				SelectCalendarGroup((int)CalendarModule.GroupType.APPOINTMENTS);
				m_calendar.AddNewAppointmentForm();
			}
			else if (sender == menuNewEvent)
			{
				SelectCalendarGroup((int)CalendarModule.GroupType.EVENTS);
				m_calendar.AddNewAppointmentForm();
			}
			else if (sender == menuNewTask)
			{
				SelectCalendarGroup((int)CalendarModule.GroupType.TASK);
				m_calendar.AddNewTaskForm();
			}
			else
			{
				SelectCalendarGroup((int)CalendarModule.GroupType.NOTES);
				m_calendar.AddNewNoteForm();
			}
		}

		private void menuEditItem_ClickCalendar(object sender, EventArgs e)
		{
			if (m_activeModule == m_calendar && !IsCalendarRecycleBinShown())
			{
				m_calendar.PerformEditItem();
			}
		}

		private void menuDeleteItem_ClickCalendar(object sender, EventArgs e)
		{
			if (m_activeModule == m_calendar)
			{
				m_calendar.PerformDelItem();
			}
		}

		/// <summary>In the recycle bin, the list's Edit command restores the selected items.</summary>
		private void menuRestoreItem_ClickCalendar(object sender, EventArgs e)
		{
			if (IsCalendarRecycleBinShown())
			{
				m_calendar.PerformEditItem();
			}
		}

		private void menuEmptyRecycleBin_ClickCalendar(object sender, EventArgs e)
		{
			if (m_activeModule == m_calendar)
			{
				if (!IsCalendarRecycleBinShown())
				{
					SelectCalendarGroup((int)CalendarModule.GroupType.REGBIN);
				}
				m_calendar.EmptyRecycleBin();
			}
		}

		private void menuShowFilter_ClickCalendar(object sender, EventArgs e)
		{
			if (m_activeModule == m_calendar)
			{
				m_calendar.ShowFilter();
			}
		}

		private void menuTaskDone_Click(object sender, EventArgs e)
		{
			if (m_activeModule == m_calendar)
			{
				m_calendar.PerformTaskDone();
			}
		}
		#endregion
	}
}
