/*
 * A dialog for editing an appointment's recurrence: its time of day and duration, the pattern
 * type, and the range. The constructor keeps the appointment and its RecurrenceInfo, builds the
 * controls, then loads their values. Picking a pattern type shows one of four pattern controls and
 * subscribes to its RecurrenceInfoChanged event. Pattern changes and range edits both pass through
 * UpdateRecurrenceRangeControlsCore, which writes start, range, count and end into RecurrenceInfo
 * and derives the count or end date that was not given. Handlers write edits into the appointment
 * and RecurrenceInfo as each editor validates, and suspendUpdateCount stops handler chains while
 * code sets editor values.
 */
#region Using Directives
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using DevExpress.Utils.Controls;
using DevExpress.Utils;
#endregion

namespace DevExpress.XtraScheduler.UI {
    #region AppointmentRecurrenceForm
    public class AppointmentRecurrenceForm : XtraForm {
		
		protected XtraEditors.SimpleButton btnOk;
        protected XtraEditors.SimpleButton btnCancel;
        protected XtraEditors.SimpleButton btnRemoveRecurrence;
        protected XtraEditors.GroupControl grpAptTime;
        protected XtraEditors.GroupControl grpRecurrencePattern;
        protected XtraEditors.GroupControl grpRecurrenceRange;

        protected Label lblRangeStart;
        protected DateEdit edtRangeStart;
        protected RadioGroup rgrpRangeType;
        protected Label lblRangeOccurrencesCount;
        protected DateEdit edtRangeEnd;
        protected RadioGroup rgrpRecurrenceType;

        /// <summary>
        /// The pattern control now shown and subscribed to. It is null until the first
        /// recurrence-type change selects one.
        /// </summary>
        protected RecurrenceControlBase currentRecurrenceControl;

        /// <summary>
        /// Taken from apt.RecurrenceInfo and handed to all four pattern controls. The range logic
        /// writes Start, End, Range and OccurrenceCount into it.
        /// </summary>
        protected RecurrenceInfo rinfo;
        protected Appointment apt;
        /// <summary>
        /// Cached appointment length, so that a new start time moves the end time by the same
        /// amount.
        /// </summary>
        protected TimeSpan duration;

        /// <summary>
        /// Nesting depth of SuspendUpdate calls. While it is above zero, handlers that would set
        /// off further updates return early or skip their reset.
        /// </summary>
        protected int suspendUpdateCount = 0;

		protected XtraEditors.TimeEdit edtStartTime;
		protected Label lblStart;
        protected Label lblEnd;
        protected XtraEditors.TimeEdit edtEndTime;
        protected XtraEditors.SpinEdit spinRangeOccurrencesCount;
		protected DailyRecurrenceControl dailyRecurrenceControl1;
		protected WeeklyRecurrenceControl weeklyRecurrenceControl1;
		protected MonthlyRecurrenceControl monthlyRecurrenceControl1;
		protected YearlyRecurrenceControl yearlyRecurrenceControl1;
		protected Label lblDuration;
		protected DurationEdit cbDuration;

        #region Constructors

        /// <summary>
        /// Builds the layout only. apt and rinfo stay null and no values are loaded.
        /// </summary>
        public AppointmentRecurrenceForm() {
            InitializeComponent();
		}
		/// <summary>
		/// InitializeComponent must run before InitializeControls, because InitializeControls reads
		/// and writes the editors it creates. apt and rinfo must be set first, because
		/// InitializeControls reads them.
		/// </summary>
		public AppointmentRecurrenceForm(Appointment apt, FirstDayOfWeek firstDayOfWeek) {
            this.apt = apt;
			this.rinfo = apt.RecurrenceInfo;

			InitializeComponent();
			UpdateIcon();

            InitializeControls(firstDayOfWeek);
		}
		#endregion

        protected bool IsUpdateSuspended { get { return suspendUpdateCount > 0; } }

        bool showExceptionsRemoveMsgBox = false;
        public bool ShowExceptionsRemoveMsgBox {
            get { return showExceptionsRemoveMsgBox; }
            set { showExceptionsRemoveMsgBox = value; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();

                // Detaches this form's handler from the pattern control it last subscribed to.
                UnsubscribeRecurrencePatternControlEvents();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.Container components = null;

        #region InitializeComponent
        void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppointmentRecurrenceForm));
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveRecurrence = new DevExpress.XtraEditors.SimpleButton();
			this.grpAptTime = new DevExpress.XtraEditors.GroupControl();
			this.cbDuration = new DevExpress.XtraScheduler.UI.DurationEdit();
			this.edtEndTime = new DevExpress.XtraEditors.TimeEdit();
			this.lblEnd = new System.Windows.Forms.Label();
			this.edtStartTime = new DevExpress.XtraEditors.TimeEdit();
			this.lblStart = new System.Windows.Forms.Label();
			this.lblDuration = new System.Windows.Forms.Label();
			this.grpRecurrencePattern = new DevExpress.XtraEditors.GroupControl();
			this.yearlyRecurrenceControl1 = new DevExpress.XtraScheduler.UI.YearlyRecurrenceControl();
			this.monthlyRecurrenceControl1 = new DevExpress.XtraScheduler.UI.MonthlyRecurrenceControl();
			this.weeklyRecurrenceControl1 = new DevExpress.XtraScheduler.UI.WeeklyRecurrenceControl();
			this.dailyRecurrenceControl1 = new DevExpress.XtraScheduler.UI.DailyRecurrenceControl();
			this.rgrpRecurrenceType = new DevExpress.XtraEditors.RadioGroup();
			this.grpRecurrenceRange = new DevExpress.XtraEditors.GroupControl();
			this.spinRangeOccurrencesCount = new DevExpress.XtraEditors.SpinEdit();
			this.edtRangeEnd = new DevExpress.XtraEditors.DateEdit();
			this.rgrpRangeType = new DevExpress.XtraEditors.RadioGroup();
			this.edtRangeStart = new DevExpress.XtraEditors.DateEdit();
			this.lblRangeOccurrencesCount = new System.Windows.Forms.Label();
			this.lblRangeStart = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.grpAptTime)).BeginInit();
			this.grpAptTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDuration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtEndTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpRecurrencePattern)).BeginInit();
			this.grpRecurrencePattern.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgrpRecurrenceType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpRecurrenceRange)).BeginInit();
			this.grpRecurrenceRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinRangeOccurrencesCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRangeEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgrpRangeType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRangeStart.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = ((string)(resources.GetObject("btnOk.AccessibleDescription")));
			this.btnOk.AccessibleName = ((string)(resources.GetObject("btnOk.AccessibleName")));
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOk.Anchor")));
			this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
			this.btnOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOk.Dock")));
			this.btnOk.Enabled = ((bool)(resources.GetObject("btnOk.Enabled")));
			this.btnOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOk.ImeMode")));
			this.btnOk.Location = ((System.Drawing.Point)(resources.GetObject("btnOk.Location")));
			this.btnOk.Name = "btnOk";
			this.btnOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOk.RightToLeft")));
			this.btnOk.Size = ((System.Drawing.Size)(resources.GetObject("btnOk.Size")));
			this.btnOk.TabIndex = ((int)(resources.GetObject("btnOk.TabIndex")));
			this.btnOk.Text = resources.GetString("btnOk.Text");
			this.btnOk.ToolTip = resources.GetString("btnOk.ToolTip");
			this.btnOk.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnOk.ToolTipIconType")));
			this.btnOk.Visible = ((bool)(resources.GetObject("btnOk.Visible")));
			this.btnOk.Click += new System.EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = ((string)(resources.GetObject("btnCancel.AccessibleDescription")));
			this.btnCancel.AccessibleName = ((string)(resources.GetObject("btnCancel.AccessibleName")));
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.ToolTip = resources.GetString("btnCancel.ToolTip");
			this.btnCancel.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnCancel.ToolTipIconType")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// btnRemoveRecurrence
			// 
			this.btnRemoveRecurrence.AccessibleDescription = ((string)(resources.GetObject("btnRemoveRecurrence.AccessibleDescription")));
			this.btnRemoveRecurrence.AccessibleName = ((string)(resources.GetObject("btnRemoveRecurrence.AccessibleName")));
			this.btnRemoveRecurrence.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRemoveRecurrence.Anchor")));
			this.btnRemoveRecurrence.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveRecurrence.BackgroundImage")));
			this.btnRemoveRecurrence.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.btnRemoveRecurrence.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRemoveRecurrence.Dock")));
			this.btnRemoveRecurrence.Enabled = ((bool)(resources.GetObject("btnRemoveRecurrence.Enabled")));
			this.btnRemoveRecurrence.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRemoveRecurrence.ImeMode")));
			this.btnRemoveRecurrence.Location = ((System.Drawing.Point)(resources.GetObject("btnRemoveRecurrence.Location")));
			this.btnRemoveRecurrence.Name = "btnRemoveRecurrence";
			this.btnRemoveRecurrence.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRemoveRecurrence.RightToLeft")));
			this.btnRemoveRecurrence.Size = ((System.Drawing.Size)(resources.GetObject("btnRemoveRecurrence.Size")));
			this.btnRemoveRecurrence.TabIndex = ((int)(resources.GetObject("btnRemoveRecurrence.TabIndex")));
			this.btnRemoveRecurrence.Text = resources.GetString("btnRemoveRecurrence.Text");
			this.btnRemoveRecurrence.ToolTip = resources.GetString("btnRemoveRecurrence.ToolTip");
			this.btnRemoveRecurrence.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnRemoveRecurrence.ToolTipIconType")));
			this.btnRemoveRecurrence.Visible = ((bool)(resources.GetObject("btnRemoveRecurrence.Visible")));
			// 
			// grpAptTime
			// 
			this.grpAptTime.AccessibleDescription = ((string)(resources.GetObject("grpAptTime.AccessibleDescription")));
			this.grpAptTime.AccessibleName = ((string)(resources.GetObject("grpAptTime.AccessibleName")));
			this.grpAptTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpAptTime.Anchor")));
			this.grpAptTime.AutoScroll = ((bool)(resources.GetObject("grpAptTime.AutoScroll")));
			this.grpAptTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpAptTime.AutoScrollMargin")));
			this.grpAptTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpAptTime.AutoScrollMinSize")));
			this.grpAptTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpAptTime.BackgroundImage")));
			this.grpAptTime.Controls.Add(this.cbDuration);
			this.grpAptTime.Controls.Add(this.edtEndTime);
			this.grpAptTime.Controls.Add(this.lblEnd);
			this.grpAptTime.Controls.Add(this.edtStartTime);
			this.grpAptTime.Controls.Add(this.lblStart);
			this.grpAptTime.Controls.Add(this.lblDuration);
			this.grpAptTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpAptTime.Dock")));
			this.grpAptTime.Enabled = ((bool)(resources.GetObject("grpAptTime.Enabled")));
			this.grpAptTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpAptTime.ImeMode")));
			this.grpAptTime.Location = ((System.Drawing.Point)(resources.GetObject("grpAptTime.Location")));
			this.grpAptTime.Name = "grpAptTime";
			this.grpAptTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpAptTime.RightToLeft")));
			this.grpAptTime.Size = ((System.Drawing.Size)(resources.GetObject("grpAptTime.Size")));
			this.grpAptTime.TabIndex = ((int)(resources.GetObject("grpAptTime.TabIndex")));
			this.grpAptTime.Text = resources.GetString("grpAptTime.Text");
			this.grpAptTime.Visible = ((bool)(resources.GetObject("grpAptTime.Visible")));
			// 
			// cbDuration
			// 
			this.cbDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDuration.Anchor")));
			this.cbDuration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDuration.BackgroundImage")));
			this.cbDuration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDuration.Dock")));
			this.cbDuration.EditValue = resources.GetString("cbDuration.EditValue");
			this.cbDuration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDuration.ImeMode")));
			this.cbDuration.Location = ((System.Drawing.Point)(resources.GetObject("cbDuration.Location")));
			this.cbDuration.Name = "cbDuration";
			this.cbDuration.Properties.AccessibleDescription = ((string)(resources.GetObject("cbDuration.Properties.AccessibleDescription")));
			this.cbDuration.Properties.AccessibleName = ((string)(resources.GetObject("cbDuration.Properties.AccessibleName")));
			this.cbDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																					  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbDuration.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbDuration.Properties.Mask.AutoComplete")));
			this.cbDuration.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbDuration.Properties.Mask.BeepOnError")));
			this.cbDuration.Properties.Mask.EditMask = resources.GetString("cbDuration.Properties.Mask.EditMask");
			this.cbDuration.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbDuration.Properties.Mask.IgnoreMaskBlank")));
			this.cbDuration.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbDuration.Properties.Mask.MaskType")));
			this.cbDuration.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbDuration.Properties.Mask.PlaceHolder")));
			this.cbDuration.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbDuration.Properties.Mask.SaveLiteral")));
			this.cbDuration.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbDuration.Properties.Mask.ShowPlaceHolders")));
			this.cbDuration.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbDuration.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbDuration.Properties.NullText = resources.GetString("cbDuration.Properties.NullText");
			this.cbDuration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDuration.RightToLeft")));
			this.cbDuration.Size = ((System.Drawing.Size)(resources.GetObject("cbDuration.Size")));
			this.cbDuration.TabIndex = ((int)(resources.GetObject("cbDuration.TabIndex")));
			this.cbDuration.ToolTip = resources.GetString("cbDuration.ToolTip");
			this.cbDuration.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbDuration.ToolTipIconType")));
			this.cbDuration.Visible = ((bool)(resources.GetObject("cbDuration.Visible")));
			this.cbDuration.Validating += new System.ComponentModel.CancelEventHandler(this.cbDuration_Validating);
			this.cbDuration.Validated += new System.EventHandler(this.cbDuration_Validated);
			this.cbDuration.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.cbDuration_InvalidValue);
			// 
			// edtEndTime
			// 
			this.edtEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtEndTime.Anchor")));
			this.edtEndTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtEndTime.BackgroundImage")));
			this.edtEndTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtEndTime.Dock")));
			this.edtEndTime.EditValue = ((System.DateTime)(resources.GetObject("edtEndTime.EditValue")));
			this.edtEndTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtEndTime.ImeMode")));
			this.edtEndTime.Location = ((System.Drawing.Point)(resources.GetObject("edtEndTime.Location")));
			this.edtEndTime.Name = "edtEndTime";
			this.edtEndTime.Properties.AccessibleDescription = ((string)(resources.GetObject("edtEndTime.Properties.AccessibleDescription")));
			this.edtEndTime.Properties.AccessibleName = ((string)(resources.GetObject("edtEndTime.Properties.AccessibleName")));
			this.edtEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																					new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edtEndTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtEndTime.Properties.Mask.AutoComplete")));
			this.edtEndTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtEndTime.Properties.Mask.BeepOnError")));
			this.edtEndTime.Properties.Mask.EditMask = resources.GetString("edtEndTime.Properties.Mask.EditMask");
			this.edtEndTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtEndTime.Properties.Mask.IgnoreMaskBlank")));
			this.edtEndTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtEndTime.Properties.Mask.MaskType")));
			this.edtEndTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtEndTime.Properties.Mask.PlaceHolder")));
			this.edtEndTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtEndTime.Properties.Mask.SaveLiteral")));
			this.edtEndTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtEndTime.Properties.Mask.ShowPlaceHolders")));
			this.edtEndTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtEndTime.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtEndTime.Properties.NullText = resources.GetString("edtEndTime.Properties.NullText");
			this.edtEndTime.Properties.UseCtrlIncrement = false;
			this.edtEndTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtEndTime.RightToLeft")));
			this.edtEndTime.Size = ((System.Drawing.Size)(resources.GetObject("edtEndTime.Size")));
			this.edtEndTime.TabIndex = ((int)(resources.GetObject("edtEndTime.TabIndex")));
			this.edtEndTime.ToolTip = resources.GetString("edtEndTime.ToolTip");
			this.edtEndTime.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtEndTime.ToolTipIconType")));
			this.edtEndTime.Visible = ((bool)(resources.GetObject("edtEndTime.Visible")));
			this.edtEndTime.Validated += new System.EventHandler(this.edtEndTime_Validated);
			// 
			// lblEnd
			// 
			this.lblEnd.AccessibleDescription = ((string)(resources.GetObject("lblEnd.AccessibleDescription")));
			this.lblEnd.AccessibleName = ((string)(resources.GetObject("lblEnd.AccessibleName")));
			this.lblEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEnd.Anchor")));
			this.lblEnd.AutoSize = ((bool)(resources.GetObject("lblEnd.AutoSize")));
			this.lblEnd.BackColor = System.Drawing.Color.Transparent;
			this.lblEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEnd.Dock")));
			this.lblEnd.Enabled = ((bool)(resources.GetObject("lblEnd.Enabled")));
			this.lblEnd.Font = ((System.Drawing.Font)(resources.GetObject("lblEnd.Font")));
			this.lblEnd.Image = ((System.Drawing.Image)(resources.GetObject("lblEnd.Image")));
			this.lblEnd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEnd.ImageAlign")));
			this.lblEnd.ImageIndex = ((int)(resources.GetObject("lblEnd.ImageIndex")));
			this.lblEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEnd.ImeMode")));
			this.lblEnd.Location = ((System.Drawing.Point)(resources.GetObject("lblEnd.Location")));
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEnd.RightToLeft")));
			this.lblEnd.Size = ((System.Drawing.Size)(resources.GetObject("lblEnd.Size")));
			this.lblEnd.TabIndex = ((int)(resources.GetObject("lblEnd.TabIndex")));
			this.lblEnd.Text = resources.GetString("lblEnd.Text");
			this.lblEnd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEnd.TextAlign")));
			this.lblEnd.Visible = ((bool)(resources.GetObject("lblEnd.Visible")));
			// 
			// edtStartTime
			// 
			this.edtStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtStartTime.Anchor")));
			this.edtStartTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtStartTime.BackgroundImage")));
			this.edtStartTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtStartTime.Dock")));
			this.edtStartTime.EditValue = ((System.DateTime)(resources.GetObject("edtStartTime.EditValue")));
			this.edtStartTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtStartTime.ImeMode")));
			this.edtStartTime.Location = ((System.Drawing.Point)(resources.GetObject("edtStartTime.Location")));
			this.edtStartTime.Name = "edtStartTime";
			this.edtStartTime.Properties.AccessibleDescription = ((string)(resources.GetObject("edtStartTime.Properties.AccessibleDescription")));
			this.edtStartTime.Properties.AccessibleName = ((string)(resources.GetObject("edtStartTime.Properties.AccessibleName")));
			this.edtStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																					new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edtStartTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtStartTime.Properties.Mask.AutoComplete")));
			this.edtStartTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtStartTime.Properties.Mask.BeepOnError")));
			this.edtStartTime.Properties.Mask.EditMask = resources.GetString("edtStartTime.Properties.Mask.EditMask");
			this.edtStartTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtStartTime.Properties.Mask.IgnoreMaskBlank")));
			this.edtStartTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtStartTime.Properties.Mask.MaskType")));
			this.edtStartTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtStartTime.Properties.Mask.PlaceHolder")));
			this.edtStartTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtStartTime.Properties.Mask.SaveLiteral")));
			this.edtStartTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtStartTime.Properties.Mask.ShowPlaceHolders")));
			this.edtStartTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtStartTime.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtStartTime.Properties.NullText = resources.GetString("edtStartTime.Properties.NullText");
			this.edtStartTime.Properties.UseCtrlIncrement = false;
			this.edtStartTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtStartTime.RightToLeft")));
			this.edtStartTime.Size = ((System.Drawing.Size)(resources.GetObject("edtStartTime.Size")));
			this.edtStartTime.TabIndex = ((int)(resources.GetObject("edtStartTime.TabIndex")));
			this.edtStartTime.ToolTip = resources.GetString("edtStartTime.ToolTip");
			this.edtStartTime.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtStartTime.ToolTipIconType")));
			this.edtStartTime.Visible = ((bool)(resources.GetObject("edtStartTime.Visible")));
			this.edtStartTime.Validated += new System.EventHandler(this.edtStartTime_Validated);
			// 
			// lblStart
			// 
			this.lblStart.AccessibleDescription = ((string)(resources.GetObject("lblStart.AccessibleDescription")));
			this.lblStart.AccessibleName = ((string)(resources.GetObject("lblStart.AccessibleName")));
			this.lblStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStart.Anchor")));
			this.lblStart.AutoSize = ((bool)(resources.GetObject("lblStart.AutoSize")));
			this.lblStart.BackColor = System.Drawing.Color.Transparent;
			this.lblStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStart.Dock")));
			this.lblStart.Enabled = ((bool)(resources.GetObject("lblStart.Enabled")));
			this.lblStart.Font = ((System.Drawing.Font)(resources.GetObject("lblStart.Font")));
			this.lblStart.Image = ((System.Drawing.Image)(resources.GetObject("lblStart.Image")));
			this.lblStart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStart.ImageAlign")));
			this.lblStart.ImageIndex = ((int)(resources.GetObject("lblStart.ImageIndex")));
			this.lblStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStart.ImeMode")));
			this.lblStart.Location = ((System.Drawing.Point)(resources.GetObject("lblStart.Location")));
			this.lblStart.Name = "lblStart";
			this.lblStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStart.RightToLeft")));
			this.lblStart.Size = ((System.Drawing.Size)(resources.GetObject("lblStart.Size")));
			this.lblStart.TabIndex = ((int)(resources.GetObject("lblStart.TabIndex")));
			this.lblStart.Text = resources.GetString("lblStart.Text");
			this.lblStart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStart.TextAlign")));
			this.lblStart.Visible = ((bool)(resources.GetObject("lblStart.Visible")));
			// 
			// lblDuration
			// 
			this.lblDuration.AccessibleDescription = ((string)(resources.GetObject("lblDuration.AccessibleDescription")));
			this.lblDuration.AccessibleName = ((string)(resources.GetObject("lblDuration.AccessibleName")));
			this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDuration.Anchor")));
			this.lblDuration.AutoSize = ((bool)(resources.GetObject("lblDuration.AutoSize")));
			this.lblDuration.BackColor = System.Drawing.Color.Transparent;
			this.lblDuration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDuration.Dock")));
			this.lblDuration.Enabled = ((bool)(resources.GetObject("lblDuration.Enabled")));
			this.lblDuration.Font = ((System.Drawing.Font)(resources.GetObject("lblDuration.Font")));
			this.lblDuration.Image = ((System.Drawing.Image)(resources.GetObject("lblDuration.Image")));
			this.lblDuration.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDuration.ImageAlign")));
			this.lblDuration.ImageIndex = ((int)(resources.GetObject("lblDuration.ImageIndex")));
			this.lblDuration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDuration.ImeMode")));
			this.lblDuration.Location = ((System.Drawing.Point)(resources.GetObject("lblDuration.Location")));
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDuration.RightToLeft")));
			this.lblDuration.Size = ((System.Drawing.Size)(resources.GetObject("lblDuration.Size")));
			this.lblDuration.TabIndex = ((int)(resources.GetObject("lblDuration.TabIndex")));
			this.lblDuration.Text = resources.GetString("lblDuration.Text");
			this.lblDuration.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDuration.TextAlign")));
			this.lblDuration.Visible = ((bool)(resources.GetObject("lblDuration.Visible")));
			// 
			// grpRecurrencePattern
			// 
			this.grpRecurrencePattern.AccessibleDescription = ((string)(resources.GetObject("grpRecurrencePattern.AccessibleDescription")));
			this.grpRecurrencePattern.AccessibleName = ((string)(resources.GetObject("grpRecurrencePattern.AccessibleName")));
			this.grpRecurrencePattern.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpRecurrencePattern.Anchor")));
			this.grpRecurrencePattern.AutoScroll = ((bool)(resources.GetObject("grpRecurrencePattern.AutoScroll")));
			this.grpRecurrencePattern.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpRecurrencePattern.AutoScrollMargin")));
			this.grpRecurrencePattern.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpRecurrencePattern.AutoScrollMinSize")));
			this.grpRecurrencePattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpRecurrencePattern.BackgroundImage")));
			this.grpRecurrencePattern.Controls.Add(this.yearlyRecurrenceControl1);
			this.grpRecurrencePattern.Controls.Add(this.monthlyRecurrenceControl1);
			this.grpRecurrencePattern.Controls.Add(this.weeklyRecurrenceControl1);
			this.grpRecurrencePattern.Controls.Add(this.dailyRecurrenceControl1);
			this.grpRecurrencePattern.Controls.Add(this.rgrpRecurrenceType);
			this.grpRecurrencePattern.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpRecurrencePattern.Dock")));
			this.grpRecurrencePattern.Enabled = ((bool)(resources.GetObject("grpRecurrencePattern.Enabled")));
			this.grpRecurrencePattern.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpRecurrencePattern.ImeMode")));
			this.grpRecurrencePattern.Location = ((System.Drawing.Point)(resources.GetObject("grpRecurrencePattern.Location")));
			this.grpRecurrencePattern.Name = "grpRecurrencePattern";
			this.grpRecurrencePattern.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpRecurrencePattern.RightToLeft")));
			this.grpRecurrencePattern.Size = ((System.Drawing.Size)(resources.GetObject("grpRecurrencePattern.Size")));
			this.grpRecurrencePattern.TabIndex = ((int)(resources.GetObject("grpRecurrencePattern.TabIndex")));
			this.grpRecurrencePattern.Text = resources.GetString("grpRecurrencePattern.Text");
			this.grpRecurrencePattern.Visible = ((bool)(resources.GetObject("grpRecurrencePattern.Visible")));
			// 
			// yearlyRecurrenceControl1
			// 
			this.yearlyRecurrenceControl1.AccessibleDescription = ((string)(resources.GetObject("yearlyRecurrenceControl1.AccessibleDescription")));
			this.yearlyRecurrenceControl1.AccessibleName = ((string)(resources.GetObject("yearlyRecurrenceControl1.AccessibleName")));
			this.yearlyRecurrenceControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("yearlyRecurrenceControl1.Anchor")));
			this.yearlyRecurrenceControl1.AutoScroll = ((bool)(resources.GetObject("yearlyRecurrenceControl1.AutoScroll")));
			this.yearlyRecurrenceControl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("yearlyRecurrenceControl1.AutoScrollMargin")));
			this.yearlyRecurrenceControl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("yearlyRecurrenceControl1.AutoScrollMinSize")));
			this.yearlyRecurrenceControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("yearlyRecurrenceControl1.BackgroundImage")));
			this.yearlyRecurrenceControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("yearlyRecurrenceControl1.Dock")));
			this.yearlyRecurrenceControl1.Enabled = ((bool)(resources.GetObject("yearlyRecurrenceControl1.Enabled")));
			this.yearlyRecurrenceControl1.Font = ((System.Drawing.Font)(resources.GetObject("yearlyRecurrenceControl1.Font")));
			this.yearlyRecurrenceControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("yearlyRecurrenceControl1.ImeMode")));
			this.yearlyRecurrenceControl1.Location = ((System.Drawing.Point)(resources.GetObject("yearlyRecurrenceControl1.Location")));
			this.yearlyRecurrenceControl1.Name = "yearlyRecurrenceControl1";
			this.yearlyRecurrenceControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("yearlyRecurrenceControl1.RightToLeft")));
			this.yearlyRecurrenceControl1.Size = ((System.Drawing.Size)(resources.GetObject("yearlyRecurrenceControl1.Size")));
			this.yearlyRecurrenceControl1.TabIndex = ((int)(resources.GetObject("yearlyRecurrenceControl1.TabIndex")));
			this.yearlyRecurrenceControl1.Visible = ((bool)(resources.GetObject("yearlyRecurrenceControl1.Visible")));
			// 
			// monthlyRecurrenceControl1
			// 
			this.monthlyRecurrenceControl1.AccessibleDescription = ((string)(resources.GetObject("monthlyRecurrenceControl1.AccessibleDescription")));
			this.monthlyRecurrenceControl1.AccessibleName = ((string)(resources.GetObject("monthlyRecurrenceControl1.AccessibleName")));
			this.monthlyRecurrenceControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("monthlyRecurrenceControl1.Anchor")));
			this.monthlyRecurrenceControl1.AutoScroll = ((bool)(resources.GetObject("monthlyRecurrenceControl1.AutoScroll")));
			this.monthlyRecurrenceControl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("monthlyRecurrenceControl1.AutoScrollMargin")));
			this.monthlyRecurrenceControl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("monthlyRecurrenceControl1.AutoScrollMinSize")));
			this.monthlyRecurrenceControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("monthlyRecurrenceControl1.BackgroundImage")));
			this.monthlyRecurrenceControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("monthlyRecurrenceControl1.Dock")));
			this.monthlyRecurrenceControl1.Enabled = ((bool)(resources.GetObject("monthlyRecurrenceControl1.Enabled")));
			this.monthlyRecurrenceControl1.Font = ((System.Drawing.Font)(resources.GetObject("monthlyRecurrenceControl1.Font")));
			this.monthlyRecurrenceControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("monthlyRecurrenceControl1.ImeMode")));
			this.monthlyRecurrenceControl1.Location = ((System.Drawing.Point)(resources.GetObject("monthlyRecurrenceControl1.Location")));
			this.monthlyRecurrenceControl1.Name = "monthlyRecurrenceControl1";
			this.monthlyRecurrenceControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("monthlyRecurrenceControl1.RightToLeft")));
			this.monthlyRecurrenceControl1.Size = ((System.Drawing.Size)(resources.GetObject("monthlyRecurrenceControl1.Size")));
			this.monthlyRecurrenceControl1.TabIndex = ((int)(resources.GetObject("monthlyRecurrenceControl1.TabIndex")));
			this.monthlyRecurrenceControl1.Visible = ((bool)(resources.GetObject("monthlyRecurrenceControl1.Visible")));
			// 
			// weeklyRecurrenceControl1
			// 
			this.weeklyRecurrenceControl1.AccessibleDescription = ((string)(resources.GetObject("weeklyRecurrenceControl1.AccessibleDescription")));
			this.weeklyRecurrenceControl1.AccessibleName = ((string)(resources.GetObject("weeklyRecurrenceControl1.AccessibleName")));
			this.weeklyRecurrenceControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("weeklyRecurrenceControl1.Anchor")));
			this.weeklyRecurrenceControl1.AutoScroll = ((bool)(resources.GetObject("weeklyRecurrenceControl1.AutoScroll")));
			this.weeklyRecurrenceControl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("weeklyRecurrenceControl1.AutoScrollMargin")));
			this.weeklyRecurrenceControl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("weeklyRecurrenceControl1.AutoScrollMinSize")));
			this.weeklyRecurrenceControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("weeklyRecurrenceControl1.BackgroundImage")));
			this.weeklyRecurrenceControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("weeklyRecurrenceControl1.Dock")));
			this.weeklyRecurrenceControl1.Enabled = ((bool)(resources.GetObject("weeklyRecurrenceControl1.Enabled")));
			this.weeklyRecurrenceControl1.Font = ((System.Drawing.Font)(resources.GetObject("weeklyRecurrenceControl1.Font")));
			this.weeklyRecurrenceControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("weeklyRecurrenceControl1.ImeMode")));
			this.weeklyRecurrenceControl1.Location = ((System.Drawing.Point)(resources.GetObject("weeklyRecurrenceControl1.Location")));
			this.weeklyRecurrenceControl1.Name = "weeklyRecurrenceControl1";
			this.weeklyRecurrenceControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("weeklyRecurrenceControl1.RightToLeft")));
			this.weeklyRecurrenceControl1.Size = ((System.Drawing.Size)(resources.GetObject("weeklyRecurrenceControl1.Size")));
			this.weeklyRecurrenceControl1.TabIndex = ((int)(resources.GetObject("weeklyRecurrenceControl1.TabIndex")));
			this.weeklyRecurrenceControl1.Visible = ((bool)(resources.GetObject("weeklyRecurrenceControl1.Visible")));
			// 
			// dailyRecurrenceControl1
			// 
			this.dailyRecurrenceControl1.AccessibleDescription = ((string)(resources.GetObject("dailyRecurrenceControl1.AccessibleDescription")));
			this.dailyRecurrenceControl1.AccessibleName = ((string)(resources.GetObject("dailyRecurrenceControl1.AccessibleName")));
			this.dailyRecurrenceControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dailyRecurrenceControl1.Anchor")));
			this.dailyRecurrenceControl1.AutoScroll = ((bool)(resources.GetObject("dailyRecurrenceControl1.AutoScroll")));
			this.dailyRecurrenceControl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dailyRecurrenceControl1.AutoScrollMargin")));
			this.dailyRecurrenceControl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dailyRecurrenceControl1.AutoScrollMinSize")));
			this.dailyRecurrenceControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dailyRecurrenceControl1.BackgroundImage")));
			this.dailyRecurrenceControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dailyRecurrenceControl1.Dock")));
			this.dailyRecurrenceControl1.Enabled = ((bool)(resources.GetObject("dailyRecurrenceControl1.Enabled")));
			this.dailyRecurrenceControl1.Font = ((System.Drawing.Font)(resources.GetObject("dailyRecurrenceControl1.Font")));
			this.dailyRecurrenceControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dailyRecurrenceControl1.ImeMode")));
			this.dailyRecurrenceControl1.Location = ((System.Drawing.Point)(resources.GetObject("dailyRecurrenceControl1.Location")));
			this.dailyRecurrenceControl1.Name = "dailyRecurrenceControl1";
			this.dailyRecurrenceControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dailyRecurrenceControl1.RightToLeft")));
			this.dailyRecurrenceControl1.Size = ((System.Drawing.Size)(resources.GetObject("dailyRecurrenceControl1.Size")));
			this.dailyRecurrenceControl1.TabIndex = ((int)(resources.GetObject("dailyRecurrenceControl1.TabIndex")));
			this.dailyRecurrenceControl1.Visible = ((bool)(resources.GetObject("dailyRecurrenceControl1.Visible")));
			// 
			// rgrpRecurrenceType
			// 
			this.rgrpRecurrenceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rgrpRecurrenceType.Anchor")));
			this.rgrpRecurrenceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rgrpRecurrenceType.BackgroundImage")));
			this.rgrpRecurrenceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rgrpRecurrenceType.Dock")));
			this.rgrpRecurrenceType.EditValue = resources.GetObject("rgrpRecurrenceType.EditValue");
			this.rgrpRecurrenceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rgrpRecurrenceType.ImeMode")));
			this.rgrpRecurrenceType.Location = ((System.Drawing.Point)(resources.GetObject("rgrpRecurrenceType.Location")));
			this.rgrpRecurrenceType.Name = "rgrpRecurrenceType";
			this.rgrpRecurrenceType.Properties.AccessibleDescription = ((string)(resources.GetObject("rgrpRecurrenceType.Properties.AccessibleDescription")));
			this.rgrpRecurrenceType.Properties.AccessibleName = ((string)(resources.GetObject("rgrpRecurrenceType.Properties.AccessibleName")));
			this.rgrpRecurrenceType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgrpRecurrenceType.Properties.Appearance.Options.UseBackColor = true;
			this.rgrpRecurrenceType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgrpRecurrenceType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																				  new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "&Daily"),
																				  new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "&Weekly"),
																				  new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "&Monthly"),
																				  new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "&Yearly")});
			this.rgrpRecurrenceType.Properties.NullText = resources.GetString("rgrpRecurrenceType.Properties.NullText");
			this.rgrpRecurrenceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rgrpRecurrenceType.RightToLeft")));
			this.rgrpRecurrenceType.Size = ((System.Drawing.Size)(resources.GetObject("rgrpRecurrenceType.Size")));
			this.rgrpRecurrenceType.TabIndex = ((int)(resources.GetObject("rgrpRecurrenceType.TabIndex")));
			this.rgrpRecurrenceType.ToolTip = resources.GetString("rgrpRecurrenceType.ToolTip");
			this.rgrpRecurrenceType.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("rgrpRecurrenceType.ToolTipIconType")));
			this.rgrpRecurrenceType.Visible = ((bool)(resources.GetObject("rgrpRecurrenceType.Visible")));
			this.rgrpRecurrenceType.EditValueChanged += new System.EventHandler(this.rgrpRecurrenceType_EditValueChanged);
			// 
			// grpRecurrenceRange
			// 
			this.grpRecurrenceRange.AccessibleDescription = ((string)(resources.GetObject("grpRecurrenceRange.AccessibleDescription")));
			this.grpRecurrenceRange.AccessibleName = ((string)(resources.GetObject("grpRecurrenceRange.AccessibleName")));
			this.grpRecurrenceRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpRecurrenceRange.Anchor")));
			this.grpRecurrenceRange.AutoScroll = ((bool)(resources.GetObject("grpRecurrenceRange.AutoScroll")));
			this.grpRecurrenceRange.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpRecurrenceRange.AutoScrollMargin")));
			this.grpRecurrenceRange.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpRecurrenceRange.AutoScrollMinSize")));
			this.grpRecurrenceRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpRecurrenceRange.BackgroundImage")));
			this.grpRecurrenceRange.Controls.Add(this.spinRangeOccurrencesCount);
			this.grpRecurrenceRange.Controls.Add(this.edtRangeEnd);
			this.grpRecurrenceRange.Controls.Add(this.rgrpRangeType);
			this.grpRecurrenceRange.Controls.Add(this.edtRangeStart);
			this.grpRecurrenceRange.Controls.Add(this.lblRangeOccurrencesCount);
			this.grpRecurrenceRange.Controls.Add(this.lblRangeStart);
			this.grpRecurrenceRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpRecurrenceRange.Dock")));
			this.grpRecurrenceRange.Enabled = ((bool)(resources.GetObject("grpRecurrenceRange.Enabled")));
			this.grpRecurrenceRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpRecurrenceRange.ImeMode")));
			this.grpRecurrenceRange.Location = ((System.Drawing.Point)(resources.GetObject("grpRecurrenceRange.Location")));
			this.grpRecurrenceRange.Name = "grpRecurrenceRange";
			this.grpRecurrenceRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpRecurrenceRange.RightToLeft")));
			this.grpRecurrenceRange.Size = ((System.Drawing.Size)(resources.GetObject("grpRecurrenceRange.Size")));
			this.grpRecurrenceRange.TabIndex = ((int)(resources.GetObject("grpRecurrenceRange.TabIndex")));
			this.grpRecurrenceRange.Text = resources.GetString("grpRecurrenceRange.Text");
			this.grpRecurrenceRange.Visible = ((bool)(resources.GetObject("grpRecurrenceRange.Visible")));
			// 
			// spinRangeOccurrencesCount
			// 
			this.spinRangeOccurrencesCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinRangeOccurrencesCount.Anchor")));
			this.spinRangeOccurrencesCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spinRangeOccurrencesCount.BackgroundImage")));
			this.spinRangeOccurrencesCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinRangeOccurrencesCount.Dock")));
			this.spinRangeOccurrencesCount.EditValue = ((decimal)(resources.GetObject("spinRangeOccurrencesCount.EditValue")));
			this.spinRangeOccurrencesCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinRangeOccurrencesCount.ImeMode")));
			this.spinRangeOccurrencesCount.Location = ((System.Drawing.Point)(resources.GetObject("spinRangeOccurrencesCount.Location")));
			this.spinRangeOccurrencesCount.Name = "spinRangeOccurrencesCount";
			this.spinRangeOccurrencesCount.Properties.AccessibleDescription = ((string)(resources.GetObject("spinRangeOccurrencesCount.Properties.AccessibleDescription")));
			this.spinRangeOccurrencesCount.Properties.AccessibleName = ((string)(resources.GetObject("spinRangeOccurrencesCount.Properties.AccessibleName")));
			this.spinRangeOccurrencesCount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.spinRangeOccurrencesCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																						   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinRangeOccurrencesCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinRangeOccurrencesCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinRangeOccurrencesCount.Properties.IsFloatValue = false;
			this.spinRangeOccurrencesCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.AutoComplete")));
			this.spinRangeOccurrencesCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.BeepOnError")));
			this.spinRangeOccurrencesCount.Properties.Mask.EditMask = resources.GetString("spinRangeOccurrencesCount.Properties.Mask.EditMask");
			this.spinRangeOccurrencesCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.IgnoreMaskBlank")));
			this.spinRangeOccurrencesCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.MaskType")));
			this.spinRangeOccurrencesCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.PlaceHolder")));
			this.spinRangeOccurrencesCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.SaveLiteral")));
			this.spinRangeOccurrencesCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.ShowPlaceHolders")));
			this.spinRangeOccurrencesCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinRangeOccurrencesCount.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinRangeOccurrencesCount.Properties.MaxValue = new System.Decimal(new int[] {
																								  100000000,
																								  0,
																								  0,
																								  0});
			this.spinRangeOccurrencesCount.Properties.MinValue = new System.Decimal(new int[] {
																								  1,
																								  0,
																								  0,
																								  0});
			this.spinRangeOccurrencesCount.Properties.NullText = resources.GetString("spinRangeOccurrencesCount.Properties.NullText");
			this.spinRangeOccurrencesCount.Properties.UseCtrlIncrement = false;
			this.spinRangeOccurrencesCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinRangeOccurrencesCount.RightToLeft")));
			this.spinRangeOccurrencesCount.Size = ((System.Drawing.Size)(resources.GetObject("spinRangeOccurrencesCount.Size")));
			this.spinRangeOccurrencesCount.TabIndex = ((int)(resources.GetObject("spinRangeOccurrencesCount.TabIndex")));
			this.spinRangeOccurrencesCount.ToolTip = resources.GetString("spinRangeOccurrencesCount.ToolTip");
			this.spinRangeOccurrencesCount.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("spinRangeOccurrencesCount.ToolTipIconType")));
			this.spinRangeOccurrencesCount.Visible = ((bool)(resources.GetObject("spinRangeOccurrencesCount.Visible")));
			this.spinRangeOccurrencesCount.EditValueChanged += new System.EventHandler(this.spinRangeOccurrencesCount_EditValueChanged);
			this.spinRangeOccurrencesCount.Validating += new System.ComponentModel.CancelEventHandler(this.spinRangeOccurrencesCount_Validating);
			this.spinRangeOccurrencesCount.Validated += new System.EventHandler(this.spinRangeOccurrencesCount_Validated);
			this.spinRangeOccurrencesCount.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.spinRangeOccurrencesCount_InvalidValue);
			// 
			// edtRangeEnd
			// 
			this.edtRangeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtRangeEnd.Anchor")));
			this.edtRangeEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtRangeEnd.BackgroundImage")));
			this.edtRangeEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtRangeEnd.Dock")));
			this.edtRangeEnd.EditValue = ((System.DateTime)(resources.GetObject("edtRangeEnd.EditValue")));
			this.edtRangeEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtRangeEnd.ImeMode")));
			this.edtRangeEnd.Location = ((System.Drawing.Point)(resources.GetObject("edtRangeEnd.Location")));
			this.edtRangeEnd.Name = "edtRangeEnd";
			this.edtRangeEnd.Properties.AccessibleDescription = ((string)(resources.GetObject("edtRangeEnd.Properties.AccessibleDescription")));
			this.edtRangeEnd.Properties.AccessibleName = ((string)(resources.GetObject("edtRangeEnd.Properties.AccessibleName")));
			this.edtRangeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																					  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.edtRangeEnd.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtRangeEnd.Properties.Mask.AutoComplete")));
			this.edtRangeEnd.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtRangeEnd.Properties.Mask.BeepOnError")));
			this.edtRangeEnd.Properties.Mask.EditMask = resources.GetString("edtRangeEnd.Properties.Mask.EditMask");
			this.edtRangeEnd.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtRangeEnd.Properties.Mask.IgnoreMaskBlank")));
			this.edtRangeEnd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtRangeEnd.Properties.Mask.MaskType")));
			this.edtRangeEnd.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtRangeEnd.Properties.Mask.PlaceHolder")));
			this.edtRangeEnd.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtRangeEnd.Properties.Mask.SaveLiteral")));
			this.edtRangeEnd.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtRangeEnd.Properties.Mask.ShowPlaceHolders")));
			this.edtRangeEnd.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtRangeEnd.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtRangeEnd.Properties.NullText = resources.GetString("edtRangeEnd.Properties.NullText");
			this.edtRangeEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtRangeEnd.RightToLeft")));
			this.edtRangeEnd.Size = ((System.Drawing.Size)(resources.GetObject("edtRangeEnd.Size")));
			this.edtRangeEnd.TabIndex = ((int)(resources.GetObject("edtRangeEnd.TabIndex")));
			this.edtRangeEnd.ToolTip = resources.GetString("edtRangeEnd.ToolTip");
			this.edtRangeEnd.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtRangeEnd.ToolTipIconType")));
			this.edtRangeEnd.Visible = ((bool)(resources.GetObject("edtRangeEnd.Visible")));
			this.edtRangeEnd.EditValueChanged += new System.EventHandler(this.edtRangeEnd_EditValueChanged);
			this.edtRangeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.edtRangeEnd_Validating);
			this.edtRangeEnd.Validated += new System.EventHandler(this.edtRangeEnd_Validated);
			this.edtRangeEnd.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtRangeEnd_InvalidValue);
			// 
			// rgrpRangeType
			// 
			this.rgrpRangeType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rgrpRangeType.Anchor")));
			this.rgrpRangeType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rgrpRangeType.BackgroundImage")));
			this.rgrpRangeType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rgrpRangeType.Dock")));
			this.rgrpRangeType.EditValue = resources.GetObject("rgrpRangeType.EditValue");
			this.rgrpRangeType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rgrpRangeType.ImeMode")));
			this.rgrpRangeType.Location = ((System.Drawing.Point)(resources.GetObject("rgrpRangeType.Location")));
			this.rgrpRangeType.Name = "rgrpRangeType";
			this.rgrpRangeType.Properties.AccessibleDescription = ((string)(resources.GetObject("rgrpRangeType.Properties.AccessibleDescription")));
			this.rgrpRangeType.Properties.AccessibleName = ((string)(resources.GetObject("rgrpRangeType.Properties.AccessibleName")));
			this.rgrpRangeType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgrpRangeType.Properties.Appearance.Options.UseBackColor = true;
			this.rgrpRangeType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgrpRangeType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																				  new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "N&o end date"),
																				  new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "End a&fter:"),
																				  new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "End &by:")});
			this.rgrpRangeType.Properties.NullText = resources.GetString("rgrpRangeType.Properties.NullText");
			this.rgrpRangeType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rgrpRangeType.RightToLeft")));
			this.rgrpRangeType.Size = ((System.Drawing.Size)(resources.GetObject("rgrpRangeType.Size")));
			this.rgrpRangeType.TabIndex = ((int)(resources.GetObject("rgrpRangeType.TabIndex")));
			this.rgrpRangeType.ToolTip = resources.GetString("rgrpRangeType.ToolTip");
			this.rgrpRangeType.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("rgrpRangeType.ToolTipIconType")));
			this.rgrpRangeType.Visible = ((bool)(resources.GetObject("rgrpRangeType.Visible")));
			this.rgrpRangeType.EditValueChanged += new System.EventHandler(this.rgrpRangeType_EditValueChanged);
			// 
			// edtRangeStart
			// 
			this.edtRangeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtRangeStart.Anchor")));
			this.edtRangeStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtRangeStart.BackgroundImage")));
			this.edtRangeStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtRangeStart.Dock")));
			this.edtRangeStart.EditValue = ((System.DateTime)(resources.GetObject("edtRangeStart.EditValue")));
			this.edtRangeStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtRangeStart.ImeMode")));
			this.edtRangeStart.Location = ((System.Drawing.Point)(resources.GetObject("edtRangeStart.Location")));
			this.edtRangeStart.Name = "edtRangeStart";
			this.edtRangeStart.Properties.AccessibleDescription = ((string)(resources.GetObject("edtRangeStart.Properties.AccessibleDescription")));
			this.edtRangeStart.Properties.AccessibleName = ((string)(resources.GetObject("edtRangeStart.Properties.AccessibleName")));
			this.edtRangeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																					  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.edtRangeStart.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtRangeStart.Properties.Mask.AutoComplete")));
			this.edtRangeStart.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtRangeStart.Properties.Mask.BeepOnError")));
			this.edtRangeStart.Properties.Mask.EditMask = resources.GetString("edtRangeStart.Properties.Mask.EditMask");
			this.edtRangeStart.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtRangeStart.Properties.Mask.IgnoreMaskBlank")));
			this.edtRangeStart.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtRangeStart.Properties.Mask.MaskType")));
			this.edtRangeStart.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtRangeStart.Properties.Mask.PlaceHolder")));
			this.edtRangeStart.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtRangeStart.Properties.Mask.SaveLiteral")));
			this.edtRangeStart.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtRangeStart.Properties.Mask.ShowPlaceHolders")));
			this.edtRangeStart.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtRangeStart.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtRangeStart.Properties.NullText = resources.GetString("edtRangeStart.Properties.NullText");
			this.edtRangeStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtRangeStart.RightToLeft")));
			this.edtRangeStart.Size = ((System.Drawing.Size)(resources.GetObject("edtRangeStart.Size")));
			this.edtRangeStart.TabIndex = ((int)(resources.GetObject("edtRangeStart.TabIndex")));
			this.edtRangeStart.ToolTip = resources.GetString("edtRangeStart.ToolTip");
			this.edtRangeStart.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtRangeStart.ToolTipIconType")));
			this.edtRangeStart.Visible = ((bool)(resources.GetObject("edtRangeStart.Visible")));
			this.edtRangeStart.Validated += new System.EventHandler(this.edtRangeStart_Validated);
			// 
			// lblRangeOccurrencesCount
			// 
			this.lblRangeOccurrencesCount.AccessibleDescription = ((string)(resources.GetObject("lblRangeOccurrencesCount.AccessibleDescription")));
			this.lblRangeOccurrencesCount.AccessibleName = ((string)(resources.GetObject("lblRangeOccurrencesCount.AccessibleName")));
			this.lblRangeOccurrencesCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRangeOccurrencesCount.Anchor")));
			this.lblRangeOccurrencesCount.AutoSize = ((bool)(resources.GetObject("lblRangeOccurrencesCount.AutoSize")));
			this.lblRangeOccurrencesCount.BackColor = System.Drawing.Color.Transparent;
			this.lblRangeOccurrencesCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRangeOccurrencesCount.Dock")));
			this.lblRangeOccurrencesCount.Enabled = ((bool)(resources.GetObject("lblRangeOccurrencesCount.Enabled")));
			this.lblRangeOccurrencesCount.Font = ((System.Drawing.Font)(resources.GetObject("lblRangeOccurrencesCount.Font")));
			this.lblRangeOccurrencesCount.Image = ((System.Drawing.Image)(resources.GetObject("lblRangeOccurrencesCount.Image")));
			this.lblRangeOccurrencesCount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRangeOccurrencesCount.ImageAlign")));
			this.lblRangeOccurrencesCount.ImageIndex = ((int)(resources.GetObject("lblRangeOccurrencesCount.ImageIndex")));
			this.lblRangeOccurrencesCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRangeOccurrencesCount.ImeMode")));
			this.lblRangeOccurrencesCount.Location = ((System.Drawing.Point)(resources.GetObject("lblRangeOccurrencesCount.Location")));
			this.lblRangeOccurrencesCount.Name = "lblRangeOccurrencesCount";
			this.lblRangeOccurrencesCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRangeOccurrencesCount.RightToLeft")));
			this.lblRangeOccurrencesCount.Size = ((System.Drawing.Size)(resources.GetObject("lblRangeOccurrencesCount.Size")));
			this.lblRangeOccurrencesCount.TabIndex = ((int)(resources.GetObject("lblRangeOccurrencesCount.TabIndex")));
			this.lblRangeOccurrencesCount.Text = resources.GetString("lblRangeOccurrencesCount.Text");
			this.lblRangeOccurrencesCount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRangeOccurrencesCount.TextAlign")));
			this.lblRangeOccurrencesCount.Visible = ((bool)(resources.GetObject("lblRangeOccurrencesCount.Visible")));
			// 
			// lblRangeStart
			// 
			this.lblRangeStart.AccessibleDescription = ((string)(resources.GetObject("lblRangeStart.AccessibleDescription")));
			this.lblRangeStart.AccessibleName = ((string)(resources.GetObject("lblRangeStart.AccessibleName")));
			this.lblRangeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRangeStart.Anchor")));
			this.lblRangeStart.AutoSize = ((bool)(resources.GetObject("lblRangeStart.AutoSize")));
			this.lblRangeStart.BackColor = System.Drawing.Color.Transparent;
			this.lblRangeStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRangeStart.Dock")));
			this.lblRangeStart.Enabled = ((bool)(resources.GetObject("lblRangeStart.Enabled")));
			this.lblRangeStart.Font = ((System.Drawing.Font)(resources.GetObject("lblRangeStart.Font")));
			this.lblRangeStart.Image = ((System.Drawing.Image)(resources.GetObject("lblRangeStart.Image")));
			this.lblRangeStart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRangeStart.ImageAlign")));
			this.lblRangeStart.ImageIndex = ((int)(resources.GetObject("lblRangeStart.ImageIndex")));
			this.lblRangeStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRangeStart.ImeMode")));
			this.lblRangeStart.Location = ((System.Drawing.Point)(resources.GetObject("lblRangeStart.Location")));
			this.lblRangeStart.Name = "lblRangeStart";
			this.lblRangeStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRangeStart.RightToLeft")));
			this.lblRangeStart.Size = ((System.Drawing.Size)(resources.GetObject("lblRangeStart.Size")));
			this.lblRangeStart.TabIndex = ((int)(resources.GetObject("lblRangeStart.TabIndex")));
			this.lblRangeStart.Text = resources.GetString("lblRangeStart.Text");
			this.lblRangeStart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRangeStart.TextAlign")));
			this.lblRangeStart.Visible = ((bool)(resources.GetObject("lblRangeStart.Visible")));
			// 
			// AppointmentRecurrenceForm
			// 
			this.AcceptButton = this.btnOk;
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnRemoveRecurrence);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.grpRecurrenceRange);
			this.Controls.Add(this.grpRecurrencePattern);
			this.Controls.Add(this.grpAptTime);
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "AppointmentRecurrenceForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			((System.ComponentModel.ISupportInitialize)(this.grpAptTime)).EndInit();
			this.grpAptTime.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbDuration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtEndTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpRecurrencePattern)).EndInit();
			this.grpRecurrencePattern.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rgrpRecurrenceType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpRecurrenceRange)).EndInit();
			this.grpRecurrenceRange.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinRangeOccurrencesCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRangeEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgrpRangeType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRangeStart.Properties)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

		protected virtual void UpdateIcon() {
			this.Icon = ImageHelper.CreateIconFromResources(SchedulerIconNames.RecurringAppointment, System.Reflection.Assembly.GetExecutingAssembly());
		}


        #region InitializeControls
        /// <summary>
        /// Pattern controls get rinfo, and the radio items get their enum values, before any
        /// EditValue is set, because the handlers cast EditValue to those enums. Setting the
        /// recurrence type while suspended fires OnRecurrenceTypeEditValueChanged without resetting
        /// rinfo, so the stored pattern survives the first load.
        /// </summary>
        protected virtual void InitializeControls(FirstDayOfWeek firstDayOfWeek) {
            InitRecurrenceControls(firstDayOfWeek);
            InitRecurrenceTypeControl();
            InitRecurrenceRangeControl();

            // Called with true so the range editors are filled from rinfo rather than from their
            // designer defaults. The method suspends updates itself.
            UpdateRecurrenceRangeControlsCore(true);
            SuspendUpdate();
            try {
                edtStartTime.Time = apt.Start;
                edtEndTime.Time = apt.End;
                duration = apt.Duration;
                cbDuration.Duration = apt.Duration;
                rgrpRecurrenceType.EditValue = rinfo.Type;
            } finally {
                ResumeUpdate();
            }
        }

        protected virtual void InitRecurrenceControls(FirstDayOfWeek firstDayOfWeek) {
            weeklyRecurrenceControl1.FirstDayOfWeek = firstDayOfWeek;
            dailyRecurrenceControl1.RecurrenceInfo = rinfo;
            weeklyRecurrenceControl1.RecurrenceInfo = rinfo;
            monthlyRecurrenceControl1.RecurrenceInfo = rinfo;
            yearlyRecurrenceControl1.RecurrenceInfo = rinfo;
        }

        #region Suspend/Resume update
        protected virtual void SuspendUpdate() {
            suspendUpdateCount++;
        }
        /// <summary>
        /// Stays at zero when resumes outnumber suspends, so the count never goes negative.
        /// </summary>
        protected virtual void ResumeUpdate() {
            if (suspendUpdateCount > 0)
                suspendUpdateCount--;
        }
        #endregion

        /// <summary>
        /// Replaces the designer's integer item values with RecurrenceType values, so the casts on
        /// EditValue elsewhere succeed.
        /// </summary>
        protected virtual void InitRecurrenceTypeControl() {
            rgrpRecurrenceType.Properties.Items[0].Value = RecurrenceType.Daily;
            rgrpRecurrenceType.Properties.Items[1].Value = RecurrenceType.Weekly;
            rgrpRecurrenceType.Properties.Items[2].Value = RecurrenceType.Monthly;
            rgrpRecurrenceType.Properties.Items[3].Value = RecurrenceType.Yearly;
        }


        protected virtual void InitRecurrenceRangeControl() {
            InitRadioGroupWithEnum(rgrpRangeType, typeof(RecurrenceRange));
        }

        /// <summary>
        /// Enum.GetValues returns members sorted by numeric value, so item i gets the i-th smallest
        /// member. The items' captions must follow that order, and the group needs at least as many
        /// items as the enum has members.
        /// </summary>
        protected virtual void InitRadioGroupWithEnum(RadioGroup rg, Type enumType) {
            Array values = Enum.GetValues(enumType);
            int count = values.Length;
            for (int i = 0; i < count; i++)
                rg.Properties.Items[i].Value = values.GetValue(i);
        }

        protected virtual void ResetRecurrenceInfo() {
            RecurrenceType newType = (RecurrenceType)rgrpRecurrenceType.EditValue;
            rinfo.Reset(newType);
        }


        protected virtual void UpdateRecurrenceRangeControls() {
            UpdateRecurrenceRangeControlsCore(false);
        }

        /// <summary>
        /// With initialize true the inputs come from rinfo; otherwise they come from the editors.
        /// The chosen range decides which value is derived. "End by" counts the occurrences up to
        /// the end date. Every other range finds the end as the start of the last of
        /// rangeOccurrenceCount occurrences.
        /// </summary>
        protected virtual void UpdateRecurrenceRangeControlsCore(bool initialize) {
            SuspendUpdate();
            try {
                DateTime aptStart, aptEnd ;
                RecurrenceRange range;
                // Fallback count. It is used for "No end date" when editing, and when the spin
                // value cannot be converted.
                int rangeOccurrenceCount = 10;

                if (initialize) {
                    aptStart = rinfo.Start;
                    aptEnd = rinfo.End;
                    range = rinfo.Range;
                    rangeOccurrenceCount = rinfo.OccurrenceCount;
                } else {
                    aptStart = edtRangeStart.DateTime;
                    aptEnd = edtRangeEnd.DateTime;
                    range = (RecurrenceRange)rgrpRangeType.EditValue;
                    if (range == RecurrenceRange.OccurrenceCount) {
                        // If conversion fails, the count stays at the default of 10.
                        try {
                            rangeOccurrenceCount = Convert.ToInt32(spinRangeOccurrencesCount.EditValue);
                        }
                        catch {
                        }
                    }
                }

                // These writes run while updates are suspended. So rgrpRangeType_EditValueChanged
                // returns early and edtRangeEnd_EditValueChanged does not switch the range.
                edtRangeStart.DateTime = aptStart;
                rgrpRangeType.EditValue = range;

                rinfo.Start = aptStart;
                rinfo.Range = range;
                if (range == RecurrenceRange.EndByDate) {
                    rinfo.End = aptEnd;
                    OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(rinfo);
                    // The interval ends at the end date's midnight plus DaySpan, not at aptEnd
                    // itself. Occurrences are therefore counted by day, whatever the end time of
                    // day.
                    TimeInterval interval = new TimeInterval(aptStart, aptEnd.Date + DateTimeHelper.DaySpan);	
                    AppointmentBaseCollection occurrences = calculator.CalcOccurrences(interval, apt);
                    rangeOccurrenceCount = occurrences.Count;
                    // Raised to 1 when no occurrence falls in the interval, which matches the spin
                    // editor's minimum of 1.
                    if (rangeOccurrenceCount <= 0)
                        rangeOccurrenceCount = 1;
                    rinfo.OccurrenceCount = rangeOccurrenceCount;
                } else {
                    rinfo.OccurrenceCount = rangeOccurrenceCount;
                    OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(rinfo);
					
                    try {
                        // Occurrence indexes start at zero: a count of 10 asks for index 9, the
                        // tenth occurrence.
                        aptEnd = calculator.CalcOccurrenceStartTime(rangeOccurrenceCount-1);
                    }
                    catch {
                        // If the last start cannot be computed, the end is stored as
                        // DateTime.MaxValue.
                        aptEnd = DateTime.MaxValue;
                    }
                    rinfo.End = aptEnd;
                }

				
                // Both editors are refreshed whatever the range type, so the inactive one shows
                // the derived value.
                spinRangeOccurrencesCount.EditValue = rangeOccurrenceCount;
                edtRangeEnd.DateTime = aptEnd;	

            } finally {
                ResumeUpdate();
            }
        }
        #endregion


        private void rgrpRecurrenceType_EditValueChanged(object sender, System.EventArgs e) {
            OnRecurrenceTypeEditValueChanged();
        }

        /// <summary>
        /// The old control is unsubscribed before the switch. UpdateControls then loads rinfo into
        /// the new control, and the range is recomputed because a new pattern moves the
        /// occurrences. Subscribing last keeps any RecurrenceInfoChanged raised during loading from
        /// reaching OnRecurrenceInfoChanged.
        /// </summary>
        protected virtual void OnRecurrenceTypeEditValueChanged() {
            // A user's change resets rinfo to the new type's defaults. During the initial load the
            // pattern read from the appointment is kept.
            if (!IsUpdateSuspended)
                ResetRecurrenceInfo();

            UnsubscribeRecurrencePatternControlEvents();
            ChangeCurrentRecurrenceControl();
            currentRecurrenceControl.UpdateControls();
            UpdateRecurrenceRangeControls();
            SubscribeRecurrencePatternControlEvents();
        }


        protected virtual void ChangeCurrentRecurrenceControl() {
            if (currentRecurrenceControl != null)
                currentRecurrenceControl.Visible = false;
            switch ((RecurrenceType)rgrpRecurrenceType.EditValue) {
                case RecurrenceType.Daily:
                    currentRecurrenceControl = dailyRecurrenceControl1;
                    break;
                case RecurrenceType.Weekly:
                    currentRecurrenceControl = weeklyRecurrenceControl1;
                    break;
                case RecurrenceType.Monthly:
                    currentRecurrenceControl = monthlyRecurrenceControl1;
                    break;
                // Any value not listed falls through to the yearly control.
                default:
                case RecurrenceType.Yearly:
                    currentRecurrenceControl = yearlyRecurrenceControl1;
                    break;
            }
            currentRecurrenceControl.Visible = true;
        }

        protected virtual void SubscribeRecurrencePatternControlEvents() {
            if (currentRecurrenceControl != null)
                currentRecurrenceControl.RecurrenceInfoChanged += new EventHandler(OnRecurrenceInfoChanged);
        }

        protected virtual void UnsubscribeRecurrencePatternControlEvents() {
            if (currentRecurrenceControl != null)
                currentRecurrenceControl.RecurrenceInfoChanged -= new EventHandler(OnRecurrenceInfoChanged);
        }

        protected virtual void OnRecurrenceInfoChanged(object sender, EventArgs e) {
            UpdateRecurrenceRangeControls();
        }

        private void btnOk_Click(object sender, System.EventArgs e) {
            OnOkButton();
        }

        /// <summary>
        /// Checks run in this order: the optional exceptions prompt, then errors, then the pattern
        /// control's warnings. An error shows a message and focuses the offending control. A
        /// warning lets the user accept with OK or return to the control.
        /// </summary>
        protected virtual void OnOkButton() {
            if (ShowExceptionsRemoveMsgBox) {
                DialogResult dr = XtraMessageBox.Show(this, "Any exceptions associated with this recurring appointment will be lost. Proceed?", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                    return;
            }

            ValidationArgs args = new ValidationArgs();
            ValidateValues(args);
            if (args.Valid) {
                // A fresh ValidationArgs, so the warning check starts from a valid state.
                args = new ValidationArgs();
                currentRecurrenceControl.CheckForWarnings(args);
                if (!args.Valid) {
                    DialogResult dr = XtraMessageBox.Show(this, args.ErrorMessage, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.OK)
                        DialogResult = DialogResult.OK;
                    else if (args.Control != null)
                        args.Control.Focus();
                } else
                    DialogResult = DialogResult.OK;
            } else {
                XtraMessageBox.Show(this, args.ErrorMessage, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (args.Control != null)
                    args.Control.Focus();
            }
        }

        /// <summary>
        /// Stops at the first group that marks args invalid, so the message shown is the first
        /// problem found.
        /// </summary>
        private void ValidateValues(ValidationArgs args) {
            ValidateTimeAndDuration(args);
            if (!args.Valid)
                return;

            ValidateRecurrenceRange(args);
            if (!args.Valid)
                return;

            currentRecurrenceControl.ValidateValues(args);
        }

        private void ValidateTimeAndDuration(ValidationArgs args) {
        }

        private void ValidateRecurrenceRange(ValidationArgs args) {

        }

        /// <summary>
        /// Combines the new range-start date with the current time of day. For example, range start
        /// 5 May, time 09:30 and duration 1h give 09:30–10:30 on 5 May. The range update then
        /// copies this date into rinfo.Start.
        /// </summary>
        private void edtRangeStart_Validated(object sender, System.EventArgs e) {
            DateTime newStartTime = edtRangeStart.DateTime.Date + edtStartTime.Time.TimeOfDay;
            DateTime newEndTime = newStartTime + apt.Duration;
            edtStartTime.Time = newStartTime;
            edtEndTime.Time = newEndTime;
            apt.Start = newStartTime;

            UpdateRecurrenceRangeControls();
        }

        private void spinRangeOccurrencesCount_Validated(object sender, System.EventArgs e) {
            UpdateRecurrenceRangeControls();
        }

        /// <summary>
        /// Programmatic changes are ignored. Only a user's choice recalculates the range.
        /// </summary>
        private void rgrpRangeType_EditValueChanged(object sender, System.EventArgs e) {
            if (IsUpdateSuspended)
                return;
            UpdateRecurrenceRangeControls();
        }

        private void edtRangeEnd_Validated(object sender, System.EventArgs e) {
            UpdateRecurrenceRangeControls();
        }

        /// <summary>
        /// Typing an end date selects "End by" while suspended, so the range is not recalculated
        /// mid-edit. Recalculation happens in edtRangeEnd_Validated.
        /// </summary>
        private void edtRangeEnd_EditValueChanged(object sender, System.EventArgs e) {
            if (IsUpdateSuspended)
                return;
            SuspendUpdate();
            try {
                rgrpRangeType.EditValue = RecurrenceRange.EndByDate;
            } finally {
                ResumeUpdate();
            }
        }

        private void edtRangeEnd_InvalidValue(object sender, InvalidValueExceptionEventArgs e) {
            e.ErrorText = SchedulerLocalizer.GetString(SchedulerStringId.Msg_InvalidEndDate);
        }

        /// <summary>
        /// Rejects an end date before the range start. edtRangeEnd_InvalidValue then supplies the
        /// message.
        /// </summary>
        private void edtRangeEnd_Validating(object sender, CancelEventArgs e) {
            e.Cancel = (edtRangeEnd.DateTime < edtRangeStart.DateTime);
        }

        /// <summary>
        /// Editing the count selects "End after" without recalculating.
        /// spinRangeOccurrencesCount_Validated does the recalculation.
        /// </summary>
        private void spinRangeOccurrencesCount_EditValueChanged(object sender, System.EventArgs e) {
            if (IsUpdateSuspended)
                return;
            SuspendUpdate();
            try {
                rgrpRangeType.EditValue = RecurrenceRange.OccurrenceCount;
            } finally {
                ResumeUpdate();
            }
        }

        private void spinRangeOccurrencesCount_Validating(object sender, CancelEventArgs e) {
            e.Cancel = !ControlInputHelper.CheckPositiveValue(spinRangeOccurrencesCount);
        }

        private void spinRangeOccurrencesCount_InvalidValue(object sender, InvalidValueExceptionEventArgs e) {
            e.ErrorText = ControlInputHelper.GetPositiveValueErrorMessage(spinRangeOccurrencesCount, SchedulerStringId.Msg_InvalidOccurrencesCount, SchedulerStringId.Msg_InvalidOccurrencesCountValue);
        }

        /// <summary>
        /// Keeps the cached duration, so the end time moves with the start. rinfo.Start is set
        /// directly here, without a range recalculation.
        /// </summary>
        private void edtStartTime_Validated(object sender, System.EventArgs e) {
            edtEndTime.Time = edtStartTime.Time + duration;
            apt.Start = edtStartTime.Time;
            rinfo.Start = edtStartTime.Time;
        }

        private void edtEndTime_Validated(object sender, System.EventArgs e) {
            DateTime time = edtEndTime.Time;
            // An end earlier than the start is moved forward by DaySpan. With a one-day DaySpan,
            // start 22:00 and end 01:00 give a 3h duration.
            if (time < edtStartTime.Time)
                time += DateTimeHelper.DaySpan;
            duration = time - edtStartTime.Time;
            apt.Duration = duration;
            cbDuration.Duration = duration;
        }

        private void cbDuration_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            TimeSpan newDuration = cbDuration.Duration;
            // Rejects TimeSpan.MinValue and negative durations. A zero duration passes.
            e.Cancel = newDuration == TimeSpan.MinValue || newDuration.Ticks < 0;
        }

        private void cbDuration_Validated(object sender, System.EventArgs e) {
            TimeSpan newDuration = cbDuration.Duration;
            this.duration = newDuration;
            this.apt.Duration = newDuration;

            // The end time is recomputed from the start, so the three time editors stay
            // consistent.
            edtEndTime.Time = edtStartTime.Time + newDuration;
        }

        private void cbDuration_InvalidValue(object sender, InvalidValueExceptionEventArgs e) {
            e.ErrorText = SchedulerLocalizer.GetString(SchedulerStringId.Msg_InvalidAppointmentDuration);
        }
    }
    #endregion
}
