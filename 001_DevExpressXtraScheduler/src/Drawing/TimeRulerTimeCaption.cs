/*
 * Style info args for one time caption in the ruler, carrying its text.
 */
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region TimeRulerTimeCaption
	public class TimeRulerTimeCaption : StyleObjectInfoArgs {
		string caption;
		public string Caption { get { return caption; } set { caption = value; } }
	}
	#endregion
}
