using System;
using System.Data;

namespace IxroRix.PIM.Common
{
	/// <summary>
	/// Typed data set of the organizer: the tables CalendarAppointment, AppointmentGroup, CalendarGroup,
	/// TaskStatus and TaskPriority of the database, with their columns as the database holds them.
	/// </summary>
	public class CalendarData : DataSet
	{
		public CalendarData()
		{
			this.DataSetName = "CalendarData";
			this.Tables.Add(new CalendarAppointmentDataTable());
			this.Tables.Add(new AppointmentGroupDataTable());
			this.Tables.Add(new CalendarGroupDataTable());
			this.Tables.Add(new TaskStatusDataTable());
			this.Tables.Add(new TaskPriorityDataTable());
		}

		public CalendarAppointmentDataTable CalendarAppointment
		{
			get { return (CalendarAppointmentDataTable)this.Tables["CalendarAppointment"]; }
		}

		public AppointmentGroupDataTable AppointmentGroup
		{
			get { return (AppointmentGroupDataTable)this.Tables["AppointmentGroup"]; }
		}

		public CalendarGroupDataTable CalendarGroup
		{
			get { return (CalendarGroupDataTable)this.Tables["CalendarGroup"]; }
		}

		public TaskStatusDataTable TaskStatus
		{
			get { return (TaskStatusDataTable)this.Tables["TaskStatus"]; }
		}

		public TaskPriorityDataTable TaskPriority
		{
			get { return (TaskPriorityDataTable)this.Tables["TaskPriority"]; }
		}

		/// <summary>A table whose first column is its key, numbered by the database.</summary>
		public class KeyedDataTable : DataTable
		{
			protected KeyedDataTable(string tableName, string keyName, bool isAutoIncrement, object[] columns) : base(tableName)
			{
				DataColumn key = this.Columns.Add(keyName, isAutoIncrement ? typeof(int) : typeof(short));
				key.AutoIncrement = isAutoIncrement;
				this.PrimaryKey = new DataColumn[] { key };
				for (int i = 0; i < columns.Length; i += 2)
				{
					this.Columns.Add((string)columns[i], (Type)columns[i + 1]);
				}
			}
		}

		public class CalendarAppointmentDataTable : KeyedDataTable
		{
			public CalendarAppointmentDataTable() : base("CalendarAppointment", "ID", true, new object[] {
				"Status", typeof(short), "Subject", typeof(string), "Description", typeof(string),
				"Label", typeof(short), "StartTime", typeof(DateTime), "EndTime", typeof(DateTime),
				"Location", typeof(string), "AllDay", typeof(bool), "Duration", typeof(string),
				"EventType", typeof(short), "RecurrenceInfo", typeof(string), "ReminderInfo", typeof(string),
				"DateAdd", typeof(DateTime), "DateModify", typeof(DateTime), "RepeatString", typeof(string),
				"AVGroupID", typeof(int), "Priority", typeof(short), "TaskStatus", typeof(short),
				"TypeOfData", typeof(short), "ID2", typeof(int), "Deleted", typeof(bool),
				"Memo", typeof(string), "DoneTask", typeof(bool)})
			{
			}

			public DataRow NewCalendarAppointmentRow()
			{
				return this.NewRow();
			}
		}

		public class AppointmentGroupDataTable : KeyedDataTable
		{
			public AppointmentGroupDataTable() : base("AppointmentGroup", "ID", true, new object[] {
				"GroupID", typeof(int), "CalendarAppointmentID", typeof(int)})
			{
			}
		}

		public class CalendarGroupDataTable : KeyedDataTable
		{
			public CalendarGroupDataTable() : base("CalendarGroup", "GroupID", true, new object[] {
				"GroupName", typeof(string), "GroupConst", typeof(short), "GroupLevel", typeof(short),
				"GroupParentID", typeof(int)})
			{
			}
		}

		public class TaskStatusDataTable : KeyedDataTable
		{
			public TaskStatusDataTable() : base("TaskStatus", "TaskStatusID", false, new object[] {
				"TaskStatusName", typeof(string)})
			{
			}
		}

		public class TaskPriorityDataTable : KeyedDataTable
		{
			public TaskPriorityDataTable() : base("TaskPriority", "TaskPriorityID", false, new object[] {
				"TaskPriorityName", typeof(string)})
			{
			}
		}
	}
}
