/*
 * The commands of the scheduler's context menus. Each On* handler runs when its item is chosen,
 * and each OnUpdate* handler sets the item's state when the menu opens. The sender is the menu
 * item; commands about a date or a ruler use the hit under the point where the menu opened.
 */
#region Using Directives

using System;
using System.Collections;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Forms;

#endregion

namespace DevExpress.XtraScheduler {
	public partial class SchedulerControl {
		/// <summary>
		/// Menu handlers for the scheduler control, each acting through the control's own members:
		/// its new-appointment and edit forms, BeginUpdate and EndUpdate, and the storage's
		/// appointments. An OnUpdate* handler only sets Enabled, Visible or Checked on its sender,
		/// so it must mirror the conditions its On* partner checks. Many handlers cast the sender
		/// and read its Tag, so each item must carry the view, time span, status or label object
		/// its handler expects. ContextMenuHitInfo is read afresh from the active view's input
		/// handler on each call, and SingleSelectedAppointment is null unless exactly one
		/// appointment is selected.
		/// </summary>
		SchedulerHitInfo ContextMenuHitInfo { get { return activeView.InputHandler.Data.ContextMenuHitInfo; } }
		Appointment SingleSelectedAppointment { get { return SelectedAppointments.Count == 1 ? SelectedAppointments[0] : null; } }
		#region New appointments
		/// <summary>
		/// The four new-item handlers differ only in the two flags passed to CreateNewAppointment.
		/// </summary>
		public void OnNewAppointment(object sender, EventArgs e) {
			CreateNewAppointment(false, false);
		}
		public void OnNewAllDayEvent(object sender, EventArgs e) {
			CreateNewAppointment(true, false);
		}
		public void OnNewRecurringAppointment(object sender, EventArgs e) {
			CreateNewAppointment(false, true);
		}
		public void OnNewRecurringEvent(object sender, EventArgs e) {
			CreateNewAppointment(true, true);
		}
		/// <summary>
		/// CanCreateAppointment gets only the second flag: false for this item and the all-day one,
		/// true for the two recurring items.
		/// </summary>
		public void OnUpdateNewAppointment(object sender, EventArgs e) {
			((DXMenuItem)sender).Enabled = CanCreateAppointment(false);
		}
		public void OnUpdateNewAllDayEvent(object sender, EventArgs e) {
			((DXMenuItem)sender).Enabled = CanCreateAppointment(false);
		}
		public void OnUpdateNewRecurringAppointment(object sender, EventArgs e) {
			((DXMenuItem)sender).Enabled = CanCreateAppointment(true);
		}
		public void OnUpdateNewRecurringEvent(object sender, EventArgs e) {
			((DXMenuItem)sender).Enabled = CanCreateAppointment(true);
		}
		#endregion
		#region Dates and views
		/// <summary>
		/// Opens the day under the menu in the day view.
		/// </summary>
		public void OnGotoThisDay(object sender, EventArgs e) {
			SchedulerHitInfo hit = ContextMenuHitInfo;
			// Date drops the time of day, so a hit on a 9:30 cell opens that day from midnight.
			// With no hit or no view info, the selection's start is used.
			DateTime date = hit != null && hit.ViewInfo != null ? hit.ViewInfo.Interval.Start.Date : SelectedInterval.Start.Date;
			// ShouldRecalc refuses while the control is update-locked, so no view lays out between
			// setting Start and switching to the day view.
			BeginUpdate();
			try {
				Start = date;
				ActiveViewType = SchedulerViewType.Day;
			}
			finally {
				EndUpdate();
			}
		}
		public void OnUpdateGotoThisDay(object sender, EventArgs e) {
			// Shown only outside the day view and only over a view info, so the item never offers
			// the selection fallback of OnGotoThisDay.
			SchedulerHitInfo hit = ContextMenuHitInfo;
			((DXMenuItem)sender).Visible = ActiveViewType != SchedulerViewType.Day && hit != null && hit.ViewInfo != null;
		}
		public void OnGotoToday(object sender, EventArgs e) {
			GoToToday();
		}
		public void OnGotoDate(object sender, EventArgs e) {
			// The dialog opens on the selected date and the current view. Any result but OK leaves
			// both unchanged, and the using block disposes the form either way.
			using (GotoDateForm form = new GotoDateForm(this, SelectedInterval.Start.Date, ActiveViewType)) {
				if (form.ShowDialog(FindForm()) != DialogResult.OK)
					return;
				BeginUpdate();
				try {
					Start = form.Date;
					ActiveViewType = form.ViewType;
				}
				finally {
					EndUpdate();
				}
			}
		}
		public void OnSwitchToView(object sender, EventArgs e) {
			// The Tag must be a SchedulerViewBase, and the control switches by its Type.
			ActiveViewType = ((SchedulerViewBase)((DXMenuItem)sender).Tag).Type;
		}
		public void OnUpdateSwitchToView(object sender, EventArgs e) {
			DXMenuCheckItem item = (DXMenuCheckItem)sender;
			// A reference comparison: checked only when the Tag is the very view object that is
			// active.
			item.Checked = item.Tag == ActiveView;
		}
		#endregion
		#region Time ruler and time scale
		/// <summary>
		/// Edits the time ruler under the menu in the time ruler form.
		/// </summary>
		public void OnCustomizeTimeRuler(object sender, EventArgs e) {
			SchedulerHitInfo hit = ContextMenuHitInfo;
			// The as cast gives null for any hit that is not on a time ruler, and the handler then
			// returns without opening the form.
			TimeRulerViewInfo ruler = hit != null ? hit.ViewInfo as TimeRulerViewInfo : null;
			if (ruler == null)
				return;
			using (TimeRulerForm form = new TimeRulerForm()) {
				form.TimeRuler = ruler.Ruler;
				// The layout is redone only when the form closes with OK.
				if (form.ShowDialog(FindForm()) == DialogResult.OK)
					ActiveView.LayoutChanged();
			}
		}
		public void OnChangeTimeScale(object sender, EventArgs e) {
			// Outside a day view the item does nothing. The Tag must be a boxed TimeSpan, or the
			// unboxing cast throws.
			DayView view = ActiveView as DayView;
			if (view != null)
				view.TimeScale = (TimeSpan)((DXMenuItem)sender).Tag;
		}
		public void OnUpdateChangeTimeScale(object sender, EventArgs e) {
			DXMenuCheckItem item = (DXMenuCheckItem)sender;
			DayView view = ActiveView as DayView;
			item.Checked = view != null && view.TimeScale == (TimeSpan)item.Tag;
		}
		#endregion
		#region Appointment commands
		public void OnAppointmentEdit(object sender, EventArgs e) {
			// Nothing happens with zero or several appointments selected.
			if (SingleSelectedAppointment != null)
				ShowEditAppointmentForm(SingleSelectedAppointment);
		}
		public void OnUpdateAppointmentEdit(object sender, EventArgs e) {
			Appointment apt = SingleSelectedAppointment;
			((DXMenuItem)sender).Enabled = apt != null && CanEditAppointment(apt);
		}
		/// <summary>
		/// Edits the series that the selected occurrence belongs to.
		/// </summary>
		public void OnEditSeries(object sender, EventArgs e) {
			Appointment apt = SingleSelectedAppointment;
			if (apt != null && apt.RecurrencePattern != null)
				ShowEditAppointmentForm(apt.RecurrencePattern);
		}
		public void OnUpdateEditSeries(object sender, EventArgs e) {
			Appointment apt = SingleSelectedAppointment;
			DXMenuItem item = (DXMenuItem)sender;
			// Visible is set first so that Enabled can reuse it. The && stops before
			// apt.RecurrencePattern is read when apt is null.
			item.Visible = apt != null && apt.RecurrencePattern != null;
			item.Enabled = item.Visible && CanEditAppointment(apt.RecurrencePattern);
		}
		/// <summary>
		/// Gives a changed occurrence back the times and text of its series.
		/// </summary>
		public void OnRestoreOccurrence(object sender, EventArgs e) {
			Appointment apt = SingleSelectedAppointment;
			// Only a changed occurrence is restored. A plain appointment or an unchanged
			// occurrence is left as it is.
			if (apt != null && apt.Type == AppointmentType.ChangedOccurrence)
				Storage.Appointments.RestoreOccurrence(apt);
		}
		public void OnUpdateRestoreOccurrence(object sender, EventArgs e) {
			Appointment apt = SingleSelectedAppointment;
			((DXMenuItem)sender).Visible = apt != null && apt.Type == AppointmentType.ChangedOccurrence;
		}
		public void OnAppointmentDelete(object sender, EventArgs e) {
			if (CanDeleteAppointments())
				DeleteSelectedAppointments();
		}
		public void OnUpdateAppointmentDelete(object sender, EventArgs e) {
			((DXMenuItem)sender).Enabled = CanDeleteAppointments();
		}
		/// <summary>
		/// Sets the status of the selected appointments to the status of the item.
		/// </summary>
		public void OnChangeStatus(object sender, EventArgs e) {
			// Status ids are positions in Statuses, so the Tag must be a status object of that
			// collection; the third status gives id 2.
			int statusId = ((IList)Storage.Appointments.Statuses).IndexOf(((DXMenuItem)sender).Tag);
			// Appointments that CanEditAppointment refuses are skipped without notice, and the
			// rest still change.
			foreach (Appointment apt in SelectedAppointments)
				if (CanEditAppointment(apt))
					apt.StatusId = statusId;
		}
		public void OnUpdateChangeStatus(object sender, EventArgs e) {
			DXMenuCheckItem item = (DXMenuCheckItem)sender;
			int statusId = ((IList)Storage.Appointments.Statuses).IndexOf(item.Tag);
			// With several appointments selected, no status is checked, though the item stays
			// enabled.
			item.Checked = SingleSelectedAppointment != null && SingleSelectedAppointment.StatusId == statusId;
			item.Enabled = SelectedAppointments.Count > 0;
		}
		public void OnChangeAppointmentLabel(object sender, EventArgs e) {
			// Label ids follow the same rule as status ids: the Tag's position in Labels.
			int labelId = ((IList)Storage.Appointments.Labels).IndexOf(((DXMenuItem)sender).Tag);
			foreach (Appointment apt in SelectedAppointments)
				if (CanEditAppointment(apt))
					apt.LabelId = labelId;
		}
		public void OnUpdateChangeAppointmentLabel(object sender, EventArgs e) {
			DXMenuCheckItem item = (DXMenuCheckItem)sender;
			int labelId = ((IList)Storage.Appointments.Labels).IndexOf(item.Tag);
			item.Checked = SingleSelectedAppointment != null && SingleSelectedAppointment.LabelId == labelId;
			item.Enabled = SelectedAppointments.Count > 0;
		}
		#endregion
		#region Drop menu
		/// <summary>
		/// The drop menu follows a drag with the right button: the dragged appointments are moved,
		/// copied or left where they were.
		/// </summary>
		public void OnAppointmentMove(object sender, EventArgs e) {
			// Move commits the drag as it stands, with the DropCommitInfo the input handler kept
			// from the drop.
			InputHandler handler = activeView.InputHandler;
			if (handler.LastDragState != null)
				handler.LastDragState.CommitChanges(handler.DropCommitInfo);
		}
		public void OnAppointmentCopy(object sender, EventArgs e) {
			InputHandler handler = activeView.InputHandler;
			// With no drag state left, the item does nothing.
			if (handler.LastDragState == null)
				return;
			// Setting CopyAppointments before the commit makes the drop copy the appointments
			// rather than move them.
			handler.LastDragState.CopyAppointments = true;
			handler.LastDragState.CommitChanges(handler.DropCommitInfo);
		}
		public void OnUpdateAppointmentCopy(object sender, EventArgs e) {
			// Starts false when nothing is selected. Through &=, a single appointment that
			// CanCopyAppointment refuses disables the item.
			bool enabled = SelectedAppointments.Count > 0;
			foreach (Appointment apt in SelectedAppointments)
				enabled &= CanCopyAppointment(apt);
			((DXMenuItem)sender).Enabled = enabled;
		}
		public void OnAppointmentCancel(object sender, EventArgs e) {
			InputHandler handler = activeView.InputHandler;
			// Rolling back returns the dragged appointments to where they were before the drag.
			if (handler.LastDragState != null)
				handler.LastDragState.RollbackChanges();
		}
		#endregion
	}
}
