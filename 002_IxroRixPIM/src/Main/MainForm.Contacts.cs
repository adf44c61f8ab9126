/*
 * The contacts part of the main window: the contact-group tree (all contacts, the user groups and the
 * recycle bin), the contacts pane that shows the picked group, and the menu commands of the address book.
 */
using System;
using System.Windows.Forms;
using IxroRix.PIM.Address;
using IxroRix.PIM.Common;
using IxroRix.PIM.Common.SendMail;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		/// <summary>
		/// Builds the contacts branch of the navigator tree from the ContactGroup table, adds the
		/// address-book commands to the shared File, Edit and Tools menus, and sends each command
		/// to the one Contact module held in m_contact. Picking a node under the contacts root sets
		/// the module's group and header and loads its grid. The group commands create, rename or
		/// delete ContactGroup rows and keep the tree in step. The recycle bin is kept as the last
		/// child of the root, so user groups are inserted before it.
		/// </summary>
		private Contact m_contact;
		private TreeNode m_nodeContacts;
		private TreeNode m_nodeContactRecycleBin;
		/// <summary>
		/// Set on the first pick of a contact node, after the module is shown, so the status
		/// splitter is set up only once.
		/// </summary>
		private bool m_isContactSplitterSet = false;
		private MenuItem menuNewContact;
		private MenuItem menuContactSep;
		private MenuItem menuCopyContact;
		private MenuItem menuContactGroup;
		private MenuItem menuNewContactGroup;
		private MenuItem menuRenameContactGroup;
		private MenuItem menuDeleteContactGroup;
		private MenuItem menuSendMail;
		private MenuItem menuOpenWebSite;

		/// <summary>
		/// The menus and tvNavigator must already exist. The tree is loaded first, so
		/// m_nodeContacts is there before any handler below can run.
		/// </summary>
		partial void InitContacts()
		{
			m_contact = new Contact();
			LoadContactGroupTree();

			menuNewContact = new MenuItem("&Contact...", new EventHandler(menuNewContact_Click));
			menuFileNew.MenuItems.Add(menuNewContact);

			// The Schedule part also hooks these shared Edit items, so each handler here acts only
			// while the contact module is the active one.
			menuEditItem.Click += new EventHandler(menuContactEditItem_Click);
			menuDeleteItem.Click += new EventHandler(menuContactDeleteItem_Click);
			menuRestoreItem.Click += new EventHandler(menuContactRestoreItem_Click);
			menuEmptyRecycleBin.Click += new EventHandler(menuContactEmptyRecycleBin_Click);
			menuShowFilter.Click += new EventHandler(menuContactShowFilter_Click);
			menuContactSep = new MenuItem("-");
			menuCopyContact = new MenuItem("&Copy Contact Information", new EventHandler(menuCopyContact_Click));
			menuNewContactGroup = new MenuItem("&New Group", new EventHandler(menuNewContactGroup_Click));
			menuRenameContactGroup = new MenuItem("&Rename Group", new EventHandler(menuRenameContactGroup_Click));
			menuDeleteContactGroup = new MenuItem("&Delete Group", new EventHandler(menuDeleteContactGroup_Click));
			menuContactGroup = new MenuItem("Contact &Group", new MenuItem[] {menuNewContactGroup, menuRenameContactGroup, menuDeleteContactGroup});
			menuContactGroup.Popup += new EventHandler(menuContactGroup_Popup);
			menuEdit.MenuItems.AddRange(new MenuItem[] {menuContactSep, menuCopyContact, menuContactGroup});

			menuSendMail = new MenuItem("Send &Mail...", new EventHandler(menuSendMail_Click));
			menuOpenWebSite = new MenuItem("Open &Web Site", new EventHandler(menuOpenWebSite_Click));
			menuTools.MenuItems.AddRange(new MenuItem[] {menuSendMail, menuOpenWebSite});

			NodeSelected += new TreeViewEventHandler(ContactNodeSelected);
			tvNavigator.AfterLabelEdit += new NodeLabelEditEventHandler(tvNavigator_ContactAfterLabelEdit);
		}

		#region The contact-group tree
		/// <summary>
		/// All contacts (group 1) with the user groups under it (ParentGroupID 1), and the recycle bin (group 2).
		/// </summary>
		private void LoadContactGroupTree()
		{
			DataAccessLayer.ContactGroup dalContactGroup = new DataAccessLayer.ContactGroup();
			dalContactGroup.ConnectionString = ConnectionString.GetConnectionString();
			dalContactGroup.LoadAll();
			m_nodeContacts = new TreeNode("Contacts");
			m_nodeContacts.Tag = (int)Contact.GroupType.Contact;
			m_nodeContactRecycleBin = new TreeNode("Recycle Bin");
			m_nodeContactRecycleBin.Tag = (int)Contact.GroupType.RecyleBin;
			dalContactGroup.Rewind();
			// The loop starts on the first row only when RowCount is above zero and ends when
			// MoveNext gives false. An empty table leaves the default texts "Contacts" and
			// "Recycle Bin".
			for (bool hasRow = dalContactGroup.RowCount > 0; hasRow; hasRow = dalContactGroup.MoveNext())
			{
				if (dalContactGroup.ContactGroupID == (int)Contact.GroupType.Contact)
				{
					m_nodeContacts.Text = dalContactGroup.ContactGroupName;
				}
				else if (dalContactGroup.ContactGroupID == (int)Contact.GroupType.RecyleBin)
				{
					m_nodeContactRecycleBin.Text = dalContactGroup.ContactGroupName;
				}
				else if (!dalContactGroup.IsColumnNull("ParentGroupID") && dalContactGroup.ParentGroupID == (int)Contact.GroupType.Contact)
				{
					AddContactGroupNode(dalContactGroup.ContactGroupID, dalContactGroup.ContactGroupName);
				}
			}
			// The bin is added after the loop, so it ends up after every user group.
			m_nodeContacts.Nodes.Add(m_nodeContactRecycleBin);
			tvNavigator.Nodes.Add(m_nodeContacts);
			m_nodeContacts.Expand();
		}

		private TreeNode AddContactGroupNode(int nGroupID, string strName)
		{
			TreeNode node = new TreeNode(strName);
			node.Tag = nGroupID;
			// While the bin is in the tree, the new node goes just before it. During
			// LoadContactGroupTree the bin is not yet added, so its Index is -1 and the node is
			// appended. Example: with children [Friends, Recycle Bin] the bin's index is 1, so
			// inserting at 1 gives [Friends, New Group, Recycle Bin].
			m_nodeContacts.Nodes.Insert(m_nodeContactRecycleBin.Index >= 0 ? m_nodeContactRecycleBin.Index : m_nodeContacts.Nodes.Count, node);
			return node;
		}

		private bool IsContactNode(TreeNode node)
		{
			// True for the root, the bin and any user group, because user groups sit only one
			// level below the root.
			return node != null && (node == m_nodeContacts || node.Parent == m_nodeContacts);
		}

		private bool IsContactUserGroupNode(TreeNode node)
		{
			return node != null && node.Parent == m_nodeContacts && node != m_nodeContactRecycleBin;
		}

		private void ContactNodeSelected(object sender, TreeViewEventArgs e)
		{
			if (!IsContactNode(e.Node))
			{
				return;
			}
			// Each contact node's Tag is an int group ID; the root and the bin carry the GroupType
			// values. The group and header are set before the grid loads, so the load uses the
			// picked group.
			m_contact.GroupID = (int)e.Node.Tag;
			m_contact.DataGridHeaderText = e.Node.Text;
			ShowModule(m_contact);
			m_contact.LoadGirdByTreeNodeID();
			if (!m_isContactSplitterSet)
			{
				m_isContactSplitterSet = true;
				m_contact.SetStatusSplitter();
			}
		}

		private bool IsContactModuleActive()
		{
			return m_activeModule != null && m_activeModule == m_contact;
		}

		private void menuContactGroup_Popup(object sender, EventArgs e)
		{
			// Rename and Delete are enabled only for user groups, never for the root or the bin.
			menuRenameContactGroup.Enabled = IsContactUserGroupNode(tvNavigator.SelectedNode);
			menuDeleteContactGroup.Enabled = IsContactUserGroupNode(tvNavigator.SelectedNode);
		}

		/// <summary>A new user group, named at once in the tree.</summary>
		private void menuNewContactGroup_Click(object sender, EventArgs e)
		{
			DataAccessLayer.ContactGroup dalContactGroup = new DataAccessLayer.ContactGroup();
			dalContactGroup.ConnectionString = ConnectionString.GetConnectionString();
			dalContactGroup.AddNew();
			dalContactGroup.ContactGroupName = "New Group";
			dalContactGroup.ParentGroupID = (int)Contact.GroupType.Contact;
			// The row is saved before the node is made, and the node is tagged with the
			// ContactGroupID the object holds after Save.
			dalContactGroup.Save();
			TreeNode node = AddContactGroupNode(dalContactGroup.ContactGroupID, dalContactGroup.ContactGroupName);
			tvNavigator.SelectedNode = node;
			// Label editing is turned on only for this one edit; tvNavigator_ContactAfterLabelEdit
			// turns it off again.
			tvNavigator.LabelEdit = true;
			node.BeginEdit();
		}

		private void menuRenameContactGroup_Click(object sender, EventArgs e)
		{
			if (IsContactUserGroupNode(tvNavigator.SelectedNode))
			{
				tvNavigator.LabelEdit = true;
				tvNavigator.SelectedNode.BeginEdit();
			}
		}

		private void tvNavigator_ContactAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (!IsContactUserGroupNode(e.Node))
			{
				return;
			}
			// Editing is turned off before the label is checked, so a cancelled or blank edit also
			// ends it. A null label, or one of only spaces, cancels the edit: the node keeps its
			// text and nothing is saved.
			tvNavigator.LabelEdit = false;
			if (e.Label == null || e.Label.Trim().Length == 0)
			{
				e.CancelEdit = true;
				return;
			}
			RenameContactGroup((int)e.Node.Tag, e.Label.Trim());
			// The grid header changes only when the renamed group is the one on show.
			if (e.Node == tvNavigator.SelectedNode)
			{
				m_contact.DataGridHeaderText = e.Label.Trim();
			}
		}

		private void RenameContactGroup(int nGroupID, string strName)
		{
			DataAccessLayer.ContactGroup dalContactGroup = new DataAccessLayer.ContactGroup();
			dalContactGroup.ConnectionString = ConnectionString.GetConnectionString();
			// If no row has this ID, nothing is saved.
			if (dalContactGroup.LoadByPrimaryKey(nGroupID))
			{
				dalContactGroup.ContactGroupName = strName;
				dalContactGroup.Save();
			}
		}

		/// <summary>
		/// Deletes the picked user group: each of its contacts keeps its other groups (UpdateGroup rewrites
		/// its links from all contacts), then the group goes, and all contacts are shown.
		/// </summary>
		private void menuDeleteContactGroup_Click(object sender, EventArgs e)
		{
			TreeNode node = tvNavigator.SelectedNode;
			// Because of the short-circuit, the question is asked only for a user group.
			if (!IsContactUserGroupNode(node) || MessageBox.Show("Delete the group \"" + node.Text + "\"? Its contacts stay in the address book.", "IxroRix.PIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// The database goes first, then the node. Selecting the root afterwards raises
			// NodeSelected, which reloads all contacts.
			DeleteContactGroup((int)node.Tag);
			node.Remove();
			tvNavigator.SelectedNode = m_nodeContacts;
		}

		private void DeleteContactGroup(int nGroupID)
		{
			string strConnection = ConnectionString.GetConnectionString();
			DataAccessLayer.ContactGroupRelation dalMembers = new DataAccessLayer.ContactGroupRelation();
			dalMembers.ConnectionString = strConnection;
			dalMembers.LoadByContactGroupID(nGroupID);
			m_contact.GroupID = (int)Contact.GroupType.Contact;
			dalMembers.Rewind();
			for (bool hasRow = dalMembers.RowCount > 0; hasRow; hasRow = dalMembers.MoveNext())
			{
				// Collects, separated by commas, the IDs of the contact's groups other than the
				// deleted one. Example: links to 3, 7 and 9 with 7 deleted give "3,9". A contact
				// that was only in group 7 gets an empty string.
				string strOtherGroups = string.Empty;
				DataAccessLayer.ContactGroupRelation dalGroups = new DataAccessLayer.ContactGroupRelation();
				dalGroups.ConnectionString = strConnection;
				dalGroups.LoadByContactID(dalMembers.ContactID);
				dalGroups.Rewind();
				for (bool hasGroup = dalGroups.RowCount > 0; hasGroup; hasGroup = dalGroups.MoveNext())
				{
					if (dalGroups.ContactGroupID != nGroupID)
					{
						strOtherGroups = (strOtherGroups == string.Empty) ? dalGroups.ContactGroupID.ToString() : strOtherGroups + "," + dalGroups.ContactGroupID.ToString();
					}
				}
				m_contact.UpdateGroup(dalMembers.ContactID, strOtherGroups, strConnection);
			}
			// The group row is deleted only after every member's links have been rewritten.
			DataAccessLayer.ContactGroup dalContactGroup = new DataAccessLayer.ContactGroup();
			dalContactGroup.ConnectionString = strConnection;
			if (dalContactGroup.LoadByPrimaryKey(nGroupID))
			{
				dalContactGroup.DeleteCurrentRow();
				dalContactGroup.Save();
			}
		}
		#endregion

		#region The commands
		/// <summary>A new contact goes into the picked group, else into all contacts.</summary>
		private void menuNewContact_Click(object sender, EventArgs e)
		{
			// If the picked node is outside the contacts or is the bin, the root is selected
			// first. That raises NodeSelected, which shows the module with all contacts before the
			// form opens.
			if (!IsContactNode(tvNavigator.SelectedNode) || tvNavigator.SelectedNode == m_nodeContactRecycleBin)
			{
				tvNavigator.SelectedNode = m_nodeContacts;
			}
			m_contact.AddNewContactForm();
		}

		private void menuContactEditItem_Click(object sender, EventArgs e)
		{
			if (IsContactModuleActive())
			{
				m_contact.PerformEditItem();
			}
		}

		private void menuContactDeleteItem_Click(object sender, EventArgs e)
		{
			if (IsContactModuleActive())
			{
				m_contact.PerformDelItem();
			}
		}

		private void menuContactRestoreItem_Click(object sender, EventArgs e)
		{
			if (IsContactModuleActive())
			{
				m_contact.PerformRestoreItem();
			}
		}

		private void menuContactEmptyRecycleBin_Click(object sender, EventArgs e)
		{
			if (IsContactModuleActive())
			{
				m_contact.EmptyRecycleBin();
				// The grid is reloaded here only when a group other than the bin is shown.
				if (m_contact.GroupID != (int)Contact.GroupType.RecyleBin)
				{
					m_contact.LoadGirdByTreeNodeID();
				}
			}
		}

		private void menuContactShowFilter_Click(object sender, EventArgs e)
		{
			if (IsContactModuleActive())
			{
				m_contact.ShowFilter();
			}
		}

		private void menuCopyContact_Click(object sender, EventArgs e)
		{
			if (IsContactModuleActive())
			{
				m_contact.PerformCopyItem();
			}
		}

		private void menuOpenWebSite_Click(object sender, EventArgs e)
		{
			// At least one grid row is needed before a web site is opened.
			if (IsContactModuleActive() && m_contact.DataGridRowsCount > 0)
			{
				m_contact.PerformOpenWebSite();
			}
		}

		private void menuSendMail_Click(object sender, EventArgs e)
		{
			// The picker is disposed before the grid reloads, and the reload happens only while
			// the contact module is on show.
			using (ContactList contactList = new ContactList())
			{
				contactList.ShowDialog(this);
			}
			// The picker may have added contacts.
			if (IsContactModuleActive())
			{
				m_contact.LoadGirdByTreeNodeID();
			}
		}
		#endregion
	}
}
