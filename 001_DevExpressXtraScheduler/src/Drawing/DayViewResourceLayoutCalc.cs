/*
 * Lays out a day view grouped by resource: one resource header strip on top, day sub-headers under
 * each resource, then day columns for each resource. CreateHeaders must run first, because
 * CreateColumns pairs resource i with ViewInfo.DaysHeaders[i]. Web output puts resources in table
 * row 0 and days in row 1.
 */
using System;
using System.Drawing;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewResourceLayoutCalc
	public class DayViewResourceLayoutCalc : DayViewLayoutCalc {
		public DayViewResourceLayoutCalc(DayViewInfo viewInfo)
			: base(viewInfo) {
		}
		public override void CreateHeaders(ref Rectangle bounds) {
			CreateResourceHeaders(ref bounds);
			CreateDaysHeaders(ref bounds, Resources.Count, false, true);
		}
		protected override Rectangle[] CalcDaysHeadersRects(Rectangle bounds, int count) {
			return CalcResourceSubHeadersRects(bounds, count);
		}
		void CreateResourceHeaders(ref Rectangle bounds) {
			Rectangle b = bounds;
			b.Height = GetResourcesHeaderHeight();
			CompositeHeader header = CreateHorizontalResourceHeader(b, bounds.Height, true);
			AdjustHorizontalHeaderBorders(header, 0, 1);
			ViewInfo.ResourceHeaders.Add(header);
			// Shrinks the caller's bounds so the day headers start below the resource strip.
			bounds = RectUtils.CutFromTop(bounds, b.Height);
		}
		public override void CreateColumns(Rectangle bounds) {
			int count = Resources.Count;
			for (int i = 0; i < count; i++)
				CreateDaysColumns(bounds, Resources[i], ViewInfo.DaysHeaders[i]);
		}
		#region WebContent
		protected override void CreateSubDaysHeadersWebContent(System.Web.UI.WebControls.Table parent, System.Web.UI.WebControls.TableCell parentCell) {
			CreateDaysHeadersWebContent(parent, parent.Rows[1], false);
			// Each resource cell spans its days; for example, three visible days give a span of 3.
			parentCell.ColumnSpan = Days.Count;
		}
		public override int CreateHeadersWebContent(System.Web.UI.WebControls.Table parent) {
			System.Web.UI.WebControls.TableRow rowResources = new System.Web.UI.WebControls.TableRow();
			parent.Rows.AddAt(0, rowResources);
			System.Web.UI.WebControls.TableRow rowDays = new System.Web.UI.WebControls.TableRow();
			parent.Rows.AddAt(1, rowDays);
			CreateResourceHeadersWebContent(parent, rowResources, true);
			// This is the number of header rows inserted above.
			return 2;
		}
		#endregion
	}
	#endregion
}
