/*
 * Edits a WeeklyPrintStyle through a panel of child editors. The constructor builds the editors,
 * fills the page-layout combo, and then copies the style's current values into them. Each editor's
 * change handler writes its value back to the style and raises the print-style-changed
 * notification. Picking an arrange-days option also turns the print-interval editor and the
 * weekend checkbox on for left-to-right and off for any other choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Localization;
using System.Resources;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	[ToolboxItem(false)]
	public class WeeklyPrintStyleOptionsControl : PrintStyleOptionsControlBase {
		private DevExpress.XtraEditors.RadioGroup rgrpArrangeDays;
        private DevExpress.XtraEditors.CheckEdit chkDontPrintWeekends;
		private TimeOfDayIntervalEditControl edtPrintInterval;
		private System.Windows.Forms.Label lblLayout;
		private System.Windows.Forms.Label lblArrangeDays;
		private PrintRangeControl printRange;
		private DevExpress.XtraEditors.ImageComboBoxEdit edtLayout;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// FillLayoutList runs before InitFromPrintStyle so that the layout combo already holds the
		/// PageLayout items the style's Layout value has to match. InitFromPrintStyle reads the
		/// style's members directly, so the style passed in is expected to be a WeeklyPrintStyle.
		/// </summary>
		public WeeklyPrintStyleOptionsControl(PrintStyleOptionsControlBase pattern, SchedulerPrintStyle initPrintStyle) : base(pattern, initPrintStyle) {
			InitializeComponent();
			FillLayoutList();
			WeeklyPrintStyle weeklyPrintStyle = initPrintStyle as WeeklyPrintStyle;
			InitFromPrintStyle(weeklyPrintStyle);
		}
		/// <summary>
		/// Casts the base class's style so the handlers below can write the weekly-specific
		/// properties.
		/// </summary>
		WeeklyPrintStyle PrintStyle { get { return (WeeklyPrintStyle)base.PrintStyle; } }

		#region FillControls
		/// <summary>
		/// Each item's value is a PageLayout, which lets edtLayout_SelectedIndexChanged cast
		/// EditValue straight back to that enum.
		/// </summary>
		void FillLayoutList() {
			string daysKind1Caption = SchedulerLocalizer.GetString(SchedulerStringId.PrintWeeklyOptControlOneWeekPerPage);
			string daysKind2Caption = SchedulerLocalizer.GetString(SchedulerStringId.PrintWeeklyOptControlTwoWeekPerPage);
			edtLayout.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(daysKind1Caption, PageLayout.OnePage),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(daysKind2Caption, PageLayout.TwoPage)} );
		}		
		#endregion

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DevExpress.XtraScheduler.Design.PrintStyleControls.WeeklyPrintStyleOptionsControl));
            this.chkDontPrintWeekends = new DevExpress.XtraEditors.CheckEdit();
            this.lblLayout = new System.Windows.Forms.Label();
            this.lblArrangeDays = new System.Windows.Forms.Label();
            this.rgrpArrangeDays = new DevExpress.XtraEditors.RadioGroup();
            this.edtPrintInterval = new DevExpress.XtraScheduler.Design.PrintStyleControls.TimeOfDayIntervalEditControl();
            this.printRange = new DevExpress.XtraScheduler.Design.PrintStyleControls.PrintRangeControl();
            this.edtLayout = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDontPrintWeekends.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpArrangeDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLayout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDontPrintWeekends
            // 
            this.chkDontPrintWeekends.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDontPrintWeekends.Anchor")));
            this.chkDontPrintWeekends.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDontPrintWeekends.BackgroundImage")));
            this.chkDontPrintWeekends.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDontPrintWeekends.Dock")));
            this.chkDontPrintWeekends.EditValue = ((bool)(resources.GetObject("chkDontPrintWeekends.EditValue")));
            this.chkDontPrintWeekends.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDontPrintWeekends.ImeMode")));
            this.chkDontPrintWeekends.Location = ((System.Drawing.Point)(resources.GetObject("chkDontPrintWeekends.Location")));
            this.chkDontPrintWeekends.Name = "chkDontPrintWeekends";
            this.chkDontPrintWeekends.Properties.AccessibleDescription = resources.GetString("chkDontPrintWeekends.Properties.AccessibleDescription");
            this.chkDontPrintWeekends.Properties.AccessibleName = resources.GetString("chkDontPrintWeekends.Properties.AccessibleName");
            this.chkDontPrintWeekends.Properties.Caption = resources.GetString("chkDontPrintWeekends.Properties.Caption");
            this.chkDontPrintWeekends.Properties.NullText = resources.GetString("chkDontPrintWeekends.Properties.NullText");
            this.chkDontPrintWeekends.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDontPrintWeekends.RightToLeft")));
            this.chkDontPrintWeekends.Size = ((System.Drawing.Size)(resources.GetObject("chkDontPrintWeekends.Size")));
            this.chkDontPrintWeekends.TabIndex = ((int)(resources.GetObject("chkDontPrintWeekends.TabIndex")));
            this.chkDontPrintWeekends.ToolTip = resources.GetString("chkDontPrintWeekends.ToolTip");
            this.chkDontPrintWeekends.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkDontPrintWeekends.ToolTipIconType")));
            this.chkDontPrintWeekends.Visible = ((bool)(resources.GetObject("chkDontPrintWeekends.Visible")));
            this.chkDontPrintWeekends.CheckedChanged += new System.EventHandler(this.chkDontPrintWeekends_CheckedChanged);
            // 
            // lblLayout
            // 
            this.lblLayout.AccessibleDescription = resources.GetString("lblLayout.AccessibleDescription");
            this.lblLayout.AccessibleName = resources.GetString("lblLayout.AccessibleName");
            this.lblLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLayout.Anchor")));
            this.lblLayout.AutoSize = ((bool)(resources.GetObject("lblLayout.AutoSize")));
            this.lblLayout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLayout.Dock")));
            this.lblLayout.Enabled = ((bool)(resources.GetObject("lblLayout.Enabled")));
            this.lblLayout.Font = ((System.Drawing.Font)(resources.GetObject("lblLayout.Font")));
            this.lblLayout.Image = ((System.Drawing.Image)(resources.GetObject("lblLayout.Image")));
            this.lblLayout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLayout.ImageAlign")));
            this.lblLayout.ImageIndex = ((int)(resources.GetObject("lblLayout.ImageIndex")));
            this.lblLayout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLayout.ImeMode")));
            this.lblLayout.Location = ((System.Drawing.Point)(resources.GetObject("lblLayout.Location")));
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLayout.RightToLeft")));
            this.lblLayout.Size = ((System.Drawing.Size)(resources.GetObject("lblLayout.Size")));
            this.lblLayout.TabIndex = ((int)(resources.GetObject("lblLayout.TabIndex")));
            this.lblLayout.Text = resources.GetString("lblLayout.Text");
            this.lblLayout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLayout.TextAlign")));
            this.lblLayout.Visible = ((bool)(resources.GetObject("lblLayout.Visible")));
            // 
            // lblArrangeDays
            // 
            this.lblArrangeDays.AccessibleDescription = resources.GetString("lblArrangeDays.AccessibleDescription");
            this.lblArrangeDays.AccessibleName = resources.GetString("lblArrangeDays.AccessibleName");
            this.lblArrangeDays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrangeDays.Anchor")));
            this.lblArrangeDays.AutoSize = ((bool)(resources.GetObject("lblArrangeDays.AutoSize")));
            this.lblArrangeDays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrangeDays.Dock")));
            this.lblArrangeDays.Enabled = ((bool)(resources.GetObject("lblArrangeDays.Enabled")));
            this.lblArrangeDays.Font = ((System.Drawing.Font)(resources.GetObject("lblArrangeDays.Font")));
            this.lblArrangeDays.Image = ((System.Drawing.Image)(resources.GetObject("lblArrangeDays.Image")));
            this.lblArrangeDays.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrangeDays.ImageAlign")));
            this.lblArrangeDays.ImageIndex = ((int)(resources.GetObject("lblArrangeDays.ImageIndex")));
            this.lblArrangeDays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrangeDays.ImeMode")));
            this.lblArrangeDays.Location = ((System.Drawing.Point)(resources.GetObject("lblArrangeDays.Location")));
            this.lblArrangeDays.Name = "lblArrangeDays";
            this.lblArrangeDays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrangeDays.RightToLeft")));
            this.lblArrangeDays.Size = ((System.Drawing.Size)(resources.GetObject("lblArrangeDays.Size")));
            this.lblArrangeDays.TabIndex = ((int)(resources.GetObject("lblArrangeDays.TabIndex")));
            this.lblArrangeDays.Text = resources.GetString("lblArrangeDays.Text");
            this.lblArrangeDays.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrangeDays.TextAlign")));
            this.lblArrangeDays.Visible = ((bool)(resources.GetObject("lblArrangeDays.Visible")));
            // 
            // rgrpArrangeDays
            // 
            this.rgrpArrangeDays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rgrpArrangeDays.Anchor")));
            this.rgrpArrangeDays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rgrpArrangeDays.BackgroundImage")));
            this.rgrpArrangeDays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rgrpArrangeDays.Dock")));
            this.rgrpArrangeDays.EditValue = ((object)(resources.GetObject("rgrpArrangeDays.EditValue")));
            this.rgrpArrangeDays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rgrpArrangeDays.ImeMode")));
            this.rgrpArrangeDays.Location = ((System.Drawing.Point)(resources.GetObject("rgrpArrangeDays.Location")));
            this.rgrpArrangeDays.Name = "rgrpArrangeDays";
            this.rgrpArrangeDays.Properties.AccessibleDescription = resources.GetString("rgrpArrangeDays.Properties.AccessibleDescription");
            this.rgrpArrangeDays.Properties.AccessibleName = resources.GetString("rgrpArrangeDays.Properties.AccessibleName");
            this.rgrpArrangeDays.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgrpArrangeDays.Properties.Appearance.Options.UseBackColor = true;
            this.rgrpArrangeDays.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgrpArrangeDays.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                                                                                                                    new DevExpress.XtraEditors.Controls.RadioGroupItem(DevExpress.XtraScheduler.Printing.ArrangeDaysKind.TopToBottom, "To&p to bottom"),
                                                                                                                    new DevExpress.XtraEditors.Controls.RadioGroupItem(DevExpress.XtraScheduler.Printing.ArrangeDaysKind.LeftToRight, "Left to &right")});
            this.rgrpArrangeDays.Properties.NullText = resources.GetString("rgrpArrangeDays.Properties.NullText");
            this.rgrpArrangeDays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rgrpArrangeDays.RightToLeft")));
            this.rgrpArrangeDays.Size = ((System.Drawing.Size)(resources.GetObject("rgrpArrangeDays.Size")));
            this.rgrpArrangeDays.TabIndex = ((int)(resources.GetObject("rgrpArrangeDays.TabIndex")));
            this.rgrpArrangeDays.ToolTip = resources.GetString("rgrpArrangeDays.ToolTip");
            this.rgrpArrangeDays.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("rgrpArrangeDays.ToolTipIconType")));
            this.rgrpArrangeDays.Visible = ((bool)(resources.GetObject("rgrpArrangeDays.Visible")));
            this.rgrpArrangeDays.EditValueChanged += new System.EventHandler(this.rgrpArrangeDays_EditValueChanged);
            this.rgrpArrangeDays.SelectedIndexChanged += new System.EventHandler(this.rgrpArrangeDays_SelectedIndexChanged);
            // 
            // edtPrintInterval
            // 
            this.edtPrintInterval.AccessibleDescription = resources.GetString("edtPrintInterval.AccessibleDescription");
            this.edtPrintInterval.AccessibleName = resources.GetString("edtPrintInterval.AccessibleName");
            this.edtPrintInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtPrintInterval.Anchor")));
            this.edtPrintInterval.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.edtPrintInterval.Appearance.Options.UseBackColor = true;
            this.edtPrintInterval.AutoScroll = ((bool)(resources.GetObject("edtPrintInterval.AutoScroll")));
            this.edtPrintInterval.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("edtPrintInterval.AutoScrollMargin")));
            this.edtPrintInterval.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("edtPrintInterval.AutoScrollMinSize")));
            this.edtPrintInterval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtPrintInterval.BackgroundImage")));
            this.edtPrintInterval.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtPrintInterval.Dock")));
            this.edtPrintInterval.Enabled = ((bool)(resources.GetObject("edtPrintInterval.Enabled")));
            this.edtPrintInterval.Font = ((System.Drawing.Font)(resources.GetObject("edtPrintInterval.Font")));
            this.edtPrintInterval.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtPrintInterval.ImeMode")));
            this.edtPrintInterval.Location = ((System.Drawing.Point)(resources.GetObject("edtPrintInterval.Location")));
            this.edtPrintInterval.Name = "edtPrintInterval";
            this.edtPrintInterval.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtPrintInterval.RightToLeft")));
            this.edtPrintInterval.Size = ((System.Drawing.Size)(resources.GetObject("edtPrintInterval.Size")));
            this.edtPrintInterval.TabIndex = ((int)(resources.GetObject("edtPrintInterval.TabIndex")));
            this.edtPrintInterval.Visible = ((bool)(resources.GetObject("edtPrintInterval.Visible")));
            this.edtPrintInterval.IntervalChanged += new System.EventHandler(this.edtPrintInterval_IntervalChanged);
            // 
            // printRange
            // 
            this.printRange.AccessibleDescription = resources.GetString("printRange.AccessibleDescription");
            this.printRange.AccessibleName = resources.GetString("printRange.AccessibleName");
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
            // edtLayout
            // 
            this.edtLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtLayout.Anchor")));
            this.edtLayout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtLayout.BackgroundImage")));
            this.edtLayout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtLayout.Dock")));
            this.edtLayout.EditValue = resources.GetString("edtLayout.EditValue");
            this.edtLayout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtLayout.ImeMode")));
            this.edtLayout.Location = ((System.Drawing.Point)(resources.GetObject("edtLayout.Location")));
            this.edtLayout.Name = "edtLayout";
            this.edtLayout.Properties.AccessibleDescription = resources.GetString("edtLayout.Properties.AccessibleDescription");
            this.edtLayout.Properties.AccessibleName = resources.GetString("edtLayout.Properties.AccessibleName");
            this.edtLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                              new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtLayout.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtLayout.Properties.Mask.AutoComplete")));
            this.edtLayout.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtLayout.Properties.Mask.BeepOnError")));
            this.edtLayout.Properties.Mask.EditMask = resources.GetString("edtLayout.Properties.Mask.EditMask");
            this.edtLayout.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtLayout.Properties.Mask.IgnoreMaskBlank")));
            this.edtLayout.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtLayout.Properties.Mask.MaskType")));
            this.edtLayout.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtLayout.Properties.Mask.PlaceHolder")));
            this.edtLayout.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtLayout.Properties.Mask.SaveLiteral")));
            this.edtLayout.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtLayout.Properties.Mask.ShowPlaceHolders")));
            this.edtLayout.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtLayout.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtLayout.Properties.NullText = resources.GetString("edtLayout.Properties.NullText");
            this.edtLayout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtLayout.RightToLeft")));
            this.edtLayout.Size = ((System.Drawing.Size)(resources.GetObject("edtLayout.Size")));
            this.edtLayout.TabIndex = ((int)(resources.GetObject("edtLayout.TabIndex")));
            this.edtLayout.ToolTip = resources.GetString("edtLayout.ToolTip");
            this.edtLayout.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtLayout.ToolTipIconType")));
            this.edtLayout.Visible = ((bool)(resources.GetObject("edtLayout.Visible")));
            this.edtLayout.SelectedIndexChanged += new System.EventHandler(this.edtLayout_SelectedIndexChanged);
            // 
            // WeeklyPrintStyleOptionsControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.edtLayout,
                                                                          this.printRange,
                                                                          this.edtPrintInterval,
                                                                          this.rgrpArrangeDays,
                                                                          this.lblArrangeDays,
                                                                          this.chkDontPrintWeekends,
                                                                          this.lblLayout});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "WeeklyPrintStyleOptionsControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            ((System.ComponentModel.ISupportInitialize)(this.chkDontPrintWeekends.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpArrangeDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLayout.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Called from rgrpArrangeDays_EditValueChanged when days are arranged left to right.
		/// </summary>
		void EnableLeftRightElement() {
			edtPrintInterval.Enabled = true;
            chkDontPrintWeekends.Enabled = true;
        }
		void DisableLeftRightElement() {
			edtPrintInterval.Enabled = false;
            chkDontPrintWeekends.Enabled = false;
        }

		#region Init form data values
		/// <summary>
		/// The checkbox holds the inverse of PrintWeekends, so a style that prints weekends shows
		/// it unchecked.
		/// </summary>
		void InitFromPrintStyle(WeeklyPrintStyle printStyle) {
			rgrpArrangeDays.EditValue = printStyle.ArrangeDays;
			edtLayout.EditValue = printStyle.Layout;
			edtPrintInterval.Interval = printStyle.PrintTime;
			chkDontPrintWeekends.Checked = !printStyle.PrintWeekends;
			printRange.StartDate = printStyle.StartRangeDate;
			printRange.EndDate = printStyle.EndRangeDate;
		}   
		#endregion

		private void rgrpArrangeDays_EditValueChanged(object sender, System.EventArgs e) {
			// LeftToRight enables the interval and weekend editors; any other value, such as
			// TopToBottom, disables them.
			ArrangeDaysKind arrangeDaysKind = (ArrangeDaysKind)rgrpArrangeDays.EditValue;
			if (arrangeDaysKind == ArrangeDaysKind.LeftToRight)
				EnableLeftRightElement();
			else
				DisableLeftRightElement();

		}
		/// <summary>
		/// Both range ends are copied before the one notification, so listeners never see a
		/// half-updated range.
		/// </summary>
		private void printRange_DateRangeChanged(object sender, System.EventArgs e) {
			PrintStyle.StartRangeDate = printRange.StartDate;
			PrintStyle.EndRangeDate = printRange.EndDate;
			RaisePrintStyleChangedEvent();
		}
		private void edtLayout_SelectedIndexChanged(object sender, System.EventArgs e) {
			PrintStyle.Layout = (PageLayout)edtLayout.EditValue;
			RaisePrintStyleChangedEvent();
		}
		private void rgrpArrangeDays_SelectedIndexChanged(object sender, System.EventArgs e) {
			PrintStyle.ArrangeDays = (ArrangeDaysKind)rgrpArrangeDays.EditValue;
			RaisePrintStyleChangedEvent();
		}
		private void edtPrintInterval_IntervalChanged(object sender, System.EventArgs e) {
			PrintStyle.PrintTime = edtPrintInterval.Interval;
			RaisePrintStyleChangedEvent();
		}
		private void chkDontPrintWeekends_CheckedChanged(object sender, System.EventArgs e) {
			// Inverts the checkbox back to the style's meaning, so checked gives PrintWeekends
			// false.
			PrintStyle.PrintWeekends = !chkDontPrintWeekends.Checked;
			RaisePrintStyleChangedEvent();
		}
	}
}
