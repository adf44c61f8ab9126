/*
 * Builds a memo sheet for each selected appointment, in sorted order. Each sheet has a resource
 * caption heading with a line under it, subject and location, start and end times, the
 * show-time-as status, the recurrence type and pattern, and the description as a full-width block.
 * If the style asks for it, a page break follows each sheet, so each appointment prints on its own
 * page.
 */
using System;
using System.Text;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region MemoPrintBuilder
	public class MemoPrintBuilder : TablePrintBuilder {
		AppearanceObject headerLineAppearance = new AppearanceObject();
		/// <summary>
		/// Thickness passed to the horizontal line drawn under each heading.
		/// </summary>
		protected int HeaderLineThin { get { return 3; } }
		protected AppearanceObject HeaderLineAppearance { get { return headerLineAppearance; } }
		public MemoPrintBuilder(PrintInfoArgs printInfoArgs) : base(printInfoArgs) {
		}
		public override void Dispose() {
		}
		/// <summary>
		/// Adds the line appearance to the dispose helper and colors it through the printer's
		/// converter, after the base appearances are set up.
		/// </summary>
		protected override void PrepeareAppearances() {
			base.PrepeareAppearances();
			Printer.DisposeHelper.Add(headerLineAppearance);
			Printer.ColorConverter.ConvertCellHeaderCaptionLineAppearance(headerLineAppearance);
		}
		public override ObjectInfoArgsEx BuildPrintInfo() {
			PrepeareAppearances();
			TwoColumnTable table = new TwoColumnTable();
			AppointmentBaseCollection appointmentsToPrint = Control.SelectedAppointments;
			// Sorted with the default appointment comparer before any sheets are built, which
			// fixes the printed order.
			appointmentsToPrint.Sort(Appointment.DefaultComparer);
			int appointmentsCount = appointmentsToPrint.Count;
			table.Clear();
			for (int i = 0; i < appointmentsCount; i++)
				AddAppointmentInfo(table, appointmentsToPrint[i]);
			table.Cache = Cache;
			return table;
		}
		protected void AddPageBreakIfNeeded(TwoColumnTable table) {
			MemoPrintStyle memoPrintStyle = (MemoPrintStyle)PrintStyle;
			if (memoPrintStyle.BreakPageAfterEachItem)
				table.AddPageBreak();
		}
		protected void AddAppointmentInfo(TwoColumnTable table, Appointment apt) {
			// The heading is the caption of the resource found by the appointment's ResourceId.
			AddHeaderText(table, Control.Storage.Resources.Items.GetResourceById(apt.ResourceId).Caption);
			table.AddHorizontalLine(HeaderLineAppearance, HeaderLineThin);
			AddText(table, SchedulerStringId.Caption_RecurrenceSubject, apt.Subject);
			AddText(table, SchedulerStringId.Caption_RecurrenceLocation, apt.Location);
			table.AddVerticalSpace(VerticalIndent);
			// The weekday abbreviation, short date and short time are filled into the localized
			// memo date format, all in the current culture.
			string startDateText = string.Format(SchedulerLocalizer.GetString(SchedulerStringId.MemoPrintDateFormat), apt.Start.ToString("ddd"), apt.Start.ToString("d"), apt.Start.ToShortTimeString());
			string endDateText = string.Format(SchedulerLocalizer.GetString(SchedulerStringId.MemoPrintDateFormat), apt.End.ToString("ddd"), apt.End.ToString("d"), apt.End.ToShortTimeString());
			AddText(table, SchedulerStringId.Caption_RecurrenceStartTime, startDateText);
			AddText(table, SchedulerStringId.Caption_RecurrenceEndTime, endDateText);
			AddText(table, SchedulerStringId.Caption_RecurrenceShowTimeAs, Control.ActiveView.GetStatus(apt.StatusId).DisplayName);
			table.AddVerticalSpace(VerticalIndent);
			// Appointments without recurrence info get the localized none caption instead of a
			// type and pattern.
			if (apt.RecurrenceInfo != null) {
				AddText(table, SchedulerStringId.Caption_Recurrence, apt.RecurrenceInfo.Type.ToString());
				AddText(table, SchedulerStringId.Caption_RecurrencePattern, RecurrenceInfo.GetDescription(apt, Control.FirstDayOfWeek));
			} else {
				AddText(table, SchedulerStringId.Caption_Recurrence, SchedulerLocalizer.GetString(SchedulerStringId.Caption_NoneRecurrence));
			}
			table.AddVerticalSpace(VerticalIndent);
			// The description spans the full width, has no label and follows a gap.
			table.AddText(RightAppearance, apt.Description);
			// When the style asks for it, the break is added after every sheet, including the last
			// one.
			AddPageBreakIfNeeded(table);
		}
	}
	#endregion
}
