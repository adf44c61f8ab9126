/*
 * The resource filter of a scheduler control: a checked list of the storage's resources, each
 * checked while it is visible. Checking or clearing an item shows or hides its resource in the
 * control; a ResourceFilterController keeps the list in step with the storage's resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraScheduler.UI {
	#region ResourceCheckedListBoxControl
	public class ResourceCheckedListBoxControl : CheckedListBoxControl, IResourceFilterControl {
		readonly ResourceFilterController filterController;
		bool updating;
		public ResourceCheckedListBoxControl() {
			CheckOnClick = true;
			filterController = new ResourceFilterController(this);
		}
		[DefaultValue(null)]
		public SchedulerControl SchedulerControl {
			get { return filterController.SchedulerControl; }
			set {
				filterController.SchedulerControl = value;
				SchedulerStorage storage = value != null ? value.Storage : null;
				ResetResourcesItems(storage != null ? storage.Resources.GetFilteredResources() : new ResourceBaseCollection());
			}
		}
		protected override void Dispose(bool disposing) {
			if (disposing)
				filterController.Dispose();
			base.Dispose(disposing);
		}
		#region IResourceFilterControl
		public void ResetResourcesItems(ResourceBaseCollection resources) {
			updating = true;
			BeginUpdate();
			try {
				Items.Clear();
				for (int i = 0; i < resources.Count; i++)
					Items.Add(new ResourceCheckedListBoxItem(resources[i]), resources[i].Visible);
			}
			finally {
				EndUpdate();
				updating = false;
			}
		}
		public void ResourceVisibleChanged(ResourceBaseCollection resources) {
			if (updating)
				return;
			updating = true;
			try {
				for (int i = 0; i < Items.Count; i++)
					SetItemChecked(i, ((ResourceCheckedListBoxItem)Items[i]).Resource.Visible);
			}
			finally {
				updating = false;
			}
		}
		#endregion
		protected override void OnItemCheck(ItemCheckEventArgs e) {
			base.OnItemCheck(e);
			if (updating)
				return;
			updating = true;
			try {
				filterController.SetResourceVisible(((ResourceCheckedListBoxItem)Items[e.Index]).Resource, e.NewValue == CheckState.Checked);
			}
			finally {
				updating = false;
			}
		}
	}
	#endregion
}
