/*
 * Stand-in for TD.SandBar's MenuBarItem: a menu of items; Show pops it up at a point of a control as a
 * Windows Forms context menu, with its visible items, separators before the items that begin a group,
 * and submenus for the menus among its items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar {
	#region MenuBarItem
	public class MenuBarItem : ToolbarItemBase {
		readonly ToolbarItemBaseCollection items;
		ContextMenuStrip menu;

		public MenuBarItem() {
			items = new ToolbarItemBaseCollection(this);
		}
		public ToolbarItemBaseCollection Items { get { return items; } }

		public void Show(Control control, Point point) {
			if(menu != null)
				menu.Dispose();
			menu = new ContextMenuStrip();
			AddMenuItems(menu.Items);
			menu.Show(control, point);
		}
		void AddMenuItems(ToolStripItemCollection target) {
			foreach(ToolbarItemBase item in items) {
				if(!item.Visible)
					continue;
				if(item.BeginGroup && target.Count > 0)
					target.Add(new ToolStripSeparator());
				target.Add(item.CreateMenuItem());
			}
		}
		internal override ToolStripItem CreateMenuItem() {
			ToolStripMenuItem item = (ToolStripMenuItem)base.CreateMenuItem();
			AddMenuItems(item.DropDownItems);
			return item;
		}
		protected override void Dispose(bool disposing) {
			if(disposing && menu != null) {
				menu.Dispose();
				menu = null;
			}
			base.Dispose(disposing);
		}
	}
	#endregion
}
