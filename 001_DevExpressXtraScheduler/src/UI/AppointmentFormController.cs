/*
 * The logic behind an appointment edit form. The form edits a copy of the appointment; the
 * controller says whether the copy differs from the source, whether its time is free when
 * conflicts are forbidden, and applies the copy to the source, adding a new appointment to the
 * storage. Custom fields go back through ApplyCustomFieldsValues, which a derived controller can
 * narrow to the fields it knows.
 */
using System;

namespace DevExpress.XtraScheduler.UI {
	#region AppointmentFormController
	public class AppointmentFormController {
		readonly SchedulerControl control;
		readonly Appointment sourceApt;
		readonly Appointment editedAptCopy;
		public AppointmentFormController(SchedulerControl control, Appointment apt) {
			this.control = control;
			this.sourceApt = apt;
			this.editedAptCopy = apt.Copy();
		}
		#region Properties
		public SchedulerControl Control { get { return control; } }
		public Appointment SourceAppointment { get { return sourceApt; } }
		public Appointment EditedAppointmentCopy { get { return editedAptCopy; } }
		public string Subject { get { return editedAptCopy.Subject; } set { editedAptCopy.Subject = value; } }
		public DateTime StartDate { get { return editedAptCopy.Start; } set { editedAptCopy.Start = value; } }
		public DateTime EndDate { get { return editedAptCopy.End; } set { editedAptCopy.End = value; } }
		public bool AllDay { get { return editedAptCopy.AllDay; } set { editedAptCopy.AllDay = value; } }
		public int LabelId { get { return editedAptCopy.LabelId; } set { editedAptCopy.LabelId = value; } }
		bool IsNewAppointment { get { return control.Storage != null && control.Storage.Appointments.IsNewAppointment(sourceApt); } }
		#endregion
		public virtual bool IsAppointmentChanged() {
			Appointment src = sourceApt;
			Appointment copy = editedAptCopy;
			return src.Subject != copy.Subject || src.Location != copy.Location || src.Description != copy.Description ||
				src.Start != copy.Start || src.End != copy.End || src.AllDay != copy.AllDay ||
				src.LabelId != copy.LabelId || src.StatusId != copy.StatusId || src.HasReminder != copy.HasReminder ||
				(src.HasReminder && copy.HasReminder && src.Reminder.TimeBeforeStart != copy.Reminder.TimeBeforeStart);
		}
		public bool IsConflictResolved() {
			return control.IsConflictResolved(editedAptCopy, sourceApt, false);
		}
		/// <summary>
		/// Writes the copy to the source in one update, and adds the source to the storage when it
		/// is new there. The storage's events wait for the whole update, so that an occurrence, which
		/// becomes an exception as its first value is written, reaches their handlers with all its values.
		/// </summary>
		public void ApplyChanges() {
			bool isNew = IsNewAppointment;
			if (!isNew && !IsAppointmentChanged())
				return;
			Appointment copy = editedAptCopy;
			if (control.Storage != null)
				control.Storage.BeginUpdate();
			sourceApt.BeginUpdate();
			try {
				sourceApt.Subject = copy.Subject;
				sourceApt.Location = copy.Location;
				sourceApt.Description = copy.Description;
				sourceApt.AllDay = copy.AllDay;
				sourceApt.Start = copy.Start;
				sourceApt.End = copy.End;
				sourceApt.LabelId = copy.LabelId;
				sourceApt.StatusId = copy.StatusId;
				sourceApt.HasReminder = copy.HasReminder;
				if (copy.HasReminder)
					sourceApt.Reminder.TimeBeforeStart = copy.Reminder.TimeBeforeStart;
				if (sourceApt.Type == AppointmentType.Pattern && copy.RecurrenceInfo != null)
					sourceApt.RecurrenceInfo.CopyFrom(copy.RecurrenceInfo);
				ApplyCustomFieldsValues();
			}
			finally {
				sourceApt.EndUpdate();
				if (control.Storage != null)
					control.Storage.EndUpdate();
			}
			if (isNew)
				control.Storage.Appointments.Add(sourceApt);
		}
		protected virtual void ApplyCustomFieldsValues() {
			editedAptCopy.CustomFields.CopyTo(sourceApt.CustomFields);
		}
	}
	#endregion
}
