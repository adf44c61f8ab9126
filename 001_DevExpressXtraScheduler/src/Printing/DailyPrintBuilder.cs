/*
 * Prints one element per day: intervals go into a DayIntervalCollection, each header gets a
 * one-day duration, and each element's content is a print view built for its interval.
 */
using System;
using System.Drawing;
using DevExpress.XtraScheduler.Printing;
using DevExpress.Printing.Core;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Printing {
	#region DailyPrintBuilder
	public class DailyPrintBuilder : MultiPagePrintBuilder {
		public DailyPrintBuilder(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		protected override TimeIntervalCollection CreateTimeIntervalCollection() {
			return new DayIntervalCollection();
		}
		protected override TimeSpan GetDefaultDuration() { return DateTimeHelper.DaySpan; }
		protected override ObjectInfoArgsEx GetContentInfo(SchedulerPrintStyle printStyle, Rectangle elementBounds, TimeInterval interval) {
			DayPrintViewBuilder builder = new DayPrintViewBuilder(PrintInfoArgs);
			// Only the date part of the start is used and the day count is 1, so each element
			// shows a single day.
			builder.InitializeDaysBuilder(interval.Start.Date, printStyle as DailyPrintStyle, elementBounds, 1);
			return builder.BuildPrintInfo();
		}
	}
	#endregion
}
