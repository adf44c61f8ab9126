/*
 * Edits the organizer's saved preferences. InitializeComponent builds the controls with designer
 * defaults. OptionForm_Load then overwrites each control from a Registry value, or uses a default
 * when the value comes back null. The browse and font buttons update txtPathDB and the lblABC
 * preview through file and font dialogs. btnOK_Click checks that the database file exists, then
 * writes every control back under the same section and key names that Load reads. lblABC's Font
 * and ForeColor are the only place the chosen font is kept, so the save reads them from there.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace IxroRix.PIM.Common
{
	/// <summary>
	/// Summary description for OptionForm.
	/// </summary>
    public class OptionForm : System.Windows.Forms.Form
    {
        //===============================================// Control 
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private TD.SandDock.TabControl _tabControl;
        private TD.SandDock.TabPage _tabDB;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnBrow;
        private System.Windows.Forms.Label lblPathDB;
        /// <summary>
        /// Holds a full file path, not a directory: btnOK_Click saves it only when File.Exists
        /// accepts it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPathDB;
        private TD.SandDock.TabPage _tabScheduler;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit chkShowWorkTimeOnly;
        private DevExpress.XtraEditors.CheckEdit chkShowAllDay;
        private System.Windows.Forms.Label lblDaysCount;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        /// <summary>
        /// Work-week days as XtraScheduler WeekDays flags, saved as an int bitmask.
        /// </summary>
        private DevExpress.XtraScheduler.UI.WeekDaysCheckEdit weekDaysCheckEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckEdit chkShowStartTime;
        private DevExpress.XtraEditors.CheckEdit chkShowEndTime;
        private DevExpress.XtraEditors.CheckEdit chkShowClock;
        private DevExpress.XtraEditors.SpinEdit spinDaysCount;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.CheckEdit chkMonthShowStartTime;
        private DevExpress.XtraEditors.CheckEdit chkMonthShowEndTime;
        private DevExpress.XtraEditors.CheckEdit chkMonthShowClock;
        private DevExpress.XtraEditors.CheckEdit chkCompressWeekend;
        private DevExpress.XtraEditors.CheckEdit chkShowWeekend;
        private DevExpress.XtraEditors.SpinEdit spinWeeksCount;
        private System.Windows.Forms.Label lblWeeksCount;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private DevExpress.XtraEditors.GroupControl groupFontSetting;
        private DevExpress.XtraEditors.CheckEdit chkStrikeOut;
        private DevExpress.XtraEditors.SimpleButton btnFonts;
        /// <summary>
        /// Preview label; its Font and ForeColor are what btnOK_Click serialises as the saved font.
        /// </summary>
        private System.Windows.Forms.Label lblABC;
        /// <summary>
        /// Read-only text showing Font.ToString() of the preview font.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtFonts;
        private System.Windows.Forms.FontDialog _fontDialog;
        private TD.SandDock.TabPage _tabCalendar;
        private DevExpress.XtraEditors.GroupControl groupControlNote;
        private DevExpress.XtraEditors.SpinEdit spinELastDayView;
        private System.Windows.Forms.Label lblNotLastDays;
        private System.Windows.Forms.Label lblDays;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.TimeEdit timeStart;
        private DevExpress.XtraEditors.TimeEdit timeEnd;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblStartTime;
        private DevExpress.XtraEditors.CheckEdit chkShowTodoList;
        //===============================================// Field

        // Required designer variable.
		private System.ComponentModel.IContainer components;
        //===============================================// Constructor

        public OptionForm()
		{
			// Sets designer defaults that OptionForm_Load replaces with saved or fallback values.
			InitializeComponent();
		}

        //===============================================// Dispose
        protected override void Dispose( bool disposing )
		{
            // Clean up any resources being used.
            if( disposing )
			{
				// components owns defaultLookAndFeel1, which was constructed with it, so disposing
				// it releases that component.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form disposes the child controls added to Controls.
			base.Dispose( disposing );
		}

        //===============================================// InitializeComponent
        #region Windows Form Designer generated code
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionForm));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this._tabControl = new TD.SandDock.TabControl();
            this._tabDB = new TD.SandDock.TabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkShowTodoList = new DevExpress.XtraEditors.CheckEdit();
            this.btnBrow = new DevExpress.XtraEditors.SimpleButton();
            this.lblPathDB = new System.Windows.Forms.Label();
            this.txtPathDB = new DevExpress.XtraEditors.TextEdit();
            this.groupFontSetting = new DevExpress.XtraEditors.GroupControl();
            this.lblABC = new System.Windows.Forms.Label();
            this.btnFonts = new DevExpress.XtraEditors.SimpleButton();
            this.txtFonts = new DevExpress.XtraEditors.TextEdit();
            this.chkStrikeOut = new DevExpress.XtraEditors.CheckEdit();
            this._tabScheduler = new TD.SandDock.TabPage();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.lblWeeksCount = new System.Windows.Forms.Label();
            this.spinWeeksCount = new DevExpress.XtraEditors.SpinEdit();
            this.chkShowWeekend = new DevExpress.XtraEditors.CheckEdit();
            this.chkCompressWeekend = new DevExpress.XtraEditors.CheckEdit();
            this.chkMonthShowClock = new DevExpress.XtraEditors.CheckEdit();
            this.chkMonthShowEndTime = new DevExpress.XtraEditors.CheckEdit();
            this.chkMonthShowStartTime = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.chkShowClock = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowEndTime = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowStartTime = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.weekDaysCheckEdit1 = new DevExpress.XtraScheduler.UI.WeekDaysCheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lblDaysCount = new System.Windows.Forms.Label();
            this.spinDaysCount = new DevExpress.XtraEditors.SpinEdit();
            this.chkShowAllDay = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowWorkTimeOnly = new DevExpress.XtraEditors.CheckEdit();
            this._tabCalendar = new TD.SandDock.TabPage();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.timeEnd = new DevExpress.XtraEditors.TimeEdit();
            this.timeStart = new DevExpress.XtraEditors.TimeEdit();
            this.groupControlNote = new DevExpress.XtraEditors.GroupControl();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblNotLastDays = new System.Windows.Forms.Label();
            this.spinELastDayView = new DevExpress.XtraEditors.SpinEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._fontDialog = new System.Windows.Forms.FontDialog();
            this._tabControl.SuspendLayout();
            this._tabDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodoList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFontSetting)).BeginInit();
            this.groupFontSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFonts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStrikeOut.Properties)).BeginInit();
            this._tabScheduler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinWeeksCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWeekend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompressWeekend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthShowClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthShowEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthShowStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinDaysCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAllDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWorkTimeOnly.Properties)).BeginInit();
            this._tabCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNote)).BeginInit();
            this.groupControlNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinELastDayView.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.Location = new System.Drawing.Point(464, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageIndex = 1;
            this.btnOK.Location = new System.Drawing.Point(384, 376);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tabDB);
            this._tabControl.Controls.Add(this._tabScheduler);
            this._tabControl.Controls.Add(this._tabCalendar);
            this._tabControl.Location = new System.Drawing.Point(9, 9);
            this._tabControl.Name = "_tabControl";
            this._tabControl.Renderer = new TD.SandDock.Rendering.Office2003Renderer();
            this._tabControl.Size = new System.Drawing.Size(536, 360);
            this._tabControl.TabIndex = 2;
            this._tabControl.TabLayout = TD.SandDock.TabLayout.Rotated;
            this._tabControl.TabStop = false;
            // 
            // _tabDB
            // 
            this._tabDB.Controls.Add(this.groupControl1);
            this._tabDB.Controls.Add(this.groupFontSetting);
            this._tabDB.Location = new System.Drawing.Point(4, 32);
            this._tabDB.Name = "_tabDB";
            this._tabDB.Size = new System.Drawing.Size(528, 324);
            this._tabDB.TabImage = ((System.Drawing.Image)(resources.GetObject("_tabDB.TabImage")));
            this._tabDB.TabIndex = 0;
            this._tabDB.Text = "General";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.chkShowTodoList);
            this.groupControl1.Controls.Add(this.btnBrow);
            this.groupControl1.Controls.Add(this.lblPathDB);
            this.groupControl1.Controls.Add(this.txtPathDB);
            this.groupControl1.Location = new System.Drawing.Point(8, 8);
            this.groupControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(512, 136);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "General";
            // 
            // chkShowTodoList
            // 
            this.chkShowTodoList.EditValue = true;
            this.chkShowTodoList.Location = new System.Drawing.Point(24, 88);
            this.chkShowTodoList.Name = "chkShowTodoList";
            this.chkShowTodoList.Properties.Caption = "Show \"To do list in Today\" report at startup";
            this.chkShowTodoList.Size = new System.Drawing.Size(392, 18);
            this.chkShowTodoList.TabIndex = 2;
            // 
            // btnBrow
            // 
            this.btnBrow.ImageIndex = 1;
            this.btnBrow.Location = new System.Drawing.Point(464, 32);
            this.btnBrow.Name = "btnBrow";
            this.btnBrow.Size = new System.Drawing.Size(32, 21);
            this.btnBrow.TabIndex = 1;
            this.btnBrow.Text = "...";
            this.btnBrow.Click += new System.EventHandler(this.btnBrow_Click);
            // 
            // lblPathDB
            // 
            this.lblPathDB.Location = new System.Drawing.Point(8, 32);
            this.lblPathDB.Name = "lblPathDB";
            this.lblPathDB.Size = new System.Drawing.Size(104, 20);
            this.lblPathDB.TabIndex = 1;
            this.lblPathDB.Text = "Database Directory:";
            this.lblPathDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPathDB
            // 
            this.txtPathDB.EditValue = "";
            this.txtPathDB.Location = new System.Drawing.Point(112, 32);
            this.txtPathDB.Name = "txtPathDB";
            this.txtPathDB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtPathDB.Size = new System.Drawing.Size(344, 20);
            this.txtPathDB.TabIndex = 0;
            // 
            // groupFontSetting
            // 
            this.groupFontSetting.Controls.Add(this.lblABC);
            this.groupFontSetting.Controls.Add(this.btnFonts);
            this.groupFontSetting.Controls.Add(this.txtFonts);
            this.groupFontSetting.Controls.Add(this.chkStrikeOut);
            this.groupFontSetting.Location = new System.Drawing.Point(8, 152);
            this.groupFontSetting.Name = "groupFontSetting";
            this.groupFontSetting.Size = new System.Drawing.Size(512, 160);
            this.groupFontSetting.TabIndex = 4;
            this.groupFontSetting.Text = "Font Setting";
            // 
            // lblABC
            // 
            this.lblABC.BackColor = System.Drawing.Color.AliceBlue;
            this.lblABC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblABC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblABC.Location = new System.Drawing.Point(56, 80);
            this.lblABC.Name = "lblABC";
            this.lblABC.Size = new System.Drawing.Size(272, 64);
            this.lblABC.TabIndex = 3;
            this.lblABC.Text = "Abc";
            this.lblABC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFonts
            // 
            this.btnFonts.Image = ((System.Drawing.Image)(resources.GetObject("btnFonts.Image")));
            this.btnFonts.Location = new System.Drawing.Point(336, 46);
            this.btnFonts.Name = "btnFonts";
            this.btnFonts.Size = new System.Drawing.Size(72, 24);
            this.btnFonts.TabIndex = 2;
            this.btnFonts.Text = "Fonts";
            this.btnFonts.Click += new System.EventHandler(this.btnFonts_Click);
            // 
            // txtFonts
            // 
            this.txtFonts.EditValue = "";
            this.txtFonts.Location = new System.Drawing.Point(56, 48);
            this.txtFonts.Name = "txtFonts";
            this.txtFonts.Properties.ReadOnly = true;
            this.txtFonts.Size = new System.Drawing.Size(272, 20);
            this.txtFonts.TabIndex = 1;
            // 
            // chkStrikeOut
            // 
            this.chkStrikeOut.EditValue = true;
            this.chkStrikeOut.Location = new System.Drawing.Point(56, 24);
            this.chkStrikeOut.Name = "chkStrikeOut";
            this.chkStrikeOut.Properties.Caption = "Strike out completed task";
            this.chkStrikeOut.Size = new System.Drawing.Size(392, 18);
            this.chkStrikeOut.TabIndex = 0;
            // 
            // _tabScheduler
            // 
            this._tabScheduler.Controls.Add(this.groupControl5);
            this._tabScheduler.Controls.Add(this.groupControl4);
            this._tabScheduler.Controls.Add(this.groupControl3);
            this._tabScheduler.Controls.Add(this.groupControl2);
            this._tabScheduler.Location = new System.Drawing.Point(4, 32);
            this._tabScheduler.Name = "_tabScheduler";
            this._tabScheduler.Size = new System.Drawing.Size(528, 324);
            this._tabScheduler.TabImage = ((System.Drawing.Image)(resources.GetObject("_tabScheduler.TabImage")));
            this._tabScheduler.TabIndex = 1;
            this._tabScheduler.Text = "Scheduler View";
            this._tabScheduler.Visible = false;
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.lblWeeksCount);
            this.groupControl5.Controls.Add(this.spinWeeksCount);
            this.groupControl5.Controls.Add(this.chkShowWeekend);
            this.groupControl5.Controls.Add(this.chkCompressWeekend);
            this.groupControl5.Controls.Add(this.chkMonthShowClock);
            this.groupControl5.Controls.Add(this.chkMonthShowEndTime);
            this.groupControl5.Controls.Add(this.chkMonthShowStartTime);
            this.groupControl5.Location = new System.Drawing.Point(8, 216);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(512, 96);
            this.groupControl5.TabIndex = 3;
            this.groupControl5.Text = "Month View";
            // 
            // lblWeeksCount
            // 
            this.lblWeeksCount.Location = new System.Drawing.Point(288, 64);
            this.lblWeeksCount.Name = "lblWeeksCount";
            this.lblWeeksCount.Size = new System.Drawing.Size(100, 18);
            this.lblWeeksCount.TabIndex = 5;
            this.lblWeeksCount.Text = "Weeks Count:";
            this.lblWeeksCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinWeeksCount
            // 
            this.spinWeeksCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinWeeksCount.Location = new System.Drawing.Point(400, 64);
            this.spinWeeksCount.Name = "spinWeeksCount";
            this.spinWeeksCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinWeeksCount.Size = new System.Drawing.Size(64, 20);
            this.spinWeeksCount.TabIndex = 6;
            // 
            // chkShowWeekend
            // 
            this.chkShowWeekend.EditValue = true;
            this.chkShowWeekend.Location = new System.Drawing.Point(160, 64);
            this.chkShowWeekend.Name = "chkShowWeekend";
            this.chkShowWeekend.Properties.Caption = "Show Weekend";
            this.chkShowWeekend.Size = new System.Drawing.Size(104, 18);
            this.chkShowWeekend.TabIndex = 4;
            // 
            // chkCompressWeekend
            // 
            this.chkCompressWeekend.EditValue = true;
            this.chkCompressWeekend.Location = new System.Drawing.Point(24, 64);
            this.chkCompressWeekend.Name = "chkCompressWeekend";
            this.chkCompressWeekend.Properties.Caption = "Compress Weekend";
            this.chkCompressWeekend.Size = new System.Drawing.Size(120, 18);
            this.chkCompressWeekend.TabIndex = 3;
            // 
            // chkMonthShowClock
            // 
            this.chkMonthShowClock.Location = new System.Drawing.Point(280, 32);
            this.chkMonthShowClock.Name = "chkMonthShowClock";
            this.chkMonthShowClock.Properties.Caption = "Show As Clock";
            this.chkMonthShowClock.Size = new System.Drawing.Size(112, 18);
            this.chkMonthShowClock.TabIndex = 2;
            // 
            // chkMonthShowEndTime
            // 
            this.chkMonthShowEndTime.EditValue = true;
            this.chkMonthShowEndTime.Location = new System.Drawing.Point(160, 32);
            this.chkMonthShowEndTime.Name = "chkMonthShowEndTime";
            this.chkMonthShowEndTime.Properties.Caption = "Show End Time";
            this.chkMonthShowEndTime.Size = new System.Drawing.Size(112, 18);
            this.chkMonthShowEndTime.TabIndex = 1;
            // 
            // chkMonthShowStartTime
            // 
            this.chkMonthShowStartTime.EditValue = true;
            this.chkMonthShowStartTime.Location = new System.Drawing.Point(24, 32);
            this.chkMonthShowStartTime.Name = "chkMonthShowStartTime";
            this.chkMonthShowStartTime.Properties.Caption = "Show Start Time";
            this.chkMonthShowStartTime.Size = new System.Drawing.Size(112, 18);
            this.chkMonthShowStartTime.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.chkShowClock);
            this.groupControl4.Controls.Add(this.chkShowEndTime);
            this.groupControl4.Controls.Add(this.chkShowStartTime);
            this.groupControl4.Location = new System.Drawing.Point(8, 152);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(512, 56);
            this.groupControl4.TabIndex = 2;
            this.groupControl4.Text = "Week View";
            // 
            // chkShowClock
            // 
            this.chkShowClock.Location = new System.Drawing.Point(280, 29);
            this.chkShowClock.Name = "chkShowClock";
            this.chkShowClock.Properties.Caption = "Show Time As Clock";
            this.chkShowClock.Size = new System.Drawing.Size(152, 18);
            this.chkShowClock.TabIndex = 2;
            // 
            // chkShowEndTime
            // 
            this.chkShowEndTime.EditValue = true;
            this.chkShowEndTime.Location = new System.Drawing.Point(160, 29);
            this.chkShowEndTime.Name = "chkShowEndTime";
            this.chkShowEndTime.Properties.Caption = "Show End Time";
            this.chkShowEndTime.Size = new System.Drawing.Size(112, 18);
            this.chkShowEndTime.TabIndex = 1;
            // 
            // chkShowStartTime
            // 
            this.chkShowStartTime.EditValue = true;
            this.chkShowStartTime.Location = new System.Drawing.Point(24, 29);
            this.chkShowStartTime.Name = "chkShowStartTime";
            this.chkShowStartTime.Properties.Caption = "Show Start Time";
            this.chkShowStartTime.Size = new System.Drawing.Size(136, 18);
            this.chkShowStartTime.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.weekDaysCheckEdit1);
            this.groupControl3.Location = new System.Drawing.Point(8, 80);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(512, 64);
            this.groupControl3.TabIndex = 1;
            this.groupControl3.Text = "Work Week View";
            // 
            // weekDaysCheckEdit1
            // 
            this.weekDaysCheckEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.weekDaysCheckEdit1.Appearance.Options.UseBackColor = true;
            this.weekDaysCheckEdit1.Location = new System.Drawing.Point(16, 32);
            this.weekDaysCheckEdit1.Name = "weekDaysCheckEdit1";
            this.weekDaysCheckEdit1.Size = new System.Drawing.Size(488, 24);
            this.weekDaysCheckEdit1.TabIndex = 0;
            this.weekDaysCheckEdit1.WeekDays = ((DevExpress.XtraScheduler.WeekDays)(((((DevExpress.XtraScheduler.WeekDays.Monday | DevExpress.XtraScheduler.WeekDays.Tuesday)
                        | DevExpress.XtraScheduler.WeekDays.Wednesday)
                        | DevExpress.XtraScheduler.WeekDays.Thursday)
                        | DevExpress.XtraScheduler.WeekDays.Friday)));
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lblDaysCount);
            this.groupControl2.Controls.Add(this.spinDaysCount);
            this.groupControl2.Controls.Add(this.chkShowAllDay);
            this.groupControl2.Controls.Add(this.chkShowWorkTimeOnly);
            this.groupControl2.Location = new System.Drawing.Point(8, 8);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(512, 64);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Day View";
            // 
            // lblDaysCount
            // 
            this.lblDaysCount.Location = new System.Drawing.Point(312, 32);
            this.lblDaysCount.Name = "lblDaysCount";
            this.lblDaysCount.Size = new System.Drawing.Size(72, 18);
            this.lblDaysCount.TabIndex = 2;
            this.lblDaysCount.Text = "Days Count:";
            this.lblDaysCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinDaysCount
            // 
            this.spinDaysCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinDaysCount.Location = new System.Drawing.Point(400, 32);
            this.spinDaysCount.Name = "spinDaysCount";
            this.spinDaysCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDaysCount.Size = new System.Drawing.Size(56, 20);
            this.spinDaysCount.TabIndex = 3;
            // 
            // chkShowAllDay
            // 
            this.chkShowAllDay.EditValue = true;
            this.chkShowAllDay.Location = new System.Drawing.Point(160, 32);
            this.chkShowAllDay.Name = "chkShowAllDay";
            this.chkShowAllDay.Properties.Caption = "Show All Day Area";
            this.chkShowAllDay.Size = new System.Drawing.Size(112, 18);
            this.chkShowAllDay.TabIndex = 1;
            // 
            // chkShowWorkTimeOnly
            // 
            this.chkShowWorkTimeOnly.Location = new System.Drawing.Point(24, 32);
            this.chkShowWorkTimeOnly.Name = "chkShowWorkTimeOnly";
            this.chkShowWorkTimeOnly.Properties.Caption = "Show Work Time Only";
            this.chkShowWorkTimeOnly.Size = new System.Drawing.Size(128, 18);
            this.chkShowWorkTimeOnly.TabIndex = 0;
            // 
            // _tabCalendar
            // 
            this._tabCalendar.Controls.Add(this.groupControl6);
            this._tabCalendar.Controls.Add(this.groupControlNote);
            this._tabCalendar.Location = new System.Drawing.Point(4, 32);
            this._tabCalendar.Name = "_tabCalendar";
            this._tabCalendar.Size = new System.Drawing.Size(528, 324);
            this._tabCalendar.TabImage = ((System.Drawing.Image)(resources.GetObject("_tabCalendar.TabImage")));
            this._tabCalendar.TabIndex = 2;
            this._tabCalendar.Text = "Calendar";
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.lblStartTime);
            this.groupControl6.Controls.Add(this.lblEndTime);
            this.groupControl6.Controls.Add(this.timeEnd);
            this.groupControl6.Controls.Add(this.timeStart);
            this.groupControl6.Location = new System.Drawing.Point(8, 88);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(512, 80);
            this.groupControl6.TabIndex = 1;
            this.groupControl6.Text = "Work Time";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(88, 40);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(72, 23);
            this.lblStartTime.TabIndex = 3;
            this.lblStartTime.Text = "Start Time:";
            this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(256, 40);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(72, 23);
            this.lblEndTime.TabIndex = 2;
            this.lblEndTime.Text = "End Time:";
            this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timeEnd
            // 
            this.timeEnd.EditValue = new System.DateTime(2006, 6, 3, 18, 0, 0, 0);
            this.timeEnd.Location = new System.Drawing.Point(328, 40);
            this.timeEnd.Name = "timeEnd";
            this.timeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEnd.Properties.Mask.EditMask = "t";
            this.timeEnd.Size = new System.Drawing.Size(72, 20);
            this.timeEnd.TabIndex = 1;
            // 
            // timeStart
            // 
            this.timeStart.EditValue = new System.DateTime(2006, 6, 3, 9, 0, 0, 0);
            this.timeStart.Location = new System.Drawing.Point(160, 40);
            this.timeStart.Name = "timeStart";
            this.timeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeStart.Properties.Mask.EditMask = "t";
            this.timeStart.Size = new System.Drawing.Size(72, 20);
            this.timeStart.TabIndex = 0;
            // 
            // groupControlNote
            // 
            this.groupControlNote.Controls.Add(this.lblDays);
            this.groupControlNote.Controls.Add(this.lblNotLastDays);
            this.groupControlNote.Controls.Add(this.spinELastDayView);
            this.groupControlNote.Location = new System.Drawing.Point(8, 8);
            this.groupControlNote.Name = "groupControlNote";
            this.groupControlNote.Size = new System.Drawing.Size(512, 72);
            this.groupControlNote.TabIndex = 0;
            this.groupControlNote.Text = "Note";
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(280, 32);
            this.lblDays.Name = "lblDays";
            this.lblDays.TabIndex = 2;
            this.lblDays.Text = "Days.";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNotLastDays
            // 
            this.lblNotLastDays.Location = new System.Drawing.Point(88, 32);
            this.lblNotLastDays.Name = "lblNotLastDays";
            this.lblNotLastDays.Size = new System.Drawing.Size(112, 23);
            this.lblNotLastDays.TabIndex = 1;
            this.lblNotLastDays.Text = "View Note In Last";
            this.lblNotLastDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinELastDayView
            // 
            this.spinELastDayView.EditValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.spinELastDayView.Location = new System.Drawing.Point(200, 32);
            this.spinELastDayView.Name = "spinELastDayView";
            this.spinELastDayView.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.spinELastDayView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinELastDayView.Size = new System.Drawing.Size(72, 20);
            this.spinELastDayView.TabIndex = 0;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // _openFileDialog
            // 
            this._openFileDialog.Title = "Select Database";
            // 
            // OptionForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(554, 407);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this._tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this._tabControl.ResumeLayout(false);
            this._tabDB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodoList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFontSetting)).EndInit();
            this.groupFontSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFonts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStrikeOut.Properties)).EndInit();
            this._tabScheduler.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinWeeksCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWeekend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompressWeekend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthShowClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthShowEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthShowStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinDaysCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAllDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWorkTimeOnly.Properties)).EndInit();
            this._tabCalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNote)).EndInit();
            this.groupControlNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinELastDayView.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event On Form
        //===============================================// Form Load And Display
        private void OptionForm_Load(object sender, System.EventArgs e)
		{
			Registry oRegistry			= new Registry(); 
			object oBuffer				= null;

			// General
			oBuffer	= oRegistry.GetValue("General","Path2DB");
			// A missing path leaves the box empty, which btnOK_Click rejects because File.Exists
			// is false for an empty string.
			txtPathDB.Text							= (oBuffer != null) ? oBuffer.ToString() : string.Empty;
			oBuffer		= oRegistry.GetValue("General","TodoList");
			// Booleans are written by btnOK_Click as bool objects and read back as text;
			// bool.Parse accepts only true/false in any case, and other text throws out of Load.
			chkShowTodoList.Checked	= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;

			// Font Setting
			oBuffer	= oRegistry.GetValue("General","StrikeOut");
			chkStrikeOut.Checked					= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer = oRegistry.GetValue("General","fonts");
			if ( oBuffer != null )
			{
				// The stored format is "name;size;style;argb", the same string btnOK_Click builds;
				// e.g. "Tahoma;8.25;1;-16777216" gives Tahoma 8.25pt Bold in black.
				string[] Buf						= oBuffer.ToString().Split(";".ToCharArray());
				// The size is written and parsed with the current culture's decimal separator;
				// fewer than four parts throws IndexOutOfRangeException.
				Font font							= new Font(Buf[0],float.Parse(Buf[1]),(FontStyle)int.Parse(Buf[2]));
				txtFonts.Text						= font.ToString();
				lblABC.Font							= font;
				lblABC.ForeColor					= Color.FromArgb(int.Parse(Buf[3]));
			}
			else
			{
				// With no saved font, the preview uses the form's own font and keeps its designer
				// ForeColor.
				txtFonts.Text						= this.Font.ToString();
				lblABC.Font							= this.Font;
			}

			// Scheduler View
			oBuffer		= oRegistry.GetValue("Scheduler","DVShowWorkTimeOnly");
			chkShowWorkTimeOnly.Checked = (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : false;
			oBuffer		= oRegistry.GetValue("Scheduler","DVShowAllTimeArea");
			chkShowAllDay.Checked		= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer		= oRegistry.GetValue("Scheduler","DVDaysCount");
			// btnOK_Click saves the spin's decimal Value; decimal.Parse turns its text back into a
			// number.
			this.spinDaysCount.Value	= (oBuffer != null) ? decimal.Parse(oBuffer.ToString()) : 1;
			oBuffer		= oRegistry.GetValue("Scheduler","WWeekDays");
			// The stored int bitmask is unboxed straight to WeekDays; the default is Monday
			// through Friday, the same as the designer value.
			this.weekDaysCheckEdit1.WeekDays=(oBuffer != null) ? (DevExpress.XtraScheduler.WeekDays)oBuffer : DevExpress.XtraScheduler.WeekDays.Monday|DevExpress.XtraScheduler.WeekDays.Tuesday|DevExpress.XtraScheduler.WeekDays.Wednesday|DevExpress.XtraScheduler.WeekDays.Thursday|DevExpress.XtraScheduler.WeekDays.Friday;
			oBuffer		= oRegistry.GetValue("Scheduler","WShowStartTime");
			this.chkShowStartTime.Checked				= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer		= oRegistry.GetValue("Scheduler","WShowEndTime");
			this.chkShowEndTime.Checked					= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer		= oRegistry.GetValue("Scheduler","WShowClock");
			this.chkShowClock.Checked					= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : false;
			oBuffer		= oRegistry.GetValue("Scheduler","MShowStartTime");
			this.chkMonthShowStartTime.Checked			= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer		= oRegistry.GetValue("Scheduler","MShowEndTime");
			this.chkMonthShowEndTime.Checked			= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer		= oRegistry.GetValue("Scheduler","MShowClock");
			this.chkMonthShowClock.Checked				= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : false;
			oBuffer		= oRegistry.GetValue("Scheduler","MCompress");
			this.chkCompressWeekend.Checked				= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer		= oRegistry.GetValue("Scheduler","MShowWeekend");
			this.chkShowWeekend.Checked					= (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
			oBuffer		= oRegistry.GetValue("Scheduler","MWeeksCount");
			// The fallback of 5 replaces the designer value of 0.
			this.spinWeeksCount.Value					= (oBuffer != null) ? decimal.Parse(oBuffer.ToString()) : 5;

			// Calendar
			oBuffer		= oRegistry.GetValue("Calendar","NoteLastDays");
			// The fallback of 30 replaces the designer value of 15.
			this.spinELastDayView.Value					= (oBuffer != null) ? decimal.Parse(oBuffer.ToString()) : 30;
			oBuffer		= oRegistry.GetValue("Calendar","TimeStart");
			// The saved TimeOfDay text, e.g. "09:00:00", is parsed as today at that time and shown
			// as culture short-time text, e.g. "9:00 AM", assigned as a string EditValue.
			this.timeStart.EditValue = (oBuffer != null) ? DateTime.Parse(oBuffer.ToString()).ToShortTimeString() : "9:00 AM";
			oBuffer		= oRegistry.GetValue("Calendar","TimeEnd");
			this.timeEnd.EditValue = (oBuffer != null) ? DateTime.Parse(oBuffer.ToString()).ToShortTimeString() : "6:00 PM";
		}
		#endregion

		#region Event On Button
        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e)
		{
			Registry oRegistry = new Registry();

			// General
			if( System.IO.File.Exists(txtPathDB.Text.Trim()) )
			{
				// Only an existing file path is written, and ConnectionString.SetConnectionString
				// runs only after that write.
				oRegistry.SetValue("General","Path2DB",txtPathDB.Text.Trim());
				ConnectionString.SetConnectionString();
			}
			else
			{
				// The early return skips every later SetValue call, so no setting is saved while
				// the path is invalid.
				System.Windows.Forms.MessageBox.Show("Database directory doesn't exist.","IxroRix.PIM",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				this.DialogResult = DialogResult.None;
				return;
			}

			// Font
			oRegistry.SetValue("General","TodoList",chkShowTodoList.Checked);
			oRegistry.SetValue("General","StrikeOut",chkStrikeOut.Checked);
			// Builds "name;size;style;argb" from the preview label; style is the FontStyle flags
			// as an int (Bold|Italic gives 3), and the colour comes from Color.ToArgb.
			oRegistry.SetValue("General","fonts",this.lblABC.Font.Name + ";" + this.lblABC.Font.Size + ";"+ (int)lblABC.Font.Style + ";" + lblABC.ForeColor.ToArgb());

			//Scheduler View
			oRegistry.SetValue("Scheduler","DVShowWorkTimeOnly",this.chkShowWorkTimeOnly.Checked);
			oRegistry.SetValue("Scheduler","DVShowAllTimeArea",this.chkShowAllDay.Checked);
			oRegistry.SetValue("Scheduler","DVDaysCount",this.spinDaysCount.Value);
			// Cast to int so the registry stores a number; Load unboxes it back to WeekDays.
			oRegistry.SetValue("Scheduler","WWeekDays",(int)this.weekDaysCheckEdit1.WeekDays);
			oRegistry.SetValue("Scheduler","WShowStartTime",this.chkShowStartTime.Checked);
			oRegistry.SetValue("Scheduler","WShowEndTime",this.chkShowEndTime.Checked);
			oRegistry.SetValue("Scheduler","WShowClock",this.chkShowClock.Checked);
			oRegistry.SetValue("Scheduler","MShowStartTime",this.chkMonthShowStartTime.Checked);
			oRegistry.SetValue("Scheduler","MShowEndTime",this.chkMonthShowEndTime.Checked);
			oRegistry.SetValue("Scheduler","MShowClock",this.chkMonthShowClock.Checked);
			oRegistry.SetValue("Scheduler","MCompress",this.chkCompressWeekend.Checked);
			oRegistry.SetValue("Scheduler","MShowWeekend",this.chkShowWeekend.Checked);
			oRegistry.SetValue("Scheduler","MWeeksCount",this.spinWeeksCount.Value);

			// Calendar
			oRegistry.SetValue("Calendar","NoteLastDays",this.spinELastDayView.Text);
			// TimeOfDay.ToString gives "hh:mm:ss", e.g. 6 PM becomes "18:00:00", which Load reads
			// back through DateTime.Parse.
			oRegistry.SetValue("Calendar","TimeStart",this.timeStart.Time.TimeOfDay.ToString());
			oRegistry.SetValue("Calendar","TimeEnd",this.timeEnd.Time.TimeOfDay.ToString());
			this.Close();
		}

        /// <summary>
        /// CANCEL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// BROW DATABASE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrow_Click(object sender, System.EventArgs e)
		{
			// Lets the user pick only .mdb files, starting in the application's startup folder.
			this._openFileDialog.Filter = "MDB file|*.mdb";
			this._openFileDialog.InitialDirectory = Application.StartupPath;
			if( DialogResult.OK == this._openFileDialog.ShowDialog() )
			{
				// The file is checked again before it is copied into the path box; otherwise a
				// warning is shown and the box keeps its old text.
				if( System.IO.File.Exists(this._openFileDialog.FileName) )
				{
					 this.txtPathDB.Text = this._openFileDialog.FileName;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("File is not valid.","IxroRix.PIM",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
		}

        /// <summary>
        /// FONT BUTTON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFonts_Click(object sender, System.EventArgs e)
		{
			// Opens the dialog on the current preview font, so pressing OK unchanged keeps it.
			_fontDialog.Font						= lblABC.Font;
			// Shows the colour picker; the chosen colour becomes the preview ForeColor and is
			// saved as its ARGB value.
			_fontDialog.ShowColor					= true;
			if( _fontDialog.ShowDialog() == DialogResult.OK )
			{
				Font senderFont						= _fontDialog.Font;
				txtFonts.Text						= senderFont.ToString();
				// Only the preview label keeps the choice; txtFonts just shows its description.
				lblABC.Font							= senderFont;
				lblABC.ForeColor					= _fontDialog.Color;
			}
        }
        #endregion
    }
}
