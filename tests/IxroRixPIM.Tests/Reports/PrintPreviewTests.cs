using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.Common;
using IxroRix.PIM.DataAccessLayer;
using IxroRix.PIM.Main;
using IxroRix.PIM.Preview;
using IxroRix.Tests.Database;

namespace IxroRix.Tests.Reports
{
	public class PrintPreviewTests
	{
		/// <summary>
		/// File > Print on the contacts pane previews the pane's contacts, one line each.
		/// </summary>
		[Fact]
		public void PrintPreviewsTheContactsPane()
		{
			using (new TestDatabase())
			{
				AddContact("Ann", "Lee");
				AddContact("Bob", "Ray");
				string text = PreviewText("Contacts");
				Assert.Contains("Ann", text);
				Assert.Contains("Ray", text);
			}
		}

		/// <summary>
		/// On the week view, File > Print previews the week through the scheduler's printer, with the items
		/// of the week.
		/// </summary>
		[Fact]
		public void PrintPreviewsTheWeekView()
		{
			using (new TestDatabase())
			{
				CalendarAppointment item = new CalendarAppointment();
				item.ConnectionString = ConnectionString.GetConnectionString();
				item.AddNew();
				item.Subject = "Dentist";
				item.StartTime = DateTime.Today.AddHours(9);
				item.EndTime = DateTime.Today.AddHours(10);
				item.TypeOfData = 4;
				item.AVGroupID = 4;
				item.Save();
				Assert.Contains("Dentist", PreviewText("Calendar Views", "Week"));
			}
		}

		/// <summary>
		/// Starts the main window without the to-do report, picks the tree node that the path of names leads
		/// to, and gives the text of the pages that File > Print previews.
		/// </summary>
		private static string PreviewText(params string[] path)
		{
			new Registry().SetValue(Registry.GENERAL, Registry.SHOW_TODO_LIST, false);
			string file = Path.Combine(Path.GetTempPath(), "preview-" + Guid.NewGuid().ToString("N") + ".rtf");
			bool previewed = false;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (form is PrintPreview && form.Visible && !previewed)
					{
						previewed = true;
						((DevExpress.XtraPrinting.PrintingSystem)Field(form, "_printingSystem")).ExportToRtf(file);
						form.Close();
						break;
					}
				}
			};
			try
			{
				using (MainForm mainForm = new MainForm(new IxroRixApplication()))
				{
					mainForm.Show();
					TreeView tree = (TreeView)Field(mainForm, "tvNavigator");
					TreeNodeCollection nodes = tree.Nodes;
					foreach (string name in path)
					{
						foreach (TreeNode node in nodes)
						{
							if (node.Text == name)
							{
								tree.SelectedNode = node;
								nodes = node.Nodes;
								break;
							}
						}
					}
					timer.Start();
					((MenuItem)Field(mainForm, "menuFilePrint")).PerformClick();
					timer.Stop();
					mainForm.Close();
				}
				return File.ReadAllText(file);
			}
			finally
			{
				new Registry().RemoveEntry(Registry.GENERAL, Registry.SHOW_TODO_LIST);
				File.Delete(file);
			}
		}

		private static void AddContact(string firstName, string lastName)
		{
			IxroRix.PIM.DataAccessLayer.Contact contact = new IxroRix.PIM.DataAccessLayer.Contact();
			contact.ConnectionString = ConnectionString.GetConnectionString();
			contact.AddNew();
			contact.FirstName = firstName;
			contact.LastName = lastName;
			contact.DateCreate = DateTime.Now;
			contact.DateModify = DateTime.Now;
			contact.Save();
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
	}
}
