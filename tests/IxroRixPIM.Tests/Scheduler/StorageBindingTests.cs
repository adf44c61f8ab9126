/*
 * Binds a storage to the CalendarAppointment table of a DataSet through DataMember, field mappings
 * and a custom field mapping for Priority, all set between BeginInit and EndInit. The test checks
 * that edits travel both ways. Rows added, changed or deleted in the table change the storage's
 * appointments, and appointments changed, added or deleted through the storage change the rows.
 * The storage's Inserted, Changed and Deleted events are logged as text, so the final assertion
 * checks their order and count. The two Subjects helpers turn an event's objects, or the whole
 * storage, into subject lists.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraScheduler;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// A scheduler storage bound to a table of a data set through mappings and custom fields, as the program's
	/// calendar binds it.
	/// </summary>
	public class StorageBindingTests
	{
		[Fact]
		public void TheStorageAndItsTableFollowEachOtherAndRaiseTheirEvents()
		{
			DateTime day = SchedulerForm.Wednesday;
			DataSet data = new DataSet();
			DataTable table = data.Tables.Add("CalendarAppointment");
			table.Columns.Add("ID", typeof(int)).AutoIncrement = true;
			table.Columns.Add("Subject", typeof(string));
			table.Columns.Add("StartTime", typeof(DateTime));
			table.Columns.Add("EndTime", typeof(DateTime));
			table.Columns.Add("AllDay", typeof(bool));
			table.Columns.Add("EventType", typeof(int));
			table.Columns.Add("Priority", typeof(int));
			// Null in the auto-increment ID column lets the table number the row itself; EventType
			// 0, Priority 2.
			DataRow dentist = table.Rows.Add(null, "Dentist", day.AddHours(10), day.AddHours(11), false, 0, 2);
			using (SchedulerStorage storage = new SchedulerStorage())
			{
				storage.BeginInit();
				storage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("Priority", "Priority"));
				storage.Appointments.DataMember = "CalendarAppointment";
				storage.Appointments.Mappings.Subject = "Subject";
				storage.Appointments.Mappings.Start = "StartTime";
				storage.Appointments.Mappings.End = "EndTime";
				storage.Appointments.Mappings.AllDay = "AllDay";
				storage.Appointments.Mappings.Type = "EventType";
				storage.Appointments.DataSource = data;
				ArrayList events = new ArrayList();
				// The handlers are attached before EndInit, yet the log holds no entry for
				// Dentist, so loading the existing row raises none of these events.
				storage.AppointmentsInserted += delegate(object sender, PersistentObjectsEventArgs e) { events.Add("inserted " + Subjects(e.Objects)); };
				storage.AppointmentsChanged += delegate(object sender, PersistentObjectsEventArgs e) { events.Add("changed " + Subjects(e.Objects)); };
				storage.AppointmentsDeleted += delegate(object sender, PersistentObjectsEventArgs e) { events.Add("deleted " + Subjects(e.Objects)); };
				storage.EndInit();
				Assert.Equal(1, storage.Appointments.Count);
				Assert.Equal(day.AddHours(10), storage.Appointments[0].Start);
				Assert.Equal(2, storage.Appointments[0].CustomFields["Priority"]);

				// The table's rows reach the storage.
				DataRow lunchRow = table.Rows.Add(null, "Lunch", day.AddHours(12), day.AddHours(13), false, 0, 5);
				dentist["Subject"] = "Dentist at nine";
				dentist["StartTime"] = day.AddHours(9);
				// Edits made in the table itself raise none of the logged events either; the log
				// begins with the storage-side edits below.
				Assert.Equal(new string[] { "Dentist at nine", "Lunch" }, Subjects(storage));
				Assert.Equal(day.AddHours(9), storage.Appointments[0].Start);
				dentist.Delete();
				Assert.Equal(new string[] { "Lunch" }, Subjects(storage));

				// The storage's appointments reach the table.
				Appointment lunch = storage.Appointments[0];
				lunch.Subject = "Lunch with Ann";
				// The subject change and this custom field change are each told of separately,
				// giving the two changed entries for Lunch in the log.
				lunch.CustomFields["Priority"] = 9;
				Assert.Equal("Lunch with Ann", lunchRow["Subject"]);
				Assert.Equal(9, lunchRow["Priority"]);
				Appointment call = storage.CreateAppointment(AppointmentType.Normal);
				call.Subject = "Call Bob";
				call.Start = day.AddHours(15);
				call.End = day.AddHours(16);
				call.CustomFields["Priority"] = 1;
				storage.Appointments.Add(call);
				// The added appointment's row is appended as the table's last row.
				DataRow row = table.Rows[table.Rows.Count - 1];
				Assert.Equal("Call Bob", row["Subject"]);
				Assert.Equal(day.AddHours(16), row["EndTime"]);
				Assert.Equal(1, row["Priority"]);
				lunch.Delete();
				// Deleting through the storage removes the row, leaving only the row for Call Bob.
				Assert.Equal(1, table.Rows.Count);
				Assert.Equal(new string[] { "Call Bob" }, Subjects(storage));
				// A change made within nested updates is told of as the outer one ends.
				storage.BeginUpdate();
				call.Subject = "Call Bob at four";
				storage.BeginUpdate();
				storage.EndUpdate();
				storage.EndUpdate();
				// The log in order: the two edits of Lunch, the insert of Call Bob, the delete of
				// Lunch, and one change for the nested updates.
				Assert.Equal(new string[] { "changed Lunch with Ann", "changed Lunch with Ann", "inserted Call Bob", "deleted Lunch with Ann", "changed Call Bob at four" },
					(string[])events.ToArray(typeof(string)));
			}
		}

		/// <summary>
		/// Joins the subjects with ", " into one log line.
		/// </summary>
		private static string Subjects(IList appointments)
		{
			string[] subjects = new string[appointments.Count];
			for (int i = 0; i < subjects.Length; i++)
			{
				subjects[i] = ((Appointment)appointments[i]).Subject;
			}
			return String.Join(", ", subjects);
		}

		private static string[] Subjects(SchedulerStorage storage)
		{
			// RemoveEmptyEntries makes an empty storage give an empty array rather than one empty
			// string.
			return Subjects(storage.Appointments.Items).Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
