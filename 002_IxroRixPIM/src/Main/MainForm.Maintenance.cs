/*
 * The maintenance part of the main window: the Tools menu opens the options, the clean-up of old data
 * and the repair and compaction of the database. When the options are accepted, the connection string
 * is read again (the database may have moved) and handed to the modules; after that and after a clean-up
 * the shared calendar data is read again and the selected node is picked again, so that the module on
 * show loads its data anew (the day/week/month views take their options anew that way). Then the trees
 * take the groups of that database, and the contacts, when on show, are picked again in the new tree.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IxroRix.PIM.Common;
using IxroRix.PIM.Common.DBRepair;
using CalendarModule = IxroRix.PIM.Calendar.Calendar;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		private MenuItem menuToolsOption;
		private MenuItem menuToolsClearUpData;
		private MenuItem menuToolsDBMaintenance;

		partial void InitMaintenance()
		{
			this.menuToolsOption = new MenuItem("&Options...", new EventHandler(this.menuToolsOption_Click));
			this.menuToolsClearUpData = new MenuItem("&ClearUp Data...", new EventHandler(this.menuToolsClearUpData_Click));
			this.menuToolsDBMaintenance = new MenuItem("Database &Maintenance...", new EventHandler(this.menuToolsDBMaintenance_Click));
			this.menuTools.MenuItems.AddRange(new MenuItem[] {this.menuToolsOption, this.menuToolsClearUpData, this.menuToolsDBMaintenance});
		}

		private void menuToolsOption_Click(object sender, System.EventArgs e)
		{
			using (OptionForm optionForm = new OptionForm())
			{
				if (optionForm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			ConnectionString.SetConnectionString();
			m_calendar.SetConnectionObject();
			m_calendarViewObj.SetConnectionObject();
			m_contact.SetConnectionObject();
			ReloadData();
			LoadGroupTrees();
		}

		private void menuToolsClearUpData_Click(object sender, System.EventArgs e)
		{
			using (ClearUpDataDlg clearUpDataDlg = new ClearUpDataDlg())
			{
				clearUpDataDlg.ShowDialog(this);
			}
			ReloadData();
		}

		private void menuToolsDBMaintenance_Click(object sender, System.EventArgs e)
		{
			using (DBMaintenanceForm dbMaintenanceForm = new DBMaintenanceForm())
			{
				dbMaintenanceForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// Builds the groups of both trees again from the database, which may be another one now; a contact
		/// node that was selected goes with the old tree, so the contacts node of the new one is picked.
		/// </summary>
		private void LoadGroupTrees()
		{
			bool contactsShown = IsContactNode(tvNavigator.SelectedNode);
			tvNavigator.BeginUpdate();
			m_calendarRootNode.Nodes.Clear();
			foreach (DataRow group in dsCA.CalendarGroup.Select("GroupParentID = " + (int)CalendarModule.GroupType.CALENDAR, "GroupID"))
			{
				AddCalendarNode(m_calendarRootNode.Nodes, group);
			}
			m_nodeContacts.Remove();
			LoadContactGroupTree();
			tvNavigator.EndUpdate();
			if (contactsShown)
			{
				tvNavigator.SelectedNode = m_nodeContacts;
			}
		}

		/// <summary>
		/// Reads the shared calendar data again into the dataset that the modules are bound to, and picks the
		/// selected node again, so that the module that owns it reads the database anew; the calendar list,
		/// which then reads only after changes of its own, is told to read at once.
		/// </summary>
		private void ReloadData()
		{
			CalendarData dsBound = dsCA;
			FillCalendarData();
			dsBound.Clear();
			dsBound.Merge(dsCA);
			dsCA = dsBound;
			if (m_activeModule == m_calendar)
			{
				m_calendar.RefreshData();
			}
			else if (tvNavigator.SelectedNode != null && NodeSelected != null)
			{
				NodeSelected(this, new TreeViewEventArgs(tvNavigator.SelectedNode, TreeViewAction.Unknown));
			}
		}
	}
}
