/*
 * The calendar's part of the main window. It fills the dataset that every calendar module shares
 * (dsCA) from the database before any of them is made.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using IxroRix.PIM.Common;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		/// <summary>
		/// The calendar items, their group links, the groups, the task statuses and priorities, shared
		/// by the calendar list and the day/week/month views.
		/// </summary>
		public static CalendarData dsCA;

		partial void InitCalendar()
		{
			FillCalendarData();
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
					"RepeatString, StartTime, Status, Subject, DoneTask, TaskStatus, TypeOfData, Deleted FROM CalendarAppointment WHERE Deleted = false");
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
	}
}
