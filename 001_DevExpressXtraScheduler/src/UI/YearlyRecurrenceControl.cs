/*
 * Edits the yearly part of an appointment's repeat rule, as the monthly editor does: a radio group
 * where 0 means every year on a month and day number and 1 means the first to fourth, or the last,
 * of some days of a month. Changing an editor of a line selects that line and writes the rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.UI {
	#region YearlyRecurrenceControl
	/// <summary>
	/// Radio value 0 is the day-number line and 1 is the week-of-month line; UpdateControls picks 0
	/// exactly when RecurrenceInfo.WeekOfMonth is None, so WriteDayNumberLine must keep setting
	/// None for a rule to read back on the same line.
	/// </summary>
	[ToolboxItem(true)]
	public class YearlyRecurrenceControl : RecurrenceControlBase {
		#region Fields
		protected RadioGroup rgrpYearly;
		protected MonthEdit cbYearlyMonth;
		protected SpinEdit spinYearlyDay;
		protected WeekOfMonthEdit cbYearlyWeekOfMonth;
		protected WeekDaysEdit cbYearlyWeekDays;
		protected Label lblYearlyOf;
		protected MonthEdit cbYearlyMonth1;
		#endregion
		public YearlyRecurrenceControl() {
			InitializeComponent();
		}
		#region InitializeComponent
		void InitializeComponent() {
			this.rgrpYearly = new RadioGroup();
			this.cbYearlyMonth = new MonthEdit();
			this.spinYearlyDay = new SpinEdit();
			this.cbYearlyWeekOfMonth = new WeekOfMonthEdit();
			this.cbYearlyWeekDays = new WeekDaysEdit();
			this.lblYearlyOf = new Label();
			this.cbYearlyMonth1 = new MonthEdit();
			this.SuspendLayout();
			this.rgrpYearly.Bounds = new Rectangle(0, 0, 60, 60);
			this.rgrpYearly.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(0, "E&very"), new RadioGroupItem(1, "T&he") });
			this.rgrpYearly.EditValue = 0;
			this.rgrpYearly.EditValueChanged += new EventHandler(rgrpYearly_EditValueChanged);
			this.cbYearlyMonth.Bounds = new Rectangle(64, 4, 96, 20);
			this.cbYearlyMonth.Month = 1;
			this.cbYearlyMonth.EditValueChanged += new EventHandler(cbYearlyMonth_EditValueChanged);
			this.spinYearlyDay.Bounds = new Rectangle(164, 4, 48, 20);
			this.spinYearlyDay.Properties.IsFloatValue = false;
			this.spinYearlyDay.Properties.MinValue = 1;
			this.spinYearlyDay.Properties.MaxValue = 31;
			this.spinYearlyDay.EditValue = 1m;
			this.spinYearlyDay.EditValueChanged += new EventHandler(spinYearlyDay_EditValueChanged);
			this.spinYearlyDay.Validating += new CancelEventHandler(spinYearlyDay_Validating);
			this.spinYearlyDay.Validated += new EventHandler(spinYearlyDay_Validated);
			this.spinYearlyDay.InvalidValue += new InvalidValueExceptionEventHandler(spinYearlyDay_InvalidValue);
			this.cbYearlyWeekOfMonth.Bounds = new Rectangle(64, 34, 64, 20);
			this.cbYearlyWeekOfMonth.WeekOfMonth = WeekOfMonth.First;
			this.cbYearlyWeekOfMonth.EditValueChanged += new EventHandler(OnWeekOfMonthLineChanged);
			this.cbYearlyWeekDays.Bounds = new Rectangle(132, 34, 96, 20);
			this.cbYearlyWeekDays.DayOfWeek = WeekDays.Monday;
			this.cbYearlyWeekDays.EditValueChanged += new EventHandler(OnWeekOfMonthLineChanged);
			this.lblYearlyOf.Bounds = new Rectangle(232, 37, 20, 16);
			this.lblYearlyOf.BackColor = Color.Transparent;
			this.lblYearlyOf.Text = "of";
			this.cbYearlyMonth1.Bounds = new Rectangle(256, 34, 96, 20);
			this.cbYearlyMonth1.Month = 1;
			this.cbYearlyMonth1.EditValueChanged += new EventHandler(OnWeekOfMonthLineChanged);
			this.Appearance.BackColor = Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.Controls.AddRange(new Control[] { this.cbYearlyMonth, this.spinYearlyDay, this.cbYearlyWeekOfMonth, this.cbYearlyWeekDays, this.lblYearlyOf, this.cbYearlyMonth1, this.rgrpYearly });
			this.Name = "YearlyRecurrenceControl";
			this.Size = new Size(376, 108);
			this.ResumeLayout(false);
		}
		#endregion
		protected override void InitRecurrenceInfo() {
			RecurrenceInfo.Type = RecurrenceType.Yearly;
		}
		#region Event handlers
		/// <summary>
		/// Switching lines rewrites RecurrenceInfo from the editors of the newly chosen line, so
		/// the rule always matches what is shown; the suspend check makes changes made by
		/// SelectLine or UpdateControls a no-op here.
		/// </summary>
		void rgrpYearly_EditValueChanged(object sender, EventArgs e) {
			if (IsUpdateSuspended)
				return;
			if ((int)rgrpYearly.EditValue == 1)
				WriteWeekOfMonthLine();
			else
				WriteDayNumberLine();
			RaiseRecurrenceInfoChanged();
		}
		void cbYearlyMonth_EditValueChanged(object sender, EventArgs e) {
			if (IsUpdateSuspended)
				return;
			// SelectLine sets the radio under SuspendUpdate, so rgrpYearly_EditValueChanged
			// returns early and each user edit writes and raises the change only once.
			SelectLine(0);
			WriteDayNumberLine();
			RaiseRecurrenceInfoChanged();
		}
		void spinYearlyDay_EditValueChanged(object sender, EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SelectLine(0);
			// DayNumber is not written here; spinYearlyDay_Validated stores it once the value has
			// passed the month check.
			RecurrenceInfo.WeekOfMonth = WeekOfMonth.None;
			RaiseRecurrenceInfoChanged();
		}
		void spinYearlyDay_Validating(object sender, CancelEventArgs e) {
			// The check uses the chosen month's length, not the spin's range: with month 2,
			// DaysInMonth(2000, 2) is 29, so 30 is refused although MaxValue is 31.
			e.Cancel = !CheckMonthDay(spinYearlyDay, DaysInSelectedMonth);
		}
		/// <summary>
		/// Validated does not fire when Validating cancels, so only a day that fits the month
		/// reaches DayNumber.
		/// </summary>
		void spinYearlyDay_Validated(object sender, EventArgs e) {
			RecurrenceInfo.DayNumber = GetIntegerValue(spinYearlyDay);
			RaiseRecurrenceInfoChanged();
		}
		void spinYearlyDay_InvalidValue(object sender, InvalidValueExceptionEventArgs e) {
			e.ErrorText = GetMonthDayErrorMessage(spinYearlyDay, SchedulerStringId.Msg_InvalidDayNumber, SchedulerStringId.Msg_InvalidDayNumberValue, DaysInSelectedMonth);
		}
		void OnWeekOfMonthLineChanged(object sender, EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SelectLine(1);
			WriteWeekOfMonthLine();
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		/// <summary>
		/// The most days the chosen month has, in a leap year for February.
		/// </summary>
		int DaysInSelectedMonth { get { return DateTime.DaysInMonth(2000, cbYearlyMonth.Month); } }
		/// <summary>
		/// The radio value is changed with updates suspended; the caller writes the rule itself
		/// afterwards.
		/// </summary>
		void SelectLine(int line) {
			SuspendUpdate();
			try {
				rgrpYearly.EditValue = line;
			}
			finally {
				ResumeUpdate();
			}
		}
		void WriteDayNumberLine() {
			RecurrenceInfo.WeekOfMonth = WeekOfMonth.None;
			RecurrenceInfo.Month = cbYearlyMonth.Month;
			RecurrenceInfo.DayNumber = GetIntegerValue(spinYearlyDay);
		}
		void WriteWeekOfMonthLine() {
			RecurrenceInfo.WeekOfMonth = cbYearlyWeekOfMonth.WeekOfMonth;
			RecurrenceInfo.WeekDays = cbYearlyWeekDays.DayOfWeek;
			RecurrenceInfo.Month = cbYearlyMonth1.Month;
		}
		public override void UpdateControls() {
			SuspendUpdate();
			try {
				bool byDayNumber = RecurrenceInfo.WeekOfMonth == WeekOfMonth.None;
				rgrpYearly.EditValue = byDayNumber ? 0 : 1;
				cbYearlyMonth.Month = RecurrenceInfo.Month;
				cbYearlyMonth1.Month = RecurrenceInfo.Month;
				// When the rule is by weekday, the spin shows the start date's day and the week
				// box gets CalcWeekOfMonth, so the line not in use holds sensible values if the
				// user switches to it.
				spinYearlyDay.EditValue = byDayNumber ? RecurrenceInfo.DayNumber : RecurrenceInfo.Start.Day;
				cbYearlyWeekOfMonth.WeekOfMonth = byDayNumber ? CalcWeekOfMonth() : RecurrenceInfo.WeekOfMonth;
				cbYearlyWeekDays.DayOfWeek = RecurrenceInfo.WeekDays;
			}
			finally {
				ResumeUpdate();
			}
		}
		public override void ValidateValues(ValidationArgs args) {
			// Only the day-number line is checked; the week-of-month line always passes, and args
			// keeps its defaults when the day fits.
			if ((int)rgrpYearly.EditValue == 0 && !CheckMonthDay(spinYearlyDay, DaysInSelectedMonth)) {
				args.Valid = false;
				args.ErrorMessage = GetMonthDayErrorMessage(spinYearlyDay, SchedulerStringId.Msg_InvalidDayNumber, SchedulerStringId.Msg_InvalidDayNumberValue, DaysInSelectedMonth);
				args.Control = spinYearlyDay;
			}
		}
	}
	#endregion
}
