/*
 * Base of the daily, weekly, monthly and yearly editors of the recurrence form. Each edits the
 * RecurrenceInfo it is given (or one of its own, made on first use) and raises
 * RecurrenceInfoChanged when the user changes it. UpdateControls copies the rule into the editors;
 * both directions run between SuspendUpdate and ResumeUpdate, so that changes made by code are not
 * taken for the user's. The helpers check the counts and day numbers typed in.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.UI {
	#region RecurrenceControlBase
	[ToolboxItem(false)]
	public class RecurrenceControlBase : XtraUserControl {
		#region Fields
		RecurrenceInfo recurrenceInfo;
		int suspendUpdateCount;
		EventHandler onRecurrenceInfoChanged;
		#endregion
		#region Properties
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RecurrenceInfo RecurrenceInfo {
			get {
				if (recurrenceInfo == null) {
					recurrenceInfo = new RecurrenceInfo();
					InitRecurrenceInfo();
				}
				return recurrenceInfo;
			}
			set { recurrenceInfo = value; }
		}
		protected bool IsUpdateSuspended { get { return suspendUpdateCount > 0; } }
		#endregion
		#region Events
		public event EventHandler RecurrenceInfoChanged { add { onRecurrenceInfoChanged += value; } remove { onRecurrenceInfoChanged -= value; } }
		protected void RaiseRecurrenceInfoChanged() {
			if (onRecurrenceInfoChanged != null)
				onRecurrenceInfoChanged(this, EventArgs.Empty);
		}
		#endregion
		protected void SuspendUpdate() {
			suspendUpdateCount++;
		}
		protected void ResumeUpdate() {
			if (suspendUpdateCount > 0)
				suspendUpdateCount--;
		}
		/// <summary>
		/// Sets the type of a rule the editor made for itself.
		/// </summary>
		protected virtual void InitRecurrenceInfo() {
		}
		public virtual void UpdateControls() {
		}
		public virtual void ValidateValues(ValidationArgs args) {
		}
		public virtual void CheckForWarnings(ValidationArgs args) {
		}
		#region Value helpers
		protected int GetIntegerValue(SpinEdit edit) {
			return Convert.ToInt32(edit.Value);
		}
		protected bool CheckPositiveValue(TextEdit edit) {
			return ControlInputHelper.CheckPositiveValue(edit);
		}
		protected string GetPositiveValueErrorMessage(TextEdit edit, SchedulerStringId invalidNumberId, SchedulerStringId invalidValueId) {
			return ControlInputHelper.GetPositiveValueErrorMessage(edit, invalidNumberId, invalidValueId);
		}
		protected bool CheckMonthDay(SpinEdit edit, int maxDay) {
			int value;
			return ControlInputHelper.TryGetIntegerValue(edit, out value) && value >= 1 && value <= maxDay;
		}
		protected string GetMonthDayErrorMessage(SpinEdit edit, SchedulerStringId invalidNumberId, SchedulerStringId invalidValueId, int maxDay) {
			int value;
			if (!ControlInputHelper.TryGetIntegerValue(edit, out value))
				return SchedulerLocalizer.GetString(invalidNumberId);
			return String.Format(SchedulerLocalizer.GetString(invalidValueId), maxDay);
		}
		/// <summary>
		/// A day number above 28 is missing from some months, where the occurrence falls on the
		/// month's last day instead; the user is asked to confirm it.
		/// </summary>
		protected void ValidateLargeDayNumber(ValidationArgs args, SpinEdit edit) {
			int value;
			if (!ControlInputHelper.TryGetIntegerValue(edit, out value) || value <= 28)
				return;
			args.Valid = false;
			args.ErrorMessage = String.Format("Some months have fewer than {0} days. For these months, the occurrence will fall on the last day of the month.", value);
			args.Control = edit;
		}
		/// <summary>
		/// The week of the month of the rule's start: days 1 to 7 are the first week, and the
		/// fifth week counts as the last.
		/// </summary>
		protected WeekOfMonth CalcWeekOfMonth() {
			int week = (RecurrenceInfo.Start.Day - 1) / DateTimeHelper.DaysInWeek + 1;
			return week > (int)WeekOfMonth.Fourth ? WeekOfMonth.Last : (WeekOfMonth)week;
		}
		#endregion
	}
	#endregion
}
