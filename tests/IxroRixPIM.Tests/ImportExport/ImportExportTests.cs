using System;
using System.Data;
using System.IO;
using Xunit;
using IxroRix.PIM.Common;
using IxroRix.PIM.Common.ImportExport;
using IxroRix.PIM.DataAccessLayer;
using IxroRix.PIM.Main;
using IxroRix.Tests.Database;
using CalendarModule = IxroRix.PIM.Calendar.Calendar;

namespace IxroRix.Tests.ImportExport
{
	public class ImportExportTests
	{
		/// <summary>
		/// Contacts exported to an XML file come back in a fresh database with their fields, picture included,
		/// each linked to the group of all contacts.
		/// </summary>
		[Fact]
		public void ContactsExportedToXmlComeBackInAFreshDatabase()
		{
			string strPath = Path.Combine(Path.GetTempPath(), "Contacts-" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				using (new TestDatabase())
				{
					SaveContact("Ada", "Lovelace", new byte[] {1, 2, 3});
					SaveContact("Alan", "Turing", null);
					SetProperties properties = new SetProperties();
					properties.ExportTableName = "Contact";
					properties.ExportCSVasName = Path.GetFileName(strPath);
					Assert.True(new CslXML().GenerateXMLFile(properties, strPath));
				}
				using (new TestDatabase())
				{
					Assert.True(new CslXML().ImportXMLFile(strPath, MainForm.GetContactAdapter(), "Contact", true));

					Contact contact = new Contact();
					contact.ConnectionString = ConnectionString.GetConnectionString();
					Assert.True(contact.LoadAll());
					Assert.Equal(2, contact.RowCount);
					contact.Rewind();
					Assert.Equal("Ada", contact.FirstName);
					Assert.Equal("Lovelace", contact.LastName);
					Assert.Equal("ada@example.org", contact.Email1);
					Assert.Equal(new DateTime(2025, 12, 1, 8, 15, 0), contact.DateCreate);
					Assert.Equal(new byte[] {1, 2, 3}, contact.Picture);
					Assert.Equal(new int[] {1}, GroupsOf(contact.ContactID));
					Assert.True(contact.MoveNext());
					Assert.Equal("Turing", contact.LastName);
					Assert.Null(contact.Picture);
					Assert.Equal(new int[] {1}, GroupsOf(contact.ContactID));
				}
			}
			finally
			{
				File.Delete(strPath);
			}
		}

		/// <summary>
		/// Contacts exported to a CSV file come back in a fresh database with their fields, and a contact in the
		/// recycle bin stays there: the CSV leaves out the picture, the table's last column.
		/// </summary>
		[Fact]
		public void ContactsRoundTripThroughCsvKeepTheRecycleBin()
		{
			string strPath = Path.Combine(Path.GetTempPath(), "Contacts-" + Guid.NewGuid().ToString("N") + ".csv");
			try
			{
				using (new TestDatabase())
				{
					SaveContact("Ada", "Lovelace", new byte[] {1, 2, 3});
					SaveContact("Alan", "Turing", null, true);
					SetProperties properties = new SetProperties();
					properties.ExportTableName = "Contact";
					properties.ExportCSVasName = Path.GetFileName(strPath);
					Assert.Contains("2 rows created", new ClsMSACSV().GenerateCSVFile(properties, strPath));
				}
				using (new TestDatabase())
				{
					SetProperties properties = new SetProperties();
					properties.TableName = "Contact";
					properties.FileInformation = new FileInfo(strPath);
					Assert.Contains("2 rows created", new ClsMSACSV().ImportCSV(properties, true));

					Contact contact = new Contact();
					contact.ConnectionString = ConnectionString.GetConnectionString();
					Assert.True(contact.LoadAll());
					contact.Rewind();
					Assert.Equal("ada@example.org", contact.Email1);
					Assert.False(contact.Deleted);
					Assert.True(contact.MoveNext());
					Assert.Equal("Turing", contact.LastName);
					Assert.True(contact.Deleted);
				}
			}
			finally
			{
				File.Delete(strPath);
			}
		}

		/// <summary>
		/// Calendar items exported to a CSV file are imported into a fresh database through the text driver:
		/// quoted text comes back whole, dates and Yes/No values become Jet's, and each item gets ID2 = ID and
		/// the default group of its kind. A missing table or file fails with its cause.
		/// </summary>
		[Fact]
		public void CalendarItemsImportedFromCsvGetID2AndDefaultGroup()
		{
			string strPath = Path.Combine(Path.GetTempPath(), "Calendar-" + Guid.NewGuid().ToString("N") + ".csv");
			string strReminder = "<Reminder AlertTime=\"03/04/2026 09:15:00\" TimeBeforeStart=\"00:15:00\" />";
			try
			{
				using (new TestDatabase())
				{
					SaveItem("Dentist, Dr. \"O'Hara\"", new DateTime(2026, 3, 4, 9, 30, 0), false, 4, strReminder);
					SaveItem("Holiday", new DateTime(2026, 7, 1), true, 0, null);
					SaveItem("Report", new DateTime(2026, 7, 2), false, 2, null);
					SetProperties properties = new SetProperties();
					// A table that is not there fails with its cause.
					properties.ExportTableName = "NoSuchTable";
					Assert.Contains("NoSuchTable", Assert.ThrowsAny<Exception>(() => new ClsMSACSV().GenerateCSVFile(properties, strPath)).Message);
					properties.ExportTableName = "CalendarAppointment";
					properties.ExportCSVasName = Path.GetFileName(strPath);
					Assert.Contains("3 rows created", new ClsMSACSV().GenerateCSVFile(properties, strPath));
				}
				using (new TestDatabase())
				{
					SaveItem("Already here", new DateTime(2026, 1, 1), false, 1, null);
					SetProperties properties = new SetProperties();
					properties.TableName = "CalendarAppointment";
					// A file that is not there fails with its name, and the same importer then reads the real one.
					ClsMSACSV csv = new ClsMSACSV();
					properties.FileInformation = new FileInfo(strPath + ".missing");
					Assert.Contains(properties.FileInformation.Name, Assert.ThrowsAny<Exception>(() => csv.ImportCSV(properties, false)).Message);
					properties.FileInformation = new FileInfo(strPath);
					Assert.Contains("3 rows created", csv.ImportCSV(properties, false));

					CalendarAppointment item = new CalendarAppointment();
					item.ConnectionString = ConnectionString.GetConnectionString();
					Assert.True(item.LoadAll());
					Assert.Equal(4, item.RowCount);
					item.Rewind();
					Assert.True(item.MoveNext());
					Assert.Equal("Dentist, Dr. \"O'Hara\"", item.Subject);
					Assert.Equal(strReminder, item.ReminderInfo);
					Assert.Equal(new DateTime(2026, 3, 4, 9, 30, 0), item.StartTime);
					Assert.False(item.AllDay);
					Assert.False(item.Deleted);
					Assert.Equal(item.ID, item.ID2);
					Assert.Equal(new int[] {4}, GroupsOfItem(item.ID));
					Assert.True(item.MoveNext());
					Assert.True(item.AllDay);
					Assert.Equal(item.ID, item.ID2);
					Assert.Equal(new int[] {3}, GroupsOfItem(item.ID));
					Assert.True(item.MoveNext());
					Assert.Equal(item.ID, item.ID2);
					Assert.Equal(new int[] {6}, GroupsOfItem(item.ID));
				}
			}
			finally
			{
				File.Delete(strPath);
			}
		}

		/// <summary>
		/// Calendar items exported to an XML file go into a fresh database through the calendar list's adapter,
		/// as the menu imports them, also after a file that could not be read: each gets ID2 = ID and one link,
		/// to the default group of its kind, and the shared dataset holds them afterwards.
		/// </summary>
		[Fact]
		public void CalendarItemsImportedFromXmlThroughTheCalendarList()
		{
			string strPath = Path.Combine(Path.GetTempPath(), "Calendar-" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				using (new TestDatabase())
				{
					SaveItem("Dentist", new DateTime(2026, 3, 4, 9, 30, 0), false, 4, null);
					SaveItem("Buy milk", new DateTime(2026, 3, 5), true, 1, null);
					SetProperties properties = new SetProperties();
					properties.ExportTableName = "CalendarAppointment";
					properties.ExportCSVasName = Path.GetFileName(strPath);
					Assert.True(new CslXML().GenerateXMLFile(properties, strPath));
				}
				using (new TestDatabase())
				{
					SaveItem("Already here", new DateTime(2026, 1, 1), false, 4, null);
					MainForm.FillCalendarData();
					using (CalendarModule calendar = new CalendarModule())
					{
						// A file that is no XML fails, and leaves the adapter as it was.
						File.WriteAllText(strPath + ".csv", "\"ID\"\r\n\"1\"\r\n");
						Assert.ThrowsAny<Exception>(() => new CslXML().ImportXMLFile(strPath + ".csv", calendar.ImportAdapter, "CalendarAppointment", false));
						Assert.True(new CslXML().ImportXMLFile(strPath, calendar.ImportAdapter, "CalendarAppointment", false));
						calendar.RefreshImportedData();
					}

					CalendarAppointment item = new CalendarAppointment();
					item.ConnectionString = ConnectionString.GetConnectionString();
					Assert.True(item.LoadAll());
					Assert.Equal(3, item.RowCount);
					item.Rewind();
					Assert.True(item.MoveNext());
					Assert.Equal("Dentist", item.Subject);
					Assert.Equal(new DateTime(2026, 3, 4, 9, 30, 0), item.StartTime);
					Assert.Equal(item.ID, item.ID2);
					Assert.Equal(new int[] {4}, GroupsOfItem(item.ID));
					Assert.Single(MainForm.dsCA.CalendarAppointment.Select("ID = " + item.ID));
					Assert.Single(MainForm.dsCA.AppointmentGroup.Select("CalendarAppointmentID = " + item.ID));
					Assert.True(item.MoveNext());
					Assert.Equal("Buy milk", item.Subject);
					Assert.True(item.AllDay);
					Assert.Equal(item.ID, item.ID2);
					Assert.Equal(new int[] {7}, GroupsOfItem(item.ID));
				}
			}
			finally
			{
				File.Delete(strPath);
				File.Delete(strPath + ".csv");
			}
		}

		private static void SaveItem(string strSubject, DateTime start, bool bAllDay, short nTypeOfData, string strReminder)
		{
			CalendarAppointment item = new CalendarAppointment();
			item.ConnectionString = ConnectionString.GetConnectionString();
			item.AddNew();
			item.Subject = strSubject;
			item.StartTime = start;
			item.EndTime = start.AddHours(1);
			item.AllDay = bAllDay;
			item.TypeOfData = nTypeOfData;
			item.ID2 = 99;
			if (strReminder != null)
			{
				item.ReminderInfo = strReminder;
			}
			item.Save();
		}

		private static void SaveContact(string strFirstName, string strLastName, byte[] picture)
		{
			SaveContact(strFirstName, strLastName, picture, false);
		}

		private static void SaveContact(string strFirstName, string strLastName, byte[] picture, bool bDeleted)
		{
			Contact contact = new Contact();
			contact.ConnectionString = ConnectionString.GetConnectionString();
			contact.AddNew();
			contact.FirstName = strFirstName;
			contact.LastName = strLastName;
			contact.Email1 = strFirstName.ToLower() + "@example.org";
			contact.DateCreate = new DateTime(2025, 12, 1, 8, 15, 0);
			contact.DateModify = new DateTime(2025, 12, 2);
			if (picture != null)
			{
				contact.Picture = picture;
			}
			contact.Deleted = bDeleted;
			contact.Save();
		}

		private static int[] GroupsOf(int nContactID)
		{
			ContactGroupRelation relation = new ContactGroupRelation();
			relation.ConnectionString = ConnectionString.GetConnectionString();
			relation.LoadByContactID(nContactID);
			relation.Rewind();
			int[] groups = new int[relation.RowCount];
			for (int i = 0; i < groups.Length; i++, relation.MoveNext())
			{
				groups[i] = relation.ContactGroupID;
			}
			return groups;
		}

		private static int[] GroupsOfItem(int nItemID)
		{
			AppointmentGroup link = new AppointmentGroup();
			link.ConnectionString = ConnectionString.GetConnectionString();
			link.LoadAll();
			link.Rewind();
			System.Collections.Generic.List<int> groups = new System.Collections.Generic.List<int>();
			for (bool hasRow = link.RowCount > 0; hasRow; hasRow = link.MoveNext())
			{
				if (link.CalendarAppointmentID == nItemID)
				{
					groups.Add(link.GroupID);
				}
			}
			return groups.ToArray();
		}
	}
}
