/*
 * Keeps a list that never holds the same appointment twice and answers time queries over it: the
 * nearest appointment before or after a point, and all appointments overlapping an interval, with
 * a quicker variant for lists already sorted by start.
 */
#region using
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraScheduler;
#endregion

namespace DevExpress.XtraScheduler {
	#region AppointmentBaseCollection
	public class AppointmentBaseCollection : NotificationCollection {
		#region Properties
		[DescriptionAttribute("Provides indexed access to individual items in the collection.")]
		public Appointment this[int index] {
			get { return (Appointment) this.InnerList[index]; }
		}
		#endregion

		/// <summary>
		/// Adding an appointment that is already present leaves the list unchanged and returns its
		/// existing index.
		/// </summary>
		public int Add(Appointment apt) {
			if (!this.List.Contains(apt))
				return this.List.Add(apt);
			else
				return this.List.IndexOf(apt);
		}
		public void AddRange(ICollection c) {
			foreach (Appointment apt in c)
				this.Add(apt);
		}
		public void Remove(Appointment apt) {
			if (this.Contains(apt))
				this.List.Remove(apt);
		}
		public bool Contains(Appointment apt) {
			return this.List.Contains(apt);
		}
		public void Sort(IComparer comparer) {
			this.InnerList.Sort(comparer);
		}
		public int IndexOf(Appointment apt) {
			return this.List.IndexOf(apt);
		}
		/// <summary>
		/// Relies on the list being ordered by start: forward returns the first appointment
		/// starting at or after interval.Start, backward returns the last one ending at or before
		/// it, and null is returned when none qualifies.
		/// </summary>
		protected internal Appointment FindNearest(TimeInterval interval, bool forward) {
			if (forward) {
				for (int i = 0; i < this.Count; i++) {
					if (this[i].Start >= interval.Start)
						return this[i];
				}
			} else {
				for (int i = this.Count - 1; i >= 0; i--) {
					if (this[i].End <= interval.Start)
						return this[i];
				}
			}
			return null;
		}
		public AppointmentBaseCollection GetAppointments(TimeInterval interval) {
			AppointmentBaseCollection result = new AppointmentBaseCollection();
			int count = this.Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = (Appointment) this[i];
				if (interval.IntersectsWithExcludingBounds(apt.Interval))
					result.Add( apt);
			}
			return result;
		}
		public static AppointmentBaseCollection GetAppointmentsFromSortedCollection(AppointmentBaseCollection coll, TimeInterval interval) {
			AppointmentBaseCollection result = new AppointmentBaseCollection();
			int count = coll.Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = (Appointment) coll[i];
				// Stops at the first appointment starting after interval.End, so coll must be
				// sorted by Start, for example with AppointmentStartDateComparer.
				if (apt.Start > interval.End)
					break;
				if (interval.IntersectsWithExcludingBounds(apt.Interval))
					result.Add( apt );
			}
			return result;
		}
	}
	#endregion
}
