/*
 * A thin strip holding one scroll bar that pages through the visible resources of a
 * SchedulerControl's active view. UpdateScrollBar copies the view's resource count, page size and
 * first visible index into the bar, and OnScrollBarValueChanged sends user scrolling back by
 * setting the view's FirstVisibleResourceIndex. The updateCount counter is raised around each
 * programmatic change so those changes are not echoed back to the view. Switching Vertical
 * replaces the bar, and resizing keeps the control as thick as the bar and the bar as long as the
 * control.
 */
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
		SchedulerControl schedulerControl;
		int updateCount;
		#endregion
		public ResourceNavigator() {
			// Starts hidden with a horizontal bar; Vertical can swap it later.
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
			// Reads false once the bar has been disposed.
			get { return resourceScrollBar != null && resourceScrollBar.ScrollBarType == ScrollBarType.Vertical; }
			set {
				if (value == this.Vertical)
					return;
				DeleteScrollbar();
				CreateScrollBar(value);
			}
		}
		#endregion
		/// <summary>
		/// The control whose active view's resources the navigator pages.
		/// </summary>
		internal SchedulerControl SchedulerControl { get { return schedulerControl; } set { schedulerControl = value; } }
		#region Updating
		/// <summary>
		/// A counter rather than a flag lets update blocks nest; scroll values reach the view only
		/// when it is back at zero.
		/// </summary>
		void BeginUpdate() {
			updateCount++;
		}
		void EndUpdate() {
			updateCount--;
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
			resourceScrollBar.ValueChanged += new EventHandler(OnScrollBarValueChanged);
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
		#region Paging
		/// <summary>
		/// The scroll bar runs over the view's visible resources, a page at a time, with its thumb on
		/// the view's first resource.
		/// </summary>
		internal void UpdateScrollBar(SchedulerViewBase view) {
			BeginUpdate();
			try {
				resourceScrollBar.Minimum = 0;
				// Example: 5 visible resources and 2 per page give Maximum 4 and LargeChange 2;
				// with no resources Maximum stays 0 and LargeChange is at least 1.
				resourceScrollBar.Maximum = Math.Max(0, view.VisibleResources.Count - 1);
				resourceScrollBar.SmallChange = 1;
				resourceScrollBar.LargeChange = Math.Max(1, view.ResourcesPerPage);
				// Value is set last, after the range, and inside the update block so it is not
				// sent back to the view.
				resourceScrollBar.Value = view.FirstVisibleResourceIndex;
			} finally {
				EndUpdate();
			}
		}
		void OnScrollBarValueChanged(object sender, EventArgs e) {
			// Without a SchedulerControl, user scrolling is ignored.
			if (updateCount == 0 && schedulerControl != null)
				schedulerControl.ActiveView.FirstVisibleResourceIndex = resourceScrollBar.Value;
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
