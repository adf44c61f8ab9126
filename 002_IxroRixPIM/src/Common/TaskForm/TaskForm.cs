/*
 * Edits a task through AppointmentFormControllerEx, as NoteForm edits a note: subject, start and due
 * dates (the times of day of the item are kept), status and priority (the custom fields TaskStatus
 * and Priority, listed from the shared dataset's TaskStatus and TaskPriority tables), reminder and
 * notes. OK marks the item a task (TypeOfData 2). The window size is kept in the registry under
 * TaskForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;

namespace IxroRix.PIM.Common.TaskForm
{
	/// <summary>
	/// The editor of tasks.
	/// </summary>
	public class TaskForm : DevExpress.XtraEditors.XtraForm
	{
		private System.Windows.Forms.Label lblSubject;
		private DevExpress.XtraEditors.TextEdit txtSubject;
		private System.Windows.Forms.Label lblStartDate;
		private DevExpress.XtraEditors.DateEdit dtStart;
		private System.Windows.Forms.Label lblDueDate;
		private DevExpress.XtraEditors.DateEdit dtDue;
		private System.Windows.Forms.Label lblStatus;
		private DevExpress.XtraEditors.ComboBoxEdit cbStatus;
		private System.Windows.Forms.Label lblPriority;
		private DevExpress.XtraEditors.ComboBoxEdit cbPriority;
		private DevExpress.XtraEditors.CheckEdit chkReminder;
		private DevExpress.XtraScheduler.UI.DurationEdit edtReminder;
		private System.Windows.Forms.TextBox txtDescription;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds the task being edited: Load reads from it and OK writes back to it.
		/// </summary>
		AppointmentFormControllerEx controller;
		/// <summary>
		/// The TaskStatusID and TaskPriorityID of each row of cbStatus and cbPriority.
		/// </summary>
		private int[] m_arrStatusID;
		private int[] m_arrPriorityID;
		/// <summary>
		/// True while the constructor applies the stored size, so that TaskForm_SizeChanged does
		/// not write the size back to the registry in the middle of setting Height and Width.
		/// </summary>
		private bool ResizeFlag = false;
		/// <summary>
		/// Set by btnOK_Click when a check fails, and read once by TaskForm_Closing, because
		/// btnOK's DialogResult of OK would otherwise close the form.
		/// </summary>
		private bool blCancelClosing = false;

		public TaskForm(SchedulerControl control, Appointment appt, bool IsLoadFromGird)
		{
			InitializeComponent();

			controller = new AppointmentFormControllerEx(control, appt);

			//------Size of the form
			Registry reg = new Registry();
			// If either value is missing, the designer's size is stored instead, so the next
			// opening finds both values.
			object o1 = reg.GetValue(Registry.TASK_KEY, Registry.SIZE_HIEGHT);
			object o2 = reg.GetValue(Registry.TASK_KEY, Registry.SIZE_WIDTH);
			ResizeFlag = true;
			if (o1 != null && o2 != null)
			{
				// The unboxing casts need the stored values to be boxed ints; any other stored
				// type throws InvalidCastException.
				this.Height = (int)o1;
				this.Width = (int)o2;
			}
			else
			{
				reg.SetValue(Registry.TASK_KEY, Registry.SIZE_HIEGHT, this.Height);
				reg.SetValue(Registry.TASK_KEY, Registry.SIZE_WIDTH, this.Width);
			}
			ResizeFlag = false;

			// Black is the colour used unless PIMUtils.GetCurFont changes it through the ref
			// argument.
			Color Col = Color.Black;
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

		private void InitializeComponent()
		{
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new DevExpress.XtraEditors.TextEdit();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.dtStart = new DevExpress.XtraEditors.DateEdit();
			this.lblDueDate = new System.Windows.Forms.Label();
			this.dtDue = new DevExpress.XtraEditors.DateEdit();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblPriority = new System.Windows.Forms.Label();
			this.cbPriority = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkReminder = new DevExpress.XtraEditors.CheckEdit();
			this.edtReminder = new DevExpress.XtraScheduler.UI.DurationEdit();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblSubject
			// 
			this.lblSubject.Location = new System.Drawing.Point(8, 11);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(72, 16);
			this.lblSubject.Text = "Subject:";
			// 
			// txtSubject
			// 
			this.txtSubject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtSubject.Location = new System.Drawing.Point(80, 8);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(384, 20);
			this.txtSubject.TabIndex = 0;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 43);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 16);
			this.lblStartDate.Text = "Start date:";
			// 
			// dtStart
			// 
			this.dtStart.Location = new System.Drawing.Point(80, 40);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(128, 20);
			this.dtStart.TabIndex = 1;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(232, 43);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(56, 16);
			this.lblStatus.Text = "Status:";
			// 
			// cbStatus
			// 
			this.cbStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cbStatus.Location = new System.Drawing.Point(288, 40);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbStatus.Size = new System.Drawing.Size(176, 20);
			this.cbStatus.TabIndex = 3;
			// 
			// lblDueDate
			// 
			this.lblDueDate.Location = new System.Drawing.Point(8, 71);
			this.lblDueDate.Name = "lblDueDate";
			this.lblDueDate.Size = new System.Drawing.Size(72, 16);
			this.lblDueDate.Text = "Due date:";
			// 
			// dtDue
			// 
			this.dtDue.Location = new System.Drawing.Point(80, 68);
			this.dtDue.Name = "dtDue";
			this.dtDue.Size = new System.Drawing.Size(128, 20);
			this.dtDue.TabIndex = 2;
			// 
			// lblPriority
			// 
			this.lblPriority.Location = new System.Drawing.Point(232, 71);
			this.lblPriority.Name = "lblPriority";
			this.lblPriority.Size = new System.Drawing.Size(56, 16);
			this.lblPriority.Text = "Priority:";
			// 
			// cbPriority
			// 
			this.cbPriority.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cbPriority.Location = new System.Drawing.Point(288, 68);
			this.cbPriority.Name = "cbPriority";
			this.cbPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbPriority.Size = new System.Drawing.Size(176, 20);
			this.cbPriority.TabIndex = 4;
			// 
			// chkReminder
			// 
			this.chkReminder.Location = new System.Drawing.Point(8, 100);
			this.chkReminder.Name = "chkReminder";
			this.chkReminder.Properties.Caption = "Reminder:";
			this.chkReminder.Size = new System.Drawing.Size(80, 20);
			this.chkReminder.TabIndex = 5;
			this.chkReminder.CheckedChanged += new System.EventHandler(this.chkReminder_CheckedChanged);
			// 
			// edtReminder
			// 
			this.edtReminder.Location = new System.Drawing.Point(88, 100);
			this.edtReminder.Name = "edtReminder";
			this.edtReminder.Size = new System.Drawing.Size(120, 20);
			this.edtReminder.TabIndex = 6;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtDescription.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Location = new System.Drawing.Point(8, 132);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(456, 192);
			this.txtDescription.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(309, 334);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(389, 334);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			// 
			// TaskForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.Appearance.Options.UseBackColor = true;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(472, 367);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblStartDate);
			this.Controls.Add(this.dtStart);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cbStatus);
			this.Controls.Add(this.lblDueDate);
			this.Controls.Add(this.dtDue);
			this.Controls.Add(this.lblPriority);
			this.Controls.Add(this.cbPriority);
			this.Controls.Add(this.chkReminder);
			this.Controls.Add(this.edtReminder);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(480, 370);
			this.Name = "TaskForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Task";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TaskForm_Closing);
			this.SizeChanged += new System.EventHandler(this.TaskForm_SizeChanged);
			this.Load += new System.EventHandler(this.TaskForm_Load);
			this.ResumeLayout(false);
		}

		#region Event Handles
		private void TaskForm_Load(object sender, System.EventArgs e)
		{
			Appointment apt = controller.EditedAppointmentCopy;
			txtSubject.Text = controller.Subject;
			txtDescription.Text = apt.Description;
			// Only the date parts are shown. btnOK_Click adds back the item's own times of day.
			dtStart.DateTime = controller.StartDate.Date;
			dtDue.DateTime = controller.EndDate.Date;

			// Each returned array lines up with its combo box's rows, so SelectedIndex picks the
			// matching ID in btnOK_Click.
			m_arrStatusID = FillList(cbStatus, IxroRix.PIM.Main.MainForm.dsCA.TaskStatus, "TaskStatusID", "TaskStatusName", controller.TaskStatus);
			m_arrPriorityID = FillList(cbPriority, IxroRix.PIM.Main.MainForm.dsCA.TaskPriority, "TaskPriorityID", "TaskPriorityName", controller.Priority);

			edtReminder.LoadDefaults();
			chkReminder.Checked = apt.HasReminder;
			// With no reminder, the editor shows 15 minutes but stays disabled until the box is
			// checked.
			edtReminder.Duration = apt.HasReminder ? apt.Reminder.TimeBeforeStart : TimeSpan.FromMinutes(15);
			edtReminder.Enabled = apt.HasReminder;

			txtSubject.Select();
		}

		private void chkReminder_CheckedChanged(object sender, System.EventArgs e)
		{
			edtReminder.Enabled = chkReminder.Checked;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The form stays open after the warning because blCancelClosing makes TaskForm_Closing
			// cancel the close that btnOK's DialogResult starts.
			if (this.txtSubject.Text.Trim().Length == 0)
			{
				System.Windows.Forms.MessageBox.Show("Subject is empty.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				blCancelClosing = true;
				return;
			}
			// The dates are compared with the item's original times of day. An item starting at
			// 17:00 and ending at 09:00 the next day is rejected if both dates are set to the same
			// day.
			DateTime dtStartTime = dtStart.DateTime.Date + controller.StartDate.TimeOfDay;
			DateTime dtDueTime = dtDue.DateTime.Date + controller.EndDate.TimeOfDay;
			if (dtDueTime < dtStartTime)
			{
				System.Windows.Forms.MessageBox.Show("The due date must not be before the start date.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				blCancelClosing = true;
				return;
			}

			Appointment apt = controller.EditedAppointmentCopy;
			controller.Subject = txtSubject.Text.Trim();
			apt.Description = txtDescription.Text;
			controller.StartDate = dtStartTime;
			controller.EndDate = dtDueTime;
			// SelectedIndex is -1 only when the table had no rows, and then the stored value is
			// left as it was.
			if (cbStatus.SelectedIndex >= 0) controller.TaskStatus = m_arrStatusID[cbStatus.SelectedIndex];
			if (cbPriority.SelectedIndex >= 0) controller.Priority = m_arrPriorityID[cbPriority.SelectedIndex];
			apt.HasReminder = chkReminder.Checked;
			if (apt.HasReminder)
			{
				// The reminder time is written only when the reminder is on.
				apt.Reminder.TimeBeforeStart = edtReminder.Duration;
			}
			controller.TypeOfData = (int)IxroRix.PIM.Main.MainForm.TypeOfData.TASK;

			// Called last, after every field above has been set on the controller or the copy.
			controller.ApplyChanges();
		}

		private void TaskForm_SizeChanged(object sender, System.EventArgs e)
		{
			// Skips the size changes that the constructor makes.
			if (ResizeFlag == true) return;
			Registry reg = new Registry();
			reg.SetValue(Registry.TASK_KEY, Registry.SIZE_HIEGHT, this.Height);
			reg.SetValue(Registry.TASK_KEY, Registry.SIZE_WIDTH, this.Width);
		}

		/// <summary>
		/// Runs after the OK click for a button close, so the flag set there is seen here.
		/// Resetting the flag lets the next close go through.
		/// </summary>
		private void TaskForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Keeps the form open once after a warning of OK.
			if (blCancelClosing == true)
			{
				blCancelClosing = false;
				e.Cancel = true;
			}
		}
		#endregion

		/// <summary>
		/// Lists the names of the table in the combo box, selects the row of nSelectedID, and returns
		/// the ID of each row.
		/// </summary>
		private int[] FillList(ComboBoxEdit cbList, DataTable dtList, string strIDColumn, string strNameColumn, int nSelectedID)
		{
			// An empty filter takes every row, sorted by the ID column in ascending order.
			DataRow[] drArray = dtList.Select("", strIDColumn);
			int[] arrID = new int[drArray.Length];
			// If no row has nSelectedID, the first row stays selected.
			int nSelected = 0;
			for (int i = 0; i < drArray.Length; i++)
			{
				// The ID is parsed from its text, so a value that is not an integer throws
				// FormatException.
				arrID[i] = int.Parse(drArray[i][strIDColumn].ToString());
				cbList.Properties.Items.Add(drArray[i][strNameColumn].ToString());
				if (arrID[i] == nSelectedID) nSelected = i;
			}
			// With no rows, nothing is selected and the returned array is empty.
			cbList.SelectedIndex = (drArray.Length > 0) ? nSelected : -1;
			return arrID;
		}
	}
}
