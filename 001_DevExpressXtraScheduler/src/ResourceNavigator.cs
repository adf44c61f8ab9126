using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using System;
namespace DevExpress.XtraScheduler {
	#region ResourceNavigator
	[ToolboxItem(false)]
	public class ResourceNavigator : XtraUserControl {
		#region Fields
		ScrollBarBase resourceScrollBar;
		#endregion
		public ResourceNavigator() {
			this.Visible = false;
			CreateScrollBar(false);
		}
		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing) {
				DeleteScrollbar();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Vertical
		public bool Vertical {
			get { return resourceScrollBar != null && resourceScrollBar.ScrollBarType == ScrollBarType.Vertical; }
			set {
				if (value == this.Vertical)
					return;
				DeleteScrollbar();
				CreateScrollBar(value);
			}
		}
		#endregion
		#region Updating
		void BeginUpdate() {
		}
		void EndUpdate() {
		}
		#endregion
		#region Scroll bar operations
		void CreateScrollBar(bool vertical) {
			if (vertical)
				resourceScrollBar = new VScrollBar();
			else
				resourceScrollBar = new HScrollBar();
			resourceScrollBar.LookAndFeel.ParentLookAndFeel = this.LookAndFeel;
			resourceScrollBar.ScrollBarAutoSize = true;
			Controls.Add(resourceScrollBar);
			SizeToScrollBar();
		}
		void DeleteScrollbar() {
			if (resourceScrollBar == null) return;
			Controls.Remove(resourceScrollBar);
			resourceScrollBar.Dispose();
			resourceScrollBar = null;
		}
		#endregion
		#region Layout
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			RecalcLayout();
		}
		void RecalcLayout() {
			BeginUpdate();
			try {
				if (this.Vertical)
					RecalcLayoutVertical();
				else
					RecalcLayoutHorizontal();
			} finally {
				EndUpdate();
			}
		}
		void SizeToScrollBar() {
			BeginUpdate();
			try {
				if (Vertical)
					SizeToScrollBarVertical();
				else
					SizeToScrollBarHorizontal();
			} finally {
				EndUpdate();
			}
		}
		void SizeToScrollBarVertical() {
			this.Width = resourceScrollBar.Width;
		}
		void SizeToScrollBarHorizontal() {
			this.Height = resourceScrollBar.Height;
		}
		void RecalcLayoutVertical() {
			resourceScrollBar.Height = this.Height;
		}
		void RecalcLayoutHorizontal() {
			resourceScrollBar.Width = this.Width;
		}
		#endregion
	}
	#endregion
}
