using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.PhoneDialup;
using IxroRix.WinGui.Dialogs;
using IxroRix.WinGui.Main;

namespace IxroRix.Tests.Speech
{
	/// <summary>
	/// The read-aloud dialog and the dial-up helper, as the main window's Tools menu opens them: the dialog on
	/// a text, with the program's settings. A program in the place of espeak-ng, first on PATH, writes down
	/// what the speech agent hands it.
	/// </summary>
	public class SpeakNewsTests : IDisposable
	{
		private const int FRENCH = 3;
		private const int FEMALE = 1;
		private readonly string m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly string m_path = Environment.GetEnvironmentVariable("PATH");

		public SpeakNewsTests()
		{
			Directory.CreateDirectory(m_folder);
			string program = Path.Combine(m_folder, "espeak-ng");
			File.WriteAllText(program, "#!/bin/sh\n{ echo \"$*\"; cat; echo; } >> \"$0.log\"\n");
			Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
			Environment.SetEnvironmentVariable("PATH", m_folder + Path.PathSeparator + m_path);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PATH", m_path);
			Directory.Delete(m_folder, true);
		}

		[Fact]
		public void PlayHandsTheTextWithItsLanguageAndVoiceToTheAgent()
		{
			using (SpeakNews dialog = new SpeakNews(new IxroRixApplication(), new Settings(), "Call <b>Ann</b>|Bob"))
			{
				((ComboBox)Field(dialog, "cmBLanguages")).SelectedIndex = FRENCH;
				((ComboBox)Field(dialog, "cmbSex")).SelectedIndex = FEMALE;
				dialog.Show();
				// An error box that Play shows is closed, so that the test fails instead of waiting on it.
				System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
				closer.Interval = 2000;
				closer.Tick += delegate
				{
					foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
					{
						if (form != dialog)
						{
							form.Close();
						}
					}
				};
				closer.Start();
				((Button)Field(dialog, "Sp_Play")).PerformClick();
				closer.Stop();

				string log = Path.Combine(m_folder, "espeak-ng.log");
				for (int i = 0; i < 100 && !File.Exists(log); i++)
				{
					Thread.Sleep(100);
				}
				Thread.Sleep(200);
				Assert.Equal(new string[] { "-v fr-fr+f3 --stdin", "Call  Ann ,Bob" }, File.ReadAllLines(log));
				object character = Field(Field(dialog, "tts"), "CharacterEx");
				Assert.Equal(0x040C, Field(character, "languageID"));
				Assert.True(((Button)Field(dialog, "Sp_Stop")).Enabled);
			}
		}

		[Fact]
		public void ActivationBringsBackTheVolumeAndTheChoices()
		{
			using (SpeakNews dialog = new SpeakNews(new IxroRixApplication(), new Settings(), "a"))
			{
				((ComboBox)Field(dialog, "cmBLanguages")).SelectedIndex = FRENCH;
				((ComboBox)Field(dialog, "cmbSex")).SelectedIndex = FEMALE;
				TrackBar volume = (TrackBar)Field(dialog, "T2SVolume");
				volume.Value = 3;
				Call(volume, typeof(TrackBar), "OnScroll");
			}
			using (SpeakNews dialog = new SpeakNews(new IxroRixApplication(), new Settings(), "b"))
			{
				Call(dialog, typeof(Form), "OnActivated");
				Assert.Equal(3, ((TrackBar)Field(dialog, "T2SVolume")).Value);
				Assert.Equal("French", ((ComboBox)Field(dialog, "cmBLanguages")).SelectedItem);
				Assert.Equal("Female", ((ComboBox)Field(dialog, "cmbSex")).SelectedItem);
			}
		}

		[Fact]
		public void DialUpReturnsItsResult()
		{
			Assert.Equal(0, new Dialup().DialUp());
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>
		/// Raises an event of a control as the window system does.
		/// </summary>
		private static void Call(object control, Type type, string method)
		{
			type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}
	}
}
