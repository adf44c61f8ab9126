using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.Common;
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
				new Registry().SetValue(Registry.GENERAL, Registry.SHOW_TODO_LIST, false);
				string file = Path.Combine(Path.GetTempPath(), "preview-" + Guid.NewGuid().ToString("N") + ".rtf");
				bool previewed = false;
				Timer timer = new Timer();
				timer.Interval = 50;
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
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
						foreach (TreeNode node in tree.Nodes)
						{
							if (node.Text == "Contacts")
							{
								tree.SelectedNode = node;
							}
						}
						timer.Start();
						((MenuItem)Field(mainForm, "menuFilePrint")).PerformClick();
						timer.Stop();
						mainForm.Close();
					}
					string text = File.ReadAllText(file);
					Assert.Contains("Ann", text);
					Assert.Contains("Ray", text);
				}
				finally
				{
					new Registry().RemoveEntry(Registry.GENERAL, Registry.SHOW_TODO_LIST);
					File.Delete(file);
				}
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
