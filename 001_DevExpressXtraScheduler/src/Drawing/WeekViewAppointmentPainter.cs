/*
 * Paints a week-view appointment's start and end times as clock glyphs or as text. An appointment
 * spanning several days always uses clocks, drawn only where its start or end border is set. A
 * single-day appointment uses clocks when ShowTimeAsClocks is on, and plain strings otherwise.
 */
namespace DevExpress.XtraScheduler.Drawing {
	public class WeekViewAppointmentPainter : AppointmentPainterBase {
		public WeekViewAppointmentPainter(SchedulerControl control)
			: base(control) {
		}
		#region Draw Time
		protected override void DrawTime() {
			bool seveneralDays = ViewInfo.Appointment.SeveralDays;
			if (seveneralDays || ViewInfo.ShowTimeAsClocks) {
				if (seveneralDays) 
					DrawSeveralDaysAptClock();
				 else 
					DrawClockAtLeft();
			}
			else DrawTimeAsText();
		}
		void DrawSeveralDaysAptClock() {
			if (ViewInfo.CanShowStartTime && ViewInfo.StartBorder)
				AppointmentPaintHelper.DrawTimeAsClock(Cache, ViewInfo.StartTimeRect, ViewInfo.Appointment.Start);
			if (ViewInfo.CanShowEndTime && ViewInfo.EndBorder)
				AppointmentPaintHelper.DrawTimeAsClock(Cache, ViewInfo.EndTimeRect, ViewInfo.Appointment.End);
		}
		void DrawClockAtLeft() {
			if (ViewInfo.CanShowStartTime)
				AppointmentPaintHelper.DrawTimeAsClock(Cache, ViewInfo.StartTimeRect, ViewInfo.Appointment.Start);
			if (ViewInfo.CanShowEndTime)
				AppointmentPaintHelper.DrawTimeAsClock(Cache, ViewInfo.EndTimeRect, ViewInfo.Appointment.End);
		}
		/// <summary>
		/// Both strings are drawn without checking CanShowStartTime or CanShowEndTime. The clock
		/// paths do check them.
		/// </summary>
		void DrawTimeAsText() {
			this.Appearance.DrawString(Cache, ViewInfo.StartTimeString, ViewInfo.StartTimeRect);
			this.Appearance.DrawString(Cache, ViewInfo.EndTimeString, ViewInfo.EndTimeRect);
		} 
		#endregion
	}
}
