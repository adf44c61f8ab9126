using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewNoneLayoutCalc
	public class DayViewNoneLayoutCalc : DayViewLayoutCalc {
		public DayViewNoneLayoutCalc(DayViewInfo viewInfo)
			: base(viewInfo) {
		}
		public override void CreateHeaders(ref Rectangle bounds) {
			CreateDaysHeaders(ref bounds, 1, false, false);
		}
		public override void CreateColumns(Rectangle bounds) {
			CreateDaysColumns(bounds, Resource.Empty, ViewInfo.DaysHeaders[0]);
		}
		#region Output for Web
#if !SL
		public override int CreateHeadersWebContent(System.Web.UI.WebControls.Table parent) {
			System.Web.UI.WebControls.TableRow daysHeaderRow = new System.Web.UI.WebControls.TableRow();
			parent.Rows.AddAt(0, daysHeaderRow);
			CreateDaysHeadersWebContent(parent, daysHeaderRow, false);
			return 1;
		}
#endif
		#endregion
	}
	#endregion
}
