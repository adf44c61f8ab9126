/*
 * Provides a WinForms options panel for a tri-fold print style: three image combo boxes each pick
 * a daily, weekly or monthly calendar for one section, and a range control picks start and end
 * dates. The constructor builds the controls, fills every combo with the same three items, loads
 * the current style values and only then clears isLoading. After that, user edits are written
 * straight back into the shared print style, followed by RaisePrintStyleChangedEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region TriFoldPrintStyleOptionsControl
	[ToolboxItem(false)]
	public class TriFoldPrintStyleOptionsControl : PrintStyleOptionsControlBase {
		#region Fields
		System.ComponentModel.IContainer components = null;
        System.Windows.Forms.Label lblLeftSection;
        System.Windows.Forms.Label lblMiddleSection;
        System.Windows.Forms.Label lblRightSection;
        PrintRangeControl printRange;
        DevExpress.XtraEditors.ImageComboBoxEdit cbLeftSection;
        DevExpress.XtraEditors.ImageComboBoxEdit cbMiddleSection;
        DevExpress.XtraEditors.ImageComboBoxEdit cbRightSection;
		/// <summary>
		/// Stays true while the constructor assigns EditValue, so cbSection_EditValueChanged
		/// ignores those changes instead of writing partly loaded values into the style.
		/// </summary>
		bool isLoading = true;
		#endregion
		public TriFoldPrintStyleOptionsControl(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle initPrintStyle)
			: base(pattern, initPrintStyle) {
			InitializeComponent();
			// Items must exist before InitFromPrintStyle assigns enum values, so that each value
			// matches a list entry.
			FillSectionList(cbLeftSection);
			FillSectionList(cbRightSection);
			FillSectionList(cbMiddleSection);
			// The as-cast yields null for any other style type, and InitFromPrintStyle would then
			// throw on its first member access.
			InitFromPrintStyle(initPrintStyle as TriFoldPrintStyle);
			isLoading = false;
		}
		#region Properties
		/// <summary>
		/// Throws InvalidCastException if the base holds a style that is not a TriFoldPrintStyle.
		/// </summary>
		TriFoldPrintStyle PrintStyle { get { return (TriFoldPrintStyle)base.PrintStyle; } }
		#endregion
		/// <summary>
		/// Item values are PrintStyleSectionKind members, so a selected EditValue unboxes directly
		/// to the enum in the change handler.
		/// </summary>
		void FillSectionList(DevExpress.XtraEditors.ImageComboBoxEdit cbSection) {
			string strDaily = SchedulerLocalizer.GetString(SchedulerStringId.PrintTriFoldOptControlDailyCalendar);
			string strWeekly = SchedulerLocalizer.GetString(SchedulerStringId.PrintTriFoldOptControlWeeklyCalendar);
			string strMonthly = SchedulerLocalizer.GetString(SchedulerStringId.PrintTriFoldOptControlMonthlyCalendar);
			cbSection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[]{
																										  new DevExpress.XtraEditors.Controls.ImageComboBoxItem(strDaily, PrintStyleSectionKind.DailyCalendar),
																										  new DevExpress.XtraEditors.Controls.ImageComboBoxItem(strWeekly, PrintStyleSectionKind.WeeklyCalendar),
																										  new DevExpress.XtraEditors.Controls.ImageComboBoxItem(strMonthly, PrintStyleSectionKind.MonthlyCalendar)});
		}
		#region Dispose
		protected override void Dispose( bool disposing) {
			if (disposing)
				if (components != null) {
					components.Dispose();
				}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriFoldPrintStyleOptionsControl));
			this.lblLeftSection = new System.Windows.Forms.Label();
			this.lblMiddleSection = new System.Windows.Forms.Label();
			this.lblRightSection = new System.Windows.Forms.Label();
			this.printRange = new PrintRangeControl();
			this.cbLeftSection = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.cbMiddleSection = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.cbRightSection = new DevExpress.XtraEditors.ImageComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.cbLeftSection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMiddleSection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRightSection.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLeftSection
			// 
			this.lblLeftSection.AccessibleDescription = ((string)(resources.GetObject("lblLeftSection.AccessibleDescription")));
			this.lblLeftSection.AccessibleName = ((string)(resources.GetObject("lblLeftSection.AccessibleName")));
			this.lblLeftSection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLeftSection.Anchor")));
			this.lblLeftSection.AutoSize = ((bool)(resources.GetObject("lblLeftSection.AutoSize")));
			this.lblLeftSection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLeftSection.Dock")));
			this.lblLeftSection.Enabled = ((bool)(resources.GetObject("lblLeftSection.Enabled")));
			this.lblLeftSection.Font = ((System.Drawing.Font)(resources.GetObject("lblLeftSection.Font")));
			this.lblLeftSection.Image = ((System.Drawing.Image)(resources.GetObject("lblLeftSection.Image")));
			this.lblLeftSection.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeftSection.ImageAlign")));
			this.lblLeftSection.ImageIndex = ((int)(resources.GetObject("lblLeftSection.ImageIndex")));
			this.lblLeftSection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLeftSection.ImeMode")));
			this.lblLeftSection.Location = ((System.Drawing.Point)(resources.GetObject("lblLeftSection.Location")));
			this.lblLeftSection.Name = "lblLeftSection";
			this.lblLeftSection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLeftSection.RightToLeft")));
			this.lblLeftSection.Size = ((System.Drawing.Size)(resources.GetObject("lblLeftSection.Size")));
			this.lblLeftSection.TabIndex = ((int)(resources.GetObject("lblLeftSection.TabIndex")));
			this.lblLeftSection.Text = resources.GetString("lblLeftSection.Text");
			this.lblLeftSection.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeftSection.TextAlign")));
			this.lblLeftSection.Visible = ((bool)(resources.GetObject("lblLeftSection.Visible")));
			// 
			// lblMiddleSection
			// 
			this.lblMiddleSection.AccessibleDescription = ((string)(resources.GetObject("lblMiddleSection.AccessibleDescription")));
			this.lblMiddleSection.AccessibleName = ((string)(resources.GetObject("lblMiddleSection.AccessibleName")));
			this.lblMiddleSection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMiddleSection.Anchor")));
			this.lblMiddleSection.AutoSize = ((bool)(resources.GetObject("lblMiddleSection.AutoSize")));
			this.lblMiddleSection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMiddleSection.Dock")));
			this.lblMiddleSection.Enabled = ((bool)(resources.GetObject("lblMiddleSection.Enabled")));
			this.lblMiddleSection.Font = ((System.Drawing.Font)(resources.GetObject("lblMiddleSection.Font")));
			this.lblMiddleSection.Image = ((System.Drawing.Image)(resources.GetObject("lblMiddleSection.Image")));
			this.lblMiddleSection.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMiddleSection.ImageAlign")));
			this.lblMiddleSection.ImageIndex = ((int)(resources.GetObject("lblMiddleSection.ImageIndex")));
			this.lblMiddleSection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMiddleSection.ImeMode")));
			this.lblMiddleSection.Location = ((System.Drawing.Point)(resources.GetObject("lblMiddleSection.Location")));
			this.lblMiddleSection.Name = "lblMiddleSection";
			this.lblMiddleSection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMiddleSection.RightToLeft")));
			this.lblMiddleSection.Size = ((System.Drawing.Size)(resources.GetObject("lblMiddleSection.Size")));
			this.lblMiddleSection.TabIndex = ((int)(resources.GetObject("lblMiddleSection.TabIndex")));
			this.lblMiddleSection.Text = resources.GetString("lblMiddleSection.Text");
			this.lblMiddleSection.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMiddleSection.TextAlign")));
			this.lblMiddleSection.Visible = ((bool)(resources.GetObject("lblMiddleSection.Visible")));
			// 
			// lblRightSection
			// 
			this.lblRightSection.AccessibleDescription = ((string)(resources.GetObject("lblRightSection.AccessibleDescription")));
			this.lblRightSection.AccessibleName = ((string)(resources.GetObject("lblRightSection.AccessibleName")));
			this.lblRightSection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRightSection.Anchor")));
			this.lblRightSection.AutoSize = ((bool)(resources.GetObject("lblRightSection.AutoSize")));
			this.lblRightSection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRightSection.Dock")));
			this.lblRightSection.Enabled = ((bool)(resources.GetObject("lblRightSection.Enabled")));
			this.lblRightSection.Font = ((System.Drawing.Font)(resources.GetObject("lblRightSection.Font")));
			this.lblRightSection.Image = ((System.Drawing.Image)(resources.GetObject("lblRightSection.Image")));
			this.lblRightSection.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRightSection.ImageAlign")));
			this.lblRightSection.ImageIndex = ((int)(resources.GetObject("lblRightSection.ImageIndex")));
			this.lblRightSection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRightSection.ImeMode")));
			this.lblRightSection.Location = ((System.Drawing.Point)(resources.GetObject("lblRightSection.Location")));
			this.lblRightSection.Name = "lblRightSection";
			this.lblRightSection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRightSection.RightToLeft")));
			this.lblRightSection.Size = ((System.Drawing.Size)(resources.GetObject("lblRightSection.Size")));
			this.lblRightSection.TabIndex = ((int)(resources.GetObject("lblRightSection.TabIndex")));
			this.lblRightSection.Text = resources.GetString("lblRightSection.Text");
			this.lblRightSection.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRightSection.TextAlign")));
			this.lblRightSection.Visible = ((bool)(resources.GetObject("lblRightSection.Visible")));
			// 
			// printRange
			// 
			this.printRange.AccessibleDescription = ((string)(resources.GetObject("printRange.AccessibleDescription")));
			this.printRange.AccessibleName = ((string)(resources.GetObject("printRange.AccessibleName")));
			this.printRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printRange.Anchor")));
			this.printRange.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.printRange.Appearance.Options.UseBackColor = true;
			this.printRange.AutoScroll = ((bool)(resources.GetObject("printRange.AutoScroll")));
			this.printRange.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("printRange.AutoScrollMargin")));
			this.printRange.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("printRange.AutoScrollMinSize")));
			this.printRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printRange.BackgroundImage")));
			this.printRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printRange.Dock")));
			this.printRange.Enabled = ((bool)(resources.GetObject("printRange.Enabled")));
			this.printRange.EndDate = new System.DateTime(2005, 9, 5, 0, 0, 0, 0);
			this.printRange.Font = ((System.Drawing.Font)(resources.GetObject("printRange.Font")));
			this.printRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printRange.ImeMode")));
			this.printRange.Location = ((System.Drawing.Point)(resources.GetObject("printRange.Location")));
			this.printRange.Name = "printRange";
			this.printRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printRange.RightToLeft")));
			this.printRange.Size = ((System.Drawing.Size)(resources.GetObject("printRange.Size")));
			this.printRange.StartDate = new System.DateTime(2005, 9, 5, 0, 0, 0, 0);
			this.printRange.TabIndex = ((int)(resources.GetObject("printRange.TabIndex")));
			this.printRange.Visible = ((bool)(resources.GetObject("printRange.Visible")));
			this.printRange.DateRangeChanged += new System.EventHandler(this.printRange_DateRangeChanged);
			// 
			// cbLeftSection
			// 
			this.cbLeftSection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbLeftSection.Anchor")));
			this.cbLeftSection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbLeftSection.BackgroundImage")));
			this.cbLeftSection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbLeftSection.Dock")));
			this.cbLeftSection.EditValue = resources.GetString("cbLeftSection.EditValue");
			this.cbLeftSection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbLeftSection.ImeMode")));
			this.cbLeftSection.Location = ((System.Drawing.Point)(resources.GetObject("cbLeftSection.Location")));
			this.cbLeftSection.Name = "cbLeftSection";
			// 
			// cbLeftSection.Properties
			// 
			this.cbLeftSection.Properties.AccessibleDescription = ((string)(resources.GetObject("cbLeftSection.Properties.AccessibleDescription")));
			this.cbLeftSection.Properties.AccessibleName = ((string)(resources.GetObject("cbLeftSection.Properties.AccessibleName")));
			this.cbLeftSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbLeftSection.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbLeftSection.Properties.Mask.AutoComplete")));
			this.cbLeftSection.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbLeftSection.Properties.Mask.BeepOnError")));
			this.cbLeftSection.Properties.Mask.EditMask = resources.GetString("cbLeftSection.Properties.Mask.EditMask");
			this.cbLeftSection.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbLeftSection.Properties.Mask.IgnoreMaskBlank")));
			this.cbLeftSection.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbLeftSection.Properties.Mask.MaskType")));
			this.cbLeftSection.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbLeftSection.Properties.Mask.PlaceHolder")));
			this.cbLeftSection.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbLeftSection.Properties.Mask.SaveLiteral")));
			this.cbLeftSection.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbLeftSection.Properties.Mask.ShowPlaceHolders")));
			this.cbLeftSection.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbLeftSection.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbLeftSection.Properties.NullText = resources.GetString("cbLeftSection.Properties.NullText");
			this.cbLeftSection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbLeftSection.RightToLeft")));
			this.cbLeftSection.Size = ((System.Drawing.Size)(resources.GetObject("cbLeftSection.Size")));
			this.cbLeftSection.TabIndex = ((int)(resources.GetObject("cbLeftSection.TabIndex")));
			this.cbLeftSection.ToolTip = resources.GetString("cbLeftSection.ToolTip");
			this.cbLeftSection.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbLeftSection.ToolTipIconType")));
			this.cbLeftSection.Visible = ((bool)(resources.GetObject("cbLeftSection.Visible")));
			this.cbLeftSection.EditValueChanged += new System.EventHandler(this.cbSection_EditValueChanged);
			// 
			// cbMiddleSection
			// 
			this.cbMiddleSection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMiddleSection.Anchor")));
			this.cbMiddleSection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMiddleSection.BackgroundImage")));
			this.cbMiddleSection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMiddleSection.Dock")));
			this.cbMiddleSection.EditValue = resources.GetString("cbMiddleSection.EditValue");
			this.cbMiddleSection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMiddleSection.ImeMode")));
			this.cbMiddleSection.Location = ((System.Drawing.Point)(resources.GetObject("cbMiddleSection.Location")));
			this.cbMiddleSection.Name = "cbMiddleSection";
			// 
			// cbMiddleSection.Properties
			// 
			this.cbMiddleSection.Properties.AccessibleDescription = ((string)(resources.GetObject("cbMiddleSection.Properties.AccessibleDescription")));
			this.cbMiddleSection.Properties.AccessibleName = ((string)(resources.GetObject("cbMiddleSection.Properties.AccessibleName")));
			this.cbMiddleSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbMiddleSection.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbMiddleSection.Properties.Mask.AutoComplete")));
			this.cbMiddleSection.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbMiddleSection.Properties.Mask.BeepOnError")));
			this.cbMiddleSection.Properties.Mask.EditMask = resources.GetString("cbMiddleSection.Properties.Mask.EditMask");
			this.cbMiddleSection.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbMiddleSection.Properties.Mask.IgnoreMaskBlank")));
			this.cbMiddleSection.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbMiddleSection.Properties.Mask.MaskType")));
			this.cbMiddleSection.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbMiddleSection.Properties.Mask.PlaceHolder")));
			this.cbMiddleSection.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbMiddleSection.Properties.Mask.SaveLiteral")));
			this.cbMiddleSection.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbMiddleSection.Properties.Mask.ShowPlaceHolders")));
			this.cbMiddleSection.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbMiddleSection.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbMiddleSection.Properties.NullText = resources.GetString("cbMiddleSection.Properties.NullText");
			this.cbMiddleSection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMiddleSection.RightToLeft")));
			this.cbMiddleSection.Size = ((System.Drawing.Size)(resources.GetObject("cbMiddleSection.Size")));
			this.cbMiddleSection.TabIndex = ((int)(resources.GetObject("cbMiddleSection.TabIndex")));
			this.cbMiddleSection.ToolTip = resources.GetString("cbMiddleSection.ToolTip");
			this.cbMiddleSection.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbMiddleSection.ToolTipIconType")));
			this.cbMiddleSection.Visible = ((bool)(resources.GetObject("cbMiddleSection.Visible")));
			this.cbMiddleSection.EditValueChanged += new System.EventHandler(this.cbSection_EditValueChanged);
			// 
			// cbRightSection
			// 
			this.cbRightSection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbRightSection.Anchor")));
			this.cbRightSection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbRightSection.BackgroundImage")));
			this.cbRightSection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbRightSection.Dock")));
			this.cbRightSection.EditValue = resources.GetString("cbRightSection.EditValue");
			this.cbRightSection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbRightSection.ImeMode")));
			this.cbRightSection.Location = ((System.Drawing.Point)(resources.GetObject("cbRightSection.Location")));
			this.cbRightSection.Name = "cbRightSection";
			// 
			// cbRightSection.Properties
			// 
			this.cbRightSection.Properties.AccessibleDescription = ((string)(resources.GetObject("cbRightSection.Properties.AccessibleDescription")));
			this.cbRightSection.Properties.AccessibleName = ((string)(resources.GetObject("cbRightSection.Properties.AccessibleName")));
			this.cbRightSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbRightSection.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbRightSection.Properties.Mask.AutoComplete")));
			this.cbRightSection.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbRightSection.Properties.Mask.BeepOnError")));
			this.cbRightSection.Properties.Mask.EditMask = resources.GetString("cbRightSection.Properties.Mask.EditMask");
			this.cbRightSection.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbRightSection.Properties.Mask.IgnoreMaskBlank")));
			this.cbRightSection.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbRightSection.Properties.Mask.MaskType")));
			this.cbRightSection.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbRightSection.Properties.Mask.PlaceHolder")));
			this.cbRightSection.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbRightSection.Properties.Mask.SaveLiteral")));
			this.cbRightSection.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbRightSection.Properties.Mask.ShowPlaceHolders")));
			this.cbRightSection.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbRightSection.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbRightSection.Properties.NullText = resources.GetString("cbRightSection.Properties.NullText");
			this.cbRightSection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbRightSection.RightToLeft")));
			this.cbRightSection.Size = ((System.Drawing.Size)(resources.GetObject("cbRightSection.Size")));
			this.cbRightSection.TabIndex = ((int)(resources.GetObject("cbRightSection.TabIndex")));
			this.cbRightSection.ToolTip = resources.GetString("cbRightSection.ToolTip");
			this.cbRightSection.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbRightSection.ToolTipIconType")));
			this.cbRightSection.Visible = ((bool)(resources.GetObject("cbRightSection.Visible")));
			this.cbRightSection.EditValueChanged += new System.EventHandler(this.cbSection_EditValueChanged);
			// 
			// TriFoldPrintStyleOptionsControl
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
			this.Controls.Add(this.cbRightSection);
			this.Controls.Add(this.cbMiddleSection);
			this.Controls.Add(this.cbLeftSection);
			this.Controls.Add(this.printRange);
			this.Controls.Add(this.lblRightSection);
			this.Controls.Add(this.lblMiddleSection);
			this.Controls.Add(this.lblLeftSection);
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriFoldPrintStyleOptionsControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			((System.ComponentModel.ISupportInitialize)(this.cbLeftSection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMiddleSection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRightSection.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		void InitFromPrintStyle(TriFoldPrintStyle printStyle) {
			cbLeftSection.EditValue = printStyle.LeftSection;
			cbMiddleSection.EditValue = printStyle.MiddleSection;
			cbRightSection.EditValue = printStyle.RightSection;
			printRange.StartDate = printStyle.StartRangeDate;
			printRange.EndDate = printStyle.EndRangeDate;
		}
		void printRange_DateRangeChanged(object sender, EventArgs e) {
			// Both dates are copied before a single change event is raised.
			PrintStyle.StartRangeDate = printRange.StartDate;
			PrintStyle.EndRangeDate = printRange.EndDate;
			RaisePrintStyleChangedEvent();
		}
		void cbSection_EditValueChanged(object sender, EventArgs e) {
			if (isLoading) return;
			// All three sections are reread whichever combo fired, and each must hold a
			// PrintStyleSectionKind, or the unboxing cast throws.
			PrintStyle.LeftSection = (PrintStyleSectionKind)cbLeftSection.EditValue;
			PrintStyle.RightSection = (PrintStyleSectionKind)cbRightSection.EditValue;
			PrintStyle.MiddleSection = (PrintStyleSectionKind)cbMiddleSection.EditValue;
			RaisePrintStyleChangedEvent();
		}
	}
	#endregion
}
