/*
 * A Windows Forms control for editing a time ruler's caption, time zone and daylight-saving flag,
 * which also shows the current time in the chosen zone. Assigning TimeRuler or loading the control
 * copies the ruler's values into the editors. After that, changing the zone, toggling the checkbox
 * or a minute timer tick recomputes the displayed time. The edited values are read back through
 * Caption, TimeZoneId and AdjustForDaylightSavingTime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.UI {
	#region TimeZonePropertiesControl
	[ToolboxItem(false)]
	public class TimeZonePropertiesControl : XtraUserControl {
		protected System.Windows.Forms.Label lblTimeZoneLabel;
		protected System.Windows.Forms.Label lblTimeZone;
		protected TimeZoneEdit cbTimeZones;
		protected TextEdit tbLabel;
		protected CheckEdit chkAdjustForDaylightChanges;
		protected System.Windows.Forms.Label lblCurrentTime;
		protected TextEdit tbCurrentTime;
		TimeRuler timeRuler;
        protected System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;
        #region Ctor
        public TimeZonePropertiesControl() {
			InitializeComponent();
		}
		#endregion
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeRuler TimeRuler { get { return timeRuler; } set { timeRuler = value; Initialize(); } }
		[Browsable(false)]
		public string Caption { get { return tbLabel.Text; } }
		[Browsable(false)]
		public TimeZoneId TimeZoneId { get { return cbTimeZones.TimeZoneId; } }
		[Browsable(false)]
		public bool AdjustForDaylightSavingTime { get { return chkAdjustForDaylightChanges.Checked; } }
		#endregion
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region InitializeComponent
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimeZonePropertiesControl));
			this.lblTimeZoneLabel = new System.Windows.Forms.Label();
			this.tbLabel = new DevExpress.XtraEditors.TextEdit();
			this.lblTimeZone = new System.Windows.Forms.Label();
			this.cbTimeZones = new DevExpress.XtraScheduler.UI.TimeZoneEdit();
			this.chkAdjustForDaylightChanges = new DevExpress.XtraEditors.CheckEdit();
			this.lblCurrentTime = new System.Windows.Forms.Label();
			this.tbCurrentTime = new DevExpress.XtraEditors.TextEdit();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tbLabel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTimeZones.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAdjustForDaylightChanges.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCurrentTime.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTimeZoneLabel
			// 
			this.lblTimeZoneLabel.AccessibleDescription = ((string)(resources.GetObject("lblTimeZoneLabel.AccessibleDescription")));
			this.lblTimeZoneLabel.AccessibleName = ((string)(resources.GetObject("lblTimeZoneLabel.AccessibleName")));
			this.lblTimeZoneLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTimeZoneLabel.Anchor")));
			this.lblTimeZoneLabel.AutoSize = ((bool)(resources.GetObject("lblTimeZoneLabel.AutoSize")));
			this.lblTimeZoneLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTimeZoneLabel.Dock")));
			this.lblTimeZoneLabel.Enabled = ((bool)(resources.GetObject("lblTimeZoneLabel.Enabled")));
			this.lblTimeZoneLabel.Font = ((System.Drawing.Font)(resources.GetObject("lblTimeZoneLabel.Font")));
			this.lblTimeZoneLabel.Image = ((System.Drawing.Image)(resources.GetObject("lblTimeZoneLabel.Image")));
			this.lblTimeZoneLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeZoneLabel.ImageAlign")));
			this.lblTimeZoneLabel.ImageIndex = ((int)(resources.GetObject("lblTimeZoneLabel.ImageIndex")));
			this.lblTimeZoneLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTimeZoneLabel.ImeMode")));
			this.lblTimeZoneLabel.Location = ((System.Drawing.Point)(resources.GetObject("lblTimeZoneLabel.Location")));
			this.lblTimeZoneLabel.Name = "lblTimeZoneLabel";
			this.lblTimeZoneLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTimeZoneLabel.RightToLeft")));
			this.lblTimeZoneLabel.Size = ((System.Drawing.Size)(resources.GetObject("lblTimeZoneLabel.Size")));
			this.lblTimeZoneLabel.TabIndex = ((int)(resources.GetObject("lblTimeZoneLabel.TabIndex")));
			this.lblTimeZoneLabel.Text = resources.GetString("lblTimeZoneLabel.Text");
			this.lblTimeZoneLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeZoneLabel.TextAlign")));
			this.lblTimeZoneLabel.Visible = ((bool)(resources.GetObject("lblTimeZoneLabel.Visible")));
			// 
			// tbLabel
			// 
			this.tbLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbLabel.Anchor")));
			this.tbLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbLabel.BackgroundImage")));
			this.tbLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbLabel.Dock")));
			this.tbLabel.EditValue = resources.GetString("tbLabel.EditValue");
			this.tbLabel.Enabled = ((bool)(resources.GetObject("tbLabel.Enabled")));
			this.tbLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbLabel.ImeMode")));
			this.tbLabel.Location = ((System.Drawing.Point)(resources.GetObject("tbLabel.Location")));
			this.tbLabel.Name = "tbLabel";
			this.tbLabel.Properties.AccessibleDescription = ((string)(resources.GetObject("tbLabel.Properties.AccessibleDescription")));
			this.tbLabel.Properties.AccessibleName = ((string)(resources.GetObject("tbLabel.Properties.AccessibleName")));
			this.tbLabel.Properties.AutoHeight = ((bool)(resources.GetObject("tbLabel.Properties.AutoHeight")));
			this.tbLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.tbLabel.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbLabel.Properties.Mask.AutoComplete")));
			this.tbLabel.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbLabel.Properties.Mask.BeepOnError")));
			this.tbLabel.Properties.Mask.EditMask = resources.GetString("tbLabel.Properties.Mask.EditMask");
			this.tbLabel.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbLabel.Properties.Mask.IgnoreMaskBlank")));
			this.tbLabel.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbLabel.Properties.Mask.MaskType")));
			this.tbLabel.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbLabel.Properties.Mask.PlaceHolder")));
			this.tbLabel.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbLabel.Properties.Mask.SaveLiteral")));
			this.tbLabel.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbLabel.Properties.Mask.ShowPlaceHolders")));
			this.tbLabel.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbLabel.Properties.Mask.UseMaskAsDisplayFormat")));
			this.tbLabel.Properties.NullText = resources.GetString("tbLabel.Properties.NullText");
			this.tbLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbLabel.RightToLeft")));
			this.tbLabel.Size = ((System.Drawing.Size)(resources.GetObject("tbLabel.Size")));
			this.tbLabel.TabIndex = ((int)(resources.GetObject("tbLabel.TabIndex")));
			this.tbLabel.ToolTip = resources.GetString("tbLabel.ToolTip");
			this.tbLabel.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tbLabel.ToolTipIconType")));
			this.tbLabel.ToolTipTitle = resources.GetString("tbLabel.ToolTipTitle");
			this.tbLabel.Visible = ((bool)(resources.GetObject("tbLabel.Visible")));
			// 
			// lblTimeZone
			// 
			this.lblTimeZone.AccessibleDescription = ((string)(resources.GetObject("lblTimeZone.AccessibleDescription")));
			this.lblTimeZone.AccessibleName = ((string)(resources.GetObject("lblTimeZone.AccessibleName")));
			this.lblTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTimeZone.Anchor")));
			this.lblTimeZone.AutoSize = ((bool)(resources.GetObject("lblTimeZone.AutoSize")));
			this.lblTimeZone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTimeZone.Dock")));
			this.lblTimeZone.Enabled = ((bool)(resources.GetObject("lblTimeZone.Enabled")));
			this.lblTimeZone.Font = ((System.Drawing.Font)(resources.GetObject("lblTimeZone.Font")));
			this.lblTimeZone.Image = ((System.Drawing.Image)(resources.GetObject("lblTimeZone.Image")));
			this.lblTimeZone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeZone.ImageAlign")));
			this.lblTimeZone.ImageIndex = ((int)(resources.GetObject("lblTimeZone.ImageIndex")));
			this.lblTimeZone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTimeZone.ImeMode")));
			this.lblTimeZone.Location = ((System.Drawing.Point)(resources.GetObject("lblTimeZone.Location")));
			this.lblTimeZone.Name = "lblTimeZone";
			this.lblTimeZone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTimeZone.RightToLeft")));
			this.lblTimeZone.Size = ((System.Drawing.Size)(resources.GetObject("lblTimeZone.Size")));
			this.lblTimeZone.TabIndex = ((int)(resources.GetObject("lblTimeZone.TabIndex")));
			this.lblTimeZone.Text = resources.GetString("lblTimeZone.Text");
			this.lblTimeZone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeZone.TextAlign")));
			this.lblTimeZone.Visible = ((bool)(resources.GetObject("lblTimeZone.Visible")));
			// 
			// cbTimeZones
			// 
			this.cbTimeZones.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbTimeZones.Anchor")));
			this.cbTimeZones.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbTimeZones.BackgroundImage")));
			this.cbTimeZones.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbTimeZones.Dock")));
			this.cbTimeZones.EditValue = resources.GetString("cbTimeZones.EditValue");
			this.cbTimeZones.Enabled = ((bool)(resources.GetObject("cbTimeZones.Enabled")));
			this.cbTimeZones.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbTimeZones.ImeMode")));
			this.cbTimeZones.Location = ((System.Drawing.Point)(resources.GetObject("cbTimeZones.Location")));
			this.cbTimeZones.Name = "cbTimeZones";
			this.cbTimeZones.Properties.AccessibleDescription = ((string)(resources.GetObject("cbTimeZones.Properties.AccessibleDescription")));
			this.cbTimeZones.Properties.AccessibleName = ((string)(resources.GetObject("cbTimeZones.Properties.AccessibleName")));
			this.cbTimeZones.Properties.AutoHeight = ((bool)(resources.GetObject("cbTimeZones.Properties.AutoHeight")));
			this.cbTimeZones.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.cbTimeZones.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			                                                                                                 	new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			                                                                                                 });
			this.cbTimeZones.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbTimeZones.Properties.Mask.AutoComplete")));
			this.cbTimeZones.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbTimeZones.Properties.Mask.BeepOnError")));
			this.cbTimeZones.Properties.Mask.EditMask = resources.GetString("cbTimeZones.Properties.Mask.EditMask");
			this.cbTimeZones.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbTimeZones.Properties.Mask.IgnoreMaskBlank")));
			this.cbTimeZones.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbTimeZones.Properties.Mask.MaskType")));
			this.cbTimeZones.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbTimeZones.Properties.Mask.PlaceHolder")));
			this.cbTimeZones.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbTimeZones.Properties.Mask.SaveLiteral")));
			this.cbTimeZones.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbTimeZones.Properties.Mask.ShowPlaceHolders")));
			this.cbTimeZones.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbTimeZones.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbTimeZones.Properties.NullText = resources.GetString("cbTimeZones.Properties.NullText");
			this.cbTimeZones.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbTimeZones.RightToLeft")));
			this.cbTimeZones.Size = ((System.Drawing.Size)(resources.GetObject("cbTimeZones.Size")));
			this.cbTimeZones.TabIndex = ((int)(resources.GetObject("cbTimeZones.TabIndex")));
			this.cbTimeZones.ToolTip = resources.GetString("cbTimeZones.ToolTip");
			this.cbTimeZones.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbTimeZones.ToolTipIconType")));
			this.cbTimeZones.ToolTipTitle = resources.GetString("cbTimeZones.ToolTipTitle");
			this.cbTimeZones.Visible = ((bool)(resources.GetObject("cbTimeZones.Visible")));
			this.cbTimeZones.SelectedIndexChanged += new System.EventHandler(this.cbTimeZones_SelectedIndexChanged);
			// 
			// chkAdjustForDaylightChanges
			// 
			this.chkAdjustForDaylightChanges.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAdjustForDaylightChanges.Anchor")));
			this.chkAdjustForDaylightChanges.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAdjustForDaylightChanges.BackgroundImage")));
			this.chkAdjustForDaylightChanges.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAdjustForDaylightChanges.Dock")));
			this.chkAdjustForDaylightChanges.EditValue = ((object)(resources.GetObject("chkAdjustForDaylightChanges.EditValue")));
			this.chkAdjustForDaylightChanges.Enabled = ((bool)(resources.GetObject("chkAdjustForDaylightChanges.Enabled")));
			this.chkAdjustForDaylightChanges.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAdjustForDaylightChanges.ImeMode")));
			this.chkAdjustForDaylightChanges.Location = ((System.Drawing.Point)(resources.GetObject("chkAdjustForDaylightChanges.Location")));
			this.chkAdjustForDaylightChanges.Name = "chkAdjustForDaylightChanges";
			this.chkAdjustForDaylightChanges.Properties.AccessibleDescription = ((string)(resources.GetObject("chkAdjustForDaylightChanges.Properties.AccessibleDescription")));
			this.chkAdjustForDaylightChanges.Properties.AccessibleName = ((string)(resources.GetObject("chkAdjustForDaylightChanges.Properties.AccessibleName")));
			this.chkAdjustForDaylightChanges.Properties.AutoHeight = ((bool)(resources.GetObject("chkAdjustForDaylightChanges.Properties.AutoHeight")));
			this.chkAdjustForDaylightChanges.Properties.Caption = resources.GetString("chkAdjustForDaylightChanges.Properties.Caption");
			this.chkAdjustForDaylightChanges.Properties.NullText = resources.GetString("chkAdjustForDaylightChanges.Properties.NullText");
			this.chkAdjustForDaylightChanges.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAdjustForDaylightChanges.RightToLeft")));
			this.chkAdjustForDaylightChanges.Size = ((System.Drawing.Size)(resources.GetObject("chkAdjustForDaylightChanges.Size")));
			this.chkAdjustForDaylightChanges.TabIndex = ((int)(resources.GetObject("chkAdjustForDaylightChanges.TabIndex")));
			this.chkAdjustForDaylightChanges.ToolTip = resources.GetString("chkAdjustForDaylightChanges.ToolTip");
			this.chkAdjustForDaylightChanges.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkAdjustForDaylightChanges.ToolTipIconType")));
			this.chkAdjustForDaylightChanges.ToolTipTitle = resources.GetString("chkAdjustForDaylightChanges.ToolTipTitle");
			this.chkAdjustForDaylightChanges.Visible = ((bool)(resources.GetObject("chkAdjustForDaylightChanges.Visible")));
			this.chkAdjustForDaylightChanges.CheckedChanged += new System.EventHandler(this.chkAdjustForDaylightChanges_CheckedChanged);
			// 
			// lblCurrentTime
			// 
			this.lblCurrentTime.AccessibleDescription = ((string)(resources.GetObject("lblCurrentTime.AccessibleDescription")));
			this.lblCurrentTime.AccessibleName = ((string)(resources.GetObject("lblCurrentTime.AccessibleName")));
			this.lblCurrentTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCurrentTime.Anchor")));
			this.lblCurrentTime.AutoSize = ((bool)(resources.GetObject("lblCurrentTime.AutoSize")));
			this.lblCurrentTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCurrentTime.Dock")));
			this.lblCurrentTime.Enabled = ((bool)(resources.GetObject("lblCurrentTime.Enabled")));
			this.lblCurrentTime.Font = ((System.Drawing.Font)(resources.GetObject("lblCurrentTime.Font")));
			this.lblCurrentTime.Image = ((System.Drawing.Image)(resources.GetObject("lblCurrentTime.Image")));
			this.lblCurrentTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurrentTime.ImageAlign")));
			this.lblCurrentTime.ImageIndex = ((int)(resources.GetObject("lblCurrentTime.ImageIndex")));
			this.lblCurrentTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCurrentTime.ImeMode")));
			this.lblCurrentTime.Location = ((System.Drawing.Point)(resources.GetObject("lblCurrentTime.Location")));
			this.lblCurrentTime.Name = "lblCurrentTime";
			this.lblCurrentTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCurrentTime.RightToLeft")));
			this.lblCurrentTime.Size = ((System.Drawing.Size)(resources.GetObject("lblCurrentTime.Size")));
			this.lblCurrentTime.TabIndex = ((int)(resources.GetObject("lblCurrentTime.TabIndex")));
			this.lblCurrentTime.Text = resources.GetString("lblCurrentTime.Text");
			this.lblCurrentTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurrentTime.TextAlign")));
			this.lblCurrentTime.Visible = ((bool)(resources.GetObject("lblCurrentTime.Visible")));
			// 
			// tbCurrentTime
			// 
			this.tbCurrentTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbCurrentTime.Anchor")));
			this.tbCurrentTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbCurrentTime.BackgroundImage")));
			this.tbCurrentTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbCurrentTime.Dock")));
			this.tbCurrentTime.EditValue = resources.GetString("tbCurrentTime.EditValue");
			this.tbCurrentTime.Enabled = ((bool)(resources.GetObject("tbCurrentTime.Enabled")));
			this.tbCurrentTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbCurrentTime.ImeMode")));
			this.tbCurrentTime.Location = ((System.Drawing.Point)(resources.GetObject("tbCurrentTime.Location")));
			this.tbCurrentTime.Name = "tbCurrentTime";
			this.tbCurrentTime.Properties.AccessibleDescription = ((string)(resources.GetObject("tbCurrentTime.Properties.AccessibleDescription")));
			this.tbCurrentTime.Properties.AccessibleName = ((string)(resources.GetObject("tbCurrentTime.Properties.AccessibleName")));
			this.tbCurrentTime.Properties.AutoHeight = ((bool)(resources.GetObject("tbCurrentTime.Properties.AutoHeight")));
			this.tbCurrentTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.tbCurrentTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbCurrentTime.Properties.Mask.AutoComplete")));
			this.tbCurrentTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbCurrentTime.Properties.Mask.BeepOnError")));
			this.tbCurrentTime.Properties.Mask.EditMask = resources.GetString("tbCurrentTime.Properties.Mask.EditMask");
			this.tbCurrentTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbCurrentTime.Properties.Mask.IgnoreMaskBlank")));
			this.tbCurrentTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbCurrentTime.Properties.Mask.MaskType")));
			this.tbCurrentTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbCurrentTime.Properties.Mask.PlaceHolder")));
			this.tbCurrentTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbCurrentTime.Properties.Mask.SaveLiteral")));
			this.tbCurrentTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbCurrentTime.Properties.Mask.ShowPlaceHolders")));
			this.tbCurrentTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbCurrentTime.Properties.Mask.UseMaskAsDisplayFormat")));
			this.tbCurrentTime.Properties.NullText = resources.GetString("tbCurrentTime.Properties.NullText");
			this.tbCurrentTime.Properties.ReadOnly = true;
			this.tbCurrentTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbCurrentTime.RightToLeft")));
			this.tbCurrentTime.Size = ((System.Drawing.Size)(resources.GetObject("tbCurrentTime.Size")));
			this.tbCurrentTime.TabIndex = ((int)(resources.GetObject("tbCurrentTime.TabIndex")));
			this.tbCurrentTime.ToolTip = resources.GetString("tbCurrentTime.ToolTip");
			this.tbCurrentTime.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tbCurrentTime.ToolTipIconType")));
			this.tbCurrentTime.ToolTipTitle = resources.GetString("tbCurrentTime.ToolTipTitle");
			this.tbCurrentTime.Visible = ((bool)(resources.GetObject("tbCurrentTime.Visible")));
			// 
			// timer
			// 
			this.timer.Interval = 60000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// TimeZonePropertiesControl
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
			                                                          	this.chkAdjustForDaylightChanges,
			                                                          	this.cbTimeZones,
			                                                          	this.tbLabel,
			                                                          	this.lblTimeZoneLabel,
			                                                          	this.lblTimeZone,
			                                                          	this.lblCurrentTime,
			                                                          	this.tbCurrentTime});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TimeZonePropertiesControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.TimeZonePropertiesControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.tbLabel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTimeZones.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAdjustForDaylightChanges.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCurrentTime.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void cbTimeZones_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateControls();
		}
		protected virtual void UpdateControls() {
			if (TimeRuler == null)
				return;
			SchedulerTimeZone tz = GetSelectedTimeZone();
			if (tz == null)
				return;
			this.chkAdjustForDaylightChanges.Enabled = tz.CanAdjustDaylightSettings;
			// The checkbox is only ever cleared here, never set, so picking a zone that can't
			// adjust clears it, and moving back to one that can leaves it off.
			this.chkAdjustForDaylightChanges.Checked = this.chkAdjustForDaylightChanges.Checked && tz.CanAdjustDaylightSettings;
			UpdateCurrentTime();
		}
		protected SchedulerTimeZone GetSelectedTimeZone() {
			TimeZoneId id = cbTimeZones.TimeZoneId;
			// An id that can't be resolved falls back to the ruler's own zone, so callers must
			// have checked TimeRuler for null first.
			SchedulerTimeZone result = SchedulerTimeZoneHelper.FindTimeZoneById(id);
			if (result == null)
				result = this.TimeRuler.TimeZone;
			return result;
		}
		private void TimeZonePropertiesControl_Load(object sender, EventArgs e) {
			Initialize();
            // The timer starts only on Load; its 60000 ms interval refreshes the shown time once a
            // minute.
            this.timer.Enabled = true;
		}
		protected virtual void Initialize() {
			if (TimeRuler == null)
				return;
			this.tbLabel.Text = timeRuler.Caption;
			// Assumes the ruler's TimeZone is non-null.
			this.cbTimeZones.TimeZoneId = timeRuler.TimeZone.Id;
			this.chkAdjustForDaylightChanges.Checked = timeRuler.AdjustForDaylightSavingTime;
			UpdateControls();
		}
		private void chkAdjustForDaylightChanges_CheckedChanged(object sender, EventArgs e) {
			UpdateCurrentTime();
		}
		protected void UpdateCurrentTime() {
			if (TimeRuler == null)
				return;
			SchedulerTimeZone currentTimeZone = GetSelectedTimeZone();
			if (currentTimeZone == null)
				return;
			DateTime now = DateTime.Now;
			// With the box unchecked, null is passed in place of this year's daylight changes for
			// the selected zone.
			DaylightTime daylight = chkAdjustForDaylightChanges.Checked ? currentTimeZone.GetDaylightChanges(now.Year) : null;
			DaylightTime localDaylight = SchedulerTimeZoneHelper.CurrentTimeZone.GetDaylightChanges(now.Year);
			// Local time is turned into UTC with the machine's own offset, and then the selected
			// zone's offset is added. For example, 12:00 at UTC+2 becomes 10:00 UTC, which shows
			// as 05:00 for UTC-5.
			DateTime utcTime = now - SchedulerTimeZoneHelper.CurrentTimeZone.GetUtcOffset(now, localDaylight);
			DateTime currentTime = utcTime + currentTimeZone.GetUtcOffset(now, daylight);
			this.tbCurrentTime.Text = String.Format("{0} {1}", currentTime.ToShortDateString(), currentTime.ToShortTimeString());
		}
        private void timer_Tick(object sender, EventArgs e)
        {
            UpdateCurrentTime();
        }
	}
	#endregion
}
