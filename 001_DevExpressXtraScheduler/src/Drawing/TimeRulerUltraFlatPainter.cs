/*
 * Time ruler painter whose right border width is 1; everything else is inherited.
 */
namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerUltraFlatPainter
	public class TimeRulerUltraFlatPainter : TimeRulerPainter {
		public override int RightBorderWidth { get { return 1; } }
	}
	#endregion
}
