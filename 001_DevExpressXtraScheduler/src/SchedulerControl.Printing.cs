/*
 * The print styles of the scheduler control: one of each kind, made when first asked for. The
 * active print style is the one of the kind OptionsPrint names; the Default kind prints the active
 * view as it is shown, by days, by weeks or by months.
 */
using System.ComponentModel;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler {
	public partial class SchedulerControl {
		SchedulerPrintStyleCollection printStyles;
		SchedulerPrintStyleCollection PrintStyles {
			get {
				if (printStyles == null) {
					printStyles = new SchedulerPrintStyleCollection();
					printStyles.Add(new DailyPrintStyle());
					printStyles.Add(new WeeklyPrintStyle());
					printStyles.Add(new MonthlyPrintStyle());
					printStyles.Add(new TriFoldPrintStyle());
					printStyles.Add(new CalendarDetailsPrintStyle());
					printStyles.Add(new MemoPrintStyle());
				}
				return printStyles;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SchedulerPrintStyle ActivePrintStyle {
			get {
				SchedulerPrintStyleKind kind = OptionsPrint.PrintStyle;
				if (kind == SchedulerPrintStyleKind.Default) {
					switch (ActiveViewType) {
						case SchedulerViewType.Week:
							kind = SchedulerPrintStyleKind.Weekly;
							break;
						case SchedulerViewType.Month:
							kind = SchedulerPrintStyleKind.Monthly;
							break;
						default:
							kind = SchedulerPrintStyleKind.Daily;
							break;
					}
				}
				return PrintStyles[kind];
			}
		}
	}
}
