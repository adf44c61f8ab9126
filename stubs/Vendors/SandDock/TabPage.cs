/*
 * Stand-in for TD.SandDock's TabPage, on the Windows Forms tab page, with the image of its tab.
 */
using System;
using System.Drawing;

namespace TD.SandDock {
	#region TabPage
	public class TabPage : System.Windows.Forms.TabPage {
		Image tabImage;

		public Image TabImage {
			get { return tabImage; }
			set {
				tabImage = value;
				TabControl owner = Parent as TabControl;
				if(owner != null && value != null)
					owner.ShowTabImage(this);
			}
		}
	}
	#endregion
}
