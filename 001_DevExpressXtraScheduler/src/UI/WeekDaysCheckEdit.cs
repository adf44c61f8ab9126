/*
 * Seven check boxes, one a day of the week, that edit a WeekDays value. The days run from the first
 * day of the week (the culture's when it is System), in two rows when the control is high enough
 * for them and in one row otherwise. WeekDaysChanged tells of every change the user makes, and of a new
 * value set by code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.UI {
	#region WeekDaysCheckEdit
	[ToolboxItem(true)]
	public class WeekDaysCheckEdit : XtraUserControl, ISupportInitialize {
		const int CheckHeight = 20;
		const int RowHeight = CheckHeight + 4;
		#region Fields
		CheckEdit[] checks = new CheckEdit[DateTimeHelper.DaysInWeek];
		FirstDayOfWeek firstDayOfWeek = FirstDayOfWeek.System;
		int lockCount;
		EventHandler onWeekDaysChanged;
		#endregion
		public WeekDaysCheckEdit() {
			for (int i = 0; i < checks.Length; i++) {
				CheckEdit check = new CheckEdit();
				check.Properties.Caption = DateTimeFormatInfo.CurrentInfo.GetDayName((DayOfWeek)i);
				check.Properties.Appearance.BackColor = Color.Transparent;
				check.CheckedChanged += new EventHandler(OnCheckedChanged);
				checks[i] = check;
			}
			Controls.AddRange(checks);
		}
		#region Properties
		[DefaultValue(FirstDayOfWeek.System)]
		public FirstDayOfWeek FirstDayOfWeek {
			get { return firstDayOfWeek; }
			set {
				firstDayOfWeek = value;
				LayoutChecks();
			}
		}
		[DefaultValue(WeekDays.None)]
		public WeekDays WeekDays {
			get {
				WeekDays result = WeekDays.None;
				for (int i = 0; i < checks.Length; i++)
					if (checks[i].Checked)
						result |= DateTimeHelper.ToWeekDays((DayOfWeek)i);
				return result;
			}
			set {
				if (WeekDays == value)
					return;
				lockCount++;
				try {
					for (int i = 0; i < checks.Length; i++)
						checks[i].Checked = (value & DateTimeHelper.ToWeekDays((DayOfWeek)i)) != WeekDays.None;
				}
				finally {
					lockCount--;
				}
				RaiseWeekDaysChanged();
			}
		}
		#endregion
		public event EventHandler WeekDaysChanged { add { onWeekDaysChanged += value; } remove { onWeekDaysChanged -= value; } }
		void RaiseWeekDaysChanged() {
			if (onWeekDaysChanged != null)
				onWeekDaysChanged(this, EventArgs.Empty);
		}
		void OnCheckedChanged(object sender, EventArgs e) {
			if (lockCount == 0)
				RaiseWeekDaysChanged();
		}
		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			LayoutChecks();
		}
		void LayoutChecks() {
			DayOfWeek first = (firstDayOfWeek == FirstDayOfWeek.System) ? DateTimeHelper.FirstDayOfWeek : (DayOfWeek)firstDayOfWeek;
			int columns = ClientSize.Height >= RowHeight + CheckHeight ? 4 : checks.Length;
			int width = ClientSize.Width / columns;
			for (int i = 0; i < checks.Length; i++) {
				CheckEdit check = checks[((int)first + i) % checks.Length];
				check.Bounds = new Rectangle(i % columns * width, i / columns * RowHeight, width, CheckHeight);
				check.TabIndex = i;
			}
		}
		#region ISupportInitialize
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
			LayoutChecks();
		}
		#endregion
	}
	#endregion
}
