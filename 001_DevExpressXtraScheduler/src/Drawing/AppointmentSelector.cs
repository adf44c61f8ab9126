/*
 * Moves the active view's appointment selection one step backward or forward through the view's
 * visible appointments. It reads the visible and selected lists from the view's ViewInfo and
 * writes its choice back through View.SelectAppointment. When nothing is selected, it starts from
 * the appointment nearest the view's selected interval. When no further appointment exists in the
 * requested direction, it clears the selection and navigates the view instead of selecting
 * anything.
 */
#region Using Directives

using System;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Drawing {

	#region AppointmentSelector
	public class AppointmentSelector {
		#region Fields
		SchedulerControl control;
		#endregion
		public AppointmentSelector(SchedulerControl control) {
			this.control = control;
		}
		#region Properties
		SchedulerViewBase View { get { return control.ActiveView; } }
		ViewSelectionController SelectionController { get { return View.SelectionController; } }
		#endregion
		public void SelectAppointment(Appointment apt) {
		}
		public void SelectPrevAppointment() {
			SelectPrevNextAppointmentCore(false);
		}
		public void SelectNextAppointment() {
			SelectPrevNextAppointmentCore(true);
		}
		void SelectPrevNextAppointmentCore(bool next) {
			AppointmentBaseCollection visibleAppointments = View.ViewInfo.VisibleAppointments;
			// With no visible appointments there is nothing to move to, and the selection is left
			// unchanged.
			if (visibleAppointments.Count <= 0)
				return;
			Appointment selectedApt = null;
			AppointmentBaseCollection selectedApts = View.ViewInfo.SelectedAppointments;
			if (selectedApts.Count > 0) {
				int index = next ? GetNextValidIndex(selectedApts, visibleAppointments) : GetPrevValidIndex(selectedApts, visibleAppointments);
				if (index >= 0) {
					selectedApt = visibleAppointments[index];
				} else {
					// A negative index means there is no further appointment in that direction.
					// Moving forward jumps to the first visible appointment's interval and moving
					// backward jumps to the last, and this call selects nothing.
					TimeInterval interval = next ? visibleAppointments[0].Interval : visibleAppointments[visibleAppointments.Count - 1].Interval;
					View.ViewInfo.SelectedAppointments.Clear();
					View.GotoTimeInterval(interval);
				}
			} else {
				selectedApt = FindNearestAppointment(visibleAppointments, View.SelectedInterval, next);
			}
			if (selectedApt != null)
				View.SelectAppointment(selectedApt);
		}
		/// <summary>
		/// If FindNearest returns null, a backward search falls back to the last appointment and a
		/// forward search to the first. The caller has already ensured that apts is not empty.
		/// </summary>
		Appointment FindNearestAppointment(AppointmentBaseCollection apts, TimeInterval interval, bool forward) {
			Appointment apt = apts.FindNearest(interval, forward);
			if (apt == null) {
				if (!forward)					
					return apts[apts.Count - 1];
				else 
					return apts[0];	
			}
			return apt;
		}
		int GetNextValidIndex(AppointmentBaseCollection selected, AppointmentBaseCollection apts) {
			// Navigation continues from the last selected appointment. If that appointment is not
			// visible, IndexOf gives -1, so ++index starts the search at index 0.
			int index = apts.IndexOf(selected[selected.Count - 1]);
			if (index == apts.Count - 1) // the last index in apts is selected
				return -1;
			return SchedulerUtils.GetValidIndex(apts, ++index);
		}
		int GetPrevValidIndex(AppointmentBaseCollection selected, AppointmentBaseCollection apts) {
			// Navigation continues from the first selected appointment. If it is not visible (-1),
			// the last visible index is returned directly; for example, with 5 visible
			// appointments this gives 4.
			int index = apts.IndexOf(selected[0]);
			if (index == 0)
				return -1;
			if (index < 0)
				return apts.Count - 1;
			return SchedulerUtils.GetValidIndex(apts, --index);
		}
	}
	#endregion
}
