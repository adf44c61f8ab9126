/*
 * Printable layout objects that create the painter that draws them for a given printer.
 */
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region ObjectInfoArgsEx
	public abstract class ObjectInfoArgsEx : ObjectInfoArgs, IPrintCollectionElement {
		public abstract ObjectPainter CreatePainter(SchedulerPrinter printer);
	}
	#endregion
}
