/*
 * Base for print builders that emit one element per visible interval. BuildPrintInfo collects the
 * intervals, then between Printer.BeginPrint and EndPrint asks the printer for a new horizontal
 * rectangle per interval and fills it with a header followed by content. The header calculation
 * takes the rectangle by reference, so the content gets whatever bounds remain after the header.
 * Subclasses supply the interval collection type, the content and the default header duration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.Printing.Core;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Localization;
namespace DevExpress.XtraScheduler.Printing {
	#region MultiPagePrintBuilder
	public abstract class MultiPagePrintBuilder : SchedulerPrintBuilder {
		public MultiPagePrintBuilder(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		protected virtual TimeIntervalCollection CreateTimeIntervalCollection() {
			return null;
		}
		protected virtual TimeIntervalCollection GetVisibleIntervals() {
			// The collection type comes from CreateTimeIntervalCollection, which subclasses
			// override to return a non-null collection.
			TimeIntervalCollection intervals = CreateTimeIntervalCollection();
			PrintStyleWithDateRange style = PrintStyle as PrintStyleWithDateRange;
			// Without a date-range style the active view's visible intervals are copied; with one,
			// a single interval from StartRangeDate to EndRangeDate is added.
			if (style == null)
				intervals.AddRange(Control.ActiveView.VisibleIntervals);
			else
				intervals.Add(new TimeInterval(style.StartRangeDate, style.EndRangeDate));
			return intervals;
		}
		protected virtual int GetElementHorzPages() {
			return 1;
		}
		protected virtual ObjectInfoArgsEx GetHeaderInfo(ref Rectangle elementBounds, DateTime startDate, TimeSpan duration) {
			HeaderPrintInfo res = new HeaderPrintInfo();
			res.Calculate(ref elementBounds, Control, Printer, startDate, duration, PrintStyle.HeadingsFont, PrintStyle.HeadingsFont);
			return res;
		}
		protected virtual TimeSpan GetDefaultDuration() { return TimeSpan.FromDays(0); }
		public virtual ObjectInfoArgsEx CreateElementInfo(Rectangle elementBounds, TimeInterval interval) {
			PrintInfoCollectionArgs element = new PrintInfoCollectionArgs();
			// The header is computed before the content because it changes elementBounds by
			// reference; interval.Start.Date drops the time of day.
			ObjectInfoArgsEx headerInfo = GetHeaderInfo(ref elementBounds, interval.Start.Date, GetDefaultDuration());
			element.Add(headerInfo);
			ObjectInfoArgsEx contentInfo = GetContentInfo(PrintStyle, elementBounds, interval);
			element.Add(contentInfo);
			return element;
		}
		protected abstract ObjectInfoArgsEx GetContentInfo(SchedulerPrintStyle printStyle, Rectangle elementBounds, TimeInterval interval);
		public override ObjectInfoArgsEx BuildPrintInfo() {
			PrintInfoCollectionArgs args = new PrintInfoCollectionArgs();
			TimeIntervalCollection intervals = GetVisibleIntervals();
			int count = intervals.Count;
			Printer.BeginPrint();
			for (int i = 0; i < count; i++) {
				// GetElementHorzPages sets how many horizontal pages one element spans; the base
				// uses 1.
				Rectangle elementBounds = Printer.GetNewHorzRectangle(GetElementHorzPages());
				ObjectInfoArgsEx element = CreateElementInfo(elementBounds, intervals[i]);
				args.Add(element);
			}
			Printer.EndPrint();
			args.Cache = Cache;
			return args;
		}
	}
	#endregion
}
