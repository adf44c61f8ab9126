/*
 * Edits the daily part of an appointment's repeat rule through a radio group, where 0 means every
 * N days and 1 means every weekday, and a day-count spin editor. Editor events write WeekDays and
 * Periodicity into RecurrenceInfo and raise the change notice. UpdateControls copies
 * RecurrenceInfo back into the editors. Both directions run under SuspendUpdate, and the handlers
 * return early while suspended, so edits made by code never echo back as user changes.
 */
namespace DevExpress.XtraScheduler.UI {
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.Utils;
	using DevExpress.XtraScheduler.Localization;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Mask;

	#endregion
	[ToolboxItem(true), ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.dailyRecurrenceControl.bmp")]
	public class DailyRecurrenceControl : RecurrenceControlBase {
		#region Fields
		protected DevExpress.XtraEditors.SpinEdit spinDailyDaysCount;
		protected System.Windows.Forms.Label lblDailyDaysCount;
		protected DevExpress.XtraEditors.RadioGroup rgrpDaily;
		private System.ComponentModel.Container components = null;
		#endregion
		public DailyRecurrenceControl() {
			InitializeComponent();
		}
		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DailyRecurrenceControl));
			this.spinDailyDaysCount = new DevExpress.XtraEditors.SpinEdit();
			this.lblDailyDaysCount = new System.Windows.Forms.Label();
			this.rgrpDaily = new DevExpress.XtraEditors.RadioGroup();
			((System.ComponentModel.ISupportInitialize)(this.spinDailyDaysCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgrpDaily.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// spinDailyDaysCount
			// 
			this.spinDailyDaysCount.AccessibleDescription = ((string)(resources.GetObject("spinDailyDaysCount.AccessibleDescription")));
			this.spinDailyDaysCount.AccessibleName = ((string)(resources.GetObject("spinDailyDaysCount.AccessibleName")));
			this.spinDailyDaysCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinDailyDaysCount.Anchor")));
			this.spinDailyDaysCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spinDailyDaysCount.BackgroundImage")));
			this.spinDailyDaysCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinDailyDaysCount.Dock")));
			this.spinDailyDaysCount.EditValue = ((decimal)(resources.GetObject("spinDailyDaysCount.EditValue")));
			this.spinDailyDaysCount.Enabled = ((bool)(resources.GetObject("spinDailyDaysCount.Enabled")));
			this.spinDailyDaysCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinDailyDaysCount.ImeMode")));
			this.spinDailyDaysCount.Location = ((System.Drawing.Point)(resources.GetObject("spinDailyDaysCount.Location")));
			this.spinDailyDaysCount.Name = "spinDailyDaysCount";
			this.spinDailyDaysCount.Properties.AccessibleDescription = ((string)(resources.GetObject("spinDailyDaysCount.Properties.AccessibleDescription")));
			this.spinDailyDaysCount.Properties.AccessibleName = ((string)(resources.GetObject("spinDailyDaysCount.Properties.AccessibleName")));
			this.spinDailyDaysCount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.spinDailyDaysCount.Properties.AutoHeight = ((bool)(resources.GetObject("spinDailyDaysCount.Properties.AutoHeight")));
			this.spinDailyDaysCount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.spinDailyDaysCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinDailyDaysCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinDailyDaysCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinDailyDaysCount.Properties.IsFloatValue = false;
			this.spinDailyDaysCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinDailyDaysCount.Properties.Mask.AutoComplete")));
			this.spinDailyDaysCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinDailyDaysCount.Properties.Mask.BeepOnError")));
			this.spinDailyDaysCount.Properties.Mask.EditMask = resources.GetString("spinDailyDaysCount.Properties.Mask.EditMask");
			this.spinDailyDaysCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinDailyDaysCount.Properties.Mask.IgnoreMaskBlank")));
			this.spinDailyDaysCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinDailyDaysCount.Properties.Mask.MaskType")));
			this.spinDailyDaysCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinDailyDaysCount.Properties.Mask.PlaceHolder")));
			this.spinDailyDaysCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinDailyDaysCount.Properties.Mask.SaveLiteral")));
			this.spinDailyDaysCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinDailyDaysCount.Properties.Mask.ShowPlaceHolders")));
			this.spinDailyDaysCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinDailyDaysCount.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinDailyDaysCount.Properties.MaxValue = new System.Decimal(new int[] {
																						   100000000,
																						   0,
																						   0,
																						   0});
			this.spinDailyDaysCount.Properties.MinValue = new System.Decimal(new int[] {
																					   1,
																					   0,
																					   0,
																					   0});
			this.spinDailyDaysCount.Properties.NullText = resources.GetString("spinDailyDaysCount.Properties.NullText");
			this.spinDailyDaysCount.Properties.UseCtrlIncrement = false;
			this.spinDailyDaysCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinDailyDaysCount.RightToLeft")));
			this.spinDailyDaysCount.Size = ((System.Drawing.Size)(resources.GetObject("spinDailyDaysCount.Size")));
			this.spinDailyDaysCount.TabIndex = ((int)(resources.GetObject("spinDailyDaysCount.TabIndex")));
			this.spinDailyDaysCount.ToolTip = resources.GetString("spinDailyDaysCount.ToolTip");
			this.spinDailyDaysCount.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("spinDailyDaysCount.ToolTipIconType")));
			this.spinDailyDaysCount.ToolTipTitle = resources.GetString("spinDailyDaysCount.ToolTipTitle");
			this.spinDailyDaysCount.Visible = ((bool)(resources.GetObject("spinDailyDaysCount.Visible")));
			this.spinDailyDaysCount.EditValueChanged += new System.EventHandler(this.spinDailyDaysCount_EditValueChanged);
			this.spinDailyDaysCount.Validating += new System.ComponentModel.CancelEventHandler(this.spinDailyDaysCount_Validating);
			this.spinDailyDaysCount.Validated += new System.EventHandler(this.spinDailyDaysCount_Validated);
			this.spinDailyDaysCount.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.spinDailyDaysCount_InvalidValue);
			// 
			// lblDailyDaysCount
			// 
			this.lblDailyDaysCount.AccessibleDescription = ((string)(resources.GetObject("lblDailyDaysCount.AccessibleDescription")));
			this.lblDailyDaysCount.AccessibleName = ((string)(resources.GetObject("lblDailyDaysCount.AccessibleName")));
			this.lblDailyDaysCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDailyDaysCount.Anchor")));
			this.lblDailyDaysCount.AutoSize = ((bool)(resources.GetObject("lblDailyDaysCount.AutoSize")));
			this.lblDailyDaysCount.BackColor = System.Drawing.Color.Transparent;
			this.lblDailyDaysCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDailyDaysCount.Dock")));
			this.lblDailyDaysCount.Enabled = ((bool)(resources.GetObject("lblDailyDaysCount.Enabled")));
			this.lblDailyDaysCount.Font = ((System.Drawing.Font)(resources.GetObject("lblDailyDaysCount.Font")));
			this.lblDailyDaysCount.Image = ((System.Drawing.Image)(resources.GetObject("lblDailyDaysCount.Image")));
			this.lblDailyDaysCount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDailyDaysCount.ImageAlign")));
			this.lblDailyDaysCount.ImageIndex = ((int)(resources.GetObject("lblDailyDaysCount.ImageIndex")));
			this.lblDailyDaysCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDailyDaysCount.ImeMode")));
			this.lblDailyDaysCount.Location = ((System.Drawing.Point)(resources.GetObject("lblDailyDaysCount.Location")));
			this.lblDailyDaysCount.Name = "lblDailyDaysCount";
			this.lblDailyDaysCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDailyDaysCount.RightToLeft")));
			this.lblDailyDaysCount.Size = ((System.Drawing.Size)(resources.GetObject("lblDailyDaysCount.Size")));
			this.lblDailyDaysCount.TabIndex = ((int)(resources.GetObject("lblDailyDaysCount.TabIndex")));
			this.lblDailyDaysCount.Text = resources.GetString("lblDailyDaysCount.Text");
			this.lblDailyDaysCount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDailyDaysCount.TextAlign")));
			this.lblDailyDaysCount.Visible = ((bool)(resources.GetObject("lblDailyDaysCount.Visible")));
			// 
			// rgrpDaily
			// 
			this.rgrpDaily.AccessibleDescription = ((string)(resources.GetObject("rgrpDaily.AccessibleDescription")));
			this.rgrpDaily.AccessibleName = ((string)(resources.GetObject("rgrpDaily.AccessibleName")));
			this.rgrpDaily.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rgrpDaily.Anchor")));
			this.rgrpDaily.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rgrpDaily.BackgroundImage")));
			this.rgrpDaily.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rgrpDaily.Dock")));
			this.rgrpDaily.EditValue = resources.GetObject("rgrpDaily.EditValue");
			this.rgrpDaily.Enabled = ((bool)(resources.GetObject("rgrpDaily.Enabled")));
			this.rgrpDaily.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rgrpDaily.ImeMode")));
			this.rgrpDaily.Location = ((System.Drawing.Point)(resources.GetObject("rgrpDaily.Location")));
			this.rgrpDaily.Name = "rgrpDaily";
			this.rgrpDaily.Properties.AccessibleDescription = ((string)(resources.GetObject("rgrpDaily.Properties.AccessibleDescription")));
			this.rgrpDaily.Properties.AccessibleName = ((string)(resources.GetObject("rgrpDaily.Properties.AccessibleName")));
			this.rgrpDaily.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgrpDaily.Properties.Appearance.Options.UseBackColor = true;
			this.rgrpDaily.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgrpDaily.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "E&very"),
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Every wee&kday")});
			this.rgrpDaily.Properties.NullText = resources.GetString("rgrpDaily.Properties.NullText");
			this.rgrpDaily.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rgrpDaily.RightToLeft")));
			this.rgrpDaily.Size = ((System.Drawing.Size)(resources.GetObject("rgrpDaily.Size")));
			this.rgrpDaily.TabIndex = ((int)(resources.GetObject("rgrpDaily.TabIndex")));
			this.rgrpDaily.ToolTip = resources.GetString("rgrpDaily.ToolTip");
			this.rgrpDaily.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("rgrpDaily.ToolTipIconType")));
			this.rgrpDaily.ToolTipTitle = resources.GetString("rgrpDaily.ToolTipTitle");
			this.rgrpDaily.Visible = ((bool)(resources.GetObject("rgrpDaily.Visible")));
			this.rgrpDaily.EditValueChanged += new System.EventHandler(this.rgrpDaily_EditValueChanged);
			// 
			// DailyRecurrenceControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.spinDailyDaysCount,
																		  this.lblDailyDaysCount,
																		  this.rgrpDaily});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DailyRecurrenceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			((System.ComponentModel.ISupportInitialize)(this.spinDailyDaysCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgrpDaily.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void rgrpDaily_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			// Choosing weekdays resets the spin to 1 while updates are suspended, so the spin's
			// own handler can't flip the radio back to 0.
			if ((int)this.rgrpDaily.EditValue == 1) {
				SuspendUpdate();
				try {
					spinDailyDaysCount.EditValue = 1;
					RecurrenceInfo.WeekDays = WeekDays.WorkDays;
				}
				finally {
					ResumeUpdate();
				}
			}
			else
				RecurrenceInfo.WeekDays = WeekDays.EveryDay;
			RaiseRecurrenceInfoChanged();
		}
		/// <summary>
		/// Typing a count implies the every-N-days choice; Periodicity is written only in the
		/// Validated handler, so no change is raised here.
		/// </summary>
		private void spinDailyDaysCount_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SuspendUpdate();
			try {
				this.rgrpDaily.EditValue = 0;
				RecurrenceInfo.WeekDays = WeekDays.EveryDay;
			}
			finally {
				ResumeUpdate();
			}
		}
		private void spinDailyDaysCount_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			e.ErrorText = GetPositiveValueErrorMessage(spinDailyDaysCount, SchedulerStringId.Msg_InvalidDayCount, SchedulerStringId.Msg_InvalidDayCountValue);
		}
		private void spinDailyDaysCount_Validated(object sender, System.EventArgs e) {
			if ((int)rgrpDaily.EditValue == 0)
				RecurrenceInfo.WeekDays = WeekDays.EveryDay;
			// GetIntegerValue reads the committed count, so 3 gives a repeat every third day.
			RecurrenceInfo.Periodicity = GetIntegerValue(spinDailyDaysCount);
			RaiseRecurrenceInfoChanged();
		}
		private void spinDailyDaysCount_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Cancelling keeps focus in the editor until the count is positive.
			e.Cancel = !CheckPositiveValue(spinDailyDaysCount);
		}
		#region Property Changning
		public override void UpdateControls() {
			SuspendUpdate();
			try {
				// Any WeekDays value other than EveryDay, not just WorkDays, selects the weekday
				// option.
				if (RecurrenceInfo.WeekDays == WeekDays.EveryDay)
					rgrpDaily.EditValue = 0;
				else
					rgrpDaily.EditValue = 1;
				spinDailyDaysCount.EditValue = RecurrenceInfo.Periodicity;
			}
			finally {
				ResumeUpdate();
			}
		}
		#endregion
		public override void ValidateValues(ValidationArgs args) {
			// In weekday mode the day count is unused, so it is not checked.
			if ((int)rgrpDaily.EditValue == 1)
				return;
			if (!CheckPositiveValue(spinDailyDaysCount)) {
				args.Valid = false;
				args.ErrorMessage = GetPositiveValueErrorMessage(spinDailyDaysCount, SchedulerStringId.Msg_InvalidDayCount, SchedulerStringId.Msg_InvalidDayCountValue);
				args.Control = spinDailyDaysCount;
			}
		}
	}
}
