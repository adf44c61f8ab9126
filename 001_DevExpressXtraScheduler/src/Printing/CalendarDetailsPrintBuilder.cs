/*
 * Builds a day-by-day listing of the visible appointments. For each visible day that has
 * appointments, it adds a date heading and then one time/detail row per appointment, with a gap
 * after each. Page breaks are deferred: a period end only sets a flag, and the break row is
 * inserted just before the next day that actually prints something. As a result, empty days never
 * produce blank pages. An appointment that spans several days shows its description the first time
 * it is listed and refers back to it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region CalendarDetailsPrintBuilder
	public class CalendarDetailsPrintBuilder : TablePrintBuilder {
		/// <summary>
		/// The day being printed, set by SetPrintInterval before each AddDateInfo call.
		/// </summary>
		TimeInterval printInterval;
		/// <summary>
		/// Appointments already listed, used to replace repeated descriptions with a
		/// back-reference. The list is rebuilt on every BuildPrintInfo.
		/// </summary>
		ArrayList printedAppointments;
		public CalendarDetailsPrintBuilder(PrintInfoArgs printInfoArgs)
			: base(printInfoArgs) {
		}
		#region Properties
		protected TimeInterval PrintInterval { get { return this.printInterval; } }
		public new CalendarDetailsPrintStyle PrintStyle { get { return (CalendarDetailsPrintStyle)base.PrintStyle; } }
		#endregion
		#region IDisposable Members
		public override void Dispose() {
			if (printedAppointments != null) {
				printedAppointments.Clear();
				printedAppointments = null;
			}
			base.Dispose();
		}
		#endregion
		/// <summary>
		/// Returns true when a page break should follow this day. Example: with Monday as the first
		/// day of the week, a Sunday returns true for Week because the next day is a Monday. For
		/// Month, 31 January returns true.
		/// </summary>
		protected bool IsPeriodEndDate(DateTime date) {
			if (!this.PrintStyle.UseNewPagePeriod)
				return false;
			switch (this.PrintStyle.StartNewPagePeriod) {
				case PeriodKind.Day:
					return true;
				case PeriodKind.Week:
					return date.AddDays(1).DayOfWeek == DateTimeHelper.FirstDayOfWeek;
				case PeriodKind.Month:
					return date.AddDays(1).Day == 1;
				default:
					return false;
			}
		}
		#region BuildPrintInfo
		public override ObjectInfoArgsEx BuildPrintInfo() {
			PrepeareAppearances();
			TwoColumnTable table = new TwoColumnTable();
			table.Clear();
			DayIntervalCollection dates = new DayIntervalCollection();
			int visibleIntervalsCount = ViewInfo.VisibleIntervals.Count;
			int visibleIntervalsIndex;
			for (visibleIntervalsIndex = 0; visibleIntervalsIndex < visibleIntervalsCount; visibleIntervalsIndex++)
				dates.Add(ViewInfo.VisibleIntervals[visibleIntervalsIndex]);
			printedAppointments = new ArrayList();
			int count = dates.Count;
			bool pageBreakBeforeNewDate = false;
			// The break flag carries from one day to the next until a day with appointments uses
			// it.
			for (int i = 0; i < count; i++) {
				SetPrintInterval(dates[i].Start);
				pageBreakBeforeNewDate = AddDateInfo(table, pageBreakBeforeNewDate);
				// The period end is checked only when no break is already pending, so a break left
				// pending by an empty day is not lost.
				if (!pageBreakBeforeNewDate)
					pageBreakBeforeNewDate = IsPeriodEndDate(dates[i].Start);
			}
			table.Cache = Cache;
			return table;
		}
		#endregion
		private void SetPrintInterval(DateTime date) {
			this.printInterval = new TimeInterval(date, DateTimeHelper.DaySpan);
		}
		/// <summary>
		/// For an empty day the flag is returned unchanged, which passes a pending break on to the
		/// next day. Otherwise the break is emitted before the heading and the flag is cleared.
		/// </summary>
		protected bool AddDateInfo(TwoColumnTable table, bool pageBreakBeforeNewDate) {
			IList appointments = GetAppointments(PrintInterval.Start);
			if (appointments.Count == 0)
				return pageBreakBeforeNewDate;
			if (pageBreakBeforeNewDate) {
				table.AddPageBreak();
				pageBreakBeforeNewDate = false;
			}
			AddHeader(table);
			for (int i = 0; i < appointments.Count; i++)
				AddAppointmentInfo(table, (Appointment)appointments[i]);
			return pageBreakBeforeNewDate;
		}
		void AddAppointmentInfo(TwoColumnTable table, Appointment apt) {
			string timeText = GetTimeText(apt);
			string detailText = GetDetailText(apt);
			AddText(table, timeText, detailText);
			// The appointment is recorded only after its text is built, so its first listing still
			// shows the full description.
			if (!printedAppointments.Contains(apt))
				printedAppointments.Add(apt);
			table.AddVerticalSpace(VerticalIndent);
		}
		/// <summary>
		/// Multi-day appointments show only the part that falls inside the printed day. Example: an
		/// appointment from 22:00 to 02:00 the next day prints 22:00 - 00:00 on the first day and
		/// 00:00 - 02:00 on the second. A middle day that is fully covered prints All Day.
		/// </summary>
		string GetTimeText(Appointment apt) {
			if (apt.AllDay)
				return SchedulerLocalizer.GetString(SchedulerStringId.Caption_AllDay);
			DateTime start = apt.Start;
			DateTime end = apt.End;
			if (!apt.SameDay) {
				TimeInterval intersection = TimeInterval.Intersect(this.PrintInterval, apt.Interval);
				if (intersection.Duration == DateTimeHelper.DaySpan)
					return SchedulerLocalizer.GetString(SchedulerStringId.Caption_AllDay);
				// This is true when the appointment was already running when the printed day
				// began. In that case the range runs from midnight to the intersection's end.
				bool isAppointmentStart = intersection.Start == this.PrintInterval.Start;
				start = isAppointmentStart ? this.PrintInterval.Start : intersection.Start;
				end = isAppointmentStart ? intersection.End : this.PrintInterval.End;
			}
			return GetTimeIntervalString(start, end);
		}
		protected string GetTimeIntervalString(DateTime start, DateTime end) {
			return start.ToShortTimeString() + " - " + end.ToShortTimeString();
		}
		string GetDetailText(Appointment apt) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(apt.Subject);
			string details = SchedulerUtils.StringAssigned(apt.Location) ? string.Format(" - {0}", apt.Location) : "";
			if (details.Length > 0)
				sb.Append(details);
			// A repeated listing shows the localized see-above caption instead of the description.
			// An appointment with no description gets no second line.
			details = printedAppointments.Contains(apt) ? SchedulerLocalizer.GetString(SchedulerStringId.Caption_PleaseSeeAbove) : SchedulerUtils.StringAssigned(apt.Description) ? apt.Description : string.Empty;
			if (details.Length > 0) {
				sb.Append(Environment.NewLine);
				sb.Append(details);
			}
			return sb.ToString();
		}
		IList GetAppointments(DateTime date) {
			ArrayList result = new ArrayList();
			TimeInterval day = new TimeInterval(date, DateTimeHelper.DaySpan);
			foreach (Appointment apt in ViewInfo.VisibleAppointments) {
				// Bounds are excluded, so an appointment that ends exactly at midnight is not
				// listed on the following day.
				if (apt.Interval.IntersectsWithExcludingBounds(day))
					result.Add(apt);
			}
			return result;
		}
		protected void AddHeader(TwoColumnTable table) {
			// The heading is the date as day, month name and year, with the name of DayOfWeek on
			// the line below.
			string headerText = string.Concat(SysDate.ToString("dd MMMM yyyy", PrintInterval.Start), Environment.NewLine, PrintInterval.Start.DayOfWeek.ToString());
			AddHeaderText(table, headerText);
		}
	}
	#endregion
}
