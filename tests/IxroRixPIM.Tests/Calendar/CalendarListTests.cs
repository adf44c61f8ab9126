using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.Common;
using IxroRix.PIM.DataAccessLayer;
using IxroRix.PIM.Main;
using IxroRix.Tests.Database;
using CalendarModule = IxroRix.PIM.Calendar.Calendar;

namespace IxroRix.Tests.Calendar
{
	/// <summary>
	/// The calendar list as the main window shows it, on a fresh database that holds items of each kind:
	/// picking a node of the calendar tree lists its items, and the Edit menu moves items to the recycle
	/// bin and back, empties the bin and marks tasks done.
	/// </summary>
	public class CalendarListTests : IDisposable
	{
		private readonly TestDatabase m_database = new TestDatabase();
		private readonly object m_todoList = new Registry().GetValue(Registry.GENERAL, Registry.SHOW_TODO_LIST);
		private readonly object m_noteLastDays = new Registry().GetValue(Registry.CALENDAR, Registry.NOTE_LAST_DAYS);
		private MainForm m_mainForm;

		public CalendarListTests()
		{
			new Registry().SetValue(Registry.GENERAL, Registry.SHOW_TODO_LIST, false);
			new Registry().SetValue(Registry.CALENDAR, Registry.NOTE_LAST_DAYS, "7");
			DateTime today = DateTime.Today;
			AddItem("Dentist", 4, today.AddDays(1).AddHours(9), today.AddDays(1).AddHours(10), false, false, false, 4);
			AddItem("Old meeting", 4, today.AddDays(-3).AddHours(9), today.AddDays(-3).AddHours(10), false, false, false, 4);
			AddItem("Birthday", 0, today.AddDays(2), today.AddDays(3), true, false, false, 3);
			AddItem("Summer fair", 0, new DateTime(2024, 7, 10), new DateTime(2024, 7, 11), true, false, false, 3);
			AddItem("Winter fair", 0, new DateTime(2024, 12, 10), new DateTime(2024, 12, 11), true, false, false, 3);
			AddItem("Write report", 2, today, today.AddDays(5), false, false, false, 15);
			AddItem("Filed taxes", 2, today.AddDays(-10), today.AddDays(-2), false, false, true, 14);
			AddItem("Buy milk", 1, today, today, true, false, false, 7);
			AddItem("Old note", 1, today.AddDays(-30), today.AddDays(-30), true, false, false, 7);
			AddItem("Cancelled lunch", 4, today.AddDays(2).AddHours(12), today.AddDays(2).AddHours(13), false, true, false, 4);
			AddItem("Dropped chore", 2, today, today.AddDays(1), false, true, false, 15);
		}

		public void Dispose()
		{
			if (m_mainForm != null)
			{
				m_mainForm.Close();
				m_mainForm.Dispose();
			}
			new Registry().SetValue(Registry.GENERAL, Registry.SHOW_TODO_LIST, m_todoList);
			new Registry().SetValue(Registry.CALENDAR, Registry.NOTE_LAST_DAYS, m_noteLastDays);
			m_database.Dispose();
		}

		/// <summary>
		/// Each kind of node lists its own items: the list's query (with DateDiff, Now, Month and Year) runs on
		/// the database, and the node's filter picks the rows.
		/// </summary>
		[Fact]
		public void EachNodeListsItsItems()
		{
			StartMainWindow();
			Assert.Equal(new string[] { "Birthday", "Buy milk", "Dentist", "Filed taxes", "Old meeting", "Old note", "Summer fair", "Winter fair", "Write report" },
				Pick("Calendar"));
			Assert.Equal(new string[] { "Birthday", "Dentist", "Write report" }, Pick("Calendar", "Upcoming"));
			Assert.Equal(new string[] { "Birthday", "Summer fair", "Winter fair" }, Pick("Calendar", "Events"));
			Assert.Equal(new string[] { "Dentist", "Old meeting" }, Pick("Calendar", "Appointments"));
			Assert.Equal(new string[] { "Summer fair", "Winter fair" }, Pick("Calendar", "Events", "Events by Date", "2024"));
			Assert.Equal(new string[] { "Winter fair" }, Pick("Calendar", "Events", "Events by Date", "2024",
				System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(12)));
			Assert.Equal(new string[] { "Write report" }, Pick("Calendar", "Tasks"));
			Assert.Equal(new string[] { "Filed taxes" }, Pick("Calendar", "Tasks", "Done"));
			Assert.Equal(new string[] { "Write report" }, Pick("Calendar", "Tasks", "Undone"));
			Assert.Equal(new string[] { "Buy milk" }, Pick("Calendar", "Notes"));
			Assert.Equal(new string[] { "Cancelled lunch", "Dropped chore" }, Pick("Calendar", "Recycle Bin"));
			Assert.Equal(new string[] { "Dropped chore" }, Pick("Calendar", "Recycle Bin", "Tasks"));

			// The task list reads the days left of each task from DateDiff; the side panel sums up the task.
			Pick("Calendar", "Tasks");
			Assert.Equal(5L, Convert.ToInt64(GridRow(0)["DDiff"]));
			Assert.Contains("Priority: High", (string)Field(Pane, "m_strSummary"));
			Assert.Contains("Status: In Progress", (string)Field(Pane, "m_strSummary"));
		}

		/// <summary>
		/// Upcoming picks the items from today on also where dates are written day first.
		/// </summary>
		[Fact]
		public void UpcomingHoldsWhereTheDayComesFirst()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
			try
			{
				StartMainWindow();
				Assert.Equal(new string[] { "Birthday", "Dentist", "Write report" }, Pick("Calendar", "Upcoming"));
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		/// <summary>
		/// Delete moves the selected item to the recycle bin; in the bin, Restore brings it back and Empty
		/// Recycle Bin removes the items in the bin and their group links for good.
		/// </summary>
		[Fact]
		public void DeleteRestoreAndEmptyTheRecycleBin()
		{
			StartMainWindow();
			Pick("Calendar", "Appointments");
			SelectRow("Dentist");
			Answer(DialogResult.Yes, "menuDeleteItem");
			Assert.Equal(new string[] { "Old meeting" }, GridSubjects());
			Assert.True(IsDeleted("Dentist"));

			Assert.Equal(new string[] { "Cancelled lunch", "Dentist", "Dropped chore" }, Pick("Calendar", "Recycle Bin"));
			SelectRow("Dentist");
			Answer(DialogResult.OK, "menuRestoreItem");
			Assert.False(IsDeleted("Dentist"));
			Assert.Equal(new string[] { "Dentist", "Old meeting" }, Pick("Calendar", "Appointments"));

			Answer(DialogResult.Yes, "menuEmptyRecycleBin");
			Assert.Equal(new string[0], GridSubjects());
			Assert.Equal(0, Convert.ToInt32(DBManipulate.ExecuteScalar("SELECT Count(*) FROM CalendarAppointment WHERE Deleted = true", ConnectionString.GetConnectionString())));
			Assert.Equal(0, Convert.ToInt32(DBManipulate.ExecuteScalar("SELECT Count(*) FROM AppointmentGroup WHERE CalendarAppointmentID NOT IN (SELECT ID FROM CalendarAppointment)", ConnectionString.GetConnectionString())));
			Assert.False(IsDeleted("Dentist"));
		}

		/// <summary>
		/// Deleting in the recycle bin removes the selected item for good and leaves the others listed there.
		/// </summary>
		[Fact]
		public void DeleteInTheRecycleBinRemovesOnlyTheSelectedItem()
		{
			StartMainWindow();
			Pick("Calendar", "Recycle Bin");
			SelectRow("Cancelled lunch");
			Answer(DialogResult.Yes, "menuDeleteItem");
			Assert.Equal(new string[] { "Dropped chore" }, GridSubjects());
			Assert.Null(Scalar("SELECT ID FROM CalendarAppointment WHERE Subject = 'Cancelled lunch'"));
			Assert.Equal(new string[] { "Dropped chore" }, Pick("Calendar", "Recycle Bin"));
		}

		/// <summary>
		/// After the last row is deleted, a click on another row picks it: Delete acts on the clicked item.
		/// </summary>
		[Fact]
		public void DeleteAfterDeletingTheLastRowActsOnTheClickedRow()
		{
			StartMainWindow();
			Pick("Calendar");
			int last = GridView().Count - 1;
			string lastSubject = GridRow(last)["Subject"].ToString();
			string firstSubject = GridRow(0)["Subject"].ToString();
			ClickCell(Grid, last);
			Answer(DialogResult.Yes, "menuDeleteItem");
			ClickCell(Grid, 0);
			Answer(DialogResult.Yes, "menuDeleteItem");
			Assert.True(IsDeleted(lastSubject));
			Assert.True(IsDeleted(firstSubject));
			Assert.Equal(last - 1, GridView().Count);
		}

		/// <summary>
		/// A task edited from the calendar's list of all items keeps its changes in the database, in its row and in
		/// the side panel: its form applies them with the list's scheduler control, which has no storage, and the
		/// row is refreshed through the columns that the list shows.
		/// </summary>
		[Fact]
		public void EditTaskFromTheCalendarKeepsTheChange()
		{
			StartMainWindow();
			Pick("Calendar");
			int row = RowOf("Write report");
			ClickCell(Grid, row);
			IxroRix.Tests.Views.CalendarViewTests.Answer(delegate(IxroRix.PIM.Common.TaskForm.TaskForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Write the report";
				((DevExpress.XtraEditors.ComboBoxEdit)Field(form, "cbPriority")).SelectedIndex = 1;
			}, delegate { Click("menuEditItem"); });
			Assert.NotNull(Scalar("SELECT ID FROM CalendarAppointment WHERE Subject = 'Write the report' AND Priority = 1"));
			Assert.Equal("Write the report", GridRow(row)["Subject"]);
			Assert.Contains("Priority: Low", (string)Field(Pane, "m_strSummary"));
		}

		/// <summary>
		/// After a new appointment and a switch to another node, which reads the items again, a click on a row
		/// picks it: Delete acts on the clicked item.
		/// </summary>
		[Fact]
		public void DeleteAfterANewItemActsOnTheClickedRow()
		{
			StartMainWindow();
			Pick("Calendar", "Appointments");
			IxroRix.Tests.Views.CalendarViewTests.Answer(delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text = "Gym";
			}, delegate { Click("menuNewAppointment"); });
			Pick("Calendar");
			string firstSubject = GridRow(0)["Subject"].ToString();
			string subject = GridRow(2)["Subject"].ToString();
			ClickCell(Grid, 2);
			Answer(DialogResult.Yes, "menuDeleteItem");
			Assert.True(IsDeleted(subject));
			Assert.False(IsDeleted(firstSubject));
		}

		/// <summary>
		/// Finances, reached from the tasks, shows the list's columns, and the list nodes picked after it keep them:
		/// a click on a row picks it for Edit.
		/// </summary>
		[Fact]
		public void ListNodesAfterFinancesKeepTheirColumns()
		{
			StartMainWindow();
			Pick("Calendar", "Tasks");
			Pick("Calendar", "Finances");
			Assert.Equal("Subject", Grid.TableStyles[0].GridColumnStyles[3].MappingName);
			Pick("Calendar", "Appointments");
			Assert.Equal("Old meeting", EditClicked("Old meeting"));
		}

		/// <summary>
		/// After a node that lists nothing, a click on a row of the next node picks it for Edit, and the tasks show
		/// their own columns.
		/// </summary>
		[Fact]
		public void AClickAfterAnEmptyNodePicksTheClickedRow()
		{
			StartMainWindow();
			Assert.Equal(new string[0], Pick("Calendar", "Events", "Events by Date"));
			Pick("Calendar", "Appointments");
			Assert.Equal("Old meeting", EditClicked("Old meeting"));

			// The tasks' Done column, which the list's columns hide.
			Pick("Calendar", "Events", "Events by Date");
			Pick("Calendar", "Tasks");
			Assert.NotEqual(0, Grid.GetCellBounds(0, 2).Width);
		}

		/// <summary>
		/// A name typed in the filter box over the grid that matches nothing, once cleared, lists every row again,
		/// and a click picks the clicked one for Edit.
		/// </summary>
		[Fact]
		public void AClearedFilterListsEveryRowAndAClickPicksIt()
		{
			StartMainWindow();
			Pick("Calendar", "Appointments");
			TextBox nameBox = FilterBox(Grid.Parent, "Subject");
			nameBox.Text = "zzz";
			Application.DoEvents();
			nameBox.Text = "";
			Application.DoEvents();
			Assert.Equal("Old meeting", EditClicked("Old meeting"));

			// A filter that leaves fewer rows than the clicked one's place.
			nameBox.Text = "Dent";
			Application.DoEvents();
			Assert.Equal("Dentist", EditClicked("Dentist"));
		}

		/// <summary>
		/// Marking a task done sets it done with the status Completed and moves its link from the undone
		/// tasks to the done ones; marking it again undoes both.
		/// </summary>
		[Fact]
		public void MarkTaskDoneChangesStatusAndGroup()
		{
			StartMainWindow();
			Pick("Calendar", "Tasks", "Undone");
			SelectRow("Write report");
			Click("menuTaskDone");
			Assert.Equal(new string[0], GridSubjects());
			Assert.Equal("True,4,14", TaskState("Write report"));
			Assert.Equal(new string[] { "Filed taxes", "Write report" }, Pick("Calendar", "Tasks", "Done"));

			SelectRow("Write report");
			Click("menuTaskDone");
			Assert.Equal("False,0,15", TaskState("Write report"));
			Assert.Equal(new string[] { "Write report" }, Pick("Calendar", "Tasks", "Undone"));
		}

		#region Helpers
		private void StartMainWindow()
		{
			m_mainForm = new MainForm(new IxroRixApplication());
			m_mainForm.Show();
			Application.DoEvents();
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private CalendarModule Pane
		{
			get { return (CalendarModule)Field(m_mainForm, "m_calendar"); }
		}

		private DataGrid Grid
		{
			get { return (DataGrid)Field(Pane, "dgCalendarView"); }
		}

		/// <summary>Picks the node at the path in the tree and returns the subjects that the list shows.</summary>
		private string[] Pick(params string[] path)
		{
			TreeView tree = (TreeView)Field(m_mainForm, "tvNavigator");
			TreeNodeCollection nodes = tree.Nodes;
			TreeNode node = null;
			foreach (string text in path)
			{
				node = null;
				foreach (TreeNode candidate in nodes)
				{
					if (candidate.Text == text)
					{
						node = candidate;
					}
				}
				Assert.True(node != null, "no node " + text);
				node.Expand();
				nodes = node.Nodes;
			}
			tree.SelectedNode = node;
			Application.DoEvents();
			return GridSubjects();
		}

		private DataView GridView()
		{
			CurrencyManager manager = (CurrencyManager)Pane.BindingContext[Grid.DataSource, Grid.DataMember];
			return (DataView)manager.List;
		}

		private DataRowView GridRow(int row)
		{
			return GridView()[row];
		}

		private string[] GridSubjects()
		{
			if (Grid.DataSource == null)
			{
				return new string[0];
			}
			ArrayList subjects = new ArrayList();
			foreach (DataRowView row in GridView())
			{
				subjects.Add(row["Subject"].ToString());
			}
			subjects.Sort();
			return (string[])subjects.ToArray(typeof(string));
		}

		/// <summary>Clicks the row of the appointment and Edit, and returns the subject that the editor opens on.</summary>
		private string EditClicked(string subject)
		{
			ClickCell(Grid, RowOf(subject));
			string opened = null;
			IxroRix.Tests.Views.CalendarViewTests.Answer(delegate(IxroRix.PIM.Common.AppointmentForm.AppointmentForm form)
			{
				opened = ((DevExpress.XtraEditors.TextEdit)Field(form, "txtSubject")).Text;
			}, delegate { Click("menuEditItem"); });
			return opened;
		}

		private static TextBox FilterBox(Control parent, string column)
		{
			foreach (Control control in parent.Controls)
			{
				TextBox box = control as TextBox;
				if (box != null && column.Equals(box.Tag))
				{
					return box;
				}
				box = FilterBox(control, column);
				if (box != null)
				{
					return box;
				}
			}
			return null;
		}

		private void SelectRow(string subject)
		{
			DataView view = GridView();
			for (int i = 0; i < view.Count; i++)
			{
				if (Grid.IsSelected(i))
				{
					Grid.UnSelect(i);
				}
			}
			for (int i = 0; i < view.Count; i++)
			{
				if (view[i]["Subject"].ToString() == subject)
				{
					Grid.CurrentRowIndex = i;
					Grid.Select(i);
					return;
				}
			}
			Assert.Fail("no row " + subject);
		}

		/// <summary>A click with the left button on the first cell of the row, as the grid takes it.</summary>
		internal static void ClickCell(DataGrid grid, int row)
		{
			System.Drawing.Rectangle cell = grid.GetCellBounds(row, 0);
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
			Application.DoEvents();
		}

		private void Click(string menuItem)
		{
			((MenuItem)Field(m_mainForm, menuItem)).PerformClick();
			Application.DoEvents();
		}

		private int RowOf(string subject)
		{
			DataView view = GridView();
			for (int i = 0; i < view.Count; i++)
			{
				if (view[i]["Subject"].ToString() == subject)
				{
					return i;
				}
			}
			Assert.Fail("no row " + subject);
			return -1;
		}

		/// <summary>
		/// Clicks the menu item, answering with the given button each message box that the command shows.
		/// </summary>
		private void Answer(DialogResult answer, string menuItem)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (form != m_mainForm && form.Modal && form.Visible)
					{
						foreach (Control control in form.Controls)
						{
							if (control is Button && control.Text.Replace("&", "") == answer.ToString())
							{
								((Button)control).PerformClick();
								return;
							}
						}
					}
				}
			};
			timer.Start();
			try
			{
				Click(menuItem);
			}
			finally
			{
				timer.Dispose();
			}
		}

		private static object Scalar(string strSQL)
		{
			return DBManipulate.ExecuteScalar(strSQL, ConnectionString.GetConnectionString());
		}

		private static bool IsDeleted(string subject)
		{
			return Convert.ToBoolean(Scalar("SELECT Deleted FROM CalendarAppointment WHERE Subject = '" + subject + "'"));
		}

		private static string TaskState(string subject)
		{
			string id = Scalar("SELECT ID FROM CalendarAppointment WHERE Subject = '" + subject + "'").ToString();
			return Scalar("SELECT DoneTask FROM CalendarAppointment WHERE ID = " + id) + "," + Scalar("SELECT TaskStatus FROM CalendarAppointment WHERE ID = " + id)
				+ "," + Scalar("SELECT GroupID FROM AppointmentGroup WHERE CalendarAppointmentID = " + id);
		}

		internal static void AddItem(string subject, short typeOfData, DateTime start, DateTime end, bool allDay, bool deleted, bool done, int groupID,
			string description = "", string location = "")
		{
			CalendarAppointment item = new CalendarAppointment();
			item.ConnectionString = ConnectionString.GetConnectionString();
			item.AddNew();
			item.Subject = subject;
			item.Description = description;
			item.Location = location;
			item.StartTime = start;
			item.EndTime = end;
			item.AllDay = allDay;
			item.Duration = (end - start).ToString();
			item.TypeOfData = typeOfData;
			item.AVGroupID = groupID;
			item.Label = 0;
			item.Status = 0;
			item.Priority = (short)(typeOfData == 2 ? 2 : -1);
			item.TaskStatus = (short)(typeOfData == 2 ? (done ? 4 : 1) : -1);
			item.Deleted = deleted;
			item.DoneTask = done;
			item.DateAdd = DateTime.Today;
			item.DateModify = DateTime.Today;
			item.Save();

			AppointmentGroup link = new AppointmentGroup();
			link.ConnectionString = ConnectionString.GetConnectionString();
			link.AddNew();
			link.GroupID = groupID;
			link.CalendarAppointmentID = item.ID;
			link.Save();
		}
		#endregion
	}
}
