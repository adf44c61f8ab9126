/*
 * A type of this assembly; the assembly's embedded images are looked up through it.
 */
namespace DevExpress.XtraScheduler {
	#region SchedulerViewItem
	public class SchedulerViewItem {
	}
	#endregion
}
