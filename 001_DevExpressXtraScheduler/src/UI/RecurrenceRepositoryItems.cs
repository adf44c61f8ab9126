/*
 * The settings of the combo boxes of the recurrence editors, each filled with its choices: the
 * days of the week and the usual groups of days, the weeks of a month, and the months. Each
 * Register method tells the editor registry which settings its editor gets.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.UI {
	#region RepositoryItemDayOfWeek
	public class RepositoryItemDayOfWeek : RepositoryItemImageComboBox {
		public RepositoryItemDayOfWeek() {
			Items.Add(new ImageComboBoxItem("day", WeekDays.EveryDay));
			Items.Add(new ImageComboBoxItem("weekday", WeekDays.WorkDays));
			Items.Add(new ImageComboBoxItem("weekend day", WeekDays.WeekendDays));
			for (int i = 0; i < DateTimeHelper.DaysInWeek; i++)
				Items.Add(new ImageComboBoxItem(DateTimeFormatInfo.CurrentInfo.GetDayName((DayOfWeek)i), DateTimeHelper.ToWeekDays((DayOfWeek)i)));
		}
		public static void RegisterWeekDaysEdit() {
			RepositoryItemRegistrator.Register("WeekDaysEdit", typeof(RepositoryItemDayOfWeek));
		}
	}
	#endregion
	#region RepositoryItemWeekOfMonth
	public class RepositoryItemWeekOfMonth : RepositoryItemImageComboBox {
		public RepositoryItemWeekOfMonth() {
			foreach (WeekOfMonth week in new WeekOfMonth[] { WeekOfMonth.First, WeekOfMonth.Second, WeekOfMonth.Third, WeekOfMonth.Fourth, WeekOfMonth.Last })
				Items.Add(new ImageComboBoxItem(week.ToString().ToLower(), week));
		}
		public static void RegisterWeekOfMonthEdit() {
			RepositoryItemRegistrator.Register("WeekOfMonthEdit", typeof(RepositoryItemWeekOfMonth));
		}
	}
	#endregion
	#region RepositoryItemMonth
	public class RepositoryItemMonth : RepositoryItemImageComboBox {
		public RepositoryItemMonth() {
			for (int month = 1; month <= 12; month++)
				Items.Add(new ImageComboBoxItem(DateTimeFormatInfo.CurrentInfo.GetMonthName(month), month));
		}
		public static void RegisterMonthEdit() {
			RepositoryItemRegistrator.Register("MonthEdit", typeof(RepositoryItemMonth));
		}
	}
	#endregion
}
