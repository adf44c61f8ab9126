/*
 * The day/work-week/week/month views' part of the main window. The tree node Calendar Views holds one
 * node for each view, and the View menu reaches the same four; picking one shows the views pane with
 * that view and its options. Picking the shown view again (as the window does after the options
 * change) applies the options anew. View > Toolbar shows or hides the pane's toolbar, which stays so
 * (registry General\ShowPanel). Edit Item and Delete Item act on the item picked in the views.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using IxroRix.PIM.Common;
using IxroRix.PIM.ScheduleViewMods;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		private CalendarViewObj m_calendarViewObj;
		private TreeNode m_nodeScheduleViews;
		private MenuItem menuViewPanel;

		partial void InitSchedule()
		{
			m_calendarViewObj = new CalendarViewObj();
			object objShowPanel = new Registry().GetValue(Registry.GENERAL, Registry.SHOWPANEL_KEY);
			m_calendarViewObj.SetStatusPanelControl(objShowPanel != null && bool.Parse(objShowPanel.ToString()));

			m_nodeScheduleViews = new TreeNode("Calendar Views");
			AddScheduleView("Day", TypeOfModule.DAY, Shortcut.CtrlShift1);
			AddScheduleView("Work Week", TypeOfModule.WEEK_WORK, Shortcut.CtrlShift2);
			AddScheduleView("Week", TypeOfModule.WEEK, Shortcut.CtrlShift3);
			AddScheduleView("Month", TypeOfModule.MONTH, Shortcut.CtrlShift4);
			tvNavigator.Nodes.Add(m_nodeScheduleViews);

			this.menuViewPanel = new MenuItem("Tool&bar", new EventHandler(this.menuViewPanel_Click));
			this.menuViewPanel.Checked = objShowPanel != null && bool.Parse(objShowPanel.ToString());
			this.menuView.MenuItems.Add(this.menuViewPanel);

			NodeSelected += new TreeViewEventHandler(this.ScheduleNodeSelected);
			this.menuEditItem.Click += new EventHandler(this.menuEditItemSchedule_Click);
			this.menuDeleteItem.Click += new EventHandler(this.menuDeleteItemSchedule_Click);
		}

		/// <summary>
		/// A view's node under Calendar Views and its item on the View menu, which picks the node.
		/// </summary>
		private void AddScheduleView(string strName, TypeOfModule typeOfModule, Shortcut shortcut)
		{
			TreeNode node = new TreeNode(strName);
			node.Tag = typeOfModule;
			m_nodeScheduleViews.Nodes.Add(node);
			MenuItem menuItem = new MenuItem(strName, delegate(object sender, EventArgs e) { tvNavigator.SelectedNode = node; }, shortcut);
			this.menuView.MenuItems.Add(menuItem);
		}

		private void ScheduleNodeSelected(object sender, TreeViewEventArgs e)
		{
			if (e.Node == m_nodeScheduleViews)
			{
				tvNavigator.SelectedNode = m_nodeScheduleViews.Nodes[0];
				return;
			}
			if (e.Node.Parent != m_nodeScheduleViews)
			{
				return;
			}

			TypeOfModule typeOfModule = (TypeOfModule)e.Node.Tag;
			SchedulerViewType viewType = GetSchedulerViewType(typeOfModule);
			SchedulerControl schedulerControl = m_calendarViewObj.PrintingSchedulerControl;
			if (m_activeModule == m_calendarViewObj && schedulerControl.ActiveViewType == viewType)
			{
				m_calendarViewObj.RefreshConfig();
				return;
			}
			schedulerControl.ActiveViewType = viewType;
			m_calendarViewObj.ConfigScheduleViewMod(typeOfModule);
			ShowModule(m_calendarViewObj);
		}

		private static SchedulerViewType GetSchedulerViewType(TypeOfModule typeOfModule)
		{
			switch (typeOfModule)
			{
				case TypeOfModule.WEEK_WORK:
					return SchedulerViewType.WorkWeek;
				case TypeOfModule.WEEK:
					return SchedulerViewType.Week;
				case TypeOfModule.MONTH:
					return SchedulerViewType.Month;
				default:
					return SchedulerViewType.Day;
			}
		}

		private void menuViewPanel_Click(object sender, System.EventArgs e)
		{
			bool blShow = m_calendarViewObj.ShowPanelControl();
			this.menuViewPanel.Checked = blShow;
			new Registry().SetValue(Registry.GENERAL, Registry.SHOWPANEL_KEY, blShow);
		}

		private void menuEditItemSchedule_Click(object sender, System.EventArgs e)
		{
			if (m_activeModule == m_calendarViewObj)
			{
				m_calendarViewObj.PerformEditItem();
			}
		}

		private void menuDeleteItemSchedule_Click(object sender, System.EventArgs e)
		{
			if (m_activeModule == m_calendarViewObj)
			{
				m_calendarViewObj.PerformDelItem();
			}
		}
	}
}
