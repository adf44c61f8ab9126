/*
 * Builds monthly printouts. The multipage base gets month intervals, a default duration of 31
 * days, and the number of horizontal pages per element. Each month's content comes from a
 * MonthPrintViewBuilder working on a cloned style. It is built either as one element over the
 * given bounds or as a left and a right part on two horizontal pages. The view builder keeps the
 * requested part and passes it into every MonthPrintView it creates.
 */
using System;
using System.Drawing;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region MonthlyPrintBuilder
	public class MonthlyPrintBuilder : MultiPagePrintBuilder {
		public MonthlyPrintBuilder(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		protected override TimeIntervalCollection CreateTimeIntervalCollection() {
			return new MonthIntervalCollection();
		}
		protected override TimeSpan GetDefaultDuration() {
			return TimeSpan.FromDays(31);
		}
		protected override int GetElementHorzPages() {
			MonthlyPrintStyle style = this.PrintStyle as MonthlyPrintStyle;
			// Every layout except one page spans two horizontal pages.
			return (style.Layout == PageLayout.OnePage) ? 1 : 2;
		}
		protected override ObjectInfoArgsEx GetContentInfo(SchedulerPrintStyle printStyle, Rectangle elementBounds, TimeInterval interval) {
			PrintInfoCollectionArgs colArgs = new PrintInfoCollectionArgs();
			// Works on a clone, so changes made while building this element leave the caller's
			// style untouched.
			MonthlyPrintStyle monthStyle = (MonthlyPrintStyle)printStyle.Clone();
			MonthPrintViewBuilder builder = new MonthPrintViewBuilder(new PrintInfoArgs(this.Printer, monthStyle));
			if (monthStyle.Layout == PageLayout.OnePage) {
				builder.InitializeMonthBuilder(interval.Start.Date, elementBounds, WeekViewInfoPart.All);
				colArgs.Add(builder.BuildPrintInfo());
			}
			else {
				Rectangle boundsPart = elementBounds;
				// Both parts are one pixel narrower than the page. With an 850-wide page, each
				// part is 849 wide: the left part keeps elementBounds.X, and the right part starts
				// 850 to the right of it.
				boundsPart.Width = Printer.PageSize.Width - 1;
				builder.InitializeMonthBuilder(interval.Start.Date, boundsPart, WeekViewInfoPart.Left);
				colArgs.Add(builder.BuildPrintInfo());
				boundsPart = elementBounds;
				boundsPart.Width = Printer.PageSize.Width - 1;
				boundsPart.X = elementBounds.X + Printer.PageSize.Width;
				builder.InitializeMonthBuilder(interval.Start.Date, boundsPart, WeekViewInfoPart.Right);
				colArgs.Add(builder.BuildPrintInfo());
			}
			return colArgs;
		}
	}
	#endregion
	#region MonthPrintViewBuilder
	public class MonthPrintViewBuilder : ContentPrintBuilderBase {
		WeekViewInfoPart calculationPart;
		public MonthPrintViewBuilder(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		/// <summary>
		/// The stored part is read by CreatePrintView, so it is set here together with the date and
		/// bounds.
		/// </summary>
		public void InitializeMonthBuilder(DateTime date, Rectangle contentBounds, WeekViewInfoPart calculationPart) {
			this.Initialize(date, contentBounds);
			this.calculationPart = calculationPart;
		}
		protected override SchedulerViewBase CreatePrintView(DateTime startDate) {
			// Cloning keeps the StartRangeDate assignment from changing the builder's shared
			// style.
			MonthlyPrintStyle printStyle = (MonthlyPrintStyle)this.PrintStyle.Clone(true);
			printStyle.StartRangeDate = startDate;
			return new MonthPrintView(printStyle, this.Control, calculationPart);
		}
	}
	#endregion
}
