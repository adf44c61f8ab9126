/*
 * A WinForms editor that keeps three linked inputs consistent: a start time, an end time and a
 * duration, all within one day. When any editor passes validation, its handler recomputes the
 * other two and raises IntervalChanged. The Interval property reads and writes the same state in
 * code. An end that reaches DaySpan is shown as 00:00 in the end editor, and each handler reads
 * 00:00 back as DaySpan.
 */
namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Design;
	using System.Data;
	using System.Text;
	using System.ComponentModel.Design;
	using DevExpress.XtraScheduler.UI;
	using DevExpress.XtraScheduler.Native;

	using DevExpress.XtraScheduler.Localization;
	using DevExpress.XtraEditors.Controls;


	#endregion
	[ToolboxItem(false)]
	public class TimeOfDayIntervalEditControl : DevExpress.XtraEditors.XtraUserControl {
		#region Fields

		private System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.Label lblPrintTo;
		private System.Windows.Forms.Label lblPrintFrom;
		private DevExpress.XtraScheduler.UI.DurationEdit cbDuration;
		private DevExpress.XtraEditors.TimeEdit edtPrintToTime;
		private DevExpress.XtraEditors.TimeEdit edtPrintFromTime;
		/// <summary>
		/// Backing delegate for IntervalChanged; it is only invoked through
		/// RaiseIntervalChangedEvent.
		/// </summary>
		EventHandler onIntervalChanged;
		System.ComponentModel.IContainer components = null;

		#endregion

		public TimeOfDayIntervalEditControl() {
			// This must run first because it creates the editors that the following lines
			// configure.
			InitializeComponent();
			this.cbDuration.LoadDefaults(DateTimeHelper.DaySpan);
			this.cbDuration.SelectedIndex = 0;
			// Starts with the whole day, so the end editor shows 00:00.
			this.Interval = new TimeOfDayInterval(TimeSpan.Zero, DateTimeHelper.DaySpan);
		}

		#region Properties
		public TimeOfDayInterval Interval {
			get {
				TimeSpan duration = cbDuration.Duration;
				// An invalid duration falls back to the rest of the day after the start, so the
				// getter always returns an interval that ends by DaySpan.
				if (duration == TimeSpan.MinValue || duration.Ticks < 0 || duration > DateTimeHelper.DaySpan)
					duration = DateTimeHelper.DaySpan - this.edtPrintFromTime.Time.TimeOfDay;
				return new TimeOfDayInterval(this.edtPrintFromTime.Time.TimeOfDay, this.edtPrintFromTime.Time.TimeOfDay + duration);
			}
			set {
				edtPrintFromTime.Time = DateTimeHelper.ToDateTime(value.Start);
				TimeSpan endTime = value.Start + value.Duration;
				// The end is clamped to DaySpan. For example, a start 2h before DaySpan with a 5h
				// duration gives a stored duration of 2h.
				if (endTime > DateTimeHelper.DaySpan)
					endTime = DateTimeHelper.DaySpan;
				cbDuration.Duration = endTime - value.Start;
				// An end equal to DaySpan is written as 00:00.
				edtPrintToTime.Time = DateTimeHelper.ToDateTime(endTime < DateTimeHelper.DaySpan ? endTime : TimeSpan.Zero);
			}
		}
		#endregion
		#region Events
		public event EventHandler IntervalChanged {
			add { onIntervalChanged += value; }
			remove { onIntervalChanged -= value; }
		}
		private void RaiseIntervalChangedEvent() {
			if (onIntervalChanged != null)
				onIntervalChanged(this, new EventArgs());
		}
		#endregion
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimeOfDayIntervalEditControl));
			this.lblDuration = new System.Windows.Forms.Label();
			this.edtPrintToTime = new DevExpress.XtraEditors.TimeEdit();
			this.edtPrintFromTime = new DevExpress.XtraEditors.TimeEdit();
			this.lblPrintTo = new System.Windows.Forms.Label();
			this.lblPrintFrom = new System.Windows.Forms.Label();
			this.cbDuration = new DevExpress.XtraScheduler.UI.DurationEdit();
			((System.ComponentModel.ISupportInitialize)(this.edtPrintToTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtPrintFromTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDuration.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDuration
			// 
			this.lblDuration.AccessibleDescription = ((string)(resources.GetObject("lblDuration.AccessibleDescription")));
			this.lblDuration.AccessibleName = ((string)(resources.GetObject("lblDuration.AccessibleName")));
			this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDuration.Anchor")));
			this.lblDuration.AutoSize = ((bool)(resources.GetObject("lblDuration.AutoSize")));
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
			// edtPrintToTime
			// 
			this.edtPrintToTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtPrintToTime.Anchor")));
			this.edtPrintToTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtPrintToTime.BackgroundImage")));
			this.edtPrintToTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtPrintToTime.Dock")));
			this.edtPrintToTime.EditValue = ((System.DateTime)(resources.GetObject("edtPrintToTime.EditValue")));
			this.edtPrintToTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtPrintToTime.ImeMode")));
			this.edtPrintToTime.Location = ((System.Drawing.Point)(resources.GetObject("edtPrintToTime.Location")));
			this.edtPrintToTime.Name = "edtPrintToTime";
			this.edtPrintToTime.Properties.AccessibleDescription = ((string)(resources.GetObject("edtPrintToTime.Properties.AccessibleDescription")));
			this.edtPrintToTime.Properties.AccessibleName = ((string)(resources.GetObject("edtPrintToTime.Properties.AccessibleName")));
			this.edtPrintToTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edtPrintToTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtPrintToTime.Properties.Mask.AutoComplete")));
			this.edtPrintToTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtPrintToTime.Properties.Mask.BeepOnError")));
			this.edtPrintToTime.Properties.Mask.EditMask = resources.GetString("edtPrintToTime.Properties.Mask.EditMask");
			this.edtPrintToTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtPrintToTime.Properties.Mask.IgnoreMaskBlank")));
			this.edtPrintToTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPrintToTime.Properties.Mask.MaskType")));
			this.edtPrintToTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtPrintToTime.Properties.Mask.PlaceHolder")));
			this.edtPrintToTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtPrintToTime.Properties.Mask.SaveLiteral")));
			this.edtPrintToTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtPrintToTime.Properties.Mask.ShowPlaceHolders")));
			this.edtPrintToTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtPrintToTime.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtPrintToTime.Properties.NullText = resources.GetString("edtPrintToTime.Properties.NullText");
			this.edtPrintToTime.Properties.UseCtrlIncrement = false;
			this.edtPrintToTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtPrintToTime.RightToLeft")));
			this.edtPrintToTime.Size = ((System.Drawing.Size)(resources.GetObject("edtPrintToTime.Size")));
			this.edtPrintToTime.TabIndex = ((int)(resources.GetObject("edtPrintToTime.TabIndex")));
			this.edtPrintToTime.ToolTip = resources.GetString("edtPrintToTime.ToolTip");
			this.edtPrintToTime.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtPrintToTime.ToolTipIconType")));
			this.edtPrintToTime.Visible = ((bool)(resources.GetObject("edtPrintToTime.Visible")));
			this.edtPrintToTime.Validating += new System.ComponentModel.CancelEventHandler(this.edtPrintToTime_Validating);
			this.edtPrintToTime.Validated += new System.EventHandler(this.edtPrintToTime_Validated);
			this.edtPrintToTime.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtPrintToTime_InvalidValue);
			// 
			// edtPrintFromTime
			// 
			this.edtPrintFromTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtPrintFromTime.Anchor")));
			this.edtPrintFromTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtPrintFromTime.BackgroundImage")));
			this.edtPrintFromTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtPrintFromTime.Dock")));
			this.edtPrintFromTime.EditValue = ((System.DateTime)(resources.GetObject("edtPrintFromTime.EditValue")));
			this.edtPrintFromTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtPrintFromTime.ImeMode")));
			this.edtPrintFromTime.Location = ((System.Drawing.Point)(resources.GetObject("edtPrintFromTime.Location")));
			this.edtPrintFromTime.Name = "edtPrintFromTime";
			this.edtPrintFromTime.Properties.AccessibleDescription = ((string)(resources.GetObject("edtPrintFromTime.Properties.AccessibleDescription")));
			this.edtPrintFromTime.Properties.AccessibleName = ((string)(resources.GetObject("edtPrintFromTime.Properties.AccessibleName")));
			this.edtPrintFromTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edtPrintFromTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtPrintFromTime.Properties.Mask.AutoComplete")));
			this.edtPrintFromTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtPrintFromTime.Properties.Mask.BeepOnError")));
			this.edtPrintFromTime.Properties.Mask.EditMask = resources.GetString("edtPrintFromTime.Properties.Mask.EditMask");
			this.edtPrintFromTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtPrintFromTime.Properties.Mask.IgnoreMaskBlank")));
			this.edtPrintFromTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPrintFromTime.Properties.Mask.MaskType")));
			this.edtPrintFromTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtPrintFromTime.Properties.Mask.PlaceHolder")));
			this.edtPrintFromTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtPrintFromTime.Properties.Mask.SaveLiteral")));
			this.edtPrintFromTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtPrintFromTime.Properties.Mask.ShowPlaceHolders")));
			this.edtPrintFromTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtPrintFromTime.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtPrintFromTime.Properties.NullText = resources.GetString("edtPrintFromTime.Properties.NullText");
			this.edtPrintFromTime.Properties.UseCtrlIncrement = false;
			this.edtPrintFromTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtPrintFromTime.RightToLeft")));
			this.edtPrintFromTime.Size = ((System.Drawing.Size)(resources.GetObject("edtPrintFromTime.Size")));
			this.edtPrintFromTime.TabIndex = ((int)(resources.GetObject("edtPrintFromTime.TabIndex")));
			this.edtPrintFromTime.ToolTip = resources.GetString("edtPrintFromTime.ToolTip");
			this.edtPrintFromTime.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtPrintFromTime.ToolTipIconType")));
			this.edtPrintFromTime.Visible = ((bool)(resources.GetObject("edtPrintFromTime.Visible")));
			this.edtPrintFromTime.Validated += new System.EventHandler(this.edtPrintFromTime_Validated);
			// 
			// lblPrintTo
			// 
			this.lblPrintTo.AccessibleDescription = ((string)(resources.GetObject("lblPrintTo.AccessibleDescription")));
			this.lblPrintTo.AccessibleName = ((string)(resources.GetObject("lblPrintTo.AccessibleName")));
			this.lblPrintTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPrintTo.Anchor")));
			this.lblPrintTo.AutoSize = ((bool)(resources.GetObject("lblPrintTo.AutoSize")));
			this.lblPrintTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPrintTo.Dock")));
			this.lblPrintTo.Enabled = ((bool)(resources.GetObject("lblPrintTo.Enabled")));
			this.lblPrintTo.Font = ((System.Drawing.Font)(resources.GetObject("lblPrintTo.Font")));
			this.lblPrintTo.Image = ((System.Drawing.Image)(resources.GetObject("lblPrintTo.Image")));
			this.lblPrintTo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrintTo.ImageAlign")));
			this.lblPrintTo.ImageIndex = ((int)(resources.GetObject("lblPrintTo.ImageIndex")));
			this.lblPrintTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPrintTo.ImeMode")));
			this.lblPrintTo.Location = ((System.Drawing.Point)(resources.GetObject("lblPrintTo.Location")));
			this.lblPrintTo.Name = "lblPrintTo";
			this.lblPrintTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPrintTo.RightToLeft")));
			this.lblPrintTo.Size = ((System.Drawing.Size)(resources.GetObject("lblPrintTo.Size")));
			this.lblPrintTo.TabIndex = ((int)(resources.GetObject("lblPrintTo.TabIndex")));
			this.lblPrintTo.Text = resources.GetString("lblPrintTo.Text");
			this.lblPrintTo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrintTo.TextAlign")));
			this.lblPrintTo.Visible = ((bool)(resources.GetObject("lblPrintTo.Visible")));
			// 
			// lblPrintFrom
			// 
			this.lblPrintFrom.AccessibleDescription = ((string)(resources.GetObject("lblPrintFrom.AccessibleDescription")));
			this.lblPrintFrom.AccessibleName = ((string)(resources.GetObject("lblPrintFrom.AccessibleName")));
			this.lblPrintFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPrintFrom.Anchor")));
			this.lblPrintFrom.AutoSize = ((bool)(resources.GetObject("lblPrintFrom.AutoSize")));
			this.lblPrintFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPrintFrom.Dock")));
			this.lblPrintFrom.Enabled = ((bool)(resources.GetObject("lblPrintFrom.Enabled")));
			this.lblPrintFrom.Font = ((System.Drawing.Font)(resources.GetObject("lblPrintFrom.Font")));
			this.lblPrintFrom.Image = ((System.Drawing.Image)(resources.GetObject("lblPrintFrom.Image")));
			this.lblPrintFrom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrintFrom.ImageAlign")));
			this.lblPrintFrom.ImageIndex = ((int)(resources.GetObject("lblPrintFrom.ImageIndex")));
			this.lblPrintFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPrintFrom.ImeMode")));
			this.lblPrintFrom.Location = ((System.Drawing.Point)(resources.GetObject("lblPrintFrom.Location")));
			this.lblPrintFrom.Name = "lblPrintFrom";
			this.lblPrintFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPrintFrom.RightToLeft")));
			this.lblPrintFrom.Size = ((System.Drawing.Size)(resources.GetObject("lblPrintFrom.Size")));
			this.lblPrintFrom.TabIndex = ((int)(resources.GetObject("lblPrintFrom.TabIndex")));
			this.lblPrintFrom.Text = resources.GetString("lblPrintFrom.Text");
			this.lblPrintFrom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrintFrom.TextAlign")));
			this.lblPrintFrom.Visible = ((bool)(resources.GetObject("lblPrintFrom.Visible")));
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
			// TimeOfDayIntervalEditControl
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
            this.cbDuration,
            this.lblDuration,
            this.edtPrintToTime,
            this.edtPrintFromTime,
            this.lblPrintTo,
            this.lblPrintFrom});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TimeOfDayIntervalEditControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			((System.ComponentModel.ISupportInitialize)(this.edtPrintToTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtPrintFromTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDuration.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		void cbDuration_Validated(object sender, EventArgs e) {
			TimeSpan duration = cbDuration.Duration;
			TimeSpan start = DateTimeHelper.ToTimeSpan(edtPrintFromTime.Time);
			TimeSpan end = start + duration;
			if (end >= DateTimeHelper.DaySpan) {
				// The start moves earlier by the overflow so the chosen duration is kept. For
				// example, a start 1h before DaySpan with a 3h duration moves the start to 3h
				// before DaySpan.
				start = start - (end - DateTimeHelper.DaySpan);
				end = TimeSpan.Zero;
			}
			edtPrintFromTime.Time = DateTimeHelper.ToDateTime(start);
			edtPrintToTime.Time = DateTimeHelper.ToDateTime(end);
			RaiseIntervalChangedEvent();
		}

		void cbDuration_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			TimeSpan duration = cbDuration.Duration;
			// These are the same three invalid cases that the Interval getter replaces with a
			// fallback.
			e.Cancel = duration == TimeSpan.MinValue || duration.Ticks < 0 || duration > DateTimeHelper.DaySpan;
		}

		void cbDuration_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			string text = SchedulerLocalizer.GetString(SchedulerStringId.PrintTimeIntervalControlInvalidDuration);
			e.ErrorText = text;
		}

		void edtPrintToTime_Validated(object sender, EventArgs e) {
			TimeSpan end = edtPrintToTime.Time.TimeOfDay;
			// 00:00 in the end editor means the end of the day, not its start.
			if (end == TimeSpan.Zero)
				end = DateTimeHelper.DaySpan;
			cbDuration.Duration = end - edtPrintFromTime.Time.TimeOfDay;
			RaiseIntervalChangedEvent();
		}
		void edtPrintToTime_Validating(object sender, CancelEventArgs e) {
			// An end at or before the start is rejected unless it is 00:00, which stands for
			// DaySpan.
			e.Cancel = edtPrintFromTime.Time >= edtPrintToTime.Time && edtPrintToTime.Time.TimeOfDay != TimeSpan.Zero;
		}
		void edtPrintToTime_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			string text = SchedulerLocalizer.GetString(SchedulerStringId.PrintTimeIntervalControlInvalidStartEndTime);
			e.ErrorText = text;
		}

		void edtPrintFromTime_Validated(object sender, EventArgs e) {
			TimeSpan duration = cbDuration.Duration;
			TimeSpan start = edtPrintFromTime.Time.TimeOfDay;
			TimeSpan end = start + duration;
			// Unlike a duration edit, a start edit that overflows shrinks the duration to fit and
			// keeps the new start.
			if (end >= DateTimeHelper.DaySpan) {
				cbDuration.Duration = DateTimeHelper.DaySpan - edtPrintFromTime.Time.TimeOfDay;
				end = TimeSpan.Zero;
			}
			edtPrintFromTime.Time = DateTimeHelper.ToDateTime(start);
			edtPrintToTime.Time = DateTimeHelper.ToDateTime(end);
			RaiseIntervalChangedEvent();
		}
	}
}
