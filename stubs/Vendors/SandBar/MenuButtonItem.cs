/*
 * Stand-in for TD.SandBar's MenuButtonItem: a command in a menu; a click on it raises Activate.
 */
using System;
using System.Windows.Forms;

namespace TD.SandBar {
	#region MenuButtonItem
	public class MenuButtonItem : ToolbarItemBase {
		public event EventHandler Activate;

		protected virtual void OnActivate(EventArgs e) {
			if(Activate != null)
				Activate(this, e);
		}
		internal override ToolStripItem CreateMenuItem() {
			ToolStripItem item = base.CreateMenuItem();
			item.Click += delegate(object sender, EventArgs e) { OnActivate(EventArgs.Empty); };
			return item;
		}
	}
	#endregion
}
