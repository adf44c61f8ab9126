/*
 * The contract of a control that lists the storage's resources and lets the user show or hide
 * them; a ResourceFilterController keeps it up to date.
 */
namespace DevExpress.XtraScheduler {
	#region IResourceFilterControl
	public interface IResourceFilterControl {
		/// <summary>
		/// The resources changed; the control lists them anew.
		/// </summary>
		void ResetResourcesItems(ResourceBaseCollection resources);
		/// <summary>
		/// Only the visibility of the resources changed.
		/// </summary>
		void ResourceVisibleChanged(ResourceBaseCollection resources);
	}
	#endregion
}
