/*
 * Weekly recurrence editor: a spin editor sets how many weeks apart occurrences fall, and a
 * week-day check editor picks the days. Edits in either are written into the inherited
 * RecurrenceInfo, followed by RaiseRecurrenceInfoChanged. UpdateControls runs the other way,
 * loading RecurrenceInfo into both editors. ValidateValues rejects a non-positive week count or an
 * empty day set.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Design;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
#endregion

namespace DevExpress.XtraScheduler.UI {
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.weeklyRecurrenceControl.bmp")]
	public class WeeklyRecurrenceControl : RecurrenceControlBase {
		#region Fields
		protected System.Windows.Forms.Label lblWeeklyRecur;
		protected System.Windows.Forms.Label lblWeeklyWeeksOn;
		protected DevExpress.XtraEditors.SpinEdit spinWeeklyWeeksCount;
		protected WeekDaysCheckEdit weekDaysCheckEdit;
		private FirstDayOfWeek firstDayOfWeek = DevExpress.XtraScheduler.FirstDayOfWeek.System;

		private System.ComponentModel.Container components = null;
		#endregion
		#region Prperties
		[DefaultValue(FirstDayOfWeek.System)]
		public FirstDayOfWeek FirstDayOfWeek {
			get { return firstDayOfWeek; }
			// Equal values return early; a new value is forwarded so the day editor orders its
			// days the same way.
			set {
				if (firstDayOfWeek == value)
					return;
				firstDayOfWeek = value;
				weekDaysCheckEdit.FirstDayOfWeek = firstDayOfWeek;
			}
		}
		#endregion
		#region Construction
		public WeeklyRecurrenceControl() {
			InitializeComponent();
			// The field initializer bypasses the property setter, so the day editor receives the
			// initial value here.
			weekDaysCheckEdit.FirstDayOfWeek = firstDayOfWeek;
		}
		#endregion
		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WeeklyRecurrenceControl));
			this.lblWeeklyRecur = new System.Windows.Forms.Label();
			this.lblWeeklyWeeksOn = new System.Windows.Forms.Label();
			this.spinWeeklyWeeksCount = new DevExpress.XtraEditors.SpinEdit();
			this.weekDaysCheckEdit = new WeekDaysCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.spinWeeklyWeeksCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// lblWeeklyRecur
			// 
			this.lblWeeklyRecur.AccessibleDescription = ((string)(resources.GetObject("lblWeeklyRecur.AccessibleDescription")));
			this.lblWeeklyRecur.AccessibleName = ((string)(resources.GetObject("lblWeeklyRecur.AccessibleName")));
			this.lblWeeklyRecur.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWeeklyRecur.Anchor")));
			this.lblWeeklyRecur.AutoSize = ((bool)(resources.GetObject("lblWeeklyRecur.AutoSize")));
			this.lblWeeklyRecur.BackColor = System.Drawing.Color.Transparent;
			this.lblWeeklyRecur.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWeeklyRecur.Dock")));
			this.lblWeeklyRecur.Enabled = ((bool)(resources.GetObject("lblWeeklyRecur.Enabled")));
			this.lblWeeklyRecur.Font = ((System.Drawing.Font)(resources.GetObject("lblWeeklyRecur.Font")));
			this.lblWeeklyRecur.Image = ((System.Drawing.Image)(resources.GetObject("lblWeeklyRecur.Image")));
			this.lblWeeklyRecur.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWeeklyRecur.ImageAlign")));
			this.lblWeeklyRecur.ImageIndex = ((int)(resources.GetObject("lblWeeklyRecur.ImageIndex")));
			this.lblWeeklyRecur.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWeeklyRecur.ImeMode")));
			this.lblWeeklyRecur.Location = ((System.Drawing.Point)(resources.GetObject("lblWeeklyRecur.Location")));
			this.lblWeeklyRecur.Name = "lblWeeklyRecur";
			this.lblWeeklyRecur.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWeeklyRecur.RightToLeft")));
			this.lblWeeklyRecur.Size = ((System.Drawing.Size)(resources.GetObject("lblWeeklyRecur.Size")));
			this.lblWeeklyRecur.TabIndex = ((int)(resources.GetObject("lblWeeklyRecur.TabIndex")));
			this.lblWeeklyRecur.Text = resources.GetString("lblWeeklyRecur.Text");
			this.lblWeeklyRecur.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWeeklyRecur.TextAlign")));
			this.lblWeeklyRecur.Visible = ((bool)(resources.GetObject("lblWeeklyRecur.Visible")));
			// 
			// lblWeeklyWeeksOn
			// 
			this.lblWeeklyWeeksOn.AccessibleDescription = ((string)(resources.GetObject("lblWeeklyWeeksOn.AccessibleDescription")));
			this.lblWeeklyWeeksOn.AccessibleName = ((string)(resources.GetObject("lblWeeklyWeeksOn.AccessibleName")));
			this.lblWeeklyWeeksOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWeeklyWeeksOn.Anchor")));
			this.lblWeeklyWeeksOn.AutoSize = ((bool)(resources.GetObject("lblWeeklyWeeksOn.AutoSize")));
			this.lblWeeklyWeeksOn.BackColor = System.Drawing.Color.Transparent;
			this.lblWeeklyWeeksOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWeeklyWeeksOn.Dock")));
			this.lblWeeklyWeeksOn.Enabled = ((bool)(resources.GetObject("lblWeeklyWeeksOn.Enabled")));
			this.lblWeeklyWeeksOn.Font = ((System.Drawing.Font)(resources.GetObject("lblWeeklyWeeksOn.Font")));
			this.lblWeeklyWeeksOn.Image = ((System.Drawing.Image)(resources.GetObject("lblWeeklyWeeksOn.Image")));
			this.lblWeeklyWeeksOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWeeklyWeeksOn.ImageAlign")));
			this.lblWeeklyWeeksOn.ImageIndex = ((int)(resources.GetObject("lblWeeklyWeeksOn.ImageIndex")));
			this.lblWeeklyWeeksOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWeeklyWeeksOn.ImeMode")));
			this.lblWeeklyWeeksOn.Location = ((System.Drawing.Point)(resources.GetObject("lblWeeklyWeeksOn.Location")));
			this.lblWeeklyWeeksOn.Name = "lblWeeklyWeeksOn";
			this.lblWeeklyWeeksOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWeeklyWeeksOn.RightToLeft")));
			this.lblWeeklyWeeksOn.Size = ((System.Drawing.Size)(resources.GetObject("lblWeeklyWeeksOn.Size")));
			this.lblWeeklyWeeksOn.TabIndex = ((int)(resources.GetObject("lblWeeklyWeeksOn.TabIndex")));
			this.lblWeeklyWeeksOn.Text = resources.GetString("lblWeeklyWeeksOn.Text");
			this.lblWeeklyWeeksOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWeeklyWeeksOn.TextAlign")));
			this.lblWeeklyWeeksOn.Visible = ((bool)(resources.GetObject("lblWeeklyWeeksOn.Visible")));
			// 
			// spinWeeklyWeeksCount
			// 
			this.spinWeeklyWeeksCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinWeeklyWeeksCount.Anchor")));
			this.spinWeeklyWeeksCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spinWeeklyWeeksCount.BackgroundImage")));
			this.spinWeeklyWeeksCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinWeeklyWeeksCount.Dock")));
			this.spinWeeklyWeeksCount.EditValue = ((decimal)(resources.GetObject("spinWeeklyWeeksCount.EditValue")));
			this.spinWeeklyWeeksCount.Enabled = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Enabled")));
			this.spinWeeklyWeeksCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinWeeklyWeeksCount.ImeMode")));
			this.spinWeeklyWeeksCount.Location = ((System.Drawing.Point)(resources.GetObject("spinWeeklyWeeksCount.Location")));
			this.spinWeeklyWeeksCount.Name = "spinWeeklyWeeksCount";
			this.spinWeeklyWeeksCount.Properties.AccessibleDescription = ((string)(resources.GetObject("spinWeeklyWeeksCount.Properties.AccessibleDescription")));
			this.spinWeeklyWeeksCount.Properties.AccessibleName = ((string)(resources.GetObject("spinWeeklyWeeksCount.Properties.AccessibleName")));
			this.spinWeeklyWeeksCount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.spinWeeklyWeeksCount.Properties.AutoHeight = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Properties.AutoHeight")));
			this.spinWeeklyWeeksCount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.spinWeeklyWeeksCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinWeeklyWeeksCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinWeeklyWeeksCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinWeeklyWeeksCount.Properties.IsFloatValue = false;
			this.spinWeeklyWeeksCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.AutoComplete")));
			this.spinWeeklyWeeksCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.BeepOnError")));
			this.spinWeeklyWeeksCount.Properties.Mask.EditMask = resources.GetString("spinWeeklyWeeksCount.Properties.Mask.EditMask");
			this.spinWeeklyWeeksCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.IgnoreMaskBlank")));
			this.spinWeeklyWeeksCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.MaskType")));
			this.spinWeeklyWeeksCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.PlaceHolder")));
			this.spinWeeklyWeeksCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.SaveLiteral")));
			this.spinWeeklyWeeksCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.ShowPlaceHolders")));
			this.spinWeeklyWeeksCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinWeeklyWeeksCount.Properties.MaxValue = new System.Decimal(new int[] {
																							 100000000,
																							 0,
																							 0,
																							 0});
			this.spinWeeklyWeeksCount.Properties.MinValue = new System.Decimal(new int[] {
																							 1,
																							 0,
																							 0,
																							 0});
			this.spinWeeklyWeeksCount.Properties.NullText = resources.GetString("spinWeeklyWeeksCount.Properties.NullText");
			this.spinWeeklyWeeksCount.Properties.UseCtrlIncrement = false;
			this.spinWeeklyWeeksCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinWeeklyWeeksCount.RightToLeft")));
			this.spinWeeklyWeeksCount.Size = ((System.Drawing.Size)(resources.GetObject("spinWeeklyWeeksCount.Size")));
			this.spinWeeklyWeeksCount.TabIndex = ((int)(resources.GetObject("spinWeeklyWeeksCount.TabIndex")));
			this.spinWeeklyWeeksCount.ToolTip = resources.GetString("spinWeeklyWeeksCount.ToolTip");
			this.spinWeeklyWeeksCount.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("spinWeeklyWeeksCount.ToolTipIconType")));
			this.spinWeeklyWeeksCount.ToolTipTitle = resources.GetString("spinWeeklyWeeksCount.ToolTipTitle");
			this.spinWeeklyWeeksCount.Visible = ((bool)(resources.GetObject("spinWeeklyWeeksCount.Visible")));
			this.spinWeeklyWeeksCount.Validating += new System.ComponentModel.CancelEventHandler(this.spinWeeklyWeeksCount_Validating);
			this.spinWeeklyWeeksCount.Validated += new System.EventHandler(this.spinWeeklyWeeksCount_Validated);
			// 
			// weekDaysCheckEdit
			// 
			this.weekDaysCheckEdit.AccessibleDescription = ((string)(resources.GetObject("weekDaysCheckEdit.AccessibleDescription")));
			this.weekDaysCheckEdit.AccessibleName = ((string)(resources.GetObject("weekDaysCheckEdit.AccessibleName")));
			this.weekDaysCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("weekDaysCheckEdit.Anchor")));
			this.weekDaysCheckEdit.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.weekDaysCheckEdit.Appearance.Options.UseBackColor = true;
			this.weekDaysCheckEdit.AutoScroll = ((bool)(resources.GetObject("weekDaysCheckEdit.AutoScroll")));
			this.weekDaysCheckEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("weekDaysCheckEdit.AutoScrollMargin")));
			this.weekDaysCheckEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("weekDaysCheckEdit.AutoScrollMinSize")));
			this.weekDaysCheckEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("weekDaysCheckEdit.BackgroundImage")));
			this.weekDaysCheckEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("weekDaysCheckEdit.Dock")));
			this.weekDaysCheckEdit.Enabled = ((bool)(resources.GetObject("weekDaysCheckEdit.Enabled")));
			this.weekDaysCheckEdit.Font = ((System.Drawing.Font)(resources.GetObject("weekDaysCheckEdit.Font")));
			this.weekDaysCheckEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("weekDaysCheckEdit.ImeMode")));
			this.weekDaysCheckEdit.Location = ((System.Drawing.Point)(resources.GetObject("weekDaysCheckEdit.Location")));
			this.weekDaysCheckEdit.Name = "weekDaysCheckEdit";
			this.weekDaysCheckEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("weekDaysCheckEdit.RightToLeft")));
			this.weekDaysCheckEdit.Size = ((System.Drawing.Size)(resources.GetObject("weekDaysCheckEdit.Size")));
			this.weekDaysCheckEdit.TabIndex = ((int)(resources.GetObject("weekDaysCheckEdit.TabIndex")));
			this.weekDaysCheckEdit.Visible = ((bool)(resources.GetObject("weekDaysCheckEdit.Visible")));
			this.weekDaysCheckEdit.WeekDaysChanged += new System.EventHandler(this.weekDaysCheckEdit_WeekDaysChanged);
			// 
			// WeeklyRecurrenceControl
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
																		  this.weekDaysCheckEdit,
																		  this.lblWeeklyRecur,
																		  this.lblWeeklyWeeksOn,
																		  this.spinWeeklyWeeksCount});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WeeklyRecurrenceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			((System.ComponentModel.ISupportInitialize)(this.spinWeeklyWeeksCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckEdit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region InitRecurrenceInfo
		protected override void InitRecurrenceInfo() {
			// Every recurrence this control edits is forced to the weekly type.
			RecurrenceInfo.Type = RecurrenceType.Weekly; 
		}
		#endregion
		#region Event handlers
		private void spinWeeklyWeeksCount_Validated(object sender, System.EventArgs e) {
			// WinForms raises Validated only when Validating was not cancelled, so the count
			// stored here has passed CheckPositiveValue.
			RecurrenceInfo.Periodicity = GetIntegerValue(spinWeeklyWeeksCount);
			RaiseRecurrenceInfoChanged();
		}
		private void spinWeeklyWeeksCount_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			e.Cancel = !CheckPositiveValue(spinWeeklyWeeksCount);			
		}
		#endregion
		#region UpdateControls
		public override void UpdateControls() {
			// Suspending updates makes the week-day handler ignore the change fired by assigning
			// WeekDays, so RecurrenceInfo is not written back to itself.
			SuspendUpdate();
			try {
				this.spinWeeklyWeeksCount.EditValue = RecurrenceInfo.Periodicity;
				this.weekDaysCheckEdit.WeekDays = RecurrenceInfo.WeekDays;
			} finally {
				ResumeUpdate();
			}
		}
		#endregion
		#region ValidateValues
		public override void ValidateValues(ValidationArgs args) {
			if (!CheckPositiveValue(spinWeeklyWeeksCount)) {
				args.Valid = false;
				args.ErrorMessage = GetPositiveValueErrorMessage(spinWeeklyWeeksCount, SchedulerStringId.Msg_InvalidWeekCount, SchedulerStringId.Msg_InvalidWeekCountValue);
				args.Control = spinWeeklyWeeksCount;
			}
			// Zero means no day flag is set. If both checks fail, this one overwrites the message
			// and control, so the day error is reported.
			if ((int)weekDaysCheckEdit.WeekDays == 0) {
				args.Valid = false;
				args.ErrorMessage = SchedulerLocalizer.GetString(SchedulerStringId.Msg_InvalidDayOfWeek);
				args.Control = weekDaysCheckEdit;
			}
		}
		#endregion
		private void weekDaysCheckEdit_WeekDaysChanged(object sender, System.EventArgs e) {
			if (!IsUpdateSuspended) {
				RecurrenceInfo.WeekDays = weekDaysCheckEdit.WeekDays;
				RaiseRecurrenceInfoChanged();
			}
		}
	}
}
