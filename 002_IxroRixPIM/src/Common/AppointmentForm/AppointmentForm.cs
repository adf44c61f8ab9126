/*
 * Edits an appointment or an event through AppointmentFormControllerEx, as NoteForm edits a note:
 * subject, location, label, start and end, all-day, reminder, availability, description, the groups
 * the item belongs to, and its recurrence. An all-day item is an event (TypeOfData 0), a timed one an
 * appointment (4). The recurrence is kept as the XML of its RecurrenceInfo with ' in place of "
 * (RecurrenceInfo), edited in the scheduler's recurrence form, and on OK the item becomes a series
 * with it, or a single item again without one. The groups offered are those under Events; the
 * checked ones come back through ListCheckedGroup as a comma list of GroupIDs. The window size is
 * kept in the registry under AppointmentForm.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraEditors;

namespace IxroRix.PIM.Common.AppointmentForm
{
	/// <summary>
	/// The editor of appointments and events.
	/// </summary>
	public class AppointmentForm : DevExpress.XtraEditors.XtraForm
	{
		private System.Windows.Forms.Label lblSubject;
		private DevExpress.XtraEditors.TextEdit txtSubject;
		private System.Windows.Forms.Label lblLocation;
		private DevExpress.XtraEditors.TextEdit txtLocation;
		private System.Windows.Forms.Label lblLabel;
		private DevExpress.XtraScheduler.UI.AppointmentLabelEdit edtLabel;
		private System.Windows.Forms.Label lblStartTime;
		private DevExpress.XtraEditors.DateEdit dtStart;
		private DevExpress.XtraEditors.TimeEdit tmStart;
		private System.Windows.Forms.Label lblEndTime;
		private DevExpress.XtraEditors.DateEdit dtEnd;
		private DevExpress.XtraEditors.TimeEdit tmEnd;
		private DevExpress.XtraEditors.CheckEdit chkAllDay;
		private DevExpress.XtraEditors.CheckEdit chkReminder;
		private DevExpress.XtraScheduler.UI.DurationEdit edtReminder;
		private System.Windows.Forms.Label lblShowTimeAs;
		private DevExpress.XtraScheduler.UI.AppointmentStatusEdit edtShowTimeAs;
		private System.Windows.Forms.TextBox txtDescription;
		private DevExpress.XtraEditors.GroupControl grpGroup;
		private DevExpress.XtraEditors.CheckedListBoxControl clbGroup;
		private DevExpress.XtraEditors.SimpleButton btnRecurrence;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds the item being edited: Load reads from it and OK writes back to it.
		/// </summary>
		AppointmentFormControllerEx controller;
		/// <summary>
		/// Its Storage fills the label and status lists, and its first day of week is passed to the
		/// recurrence form.
		/// </summary>
		private SchedulerControl m_control;
		/// <summary>
		/// When true, Load opens the recurrence form at once.
		/// </summary>
		private bool m_blOpenRecurrenceForm;
		/// <summary>
		/// The recurrence as RecurrenceInfo XML with ' for "; empty for a single item.
		/// </summary>
		private string m_strRecurrenceInfo = String.Empty;
		/// <summary>
		/// The item's ID in the database, -1 for a new item.
		/// </summary>
		private int m_nCurEventID = -1;
		private string m_strListCheckedGroup = String.Empty;
		/// <summary>
		/// Maps a row of clbGroup to its GroupID.
		/// </summary>
		private Hashtable m_hashGroup = new Hashtable();
		/// <summary>
		/// True while the constructor applies the saved size, so that SizeChanged does not write
		/// the size back in the meantime.
		/// </summary>
		private bool ResizeFlag = false;
		/// <summary>
		/// Set by OK when a check fails. Closing then cancels one close, which btnOK's DialogResult
		/// would otherwise cause.
		/// </summary>
		private bool blCancelClosing = false;

		/// <summary>
		/// The controller wraps the appointment passed in. A series brings its recurrence as XML
		/// with ' in place of ", the form that OK and the recurrence form expect. The saved size is
		/// applied when both values exist; otherwise the current size is stored.
		/// </summary>
		public AppointmentForm(SchedulerControl control, Appointment apt, bool openRecurrenceForm, bool IsLoadFromGird)
		{
			InitializeComponent();

			m_control = control;
			m_blOpenRecurrenceForm = openRecurrenceForm;
			controller = new AppointmentFormControllerEx(control, apt);
			if (apt.Type == AppointmentType.Pattern)
			{
				m_strRecurrenceInfo = apt.RecurrenceInfo.ToXml().Replace("\"", "'");
			}

			//------Size of the form
			Registry reg = new Registry();
			object o1 = reg.GetValue(Registry.APPT_KEY, Registry.SIZE_HIEGHT);
			object o2 = reg.GetValue(Registry.APPT_KEY, Registry.SIZE_WIDTH);
			ResizeFlag = true;
			if (o1 != null && o2 != null)
			{
				this.Height = (int)o1;
				this.Width = (int)o2;
			}
			else
			{
				reg.SetValue(Registry.APPT_KEY, Registry.SIZE_HIEGHT, this.Height);
				reg.SetValue(Registry.APPT_KEY, Registry.SIZE_WIDTH, this.Width);
			}
			ResizeFlag = false;

			Color Col = Color.Black;
			// Col goes in black and is passed by ref; whatever it holds after the call becomes the
			// text color.
			txtDescription.Font = PIMUtils.GetCurFont(ref Col);
			txtDescription.ForeColor = Col;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Properties
		/// <summary>
		/// The recurrence: RecurrenceInfo XML with ' in place of ", empty for a single item.
		/// </summary>
		public string RecurrenceInfo
		{
			get { return m_strRecurrenceInfo; }
			set { m_strRecurrenceInfo = (value != null) ? value : String.Empty; }
		}

		public int CurEventID
		{
			set { m_nCurEventID = value; }
		}

		/// <summary>
		/// The GroupIDs of the item as a comma list; after OK, the groups checked in the form.
		/// </summary>
		public string ListCheckedGroup
		{
			get { return m_strListCheckedGroup; }
			set { m_strListCheckedGroup = (value != null) ? value : String.Empty; }
		}
		#endregion

		private void InitializeComponent()
		{
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new DevExpress.XtraEditors.TextEdit();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new DevExpress.XtraEditors.TextEdit();
			this.lblLabel = new System.Windows.Forms.Label();
			this.edtLabel = new DevExpress.XtraScheduler.UI.AppointmentLabelEdit();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.dtStart = new DevExpress.XtraEditors.DateEdit();
			this.tmStart = new DevExpress.XtraEditors.TimeEdit();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.dtEnd = new DevExpress.XtraEditors.DateEdit();
			this.tmEnd = new DevExpress.XtraEditors.TimeEdit();
			this.chkAllDay = new DevExpress.XtraEditors.CheckEdit();
			this.chkReminder = new DevExpress.XtraEditors.CheckEdit();
			this.edtReminder = new DevExpress.XtraScheduler.UI.DurationEdit();
			this.lblShowTimeAs = new System.Windows.Forms.Label();
			this.edtShowTimeAs = new DevExpress.XtraScheduler.UI.AppointmentStatusEdit();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.grpGroup = new DevExpress.XtraEditors.GroupControl();
			this.clbGroup = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.btnRecurrence = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.grpGroup)).BeginInit();
			this.grpGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSubject
			// 
			this.lblSubject.Location = new System.Drawing.Point(8, 11);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(80, 16);
			this.lblSubject.Text = "Subject:";
			// 
			// txtSubject
			// 
			this.txtSubject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtSubject.Location = new System.Drawing.Point(88, 8);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(416, 20);
			this.txtSubject.TabIndex = 0;
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(8, 39);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(80, 16);
			this.lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new System.Drawing.Point(88, 36);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(208, 20);
			this.txtLocation.TabIndex = 1;
			// 
			// lblLabel
			// 
			this.lblLabel.Location = new System.Drawing.Point(304, 39);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(40, 16);
			this.lblLabel.Text = "Label:";
			// 
			// edtLabel
			// 
			this.edtLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.edtLabel.Location = new System.Drawing.Point(344, 36);
			this.edtLabel.Name = "edtLabel";
			this.edtLabel.Size = new System.Drawing.Size(160, 20);
			this.edtLabel.TabIndex = 2;
			// 
			// lblStartTime
			// 
			this.lblStartTime.Location = new System.Drawing.Point(8, 75);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(80, 16);
			this.lblStartTime.Text = "Start time:";
			// 
			// dtStart
			// 
			this.dtStart.Location = new System.Drawing.Point(88, 72);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(120, 20);
			this.dtStart.TabIndex = 3;
			// 
			// tmStart
			// 
			this.tmStart.Location = new System.Drawing.Point(216, 72);
			this.tmStart.Name = "tmStart";
			this.tmStart.Size = new System.Drawing.Size(80, 20);
			this.tmStart.TabIndex = 4;
			// 
			// chkAllDay
			// 
			this.chkAllDay.Location = new System.Drawing.Point(304, 72);
			this.chkAllDay.Name = "chkAllDay";
			this.chkAllDay.Properties.Caption = "All day event";
			this.chkAllDay.Size = new System.Drawing.Size(120, 20);
			this.chkAllDay.TabIndex = 5;
			this.chkAllDay.CheckedChanged += new System.EventHandler(this.chkAllDay_CheckedChanged);
			// 
			// lblEndTime
			// 
			this.lblEndTime.Location = new System.Drawing.Point(8, 103);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(80, 16);
			this.lblEndTime.Text = "End time:";
			// 
			// dtEnd
			// 
			this.dtEnd.Location = new System.Drawing.Point(88, 100);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.Size = new System.Drawing.Size(120, 20);
			this.dtEnd.TabIndex = 6;
			// 
			// tmEnd
			// 
			this.tmEnd.Location = new System.Drawing.Point(216, 100);
			this.tmEnd.Name = "tmEnd";
			this.tmEnd.Size = new System.Drawing.Size(80, 20);
			this.tmEnd.TabIndex = 7;
			// 
			// chkReminder
			// 
			this.chkReminder.Location = new System.Drawing.Point(8, 136);
			this.chkReminder.Name = "chkReminder";
			this.chkReminder.Properties.Caption = "Reminder:";
			this.chkReminder.Size = new System.Drawing.Size(80, 20);
			this.chkReminder.TabIndex = 8;
			this.chkReminder.CheckedChanged += new System.EventHandler(this.chkReminder_CheckedChanged);
			// 
			// edtReminder
			// 
			this.edtReminder.Location = new System.Drawing.Point(88, 136);
			this.edtReminder.Name = "edtReminder";
			this.edtReminder.Size = new System.Drawing.Size(120, 20);
			this.edtReminder.TabIndex = 9;
			// 
			// lblShowTimeAs
			// 
			this.lblShowTimeAs.Location = new System.Drawing.Point(216, 139);
			this.lblShowTimeAs.Name = "lblShowTimeAs";
			this.lblShowTimeAs.Size = new System.Drawing.Size(88, 16);
			this.lblShowTimeAs.Text = "Show time as:";
			// 
			// edtShowTimeAs
			// 
			this.edtShowTimeAs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.edtShowTimeAs.Location = new System.Drawing.Point(304, 136);
			this.edtShowTimeAs.Name = "edtShowTimeAs";
			this.edtShowTimeAs.Size = new System.Drawing.Size(200, 20);
			this.edtShowTimeAs.TabIndex = 10;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtDescription.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Location = new System.Drawing.Point(8, 168);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(496, 120);
			this.txtDescription.TabIndex = 11;
			// 
			// grpGroup
			// 
			this.grpGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.grpGroup.Controls.Add(this.clbGroup);
			this.grpGroup.Location = new System.Drawing.Point(8, 296);
			this.grpGroup.Name = "grpGroup";
			this.grpGroup.Size = new System.Drawing.Size(496, 88);
			this.grpGroup.TabIndex = 12;
			this.grpGroup.Text = "Groups";
			// 
			// clbGroup
			// 
			this.clbGroup.CheckOnClick = true;
			this.clbGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clbGroup.Name = "clbGroup";
			this.clbGroup.TabIndex = 0;
			// 
			// btnRecurrence
			// 
			this.btnRecurrence.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnRecurrence.Location = new System.Drawing.Point(8, 392);
			this.btnRecurrence.Name = "btnRecurrence";
			this.btnRecurrence.Size = new System.Drawing.Size(96, 25);
			this.btnRecurrence.TabIndex = 13;
			this.btnRecurrence.Text = "Recurrence...";
			this.btnRecurrence.Click += new System.EventHandler(this.btnRecurrence_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(349, 392);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(429, 392);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			// 
			// AppointmentForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.Appearance.Options.UseBackColor = true;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(512, 425);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLabel);
			this.Controls.Add(this.edtLabel);
			this.Controls.Add(this.lblStartTime);
			this.Controls.Add(this.dtStart);
			this.Controls.Add(this.tmStart);
			this.Controls.Add(this.chkAllDay);
			this.Controls.Add(this.lblEndTime);
			this.Controls.Add(this.dtEnd);
			this.Controls.Add(this.tmEnd);
			this.Controls.Add(this.chkReminder);
			this.Controls.Add(this.edtReminder);
			this.Controls.Add(this.lblShowTimeAs);
			this.Controls.Add(this.edtShowTimeAs);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.grpGroup);
			this.Controls.Add(this.btnRecurrence);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(520, 452);
			this.Name = "AppointmentForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Appointment";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AppointmentForm_Closing);
			this.SizeChanged += new System.EventHandler(this.AppointmentForm_SizeChanged);
			this.Load += new System.EventHandler(this.AppointmentForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpGroup)).EndInit();
			this.grpGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Event Handles
		/// <summary>
		/// Fills the controls from the controller's edited copy. The title shows the subject only
		/// when m_nCurEventID is above 0, that is, for a stored item. chkAllDay is set before
		/// SetTimes because SetTimes reads it to show an event's end as its last day. Without a
		/// reminder, the reminder field shows 15 minutes and stays disabled.
		/// </summary>
		private void AppointmentForm_Load(object sender, System.EventArgs e)
		{
			Appointment apt = controller.EditedAppointmentCopy;
			this.Text = (apt.AllDay ? "Event" : "Appointment") + ((m_nCurEventID > 0) ? " - " + apt.Subject : "");

			txtSubject.Text = controller.Subject;
			txtLocation.Text = apt.Location;
			txtDescription.Text = apt.Description;

			edtLabel.Storage = m_control.Storage;
			edtLabel.SelectedIndex = controller.LabelId;
			edtShowTimeAs.Storage = m_control.Storage;
			edtShowTimeAs.SelectedIndex = apt.StatusId;

			chkAllDay.Checked = controller.AllDay;
			SetTimes(controller.StartDate, controller.EndDate);

			edtReminder.LoadDefaults();
			chkReminder.Checked = apt.HasReminder;
			edtReminder.Duration = apt.HasReminder ? apt.Reminder.TimeBeforeStart : TimeSpan.FromMinutes(15);
			edtReminder.Enabled = apt.HasReminder;

			LoadGroup();
			// An occurrence is changed alone; its series keeps the recurrence.
			btnRecurrence.Enabled = !controller.SourceAppointment.IsOccurrence;
			txtSubject.Select();

			// Opened last, when the controls already hold the item's times, so the series starts
			// from them.
			if (m_blOpenRecurrenceForm)
			{
				ShowRecurrenceForm();
			}
		}

		private void chkAllDay_CheckedChanged(object sender, System.EventArgs e)
		{
			// An event takes whole days: its times are not asked.
			tmStart.Visible = tmEnd.Visible = !chkAllDay.Checked;
		}

		private void chkReminder_CheckedChanged(object sender, System.EventArgs e)
		{
			edtReminder.Enabled = chkReminder.Checked;
		}

		private void btnRecurrence_Click(object sender, System.EventArgs e)
		{
			ShowRecurrenceForm();
		}

		/// <summary>
		/// Checks the times, then writes the controls into the edited copy, the groups and the
		/// recurrence, and applies. The end fails the check if it is earlier either by date or with
		/// its time, for example start 10:00 and end 09:00 on the same day.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DateTime dtStartTime = GetStartTime();
			DateTime dtEndTime = GetEndTime();
			if (dtEndTime < dtStartTime || dtEnd.DateTime.Date < dtStart.DateTime.Date)
			{
				System.Windows.Forms.MessageBox.Show("The end time must not be before the start time.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				blCancelClosing = true;
				return;
			}

			Appointment apt = controller.EditedAppointmentCopy;
			controller.Subject = txtSubject.Text.Trim();
			apt.Location = txtLocation.Text.Trim();
			apt.Description = txtDescription.Text;
			// Start and end are set while all-day is off, and only then is all-day set from the
			// box.
			controller.AllDay = false;
			controller.StartDate = dtStartTime;
			controller.EndDate = dtEndTime;
			controller.AllDay = chkAllDay.Checked;
			if (edtLabel.SelectedIndex >= 0) controller.LabelId = edtLabel.SelectedIndex;
			if (edtShowTimeAs.SelectedIndex >= 0) apt.StatusId = edtShowTimeAs.SelectedIndex;
			apt.HasReminder = chkReminder.Checked;
			if (apt.HasReminder)
			{
				apt.Reminder.TimeBeforeStart = edtReminder.Duration;
			}
			// The type follows the box alone: all day gives EVENT, otherwise APPOINTMENT.
			controller.TypeOfData = (int)(chkAllDay.Checked ? IxroRix.PIM.Main.MainForm.TypeOfData.EVENT : IxroRix.PIM.Main.MainForm.TypeOfData.APPOINTMENT);

			if (!controller.IsConflictResolved())
			{
				System.Windows.Forms.MessageBox.Show("The item conflicts with another one.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				blCancelClosing = true;
				return;
			}

			m_strListCheckedGroup = String.Empty;
			// Each checked row's GroupID is found in m_hashGroup by row index and added to the
			// list by PIMUtils.GetGroup.
			for (int i = 0; i < clbGroup.Items.Count; i++)
			{
				if (clbGroup.GetItemChecked(i))
				{
					m_strListCheckedGroup = PIMUtils.GetGroup((int)m_hashGroup[i], m_strListCheckedGroup);
				}
			}

			// The views store the groups of a new item as it is applied; the list is emptied then, so that an item
			// made later in the views without an editor does not take them.
			IxroRix.PIM.ScheduleViewMods.DataAccess.m_strListCheckedGroup = m_strListCheckedGroup;
			ApplyRecurrence();
			controller.ApplyChanges();
			IxroRix.PIM.ScheduleViewMods.DataAccess.m_strListCheckedGroup = String.Empty;
		}

		/// <summary>
		/// Stores each new size. ResizeFlag skips the changes made by the constructor.
		/// </summary>
		private void AppointmentForm_SizeChanged(object sender, System.EventArgs e)
		{
			if (ResizeFlag == true) return;
			Registry reg = new Registry();
			reg.SetValue(Registry.APPT_KEY, Registry.SIZE_HIEGHT, this.Height);
			reg.SetValue(Registry.APPT_KEY, Registry.SIZE_WIDTH, this.Width);
		}

		private void AppointmentForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Keeps the form open once after a warning of OK.
			if (blCancelClosing == true)
			{
				blCancelClosing = false;
				e.Cancel = true;
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Shows start and end; an all-day item ends at the start of the day after its last day.
		/// </summary>
		private void SetTimes(DateTime dtStartTime, DateTime dtEndTime)
		{
			// All-day example: stored from day 3 00:00 to day 5 00:00, it shows days 3 to 4. An
			// end that is not after the start's midnight is not moved back.
			if (chkAllDay.Checked && dtEndTime > dtStartTime.Date)
			{
				dtEndTime = dtEndTime.AddDays(-1);
			}
			// An end still before the start is shown as the start, so the form never opens with an
			// inverted range.
			if (dtEndTime < dtStartTime)
			{
				dtEndTime = dtStartTime;
			}
			dtStart.DateTime = dtStartTime.Date;
			tmStart.Time = dtStartTime;
			dtEnd.DateTime = dtEndTime.Date;
			tmEnd.Time = dtEndTime;
		}

		private DateTime GetStartTime()
		{
			return chkAllDay.Checked ? dtStart.DateTime.Date : dtStart.DateTime.Date + tmStart.Time.TimeOfDay;
		}

		/// <summary>
		/// The inverse of SetTimes for all-day items: days 3 to 4 in the form give day 3 00:00 to
		/// day 5 00:00.
		/// </summary>
		private DateTime GetEndTime()
		{
			return chkAllDay.Checked ? dtEnd.DateTime.Date.AddDays(1) : dtEnd.DateTime.Date + tmEnd.Time.TimeOfDay;
		}

		/// <summary>
		/// Lists the groups under Events, checking those of ListCheckedGroup.
		/// </summary>
		private void LoadGroup()
		{
			// Commas around the list and around each ID match whole IDs only: in ",21,3," the ID 2
			// is not found, although "21" contains it. Removing spaces lets "1, 2" match too. Rows
			// come sorted by GroupID, and m_hashGroup records each row index with its ID for OK.
			string strChecked = "," + m_strListCheckedGroup.Replace(" ", "") + ",";
			DataRow[] drArray = IxroRix.PIM.Main.MainForm.dsCA.CalendarGroup.Select("GroupParentID = " + ((int)IxroRix.PIM.Calendar.Calendar.GroupType.EVENTS).ToString(), "GroupID");
			for (int i = 0; i < drArray.Length; i++)
			{
				clbGroup.Items.Add(drArray[i]["GroupName"].ToString(), strChecked.IndexOf("," + drArray[i]["GroupID"].ToString() + ",") >= 0);
				m_hashGroup.Add(i, int.Parse(drArray[i]["GroupID"].ToString()));
			}
		}

		/// <summary>
		/// Edits the recurrence in the scheduler's recurrence form, on a series with the times of the
		/// form; its Remove Recurrence makes the item single again.
		/// </summary>
		private void ShowRecurrenceForm()
		{
			// A new series is built from the form's current times and all-day state, and the
			// stored recurrence, with its quotes turned back, is read into it.
			Appointment pattern = new Appointment(AppointmentType.Pattern, GetStartTime(), GetEndTime());
			pattern.AllDay = chkAllDay.Checked;
			if (m_strRecurrenceInfo.Length > 0)
			{
				pattern.RecurrenceInfo.FromXml(m_strRecurrenceInfo.Replace("'", "\""));
			}
			using (AppointmentRecurrenceForm fmRecurrence = new AppointmentRecurrenceForm(pattern, m_control.OptionsView.FirstDayOfWeek))
			{
				DialogResult result = fmRecurrence.ShowDialog(this);
				if (result == DialogResult.OK)
				{
					// OK keeps the new recurrence and shows the series' times, which the
					// recurrence form may have changed. Abort empties the recurrence. Cancel
					// leaves both unchanged.
					m_strRecurrenceInfo = pattern.RecurrenceInfo.ToXml().Replace("\"", "'");
					SetTimes(pattern.Start, pattern.End);
				}
				else if (result == DialogResult.Abort)
				{
					m_strRecurrenceInfo = String.Empty;
				}
			}
		}

		/// <summary>
		/// Makes the item a series with the recurrence of the form, or a single item without one.
		/// Reading the item's XML resets its other values, which ApplyChanges then writes again from
		/// the form.
		/// </summary>
		private void ApplyRecurrence()
		{
			// With a recurrence, the source is rebuilt from XML with the Pattern type and the
			// recurrence inside, and the edited copy reads the same recurrence when it has one.
			// Without a recurrence, a series becomes a Normal item again, and a single item is
			// left as it is.
			Appointment apt = controller.SourceAppointment;
			if (m_strRecurrenceInfo.Length > 0)
			{
				string strRecurrence = m_strRecurrenceInfo.Replace("'", "\"");
				apt.FromXml("<Appointment Type=\"" + ((int)AppointmentType.Pattern).ToString() + "\">" + strRecurrence + "</Appointment>");
				if (controller.EditedAppointmentCopy.RecurrenceInfo != null)
				{
					controller.EditedAppointmentCopy.RecurrenceInfo.FromXml(strRecurrence);
				}
			}
			else if (apt.Type == AppointmentType.Pattern)
			{
				apt.FromXml("<Appointment Type=\"" + ((int)AppointmentType.Normal).ToString() + "\"/>");
			}
		}
		#endregion
	}
}
