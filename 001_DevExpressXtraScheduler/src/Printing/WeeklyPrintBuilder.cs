/*
 * Lays out weekly printouts over several pages, with weeks that start on Monday and last WeekSpan.
 * Each week's content is built either as day columns, through a day builder with a daily style
 * derived from the weekly style, or as a week-view grid, through a week builder. The one-page
 * layout puts everything in one element. Other layouts split the week into two parts, each one
 * page wide and placed side by side. This matches the two horizontal pages reported by
 * GetElementHorzPages.
 */
namespace DevExpress.XtraScheduler.Printing {
	using System;
	using System.Drawing;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraScheduler.Drawing;
	using DevExpress.XtraScheduler.Native;
	public class WeeklyPrintBuilder : MultiPagePrintBuilder {
		public WeeklyPrintBuilder(PrintInfoArgs printInfoArgs) : base(printInfoArgs) {
		}
		protected override DevExpress.XtraScheduler.TimeIntervalCollection CreateTimeIntervalCollection() {
			WeekIntervalCollection result = new WeekIntervalCollection();
			// Fixes week boundaries to Monday.
			result.FirstDayOfWeek = DayOfWeek.Monday;
			return result;
		}
		protected override TimeSpan GetDefaultDuration() {
			return DateTimeHelper.WeekSpan;
		}
		/// <summary>
		/// Returns two pages for any layout other than OnePage, one for each of the side-by-side
		/// parts built below.
		/// </summary>
		protected override int GetElementHorzPages() {
			WeeklyPrintStyle wprintStyle = (WeeklyPrintStyle)PrintStyle;
			if (wprintStyle.Layout != PageLayout.OnePage)
				return 2;
			else
				return 1;
		}
		ObjectInfoArgsEx LeftToRightInfo(Rectangle elementBounds, DevExpress.XtraScheduler.TimeInterval interval) {
			WeeklyPrintStyle wprintStyle = (WeeklyPrintStyle)PrintStyle;
			PrintInfoCollectionArgs summary = new PrintInfoCollectionArgs();
			// The daily style copies only the color converter and the PrintTime setting from the
			// weekly style; everything else keeps the DailyPrintStyle defaults.
			DailyPrintStyle dprintStyle = new DailyPrintStyle();
			dprintStyle.ColorConverter = wprintStyle.ColorConverter;
			dprintStyle.PrintTime = wprintStyle.PrintTime;
			DayPrintViewBuilder dayBuilder = new DayPrintViewBuilder(new PrintInfoArgs(Printer,dprintStyle));
			// Example: with weekends, days = 7 and a layout other than one page gives daysInRow =
			// 3 by integer division, so the first part gets 3 days and the second gets 4. Without
			// weekends, 5 days split into 2 and 3.
			int days = wprintStyle.PrintWeekends ? 7 : 5;
			int daysInRow = wprintStyle.Layout == PageLayout.OnePage ? days : days / 2;
			if (daysInRow == days) {
				dayBuilder.InitializeDaysBuilder(interval.Start.Date, dprintStyle, elementBounds, daysInRow);
				summary.Add(dayBuilder.BuildPrintInfo());
			}
			else {
				Rectangle elementPart1Bounds = elementBounds;
				// Each part is one page width minus one pixel wide. The second part starts one
				// full page width to the right, so each lands on its own horizontal page.
				elementPart1Bounds.Width = Printer.PageSize.Width - 1;
				dayBuilder.InitializeDaysBuilder(interval.Start.Date, dprintStyle, elementPart1Bounds, daysInRow);
				summary.Add(dayBuilder.BuildPrintInfo());
				Rectangle elementPart2Bounds = elementBounds;
				elementPart2Bounds.Width = Printer.PageSize.Width - 1;
				elementPart2Bounds.X = elementBounds.X + Printer.PageSize.Width;
				// Re-initializes the same builder for the second part, starting daysInRow days
				// after the week start with the remaining days.
				dayBuilder.InitializeDaysBuilder(interval.Start.Date.Date.AddDays(daysInRow), dprintStyle, elementPart2Bounds, days - daysInRow);
				summary.Add(dayBuilder.BuildPrintInfo());
			}
			return summary;
		}
		ObjectInfoArgsEx TopToBottomInfo(Rectangle elementBounds, DevExpress.XtraScheduler.TimeInterval interval) {
			WeeklyPrintStyle wprintStyle = (WeeklyPrintStyle)PrintStyle;
			PrintInfoCollectionArgs summary = new PrintInfoCollectionArgs();
			// Cloning gives the week builder its own copy of the style.
			WeeklyPrintStyle wPrintStyle = (WeeklyPrintStyle)wprintStyle.Clone();
			WeekPrintViewBuilder weekViewBuilder = new WeekPrintViewBuilder(new PrintInfoArgs(Printer, wPrintStyle));
			int days = wprintStyle.PrintWeekends ? 7 : 5;
			int daysInRow = wprintStyle.Layout == PageLayout.OnePage ? days : days / 2;
			// Here the day counts only choose between one part and two. The split itself comes
			// from WeekViewInfoPart Left and Right, and both parts start at the same date.
			if (daysInRow == days) {
				weekViewBuilder.InitializeWeekBuilder(interval.Start.Date, elementBounds, WeekViewInfoPart.All);
				summary.Add(weekViewBuilder.BuildPrintInfo());
			}
			else {
				Rectangle elementPart1Bounds = elementBounds;
				elementPart1Bounds.Width = Printer.PageSize.Width - 1;
				weekViewBuilder.InitializeWeekBuilder(interval.Start.Date, elementPart1Bounds, WeekViewInfoPart.Left);
				summary.Add(weekViewBuilder.BuildPrintInfo());
				Rectangle elementPart2Bounds = elementBounds;
				elementPart2Bounds.Width = Printer.PageSize.Width - 1;
				elementPart2Bounds.X = elementBounds.X + Printer.PageSize.Width;
				weekViewBuilder.InitializeWeekBuilder(interval.Start.Date, elementPart2Bounds, WeekViewInfoPart.Right);
				summary.Add(weekViewBuilder.BuildPrintInfo());
			}
			return summary;
		}
		/// <summary>
		/// Reads the builder's own PrintStyle rather than the wprintStyle argument. Any ArrangeDays
		/// value other than LeftToRight goes to TopToBottomInfo.
		/// </summary>
		protected override ObjectInfoArgsEx GetContentInfo(SchedulerPrintStyle wprintStyle, Rectangle elementBounds, TimeInterval interval) {
			WeeklyPrintStyle wPrintStyle = (WeeklyPrintStyle)PrintStyle;
			if (wPrintStyle.ArrangeDays == ArrangeDaysKind.LeftToRight)
				return LeftToRightInfo(elementBounds, interval);
			else
				return TopToBottomInfo(elementBounds, interval);
		}
	}
}
