using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.Common;
using IxroRix.PIM.Common.DBRepair;
using IxroRix.PIM.Main;
using IxroRix.PIM.ScheduleViewMods;
using DevExpress.XtraScheduler;
using IxroRix.Tests.Database;

namespace IxroRix.Tests.Maintenance
{
	/// <summary>
	/// The Tools menu's dialogs, opened from the main window and used through their own buttons, on a fresh
	/// database. The confirmation and report message boxes are answered Yes/OK.
	/// </summary>
	public class MaintenanceTests
	{
		/// <summary>
		/// With every box checked and the ages 2 months (done tasks), 3 months (appointments and events) and 1 year
		/// (notes), OK removes the old done tasks, the old single appointments and events, the old notes, the
		/// calendar and contact recycle bins and their group links, and keeps everything else. The ages are
		/// remembered, and the file is compacted.
		/// </summary>
		[Fact]
		public void ClearUpRemovesWhatEachRuleNamesAndKeepsTheRest()
		{
			using (TestDatabase database = new TestDatabase())
			{
				DateTime now = DateTime.Now;
				int[] removed = {
					AddItem(2, true, now.AddMonths(-3), null, false),
					AddItem(4, false, now.AddMonths(-4), null, false),
					AddItem(0, true, now.AddMonths(-4), "", false),
					AddItem(1, false, now.AddYears(-2), null, false),
					AddItem(4, false, now.AddDays(10), null, true)};
				int[] kept = {
					AddItem(2, false, now.AddMonths(-3), null, false),
					AddItem(2, true, now.AddMonths(-1), null, false),
					AddItem(4, false, now.AddMonths(-2), null, false),
					AddItem(0, true, now.AddMonths(-4), "<RecurrenceInfo Type=\"1\" />", false),
					AddItem(1, false, now.AddMonths(-6), null, false)};
				int binnedContact = AddContact(true);
				int contact = AddContact(false);
				InsertPadding();
				long length = new FileInfo(database.FilePath).Length;

				using (MainForm mainForm = StartMainWindow())
				{
					OpenAndUse(mainForm, "menuToolsClearUpData", typeof(ClearUpDataDlg), delegate(Form dialog)
					{
						foreach (string name in new string[] {"chkEmptyRecycleBin", "chkRemoveDoneTask", "chkRemoveAppt", "chkRemoveNotes"})
						{
							((DevExpress.XtraEditors.CheckEdit)Field(dialog, name)).Checked = true;
						}
						((DevExpress.XtraEditors.SpinEdit)Field(dialog, "spinEditDoneTask")).Value = 2;
						((DevExpress.XtraEditors.SpinEdit)Field(dialog, "spinEditApptEvents")).Value = 3;
						((DevExpress.XtraEditors.SpinEdit)Field(dialog, "spinEditNote")).Value = 1;
						((IButtonControl)Field(dialog, "btnOK")).PerformClick();
					});
				}

				foreach (int id in removed)
				{
					Assert.False(Appointment().LoadByPrimaryKey(id), "item " + id + " should be gone");
					Assert.Null(MainForm.dsCA.CalendarAppointment.Rows.Find(id));
				}
				foreach (int id in kept)
				{
					Assert.True(Appointment().LoadByPrimaryKey(id), "item " + id + " should stay");
					Assert.NotNull(MainForm.dsCA.CalendarAppointment.Rows.Find(id));
				}
				string connection = ConnectionString.GetConnectionString();
				Assert.Equal(kept.Length, DBManipulate.ExecuteScalar("SELECT COUNT(*) FROM AppointmentGroup", connection));
				Assert.False(Contact().LoadByPrimaryKey(binnedContact));
				Assert.True(Contact().LoadByPrimaryKey(contact));
				Assert.Equal(1, DBManipulate.ExecuteScalar("SELECT COUNT(*) FROM ContactGroupRelation", connection));

				Registry registry = new Registry();
				Assert.Equal(2, registry.GetValue(Registry.CLEAR_UP_DATA, Registry.REMOVE_DONE_TASK_OLDER_MONTHS));
				Assert.Equal(3, registry.GetValue(Registry.CLEAR_UP_DATA, Registry.REMOVE_APPT_EVENT_OLDER_MONTHS));
				Assert.Equal(1, registry.GetValue(Registry.CLEAR_UP_DATA, Registry.REMOVE_NOTE_OLDER_YEARS));
				Assert.True(new FileInfo(database.FilePath).Length < length);
			}
		}

		/// <summary>
		/// Repair/Compact compacts the database that General\Path2DB names; its rows stay readable, and the dialog can be
		/// closed after.
		/// </summary>
		[Fact]
		public void RepairCompactKeepsTheDataReadable()
		{
			using (TestDatabase database = new TestDatabase())
			{
				int contact = AddContact(false);
				InsertPadding();
				long length = new FileInfo(database.FilePath).Length;
				bool closable = false;

				using (MainForm mainForm = StartMainWindow())
				{
					OpenAndUse(mainForm, "menuToolsDBMaintenance", typeof(DBMaintenanceForm), delegate(Form dialog)
					{
						((IButtonControl)Field(dialog, "btnRepairCompact")).PerformClick();
						closable = ((Control)Field(dialog, "btnCancel")).Enabled;
						dialog.Close();
					});
				}

				Assert.True(new FileInfo(database.FilePath).Length < length);
				Assert.True(closable);
				IxroRix.PIM.DataAccessLayer.Contact loaded = Contact();
				Assert.True(loaded.LoadByPrimaryKey(contact));
				Assert.Equal("Ann", loaded.FirstName);
			}
		}

		/// <summary>
		/// OK keeps the database file that the user names and the options, and the program goes on with them: the
		/// day view on show takes the new day count. A file that does not exist is refused, and then nothing is
		/// saved.
		/// </summary>
		[Fact]
		public void OptionsAreTakenByTheProgram()
		{
			using (TestDatabase database = new TestDatabase())
			{
				string other = database.FilePath + ".other.mdb";
				File.Copy(database.FilePath, other);
				new Registry().RemoveEntry(Registry.SCHEDULER, Registry.DAY_VIEW_DAYS_COUNT);
				try
				{
					using (MainForm mainForm = StartMainWindow())
					{
						((TreeView)Field(mainForm, "tvNavigator")).SelectedNode = ((TreeNode)Field(mainForm, "m_nodeScheduleViews")).Nodes[0];
						DayView dayView = ((CalendarViewObj)Field(mainForm, "m_calendarViewObj")).PrintingSchedulerControl.DayView;
						foreach (string path in new string[] {other + ".missing", other})
						{
							OpenAndUse(mainForm, "menuToolsOption", typeof(OptionForm), delegate(Form dialog)
							{
								((DevExpress.XtraEditors.TextEdit)Field(dialog, "txtPathDB")).Text = path;
								((DevExpress.XtraEditors.SpinEdit)Field(dialog, "spinDaysCount")).Value = 3;
								((IButtonControl)Field(dialog, "btnOK")).PerformClick();
							});
							Assert.Equal(path == other ? 3 : 1, dayView.DayCount);
						}
					}
					Assert.Equal(other, new Registry().GetValue(Registry.GENERAL, Registry.PATH_DB));
					Assert.Contains(other, ConnectionString.GetConnectionString());
				}
				finally
				{
					new Registry().RemoveEntry(Registry.SCHEDULER, Registry.DAY_VIEW_DAYS_COUNT);
					File.Delete(other);
				}
			}
		}

		/// <summary>
		/// The contacts pane on show lists the contacts of the database that the options name, each time they
		/// name another one.
		/// </summary>
		[Fact]
		public void ContactsPaneFollowsTheDatabaseOfTheOptions()
		{
			using (TestDatabase database = new TestDatabase())
			{
				AddContact(false);
				string other = database.FilePath + ".other.mdb";
				File.Copy(database.FilePath, other);
				AddContact(false);
				try
				{
					using (MainForm mainForm = StartMainWindow())
					{
						((TreeView)Field(mainForm, "tvNavigator")).SelectedNode = (TreeNode)Field(mainForm, "m_nodeContacts");
						IxroRix.PIM.Address.Contact pane = (IxroRix.PIM.Address.Contact)Field(mainForm, "m_contact");
						foreach (string path in new string[] {other, database.FilePath})
						{
							OpenAndUse(mainForm, "menuToolsOption", typeof(OptionForm), delegate(Form dialog)
							{
								((DevExpress.XtraEditors.TextEdit)Field(dialog, "txtPathDB")).Text = path;
								((IButtonControl)Field(dialog, "btnOK")).PerformClick();
							});
							Assert.Equal(path == other ? 1 : 2, pane.DataGridRowsCount);
						}
					}
				}
				finally
				{
					File.Delete(other);
				}
			}
		}

		#region Helpers
		private delegate void FormAction(Form form);

		private static MainForm StartMainWindow()
		{
			MainForm mainForm = new MainForm(new IxroRixApplication());
			mainForm.Show();
			return mainForm;
		}

		/// <summary>
		/// Opens the dialog from the main window's Tools menu; once it is on screen, uses it, and answers every
		/// message box with Yes or OK.
		/// </summary>
		private static void OpenAndUse(MainForm mainForm, string menuItem, Type dialogType, FormAction use)
		{
			bool used = false;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (form.GetType() == dialogType && form.Visible && !used)
					{
						// Used after this tick returns, so that the timer goes on answering the message boxes.
						used = true;
						form.BeginInvoke(use, form);
					}
					else if (form.GetType().Name == "MessageBoxForm" && form.Visible)
					{
						foreach (Control control in form.Controls)
						{
							if (control is Button && (control.Text == "Yes" || control.Text == "OK"))
							{
								((Button)control).PerformClick();
							}
						}
					}
				}
			};
			// Compaction writes its copy to Data\temdb.mdb under the program's folder, which for a test is the runner's.
			string folder = Path.Combine(Application.StartupPath, "Data");
			bool made = !Directory.Exists(folder);
			Directory.CreateDirectory(folder);
			timer.Start();
			try
			{
				((MenuItem)Field(mainForm, menuItem)).PerformClick();
			}
			finally
			{
				timer.Stop();
				if (made)
				{
					Directory.Delete(folder, true);
				}
			}
			Assert.True(used);
		}

		/// <summary>
		/// A large row, deleted again, leaves free pages that compaction gives back.
		/// </summary>
		private static void InsertPadding()
		{
			IxroRix.PIM.DataAccessLayer.CalendarAppointment padding = Appointment();
			padding.AddNew();
			padding.Subject = new string('x', 500000);
			padding.Save();
			padding.DeleteCurrentRow();
			padding.Save();
		}

		/// <summary>
		/// Adds a calendar item that ends at the given time, with its link to the item kind's default folder.
		/// For a task, allDay marks it done.
		/// </summary>
		private static int AddItem(short typeOfData, bool allDay, DateTime end, string recurrenceInfo, bool deleted)
		{
			IxroRix.PIM.DataAccessLayer.CalendarAppointment item = Appointment();
			item.AddNew();
			item.Subject = "Item";
			item.TypeOfData = typeOfData;
			item.AllDay = allDay;
			item.DoneTask = typeOfData == 2 && allDay;
			item.StartTime = end.AddHours(-1);
			item.EndTime = end;
			if (recurrenceInfo != null)
			{
				item.RecurrenceInfo = recurrenceInfo;
			}
			item.Deleted = deleted;
			item.Save();

			IxroRix.PIM.DataAccessLayer.AppointmentGroup link = new IxroRix.PIM.DataAccessLayer.AppointmentGroup();
			link.ConnectionString = ConnectionString.GetConnectionString();
			link.AddNew();
			link.GroupID = typeOfData == 2 ? 6 : typeOfData == 1 ? 7 : typeOfData == 0 ? 3 : 4;
			link.CalendarAppointmentID = item.ID;
			link.Save();
			return item.ID;
		}

		/// <summary>
		/// Adds a contact in the master group, as the editor saves it; a deleted one lies in the recycle bin.
		/// </summary>
		private static int AddContact(bool deleted)
		{
			IxroRix.PIM.DataAccessLayer.Contact contact = Contact();
			contact.AddNew();
			contact.FirstName = "Ann";
			contact.DateCreate = DateTime.Now;
			contact.DateModify = DateTime.Now;
			contact.Deleted = deleted;
			contact.Save();

			IxroRix.PIM.DataAccessLayer.ContactGroupRelation relation = new IxroRix.PIM.DataAccessLayer.ContactGroupRelation();
			relation.ConnectionString = ConnectionString.GetConnectionString();
			relation.AddNew();
			relation.ContactGroupID = 1;
			relation.ContactID = contact.ContactID;
			relation.Save();
			return contact.ContactID;
		}

		private static IxroRix.PIM.DataAccessLayer.CalendarAppointment Appointment()
		{
			IxroRix.PIM.DataAccessLayer.CalendarAppointment appointment = new IxroRix.PIM.DataAccessLayer.CalendarAppointment();
			appointment.ConnectionString = ConnectionString.GetConnectionString();
			return appointment;
		}

		private static IxroRix.PIM.DataAccessLayer.Contact Contact()
		{
			IxroRix.PIM.DataAccessLayer.Contact contact = new IxroRix.PIM.DataAccessLayer.Contact();
			contact.ConnectionString = ConnectionString.GetConnectionString();
			return contact;
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
		#endregion
	}
}
