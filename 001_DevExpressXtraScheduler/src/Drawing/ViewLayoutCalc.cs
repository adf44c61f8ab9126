/*
 * Builds horizontal resource header layouts for a view. Header and separator sizes are measured
 * with throwaway headers bound to the view info's graphics cache. A rectangle is split among
 * per-resource headers, and vertical group separators placed between them are added to the view
 * info's GroupSeparators. Resources are captured from VisibleResources at construction, so a
 * calculator has to be created after the visible resources are set.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using System.Drawing;

using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region ViewLayoutCalc
	public partial class ViewLayoutCalc {
		#region Fields
		SchedulerViewInfoBase viewInfo;
		SchedulerViewBase view;
		ResourceBaseCollection resources;
		#endregion
		public ViewLayoutCalc(SchedulerViewInfoBase viewInfo) {
			this.viewInfo = viewInfo;
			this.view = viewInfo.View;
			this.resources = viewInfo.VisibleResources;
		}
		#region Properties
		public SchedulerViewBase View { get { return view; } }
		public ResourceBaseCollection Resources { get { return resources; } }
		public SchedulerViewInfoBase ViewInfo { get { return viewInfo; } } 
		#endregion
		#region GetCompositeHeaderHeight
		protected int GetCompositeHeaderHeight() {
			// A temporary header exists only to be measured; it gets the graphics cache before the
			// painter measures it.
			CompositeHeader header = new CompositeHeader(View, View.Painter.CompositeHeaderPainter, ViewInfo.PaintAppearance);
			header.Cache = ViewInfo.GInfo.Cache;
			return View.Painter.CompositeHeaderPainter.CalcObjectMinBounds(header).Height;
		}
		#endregion
		#region GetResourcesHeaderHeight
		protected int GetResourcesHeaderHeight() {
			return GetCompositeHeaderHeight();
		}
		#endregion
		#region CalcVerticalGroupSeparatorWidth
		protected int CalcVerticalGroupSeparatorWidth() {
			GroupSeparatorVertical header = new GroupSeparatorVertical(View, View.Painter.HorizontalHeaderPainter, ViewInfo.PaintAppearance);
			header.Cache = ViewInfo.GInfo.Cache;
			return View.Painter.GroupSeparatorPainter.CalcGroupSeparatorMinBounds(View, header).Width;
		} 
		#endregion
		#region CreateResourceHeader
		protected CompositeHeader CreateHorizontalResourceHeader(Rectangle bounds, int separatorHeight, bool separators) {
			CompositeHeader header = new CompositeHeader(View, View.Painter.CompositeHeaderPainter, ViewInfo.PaintAppearance);
			header.Bounds = bounds;
			// Group separators are used only when requested. A width of zero makes each header
			// after the first carry its own left separator instead.
			int compositeSeparatorWidth = separators ? CalcVerticalGroupSeparatorWidth() : 0;
			Size separatorSize = new Size(compositeSeparatorWidth, separatorHeight);
			CalcResourceHeaderHorizontalLayout(header, separatorSize);
			return header;
		}
		#endregion
		/// <summary>
		/// The width taken by separators is removed before splitting, then header i is shifted
		/// right by i separator widths. For example, rect width 310, count 3 and separator width 5
		/// leave 300 to split, and the header at index 2 moves right by 10. Each header after the
		/// first gets either its own separator (when the width is 0 or less) or a group separator
		/// in the gap to its left.
		/// </summary>
		internal SchedulerHeaderCollection CreateHorizontalHeaders(SchedulerHeaderType type, int count, Rectangle rect, Size separatorSize, int headerSeparatorSize) {
			SchedulerHeaderCollection results = new SchedulerHeaderCollection();
			rect.Width -= (count - 1) * separatorSize.Width;
			Rectangle[] rects = RectUtils.SplitHorizontally(rect, count);
			for(int i = 0; i < count; i++) {
				SchedulerHeader header = SchedulerHeader.CreateInstance(type, View, View.Painter.HorizontalHeaderPainter, ViewInfo.PaintAppearance);
				// The cache is set before HasSeparator and Bounds because those setters
				// recalculate the layout and measure the tooltip text with it.
				header.Cache = ViewInfo.GInfo.Cache;
				Rectangle headerRect = rects[i];
				headerRect.X += i * separatorSize.Width;
				bool hasSeparator = i > 0;
				if(hasSeparator)
					hasSeparator = separatorSize.Width <= 0;
				header.HasSeparator = hasSeparator;
				header.Bounds = headerRect;
				results.Add(header);
				if(separatorSize.Width > 0 && i > 0)
					CreateVerticalSeparator(headerRect, separatorSize); // NOTE: create a separator to the left of the given rect
			}
			return results;
		}
		#region CreateVerticalSeparator
		/// <summary>
		/// The separator is size.Width by size.Height and ends at the header's left edge; with r.X
		/// = 105 and width 5 it starts at X 100.
		/// </summary>
		void CreateVerticalSeparator(Rectangle r, Size size) {
			GroupSeparator gsp = new GroupSeparatorVertical(View, View.Painter.HorizontalHeaderPainter, ViewInfo.PaintAppearance);
			Rectangle gspRect = new Rectangle(r.X, r.Y, size.Width, size.Height);
			Point offset = new Point(-size.Width, 0);
			gspRect.Offset(offset);
			gsp.Bounds = gspRect;
			ViewInfo.GroupSeparators.Headers.Add(gsp);
		} 
		#endregion
		private void CalcResourceHeaderHorizontalLayout(CompositeHeader header, Size separatorSize) {
			SchedulerHeaderPainter headerPainter = header.Painter.HeaderPainter;
			SchedulerHeaderCollection subHeaders = CreateHorizontalHeaders(SchedulerHeaderType.Resource, Resources.Count, header.Bounds, separatorSize, headerPainter.HeaderSeparatorWidth);
			CalcResourceHeaderLayout(header, subHeaders, false);
		}
		/// <summary>
		/// subHeaders needs at least Resources.Count items. Each gets its resource's caption as
		/// both caption and tooltip text, and setting the tooltip measures it.
		/// </summary>
		protected void CalcResourceHeaderLayout(CompositeHeader header, SchedulerHeaderCollection subHeaders, bool reverseOrder) {
			for(int i = Resources.Count, n = 0; n < i; n++) {
				subHeaders[n].Caption = Resources[n].Caption;
				subHeaders[n].ToolTipText = Resources[n].Caption;
				subHeaders[n].Resource = Resources[n];
			}
			header.Headers.AddRange(subHeaders);
		}
		protected Rectangle[] CalcResourceSubHeadersRects(Rectangle bounds, int count) {
			// The first resource header's sub-headers serve as the reference, so ResourceHeaders
			// must already hold one.
			SchedulerHeaderCollection sh = ViewInfo.ResourceHeaders[0].Headers;
			return CalcSubHeadersRects(sh, bounds, count);
		}
		/// <summary>
		/// Only the first header gets a left border and only the last gets a right border, so a
		/// single header gets both. Borders are only switched on here, never off.
		/// </summary>
		protected static void AdjustHorizontalHeaderBorders(CompositeHeader header, int headerIndex, int headersCount) {
			if(headerIndex == 0)
				header.LeftBorder = true;
			if(headerIndex + 1 == headersCount)
				header.RightBorder = true;
		}
		/// <summary>
		/// The vertical counterpart: the first header gets the bottom border and the last gets the
		/// top border.
		/// </summary>
		protected static void AdjustVerticalHeaderBorders(CompositeHeader header, int headerIndex, int headersCount) {
			if(headerIndex == 0)
				header.BottomBorder = true;
			if(headerIndex + 1 == headersCount)
				header.TopBorder = true;
		}
	}
	#endregion
}
