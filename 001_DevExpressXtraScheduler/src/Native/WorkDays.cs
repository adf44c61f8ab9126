/*
 * Decides whether a date is a work day. A weekday-mask rule tests the date's day of week against a
 * flag set. The collection accepts a date when any of its rules does, so an empty collection
 * reports no work days.
 */
using System;

namespace DevExpress.XtraScheduler.Native {
	public abstract class WorkDay  {
		public abstract bool IsWorkDay(DateTime date);
	}
	public class WeekDaysWorkDay : WorkDay {
		WeekDays weekDays;
		public WeekDaysWorkDay(WeekDays weekDays) {
			this.weekDays = weekDays;
		}
		public override bool IsWorkDay(DateTime date) {
			// Converts DayOfWeek to its single WeekDays flag and tests it against the mask.
			return (weekDays & DateTimeHelper.ToWeekDays(date.DayOfWeek)) != WeekDays.None;
		}
		public WeekDays WeekDays { get { return weekDays; } set { weekDays = value; } }
	}
	public class WorkDaysCollection : NotificationCollection {
		public new WorkDay this[int index] { get { return (WorkDay)InnerList[index]; } }
		public int Add(WorkDay obj) {
			return List.Add(obj);
		}
		public int Add(WeekDays weekDays) {
			return Add(new WeekDaysWorkDay(weekDays));
		}
		public void Remove(WorkDay obj) {
			if(List.Contains(obj))
				List.Remove(obj);
		}
		public bool IsWorkDay(DateTime date) {
			for(int i = 0; i < Count; i++)
				if(this[i].IsWorkDay(date))
					return true;
			return false;
		}
	}
}
