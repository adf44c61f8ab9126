/*
 * Base for print builders that render one print view: a subclass calls Initialize with a date and
 * bounds, then BuildPrintInfo creates the view, turns off today-header marking, lays it out in the
 * stored bounds and wraps its view info.
 */
using System;
using System.Drawing;
using DevExpress.Printing.Core;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Printing {
	#region ContentPrintBuilderBase
	public abstract class ContentPrintBuilderBase : SchedulerPrintBuilder {
		DateTime date;
		Rectangle contentBounds;
		protected DateTime Date { get { return date; } }
		protected Rectangle ContentBounds { get { return contentBounds; } }
		public ContentPrintBuilderBase(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		/// <summary>
		/// Must run before BuildPrintInfo, or Date and ContentBounds keep their default values.
		/// </summary>
		protected void Initialize(DateTime date, Rectangle contentBounds) {
			this.date = date;
			this.contentBounds = contentBounds;
		}
		public override ObjectInfoArgsEx BuildPrintInfo() {
			SchedulerViewBase printView = CreatePrintView(Date);
			printView.MarkTodayHeader = false;
			PrepearePrintInfo(printView, ContentBounds);
			PostCreateView(printView);
			return new ViewInfoArgs(printView.ViewInfo);
		}
		protected abstract SchedulerViewBase CreatePrintView(DateTime startDate);
		protected virtual void PostCreateView(SchedulerViewBase printView) {
		}
		protected virtual void PrepearePrintInfo(SchedulerViewBase printView, Rectangle r) {
			// ShouldRecalcFlag is cleared while resources and bounds are assigned and set again
			// before the explicit Calculate; views that are not IPrintView skip both steps.
			IPrintView pv = printView as IPrintView;
			if (pv != null)
				pv.ShouldRecalcFlag = false;
			printView.ViewInfo.VisibleResources = printView.GetVisibleResources();
			printView.ViewInfo.CanShowResources = printView.CanShowResources;
			printView.Bounds = r;
			if (pv != null)
				pv.ShouldRecalcFlag = true;
			printView.ViewInfo.Calculate();
		}
	}
	#endregion
}
