/*
 * Drives the address book's contacts pane, contact editor, mail-recipient picker and contact-group
 * commands against a fresh test database per test. Each test seeds rows through the data-access
 * classes (AddGroup, AddContact), hosts a pane in a form and loads one group with ShowPane and
 * ShowGroup, then runs a command through Answer, which replies to each modal dialog in turn. The
 * outcome is checked by SQL through Scalar, IsDeleted and Groups, and by reading private fields of
 * the forms by reflection.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.Address;
using IxroRix.PIM.Common;
using IxroRix.PIM.Common.SendMail;
using IxroRix.PIM.Main;
using IxroRix.Tests.Database;

namespace IxroRix.Tests.Contacts
{
	/// <summary>
	/// The address book as the main window joins it: the contacts pane showing the group that the tree
	/// picks, the contact editor it opens, and the mail-recipient picker, on a fresh database each.
	/// </summary>
	public class ContactsTests
	{
		[Fact]
		public void ContactAddedThroughTheEditorLandsWithItsGroupLinks()
		{
			using (new TestDatabase())
			using (Form host = new Form())
			{
				// AddGroup returns the new group's ID, so later assertions can compare the
				// contact's links with it.
				int friends = AddGroup("Friends");
				AddGroup("Work");
				Contact pane = ShowPane(host, 1);

				// The editor is modal, so its fields are filled and OK is clicked from inside the
				// answer while AddNewContactForm is still waiting.
				Answer(delegate { pane.AddNewContactForm(); }, delegate(Form form)
				{
					Assert.IsType<ContactForm>(form);
					((Control)Field(form, "txtFirst")).Text = "Ann";
					((Control)Field(form, "txtLast")).Text = "Lee";
					((Control)Field(form, "txtBEmail1")).Text = "ann@example.com";
					CheckedListBox groups = (CheckedListBox)Field(form, "clbGroup");
					groups.SetItemChecked(groups.Items.IndexOf("Friends"), true);
					((IButtonControl)Field(form, "btnOK")).PerformClick();
				});

				Assert.Equal(1, Scalar("SELECT Count(*) FROM Contact"));
				int id = (int)Scalar("SELECT ContactID FROM Contact");
				Assert.Equal("Lee", Scalar("SELECT LastName FROM Contact"));
				Assert.Equal("ann@example.com", Scalar("SELECT Email1 FROM Contact"));
				// Notes left blank in the editor is stored as an empty string, not as null.
				Assert.Equal("", Scalar("SELECT Notes FROM Contact"));
				Assert.False(IsDeleted(id));
				// Besides the checked Friends group, the saved contact is also linked to group 1,
				// the group the pane shows; Groups sorts the IDs, so the order here does not
				// matter.
				Assert.Equal(new int[] {1, friends}, Groups(id));
				Assert.Equal(1, pane.DataGridRowsCount);
			}
		}

		/// <summary>
		/// OK without a name shows a warning and saves nothing; the editor stays open, and OK after the name
		/// is typed in saves the contact.
		/// </summary>
		[Fact]
		public void EditorRefusesAContactWithoutName()
		{
			using (new TestDatabase())
			using (Form host = new Form())
			{
				Contact pane = ShowPane(host, 1);
				bool stayedOpen = false;

				// Two answers are queued: the first gets the editor and the second gets the
				// warning that its OK raises.
				Answer(delegate { pane.AddNewContactForm(); }, delegate(Form form)
				{
					((Control)Field(form, "txtCompany")).Text = "Nameless Ltd";
					((IButtonControl)Field(form, "btnOK")).PerformClick();
					// The first OK blocks in the warning's modal loop until the second answer
					// closes it, so the next steps are posted to run after that, when the editor
					// is in front again.
					form.BeginInvoke((MethodInvoker)delegate
					{
						// Recorded here and asserted after Answer returns, because it is read
						// after the warning but before the second OK.
						stayedOpen = !form.IsDisposed && form.Visible;
						Assert.Equal(0, Scalar("SELECT Count(*) FROM Contact"));
						((Control)Field(form, "txtLast")).Text = "Lee";
						((IButtonControl)Field(form, "btnOK")).PerformClick();
					});
				}, MessageBoxAnswer(DialogResult.OK, "Full name is empty."));

				Assert.True(stayedOpen);
				Assert.Equal(1, Scalar("SELECT Count(*) FROM Contact"));
				Assert.Equal("Lee", Scalar("SELECT LastName FROM Contact"));
				Assert.Equal("Nameless Ltd", Scalar("SELECT Company FROM Contact"));
			}
		}

		[Fact]
		public void DeletedContactGoesToTheRecycleBinComesBackAndIsEmptiedAway()
		{
			using (new TestDatabase())
			using (Form host = new Form())
			{
				int ann = AddContact("Ann", "ann@example.com");
				int bob = AddContact("Bob", "bob@example.com");
				Contact pane = ShowPane(host, 1);

				// No row is clicked, so the delete acts on the grid's current row; the asserts
				// show that this is Ann, the first one.
				Answer(delegate { pane.PerformDelItem(); }, MessageBoxAnswer(DialogResult.Yes, "Deleted selected item(s)?"));
				Assert.True(IsDeleted(ann));
				Assert.False(IsDeleted(bob));

				// Group 2 is where the deleted contact is now listed, and Restore acts on its
				// single row.
				ShowGroup(pane, 2);
				Assert.Equal(1, pane.DataGridRowsCount);
				pane.PerformRestoreItem();
				Assert.False(IsDeleted(ann));

				ShowGroup(pane, 1);
				Answer(delegate { pane.PerformDelItem(); }, MessageBoxAnswer(DialogResult.Yes, "Deleted selected item(s)?"));
				ShowGroup(pane, 2);
				// The confirmation counts the contacts in the bin, here 1, because Ann is the only
				// one deleted the second time.
				Answer(delegate { pane.EmptyRecycleBin(); }, MessageBoxAnswer(DialogResult.Yes, "Are you sure you want to delete 1 items?"));

				Assert.Equal(0, Scalar("SELECT Count(*) FROM Contact WHERE ContactID = " + ann));
				// Emptying the bin removes the contact's group links as well as its row, while Bob
				// keeps his single link to group 1.
				Assert.Empty(Groups(ann));
				Assert.False(IsDeleted(bob));
				Assert.Equal(new int[] {1}, Groups(bob));
			}
		}

		/// <summary>
		/// After the last row is deleted, a click on another row picks it: Delete acts on the clicked contact.
		/// </summary>
		[Fact]
		public void DeleteAfterDeletingTheLastRowActsOnTheClickedRow()
		{
			using (new TestDatabase())
			using (Form host = new Form())
			{
				int ann = AddContact("Ann", "ann@example.com");
				int bob = AddContact("Bob", "bob@example.com");
				int cy = AddContact("Cy", "cy@example.com");
				Contact pane = ShowPane(host, 1);
				DataGrid grid = (DataGrid)Field(pane, "dgContact");

				// The rows come in the order added, so row 2 is Cy; after that delete only two
				// rows are left and row 0 must still resolve to Ann.
				IxroRix.Tests.Calendar.CalendarListTests.ClickCell(grid, 2);
				Answer(delegate { pane.PerformDelItem(); }, MessageBoxAnswer(DialogResult.Yes, "Deleted selected item(s)?"));
				IxroRix.Tests.Calendar.CalendarListTests.ClickCell(grid, 0);
				Answer(delegate { pane.PerformDelItem(); }, MessageBoxAnswer(DialogResult.Yes, "Deleted selected item(s)?"));

				Assert.True(IsDeleted(cy));
				Assert.True(IsDeleted(ann));
				Assert.False(IsDeleted(bob));
			}
		}

		/// <summary>
		/// The editor's Copy lies on its Summary page, scaled to the screen's font, and puts the summary on the
		/// clipboard.
		/// </summary>
		[Fact]
		public void SummaryCopyLiesOnItsPageAndCopiesTheSummary()
		{
			using (new TestDatabase())
			using (Form host = new Form())
			{
				AddContact("Ann", "ann@example.com");
				Contact pane = ShowPane(host, 1);
				string copied = null;

				Answer(delegate { pane.EditContactForm(0); }, delegate(Form form)
				{
					TabControl tabs = (TabControl)Field(form, "_xtraTabControlContact");
					tabs.SelectedIndex = 0;
					Control copy = (Control)Field(form, "btnCopy");
					// The failure message shows both rectangles, so a button placed off the page
					// after font scaling can be seen in the test output.
					Assert.True(tabs.TabPages[0].ClientRectangle.Contains(copy.Bounds), copy.Bounds + " out of " + tabs.TabPages[0].ClientRectangle);
					((IButtonControl)copy).PerformClick();
					// The clipboard is read inside the answer, while the editor that filled it is
					// still open.
					copied = (string)Clipboard.GetDataObject().GetData(DataFormats.Text);
					((IButtonControl)Field(form, "btnCancel")).PerformClick();
				});

				Assert.Contains("ann@example.com", copied);
			}
		}

		[Fact]
		public void PickerOpensTheMailLinkWithToCcAndBcc()
		{
			// A unique temporary directory keeps parallel or repeated runs from sharing one record
			// file.
			string opener = Path.Combine(Path.GetTempPath(), "opener-" + Guid.NewGuid().ToString("N"));
			string oldPath = Environment.GetEnvironmentVariable("PATH");
			Directory.CreateDirectory(opener);
			// The script stands in for the system opener: it appends its arguments to opened.txt
			// next to itself, and putting its directory first on PATH makes the picker run it.
			File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$*\" >> \"$(dirname \"$0\")/opened.txt\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(opener, "xdg-open")).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", opener + ":" + oldPath);
			try
			{
				using (new TestDatabase())
				using (ContactList picker = new ContactList())
				{
					AddContact("Ann", "ann@example.com");
					AddContact("Bob", "bob@example.com");
					AddContact("Cy", "cy@example.com");
					picker.Show();
					Application.DoEvents();
					ListView list = (ListView)Field(picker, "lvContactList");
					Assert.Equal(3, list.Items.Count);
					string[] buttons = {"btnTo", "btnCC", "btnBCC"};
					for (int i = 0; i < 3; i++)
					{
						// Clearing the selection first lets each button take exactly one contact:
						// row 0 for To, row 1 for Cc and row 2 for Bcc.
						list.SelectedItems.Clear();
						list.Items[i].Selected = true;
						((IButtonControl)Field(picker, buttons[i])).PerformClick();
					}
					((IButtonControl)Field(picker, "btnOK")).PerformClick();

					string record = Path.Combine(opener, "opened.txt");
					// The opener runs as a separate process, so the test polls for at most 100 ×
					// 50 ms, about 5 seconds, before reading its record.
					for (int wait = 0; wait < 100 && !File.Exists(record); wait++)
					{
						System.Threading.Thread.Sleep(50);
					}
					Assert.Equal("mailto:ann@example.com?cc=bob@example.com&bcc=cy@example.com", File.ReadAllText(record).Trim());
				}
			}
			finally
			{
				// PATH is restored and the directory removed even when an assertion fails, so
				// later tests do not pick up the script.
				Environment.SetEnvironmentVariable("PATH", oldPath);
				Directory.Delete(opener, true);
			}
		}

		/// <summary>
		/// A user group of the tree is renamed in the database, and deleting it keeps its contacts with their
		/// other groups.
		/// </summary>
		[Fact]
		public void GroupRenamedAndDeletedFromTheTree()
		{
			using (new TestDatabase())
			{
				int friends = AddGroup("Friends");
				int work = AddGroup("Work");
				int ann = AddContact("Ann", "ann@example.com");
				Contact pane = new Contact();
				pane.GroupID = 1;
				// Ann is linked to both user groups through a comma-separated list of IDs, so
				// deleting Friends later must leave her the Work link.
				pane.UpdateGroup(ann, friends + "," + work, ConnectionString.GetConnectionString());
				using (MainForm main = new MainForm(new IxroRixApplication()))
				{
					main.Show();
					TreeView tree = (TreeView)Field(main, "tvNavigator");
					TreeNode node = FindNode(tree.Nodes, "Friends");
					// The rename is called directly by reflection because the method is private;
					// only the database row is checked here.
					typeof(MainForm).GetMethod("RenameContactGroup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] {friends, "Pals"});
					Assert.Equal("Pals", Scalar("SELECT ContactGroupName FROM ContactGroup WHERE ContactGroupID = " + friends));

					tree.SelectedNode = node;
					Answer(delegate { ((MenuItem)Field(main, "menuDeleteContactGroup")).PerformClick(); },
						MessageBoxAnswer(DialogResult.Yes, "Delete the group \"Friends\"? Its contacts stay in the address book."));
					Assert.Null(FindNode(tree.Nodes, "Friends"));
				}
				Assert.Equal(0, Scalar("SELECT Count(*) FROM ContactGroup WHERE ContactGroupID = " + friends));
				Assert.Equal(new int[] {1, work}, Groups(ann));
			}
		}

		private static TreeNode FindNode(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				// The search is depth first and returns the first match in tree order, so a
				// duplicate name deeper down is never reached.
				TreeNode found = node.Text == text ? node : FindNode(node.Nodes, text);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		#region The pane, as the tree shows a group in it
		private static Contact ShowPane(Form host, int groupID)
		{
			Contact pane = new Contact();
			pane.Dock = DockStyle.Fill;
			host.Controls.Add(pane);
			// The host is shown before the group loads so that the pane and its grid have their
			// window handles.
			host.Show();
			ShowGroup(pane, groupID);
			return pane;
		}

		private static void ShowGroup(Contact pane, int groupID)
		{
			pane.GroupID = groupID;
			pane.LoadGirdByTreeNodeID();
			// Processing pending messages lets the grid take the new rows before the test reads or
			// clicks it.
			Application.DoEvents();
		}
		#endregion

		#region Dialogs
		/// <summary>
		/// Runs action while answering, in turn, each dialog that it shows: the next answer gets the dialog.
		/// An answer runs after the timer's tick (a tick does not come again while it runs), so that a dialog
		/// it opens is answered too. A dialog left over is closed, and fails the test.
		/// </summary>
		private static void Answer(MethodInvoker action, params Action<Form>[] answers)
		{
			Queue pending = new Queue(answers);
			ArrayList seen = new ArrayList();
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// OpenForms is copied first, because answering or closing a dialog changes that
				// collection while it is being enumerated.
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					// A dialog is answered only once: seen keeps one that stays open across
					// several ticks from taking a second answer.
					if (!form.Modal || !form.Visible || seen.Contains(form))
					{
						continue;
					}
					seen.Add(form);
					Form dialog = form;
					Action<Form> answer = pending.Count > 0 ? (Action<Form>)pending.Dequeue() : null;
					dialog.BeginInvoke((MethodInvoker)delegate
					{
						try
						{
							if (answer == null)
							{
								throw new InvalidOperationException("Unexpected dialog " + dialog.GetType().Name + " " + dialog.Text);
							}
							answer(dialog);
						}
						catch (Exception e)
						{
							// Only the first failure is kept, and closing the dialog ends its
							// modal loop, so the action can return rather than hang.
							failure = failure ?? e;
							dialog.Close();
						}
					});
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			if (failure != null)
			{
				// The exception caught inside the dialog's loop is thrown again here, with the
				// original kept as the inner exception.
				throw new Exception(failure.Message, failure);
			}
			// An answer left over means an expected dialog never appeared.
			Assert.Equal(0, pending.Count);
		}

		/// <summary>Answers a message box that says text.</summary>
		private static Action<Form> MessageBoxAnswer(DialogResult result, string text)
		{
			return delegate(Form form)
			{
				Assert.Equal("MessageBoxForm", form.GetType().Name);
				Assert.Equal(text, Field(form, "msgbox_text"));
				// Setting DialogResult on a modal form closes it, which returns that result to the
				// code that showed the message box.
				form.DialogResult = result;
			};
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
		#endregion

		#region The database
		private static int AddGroup(string name)
		{
			IxroRix.PIM.DataAccessLayer.ContactGroup group = new IxroRix.PIM.DataAccessLayer.ContactGroup();
			group.ConnectionString = ConnectionString.GetConnectionString();
			group.AddNew();
			group.ContactGroupName = name;
			group.ParentGroupID = 1;
			group.Save();
			return group.ContactGroupID;
		}

		/// <summary>A contact in all contacts, as the picker's New Contact saves it.</summary>
		private static int AddContact(string firstName, string email)
		{
			IxroRix.PIM.DataAccessLayer.Contact contact = new IxroRix.PIM.DataAccessLayer.Contact();
			contact.ConnectionString = ConnectionString.GetConnectionString();
			contact.AddNew();
			contact.FirstName = firstName;
			contact.Email1 = email;
			contact.DateCreate = DateTime.Now;
			contact.DateModify = DateTime.Now;
			contact.Save();
			// An empty group list leaves the contact linked to group 1 only, which Groups reads
			// back later as {1}.
			new ContactList().UpdateGroup(contact.ContactID, string.Empty, contact.ConnectionString);
			return contact.ContactID;
		}

		private static bool IsDeleted(int contactID)
		{
			// The unboxing cast throws when no row is found, so a contact that was removed for
			// good cannot pass as not deleted.
			return (bool)Scalar("SELECT Deleted FROM Contact WHERE ContactID = " + contactID);
		}

		private static int[] Groups(int contactID)
		{
			IxroRix.PIM.DataAccessLayer.ContactGroupRelation links = new IxroRix.PIM.DataAccessLayer.ContactGroupRelation();
			links.ConnectionString = ConnectionString.GetConnectionString();
			links.LoadByContactID(contactID);
			ArrayList groups = new ArrayList();
			links.Rewind();
			// RowCount is checked first so that an empty result gives an empty array; MoveNext
			// returns false after the last row and ends the loop.
			for (bool hasRow = links.RowCount > 0; hasRow; hasRow = links.MoveNext())
			{
				groups.Add(links.ContactGroupID);
			}
			groups.Sort();
			return (int[])groups.ToArray(typeof(int));
		}

		private static object Scalar(string sql)
		{
			return DBManipulate.ExecuteScalar(sql, ConnectionString.GetConnectionString());
		}
		#endregion
	}
}
