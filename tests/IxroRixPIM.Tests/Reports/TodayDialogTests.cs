using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.Calendar;
using IxroRix.PIM.Common;
using IxroRix.PIM.DataAccessLayer;
using IxroRix.PIM.Main;
using IxroRix.Tests.Database;

namespace IxroRix.Tests.Reports
{
	/// <summary>
	/// The to-do report of today, opened as the main window opens it, on a database that holds today's items
	/// beside items of other days, a finished task, a deleted appointment and a note.
	/// </summary>
	public class TodayDialogTests
	{
		private static readonly string[] TODAY = { "Dentist", "Conference", "Write report" };
		private static readonly string[] NOT_TODAY = { "Old meeting", "Party", "Filed task", "Cancelled lunch", "Shopping note" };

		/// <summary>
		/// Each export item writes its file under the program's Export folder (for a test, the runner's), and the
		/// pages it holds list today's appointments, events and unfinished tasks and nothing else.
		/// </summary>
		[Fact]
		public void ExportsHoldExactlyTodaysItems()
		{
			using (new TestDatabase())
			{
				AddItems();
				string folder = Path.Combine(Application.StartupPath, "Export");
				bool made = !Directory.Exists(folder);
				TodayDialog dialog = new TodayDialog();
				try
				{
					dialog.Show();
					foreach (string item in new string[] { "menuButtonItem1", "menuButtonItem2", "menuButtonItem4", "menuButtonItem3" })
					{
						typeof(TD.SandBar.MenuButtonItem).GetMethod("OnActivate", BindingFlags.Instance | BindingFlags.NonPublic)
							.Invoke(Field(dialog, item), new object[] { EventArgs.Empty });
					}
					foreach (string extension in new string[] { "pdf", "xls" })
					{
						Assert.True(new FileInfo(Path.Combine(folder, "TodoListInToday." + extension)).Length > 0);
					}
					foreach (string extension in new string[] { "rtf", "html" })
					{
						string text = File.ReadAllText(Path.Combine(folder, "TodoListInToday." + extension));
						foreach (string subject in TODAY)
						{
							Assert.Contains(subject, text);
						}
						foreach (string subject in NOT_TODAY)
						{
							Assert.DoesNotContain(subject, text);
						}
					}
				}
				finally
				{
					dialog.Close();
					if (made)
					{
						Directory.Delete(folder, true);
					}
				}
			}
		}

		/// <summary>
		/// Print sends the report to the printer, and the job holds today's items as text.
		/// </summary>
		[Fact]
		public void PrintSendsTodaysItemsToThePrinter()
		{
			using (new TestDatabase())
			{
				AddItems();
				using (TodayDialog dialog = new TodayDialog())
				{
					dialog.Show();
					string job = PrintedJob.Print(((Button)Field(dialog, "simpleButton1")).PerformClick);
					foreach (string subject in TODAY)
					{
						Assert.Contains(subject, job);
					}
				}
			}
		}

		/// <summary>
		/// The main window opens the report as it shows until the box "Show this dialog at startup" is cleared;
		/// a dialog opened after that shows the box cleared.
		/// </summary>
		[Fact]
		public void StartupShowingFollowsTheCheckBox()
		{
			using (new TestDatabase())
			{
				new Registry().RemoveEntry(Registry.GENERAL, Registry.SHOW_TODO_LIST);
				TodayDialog shown = StartMainWindow();
				Assert.NotNull(shown);
				((DevExpress.XtraEditors.CheckEdit)Field(shown, "chkShowTodoList")).Checked = false;
				shown.Close();

				Assert.Null(StartMainWindow());
				using (TodayDialog dialog = new TodayDialog())
				{
					Assert.False(((DevExpress.XtraEditors.CheckEdit)Field(dialog, "chkShowTodoList")).Checked);
				}
				new Registry().RemoveEntry(Registry.GENERAL, Registry.SHOW_TODO_LIST);
			}
		}

		/// <summary>
		/// Shows a main window and closes it again; returns the to-do report it opened, still open, if any.
		/// </summary>
		private static TodayDialog StartMainWindow()
		{
			using (MainForm mainForm = new MainForm(new IxroRixApplication()))
			{
				mainForm.Show();
				TodayDialog shown = null;
				foreach (Form form in mainForm.OwnedForms)
				{
					shown = form as TodayDialog ?? shown;
				}
				if (shown != null)
				{
					shown.Owner = null;
				}
				mainForm.Close();
				return shown;
			}
		}

		private static void AddItems()
		{
			DateTime today = DateTime.Today;
			AddItem("Dentist", 4, today.AddHours(9), today.AddHours(10), false, false);
			AddItem("Old meeting", 4, today.AddDays(-1).AddHours(9), today.AddDays(-1).AddHours(10), false, false);
			AddItem("Cancelled lunch", 4, today.AddHours(12), today.AddHours(13), true, false);
			AddItem("Conference", 0, today.AddDays(-1), today.AddHours(18), false, false);
			AddItem("Party", 0, today.AddDays(1).AddHours(20), today.AddDays(1).AddHours(23), false, false);
			AddItem("Write report", 2, today, today.AddDays(2), false, false);
			AddItem("Filed task", 2, today, today.AddDays(1), false, true);
			AddItem("Shopping note", 1, today, today.AddHours(1), false, false);
		}

		private static void AddItem(string subject, short typeOfData, DateTime start, DateTime end, bool deleted, bool done)
		{
			CalendarAppointment item = new CalendarAppointment();
			item.ConnectionString = ConnectionString.GetConnectionString();
			item.AddNew();
			item.Subject = subject;
			item.Description = string.Empty;
			item.StartTime = start;
			item.EndTime = end;
			item.Duration = (end - start).ToString();
			item.TypeOfData = typeOfData;
			item.Priority = (short)(typeOfData == 2 ? 0 : -1);
			item.TaskStatus = (short)(typeOfData == 2 ? 1 : -1);
			item.Deleted = deleted;
			item.DoneTask = done;
			item.Save();
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
	}
}
