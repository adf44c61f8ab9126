/*
 * The built-in appointment form that the scheduler shows when no EditAppointmentFormShowing
 * handler takes the edit. It edits subject, location, start and end, all-day, label, status and
 * description through an AppointmentFormController, and the recurrence of a series through the
 * recurrence form. OK refuses an end before the start and a time that conflicts when conflicts are
 * forbidden; otherwise it applies the changes.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.UI;

#endregion

namespace DevExpress.XtraScheduler.Forms {
	#region AppointmentEditForm
	/// <summary>
	/// The editors read from and write to the controller and its EditedAppointmentCopy; only OK
	/// calls ApplyChanges, and Cancel closes without it.
	/// </summary>
	public class AppointmentEditForm : Form {
		readonly AppointmentFormController controller;
		readonly TextBox edtSubject = new TextBox();
		readonly TextBox edtLocation = new TextBox();
		readonly DateTimePicker edtStart = new DateTimePicker();
		readonly DateTimePicker edtEnd = new DateTimePicker();
		readonly CheckBox chkAllDay = new CheckBox();
		readonly ComboBox cbLabel = new ComboBox();
		readonly ComboBox cbStatus = new ComboBox();
		readonly TextBox edtDescription = new TextBox();
		/// <summary>
		/// The controller is created first because InitializeComponent reads its appointments, and
		/// LoadValues comes last because it fills controls that InitializeComponent creates.
		/// </summary>
		public AppointmentEditForm(SchedulerControl control, Appointment apt) {
			this.controller = new AppointmentFormController(control, apt);
			InitializeComponent();
			LoadValues();
		}
		protected AppointmentFormController Controller { get { return controller; } }
		/// <summary>
		/// An empty subject gives the title the localized open-appointment caption. OK has
		/// DialogResult.None so a click does not close the form; OnOkClick sets DialogResult only
		/// after its checks pass. Recurrence is enabled only for a pattern appointment.
		/// </summary>
		void InitializeComponent() {
			Text = controller.SourceAppointment.Subject.Length > 0 ? controller.SourceAppointment.Subject : SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_OpenAppointment);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(440, 330);
			AddRow("Subject:", edtSubject, 12);
			AddRow("Location:", edtLocation, 40);
			edtStart.Format = edtEnd.Format = DateTimePickerFormat.Custom;
			edtStart.CustomFormat = edtEnd.CustomFormat = "ddd dd/MM/yyyy HH:mm";
			AddRow("Start time:", edtStart, 68);
			AddRow("End time:", edtEnd, 96);
			chkAllDay.Text = SchedulerLocalizer.GetString(SchedulerStringId.Caption_AllDay);
			chkAllDay.Bounds = new Rectangle(100, 124, 200, 22);
			chkAllDay.CheckedChanged += new EventHandler(OnAllDayChanged);
			Controls.Add(chkAllDay);
			cbLabel.DropDownStyle = cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			AddRow("Label:", cbLabel, 152);
			AddRow("Show time as:", cbStatus, 180);
			edtDescription.Multiline = true;
			edtDescription.ScrollBars = ScrollBars.Vertical;
			edtDescription.Bounds = new Rectangle(12, 212, 416, 74);
			Controls.Add(edtDescription);
			Button btnOk = AddButton("OK", 272, DialogResult.None);
			btnOk.Click += new EventHandler(OnOkClick);
			AddButton("Cancel", 356, DialogResult.Cancel);
			Button btnRecurrence = AddButton("Recurrence...", 12, DialogResult.None);
			btnRecurrence.Width = 100;
			btnRecurrence.Enabled = controller.EditedAppointmentCopy.Type == AppointmentType.Pattern;
			btnRecurrence.Click += new EventHandler(OnRecurrenceClick);
			AcceptButton = btnOk;
		}
		/// <summary>
		/// Rows sit 28 pixels apart; the label is 3 pixels lower so its text lines up with the
		/// 22-pixel editor.
		/// </summary>
		void AddRow(string caption, Control editor, int top) {
			Label label = new Label();
			label.Text = caption;
			label.Bounds = new Rectangle(12, top + 3, 86, 20);
			editor.Bounds = new Rectangle(100, top, 328, 22);
			Controls.Add(label);
			Controls.Add(editor);
		}
		Button AddButton(string caption, int left, DialogResult result) {
			Button button = new Button();
			button.Text = caption;
			button.Bounds = new Rectangle(left, 296, 75, 25);
			button.DialogResult = result;
			Controls.Add(button);
			return button;
		}
		void LoadValues() {
			Appointment apt = controller.EditedAppointmentCopy;
			SchedulerStorage storage = controller.Control.Storage;
			edtSubject.Text = controller.Subject;
			edtLocation.Text = apt.Location;
			edtStart.Value = controller.StartDate;
			edtEnd.Value = controller.EndDate;
			chkAllDay.Checked = controller.AllDay;
			edtDescription.Text = apt.Description;
			if (storage != null) {
				for (int i = 0; i < storage.Appointments.Labels.Count; i++)
					cbLabel.Items.Add(storage.Appointments.Labels[i].DisplayName);
				for (int i = 0; i < storage.Appointments.Statuses.Count; i++)
					cbStatus.Items.Add(storage.Appointments.Statuses[i].DisplayName);
			}
			// A combo index stands for the label or status id; an id past the end of the list
			// leaves nothing selected.
			cbLabel.SelectedIndex = controller.LabelId < cbLabel.Items.Count ? controller.LabelId : -1;
			cbStatus.SelectedIndex = apt.StatusId < cbStatus.Items.Count ? apt.StatusId : -1;
		}
		void OnAllDayChanged(object sender, EventArgs e) {
			string format = chkAllDay.Checked ? "ddd dd/MM/yyyy" : "ddd dd/MM/yyyy HH:mm";
			edtStart.CustomFormat = edtEnd.CustomFormat = format;
		}
		void StoreValues() {
			Appointment apt = controller.EditedAppointmentCopy;
			controller.Subject = edtSubject.Text;
			apt.Location = edtLocation.Text;
			apt.Description = edtDescription.Text;
			// AllDay is cleared while the dates are stored and set afterwards. An all-day span
			// picked as day 3 to day 4 is stored as day 3 00:00 to day 5 00:00.
			controller.AllDay = false;
			controller.StartDate = chkAllDay.Checked ? edtStart.Value.Date : edtStart.Value;
			controller.EndDate = chkAllDay.Checked ? edtEnd.Value.Date.AddDays(1) : edtEnd.Value;
			controller.AllDay = chkAllDay.Checked;
			// With nothing selected the label and status keep their values.
			if (cbLabel.SelectedIndex >= 0)
				controller.LabelId = cbLabel.SelectedIndex;
			if (cbStatus.SelectedIndex >= 0)
				apt.StatusId = cbStatus.SelectedIndex;
		}
		void OnOkClick(object sender, EventArgs e) {
			// In all-day mode equal start and end pass, giving a one-day appointment.
			if (edtEnd.Value < edtStart.Value) {
				MessageBox.Show(this, "The end time must not be before the start time.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Values are stored before the conflict check so it sees the new times; after a
			// refusal the copy keeps them.
			StoreValues();
			if (!controller.IsConflictResolved()) {
				MessageBox.Show(this, "The appointment conflicts with another one.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			controller.ApplyChanges();
			DialogResult = DialogResult.OK;
		}
		void OnRecurrenceClick(object sender, EventArgs e) {
			// The recurrence form gets the current edits, and the pickers are reloaded from the
			// copy afterwards.
			StoreValues();
			Appointment apt = controller.EditedAppointmentCopy;
			using (AppointmentRecurrenceForm form = new AppointmentRecurrenceForm(apt, controller.Control.OptionsView.FirstDayOfWeek))
				form.ShowDialog(this);
			edtStart.Value = apt.Start;
			edtEnd.Value = apt.End;
		}
	}
	#endregion
}
