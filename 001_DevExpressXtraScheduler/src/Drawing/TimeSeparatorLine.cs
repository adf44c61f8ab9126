/*
 * Style info args for one time separator line, carrying the name of the skin element to draw.
 */
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region TimeSeparatorLine
	public class TimeSeparatorLine : StyleObjectInfoArgs {
		string skinElementName;
		public string SkinElementName { get { return skinElementName; } set { skinElementName = value; } }
	}
	#endregion
}
