/*
 * The typed dataset of the calendar: the items (CalendarAppointment), their links to the calendar
 * groups (AppointmentGroup), the groups themselves (CalendarGroup), and the task statuses and
 * priorities. The columns are those of the database tables (Data\Calendar.sql), with the types that
 * the adapters fill in. MainForm.dsCA holds the one that every calendar module shares.
 */
using System;
using System.Data;

namespace IxroRix.PIM.Common
{
	/// <summary>
	/// The constructor builds all five tables in code, so a new instance has the schema but no rows
	/// until an adapter fills it. The typed tables are nested classes, so they can call the private
	/// static AddKey.
	/// </summary>
	public class CalendarData : DataSet
	{
		private CalendarAppointmentDataTable tableCalendarAppointment;
		/// <summary>
		/// Only the appointment and group tables have their own classes; the other three are plain
		/// DataTables whose columns are reached by name.
		/// </summary>
		private DataTable tableAppointmentGroup;
		private CalendarGroupDataTable tableCalendarGroup;
		private DataTable tableTaskStatus;
		private DataTable tableTaskPriority;

		public CalendarData()
		{
			this.DataSetName = "CalendarData";
			this.tableCalendarAppointment = new CalendarAppointmentDataTable();
			this.Tables.Add(this.tableCalendarAppointment);

			this.tableAppointmentGroup = new DataTable("AppointmentGroup");
			// The ID key counts down, but GroupID and CalendarAppointmentID are plain int columns
			// with no DataRelation or constraint, so the dataset does not check that they point to
			// existing rows.
			AddKey(this.tableAppointmentGroup, "ID");
			this.tableAppointmentGroup.Columns.Add("GroupID", typeof(int));
			this.tableAppointmentGroup.Columns.Add("CalendarAppointmentID", typeof(int));
			this.Tables.Add(this.tableAppointmentGroup);

			this.tableCalendarGroup = new CalendarGroupDataTable();
			this.Tables.Add(this.tableCalendarGroup);

			// TaskStatus and TaskPriority get no primary key, so Rows.Find throws on them and
			// duplicate ids are not rejected.
			this.tableTaskStatus = new DataTable("TaskStatus");
			this.tableTaskStatus.Columns.Add("TaskStatusID", typeof(short));
			this.tableTaskStatus.Columns.Add("TaskStatusName", typeof(string));
			this.Tables.Add(this.tableTaskStatus);

			this.tableTaskPriority = new DataTable("TaskPriority");
			this.tableTaskPriority.Columns.Add("TaskPriorityID", typeof(short));
			this.tableTaskPriority.Columns.Add("TaskPriorityName", typeof(string));
			this.Tables.Add(this.tableTaskPriority);
		}

		#region Tables
		public CalendarAppointmentDataTable CalendarAppointment
		{
			get { return this.tableCalendarAppointment; }
		}

		public DataTable AppointmentGroup
		{
			get { return this.tableAppointmentGroup; }
		}

		public CalendarGroupDataTable CalendarGroup
		{
			get { return this.tableCalendarGroup; }
		}

		public DataTable TaskStatus
		{
			get { return this.tableTaskStatus; }
		}

		public DataTable TaskPriority
		{
			get { return this.tableTaskPriority; }
		}
		#endregion

		/// <summary>
		/// An autonumber key: new rows count down from -1 until the database gives them their number,
		/// which the adapters' RowUpdated handlers write back into the row.
		/// </summary>
		private static DataColumn AddKey(DataTable table, string name)
		{
			DataColumn column = table.Columns.Add(name, typeof(int));
			column.AutoIncrement = true;
			column.AutoIncrementSeed = -1;
			column.AutoIncrementStep = -1;
			// Setting the primary key also makes the column unique and non-null. For example,
			// three rows added before any update get -1, -2 and -3.
			table.PrimaryKey = new DataColumn[] { column };
			return column;
		}

		#region CalendarAppointmentDataTable
		public class CalendarAppointmentDataTable : DataTable
		{
			public CalendarAppointmentDataTable() : base("CalendarAppointment")
			{
				AddKey(this, "ID");
				this.Columns.Add("Status", typeof(short));
				this.Columns.Add("Subject", typeof(string));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("Label", typeof(short));
				this.Columns.Add("StartTime", typeof(DateTime));
				this.Columns.Add("EndTime", typeof(DateTime));
				this.Columns.Add("Location", typeof(string));
				// AllDay, Deleted and DoneTask default to false. In a new row these three are set,
				// while every other column except ID starts as DBNull.
				this.Columns.Add("AllDay", typeof(bool)).DefaultValue = false;
				this.Columns.Add("Duration", typeof(string));
				this.Columns.Add("EventType", typeof(short));
				this.Columns.Add("RecurrenceInfo", typeof(string));
				this.Columns.Add("ReminderInfo", typeof(string));
				this.Columns.Add("DateAdd", typeof(DateTime));
				this.Columns.Add("DateModify", typeof(DateTime));
				this.Columns.Add("RepeatString", typeof(string));
				this.Columns.Add("AVGroupID", typeof(int));
				this.Columns.Add("Priority", typeof(short));
				this.Columns.Add("TaskStatus", typeof(short));
				this.Columns.Add("TypeOfData", typeof(short));
				this.Columns.Add("ID2", typeof(int));
				this.Columns.Add("Deleted", typeof(bool)).DefaultValue = false;
				this.Columns.Add("Memo", typeof(string));
				this.Columns.Add("DoneTask", typeof(bool)).DefaultValue = false;
			}

			/// <summary>
			/// Returns an untyped, detached DataRow with this table's columns. It joins the table
			/// only when it is passed to Rows.Add.
			/// </summary>
			public DataRow NewCalendarAppointmentRow()
			{
				return this.NewRow();
			}
		}
		#endregion

		#region CalendarGroupDataTable
		public class CalendarGroupDataTable : DataTable
		{
			public CalendarGroupDataTable() : base("CalendarGroup")
			{
				// The key column here is GroupID, the same name that AppointmentGroup uses.
				// GroupParentID is a plain int with no relation to it, so any nesting of groups is
				// held only in the values.
				AddKey(this, "GroupID");
				this.Columns.Add("GroupName", typeof(string));
				this.Columns.Add("GroupConst", typeof(short));
				this.Columns.Add("GroupLevel", typeof(short));
				this.Columns.Add("GroupParentID", typeof(int));
			}
		}
		#endregion
	}
}
