/*
 * Edits a one-day note stored as an appointment through AppointmentFormControllerEx. The text box
 * holds the subject, and the date is kept as long-date text on btnDayNote; the previous and next
 * buttons step it by one day, and the hidden date navigator can set it. On OK the note is checked,
 * given start and end times within the chosen day, marked all-day with a fixed type and label, and
 * the changes are applied. An empty note sets a flag that makes the Closing handler keep the
 * dialog open. The window size is stored in the registry under NoteForm and restored in the
 * constructor, and ResizeFlag stops that restore from being saved back.
 */
using System;
using System.Data;
using System.Drawing ;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;


namespace IxroRix.PIM.Common.NotesForm
{
	/// <summary>
	/// Summary description for 	NoteForm.
	/// </summary>
	public class NoteForm : DevExpress.XtraEditors.XtraForm {
		private System.Windows.Forms.TextBox txtNote;
		private DevExpress.XtraScheduler.DateNavigator dateNavigatorNote;
		private DevExpress.XtraEditors.SimpleButton btnPrevious;
		private DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private System.Windows.Forms.Button btnDayNote1;
		private DevExpress.XtraEditors.SimpleButton btnDayNote;

		/// <summary>
		/// Holds the appointment being edited: Load reads from it and OK writes back to it.
		/// </summary>
		AppointmentFormControllerEx controller;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// True only while the constructor applies the stored size, so SizeChanged does not write
		/// that size back.
		/// </summary>
		private bool ResizeFlag=false;
		/// <summary>
		/// Set by OK when the note is empty; the next Closing cancels once and then clears it.
		/// </summary>
		private bool blCancelClosing=false;


		// Constructor NoteForm
		public NoteForm(SchedulerControl control,Appointment appt,bool IsLoadFromGird) {
			InitializeComponent();

			controller=new AppointmentFormControllerEx (control,appt) ;
			
			//------Resize & Size Note
			Registry okk=new Registry();
			Object o1= okk.GetValue("NoteForm","SizeHeight");
			Object o2= okk.GetValue("NoteForm","SizeWidth");
			////-----Flag for stoping sizechanged
			ResizeFlag=true;
			
			// A size is restored only when both values are present; otherwise the current designer
			// size is stored as the starting value.
			if(o1!=null && o2!=null)
			{
                this.Height=((int)o1);
				this.Width=((int)o2);	
			}
			else
			{
				okk.SetValue("NoteForm","SizeHeight",this.Height);
				okk.SetValue("NoteForm","SizeWidth",this.Width);
			}

			///---ReSetFlag
			ResizeFlag=false;
			
			//--------get Font & Font color
			Color Col = Color.Black;
			// Col is passed by reference starting as black, and whatever value it holds afterwards
			// becomes the text colour.
			txtNote.Font=PIM.Common.PIMUtils.GetCurFont(ref Col);
			txtNote.ForeColor =Col;	

		}//NoteForm(SchedulerControl control,Appointment appt) {

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NoteForm));
			this.btnDayNote1 = new System.Windows.Forms.Button();
			this.dateNavigatorNote = new DevExpress.XtraScheduler.DateNavigator();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.btnNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnDayNote = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.dateNavigatorNote)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDayNote1
			// 
			this.btnDayNote1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDayNote1.BackColor = System.Drawing.Color.SkyBlue;
			this.btnDayNote1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDayNote1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDayNote1.Location = new System.Drawing.Point(8, 9);
			this.btnDayNote1.Name = "btnDayNote1";
			this.btnDayNote1.Size = new System.Drawing.Size(408, 25);
			this.btnDayNote1.TabIndex = 5;
			this.btnDayNote1.Visible = false;
			this.btnDayNote1.Click += new System.EventHandler(this.btnDayNote_Click);
			// 
			// dateNavigatorNote
			// 
			this.dateNavigatorNote.BoldAppointmentDates = false;
			this.dateNavigatorNote.DateTime = new System.DateTime(2006, 6, 21, 0, 0, 0, 0);
			this.dateNavigatorNote.Location = new System.Drawing.Point(9, 34);
			this.dateNavigatorNote.Multiselect = false;
			this.dateNavigatorNote.Name = "dateNavigatorNote";
			this.dateNavigatorNote.Size = new System.Drawing.Size(176, 173);
			this.dateNavigatorNote.TabIndex = 6;
			this.dateNavigatorNote.Visible = false;
			this.dateNavigatorNote.Click += new System.EventHandler(this.btnDayNote_Click);
			// 
			// txtNote
			// 
			this.txtNote.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			this.txtNote.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Location = new System.Drawing.Point(8, 45);
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(456, 278);
			this.txtNote.TabIndex = 0;
			this.txtNote.Text = "textBox1";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.Location = new System.Drawing.Point(309, 334);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.Location = new System.Drawing.Point(387, 334);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// btnPrevious
			// 
			this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
			this.btnPrevious.Location = new System.Drawing.Point(416, 9);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(24, 25);
			this.btnPrevious.TabIndex = 3;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.Location = new System.Drawing.Point(440, 9);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(24, 25);
			this.btnNext.TabIndex = 4;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnDayNote
			// 
			this.btnDayNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDayNote.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnDayNote.Appearance.Options.UseFont = true;
			this.btnDayNote.Appearance.Options.UseTextOptions = true;
			this.btnDayNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.btnDayNote.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.btnDayNote.Location = new System.Drawing.Point(8, 9);
			this.btnDayNote.Name = "btnDayNote";
			this.btnDayNote.Size = new System.Drawing.Size(408, 25);
			this.btnDayNote.TabIndex = 7;
			this.btnDayNote.Text = "a";
			this.btnDayNote.Click += new System.EventHandler(this.btnDayNote_Click);
			// 
			// NoteForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.Appearance.Options.UseBackColor = true;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(472, 367);
			this.Controls.Add(this.btnDayNote);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.dateNavigatorNote);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.btnDayNote1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(480, 370);
			this.Name = "NoteForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Note";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.NoteForm_Closing);
			this.SizeChanged += new System.EventHandler(this.NoteForm_SizeChanged);
			this.Load += new System.EventHandler(this.NoteForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dateNavigatorNote)).EndInit();
			this.ResumeLayout(false);
		}

		
		#region Event Handles

		/// <summary>
		/// The same handler serves the visible button, the hidden button and clicks inside the
		/// navigator. Hiding the navigator copies the picked date into the button text, and showing
		/// it loads the navigator from that text, so the button text always holds the current date.
		/// </summary>
		private void btnDayNote_Click(object sender, System.EventArgs e)
		{
			//toogle calendar visible

			if (dateNavigatorNote.Visible ==true)
			{
				dateNavigatorNote.Visible=false ;
				
				btnDayNote.Text=dateNavigatorNote.DateTime.ToLongDateString();
			}
			else //show
			{
			
				// Parsing works because the text was produced by ToLongDateString under the same
				// culture.
				dateNavigatorNote.DateTime =DateTime.Parse(btnDayNote.Text).Date;
				dateNavigatorNote.Visible=true;

				
			}
			
			//Focus txtnote!
			txtNote.Select() ;
		}//btnNoteDAY_Click

		private void NoteForm_Load(object sender,EventArgs e)
		{

		
			this.txtNote.Text=controller.Subject ;

			// The start date passes through the navigator so that the button shows it in long-date
			// form.
			dateNavigatorNote.DateTime=controller.StartDate;
			btnDayNote.Text=dateNavigatorNote.DateTime.ToLongDateString();

			
			// Puts the caret at the start without selecting any text.
			txtNote.Select(0,0);

		}//private void NoteForm_Load(object sender,EventArgs e)


		// BackDATE 
		private void btnPrevious_Click(object sender, System.EventArgs e)
		{

			DateTime chkdate;
			// Reads the date back from the button text, steps it by one day and writes it again.
			// Add crosses month ends, so the 1st steps back to the last day of the previous month.
			chkdate=DateTime.Parse(btnDayNote.Text);
			chkdate=chkdate.Add(TimeSpan.FromDays(-1));
			btnDayNote.Text=chkdate.ToLongDateString();
			txtNote.Select();

		}//private void btnPrevious_Click(object sender, System.EventArgs e)

		//NextDATE btn
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			DateTime chkdate;
			chkdate=DateTime.Parse(btnDayNote.Text);
			chkdate=chkdate.Add(TimeSpan.FromDays(1));
			
			btnDayNote.Text=chkdate.ToLongDateString();
			txtNote.Select();
		}

		// OK Button: FOR Declare date!
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On an unresolved conflict nothing is saved, and the OK button's DialogResult still
			// closes the form.
			if(!controller.IsConflictResolved()) return ;


			//check for Empty!
			if (this.txtNote.Text.Trim().Length==0)
			{
				System.Windows.Forms.MessageBox.Show("Note is empty.","IxroRix.PIM",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				// Without this flag, the button's DialogResult would close the dialog after the
				// warning.
				blCancelClosing=true;
				return;
			}
			this.controller.Subject=this.txtNote.Text.Trim() ;
			
			//Changed START/End Time of Note = date selected
			DateTime d=DateTime.Parse(btnDayNote.Text);
			//from 00:00:00 to 23:59:59
			d=new DateTime(d.Year,d.Month,d.Day,0,0,0);

			this.controller.StartDate=d;
			d=new DateTime(d.Year,d.Month,d.Day,23,59,59);
			this.controller.EndDate=d;
			
			// On XML import, TypeOfData 1 puts the appointment in AppointmentGroup 7.
			this.controller.TypeOfData=1;
			
			//Important!
			this.controller.AllDay = true; 
			this.controller.LabelId = 10;

			
			this.controller.ApplyChanges();
			
		}//btnOK_Click

		
		// Resize Form
		private void NoteForm_SizeChanged(object sender, System.EventArgs e)
		{
			//-----if the flag is set then forget the resize
			if(ResizeFlag==true)return;
			//-----SAVE the size of the Form
			Registry myReg=new Registry();
			// Every size change, including the user dragging the window edge, is written
			// immediately.
			myReg.SetValue("NoteForm","SizeHeight",this.Height);
			myReg.SetValue("NoteForm","SizeWidth",this.Width);
		}//private void	NoteForm_SizeChanged(object sender, System.EventArgs e)

		private void NoteForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
			// Cancels only the close that follows an empty-note warning, then resets the flag so
			// the next close goes through.
			if(blCancelClosing==true)
			{
				blCancelClosing=false;
				e.Cancel=true;
			}
			//else not cancel
		}
		#endregion
	}//public class NoteForm : DevExpress.XtraEditors.XtraForm
}//namespace IxroRix.PIM.Common.NotesForm
