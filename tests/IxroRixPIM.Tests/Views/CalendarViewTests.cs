using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using DevExpress.XtraScheduler;
using IxroRix.PIM.Common;
using IxroRix.PIM.Main;
using IxroRix.PIM.ScheduleViewMods;
using IxroRix.Tests.Database;

namespace IxroRix.Tests.Views
{
	/// <summary>
	/// The day/work-week/week/month views pane as the main window joins it, on a fresh database: items are
	/// made through its context menu and edited and deleted through its Edit and Delete commands, with the
	/// editors they open filled in as a user would; the database is read back.
	/// </summary>
	public class CalendarViewTests : IDisposable
	{
		/// <summary>A Monday, ten o'clock.</summary>
		private static readonly DateTime START = new DateTime(2030, 3, 4, 10, 0, 0);
		private readonly TestDatabase m_database = new TestDatabase();
		private readonly Form m_window = new Form();
		private CalendarViewObj m_view;

		public CalendarViewTests()
		{
			OpenView();
		}

		public void Dispose()
		{
			m_window.Dispose();
			m_database.Dispose();
		}

		/// <summary>
		/// Items made in the views are stored with ID2 set to their ID, in the group of their kind, which they are
		/// linked to along with the groups checked in their editor: an appointment, with nothing checked, in
		/// Appointments alone, then an event in Events and Events by Date. The appointment, dragged to another time
		/// afterwards, stays in its own group alone, whatever the last editor checked.
		/// </summary>
		[Fact]
		public void NewAppointmentLandsWithID2AndDefaultGroup()
		{
			NewItem("CTAddNewEvent", delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Dentist";
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtLocation")).Text = "Clinic";
			});
			NewItem("CTNewEvent", delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Holiday";
				((CheckedListBox)Field(form, "clbGroup")).SetItemChecked(0, true);
			});

			string connection = ConnectionString.GetConnectionString();
			object idEvent = DBManipulate.ExecuteScalar("SELECT ID FROM CalendarAppointment WHERE Subject = 'Holiday' AND AllDay = true AND TypeOfData = 0 AND AVGroupID = 3", connection);
			Assert.NotNull(idEvent);
			Assert.Equal("3,5", Groups(idEvent));
			object id = DBManipulate.ExecuteScalar("SELECT ID FROM CalendarAppointment WHERE Subject = 'Dentist' AND Location = 'Clinic' AND TypeOfData = 4 AND AVGroupID = 4 AND Deleted = false", connection);
			Assert.NotNull(id);
			Assert.Equal(id, DBManipulate.ExecuteScalar("SELECT ID2 FROM CalendarAppointment WHERE ID = " + id, connection));
			Assert.Equal("4", Groups(id));

			// Dropped two hours later, as a drag moves it.
			foreach (Appointment apt in m_view.schedulerControl.Storage.Appointments.Items)
			{
				if (apt.Subject == "Dentist")
				{
					apt.Start = START.AddHours(2);
				}
			}
			Assert.Equal(START.AddHours(2), DBManipulate.ExecuteScalar("SELECT StartTime FROM CalendarAppointment WHERE ID = " + id, connection));
			Assert.Equal("4", Groups(id));
		}

		/// <summary>
		/// A group ticked alone in an appointment's editor is stored, and the appointment keeps its groups when it
		/// is dragged to another time afterwards.
		/// </summary>
		[Fact]
		public void AppointmentKeepsTheGroupsTickedInItsEditor()
		{
			NewItem("CTAddNewEvent", delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Team meeting";
			});
			Appointment apt = m_view.schedulerControl.Storage.Appointments[0];
			m_view.schedulerControl.ActiveView.SelectAppointment(apt);
			Answer(delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((CheckedListBox)Field(form, "clbGroup")).SetItemChecked(0, true);
			}, delegate { m_view.PerformEditItem(); });
			object id = DBManipulate.ExecuteScalar("SELECT ID FROM CalendarAppointment", ConnectionString.GetConnectionString());
			Assert.Equal("4,5", Groups(id));

			m_view.schedulerControl.Storage.Appointments[0].Start = START.AddHours(2);
			Assert.Equal(START.AddHours(2), DBManipulate.ExecuteScalar("SELECT StartTime FROM CalendarAppointment", ConnectionString.GetConnectionString()));
			Assert.Equal("4,5", Groups(id));
		}

		/// <summary>
		/// An event's editor refuses an end date before its start date, and stays open for a better one.
		/// </summary>
		[Fact]
		public void EventEditorRefusesAnEndBeforeTheStart()
		{
			string message = null;
			NewItem("CTNewEvent", delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Fair";
				((DevExpress.XtraEditors.DateEdit)Field(form, "dtEnd")).DateTime = START.Date.AddDays(-1);
				message = MessageBoxText(delegate { ((Button)Field(form, "btnOK")).PerformClick(); });
				Assert.Equal(0, DBManipulate.ExecuteScalar("SELECT Count(*) FROM CalendarAppointment", ConnectionString.GetConnectionString()));
				((DevExpress.XtraEditors.DateEdit)Field(form, "dtEnd")).DateTime = START.Date;
			});
			Assert.Equal("The end time must not be before the start time.", message);
			Assert.Equal(START.Date.AddDays(1), DBManipulate.ExecuteScalar("SELECT EndTime FROM CalendarAppointment WHERE Subject = 'Fair'", ConnectionString.GetConnectionString()));
		}

		/// <summary>
		/// Edit Item on the picked appointment stores what its editor changed, in the same row, and keeps its memo;
		/// Delete Item moves it to the recycle bin, and the views no longer show it.
		/// </summary>
		[Fact]
		public void EditIsSavedAndDeleteGoesToTheRecycleBin()
		{
			NewItem("CTAddNewEvent", delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Dentist";
			});
			string connection = ConnectionString.GetConnectionString();
			DBManipulate.ExecuteQuery("UPDATE CalendarAppointment SET [Memo] = 'Bring the card'", connection);
			OpenView();
			Appointment apt = m_view.schedulerControl.Storage.Appointments[0];
			m_view.schedulerControl.ActiveView.SelectAppointment(apt);
			Answer(delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Dentist, moved";
				((DevExpress.XtraEditors.TimeEdit)Field(form, "tmStart")).Time = START.AddHours(4);
				((DevExpress.XtraEditors.TimeEdit)Field(form, "tmEnd")).Time = START.AddHours(5);
			}, delegate { m_view.PerformEditItem(); });

			Assert.Equal(1, DBManipulate.ExecuteScalar("SELECT Count(*) FROM CalendarAppointment", connection));
			Assert.Equal("Dentist, moved", DBManipulate.ExecuteScalar("SELECT Subject FROM CalendarAppointment", connection));
			Assert.Equal("Bring the card", DBManipulate.ExecuteScalar("SELECT [Memo] FROM CalendarAppointment", connection));
			Assert.Equal(START.AddHours(4), DBManipulate.ExecuteScalar("SELECT StartTime FROM CalendarAppointment", connection));
			Assert.Equal("4", Groups(DBManipulate.ExecuteScalar("SELECT ID FROM CalendarAppointment", connection)));

			m_view.schedulerControl.ActiveView.SelectAppointment(m_view.schedulerControl.Storage.Appointments[0]);
			m_view.PerformDelItem();
			Assert.Equal(true, DBManipulate.ExecuteScalar("SELECT Deleted FROM CalendarAppointment", connection));
			Assert.Equal(0, m_view.schedulerControl.Storage.Appointments.Count);
		}

		/// <summary>
		/// An appointment given a weekly recurrence in its editor is stored as a series, and the week view of a
		/// later week shows its occurrence on the same day and time; that occurrence, renamed and moved in its
		/// editor, shows at its new time at once, as the database holds it.
		/// </summary>
		[Fact]
		public void WeeklyAppointmentShowsItsOccurrencesInTheWeekView()
		{
			RecurrenceInfo recurrence = new RecurrenceInfo();
			recurrence.Type = RecurrenceType.Weekly;
			recurrence.WeekDays = WeekDays.Monday;
			recurrence.Range = RecurrenceRange.NoEndDate;
			recurrence.Start = START;
			NewItem("CTAddNewEvent", delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Team meeting";
				form.RecurrenceInfo = recurrence.ToXml().Replace("\"", "'");
			});

			// The views of the next start show what the database holds.
			OpenView();
			m_view.schedulerControl.Start = START.AddDays(14);
			m_view.schedulerControl.ActiveViewType = SchedulerViewType.Week;
			m_view.ConfigScheduleViewMod(MainForm.TypeOfModule.WEEK);
			AppointmentBaseCollection shown = m_view.schedulerControl.ActiveView.GetVisibleAppointments();
			Assert.Equal(1, shown.Count);
			Assert.Equal("Team meeting", shown[0].Subject);
			Assert.Equal(START.AddDays(14), shown[0].Start);
			Assert.True(shown[0].IsRecurring);

			m_view.schedulerControl.ActiveView.SelectAppointment(shown[0]);
			Answer(delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Team meeting, later";
				((DevExpress.XtraEditors.TimeEdit)Field(form, "tmStart")).Time = START.AddDays(14).AddHours(4);
				((DevExpress.XtraEditors.TimeEdit)Field(form, "tmEnd")).Time = START.AddDays(14).AddHours(5);
			}, delegate { m_view.PerformEditItem(); });
			Assert.Equal(START.AddDays(14).AddHours(4), DBManipulate.ExecuteScalar("SELECT StartTime FROM CalendarAppointment WHERE Subject = 'Team meeting, later'", ConnectionString.GetConnectionString()));
			shown = m_view.schedulerControl.ActiveView.GetVisibleAppointments();
			Assert.Equal(1, shown.Count);
			Assert.Equal("Team meeting, later", shown[0].Subject);
			Assert.Equal(START.AddDays(14).AddHours(4), shown[0].Start);
		}

		/// <summary>
		/// An event's bar, beside its icon, has room for all its text, in the day and week views.
		/// </summary>
		[Fact]
		public void AnEventBarShowsItsWholeText()
		{
			NewItem("CTNewEvent", delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Christmas market";
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtLocation")).Text = "Town square";
			});
			foreach (SchedulerViewType type in new SchedulerViewType[] { SchedulerViewType.Day, SchedulerViewType.Week })
			{
				m_view.schedulerControl.ActiveViewType = type;
				m_view.schedulerControl.Start = START.Date;
				Application.DoEvents();
				DevExpress.XtraScheduler.Drawing.AppointmentViewInfo bar = m_view.schedulerControl.ActiveView.ViewInfo.AptViewInfoCollection[0];
				Assert.Equal("Event: Christmas market - [Town square]", bar.DisplayText);
				using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1))
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					Assert.True(bar.TextRect.Width >= graphics.MeasureString(bar.DisplayText, bar.Appearance.Font, 2000, bar.Appearance.TextOptions.GetStringFormat()).Width);
				}
			}
		}

		/// <summary>
		/// A note is stored for the day its editor shows, stepped on by one, as an all-day item in the Notes group.
		/// </summary>
		[Fact]
		public void NoteIsSavedForItsDay()
		{
			NewItem("CTNewNote", delegate(IxroRix.PIM.Common.NotesForm.NoteForm form)
			{
				((TextBox)Field(form, "txtNote")).Text = "Buy flowers";
				((Button)Field(form, "btnNext")).PerformClick();
			});

			string connection = ConnectionString.GetConnectionString();
			object id = DBManipulate.ExecuteScalar("SELECT ID FROM CalendarAppointment WHERE Subject = 'Buy flowers' AND TypeOfData = 1 AND AllDay = true AND AVGroupID = 7", connection);
			Assert.NotNull(id);
			Assert.Equal(START.Date.AddDays(1), DBManipulate.ExecuteScalar("SELECT StartTime FROM CalendarAppointment WHERE ID = " + id, connection));
			Assert.Equal("7", Groups(id));
		}

		/// <summary>
		/// A task keeps the status and priority picked in its editor: they are stored, and its editor shows them
		/// again when the task is opened from the views of the next start.
		/// </summary>
		[Fact]
		public void TaskKeepsItsPriorityAndStatus()
		{
			NewItem("CTNewTask", delegate(IxroRix.PIM.Common.TaskForm.TaskForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Write report";
				((DevExpress.XtraEditors.ComboBoxEdit)Field(form, "cbStatus")).SelectedIndex = 2;
				((DevExpress.XtraEditors.ComboBoxEdit)Field(form, "cbPriority")).SelectedIndex = 2;
			});

			string connection = ConnectionString.GetConnectionString();
			Assert.Equal(1, DBManipulate.ExecuteScalar("SELECT Count(*) FROM CalendarAppointment WHERE Subject = 'Write report' AND TypeOfData = 2 AND AVGroupID = 6", connection));
			Assert.Equal((short)2, DBManipulate.ExecuteScalar("SELECT TaskStatus FROM CalendarAppointment", connection));
			short priority = (short)DBManipulate.ExecuteScalar("SELECT Priority FROM CalendarAppointment", connection);
			Assert.Equal("High", DBManipulate.ExecuteScalar("SELECT TaskPriorityName FROM TaskPriority WHERE TaskPriorityID = " + priority, connection));

			OpenView();
			m_view.schedulerControl.ActiveView.SelectAppointment(m_view.schedulerControl.Storage.Appointments[0]);
			string status = null, priorityName = null;
			Answer(delegate(IxroRix.PIM.Common.TaskForm.TaskForm form)
			{
				status = ((DevExpress.XtraEditors.ComboBoxEdit)Field(form, "cbStatus")).SelectedItem.ToString();
				priorityName = ((DevExpress.XtraEditors.ComboBoxEdit)Field(form, "cbPriority")).SelectedItem.ToString();
			}, delegate { m_view.PerformEditItem(); });
			Assert.Equal("Waiting on someone else", status);
			Assert.Equal("High", priorityName);
		}

		/// <summary>
		/// An appointment whose reminder is due, made in the calendar list pane's editor, shows in one Reminders window
		/// when the storages check their reminders (every fifteen seconds), though the list's storage keeps what its
		/// editor stored.
		/// </summary>
		[Fact]
		public void ADueReminderShowsOnce()
		{
			IxroRix.PIM.Calendar.Calendar list = new IxroRix.PIM.Calendar.Calendar();
			m_window.Controls.Add(list);
			list.CurrentSelectedNode = 4;
			list.RefreshData();
			Answer(delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Call Bob";
				((DevExpress.XtraEditors.CheckEdit)Field(form, "chkReminder")).Checked = true;
			}, delegate { list.AddNewAppointmentForm(); });

			System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
			while (watch.Elapsed.TotalSeconds < 16)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			ArrayList shown = new ArrayList();
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				if (form is DevExpress.XtraScheduler.Forms.RemindersForm)
				{
					shown.Add(form);
				}
			}
			foreach (Form form in shown)
			{
				form.Close();
			}
			list.Dispose();
			Assert.Equal(1, shown.Count);
		}

		/// <summary>
		/// The shared dataset filled as the main window fills it, and the pane on it in a window, in the day view
		/// of START.
		/// </summary>
		private void OpenView()
		{
			MainForm.FillCalendarData();
			m_window.Controls.Clear();
			m_view = new CalendarViewObj();
			m_view.Dock = DockStyle.Fill;
			m_window.Size = new System.Drawing.Size(900, 700);
			m_window.Controls.Add(m_view);
			m_window.Show();
			m_view.schedulerControl.ActiveViewType = SchedulerViewType.Day;
			m_view.ConfigScheduleViewMod(MainForm.TypeOfModule.DAY);
			m_view.schedulerControl.Start = START.Date;
			m_view.schedulerControl.ActiveView.SetSelection(new TimeInterval(START, TimeSpan.FromMinutes(30)), Resource.Empty);
		}

		/// <summary>
		/// Picks an item of the views' context menu, on the selected half hour, and fills in the editor it opens.
		/// </summary>
		private void NewItem<T>(string menuItem, Action<T> fill) where T : Form
		{
			Answer(fill, delegate
			{
				typeof(TD.SandBar.MenuButtonItem).GetMethod("OnActivate", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(Field(m_view, menuItem), new object[] { EventArgs.Empty });
			});
		}

		/// <summary>
		/// Runs step, which opens an editor T as a dialog; fill then fills it in and its OK button is pressed. An
		/// editor that fill fails on, or that stays open, is closed, so that the test fails instead of waiting.
		/// </summary>
		internal static void Answer<T>(Action<T> fill, Action step) where T : Form
		{
			Exception failure = null;
			bool answered = false;
			int ticks = 0;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					T editor = form as T;
					if (!answered && editor != null && editor.Visible)
					{
						answered = true;
						try
						{
							fill(editor);
							((Button)Field(editor, "btnOK")).PerformClick();
						}
						catch (Exception e)
						{
							failure = e;
							editor.Close();
						}
						return;
					}
				}
				if (++ticks > 100)
				{
					foreach (Form form in new ArrayList(Application.OpenForms))
					{
						if (form.Modal)
						{
							form.Close();
						}
					}
				}
			};
			timer.Start();
			try
			{
				step();
			}
			finally
			{
				timer.Dispose();
			}
			if (failure != null)
			{
				throw new Exception("Filling in the editor failed", failure);
			}
			Assert.True(answered, "The editor did not open");
		}

		/// <summary>
		/// Runs step, answering OK to the message box that it shows, and returns the box's text, or null.
		/// </summary>
		private static string MessageBoxText(Action step)
		{
			string text = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (text == null && form.GetType().Name == "MessageBoxForm" && form.Visible)
					{
						text = (string)Field(form, "msgbox_text");
						form.DialogResult = DialogResult.OK;
					}
				}
			};
			timer.Start();
			try
			{
				step();
			}
			finally
			{
				timer.Dispose();
			}
			return text;
		}

		/// <summary>
		/// The groups that the item is linked to, as a comma list in order.
		/// </summary>
		private static string Groups(object id)
		{
			string groups = String.Empty;
			string connection = ConnectionString.GetConnectionString();
			for (int group = 1; group <= 16; group++)
			{
				object count = DBManipulate.ExecuteScalar("SELECT Count(*) FROM AppointmentGroup WHERE CalendarAppointmentID = " + id + " AND GroupID = " + group, connection);
				for (int i = 0; i < Convert.ToInt32(count); i++)
				{
					groups = (groups.Length == 0) ? group.ToString() : groups + "," + group;
				}
			}
			return groups;
		}

		private static object Field(object obj, string name)
		{
			return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
		}
	}
}
