/*
 * Time ruler painter that adds nothing to TimeRulerPainter and inherits all drawing.
 */
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerOffice2003Painter
	public class TimeRulerOffice2003Painter : TimeRulerPainter {
	}
	#endregion
}
