using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using IxroRix.PIM.License;
using IxroRix.PIM.Main;
using IxroRix.Tests.Calendar;

namespace IxroRix.Tests.Program
{
	/// <summary>
	/// The evaluation check, as the program's start runs it: the registration dialog, then the main window
	/// only while the 45-day evaluation runs. The database holds items of each kind, with descriptions and
	/// places: the main window opens on the calendar list, whose summary shows the first item in its own format.
	/// </summary>
	public class LicenseTests
	{
		// Where the evaluation monitor records the first day of use of the product that LicenseForm names.
		private const string EVALUATION_KEY = @"Software\Evaluation\IxroRix Suite 2006";

		[Fact]
		public void MainWindowFollowsOnlyWhileTheEvaluationRuns()
		{
			// The main window reads the contact groups from the program's database.
			using (new IxroRix.Tests.Database.TestDatabase())
			{
				DateTime today = DateTime.Today;
				CalendarListTests.AddItem("Dentist check-up", 4, today.AddHours(9), today.AddHours(10), false, false, false, 4, "Bring the insurance card", "Harbour Clinic");
				CalendarListTests.AddItem("Christmas market", 0, today, today.AddDays(1), true, false, false, 3, "Mulled wine", "Town square");
				CalendarListTests.AddItem("File tax return", 2, today, today.AddDays(5), false, false, false, 15, "Forms from the bank");
				CalendarListTests.AddItem("Call the plumber", 1, today, today, true, false, false, 7, "About the leak");
				string summary;
				Assert.Equal("You are on day 45 of your 45 day evaluation", StartWithFirstUse(44, out summary));
				Assert.Equal("Subject: Dentist check-up (bold)", summary);

				try
				{
					Assert.Equal("Your evaluation has expired", StartWithFirstUse(45, out summary));
					Assert.Null(summary);
				}
				finally
				{
					// The tests' own record goes, so that nothing after this test starts expired.
					using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EVALUATION_KEY))
					{
						key.DeleteValue("FirstUse", false);
					}
				}
			}
		}

		/// <summary>
		/// How To Register opens the registration page: with the program's stand-ins first on PATH, as the start
		/// command puts them, the page reaches the desktop's opener, here a recorder in its place.
		/// </summary>
		[Fact]
		public void HowToRegisterOpensTheRegistrationPage()
		{
			string opener = Path.Combine(Path.GetTempPath(), "opener-" + Guid.NewGuid().ToString("N"));
			string hosts = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/hosts"));
			string oldPath = Environment.GetEnvironmentVariable("PATH");
			Directory.CreateDirectory(opener);
			File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$*\" >> \"$(dirname \"$0\")/opened.txt\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(opener, "xdg-open")).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", hosts + ":" + opener + ":" + oldPath);
			try
			{
				using (LicenseForm form = new LicenseForm(new IxroRixApplication()))
				{
					form.Show();
					((IButtonControl)Field(form, "btnHowReg")).PerformClick();
				}
				string record = Path.Combine(opener, "opened.txt");
				for (int wait = 0; wait < 100 && !File.Exists(record); wait++)
				{
					System.Threading.Thread.Sleep(50);
				}
				Assert.Equal(IxroRix.PIM.Resource.Manager["HelpContentFile"], File.ReadAllText(record).Trim());
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", oldPath);
				Directory.Delete(opener, true);
			}
		}

		/// <summary>
		/// Starts the program with its first use recorded daysAgo days ago, answers the registration dialog with
		/// Continue, and closes the main window if it comes, giving the first line of its calendar summary (and
		/// whether it starts in bold). Returns what the dialog said.
		/// </summary>
		private static string StartWithFirstUse(int daysAgo, out string summary)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EVALUATION_KEY))
			{
				key.SetValue("FirstUse", DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd"));
			}
			string message = null;
			string firstLine = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (form is LicenseForm && form.Visible && message == null)
					{
						message = ((Label)Field(form, "lblMsgRegister")).Text;
						((IButtonControl)Field(form, "btnContinue")).PerformClick();
					}
					else if (form is MainForm && form.Visible)
					{
						RichTextBox box = (RichTextBox)Field(Field(form, "m_calendar"), "rtfShowInfo");
						box.Select(0, 1);
						firstLine = box.Lines[0] + (box.SelectionFont.Bold ? " (bold)" : "");
						form.Close();
					}
				}
			};
			timer.Start();
			new IxroRixApplication().Run();
			timer.Stop();
			summary = firstLine;
			return message;
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
	}
}
