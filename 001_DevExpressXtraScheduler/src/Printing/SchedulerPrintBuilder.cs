/*
 * Base class for the objects that turn a print style into a printable layout. CreateInstance maps
 * the style's kind to a builder and gives it a new PrintInfoArgs. The constructor puts the
 * printer's Graphics in a static field and copies the style's color converter onto the printer, so
 * later appearance setup uses that converter. Subclasses produce the layout in BuildPrintInfo.
 */
using System;
using System.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region SchedulerPrintBuilder
	public abstract class SchedulerPrintBuilder : IDisposable {
		/// <summary>
		/// This field is shared by all instances, and each new builder overwrites it with its own
		/// printer's Graphics.
		/// </summary>
		public static Graphics PrinterGraphics;
		PrintInfoArgs printInfoArgs;
		public static SchedulerPrintBuilder CreateInstance(SchedulerPrinter printer, SchedulerPrintStyle printStyle) {
			PrintInfoArgs printInfoArgs = new PrintInfoArgs(printer, printStyle);
			switch (printStyle.Kind) {
				case SchedulerPrintStyleKind.Daily:
					return new DailyPrintBuilder(printInfoArgs);
				case SchedulerPrintStyleKind.Weekly:
					return new WeeklyPrintBuilder(printInfoArgs);
				case SchedulerPrintStyleKind.Monthly:
					return new MonthlyPrintBuilder(printInfoArgs);
				case SchedulerPrintStyleKind.TriFold:
					return new TriFoldPrintBuilder(printInfoArgs);
				case SchedulerPrintStyleKind.CalendarDetails:
					return new CalendarDetailsPrintBuilder(printInfoArgs);
				case SchedulerPrintStyleKind.Memo:
					return new MemoPrintBuilder(printInfoArgs);
				default:
					// Kinds that are not listed yield null, so callers must check the result
					// before using it.
					return null;
			}
		}
		public abstract ObjectInfoArgsEx BuildPrintInfo();
		public SchedulerPrintBuilder(PrintInfoArgs printInfoArgs) {
			this.printInfoArgs = printInfoArgs;
			SchedulerPrintBuilder.PrinterGraphics = printInfoArgs.Printer.GInfo.Graphics;
			// This must run before any appearance conversion, because subclasses read
			// Printer.ColorConverter.
			this.Printer.ColorConverter = this.PrintStyle.ColorConverter;
		}
		#region Properties
		protected SchedulerPrinter Printer { get { return this.printInfoArgs.Printer; } }
		protected SchedulerControl Control { get { return this.Printer.Control; } }
		public SchedulerPrintStyle PrintStyle { get { return this.printInfoArgs.PrintStyle; } }
		public DevExpress.Utils.Drawing.GraphicsCache Cache { get { return this.Printer.GInfo.Cache; } }
		public PrintInfoArgs PrintInfoArgs { get { return printInfoArgs; } }
		#endregion
		#region IDisposable Membres
		public virtual void Dispose() {
			// Only the reference is dropped here. Nothing the args point to is disposed.
			this.printInfoArgs = null;
		}
		#endregion
	}
	#endregion
}
