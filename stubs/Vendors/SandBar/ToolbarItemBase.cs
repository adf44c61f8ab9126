/*
 * Stand-in for TD.SandBar's ToolbarItemBase, the base of the items that a menu bar and its menus hold:
 * text, tag, icon or image-list index, a separator before it, visible and enabled. The menus are shown
 * with Windows Forms' ToolStrip menus (MenuBarItem.Show).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar {
	#region ToolbarItemBase
	public abstract class ToolbarItemBase : Component {
		string text = string.Empty;
		object tag;
		Icon icon;
		int imageIndex = -1;
		bool beginGroup;
		bool visible = true;
		bool enabled = true;
		object parent;

		public string Text { get { return text; } set { text = value != null ? value : string.Empty; Changed(); } }
		public object Tag { get { return tag; } set { tag = value; } }
		public Icon Icon { get { return icon; } set { icon = value; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
		public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; } }
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }

		// The menu item or menu bar whose Items hold this item.
		internal object Parent { get { return parent; } set { parent = value; } }

		// A menu on a bar shows its text and state there.
		void Changed() {
			MenuBar bar = parent as MenuBar;
			if(bar != null)
				bar.RefreshMenus();
		}
		// The image list of the menu bar that holds this item, directly or through its menus.
		internal ImageList FindImageList() {
			object owner = parent;
			while(owner is ToolbarItemBase)
				owner = ((ToolbarItemBase)owner).parent;
			MenuBar bar = owner as MenuBar;
			return bar != null ? bar.ImageList : null;
		}
		internal Image GetImage() {
			if(icon != null)
				return icon.ToBitmap();
			ImageList images = FindImageList();
			if(images != null && imageIndex >= 0 && imageIndex < images.Images.Count)
				return images.Images[imageIndex];
			return null;
		}
		// The Windows Forms menu item that shows this item while its menu is open.
		internal virtual ToolStripItem CreateMenuItem() {
			ToolStripMenuItem item = new ToolStripMenuItem(Text, GetImage());
			item.Enabled = Enabled;
			return item;
		}
	}
	#endregion
}
