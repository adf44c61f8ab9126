/*
 * Stand-in for TD.SandDock's TabControl, on the Windows Forms tab control: its pages are TD.SandDock
 * TabPages added through Controls; SelectedPage and SelectedPageChanged follow the selected tab, and
 * each page's TabImage shows on its tab. The renderer and the tab layout are kept as set; the tabs are
 * drawn the Windows Forms way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandDock {
	#region TabControl
	public class TabControl : System.Windows.Forms.TabControl {
		Rendering.Office2003Renderer renderer;
		TabLayout tabLayout = TabLayout.ScrollingOverlap;

		public event EventHandler SelectedPageChanged;

		public Rendering.Office2003Renderer Renderer { get { return renderer; } set { renderer = value; } }
		public TabLayout TabLayout { get { return tabLayout; } set { tabLayout = value; } }
		public System.Windows.Forms.TabPage SelectedPage { get { return SelectedTab; } set { SelectedTab = value; } }

		protected override void OnSelectedIndexChanged(EventArgs e) {
			base.OnSelectedIndexChanged(e);
			if(SelectedPageChanged != null)
				SelectedPageChanged(this, EventArgs.Empty);
		}
		// The Windows Forms tab control fits its pages to its scaled size at once, before the pages scale their
		// controls: the pages lay out only after that, so that controls anchored right don't move twice.
		protected override void ScaleCore(float dx, float dy) {
			foreach(Control page in Controls)
				page.SuspendLayout();
			base.ScaleCore(dx, dy);
			foreach(Control page in Controls)
				page.ResumeLayout(false);
		}
		protected override void OnControlAdded(ControlEventArgs e) {
			base.OnControlAdded(e);
			TabPage page = e.Control as TabPage;
			if(page != null && page.TabImage != null)
				ShowTabImage(page);
		}
		// Puts the page's image in the control's image list and points the tab at it.
		internal void ShowTabImage(TabPage page) {
			if(ImageList == null) {
				ImageList = new ImageList();
				ImageList.ColorDepth = ColorDepth.Depth32Bit;
				ImageList.ImageSize = page.TabImage.Size;
			}
			ImageList.Images.Add(page.TabImage);
			page.ImageIndex = ImageList.Images.Count - 1;
		}
	}
	#endregion
}
