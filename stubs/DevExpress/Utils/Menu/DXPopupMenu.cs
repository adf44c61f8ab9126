// Stand-in for the outside DevExpress.Utils.Menu namespace: menu items, check items, sub-menus and popup menus, shown as a Windows Forms ContextMenuStrip.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
	#region DXMenuItem
	public class DXMenuItem {
		string caption = String.Empty;
		bool beginGroup, enabled = true, visible = true;
		object tag;
		Image image;
		public DXMenuItem() {
		}
		public DXMenuItem(string caption) {
			this.caption = caption;
		}
		public DXMenuItem(string caption, EventHandler click) : this(caption) {
			if(click != null) Click += click;
		}
		public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) {
			this.image = image;
		}
		public string Caption { get { return caption; } set { caption = value; } }
		public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; } }
		public bool Enabled { get { return enabled; } set { enabled = value; } }
		public bool Visible { get { return visible; } set { visible = value; } }
		public object Tag { get { return tag; } set { tag = value; } }
		public Image Image { get { return image; } set { image = value; } }
		public event EventHandler Click;
		// Raised before the item is shown, so that its state can be brought up to date.
		public event EventHandler Update;
		public void GenerateClickEvent() {
			OnClick();
		}
		protected virtual void OnClick() {
			if(Click != null) Click(this, EventArgs.Empty);
		}
		protected internal virtual void OnUpdate() {
			if(Update != null) Update(this, EventArgs.Empty);
		}
		// The Windows Forms item that shows this one.
		protected internal virtual ToolStripItem CreateToolStripItem() {
			ToolStripMenuItem item = new ToolStripMenuItem(caption, image);
			item.Enabled = enabled;
			item.Click += delegate(object sender, EventArgs e) { OnClick(); };
			return item;
		}
	}
	#endregion
	#region DXMenuCheckItem
	public class DXMenuCheckItem : DXMenuItem {
		bool check;
		public DXMenuCheckItem() {
		}
		public DXMenuCheckItem(string caption) : base(caption) {
		}
		public DXMenuCheckItem(string caption, bool check) : base(caption) {
			this.check = check;
		}
		public bool Checked {
			get { return check; }
			set {
				if(check == value) return;
				check = value;
				if(CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
			}
		}
		public event EventHandler CheckedChanged;
		/// <summary>
		/// Clicking the shown item here raises Click but leaves Checked unchanged, unlike
		/// DevExpress, where a click on a check item toggles Checked.
		/// </summary>
		protected internal override ToolStripItem CreateToolStripItem() {
			ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
			item.Checked = check;
			return item;
		}
	}
	#endregion
	#region DXMenuItemCollection
	public class DXMenuItemCollection : CollectionBase {
		public DXMenuItem this[int index] { get { return (DXMenuItem)List[index]; } }
		public int Add(DXMenuItem item) {
			return List.Add(item);
		}
		public void Insert(int index, DXMenuItem item) {
			List.Insert(index, item);
		}
		public void Remove(DXMenuItem item) {
			List.Remove(item);
		}
		public int IndexOf(DXMenuItem item) {
			return List.IndexOf(item);
		}
	}
	#endregion
	#region DXSubMenuItem
	public class DXSubMenuItem : DXMenuItem {
		DXMenuItemCollection items = new DXMenuItemCollection();
		public DXSubMenuItem() {
		}
		public DXSubMenuItem(string caption) : base(caption) {
		}
		public DXMenuItemCollection Items { get { return items; } }
		public event EventHandler BeforePopup;
		protected internal virtual void OnBeforePopup() {
			if(BeforePopup != null) BeforePopup(this, EventArgs.Empty);
		}
		// Brings every visible item up to date and adds it, with a separator before each group.
		internal void FillItems(ToolStripItemCollection target) {
			OnBeforePopup();
			foreach(DXMenuItem item in items) {
				item.OnUpdate();
				if(!item.Visible)
					continue;
				if(item.BeginGroup && target.Count > 0)
					target.Add(new ToolStripSeparator());
				target.Add(item.CreateToolStripItem());
			}
		}
		protected internal override ToolStripItem CreateToolStripItem() {
			ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
			FillItems(item.DropDownItems);
			return item;
		}
	}
	#endregion
	#region DXPopupMenu
	public class DXPopupMenu : DXSubMenuItem {
		public DXPopupMenu() {
		}
		// Shows the menu at a point of a control.
		public void ShowPopup(Control control, Point location) {
			ContextMenuStrip strip = new ContextMenuStrip();
			FillItems(strip.Items);
			if(strip.Items.Count == 0) {
				strip.Dispose();
				return;
			}
			strip.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs e) { control.BeginInvoke(new MethodInvoker(strip.Dispose)); };
			strip.Show(control, location);
		}
	}
	#endregion
}
