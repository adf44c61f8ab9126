using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using IxroRix.PIM.License;
using IxroRix.PIM.Main;

namespace IxroRix.Tests.Program
{
	/// <summary>
	/// The evaluation check, as the program's start runs it: the registration dialog, then the main window
	/// only while the 45-day evaluation runs.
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
				bool mainShown;
				Assert.Equal("You are on day 45 of your 45 day evaluation", StartWithFirstUse(44, out mainShown));
				Assert.True(mainShown);

				try
				{
					Assert.Equal("Your evaluation has expired", StartWithFirstUse(45, out mainShown));
					Assert.False(mainShown);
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
		/// Continue, and closes the main window if it comes. Returns what the dialog said.
		/// </summary>
		private static string StartWithFirstUse(int daysAgo, out bool mainShown)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EVALUATION_KEY))
			{
				key.SetValue("FirstUse", DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd"));
			}
			string message = null;
			bool shown = false;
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
						shown = true;
						form.Close();
					}
				}
			};
			timer.Start();
			new IxroRixApplication().Run();
			timer.Stop();
			mainShown = shown;
			return message;
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
	}
}
