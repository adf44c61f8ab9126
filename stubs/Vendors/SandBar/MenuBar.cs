/*
 * Stand-in for TD.SandBar's MenuBar, on a Windows Forms MenuStrip: it holds menus (Items), lends them its
 * image list, shows its menus other than context menus on the bar, and pops a menu up on a right click
 * on a control (SetSandBarMenu).
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar {
	#region MenuBar
	public class MenuBar : MenuStrip {
		readonly ToolbarItemBaseCollection items;
		readonly Hashtable controlMenus = new Hashtable();
		Guid guid;
		Form ownerForm;

		public MenuBar() {
			items = new ToolbarItemBaseCollection(this);
		}
		public new ToolbarItemBaseCollection Items { get { return items; } }
		public Guid Guid { get { return guid; } set { guid = value; } }
		public Form OwnerForm { get { return ownerForm; } set { ownerForm = value; } }

		public void SetSandBarMenu(Control control, MenuBarItem menu) {
			if(!controlMenus.Contains(control))
				control.MouseUp += new MouseEventHandler(OnControlMouseUp);
			controlMenus[control] = menu;
		}
		void OnControlMouseUp(object sender, MouseEventArgs e) {
			MenuBarItem menu = controlMenus[sender] as MenuBarItem;
			if(e.Button == MouseButtons.Right && menu != null)
				menu.Show((Control)sender, new Point(e.X, e.Y));
		}
		// The bar shows a button for each visible menu other than a context menu; a click pops it up below.
		internal void RefreshMenus() {
			base.Items.Clear();
			foreach(ToolbarItemBase item in items) {
				MenuBarItem menu = item as MenuBarItem;
				if(menu == null || menu is ContextMenuBarItem || !menu.Visible)
					continue;
				ToolStripMenuItem button = new ToolStripMenuItem(menu.Text);
				button.Enabled = menu.Enabled;
				button.Click += delegate(object sender, EventArgs e) {
					menu.Show(this, new Point(button.Bounds.Left, button.Bounds.Bottom));
				};
				base.Items.Add(button);
			}
		}
	}
	#endregion
}
