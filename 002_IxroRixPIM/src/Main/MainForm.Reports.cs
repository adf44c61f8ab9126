/*
 * The reports' part of the main window: the to-do report of today, shown as the window opens when the
 * option General\TodoList holds (it does until the user clears it) and from the View menu.
 */
using System;
using System.Windows.Forms;
using IxroRix.PIM.Calendar;
using IxroRix.PIM.Common;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		private MenuItem menuViewTodoList;

		partial void InitReports()
		{
			this.menuViewTodoList = new MenuItem("&To-Do in Today...", new EventHandler(this.menuViewTodoList_Click));
			this.menuView.MenuItems.Add(this.menuViewTodoList);
			this.Shown += new EventHandler(this.MainForm_Shown);
		}

		/// <summary>
		/// At start the report stands beside the window it belongs to, and closes with it.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			object showTodoList = new Registry().GetValue(Registry.GENERAL, Registry.SHOW_TODO_LIST);
			if (showTodoList == null || bool.Parse(showTodoList.ToString()))
			{
				new TodayDialog().Show(this);
			}
		}

		private void menuViewTodoList_Click(object sender, EventArgs e)
		{
			using (TodayDialog todayDialog = new TodayDialog())
			{
				todayDialog.ShowDialog(this);
			}
		}
	}
}
