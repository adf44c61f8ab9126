using System;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewDateLayoutCalc
	public class DayViewDateLayoutCalc : DayViewLayoutCalc {
		public DayViewDateLayoutCalc(DayViewInfo viewInfo) : base(viewInfo) {
		}
		public override void CreateHeaders(ref Rectangle bounds) {
			CreateDaysHeaders(ref bounds, 1, true, false);
			CreateResourceHeaders(ref bounds);
		}
		void CreateResourceHeaders(ref Rectangle bounds) {
			Rectangle resBounds = bounds;
			resBounds.Height = GetResourcesHeaderHeight();
			int count = Days.Count;
			Rectangle[] rects = CalcDaysSubHeadersRects(resBounds, count);
			for (int i = 0; i < count; i++) {
				CompositeHeader resHeader = CreateHorizontalResourceHeader(rects[i], bounds.Height, false);
				ViewLayoutCalc.AdjustHorizontalHeaderBorders(resHeader, i, count);
				ViewInfo.ResourceHeaders.Add(resHeader);
			}
			bounds = RectUtils.CutFromTop(bounds, resBounds.Height);
		}
		public override void CreateColumns(Rectangle bounds) {
			int count = Days.Count;
			for (int i = 0; i < count; i++)
				CreateColumnsForResource(Days[i].Start, bounds, ViewInfo.ResourceHeaders[i]);
		}
		void CreateColumnsForResource(DateTime date, Rectangle bounds, CompositeHeader resourcesHeader) {
			int count = Resources.Count;
			SchedulerHeaderCollection resourceHeaders = resourcesHeader.Headers;
			for (int i = 0; i < count; i++) {
				Rectangle headerBounds = resourceHeaders[i].Bounds;
				Rectangle columnBounds = new Rectangle(headerBounds.X, bounds.Y, headerBounds.Width, bounds.Height);
				DayViewColumn col = CreateColumn(View, Resources[i]);
				col.FirstInGroup = i == 0;
				col.Bounds = columnBounds;
				col.Interval.Start = date;
				ViewInfo.AddColumn(col);
			}
		}
		#region Output for Web
#if !SL
		protected override void CreateSubResourceHeadersWebContent(System.Web.UI.WebControls.Table parent, System.Web.UI.WebControls.TableCell parentCell) {
			CreateResourceHeadersWebContent(parent, parent.Rows[1], false);
			parentCell.ColumnSpan = Resources.Count;
		}
		public override int CreateHeadersWebContent(System.Web.UI.WebControls.Table parent) {
			System.Web.UI.WebControls.TableRow daysHeaderRow = new System.Web.UI.WebControls.TableRow();
			parent.Rows.AddAt(0, daysHeaderRow);
			System.Web.UI.WebControls.TableRow resourcesHeaderRow = new System.Web.UI.WebControls.TableRow();
			parent.Rows.AddAt(1, resourcesHeaderRow);
			CreateDaysHeadersWebContent(parent, daysHeaderRow, true);
			return 2;
		}
#endif
		#endregion
	}
	#endregion
}
