/*
 * The reports' part of the main window: the to-do report of today, shown as the window opens when the
 * option General\TodoList holds (it does until the user clears it) and from the View menu, and the print
 * preview of the pane that the window shows, from File > Print.
 */
using System;
using System.Windows.Forms;
using IxroRix.PIM.Address;
using IxroRix.PIM.Calendar;
using IxroRix.PIM.Common;
using IxroRix.PIM.Preview;
using IxroRix.PIM.ScheduleViewMods;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		private MenuItem menuFilePrint;
		private MenuItem menuViewTodoList;

		partial void InitReports()
		{
			this.menuFilePrint = new MenuItem("&Print...", new EventHandler(this.menuFilePrint_Click), Shortcut.CtrlP);
			this.menuFile.MenuItems.Add(this.menuFileSep.Index, this.menuFilePrint);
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

		/// <summary>
		/// Previews the pane that the window shows, through the Printing* members of the pane.
		/// </summary>
		private void menuFilePrint_Click(object sender, EventArgs e)
		{
			PrintPreview printPreview = null;
			if (m_activeModule is Contact)
			{
				Contact contact = (Contact)m_activeModule;
				printPreview = new PrintPreview(contact.PrintingDataGridControl, contact.PrintingDataView, contact.PrintingDataGridTableStyles);
			}
			else if (m_activeModule is IxroRix.PIM.Calendar.Calendar)
			{
				IxroRix.PIM.Calendar.Calendar calendar = (IxroRix.PIM.Calendar.Calendar)m_activeModule;
				printPreview = new PrintPreview(calendar.PrintingDataGridControl, calendar.PrintingDataView, calendar.PrintingDataGridTableStyles);
			}
			else if (m_activeModule is CalendarViewObj)
			{
				printPreview = new PrintPreview(((CalendarViewObj)m_activeModule).PrintingSchedulerControl);
			}
			if (printPreview == null)
			{
				return;
			}
			using (printPreview)
			{
				printPreview.ShowDialog(this);
			}
		}
	}
}
