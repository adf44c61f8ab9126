/*
 * Pairs menu image indexes with embedded resource names. Each SchedulerIcons value is the position
 * at which the image named by the matching SchedulerIconNames field is added by the context-menu
 * helper, so these values and that load order must stay in step.
 */
#region Using Directives
using System.Windows.Forms;

using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Localization;
#endregion

namespace DevExpress.XtraScheduler.Native {
    public class SchedulerIcons {
		public static int Appointment = 0;
		public static int RecurringAppointment = 1;
		public static int GoToDate = 2;
		public static int Reminder = 3;
		public static int Delete = 4;
		public static int Copy = 5;
    }

	public class SchedulerIconNames {
		/// <summary>
		/// These are manifest resource names looked up in the executing assembly. The last two are
		/// bitmaps and the rest are icons.
		/// </summary>
		public static string Appointment = "DevExpress.XtraScheduler.Images.Appointment.ico";
		public static string RecurringAppointment = "DevExpress.XtraScheduler.Images.RecurringAppointment.ico";
		public static string GoToDate = "DevExpress.XtraScheduler.Images.GoToDate.ico";
		public static string Reminder = "DevExpress.XtraScheduler.Images.Reminder.ico";
		public static string Delete = "DevExpress.XtraScheduler.Images.delete.bmp";
		public static string Copy = "DevExpress.XtraScheduler.Images.copy.bmp";
    } 
}
