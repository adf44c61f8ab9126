/*
 * Runs a one-shot cleanup of the organizer's data and remembers the ages the user picked. On load,
 * saved ages are read through the Registry helper into the three age fields and then copied into
 * the spin editors. OK or Apply runs DoClearUpData, which asks for confirmation and writes the
 * spin values back to the fields and the store. It then deletes rows through DBManipulate for each
 * checked box, child rows before their parents, and finally compacts the database file. Once Apply
 * has completed a cleanup, a later OK only closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxroRix.PIM.AppPathHelpers;

namespace IxroRix.PIM.Common
{
	/// <summary>
	/// Summary description for ClearUpDataDlg.
	/// </summary>
	public class ClearUpDataDlg : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.CheckEdit chkEmptyRecycleBin;
		private DevExpress.XtraEditors.CheckEdit chkRemoveDoneTask;
		private DevExpress.XtraEditors.CheckEdit chkRemoveAppt;
		private DevExpress.XtraEditors.CheckEdit chkRemoveNotes;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
		private DevExpress.XtraEditors.SpinEdit spinEditDoneTask;
		private System.Windows.Forms.Label lblDoneTask;
		private System.Windows.Forms.Label lblApptEvents;
		private DevExpress.XtraEditors.SpinEdit spinEditApptEvents;
		private System.Windows.Forms.Label lblYears;
		private DevExpress.XtraEditors.SpinEdit spinEditNote;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.SimpleButton btnApply;
		/// <summary>
		/// Set by a completed Apply and never cleared, so after it the OK handler stops running the
		/// cleanup, even if Apply is re-enabled later.
		/// </summary>
		private bool IsApply = false;

		/// <summary>
		/// Ages in months (tasks, appointments and events) and in years (notes). They default to 1
		/// until GetSetting or the public setters change them.
		/// </summary>
		private int m_nRemoveDoneTaskOlderMonths = 1;
		private int m_nRemoveApptEventsOlderMonths = 1;
		private int m_nRemoveNotesOlderYears = 1;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ClearUpDataDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClearUpDataDlg));
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblYears = new System.Windows.Forms.Label();
			this.spinEditNote = new DevExpress.XtraEditors.SpinEdit();
			this.lblApptEvents = new System.Windows.Forms.Label();
			this.spinEditApptEvents = new DevExpress.XtraEditors.SpinEdit();
			this.lblDoneTask = new System.Windows.Forms.Label();
			this.spinEditDoneTask = new DevExpress.XtraEditors.SpinEdit();
			this.chkRemoveNotes = new DevExpress.XtraEditors.CheckEdit();
			this.chkRemoveAppt = new DevExpress.XtraEditors.CheckEdit();
			this.chkRemoveDoneTask = new DevExpress.XtraEditors.CheckEdit();
			this.chkEmptyRecycleBin = new DevExpress.XtraEditors.CheckEdit();
			this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditNote.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditApptEvents.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDoneTask.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveNotes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveAppt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveDoneTask.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmptyRecycleBin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.Location = new System.Drawing.Point(310, 245);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.Location = new System.Drawing.Point(232, 245);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 17;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.pictureBox1);
			this.groupControl1.Controls.Add(this.lblInfo);
			this.groupControl1.Controls.Add(this.lblYears);
			this.groupControl1.Controls.Add(this.spinEditNote);
			this.groupControl1.Controls.Add(this.lblApptEvents);
			this.groupControl1.Controls.Add(this.spinEditApptEvents);
			this.groupControl1.Controls.Add(this.lblDoneTask);
			this.groupControl1.Controls.Add(this.spinEditDoneTask);
			this.groupControl1.Controls.Add(this.chkRemoveNotes);
			this.groupControl1.Controls.Add(this.chkRemoveAppt);
			this.groupControl1.Controls.Add(this.chkRemoveDoneTask);
			this.groupControl1.Controls.Add(this.chkEmptyRecycleBin);
			this.groupControl1.Location = new System.Drawing.Point(8, 8);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(456, 226);
			this.groupControl1.TabIndex = 19;
			this.groupControl1.Text = "ClearUp Data";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 65);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// lblInfo
			// 
			this.lblInfo.BackColor = System.Drawing.Color.Transparent;
			this.lblInfo.Location = new System.Drawing.Point(88, 30);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(360, 72);
			this.lblInfo.TabIndex = 10;
			this.lblInfo.Text = "label1";
			// 
			// lblYears
			// 
			this.lblYears.BackColor = System.Drawing.Color.Transparent;
			this.lblYears.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYears.Location = new System.Drawing.Point(240, 190);
			this.lblYears.Name = "lblYears";
			this.lblYears.Size = new System.Drawing.Size(100, 20);
			this.lblYears.TabIndex = 9;
			this.lblYears.Text = "year(s)";
			this.lblYears.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// spinEditNote
			// 
			this.spinEditNote.EditValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.spinEditNote.Location = new System.Drawing.Point(192, 191);
			this.spinEditNote.Name = "spinEditNote";
			this.spinEditNote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditNote.Properties.IsFloatValue = false;
			this.spinEditNote.Properties.Mask.EditMask = "N00";
			this.spinEditNote.Size = new System.Drawing.Size(40, 20);
			this.spinEditNote.TabIndex = 8;
			// 
			// lblApptEvents
			// 
			this.lblApptEvents.BackColor = System.Drawing.Color.Transparent;
			this.lblApptEvents.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblApptEvents.Location = new System.Drawing.Point(368, 163);
			this.lblApptEvents.Name = "lblApptEvents";
			this.lblApptEvents.Size = new System.Drawing.Size(72, 20);
			this.lblApptEvents.TabIndex = 7;
			this.lblApptEvents.Text = "month(s)";
			this.lblApptEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// spinEditApptEvents
			// 
			this.spinEditApptEvents.EditValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.spinEditApptEvents.Location = new System.Drawing.Point(320, 163);
			this.spinEditApptEvents.Name = "spinEditApptEvents";
			this.spinEditApptEvents.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditApptEvents.Properties.IsFloatValue = false;
			this.spinEditApptEvents.Properties.Mask.EditMask = "N00";
			this.spinEditApptEvents.Size = new System.Drawing.Size(40, 20);
			this.spinEditApptEvents.TabIndex = 6;
			// 
			// lblDoneTask
			// 
			this.lblDoneTask.BackColor = System.Drawing.Color.Transparent;
			this.lblDoneTask.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblDoneTask.Location = new System.Drawing.Point(272, 135);
			this.lblDoneTask.Name = "lblDoneTask";
			this.lblDoneTask.Size = new System.Drawing.Size(100, 21);
			this.lblDoneTask.TabIndex = 5;
			this.lblDoneTask.Text = "month(s)";
			this.lblDoneTask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// spinEditDoneTask
			// 
			this.spinEditDoneTask.EditValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.spinEditDoneTask.Location = new System.Drawing.Point(224, 135);
			this.spinEditDoneTask.Name = "spinEditDoneTask";
			this.spinEditDoneTask.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditDoneTask.Properties.IsFloatValue = false;
			this.spinEditDoneTask.Properties.Mask.EditMask = "N00";
			this.spinEditDoneTask.Size = new System.Drawing.Size(40, 20);
			this.spinEditDoneTask.TabIndex = 4;
			// 
			// chkRemoveNotes
			// 
			this.chkRemoveNotes.Location = new System.Drawing.Point(9, 190);
			this.chkRemoveNotes.Name = "chkRemoveNotes";
			this.chkRemoveNotes.Properties.Caption = "Remove notes older than ";
			this.chkRemoveNotes.Size = new System.Drawing.Size(175, 18);
			this.chkRemoveNotes.TabIndex = 3;
			this.chkRemoveNotes.CheckedChanged += new System.EventHandler(this.chkEmptyRecycleBin_CheckedChanged);
			// 
			// chkRemoveAppt
			// 
			this.chkRemoveAppt.Location = new System.Drawing.Point(9, 163);
			this.chkRemoveAppt.Name = "chkRemoveAppt";
			this.chkRemoveAppt.Properties.Caption = "Remove past appointments and events older than";
			this.chkRemoveAppt.Size = new System.Drawing.Size(311, 18);
			this.chkRemoveAppt.TabIndex = 2;
			this.chkRemoveAppt.CheckedChanged += new System.EventHandler(this.chkEmptyRecycleBin_CheckedChanged);
			// 
			// chkRemoveDoneTask
			// 
			this.chkRemoveDoneTask.Location = new System.Drawing.Point(9, 135);
			this.chkRemoveDoneTask.Name = "chkRemoveDoneTask";
			this.chkRemoveDoneTask.Properties.Caption = "Remove done tasks older than ";
			this.chkRemoveDoneTask.Size = new System.Drawing.Size(207, 18);
			this.chkRemoveDoneTask.TabIndex = 1;
			this.chkRemoveDoneTask.CheckedChanged += new System.EventHandler(this.chkEmptyRecycleBin_CheckedChanged);
			// 
			// chkEmptyRecycleBin
			// 
			this.chkEmptyRecycleBin.EditValue = true;
			this.chkEmptyRecycleBin.Location = new System.Drawing.Point(9, 108);
			this.chkEmptyRecycleBin.Name = "chkEmptyRecycleBin";
			this.chkEmptyRecycleBin.Properties.Caption = "Empty recyle bin.";
			this.chkEmptyRecycleBin.Size = new System.Drawing.Size(207, 18);
			this.chkEmptyRecycleBin.TabIndex = 0;
			this.chkEmptyRecycleBin.CheckedChanged += new System.EventHandler(this.chkEmptyRecycleBin_CheckedChanged);
			// 
			// progressBarControl1
			// 
			this.progressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.progressBarControl1.Location = new System.Drawing.Point(13, 252);
			this.progressBarControl1.Name = "progressBarControl1";
			this.progressBarControl1.Size = new System.Drawing.Size(152, 14);
			this.progressBarControl1.TabIndex = 20;
			this.progressBarControl1.TabStop = false;
			this.progressBarControl1.Visible = false;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
			this.btnApply.Location = new System.Drawing.Point(388, 245);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 24);
			this.btnApply.TabIndex = 22;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// ClearUpDataDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(474, 280);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.progressBarControl1);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClearUpDataDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ClearUp Data";
			this.Load += new System.EventHandler(this.ClearUpDataDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinEditNote.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditApptEvents.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDoneTask.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveNotes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveAppt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveDoneTask.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmptyRecycleBin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns false when no box is checked or when the confirmation is cancelled, with
		/// nothing deleted or saved.
		/// </summary>
		private bool DoClearUpData()
		{
			if (ValidateCheckbox())
			{
				string conStr;

				conStr = ConnectionString.GetConnectionString();
				if (MessageBox.Show("Are you sure you want to do the action?", "IxroRix.PIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Lets pending messages run before the progress bar is shown, such as
					// repainting the area the confirmation box covered.
					System.Windows.Forms.Application.DoEvents();
					progressBarControl1.Visible = true;
					progressBarControl1.Position = 10;
					
					// The spin values are decimals with an integer mask, and the cast truncates
					// any fraction.
					m_nRemoveDoneTaskOlderMonths = (int)spinEditDoneTask.Value;
					m_nRemoveApptEventsOlderMonths = (int)spinEditApptEvents.Value;
					m_nRemoveNotesOlderYears = (int)spinEditNote.Value;
					SaveSetting();

					if(chkEmptyRecycleBin.Checked)
					{
						// Group links are deleted first because the subquery finds their parents
						// by the Deleted flag, and it finds nothing once those parents are gone.
						DBManipulate.ExecuteQuery("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID IN (SELECT ID FROM CalendarAppointment WHERE Deleted = true)", conStr);
						DBManipulate.ExecuteQuery("DELETE FROM CalendarAppointment WHERE Deleted = true", conStr);
						DBManipulate.ExecuteQuery("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID IN (SELECT ID FROM CalendarAppointment WHERE Deleted = true)", conStr);

						// Contacts use the same order: relations first, then the flagged contacts.
						DBManipulate.ExecuteQuery("DELETE FROM ContactGroupRelation WHERE ContactID IN (SELECT ContactID FROM Contact WHERE Deleted = true)", conStr);
						DBManipulate.ExecuteQuery("DELETE FROM Contact WHERE Deleted = true", conStr);

					}
					progressBarControl1.Position = 25;

					if(chkRemoveDoneTask.Checked)
					{
						// The cutoff is now minus N months, compared with <= on EndTime. With N =
						// 1, an all-day task that ended exactly one month ago is removed. The
						// group-link query must run before the task delete so that its subquery
						// still matches.
						DBManipulate.ExecuteQuery("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID IN (SELECT ID FROM CalendarAppointment WHERE TypeOfData = " + ((int)AppointmentType.Task).ToString() + " AND AllDay = true AND EndTime <=#" + DBManipulate.ToDateLiteral(DateTime.Now.AddMonths(-m_nRemoveDoneTaskOlderMonths)) + "#)", conStr);
						DBManipulate.ExecuteQuery("DELETE FROM CalendarAppointment WHERE TypeOfData = " + ((int)AppointmentType.Task).ToString() + " AND AllDay = true AND EndTime <=#" + DBManipulate.ToDateLiteral(DateTime.Now.AddMonths(-m_nRemoveDoneTaskOlderMonths)) + "#", conStr);

					}
					progressBarControl1.Position = 50;

					if(chkRemoveAppt.Checked)
					{
						// Only appointments and events with empty or null RecurrenceInfo match, so
						// recurring series are kept whatever their EndTime.
						DBManipulate.ExecuteQuery("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID IN (SELECT ID FROM CalendarAppointment WHERE TypeOfData IN (" + ((int)AppointmentType.Appointment).ToString() + "," + ((int)AppointmentType.Event).ToString() + ") AND (RecurrenceInfo IS NULL OR RecurrenceInfo = '') AND EndTime <=#" + DBManipulate.ToDateLiteral(DateTime.Now.AddMonths(-m_nRemoveApptEventsOlderMonths)) + "#)", conStr);
						DBManipulate.ExecuteQuery("DELETE FROM CalendarAppointment WHERE TypeOfData IN (" + ((int)AppointmentType.Appointment).ToString() + "," + ((int)AppointmentType.Event).ToString() + ") AND (RecurrenceInfo IS NULL OR RecurrenceInfo = '') AND EndTime <=#" + DBManipulate.ToDateLiteral(DateTime.Now.AddMonths(-m_nRemoveApptEventsOlderMonths)) + "#", conStr);

					}
					progressBarControl1.Position = 75;

					if(chkRemoveNotes.Checked)
					{
						// Notes use a cutoff in years (AddYears) rather than months, and they have
						// no AllDay or recurrence filter.
						DBManipulate.ExecuteQuery("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID IN (SELECT ID FROM CalendarAppointment WHERE TypeOfData = " + ((int)AppointmentType.Notes).ToString() + " AND EndTime <=#" + DBManipulate.ToDateLiteral(DateTime.Now.AddYears(-m_nRemoveNotesOlderYears)) + "#)", conStr);
						DBManipulate.ExecuteQuery("DELETE FROM CalendarAppointment WHERE TypeOfData = " + ((int)AppointmentType.Notes).ToString() + " AND EndTime <=#" + DBManipulate.ToDateLiteral(DateTime.Now.AddYears(-m_nRemoveNotesOlderYears)) + "#", conStr);
					}

					// Compacting runs whether or not any rows were deleted.
					RepairDatabase();
					progressBarControl1.Position = 100;
					return true;
					
				}

				return false;
			}
			else
			{
				MessageBox.Show("Please check a option!", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

		}

		/// <summary>
		/// Stores the three ages under the "ClearUpData" section. The value names differ from the
		/// field names and must stay in step with GetSetting.
		/// </summary>
		private void SaveSetting()
		{
			Registry reg = new Registry();

			reg.SetValue("ClearUpData", "RemoveDoneTaskOlderMonths", m_nRemoveDoneTaskOlderMonths);
			reg.SetValue("ClearUpData", "RemoveApptEventOlderMonths", m_nRemoveApptEventsOlderMonths);
			reg.SetValue("ClearUpData", "RemoveNoteOlderYears", m_nRemoveNotesOlderYears);
		}

		/// <summary>
		/// A missing value leaves the field as it was. That field may hold the default 1 or a value
		/// passed in through a setter.
		/// </summary>
		private void GetSetting()
		{
			Registry reg = new Registry();
			object val;
			
			val = reg.GetValue("ClearUpData", "RemoveDoneTaskOlderMonths");
			if (val != null)
				m_nRemoveDoneTaskOlderMonths = (int)val;

			val = reg.GetValue("ClearUpData", "RemoveApptEventOlderMonths");
			if (val != null)
				m_nRemoveApptEventsOlderMonths = (int)val;
			

			val = reg.GetValue("ClearUpData", "RemoveNoteOlderYears");
			if (val != null)
				m_nRemoveNotesOlderYears = (int)val;
			
		}

		private void RepairDatabase()
		{
			string accessDB;
			Registry reg = new Registry();
			
			// A stored "Path2DB" value takes priority. Without one, the file is Data\Calendar.mdb
			// under the application folder.
			object defaultAccessDB = reg.GetValue("General", "Path2DB");
			if (defaultAccessDB != null)
				accessDB = defaultAccessDB.ToString();
			else
				accessDB = Application.StartupPath + @"\Data\Calendar.mdb";

			// A failure while compacting is ignored, so the caller still moves the bar to 100 and
			// reports completion.
			try
			{
				DBManipulate.CompactAccessDB(accessDB);
			}
			catch{}
		}

		private bool ValidateCheckbox()
		{
			if (chkRemoveNotes.Checked || chkRemoveAppt.Checked || chkEmptyRecycleBin.Checked || chkRemoveDoneTask.Checked)
				return true;
			else
				return false;
		}

		/// <summary>
		/// btnOK carries DialogResult.OK, so the form closes after this handler returns, whichever
		/// branch runs.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (!IsApply)
			{
				if (DoClearUpData())
				{
					MessageBox.Show("The cleanup process is completed!", "IxroRix PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("The cleanup process is fail!", "IxroRix PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
	
			}
			
		}

		/// <summary>
		/// Apply disables itself after each run. Checking or unchecking any box re-enables it, so
		/// the user can run the cleanup again with new choices.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (DoClearUpData())
			{
				IsApply = true;
				MessageBox.Show("The cleanup process is completed!", "IxroRix PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show("The cleanup process is fail!", "IxroRix PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			btnApply.Enabled = false;
		}

		/// <summary>
		/// All four checkboxes are wired to this handler, not only the recycle-bin box.
		/// </summary>
		private void chkEmptyRecycleBin_CheckedChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = true;
		}

		/// <summary>
		/// GetSetting runs before the spin editors are filled, so stored ages override values
		/// passed to the setters before the dialog is shown.
		/// </summary>
		private void ClearUpDataDlg_Load(object sender, System.EventArgs e)
		{
			lblInfo.Text = "Time by time, many items (such appointments, tasks, notes e.g.) are not use or done. They are cause of application slower. ClearUp Data is a way to delete older items and compact data. Please review carefully before to do the action, you can not recover data after action finished."; 
			GetSetting(); 
			spinEditDoneTask.Value = m_nRemoveDoneTaskOlderMonths;
			spinEditApptEvents.Value = m_nRemoveApptEventsOlderMonths;
			spinEditNote.Value = m_nRemoveNotesOlderYears;
		}

		/// <summary>
		/// These properties are write-only and only set the fields. They take effect only when no
		/// stored value replaces them on load.
		/// </summary>
		public int RemoveDoneTaskOlderThanMonths
		{
			set
			{
				m_nRemoveDoneTaskOlderMonths = value;
			}
		}
    
		public int RemoveApptEventOlderThanMonths
		{
			set
			{
				m_nRemoveApptEventsOlderMonths = value;
			}
		}
				
		public int RemoveNoteOlderThanYears
		{
			set
			{
				m_nRemoveNotesOlderYears = value;
			}
		}



	}
}
