/*
 * Wraps a scheduler resource as a list item; ToString returns the resource's caption, so a list
 * that displays items through ToString shows the caption.
 */
#region Using Directives


#endregion
namespace DevExpress.XtraScheduler.UI {
	#region ResourceCheckedListBoxItem
	public class ResourceCheckedListBoxItem {
		Resource resource;

		public ResourceCheckedListBoxItem(Resource resource) {
			this.resource = resource;
		}
		public Resource Resource { get { return resource; } }
		public override string ToString() {
			return resource.Caption;
		}
	}
	#endregion
}
