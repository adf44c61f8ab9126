/*
 * Holds two shared arrays of fixed spans. One lists 19 reminder spans ascending from zero minutes
 * to two days, and the other lists -15, -10 and -5 minutes.
 */
using System;
using DevExpress.XtraScheduler;
namespace DevExpress.XtraScheduler.Native {
	public class ReminderTimeSpans {
		/// <summary>
		/// These are public static fields, so any element a caller changes is seen by every later
		/// reader.
		/// </summary>
		public static TimeSpan[] ReminderTimeSpanValues = new TimeSpan[] { 
			TimeSpan.FromMinutes(0), TimeSpan.FromMinutes(5), TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), 
			TimeSpan.FromHours(2), TimeSpan.FromHours(3), TimeSpan.FromHours(4), TimeSpan.FromHours(5), TimeSpan.FromHours(6), TimeSpan.FromHours(7), TimeSpan.FromHours(8), TimeSpan.FromHours(9), 
			TimeSpan.FromHours(10), TimeSpan.FromHours(11), TimeSpan.FromHours(12), TimeSpan.FromDays(1), TimeSpan.FromDays(2) };
		public static TimeSpan[] BeforeStartTimeSpanValues = new TimeSpan[] { TimeSpan.FromMinutes(-15), TimeSpan.FromMinutes(-10), TimeSpan.FromMinutes(-5) };
	}
}
