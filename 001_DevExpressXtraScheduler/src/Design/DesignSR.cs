/*
 * Defines design-time strings: the product name and a "(none)" placeholder.
 */
namespace DevExpress.XtraScheduler.Design
{
	public class DesignSR
	{
		public const string ProductName = "DevExpress.XtraScheduler";
		public const string NoneString = "(none)";
	}
}
