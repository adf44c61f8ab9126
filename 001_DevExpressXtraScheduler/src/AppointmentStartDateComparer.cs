/*
 * Orders appointments by Start, earliest first, using the default comparer; both arguments must be
 * Appointment instances or the cast throws.
 */
using System.Collections;

namespace DevExpress.XtraScheduler {
	#region AppointmentStartDateComparer
	public class AppointmentStartDateComparer : IComparer {
		#region IComparer Members
		public int Compare(object x, object y) {
			Appointment apt1 = (Appointment) x;
			Appointment apt2 = (Appointment) y;

			return Comparer.Default.Compare( apt1.Start, apt2.Start );
		}
		#endregion
	}
	#endregion
}
