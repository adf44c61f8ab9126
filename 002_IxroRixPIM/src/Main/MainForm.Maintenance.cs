/*
 * The maintenance part of the main window: the Tools menu opens the options, the clean-up of old data
 * and the repair and compaction of the database. When the options are accepted, the connection string
 * is read again (the database may have moved); after that and after a clean-up the module on show loads
 * its data again.
 */
using System;
using System.Windows.Forms;
using IxroRix.PIM.Common;
using IxroRix.PIM.Common.DBRepair;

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
			ReloadActiveModule();
		}

		private void menuToolsClearUpData_Click(object sender, System.EventArgs e)
		{
			using (ClearUpDataDlg clearUpDataDlg = new ClearUpDataDlg())
			{
				clearUpDataDlg.ShowDialog(this);
			}
			ReloadActiveModule();
		}

		private void menuToolsDBMaintenance_Click(object sender, System.EventArgs e)
		{
			using (DBMaintenanceForm dbMaintenanceForm = new DBMaintenanceForm())
			{
				dbMaintenanceForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// Picks the selected node again, so that the module that owns it reads the database anew.
		/// </summary>
		private void ReloadActiveModule()
		{
			if (tvNavigator.SelectedNode != null && NodeSelected != null)
			{
				NodeSelected(this, new TreeViewEventArgs(tvNavigator.SelectedNode, TreeViewAction.Unknown));
			}
		}
	}
}
