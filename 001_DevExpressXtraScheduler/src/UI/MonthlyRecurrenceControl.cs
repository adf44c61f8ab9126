/*
 * Edits a monthly recurrence rule in one of two modes chosen by a radio group: a fixed day number
 * every N months, or a week of the month plus weekdays every N months. Designer setup loads layout
 * from resources and wires each editor's change, validating, validated and invalid-value handlers.
 * Handlers write edits into the shared RecurrenceInfo and raise RecurrenceInfoChanged. They guard
 * with IsUpdateSuspended and wrap programmatic edits in SuspendUpdate/ResumeUpdate so those edits
 * do not re-enter other handlers. UpdateControls copies RecurrenceInfo back into the editors, and
 * ValidateValues checks only the editors of the selected mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.UI {
	#region MonthlyRecurrenceControl
	[
	ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.monthlyRecurrenceControl.bmp"),
	ToolboxItem(true)
	]
	public class MonthlyRecurrenceControl : RecurrenceControlBase {
		#region Fields
		/// <summary>
		/// Item value 0 selects day-number mode and 1 selects week-of-month mode; the handlers cast
		/// EditValue to int and compare against these values.
		/// </summary>
		protected RadioGroup rgrpMonthly;
		protected Label lblMonthlyOfEvery;
		protected Label lblMonthlyMonthCount;
		protected Label lblMonthlyMonthCount1;
		protected WeekDaysEdit cbMonthlyWeekDays;
		protected SpinEdit spinMonthlyDay;
		/// <summary>
		/// Month count for week-of-month mode; spinMonthlyMonthCount is its day-mode twin, and both
		/// map to the one Periodicity value.
		/// </summary>
		protected SpinEdit spinMonthlyMonthCount1;
		protected SpinEdit spinMonthlyMonthCount;
		protected WeekOfMonthEdit cbMonthlyWeekOfMonth;
		protected Label lblOfEveryWeekOfMonth;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Ctor
		public MonthlyRecurrenceControl() {
			InitializeComponent();
		}
		#endregion
		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region InitializeComponent
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MonthlyRecurrenceControl));
			this.rgrpMonthly = new DevExpress.XtraEditors.RadioGroup();
			this.lblMonthlyOfEvery = new System.Windows.Forms.Label();
			this.lblMonthlyMonthCount = new System.Windows.Forms.Label();
			this.cbMonthlyWeekOfMonth = new WeekOfMonthEdit();
			this.lblOfEveryWeekOfMonth = new System.Windows.Forms.Label();
			this.lblMonthlyMonthCount1 = new System.Windows.Forms.Label();
			this.cbMonthlyWeekDays = new WeekDaysEdit();
			this.spinMonthlyDay = new DevExpress.XtraEditors.SpinEdit();
			this.spinMonthlyMonthCount1 = new DevExpress.XtraEditors.SpinEdit();
			this.spinMonthlyMonthCount = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.rgrpMonthly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMonthlyWeekOfMonth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMonthlyWeekDays.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinMonthlyDay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinMonthlyMonthCount1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinMonthlyMonthCount.Properties)).BeginInit();
			this.SuspendLayout();
			// rgrpMonthly
			this.rgrpMonthly.AccessibleDescription = ((string)(resources.GetObject("rgrpMonthly.AccessibleDescription")));
			this.rgrpMonthly.AccessibleName = ((string)(resources.GetObject("rgrpMonthly.AccessibleName")));
			this.rgrpMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rgrpMonthly.Anchor")));
			this.rgrpMonthly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rgrpMonthly.BackgroundImage")));
			this.rgrpMonthly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rgrpMonthly.Dock")));
			this.rgrpMonthly.EditValue = resources.GetObject("rgrpMonthly.EditValue");
			this.rgrpMonthly.Enabled = ((bool)(resources.GetObject("rgrpMonthly.Enabled")));
			this.rgrpMonthly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rgrpMonthly.ImeMode")));
			this.rgrpMonthly.Location = ((System.Drawing.Point)(resources.GetObject("rgrpMonthly.Location")));
			this.rgrpMonthly.Name = "rgrpMonthly";
			this.rgrpMonthly.Properties.AccessibleDescription = ((string)(resources.GetObject("rgrpMonthly.Properties.AccessibleDescription")));
			this.rgrpMonthly.Properties.AccessibleName = ((string)(resources.GetObject("rgrpMonthly.Properties.AccessibleName")));
			this.rgrpMonthly.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgrpMonthly.Properties.Appearance.Options.UseBackColor = true;
			this.rgrpMonthly.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("rgrpMonthly.Properties.BorderStyle")));
			this.rgrpMonthly.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																											   new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "D&ay"),
																											   new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Th&e")});
			this.rgrpMonthly.Properties.NullText = resources.GetString("rgrpMonthly.Properties.NullText");
			this.rgrpMonthly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rgrpMonthly.RightToLeft")));
			this.rgrpMonthly.Size = ((System.Drawing.Size)(resources.GetObject("rgrpMonthly.Size")));
			this.rgrpMonthly.TabIndex = ((int)(resources.GetObject("rgrpMonthly.TabIndex")));
			this.rgrpMonthly.ToolTip = resources.GetString("rgrpMonthly.ToolTip");
			this.rgrpMonthly.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("rgrpMonthly.ToolTipIconType")));
			this.rgrpMonthly.ToolTipTitle = resources.GetString("rgrpMonthly.ToolTipTitle");
			this.rgrpMonthly.Visible = ((bool)(resources.GetObject("rgrpMonthly.Visible")));
			this.rgrpMonthly.EditValueChanged += new System.EventHandler(this.rgrpMonthly_EditValueChanged);
			// lblMonthlyOfEvery
			this.lblMonthlyOfEvery.AccessibleDescription = ((string)(resources.GetObject("lblMonthlyOfEvery.AccessibleDescription")));
			this.lblMonthlyOfEvery.AccessibleName = ((string)(resources.GetObject("lblMonthlyOfEvery.AccessibleName")));
			this.lblMonthlyOfEvery.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMonthlyOfEvery.Anchor")));
			this.lblMonthlyOfEvery.AutoSize = ((bool)(resources.GetObject("lblMonthlyOfEvery.AutoSize")));
			this.lblMonthlyOfEvery.BackColor = System.Drawing.Color.Transparent;
			this.lblMonthlyOfEvery.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMonthlyOfEvery.Dock")));
			this.lblMonthlyOfEvery.Enabled = ((bool)(resources.GetObject("lblMonthlyOfEvery.Enabled")));
			this.lblMonthlyOfEvery.Font = ((System.Drawing.Font)(resources.GetObject("lblMonthlyOfEvery.Font")));
			this.lblMonthlyOfEvery.Image = ((System.Drawing.Image)(resources.GetObject("lblMonthlyOfEvery.Image")));
			this.lblMonthlyOfEvery.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMonthlyOfEvery.ImageAlign")));
			this.lblMonthlyOfEvery.ImageIndex = ((int)(resources.GetObject("lblMonthlyOfEvery.ImageIndex")));
			this.lblMonthlyOfEvery.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMonthlyOfEvery.ImeMode")));
			this.lblMonthlyOfEvery.Location = ((System.Drawing.Point)(resources.GetObject("lblMonthlyOfEvery.Location")));
			this.lblMonthlyOfEvery.Name = "lblMonthlyOfEvery";
			this.lblMonthlyOfEvery.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMonthlyOfEvery.RightToLeft")));
			this.lblMonthlyOfEvery.Size = ((System.Drawing.Size)(resources.GetObject("lblMonthlyOfEvery.Size")));
			this.lblMonthlyOfEvery.TabIndex = ((int)(resources.GetObject("lblMonthlyOfEvery.TabIndex")));
			this.lblMonthlyOfEvery.Text = resources.GetString("lblMonthlyOfEvery.Text");
			this.lblMonthlyOfEvery.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMonthlyOfEvery.TextAlign")));
			this.lblMonthlyOfEvery.Visible = ((bool)(resources.GetObject("lblMonthlyOfEvery.Visible")));
			// lblMonthlyMonthCount
			this.lblMonthlyMonthCount.AccessibleDescription = ((string)(resources.GetObject("lblMonthlyMonthCount.AccessibleDescription")));
			this.lblMonthlyMonthCount.AccessibleName = ((string)(resources.GetObject("lblMonthlyMonthCount.AccessibleName")));
			this.lblMonthlyMonthCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMonthlyMonthCount.Anchor")));
			this.lblMonthlyMonthCount.AutoSize = ((bool)(resources.GetObject("lblMonthlyMonthCount.AutoSize")));
			this.lblMonthlyMonthCount.BackColor = System.Drawing.Color.Transparent;
			this.lblMonthlyMonthCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMonthlyMonthCount.Dock")));
			this.lblMonthlyMonthCount.Enabled = ((bool)(resources.GetObject("lblMonthlyMonthCount.Enabled")));
			this.lblMonthlyMonthCount.Font = ((System.Drawing.Font)(resources.GetObject("lblMonthlyMonthCount.Font")));
			this.lblMonthlyMonthCount.Image = ((System.Drawing.Image)(resources.GetObject("lblMonthlyMonthCount.Image")));
			this.lblMonthlyMonthCount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMonthlyMonthCount.ImageAlign")));
			this.lblMonthlyMonthCount.ImageIndex = ((int)(resources.GetObject("lblMonthlyMonthCount.ImageIndex")));
			this.lblMonthlyMonthCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMonthlyMonthCount.ImeMode")));
			this.lblMonthlyMonthCount.Location = ((System.Drawing.Point)(resources.GetObject("lblMonthlyMonthCount.Location")));
			this.lblMonthlyMonthCount.Name = "lblMonthlyMonthCount";
			this.lblMonthlyMonthCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMonthlyMonthCount.RightToLeft")));
			this.lblMonthlyMonthCount.Size = ((System.Drawing.Size)(resources.GetObject("lblMonthlyMonthCount.Size")));
			this.lblMonthlyMonthCount.TabIndex = ((int)(resources.GetObject("lblMonthlyMonthCount.TabIndex")));
			this.lblMonthlyMonthCount.Text = resources.GetString("lblMonthlyMonthCount.Text");
			this.lblMonthlyMonthCount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMonthlyMonthCount.TextAlign")));
			this.lblMonthlyMonthCount.Visible = ((bool)(resources.GetObject("lblMonthlyMonthCount.Visible")));
			// cbMonthlyWeekOfMonth
			this.cbMonthlyWeekOfMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMonthlyWeekOfMonth.Anchor")));
			this.cbMonthlyWeekOfMonth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMonthlyWeekOfMonth.BackgroundImage")));
			this.cbMonthlyWeekOfMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMonthlyWeekOfMonth.Dock")));
			this.cbMonthlyWeekOfMonth.EditValue = ((object)(resources.GetString("cbMonthlyWeekOfMonth.EditValue")));
			this.cbMonthlyWeekOfMonth.Enabled = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Enabled")));
			this.cbMonthlyWeekOfMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMonthlyWeekOfMonth.ImeMode")));
			this.cbMonthlyWeekOfMonth.Location = ((System.Drawing.Point)(resources.GetObject("cbMonthlyWeekOfMonth.Location")));
			this.cbMonthlyWeekOfMonth.Name = "cbMonthlyWeekOfMonth";
			this.cbMonthlyWeekOfMonth.Properties.AccessibleDescription = ((string)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.AccessibleDescription")));
			this.cbMonthlyWeekOfMonth.Properties.AccessibleName = ((string)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.AccessibleName")));
			this.cbMonthlyWeekOfMonth.Properties.AutoHeight = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.AutoHeight")));
			this.cbMonthlyWeekOfMonth.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.BorderStyle")));
			this.cbMonthlyWeekOfMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														 new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbMonthlyWeekOfMonth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.AutoComplete")));
			this.cbMonthlyWeekOfMonth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.BeepOnError")));
			this.cbMonthlyWeekOfMonth.Properties.Mask.EditMask = resources.GetString("cbMonthlyWeekOfMonth.Properties.Mask.EditMask");
			this.cbMonthlyWeekOfMonth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.IgnoreMaskBlank")));
			this.cbMonthlyWeekOfMonth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.MaskType")));
			this.cbMonthlyWeekOfMonth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.PlaceHolder")));
			this.cbMonthlyWeekOfMonth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.SaveLiteral")));
			this.cbMonthlyWeekOfMonth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.ShowPlaceHolders")));
			this.cbMonthlyWeekOfMonth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbMonthlyWeekOfMonth.Properties.NullText = resources.GetString("cbMonthlyWeekOfMonth.Properties.NullText");
			this.cbMonthlyWeekOfMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMonthlyWeekOfMonth.RightToLeft")));
			this.cbMonthlyWeekOfMonth.Size = ((System.Drawing.Size)(resources.GetObject("cbMonthlyWeekOfMonth.Size")));
			this.cbMonthlyWeekOfMonth.TabIndex = ((int)(resources.GetObject("cbMonthlyWeekOfMonth.TabIndex")));
			this.cbMonthlyWeekOfMonth.ToolTip = resources.GetString("cbMonthlyWeekOfMonth.ToolTip");
			this.cbMonthlyWeekOfMonth.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbMonthlyWeekOfMonth.ToolTipIconType")));
			this.cbMonthlyWeekOfMonth.ToolTipTitle = resources.GetString("cbMonthlyWeekOfMonth.ToolTipTitle");
			this.cbMonthlyWeekOfMonth.Visible = ((bool)(resources.GetObject("cbMonthlyWeekOfMonth.Visible")));
			this.cbMonthlyWeekOfMonth.EditValueChanged += new System.EventHandler(this.cbMonthlyWeekOfMonth_EditValueChanged);
			// lblOfEveryWeekOfMonth
			this.lblOfEveryWeekOfMonth.AccessibleDescription = ((string)(resources.GetObject("lblOfEveryWeekOfMonth.AccessibleDescription")));
			this.lblOfEveryWeekOfMonth.AccessibleName = ((string)(resources.GetObject("lblOfEveryWeekOfMonth.AccessibleName")));
			this.lblOfEveryWeekOfMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOfEveryWeekOfMonth.Anchor")));
			this.lblOfEveryWeekOfMonth.AutoSize = ((bool)(resources.GetObject("lblOfEveryWeekOfMonth.AutoSize")));
			this.lblOfEveryWeekOfMonth.BackColor = System.Drawing.Color.Transparent;
			this.lblOfEveryWeekOfMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOfEveryWeekOfMonth.Dock")));
			this.lblOfEveryWeekOfMonth.Enabled = ((bool)(resources.GetObject("lblOfEveryWeekOfMonth.Enabled")));
			this.lblOfEveryWeekOfMonth.Font = ((System.Drawing.Font)(resources.GetObject("lblOfEveryWeekOfMonth.Font")));
			this.lblOfEveryWeekOfMonth.Image = ((System.Drawing.Image)(resources.GetObject("lblOfEveryWeekOfMonth.Image")));
			this.lblOfEveryWeekOfMonth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOfEveryWeekOfMonth.ImageAlign")));
			this.lblOfEveryWeekOfMonth.ImageIndex = ((int)(resources.GetObject("lblOfEveryWeekOfMonth.ImageIndex")));
			this.lblOfEveryWeekOfMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOfEveryWeekOfMonth.ImeMode")));
			this.lblOfEveryWeekOfMonth.Location = ((System.Drawing.Point)(resources.GetObject("lblOfEveryWeekOfMonth.Location")));
			this.lblOfEveryWeekOfMonth.Name = "lblOfEveryWeekOfMonth";
			this.lblOfEveryWeekOfMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOfEveryWeekOfMonth.RightToLeft")));
			this.lblOfEveryWeekOfMonth.Size = ((System.Drawing.Size)(resources.GetObject("lblOfEveryWeekOfMonth.Size")));
			this.lblOfEveryWeekOfMonth.TabIndex = ((int)(resources.GetObject("lblOfEveryWeekOfMonth.TabIndex")));
			this.lblOfEveryWeekOfMonth.Text = resources.GetString("lblOfEveryWeekOfMonth.Text");
			this.lblOfEveryWeekOfMonth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOfEveryWeekOfMonth.TextAlign")));
			this.lblOfEveryWeekOfMonth.Visible = ((bool)(resources.GetObject("lblOfEveryWeekOfMonth.Visible")));
			// lblMonthlyMonthCount1
			this.lblMonthlyMonthCount1.AccessibleDescription = ((string)(resources.GetObject("lblMonthlyMonthCount1.AccessibleDescription")));
			this.lblMonthlyMonthCount1.AccessibleName = ((string)(resources.GetObject("lblMonthlyMonthCount1.AccessibleName")));
			this.lblMonthlyMonthCount1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMonthlyMonthCount1.Anchor")));
			this.lblMonthlyMonthCount1.AutoSize = ((bool)(resources.GetObject("lblMonthlyMonthCount1.AutoSize")));
			this.lblMonthlyMonthCount1.BackColor = System.Drawing.Color.Transparent;
			this.lblMonthlyMonthCount1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMonthlyMonthCount1.Dock")));
			this.lblMonthlyMonthCount1.Enabled = ((bool)(resources.GetObject("lblMonthlyMonthCount1.Enabled")));
			this.lblMonthlyMonthCount1.Font = ((System.Drawing.Font)(resources.GetObject("lblMonthlyMonthCount1.Font")));
			this.lblMonthlyMonthCount1.Image = ((System.Drawing.Image)(resources.GetObject("lblMonthlyMonthCount1.Image")));
			this.lblMonthlyMonthCount1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMonthlyMonthCount1.ImageAlign")));
			this.lblMonthlyMonthCount1.ImageIndex = ((int)(resources.GetObject("lblMonthlyMonthCount1.ImageIndex")));
			this.lblMonthlyMonthCount1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMonthlyMonthCount1.ImeMode")));
			this.lblMonthlyMonthCount1.Location = ((System.Drawing.Point)(resources.GetObject("lblMonthlyMonthCount1.Location")));
			this.lblMonthlyMonthCount1.Name = "lblMonthlyMonthCount1";
			this.lblMonthlyMonthCount1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMonthlyMonthCount1.RightToLeft")));
			this.lblMonthlyMonthCount1.Size = ((System.Drawing.Size)(resources.GetObject("lblMonthlyMonthCount1.Size")));
			this.lblMonthlyMonthCount1.TabIndex = ((int)(resources.GetObject("lblMonthlyMonthCount1.TabIndex")));
			this.lblMonthlyMonthCount1.Text = resources.GetString("lblMonthlyMonthCount1.Text");
			this.lblMonthlyMonthCount1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMonthlyMonthCount1.TextAlign")));
			this.lblMonthlyMonthCount1.Visible = ((bool)(resources.GetObject("lblMonthlyMonthCount1.Visible")));
			// cbMonthlyWeekDays
			this.cbMonthlyWeekDays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMonthlyWeekDays.Anchor")));
			this.cbMonthlyWeekDays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMonthlyWeekDays.BackgroundImage")));
			this.cbMonthlyWeekDays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMonthlyWeekDays.Dock")));
			this.cbMonthlyWeekDays.EditValue = resources.GetObject("cbMonthlyWeekDays.EditValue");
			this.cbMonthlyWeekDays.Enabled = ((bool)(resources.GetObject("cbMonthlyWeekDays.Enabled")));
			this.cbMonthlyWeekDays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMonthlyWeekDays.ImeMode")));
			this.cbMonthlyWeekDays.Location = ((System.Drawing.Point)(resources.GetObject("cbMonthlyWeekDays.Location")));
			this.cbMonthlyWeekDays.Name = "cbMonthlyWeekDays";
			this.cbMonthlyWeekDays.Properties.AccessibleDescription = ((string)(resources.GetObject("cbMonthlyWeekDays.Properties.AccessibleDescription")));
			this.cbMonthlyWeekDays.Properties.AccessibleName = ((string)(resources.GetObject("cbMonthlyWeekDays.Properties.AccessibleName")));
			this.cbMonthlyWeekDays.Properties.AutoHeight = ((bool)(resources.GetObject("cbMonthlyWeekDays.Properties.AutoHeight")));
			this.cbMonthlyWeekDays.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("cbMonthlyWeekDays.Properties.BorderStyle")));
			this.cbMonthlyWeekDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbMonthlyWeekDays.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.AutoComplete")));
			this.cbMonthlyWeekDays.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.BeepOnError")));
			this.cbMonthlyWeekDays.Properties.Mask.EditMask = ((string)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.EditMask")));
			this.cbMonthlyWeekDays.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.IgnoreMaskBlank")));
			this.cbMonthlyWeekDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.MaskType")));
			this.cbMonthlyWeekDays.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.PlaceHolder")));
			this.cbMonthlyWeekDays.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.SaveLiteral")));
			this.cbMonthlyWeekDays.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.ShowPlaceHolders")));
			this.cbMonthlyWeekDays.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbMonthlyWeekDays.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbMonthlyWeekDays.Properties.NullText = resources.GetString("cbMonthlyWeekDays.Properties.NullText");
			this.cbMonthlyWeekDays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMonthlyWeekDays.RightToLeft")));
			this.cbMonthlyWeekDays.Size = ((System.Drawing.Size)(resources.GetObject("cbMonthlyWeekDays.Size")));
			this.cbMonthlyWeekDays.TabIndex = ((int)(resources.GetObject("cbMonthlyWeekDays.TabIndex")));
			this.cbMonthlyWeekDays.ToolTip = resources.GetString("cbMonthlyWeekDays.ToolTip");
			this.cbMonthlyWeekDays.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbMonthlyWeekDays.ToolTipIconType")));
			this.cbMonthlyWeekDays.ToolTipTitle = resources.GetString("cbMonthlyWeekDays.ToolTipTitle");
			this.cbMonthlyWeekDays.Visible = ((bool)(resources.GetObject("cbMonthlyWeekDays.Visible")));
			this.cbMonthlyWeekDays.EditValueChanged += new System.EventHandler(this.cbMonthlyWeekDays_EditValueChanged);
			// spinMonthlyDay
			this.spinMonthlyDay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinMonthlyDay.Anchor")));
			this.spinMonthlyDay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spinMonthlyDay.BackgroundImage")));
			this.spinMonthlyDay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinMonthlyDay.Dock")));
			this.spinMonthlyDay.EditValue = ((decimal)(resources.GetObject("spinMonthlyDay.EditValue")));
			this.spinMonthlyDay.Enabled = ((bool)(resources.GetObject("spinMonthlyDay.Enabled")));
			this.spinMonthlyDay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinMonthlyDay.ImeMode")));
			this.spinMonthlyDay.Location = ((System.Drawing.Point)(resources.GetObject("spinMonthlyDay.Location")));
			this.spinMonthlyDay.Name = "spinMonthlyDay";
			this.spinMonthlyDay.Properties.AccessibleDescription = ((string)(resources.GetObject("spinMonthlyDay.Properties.AccessibleDescription")));
			this.spinMonthlyDay.Properties.AccessibleName = ((string)(resources.GetObject("spinMonthlyDay.Properties.AccessibleName")));
			this.spinMonthlyDay.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.spinMonthlyDay.Properties.AutoHeight = ((bool)(resources.GetObject("spinMonthlyDay.Properties.AutoHeight")));
			this.spinMonthlyDay.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("spinMonthlyDay.Properties.BorderStyle")));
			this.spinMonthlyDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new EditorButton()});
			this.spinMonthlyDay.Properties.DisplayFormat.FormatType = ((DevExpress.Utils.FormatType)(resources.GetObject("spinMonthlyDay.Properties.DisplayFormat.FormatType")));
			this.spinMonthlyDay.Properties.EditFormat.FormatType = ((DevExpress.Utils.FormatType)(resources.GetObject("spinMonthlyDay.Properties.EditFormat.FormatType")));
			this.spinMonthlyDay.Properties.IsFloatValue = false;
			this.spinMonthlyDay.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinMonthlyDay.Properties.Mask.AutoComplete")));
			this.spinMonthlyDay.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinMonthlyDay.Properties.Mask.BeepOnError")));
			this.spinMonthlyDay.Properties.Mask.EditMask = resources.GetString("spinMonthlyDay.Properties.Mask.EditMask");
			this.spinMonthlyDay.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinMonthlyDay.Properties.Mask.IgnoreMaskBlank")));
			this.spinMonthlyDay.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinMonthlyDay.Properties.Mask.MaskType")));
			this.spinMonthlyDay.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinMonthlyDay.Properties.Mask.PlaceHolder")));
			this.spinMonthlyDay.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinMonthlyDay.Properties.Mask.SaveLiteral")));
			this.spinMonthlyDay.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinMonthlyDay.Properties.Mask.ShowPlaceHolders")));
			this.spinMonthlyDay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinMonthlyDay.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinMonthlyDay.Properties.MaxValue = new System.Decimal(new int[] {
																					   31,
																					   0,
																					   0,
																					   0});
			this.spinMonthlyDay.Properties.MinValue = new System.Decimal(new int[] {
																					   1,
																					   0,
																					   0,
																					   0});
			this.spinMonthlyDay.Properties.NullText = resources.GetString("spinMonthlyDay.Properties.NullText");
			this.spinMonthlyDay.Properties.UseCtrlIncrement = false;
			this.spinMonthlyDay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinMonthlyDay.RightToLeft")));
			this.spinMonthlyDay.Size = ((System.Drawing.Size)(resources.GetObject("spinMonthlyDay.Size")));
			this.spinMonthlyDay.TabIndex = ((int)(resources.GetObject("spinMonthlyDay.TabIndex")));
			this.spinMonthlyDay.ToolTip = resources.GetString("spinMonthlyDay.ToolTip");
			this.spinMonthlyDay.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("spinMonthlyDay.ToolTipIconType")));
			this.spinMonthlyDay.ToolTipTitle = resources.GetString("spinMonthlyDay.ToolTipTitle");
			this.spinMonthlyDay.Visible = ((bool)(resources.GetObject("spinMonthlyDay.Visible")));
			this.spinMonthlyDay.EditValueChanged += new System.EventHandler(this.spinMonthlyDay_EditValueChanged);
			this.spinMonthlyDay.Validating += new System.ComponentModel.CancelEventHandler(this.spinMonthlyDay_Validating);
			this.spinMonthlyDay.Validated += new System.EventHandler(this.spinMonthlyDay_Validated);
			this.spinMonthlyDay.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.spinMonthlyDay_InvalidValue);
			// spinMonthlyMonthCount1
			this.spinMonthlyMonthCount1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinMonthlyMonthCount1.Anchor")));
			this.spinMonthlyMonthCount1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spinMonthlyMonthCount1.BackgroundImage")));
			this.spinMonthlyMonthCount1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinMonthlyMonthCount1.Dock")));
			this.spinMonthlyMonthCount1.EditValue = ((decimal)(resources.GetObject("spinMonthlyMonthCount1.EditValue")));
			this.spinMonthlyMonthCount1.Enabled = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Enabled")));
			this.spinMonthlyMonthCount1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinMonthlyMonthCount1.ImeMode")));
			this.spinMonthlyMonthCount1.Location = ((System.Drawing.Point)(resources.GetObject("spinMonthlyMonthCount1.Location")));
			this.spinMonthlyMonthCount1.Name = "spinMonthlyMonthCount1";
			this.spinMonthlyMonthCount1.Properties.AccessibleDescription = ((string)(resources.GetObject("spinMonthlyMonthCount1.Properties.AccessibleDescription")));
			this.spinMonthlyMonthCount1.Properties.AccessibleName = ((string)(resources.GetObject("spinMonthlyMonthCount1.Properties.AccessibleName")));
			this.spinMonthlyMonthCount1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.spinMonthlyMonthCount1.Properties.AutoHeight = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Properties.AutoHeight")));
			this.spinMonthlyMonthCount1.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("spinMonthlyMonthCount1.Properties.BorderStyle")));
			this.spinMonthlyMonthCount1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													   new EditorButton()});
			this.spinMonthlyMonthCount1.Properties.DisplayFormat.FormatType = ((DevExpress.Utils.FormatType)(resources.GetObject("spinMonthlyMonthCount1.Properties.DisplayFormat.FormatType")));
			this.spinMonthlyMonthCount1.Properties.EditFormat.FormatType = ((DevExpress.Utils.FormatType)(resources.GetObject("spinMonthlyMonthCount1.Properties.EditFormat.FormatType")));
			this.spinMonthlyMonthCount1.Properties.IsFloatValue = false;
			this.spinMonthlyMonthCount1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.AutoComplete")));
			this.spinMonthlyMonthCount1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.BeepOnError")));
			this.spinMonthlyMonthCount1.Properties.Mask.EditMask = resources.GetString("spinMonthlyMonthCount1.Properties.Mask.EditMask");
			this.spinMonthlyMonthCount1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.IgnoreMaskBlank")));
			this.spinMonthlyMonthCount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.MaskType")));
			this.spinMonthlyMonthCount1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.PlaceHolder")));
			this.spinMonthlyMonthCount1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.SaveLiteral")));
			this.spinMonthlyMonthCount1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.ShowPlaceHolders")));
			this.spinMonthlyMonthCount1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinMonthlyMonthCount1.Properties.MaxValue = new System.Decimal(new int[] {
																							   int.MaxValue,
																							   0,
																							   0,
																							   0});
			this.spinMonthlyMonthCount1.Properties.MinValue = new System.Decimal(new int[] {
																							   1,
																							   0,
																							   0,
																							   0});
			this.spinMonthlyMonthCount1.Properties.NullText = resources.GetString("spinMonthlyMonthCount1.Properties.NullText");
			this.spinMonthlyMonthCount1.Properties.UseCtrlIncrement = false;
			this.spinMonthlyMonthCount1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinMonthlyMonthCount1.RightToLeft")));
			this.spinMonthlyMonthCount1.Size = ((System.Drawing.Size)(resources.GetObject("spinMonthlyMonthCount1.Size")));
			this.spinMonthlyMonthCount1.TabIndex = ((int)(resources.GetObject("spinMonthlyMonthCount1.TabIndex")));
			this.spinMonthlyMonthCount1.ToolTip = resources.GetString("spinMonthlyMonthCount1.ToolTip");
			this.spinMonthlyMonthCount1.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("spinMonthlyMonthCount1.ToolTipIconType")));
			this.spinMonthlyMonthCount1.ToolTipTitle = resources.GetString("spinMonthlyMonthCount1.ToolTipTitle");
			this.spinMonthlyMonthCount1.Visible = ((bool)(resources.GetObject("spinMonthlyMonthCount1.Visible")));
			this.spinMonthlyMonthCount1.EditValueChanged += new System.EventHandler(this.spinMonthlyMonthCount1_EditValueChanged);
			this.spinMonthlyMonthCount1.Validating += new System.ComponentModel.CancelEventHandler(this.spinMonthlyMonthCount1_Validating);
			this.spinMonthlyMonthCount1.Validated += new System.EventHandler(this.spinMonthlyMonthCount1_Validated);
			this.spinMonthlyMonthCount1.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.spinMonthlyMonthCount1_InvalidValue);
			// spinMonthlyMonthCount
			this.spinMonthlyMonthCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinMonthlyMonthCount.Anchor")));
			this.spinMonthlyMonthCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spinMonthlyMonthCount.BackgroundImage")));
			this.spinMonthlyMonthCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinMonthlyMonthCount.Dock")));
			this.spinMonthlyMonthCount.EditValue = ((decimal)(resources.GetObject("spinMonthlyMonthCount.EditValue")));
			this.spinMonthlyMonthCount.Enabled = ((bool)(resources.GetObject("spinMonthlyMonthCount.Enabled")));
			this.spinMonthlyMonthCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinMonthlyMonthCount.ImeMode")));
			this.spinMonthlyMonthCount.Location = ((System.Drawing.Point)(resources.GetObject("spinMonthlyMonthCount.Location")));
			this.spinMonthlyMonthCount.Name = "spinMonthlyMonthCount";
			this.spinMonthlyMonthCount.Properties.AccessibleDescription = ((string)(resources.GetObject("spinMonthlyMonthCount.Properties.AccessibleDescription")));
			this.spinMonthlyMonthCount.Properties.AccessibleName = ((string)(resources.GetObject("spinMonthlyMonthCount.Properties.AccessibleName")));
			this.spinMonthlyMonthCount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.spinMonthlyMonthCount.Properties.AutoHeight = ((bool)(resources.GetObject("spinMonthlyMonthCount.Properties.AutoHeight")));
			this.spinMonthlyMonthCount.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("spinMonthlyMonthCount.Properties.BorderStyle")));
			this.spinMonthlyMonthCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new EditorButton()});
			this.spinMonthlyMonthCount.Properties.DisplayFormat.FormatType = ((DevExpress.Utils.FormatType)(resources.GetObject("spinMonthlyMonthCount.Properties.DisplayFormat.FormatType")));
			this.spinMonthlyMonthCount.Properties.EditFormat.FormatType = ((DevExpress.Utils.FormatType)(resources.GetObject("spinMonthlyMonthCount.Properties.EditFormat.FormatType")));
			this.spinMonthlyMonthCount.Properties.IsFloatValue = false;
			this.spinMonthlyMonthCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.AutoComplete")));
			this.spinMonthlyMonthCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.BeepOnError")));
			this.spinMonthlyMonthCount.Properties.Mask.EditMask = resources.GetString("spinMonthlyMonthCount.Properties.Mask.EditMask");
			this.spinMonthlyMonthCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.IgnoreMaskBlank")));
			this.spinMonthlyMonthCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.MaskType")));
			this.spinMonthlyMonthCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.PlaceHolder")));
			this.spinMonthlyMonthCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.SaveLiteral")));
			this.spinMonthlyMonthCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.ShowPlaceHolders")));
			this.spinMonthlyMonthCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinMonthlyMonthCount.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinMonthlyMonthCount.Properties.MaxValue = new System.Decimal(new int[] {
																						 int.MaxValue,
																						 0,
																						 0,
																						 0});
			this.spinMonthlyMonthCount.Properties.MinValue = new System.Decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 0});
			this.spinMonthlyMonthCount.Properties.NullText = resources.GetString("spinMonthlyMonthCount.Properties.NullText");
			this.spinMonthlyMonthCount.Properties.UseCtrlIncrement = false;
			this.spinMonthlyMonthCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinMonthlyMonthCount.RightToLeft")));
			this.spinMonthlyMonthCount.Size = ((System.Drawing.Size)(resources.GetObject("spinMonthlyMonthCount.Size")));
			this.spinMonthlyMonthCount.TabIndex = ((int)(resources.GetObject("spinMonthlyMonthCount.TabIndex")));
			this.spinMonthlyMonthCount.ToolTip = resources.GetString("spinMonthlyMonthCount.ToolTip");
			this.spinMonthlyMonthCount.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("spinMonthlyMonthCount.ToolTipIconType")));
			this.spinMonthlyMonthCount.ToolTipTitle = resources.GetString("spinMonthlyMonthCount.ToolTipTitle");
			this.spinMonthlyMonthCount.Visible = ((bool)(resources.GetObject("spinMonthlyMonthCount.Visible")));
			this.spinMonthlyMonthCount.EditValueChanged += new System.EventHandler(this.spinMonthlyMonthCount_EditValueChanged);
			this.spinMonthlyMonthCount.Validating += new System.ComponentModel.CancelEventHandler(this.spinMonthlyMonthCount_Validating);
			this.spinMonthlyMonthCount.Validated += new System.EventHandler(this.spinMonthlyMonthCount_Validated);
			this.spinMonthlyMonthCount.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.spinMonthlyMonthCount_InvalidValue);
			// MonthlyRecurrenceControl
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
																		  this.rgrpMonthly,
																		  this.lblMonthlyOfEvery,
																		  this.lblMonthlyMonthCount,
																		  this.cbMonthlyWeekOfMonth,
																		  this.lblOfEveryWeekOfMonth,
																		  this.lblMonthlyMonthCount1,
																		  this.cbMonthlyWeekDays,
																		  this.spinMonthlyDay,
																		  this.spinMonthlyMonthCount1,
																		  this.spinMonthlyMonthCount});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MonthlyRecurrenceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			((System.ComponentModel.ISupportInitialize)(this.rgrpMonthly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMonthlyWeekOfMonth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMonthlyWeekDays.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinMonthlyDay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinMonthlyMonthCount1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinMonthlyMonthCount.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Fixes the rule type as monthly; the remaining RecurrenceInfo fields are written by the
		/// handlers below.
		/// </summary>
		protected override void InitRecurrenceInfo() {
			this.RecurrenceInfo.Type = RecurrenceType.Monthly;
		}
		#region SwitchToMonthlyEveryWeekOfMonth
		/// <summary>
		/// Does nothing while updates are suspended. Suspending around the EditValue assignment
		/// keeps rgrpMonthly_EditValueChanged from running and recomputing the rule.
		/// </summary>
		void SwitchToMonthlyEveryWeekOfMonth() {
			if (IsUpdateSuspended)
				return;
			SuspendUpdate();
			try {
				this.rgrpMonthly.EditValue = 1;
				this.RecurrenceInfo.WeekOfMonth = this.cbMonthlyWeekOfMonth.WeekOfMonth;
			}
			finally {
				ResumeUpdate();
			}
		}
		#endregion
		#region SwitchToMonthlyEveryNDay
		void SwitchToMonthlyEveryNDay() {
			if (IsUpdateSuspended)
				return;
			SuspendUpdate();
			try {
				this.rgrpMonthly.EditValue = 0;
				// WeekOfMonth.None is what marks day-number mode in RecurrenceInfo; UpdateControls
				// and CheckForWarnings both test for it.
				this.RecurrenceInfo.WeekOfMonth = WeekOfMonth.None;
			}
			finally {
				ResumeUpdate();
			}
		}
		#endregion
		#region rgrpMonthly_EditValueChanged
		void rgrpMonthly_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SuspendUpdate();
			try {
				// Entering week mode refreshes the day spin from DayNumber and derives WeekOfMonth
				// with CalcWeekOfMonth. Entering day mode seeds both week combos first, then
				// clears WeekOfMonth.
				if ((int)this.rgrpMonthly.EditValue == 1) {
					this.spinMonthlyDay.EditValue = this.RecurrenceInfo.DayNumber;
					this.RecurrenceInfo.WeekOfMonth = CalcWeekOfMonth();
				}
				else {
					this.cbMonthlyWeekOfMonth.WeekOfMonth = CalcWeekOfMonth();
					this.cbMonthlyWeekDays.DayOfWeek = this.RecurrenceInfo.WeekDays;
					this.RecurrenceInfo.WeekOfMonth = WeekOfMonth.None;
				}
			}
			finally {
				ResumeUpdate();
			}
			// Raised only after ResumeUpdate, so listeners see the rule once every field above has
			// been written.
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region spinMonthlyDay_EditValueChanged
		void spinMonthlyDay_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			// Typing in a spin selects the mode that spin belongs to. DayNumber itself is written
			// only in the Validated handler.
			SwitchToMonthlyEveryNDay();
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region spinMonthlyDay_InvalidValue
		void spinMonthlyDay_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			e.ErrorText = GetMonthDayErrorMessage(spinMonthlyDay, SchedulerStringId.Msg_InvalidDayNumber, SchedulerStringId.Msg_InvalidDayNumberValue, 31);
		}
		#endregion
		#region spinMonthlyDay_Validated
		/// <summary>
		/// Validated runs only when Validating did not cancel, so DayNumber receives a value that
		/// CheckMonthDay accepted.
		/// </summary>
		void spinMonthlyDay_Validated(object sender, System.EventArgs e) {
			this.RecurrenceInfo.DayNumber = GetIntegerValue(spinMonthlyDay);
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region spinMonthlyDay_Validating
		void spinMonthlyDay_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Cancelling keeps focus in the editor until the day passes CheckMonthDay with an
			// upper bound of 31.
			e.Cancel = !CheckMonthDay(spinMonthlyDay, 31);
		}
		#endregion
		#region spinMonthlyMonthCount_EditValueChanged
		void spinMonthlyMonthCount_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SwitchToMonthlyEveryNDay();
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region spinMonthlyMonthCount_InvalidValue
		void spinMonthlyMonthCount_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			e.ErrorText = GetPositiveValueErrorMessage(spinMonthlyMonthCount, SchedulerStringId.Msg_InvalidMonthCount, SchedulerStringId.Msg_InvalidMonthCountValue);
		}
		#endregion
		#region spinMonthlyMonthCount_Validated
		void spinMonthlyMonthCount_Validated(object sender, System.EventArgs e) {
			SuspendUpdate();
			try {
				// Copies the count to the twin spin while suspended, so the twin's
				// EditValueChanged returns early and does not flip the mode back to week-of-month.
				this.spinMonthlyMonthCount1.EditValue = this.spinMonthlyMonthCount.EditValue;
				this.RecurrenceInfo.Periodicity = GetIntegerValue(spinMonthlyMonthCount);
			}
			finally {
				ResumeUpdate();
			}
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region spinMonthlyMonthCount_Validating
		void spinMonthlyMonthCount_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			e.Cancel = !CheckPositiveValue(spinMonthlyMonthCount);
		}
		#endregion
		#region spinMonthlyMonthCount1_EditValueChanged
		void spinMonthlyMonthCount1_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SwitchToMonthlyEveryWeekOfMonth();
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region spinMonthlyMonthCount1_InvalidValue
		void spinMonthlyMonthCount1_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			e.ErrorText = GetPositiveValueErrorMessage(spinMonthlyMonthCount1, SchedulerStringId.Msg_InvalidMonthCount, SchedulerStringId.Msg_InvalidMonthCountValue);
		}
		#endregion
		#region spinMonthlyMonthCount1_Validated
		void spinMonthlyMonthCount1_Validated(object sender, System.EventArgs e) {
			SuspendUpdate();
			try {
				// Mirror of spinMonthlyMonthCount_Validated: the twin is synced under suspension
				// before Periodicity is written.
				this.spinMonthlyMonthCount.EditValue = this.spinMonthlyMonthCount1.EditValue;
				this.RecurrenceInfo.Periodicity = GetIntegerValue(spinMonthlyMonthCount1);
			}
			finally {
				ResumeUpdate();
			}
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region spinMonthlyMonthCount1_Validating
		void spinMonthlyMonthCount1_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			e.Cancel = !CheckPositiveValue(spinMonthlyMonthCount1);
		}
		#endregion
		#region cbMonthlyWeekOfMonth_EditValueChanged
		void cbMonthlyWeekOfMonth_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SwitchToMonthlyEveryWeekOfMonth();
			this.RecurrenceInfo.WeekOfMonth = this.cbMonthlyWeekOfMonth.WeekOfMonth;
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region cbMonthlyWeekDays_EditValueChanged
		void cbMonthlyWeekDays_EditValueChanged(object sender, System.EventArgs e) {
			if (IsUpdateSuspended)
				return;
			SwitchToMonthlyEveryWeekOfMonth();
			// Weekdays are written to RecurrenceInfo only here; switching modes leaves WeekDays
			// unchanged.
			this.RecurrenceInfo.WeekDays = this.cbMonthlyWeekDays.DayOfWeek;
			RaiseRecurrenceInfoChanged();
		}
		#endregion
		#region UpdateControls
		/// <summary>
		/// All editors are filled under suspension, so none of the handlers writes back into
		/// RecurrenceInfo or raises a change event. Both month-count spins receive the same
		/// Periodicity.
		/// </summary>
		public override void UpdateControls() {
			SuspendUpdate();
			try {
				this.spinMonthlyMonthCount.EditValue = this.RecurrenceInfo.Periodicity;
				this.spinMonthlyMonthCount1.EditValue = this.RecurrenceInfo.Periodicity;
				this.rgrpMonthly.EditValue = (this.RecurrenceInfo.WeekOfMonth == WeekOfMonth.None) ? 0 : 1;
				this.cbMonthlyWeekDays.DayOfWeek = this.RecurrenceInfo.WeekDays;
				// The inactive mode's editor also gets a value that agrees with the rule: in day
				// mode the week combo shows CalcWeekOfMonth(), and in week mode the day spin shows
				// the start date's day. For example, a start on the 15th shows 15.
				if (this.RecurrenceInfo.WeekOfMonth == WeekOfMonth.None) {
					this.cbMonthlyWeekOfMonth.WeekOfMonth = CalcWeekOfMonth();
					this.spinMonthlyDay.EditValue = this.RecurrenceInfo.DayNumber;
				}
				else {
					this.cbMonthlyWeekOfMonth.WeekOfMonth = this.RecurrenceInfo.WeekOfMonth;
					this.spinMonthlyDay.EditValue = this.RecurrenceInfo.Start.Day;
				}
			}
			finally {
				ResumeUpdate();
			}
		}
		#endregion
		#region ValidateValues
		public override void ValidateValues(ValidationArgs args) {
			// Stops at the first failing check, and args.Control names the editor at fault. In
			// week mode the day spin is not checked at all.
			if ((int)this.rgrpMonthly.EditValue == 0) {
				ValidateMonthCount(args, spinMonthlyMonthCount);
				if (!args.Valid) return;
				if (!CheckMonthDay(spinMonthlyDay, 31)) {
					args.Valid = false;
					args.ErrorMessage = GetMonthDayErrorMessage(spinMonthlyDay, SchedulerStringId.Msg_InvalidDayNumber, SchedulerStringId.Msg_InvalidDayNumberValue, 31);
					args.Control = spinMonthlyDay;
					return;
				}
			}
			else {
				ValidateMonthCount(args, spinMonthlyMonthCount1);
				if (!args.Valid) return;
			}
		}
		/// <summary>
		/// Leaves args untouched when the value is positive, so an earlier result held by the
		/// caller stands.
		/// </summary>
		void ValidateMonthCount(ValidationArgs args, DevExpress.XtraEditors.TextEdit edit) {
			if (!CheckPositiveValue(edit)) {
				args.Valid = false;
				args.ErrorMessage = GetPositiveValueErrorMessage(edit, SchedulerStringId.Msg_InvalidMonthCount, SchedulerStringId.Msg_InvalidMonthCountValue);
				args.Control = edit;
			}
		}
		#endregion
		#region CheckForWarnings
		public override void CheckForWarnings(ValidationArgs args) {
			// The large-day warning is checked only in day-number mode, because week-of-month
			// rules do not use the day spin.
			if (this.RecurrenceInfo.WeekOfMonth == WeekOfMonth.None)
				ValidateLargeDayNumber(args, spinMonthlyDay);
		}
		#endregion
	}
	#endregion
}
