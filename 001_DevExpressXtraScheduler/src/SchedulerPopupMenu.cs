/*
 * The menus of the scheduler control: a popup menu, a command item and a check item, each tagged
 * with the id of the command it stands for, so that a PrepareContextMenu handler can find them.
 */
using System;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraScheduler {
	#region SchedulerPopupMenu
	public class SchedulerPopupMenu : DXPopupMenu {
		SchedulerMenuItemId id = SchedulerMenuItemId.Custom;
		public SchedulerMenuItemId Id { get { return id; } set { id = value; } }
	}
	#endregion
	#region SchedulerMenuItem
	public class SchedulerMenuItem : DXMenuItem {
		SchedulerMenuItemId id;
		public SchedulerMenuItem(SchedulerMenuItemId id, string caption, EventHandler click)
			: base(caption, click) {
			this.id = id;
		}
		public SchedulerMenuItemId Id { get { return id; } }
	}
	#endregion
	#region SchedulerMenuCheckItem
	public class SchedulerMenuCheckItem : DXMenuCheckItem {
		SchedulerMenuItemId id;
		public SchedulerMenuCheckItem(SchedulerMenuItemId id, string caption, EventHandler click)
			: base(caption) {
			this.id = id;
			Click += click;
		}
		public SchedulerMenuItemId Id { get { return id; } }
	}
	#endregion
}
