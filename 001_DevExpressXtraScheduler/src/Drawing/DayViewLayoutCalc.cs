using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewLayoutCalc
	public abstract class DayViewLayoutCalc : ViewLayoutCalc {
		public DayViewLayoutCalc(DayViewInfo viewInfo)
			: base(viewInfo) {
		}
		public new DayViewInfo ViewInfo { get { return (DayViewInfo)base.ViewInfo; } }
		public new DayView View { get { return (DayView)base.View; } }
		protected DayIntervalCollection Days { get { return (DayIntervalCollection)ViewInfo.VisibleIntervals; } }
		public abstract void CreateHeaders(ref Rectangle bounds);
		public abstract void CreateColumns(Rectangle bounds);
		protected Rectangle[] CalcDaysSubHeadersRects(Rectangle bounds, int count) {
			SchedulerHeaderCollection subHeaders = ViewInfo.DaysHeaders[0].Headers;
			return CalcSubHeadersRects(subHeaders, bounds, count);
		}
		protected virtual int GetDaysHeaderHeight() {
			CompositeHeader tempHeader = new CompositeHeader(View, View.Painter.CompositeHeaderPainter, ViewInfo.PaintAppearance);
			tempHeader.Cache = ViewInfo.GInfo.Cache;
			return View.Painter.CompositeHeaderPainter.CalcObjectMinBounds(tempHeader).Height;
		}
		protected virtual Rectangle[] CalcDaysHeadersRects(Rectangle bounds, int count) {
			return RectUtils.SplitHorizontally(bounds, count);
		}
		protected void CreateDaysHeaders(ref Rectangle bounds, int count, bool separators, bool subHeaders) {
			Rectangle daysBounds = bounds;
			int daysHeaderHeight = GetDaysHeaderHeight();
			daysBounds.Height = daysHeaderHeight;
			if (subHeaders) {
				daysBounds = View.Painter.CompositeHeaderPainter.AdjustSubHeadersBounds(daysBounds);
			}
			Rectangle[] rects = CalcDaysHeadersRects(daysBounds, count);
			for (int i = 0; i < count; i++) {
				CompositeHeader dayHeader = CreateDaysHeader(rects[i], bounds.Height, separators);
				ViewLayoutCalc.AdjustHorizontalHeaderBorders(dayHeader, i, count);
				ViewInfo.DaysHeaders.Add(dayHeader);
			}
			bounds = RectUtils.CutFromTop(bounds, daysHeaderHeight);
		}
		protected CompositeHeader CreateDaysHeader(Rectangle bounds, int separatorHeight, bool separators) {
			CompositeHeader compositeHeader = new CompositeHeader(View, View.Painter.CompositeHeaderPainter, ViewInfo.PaintAppearance);
			compositeHeader.Cache = ViewInfo.GInfo.Cache;
			compositeHeader.Bounds = bounds;
			CalcDaysHeaderLayout(compositeHeader, ViewInfo.GInfo, separatorHeight, separators);
			return compositeHeader;
		}
		protected void CalcDaysHeaderLayout(CompositeHeader header, DevExpress.Utils.Drawing.GraphicsInfo ginfo,
			int separatorHeight, bool separators) {
			int count = Days.Count;
			Size separatorSize = new Size(separators ? CalcVerticalGroupSeparatorWidth() : 0, separatorHeight);
			SchedulerHeaderPainter painter = header.Painter.HeaderPainter;
			SchedulerHeaderCollection headers = CreateHorizontalHeaders(SchedulerHeaderType.Day, count,
				header.Bounds, separatorSize, painter.HeaderSeparatorWidth);
			StringCollection formats = DateTimeFormatHelper.GenerateFormatsWithoutYear();
			DateTime today = DateTime.Today;
			for (int i = 0; i < count; i++) {
				DayHeader dh = (DayHeader)headers[i];
				dh.Alternate = View.MarkTodayHeader && Days[i].Start == today;
				dh.Caption = DateTimeFormatHelper.DateToStringOptimal(ginfo.Graphics, 
					header.HeaderCaptionAppearance.Font, Days[i].Start, dh.CaptionRect.Width, formats);
				dh.ToolTipText = DateTimeFormatHelper.DateToLongDateString(Days[i].Start);
				dh.Interval = Days[i];
			}
			header.Headers.AddRange(headers);
		}
		protected virtual DayViewColumn CreateColumn(DayView view, Resource resource) {
			return new DayViewColumn(View, resource);
		}
		protected void CreateDaysColumns(Rectangle bounds, Resource resource, CompositeHeader daysHeader) {
			int count = Days.Count;
			SchedulerHeaderCollection resourceHeaders = daysHeader.Headers;
			for (int i = 0; i < count; i++) {
				Rectangle headerBounds = resourceHeaders[i].Bounds;
				Rectangle columnBounds = new Rectangle(headerBounds.X, bounds.Y, headerBounds.Width, bounds.Height);
				DayViewColumn col = CreateColumn(View, resource);
				col.FirstInGroup = i == 0;
				col.Bounds = columnBounds;
				col.Interval.Start = Days[i].Start;
				ViewInfo.AddColumn(col);
			}
		}
		#region Html markup generator
#if !SL
		public virtual int CreateHeadersWebContent(System.Web.UI.WebControls.Table parent) {
			return 1;
		}
		void AddSeparator(System.Web.UI.WebControls.TableRow row, int rowSpan) {
			System.Web.UI.WebControls.TableCell separatorCell = new System.Web.UI.WebControls.TableCell();
			separatorCell.RowSpan = rowSpan;
			row.Cells.Add(separatorCell);
			separatorCell.Text = "-";
		}
		protected virtual void CreateSubResourceHeadersWebContent(System.Web.UI.WebControls.Table parent, System.Web.UI.WebControls.TableCell parentCell) {
		}
		protected virtual void CreateSubDaysHeadersWebContent(System.Web.UI.WebControls.Table parent, System.Web.UI.WebControls.TableCell parentCell) {
		}
		protected void CreateDaysHeadersWebContent(System.Web.UI.WebControls.Table parent, System.Web.UI.WebControls.TableRow daysHeaderRow, bool addSeparators) {
			StringCollection formats = DateTimeFormatHelper.GenerateFormatsWithoutYear();
			int count = Days.Count;
			for (int i = 0; i < count; i++) {
				System.Web.UI.WebControls.TableCell dayCell = new System.Web.UI.WebControls.TableCell();
				if (addSeparators && i > 0) {
					AddSeparator(daysHeaderRow, parent.Rows.Count);
				}
					daysHeaderRow.Cells.Add(dayCell);
				dayCell.Text = SysDate.ToString(formats[0], Days[i].Start);
				CreateSubResourceHeadersWebContent(parent, dayCell);
			}
		}
		protected void CreateResourceHeadersWebContent(System.Web.UI.WebControls.Table parent, System.Web.UI.WebControls.TableRow resourcesHeaderRow, bool addSeparators) {
			int count = Resources.Count;
			for (int i = 0; i < count; i++) {
				System.Web.UI.WebControls.TableCell resourceCell = new System.Web.UI.WebControls.TableCell();
				if (addSeparators && i > 0) {
					AddSeparator(resourcesHeaderRow, parent.Rows.Count);
				}
					resourcesHeaderRow.Cells.Add(resourceCell);
				resourceCell.Text = Resources[i].Caption;
				CreateSubDaysHeadersWebContent(parent, resourceCell);
			}
		}
#endif
		#endregion
	}
	#endregion
}
