/*
 * Defines PixelFault, a design-time constant of one pixel.
 */
namespace DevExpress.XtraScheduler.Design
{
	#region DesignConst
	public class DesignConst
	{
		public const int PixelFault = 1;
	}
	#endregion
}
