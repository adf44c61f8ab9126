/*
 * A Windows Forms tab control that edits the page settings of a scheduler print style: paper type,
 * paper source, page size, orientation and margins. On Load it copies PrintStyle.PageSettings into
 * the editors, fills the paper type list and the paper source combo from the printer settings, and
 * subscribes to the current printing system's AfterChange event. Choosing a paper type or an
 * orientation rebuilds the page size list, and choosing a page size refreshes the preview and the
 * read-only page dimension boxes. Edited type sizes and margins are applied only after their
 * editors validate. PrintStyle must be assigned before the control loads, or Load does nothing.
 */
#region Using Directives

using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using DevExpress.XtraEditors.Controls;
using Printing = DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Design.PrintStyleControls;
using System.Reflection;

#endregion

namespace DevExpress.XtraScheduler.Design {
	#region PageSetupPaperTabControl
	[ToolboxItem(false)]
	public class PageSetupPaperTabControl : XtraUserControl{
		/// <summary>
		/// Static, so every instance of this control shares it; edtTypeSize_Validated overwrites
		/// its Width and Height, and UpdatePaperSizes appends it as the last paper type entry.
		/// </summary>
		static PaperSize customPaperSize = new PaperSize("Custom", 0, 0);

		GroupControl grpPaperType;
		GroupControl grpPageSize;
		GroupControl grpMargins;
		Label lblTop;
		Label lblBottom;
		Label lblLeft;
		Label lblRight;
		TextEdit edtTop;
		TextEdit edtBottom;
		TextEdit edtLeft;
		TextEdit edtRight;
		RadioGroup rgrpOrientation;
		TextEdit edtTypeWidth;
		TextEdit edtTypeHeight;
		ComboBoxEdit cbPaperSource;
		ListBoxControl lbPaperType;
		ListBoxControl lbPageSize;
		TextEdit edtPageWidth;
		TextEdit edtPageHeight;
		Label lblType;
		Label lblTypeWidth;
		Label lblTypeHeight;
		Label lblPaperSource;
		Label lblSize;
		Label lblPageDimensions;
		Label lblPageWidth;
		Label lblPageHeight;
		Label lblTypeDimensions;
		PicturePreviewControl pctPreview;
		GroupControl grpPageOrientation;
		DevExpress.XtraScheduler.Printing.SchedulerPrintStyle printStyle;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the printing system subscribed in Load so that Dispose can detach the same
		/// handler.
		/// </summary>
		IPrintingSystem subscribedPrintingSystem;

		public PageSetupPaperTabControl() {
			InitializeComponent();
		}
		public DevExpress.XtraScheduler.Printing.SchedulerPrintStyle PrintStyle { get { return printStyle; } set { printStyle = value; } }
		/// <summary>
		/// Yields null when PageSettings is null, but PrintStyle itself must not be null.
		/// </summary>
		PrinterSettings PrinterSettings { get { return PrintStyle.PageSettings == null ? null : PrintStyle.PageSettings.PrinterSettings; } }
		/// <summary>
		/// Index 1 is the second radio item, the landscape one.
		/// </summary>
		public bool IsLandscape { get { return rgrpOrientation.SelectedIndex == 1; } }
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				// The handler is detached here; otherwise the printing system would keep a
				// reference to this disposed control and keep calling it.
				if(subscribedPrintingSystem != null) {
					subscribedPrintingSystem.AfterChange -= new DevExpress.XtraPrinting.ChangeEventHandler(OnPrintingSystem_AfterChange);
					subscribedPrintingSystem = null;
				}
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PageSetupPaperTabControl));
			this.grpPaperType = new DevExpress.XtraEditors.GroupControl();
			this.edtTypeHeight = new DevExpress.XtraEditors.TextEdit();
			this.lblTypeDimensions = new System.Windows.Forms.Label();
			this.lblPaperSource = new System.Windows.Forms.Label();
			this.lblTypeHeight = new System.Windows.Forms.Label();
			this.lblTypeWidth = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lbPaperType = new DevExpress.XtraEditors.ListBoxControl();
			this.cbPaperSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.edtTypeWidth = new DevExpress.XtraEditors.TextEdit();
			this.grpPageSize = new DevExpress.XtraEditors.GroupControl();
			this.edtPageHeight = new DevExpress.XtraEditors.TextEdit();
			this.lblPageHeight = new System.Windows.Forms.Label();
			this.lblPageWidth = new System.Windows.Forms.Label();
			this.lblPageDimensions = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.edtPageWidth = new DevExpress.XtraEditors.TextEdit();
			this.lbPageSize = new DevExpress.XtraEditors.ListBoxControl();
			this.grpMargins = new DevExpress.XtraEditors.GroupControl();
			this.edtRight = new DevExpress.XtraEditors.TextEdit();
			this.edtLeft = new DevExpress.XtraEditors.TextEdit();
			this.edtBottom = new DevExpress.XtraEditors.TextEdit();
			this.edtTop = new DevExpress.XtraEditors.TextEdit();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblLeft = new System.Windows.Forms.Label();
			this.lblBottom = new System.Windows.Forms.Label();
			this.lblTop = new System.Windows.Forms.Label();
			this.grpPageOrientation = new DevExpress.XtraEditors.GroupControl();
			this.pctPreview = new DevExpress.XtraScheduler.Design.PrintStyleControls.PicturePreviewControl();
			this.rgrpOrientation = new DevExpress.XtraEditors.RadioGroup();
			((System.ComponentModel.ISupportInitialize)(this.grpPaperType)).BeginInit();
			this.grpPaperType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtTypeHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbPaperType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPaperSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtTypeWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpPageSize)).BeginInit();
			this.grpPageSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtPageHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtPageWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbPageSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpMargins)).BeginInit();
			this.grpMargins.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtRight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLeft.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtBottom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtTop.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpPageOrientation)).BeginInit();
			this.grpPageOrientation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgrpOrientation.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpPaperType
			// 
			this.grpPaperType.AccessibleDescription = ((string)(resources.GetObject("grpPaperType.AccessibleDescription")));
			this.grpPaperType.AccessibleName = ((string)(resources.GetObject("grpPaperType.AccessibleName")));
			this.grpPaperType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpPaperType.Anchor")));
			this.grpPaperType.AutoScroll = ((bool)(resources.GetObject("grpPaperType.AutoScroll")));
			this.grpPaperType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpPaperType.AutoScrollMargin")));
			this.grpPaperType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpPaperType.AutoScrollMinSize")));
			this.grpPaperType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpPaperType.BackgroundImage")));
			this.grpPaperType.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.edtTypeHeight,
																					   this.lblTypeDimensions,
																					   this.lblPaperSource,
																					   this.lblTypeHeight,
																					   this.lblTypeWidth,
																					   this.lblType,
																					   this.lbPaperType,
																					   this.cbPaperSource,
																					   this.edtTypeWidth});
			this.grpPaperType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpPaperType.Dock")));
			this.grpPaperType.Enabled = ((bool)(resources.GetObject("grpPaperType.Enabled")));
			this.grpPaperType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpPaperType.ImeMode")));
			this.grpPaperType.Location = ((System.Drawing.Point)(resources.GetObject("grpPaperType.Location")));
			this.grpPaperType.Name = "grpPaperType";
			this.grpPaperType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpPaperType.RightToLeft")));
			this.grpPaperType.Size = ((System.Drawing.Size)(resources.GetObject("grpPaperType.Size")));
			this.grpPaperType.TabIndex = ((int)(resources.GetObject("grpPaperType.TabIndex")));
			this.grpPaperType.Text = resources.GetString("grpPaperType.Text");
			this.grpPaperType.Visible = ((bool)(resources.GetObject("grpPaperType.Visible")));
			// 
			// edtTypeHeight
			// 
			this.edtTypeHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtTypeHeight.Anchor")));
			this.edtTypeHeight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtTypeHeight.BackgroundImage")));
			this.edtTypeHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtTypeHeight.Dock")));
			this.edtTypeHeight.EditValue = resources.GetString("edtTypeHeight.EditValue");
			this.edtTypeHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtTypeHeight.ImeMode")));
			this.edtTypeHeight.Location = ((System.Drawing.Point)(resources.GetObject("edtTypeHeight.Location")));
			this.edtTypeHeight.Name = "edtTypeHeight";
			this.edtTypeHeight.Properties.AccessibleDescription = ((string)(resources.GetObject("edtTypeHeight.Properties.AccessibleDescription")));
			this.edtTypeHeight.Properties.AccessibleName = ((string)(resources.GetObject("edtTypeHeight.Properties.AccessibleName")));
			this.edtTypeHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtTypeHeight.Properties.Mask.AutoComplete")));
			this.edtTypeHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtTypeHeight.Properties.Mask.BeepOnError")));
			this.edtTypeHeight.Properties.Mask.EditMask = resources.GetString("edtTypeHeight.Properties.Mask.EditMask");
			this.edtTypeHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtTypeHeight.Properties.Mask.IgnoreMaskBlank")));
			this.edtTypeHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtTypeHeight.Properties.Mask.MaskType")));
			this.edtTypeHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtTypeHeight.Properties.Mask.PlaceHolder")));
			this.edtTypeHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtTypeHeight.Properties.Mask.SaveLiteral")));
			this.edtTypeHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtTypeHeight.Properties.Mask.ShowPlaceHolders")));
			this.edtTypeHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtTypeHeight.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtTypeHeight.Properties.NullText = resources.GetString("edtTypeHeight.Properties.NullText");
			this.edtTypeHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtTypeHeight.RightToLeft")));
			this.edtTypeHeight.Size = ((System.Drawing.Size)(resources.GetObject("edtTypeHeight.Size")));
			this.edtTypeHeight.TabIndex = ((int)(resources.GetObject("edtTypeHeight.TabIndex")));
			this.edtTypeHeight.ToolTip = resources.GetString("edtTypeHeight.ToolTip");
			this.edtTypeHeight.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtTypeHeight.ToolTipIconType")));
			this.edtTypeHeight.Visible = ((bool)(resources.GetObject("edtTypeHeight.Visible")));
			this.edtTypeHeight.Validating += new System.ComponentModel.CancelEventHandler(this.edtSizeValidating);
			this.edtTypeHeight.Validated += new System.EventHandler(this.edtTypeSize_Validated);
			this.edtTypeHeight.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtSizeInvalidValue);
			// 
			// lblTypeDimensions
			// 
			this.lblTypeDimensions.AccessibleDescription = ((string)(resources.GetObject("lblTypeDimensions.AccessibleDescription")));
			this.lblTypeDimensions.AccessibleName = ((string)(resources.GetObject("lblTypeDimensions.AccessibleName")));
			this.lblTypeDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTypeDimensions.Anchor")));
			this.lblTypeDimensions.AutoSize = ((bool)(resources.GetObject("lblTypeDimensions.AutoSize")));
			this.lblTypeDimensions.BackColor = System.Drawing.Color.Transparent;
			this.lblTypeDimensions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTypeDimensions.Dock")));
			this.lblTypeDimensions.Enabled = ((bool)(resources.GetObject("lblTypeDimensions.Enabled")));
			this.lblTypeDimensions.Font = ((System.Drawing.Font)(resources.GetObject("lblTypeDimensions.Font")));
			this.lblTypeDimensions.Image = ((System.Drawing.Image)(resources.GetObject("lblTypeDimensions.Image")));
			this.lblTypeDimensions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTypeDimensions.ImageAlign")));
			this.lblTypeDimensions.ImageIndex = ((int)(resources.GetObject("lblTypeDimensions.ImageIndex")));
			this.lblTypeDimensions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTypeDimensions.ImeMode")));
			this.lblTypeDimensions.Location = ((System.Drawing.Point)(resources.GetObject("lblTypeDimensions.Location")));
			this.lblTypeDimensions.Name = "lblTypeDimensions";
			this.lblTypeDimensions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTypeDimensions.RightToLeft")));
			this.lblTypeDimensions.Size = ((System.Drawing.Size)(resources.GetObject("lblTypeDimensions.Size")));
			this.lblTypeDimensions.TabIndex = ((int)(resources.GetObject("lblTypeDimensions.TabIndex")));
			this.lblTypeDimensions.Text = resources.GetString("lblTypeDimensions.Text");
			this.lblTypeDimensions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTypeDimensions.TextAlign")));
			this.lblTypeDimensions.Visible = ((bool)(resources.GetObject("lblTypeDimensions.Visible")));
			// 
			// lblPaperSource
			// 
			this.lblPaperSource.AccessibleDescription = ((string)(resources.GetObject("lblPaperSource.AccessibleDescription")));
			this.lblPaperSource.AccessibleName = ((string)(resources.GetObject("lblPaperSource.AccessibleName")));
			this.lblPaperSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPaperSource.Anchor")));
			this.lblPaperSource.AutoSize = ((bool)(resources.GetObject("lblPaperSource.AutoSize")));
			this.lblPaperSource.BackColor = System.Drawing.Color.Transparent;
			this.lblPaperSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPaperSource.Dock")));
			this.lblPaperSource.Enabled = ((bool)(resources.GetObject("lblPaperSource.Enabled")));
			this.lblPaperSource.Font = ((System.Drawing.Font)(resources.GetObject("lblPaperSource.Font")));
			this.lblPaperSource.Image = ((System.Drawing.Image)(resources.GetObject("lblPaperSource.Image")));
			this.lblPaperSource.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPaperSource.ImageAlign")));
			this.lblPaperSource.ImageIndex = ((int)(resources.GetObject("lblPaperSource.ImageIndex")));
			this.lblPaperSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPaperSource.ImeMode")));
			this.lblPaperSource.Location = ((System.Drawing.Point)(resources.GetObject("lblPaperSource.Location")));
			this.lblPaperSource.Name = "lblPaperSource";
			this.lblPaperSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPaperSource.RightToLeft")));
			this.lblPaperSource.Size = ((System.Drawing.Size)(resources.GetObject("lblPaperSource.Size")));
			this.lblPaperSource.TabIndex = ((int)(resources.GetObject("lblPaperSource.TabIndex")));
			this.lblPaperSource.Text = resources.GetString("lblPaperSource.Text");
			this.lblPaperSource.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPaperSource.TextAlign")));
			this.lblPaperSource.Visible = ((bool)(resources.GetObject("lblPaperSource.Visible")));
			// 
			// lblTypeHeight
			// 
			this.lblTypeHeight.AccessibleDescription = ((string)(resources.GetObject("lblTypeHeight.AccessibleDescription")));
			this.lblTypeHeight.AccessibleName = ((string)(resources.GetObject("lblTypeHeight.AccessibleName")));
			this.lblTypeHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTypeHeight.Anchor")));
			this.lblTypeHeight.AutoSize = ((bool)(resources.GetObject("lblTypeHeight.AutoSize")));
			this.lblTypeHeight.BackColor = System.Drawing.Color.Transparent;
			this.lblTypeHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTypeHeight.Dock")));
			this.lblTypeHeight.Enabled = ((bool)(resources.GetObject("lblTypeHeight.Enabled")));
			this.lblTypeHeight.Font = ((System.Drawing.Font)(resources.GetObject("lblTypeHeight.Font")));
			this.lblTypeHeight.Image = ((System.Drawing.Image)(resources.GetObject("lblTypeHeight.Image")));
			this.lblTypeHeight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTypeHeight.ImageAlign")));
			this.lblTypeHeight.ImageIndex = ((int)(resources.GetObject("lblTypeHeight.ImageIndex")));
			this.lblTypeHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTypeHeight.ImeMode")));
			this.lblTypeHeight.Location = ((System.Drawing.Point)(resources.GetObject("lblTypeHeight.Location")));
			this.lblTypeHeight.Name = "lblTypeHeight";
			this.lblTypeHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTypeHeight.RightToLeft")));
			this.lblTypeHeight.Size = ((System.Drawing.Size)(resources.GetObject("lblTypeHeight.Size")));
			this.lblTypeHeight.TabIndex = ((int)(resources.GetObject("lblTypeHeight.TabIndex")));
			this.lblTypeHeight.Text = resources.GetString("lblTypeHeight.Text");
			this.lblTypeHeight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTypeHeight.TextAlign")));
			this.lblTypeHeight.Visible = ((bool)(resources.GetObject("lblTypeHeight.Visible")));
			// 
			// lblTypeWidth
			// 
			this.lblTypeWidth.AccessibleDescription = ((string)(resources.GetObject("lblTypeWidth.AccessibleDescription")));
			this.lblTypeWidth.AccessibleName = ((string)(resources.GetObject("lblTypeWidth.AccessibleName")));
			this.lblTypeWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTypeWidth.Anchor")));
			this.lblTypeWidth.AutoSize = ((bool)(resources.GetObject("lblTypeWidth.AutoSize")));
			this.lblTypeWidth.BackColor = System.Drawing.Color.Transparent;
			this.lblTypeWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTypeWidth.Dock")));
			this.lblTypeWidth.Enabled = ((bool)(resources.GetObject("lblTypeWidth.Enabled")));
			this.lblTypeWidth.Font = ((System.Drawing.Font)(resources.GetObject("lblTypeWidth.Font")));
			this.lblTypeWidth.Image = ((System.Drawing.Image)(resources.GetObject("lblTypeWidth.Image")));
			this.lblTypeWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTypeWidth.ImageAlign")));
			this.lblTypeWidth.ImageIndex = ((int)(resources.GetObject("lblTypeWidth.ImageIndex")));
			this.lblTypeWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTypeWidth.ImeMode")));
			this.lblTypeWidth.Location = ((System.Drawing.Point)(resources.GetObject("lblTypeWidth.Location")));
			this.lblTypeWidth.Name = "lblTypeWidth";
			this.lblTypeWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTypeWidth.RightToLeft")));
			this.lblTypeWidth.Size = ((System.Drawing.Size)(resources.GetObject("lblTypeWidth.Size")));
			this.lblTypeWidth.TabIndex = ((int)(resources.GetObject("lblTypeWidth.TabIndex")));
			this.lblTypeWidth.Text = resources.GetString("lblTypeWidth.Text");
			this.lblTypeWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTypeWidth.TextAlign")));
			this.lblTypeWidth.Visible = ((bool)(resources.GetObject("lblTypeWidth.Visible")));
			// 
			// lblType
			// 
			this.lblType.AccessibleDescription = ((string)(resources.GetObject("lblType.AccessibleDescription")));
			this.lblType.AccessibleName = ((string)(resources.GetObject("lblType.AccessibleName")));
			this.lblType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblType.Anchor")));
			this.lblType.AutoSize = ((bool)(resources.GetObject("lblType.AutoSize")));
			this.lblType.BackColor = System.Drawing.Color.Transparent;
			this.lblType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblType.Dock")));
			this.lblType.Enabled = ((bool)(resources.GetObject("lblType.Enabled")));
			this.lblType.Font = ((System.Drawing.Font)(resources.GetObject("lblType.Font")));
			this.lblType.Image = ((System.Drawing.Image)(resources.GetObject("lblType.Image")));
			this.lblType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblType.ImageAlign")));
			this.lblType.ImageIndex = ((int)(resources.GetObject("lblType.ImageIndex")));
			this.lblType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblType.ImeMode")));
			this.lblType.Location = ((System.Drawing.Point)(resources.GetObject("lblType.Location")));
			this.lblType.Name = "lblType";
			this.lblType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblType.RightToLeft")));
			this.lblType.Size = ((System.Drawing.Size)(resources.GetObject("lblType.Size")));
			this.lblType.TabIndex = ((int)(resources.GetObject("lblType.TabIndex")));
			this.lblType.Text = resources.GetString("lblType.Text");
			this.lblType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblType.TextAlign")));
			this.lblType.Visible = ((bool)(resources.GetObject("lblType.Visible")));
			// 
			// lbPaperType
			// 
			this.lbPaperType.AccessibleDescription = ((string)(resources.GetObject("lbPaperType.AccessibleDescription")));
			this.lbPaperType.AccessibleName = ((string)(resources.GetObject("lbPaperType.AccessibleName")));
			this.lbPaperType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPaperType.Anchor")));
			this.lbPaperType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbPaperType.BackgroundImage")));
			this.lbPaperType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPaperType.Dock")));
			this.lbPaperType.Enabled = ((bool)(resources.GetObject("lbPaperType.Enabled")));
			this.lbPaperType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPaperType.ImeMode")));
			this.lbPaperType.ItemHeight = 16;
			this.lbPaperType.Location = ((System.Drawing.Point)(resources.GetObject("lbPaperType.Location")));
			this.lbPaperType.Name = "lbPaperType";
			this.lbPaperType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPaperType.RightToLeft")));
			this.lbPaperType.Size = ((System.Drawing.Size)(resources.GetObject("lbPaperType.Size")));
			this.lbPaperType.TabIndex = ((int)(resources.GetObject("lbPaperType.TabIndex")));
			this.lbPaperType.ToolTip = resources.GetString("lbPaperType.ToolTip");
			this.lbPaperType.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lbPaperType.ToolTipIconType")));
			this.lbPaperType.Visible = ((bool)(resources.GetObject("lbPaperType.Visible")));
			this.lbPaperType.SelectedIndexChanged += new System.EventHandler(this.lbPaperType_SelectedIndexChanged);
			// 
			// cbPaperSource
			// 
			this.cbPaperSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPaperSource.Anchor")));
			this.cbPaperSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPaperSource.BackgroundImage")));
			this.cbPaperSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPaperSource.Dock")));
			this.cbPaperSource.EditValue = resources.GetString("cbPaperSource.EditValue");
			this.cbPaperSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPaperSource.ImeMode")));
			this.cbPaperSource.Location = ((System.Drawing.Point)(resources.GetObject("cbPaperSource.Location")));
			this.cbPaperSource.Name = "cbPaperSource";
			this.cbPaperSource.Properties.AccessibleDescription = ((string)(resources.GetObject("cbPaperSource.Properties.AccessibleDescription")));
			this.cbPaperSource.Properties.AccessibleName = ((string)(resources.GetObject("cbPaperSource.Properties.AccessibleName")));
			this.cbPaperSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbPaperSource.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbPaperSource.Properties.Mask.AutoComplete")));
			this.cbPaperSource.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbPaperSource.Properties.Mask.BeepOnError")));
			this.cbPaperSource.Properties.Mask.EditMask = resources.GetString("cbPaperSource.Properties.Mask.EditMask");
			this.cbPaperSource.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbPaperSource.Properties.Mask.IgnoreMaskBlank")));
			this.cbPaperSource.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbPaperSource.Properties.Mask.MaskType")));
			this.cbPaperSource.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbPaperSource.Properties.Mask.PlaceHolder")));
			this.cbPaperSource.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbPaperSource.Properties.Mask.SaveLiteral")));
			this.cbPaperSource.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbPaperSource.Properties.Mask.ShowPlaceHolders")));
			this.cbPaperSource.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbPaperSource.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbPaperSource.Properties.NullText = resources.GetString("cbPaperSource.Properties.NullText");
			this.cbPaperSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbPaperSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPaperSource.RightToLeft")));
			this.cbPaperSource.Size = ((System.Drawing.Size)(resources.GetObject("cbPaperSource.Size")));
			this.cbPaperSource.TabIndex = ((int)(resources.GetObject("cbPaperSource.TabIndex")));
			this.cbPaperSource.ToolTip = resources.GetString("cbPaperSource.ToolTip");
			this.cbPaperSource.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbPaperSource.ToolTipIconType")));
			this.cbPaperSource.Visible = ((bool)(resources.GetObject("cbPaperSource.Visible")));
			this.cbPaperSource.SelectedIndexChanged += new System.EventHandler(this.cbPaperSource_SelectedIndexChanged);
			// 
			// edtTypeWidth
			// 
			this.edtTypeWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtTypeWidth.Anchor")));
			this.edtTypeWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtTypeWidth.BackgroundImage")));
			this.edtTypeWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtTypeWidth.Dock")));
			this.edtTypeWidth.EditValue = resources.GetString("edtTypeWidth.EditValue");
			this.edtTypeWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtTypeWidth.ImeMode")));
			this.edtTypeWidth.Location = ((System.Drawing.Point)(resources.GetObject("edtTypeWidth.Location")));
			this.edtTypeWidth.Name = "edtTypeWidth";
			this.edtTypeWidth.Properties.AccessibleDescription = ((string)(resources.GetObject("edtTypeWidth.Properties.AccessibleDescription")));
			this.edtTypeWidth.Properties.AccessibleName = ((string)(resources.GetObject("edtTypeWidth.Properties.AccessibleName")));
			this.edtTypeWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtTypeWidth.Properties.Mask.AutoComplete")));
			this.edtTypeWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtTypeWidth.Properties.Mask.BeepOnError")));
			this.edtTypeWidth.Properties.Mask.EditMask = resources.GetString("edtTypeWidth.Properties.Mask.EditMask");
			this.edtTypeWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtTypeWidth.Properties.Mask.IgnoreMaskBlank")));
			this.edtTypeWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtTypeWidth.Properties.Mask.MaskType")));
			this.edtTypeWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtTypeWidth.Properties.Mask.PlaceHolder")));
			this.edtTypeWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtTypeWidth.Properties.Mask.SaveLiteral")));
			this.edtTypeWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtTypeWidth.Properties.Mask.ShowPlaceHolders")));
			this.edtTypeWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtTypeWidth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtTypeWidth.Properties.NullText = resources.GetString("edtTypeWidth.Properties.NullText");
			this.edtTypeWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtTypeWidth.RightToLeft")));
			this.edtTypeWidth.Size = ((System.Drawing.Size)(resources.GetObject("edtTypeWidth.Size")));
			this.edtTypeWidth.TabIndex = ((int)(resources.GetObject("edtTypeWidth.TabIndex")));
			this.edtTypeWidth.ToolTip = resources.GetString("edtTypeWidth.ToolTip");
			this.edtTypeWidth.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtTypeWidth.ToolTipIconType")));
			this.edtTypeWidth.Visible = ((bool)(resources.GetObject("edtTypeWidth.Visible")));
			this.edtTypeWidth.Validating += new System.ComponentModel.CancelEventHandler(this.edtSizeValidating);
			this.edtTypeWidth.Validated += new System.EventHandler(this.edtTypeSize_Validated);
			this.edtTypeWidth.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtSizeInvalidValue);
			// 
			// grpPageSize
			// 
			this.grpPageSize.AccessibleDescription = ((string)(resources.GetObject("grpPageSize.AccessibleDescription")));
			this.grpPageSize.AccessibleName = ((string)(resources.GetObject("grpPageSize.AccessibleName")));
			this.grpPageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpPageSize.Anchor")));
			this.grpPageSize.AutoScroll = ((bool)(resources.GetObject("grpPageSize.AutoScroll")));
			this.grpPageSize.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpPageSize.AutoScrollMargin")));
			this.grpPageSize.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpPageSize.AutoScrollMinSize")));
			this.grpPageSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpPageSize.BackgroundImage")));
			this.grpPageSize.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.edtPageHeight,
																					  this.lblPageHeight,
																					  this.lblPageWidth,
																					  this.lblPageDimensions,
																					  this.lblSize,
																					  this.edtPageWidth,
																					  this.lbPageSize});
			this.grpPageSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpPageSize.Dock")));
			this.grpPageSize.Enabled = ((bool)(resources.GetObject("grpPageSize.Enabled")));
			this.grpPageSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpPageSize.ImeMode")));
			this.grpPageSize.Location = ((System.Drawing.Point)(resources.GetObject("grpPageSize.Location")));
			this.grpPageSize.Name = "grpPageSize";
			this.grpPageSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpPageSize.RightToLeft")));
			this.grpPageSize.Size = ((System.Drawing.Size)(resources.GetObject("grpPageSize.Size")));
			this.grpPageSize.TabIndex = ((int)(resources.GetObject("grpPageSize.TabIndex")));
			this.grpPageSize.Text = resources.GetString("grpPageSize.Text");
			this.grpPageSize.Visible = ((bool)(resources.GetObject("grpPageSize.Visible")));
			// 
			// edtPageHeight
			// 
			this.edtPageHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtPageHeight.Anchor")));
			this.edtPageHeight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtPageHeight.BackgroundImage")));
			this.edtPageHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtPageHeight.Dock")));
			this.edtPageHeight.EditValue = resources.GetString("edtPageHeight.EditValue");
			this.edtPageHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtPageHeight.ImeMode")));
			this.edtPageHeight.Location = ((System.Drawing.Point)(resources.GetObject("edtPageHeight.Location")));
			this.edtPageHeight.Name = "edtPageHeight";
			this.edtPageHeight.Properties.AccessibleDescription = ((string)(resources.GetObject("edtPageHeight.Properties.AccessibleDescription")));
			this.edtPageHeight.Properties.AccessibleName = ((string)(resources.GetObject("edtPageHeight.Properties.AccessibleName")));
			this.edtPageHeight.Properties.Enabled = false;
			this.edtPageHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtPageHeight.Properties.Mask.AutoComplete")));
			this.edtPageHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtPageHeight.Properties.Mask.BeepOnError")));
			this.edtPageHeight.Properties.Mask.EditMask = resources.GetString("edtPageHeight.Properties.Mask.EditMask");
			this.edtPageHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtPageHeight.Properties.Mask.IgnoreMaskBlank")));
			this.edtPageHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPageHeight.Properties.Mask.MaskType")));
			this.edtPageHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtPageHeight.Properties.Mask.PlaceHolder")));
			this.edtPageHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtPageHeight.Properties.Mask.SaveLiteral")));
			this.edtPageHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtPageHeight.Properties.Mask.ShowPlaceHolders")));
			this.edtPageHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtPageHeight.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtPageHeight.Properties.NullText = resources.GetString("edtPageHeight.Properties.NullText");
			this.edtPageHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtPageHeight.RightToLeft")));
			this.edtPageHeight.Size = ((System.Drawing.Size)(resources.GetObject("edtPageHeight.Size")));
			this.edtPageHeight.TabIndex = ((int)(resources.GetObject("edtPageHeight.TabIndex")));
			this.edtPageHeight.ToolTip = resources.GetString("edtPageHeight.ToolTip");
			this.edtPageHeight.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtPageHeight.ToolTipIconType")));
			this.edtPageHeight.Visible = ((bool)(resources.GetObject("edtPageHeight.Visible")));
			// 
			// lblPageHeight
			// 
			this.lblPageHeight.AccessibleDescription = ((string)(resources.GetObject("lblPageHeight.AccessibleDescription")));
			this.lblPageHeight.AccessibleName = ((string)(resources.GetObject("lblPageHeight.AccessibleName")));
			this.lblPageHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPageHeight.Anchor")));
			this.lblPageHeight.AutoSize = ((bool)(resources.GetObject("lblPageHeight.AutoSize")));
			this.lblPageHeight.BackColor = System.Drawing.Color.Transparent;
			this.lblPageHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPageHeight.Dock")));
			this.lblPageHeight.Enabled = ((bool)(resources.GetObject("lblPageHeight.Enabled")));
			this.lblPageHeight.Font = ((System.Drawing.Font)(resources.GetObject("lblPageHeight.Font")));
			this.lblPageHeight.Image = ((System.Drawing.Image)(resources.GetObject("lblPageHeight.Image")));
			this.lblPageHeight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageHeight.ImageAlign")));
			this.lblPageHeight.ImageIndex = ((int)(resources.GetObject("lblPageHeight.ImageIndex")));
			this.lblPageHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPageHeight.ImeMode")));
			this.lblPageHeight.Location = ((System.Drawing.Point)(resources.GetObject("lblPageHeight.Location")));
			this.lblPageHeight.Name = "lblPageHeight";
			this.lblPageHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPageHeight.RightToLeft")));
			this.lblPageHeight.Size = ((System.Drawing.Size)(resources.GetObject("lblPageHeight.Size")));
			this.lblPageHeight.TabIndex = ((int)(resources.GetObject("lblPageHeight.TabIndex")));
			this.lblPageHeight.Text = resources.GetString("lblPageHeight.Text");
			this.lblPageHeight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageHeight.TextAlign")));
			this.lblPageHeight.Visible = ((bool)(resources.GetObject("lblPageHeight.Visible")));
			// 
			// lblPageWidth
			// 
			this.lblPageWidth.AccessibleDescription = ((string)(resources.GetObject("lblPageWidth.AccessibleDescription")));
			this.lblPageWidth.AccessibleName = ((string)(resources.GetObject("lblPageWidth.AccessibleName")));
			this.lblPageWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPageWidth.Anchor")));
			this.lblPageWidth.AutoSize = ((bool)(resources.GetObject("lblPageWidth.AutoSize")));
			this.lblPageWidth.BackColor = System.Drawing.Color.Transparent;
			this.lblPageWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPageWidth.Dock")));
			this.lblPageWidth.Enabled = ((bool)(resources.GetObject("lblPageWidth.Enabled")));
			this.lblPageWidth.Font = ((System.Drawing.Font)(resources.GetObject("lblPageWidth.Font")));
			this.lblPageWidth.Image = ((System.Drawing.Image)(resources.GetObject("lblPageWidth.Image")));
			this.lblPageWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageWidth.ImageAlign")));
			this.lblPageWidth.ImageIndex = ((int)(resources.GetObject("lblPageWidth.ImageIndex")));
			this.lblPageWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPageWidth.ImeMode")));
			this.lblPageWidth.Location = ((System.Drawing.Point)(resources.GetObject("lblPageWidth.Location")));
			this.lblPageWidth.Name = "lblPageWidth";
			this.lblPageWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPageWidth.RightToLeft")));
			this.lblPageWidth.Size = ((System.Drawing.Size)(resources.GetObject("lblPageWidth.Size")));
			this.lblPageWidth.TabIndex = ((int)(resources.GetObject("lblPageWidth.TabIndex")));
			this.lblPageWidth.Text = resources.GetString("lblPageWidth.Text");
			this.lblPageWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageWidth.TextAlign")));
			this.lblPageWidth.Visible = ((bool)(resources.GetObject("lblPageWidth.Visible")));
			// 
			// lblPageDimensions
			// 
			this.lblPageDimensions.AccessibleDescription = ((string)(resources.GetObject("lblPageDimensions.AccessibleDescription")));
			this.lblPageDimensions.AccessibleName = ((string)(resources.GetObject("lblPageDimensions.AccessibleName")));
			this.lblPageDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPageDimensions.Anchor")));
			this.lblPageDimensions.AutoSize = ((bool)(resources.GetObject("lblPageDimensions.AutoSize")));
			this.lblPageDimensions.BackColor = System.Drawing.Color.Transparent;
			this.lblPageDimensions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPageDimensions.Dock")));
			this.lblPageDimensions.Enabled = ((bool)(resources.GetObject("lblPageDimensions.Enabled")));
			this.lblPageDimensions.Font = ((System.Drawing.Font)(resources.GetObject("lblPageDimensions.Font")));
			this.lblPageDimensions.Image = ((System.Drawing.Image)(resources.GetObject("lblPageDimensions.Image")));
			this.lblPageDimensions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageDimensions.ImageAlign")));
			this.lblPageDimensions.ImageIndex = ((int)(resources.GetObject("lblPageDimensions.ImageIndex")));
			this.lblPageDimensions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPageDimensions.ImeMode")));
			this.lblPageDimensions.Location = ((System.Drawing.Point)(resources.GetObject("lblPageDimensions.Location")));
			this.lblPageDimensions.Name = "lblPageDimensions";
			this.lblPageDimensions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPageDimensions.RightToLeft")));
			this.lblPageDimensions.Size = ((System.Drawing.Size)(resources.GetObject("lblPageDimensions.Size")));
			this.lblPageDimensions.TabIndex = ((int)(resources.GetObject("lblPageDimensions.TabIndex")));
			this.lblPageDimensions.Text = resources.GetString("lblPageDimensions.Text");
			this.lblPageDimensions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageDimensions.TextAlign")));
			this.lblPageDimensions.Visible = ((bool)(resources.GetObject("lblPageDimensions.Visible")));
			// 
			// lblSize
			// 
			this.lblSize.AccessibleDescription = ((string)(resources.GetObject("lblSize.AccessibleDescription")));
			this.lblSize.AccessibleName = ((string)(resources.GetObject("lblSize.AccessibleName")));
			this.lblSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSize.Anchor")));
			this.lblSize.AutoSize = ((bool)(resources.GetObject("lblSize.AutoSize")));
			this.lblSize.BackColor = System.Drawing.Color.Transparent;
			this.lblSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSize.Dock")));
			this.lblSize.Enabled = ((bool)(resources.GetObject("lblSize.Enabled")));
			this.lblSize.Font = ((System.Drawing.Font)(resources.GetObject("lblSize.Font")));
			this.lblSize.Image = ((System.Drawing.Image)(resources.GetObject("lblSize.Image")));
			this.lblSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSize.ImageAlign")));
			this.lblSize.ImageIndex = ((int)(resources.GetObject("lblSize.ImageIndex")));
			this.lblSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSize.ImeMode")));
			this.lblSize.Location = ((System.Drawing.Point)(resources.GetObject("lblSize.Location")));
			this.lblSize.Name = "lblSize";
			this.lblSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSize.RightToLeft")));
			this.lblSize.Size = ((System.Drawing.Size)(resources.GetObject("lblSize.Size")));
			this.lblSize.TabIndex = ((int)(resources.GetObject("lblSize.TabIndex")));
			this.lblSize.Text = resources.GetString("lblSize.Text");
			this.lblSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSize.TextAlign")));
			this.lblSize.Visible = ((bool)(resources.GetObject("lblSize.Visible")));
			// 
			// edtPageWidth
			// 
			this.edtPageWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtPageWidth.Anchor")));
			this.edtPageWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtPageWidth.BackgroundImage")));
			this.edtPageWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtPageWidth.Dock")));
			this.edtPageWidth.EditValue = resources.GetString("edtPageWidth.EditValue");
			this.edtPageWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtPageWidth.ImeMode")));
			this.edtPageWidth.Location = ((System.Drawing.Point)(resources.GetObject("edtPageWidth.Location")));
			this.edtPageWidth.Name = "edtPageWidth";
			this.edtPageWidth.Properties.AccessibleDescription = ((string)(resources.GetObject("edtPageWidth.Properties.AccessibleDescription")));
			this.edtPageWidth.Properties.AccessibleName = ((string)(resources.GetObject("edtPageWidth.Properties.AccessibleName")));
			this.edtPageWidth.Properties.Enabled = false;
			this.edtPageWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtPageWidth.Properties.Mask.AutoComplete")));
			this.edtPageWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtPageWidth.Properties.Mask.BeepOnError")));
			this.edtPageWidth.Properties.Mask.EditMask = resources.GetString("edtPageWidth.Properties.Mask.EditMask");
			this.edtPageWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtPageWidth.Properties.Mask.IgnoreMaskBlank")));
			this.edtPageWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPageWidth.Properties.Mask.MaskType")));
			this.edtPageWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtPageWidth.Properties.Mask.PlaceHolder")));
			this.edtPageWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtPageWidth.Properties.Mask.SaveLiteral")));
			this.edtPageWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtPageWidth.Properties.Mask.ShowPlaceHolders")));
			this.edtPageWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtPageWidth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtPageWidth.Properties.NullText = resources.GetString("edtPageWidth.Properties.NullText");
			this.edtPageWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtPageWidth.RightToLeft")));
			this.edtPageWidth.Size = ((System.Drawing.Size)(resources.GetObject("edtPageWidth.Size")));
			this.edtPageWidth.TabIndex = ((int)(resources.GetObject("edtPageWidth.TabIndex")));
			this.edtPageWidth.ToolTip = resources.GetString("edtPageWidth.ToolTip");
			this.edtPageWidth.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtPageWidth.ToolTipIconType")));
			this.edtPageWidth.Visible = ((bool)(resources.GetObject("edtPageWidth.Visible")));
			// 
			// lbPageSize
			// 
			this.lbPageSize.AccessibleDescription = ((string)(resources.GetObject("lbPageSize.AccessibleDescription")));
			this.lbPageSize.AccessibleName = ((string)(resources.GetObject("lbPageSize.AccessibleName")));
			this.lbPageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPageSize.Anchor")));
			this.lbPageSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbPageSize.BackgroundImage")));
			this.lbPageSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPageSize.Dock")));
			this.lbPageSize.Enabled = ((bool)(resources.GetObject("lbPageSize.Enabled")));
			this.lbPageSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPageSize.ImeMode")));
			this.lbPageSize.ItemHeight = 16;
			this.lbPageSize.Location = ((System.Drawing.Point)(resources.GetObject("lbPageSize.Location")));
			this.lbPageSize.Name = "lbPageSize";
			this.lbPageSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPageSize.RightToLeft")));
			this.lbPageSize.Size = ((System.Drawing.Size)(resources.GetObject("lbPageSize.Size")));
			this.lbPageSize.TabIndex = ((int)(resources.GetObject("lbPageSize.TabIndex")));
			this.lbPageSize.ToolTip = resources.GetString("lbPageSize.ToolTip");
			this.lbPageSize.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lbPageSize.ToolTipIconType")));
			this.lbPageSize.Visible = ((bool)(resources.GetObject("lbPageSize.Visible")));
			this.lbPageSize.SelectedIndexChanged += new System.EventHandler(this.lbPageSize_SelectedIndexChanged);
			// 
			// grpMargins
			// 
			this.grpMargins.AccessibleDescription = ((string)(resources.GetObject("grpMargins.AccessibleDescription")));
			this.grpMargins.AccessibleName = ((string)(resources.GetObject("grpMargins.AccessibleName")));
			this.grpMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpMargins.Anchor")));
			this.grpMargins.AutoScroll = ((bool)(resources.GetObject("grpMargins.AutoScroll")));
			this.grpMargins.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpMargins.AutoScrollMargin")));
			this.grpMargins.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpMargins.AutoScrollMinSize")));
			this.grpMargins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpMargins.BackgroundImage")));
			this.grpMargins.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.edtRight,
																					 this.edtLeft,
																					 this.edtBottom,
																					 this.edtTop,
																					 this.lblRight,
																					 this.lblLeft,
																					 this.lblBottom,
																					 this.lblTop});
			this.grpMargins.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpMargins.Dock")));
			this.grpMargins.Enabled = ((bool)(resources.GetObject("grpMargins.Enabled")));
			this.grpMargins.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpMargins.ImeMode")));
			this.grpMargins.Location = ((System.Drawing.Point)(resources.GetObject("grpMargins.Location")));
			this.grpMargins.Name = "grpMargins";
			this.grpMargins.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpMargins.RightToLeft")));
			this.grpMargins.Size = ((System.Drawing.Size)(resources.GetObject("grpMargins.Size")));
			this.grpMargins.TabIndex = ((int)(resources.GetObject("grpMargins.TabIndex")));
			this.grpMargins.Text = resources.GetString("grpMargins.Text");
			this.grpMargins.Visible = ((bool)(resources.GetObject("grpMargins.Visible")));
			// 
			// edtRight
			// 
			this.edtRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtRight.Anchor")));
			this.edtRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtRight.BackgroundImage")));
			this.edtRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtRight.Dock")));
			this.edtRight.EditValue = resources.GetString("edtRight.EditValue");
			this.edtRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtRight.ImeMode")));
			this.edtRight.Location = ((System.Drawing.Point)(resources.GetObject("edtRight.Location")));
			this.edtRight.Name = "edtRight";
			this.edtRight.Properties.AccessibleDescription = ((string)(resources.GetObject("edtRight.Properties.AccessibleDescription")));
			this.edtRight.Properties.AccessibleName = ((string)(resources.GetObject("edtRight.Properties.AccessibleName")));
			this.edtRight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtRight.Properties.Mask.AutoComplete")));
			this.edtRight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtRight.Properties.Mask.BeepOnError")));
			this.edtRight.Properties.Mask.EditMask = resources.GetString("edtRight.Properties.Mask.EditMask");
			this.edtRight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtRight.Properties.Mask.IgnoreMaskBlank")));
			this.edtRight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtRight.Properties.Mask.MaskType")));
			this.edtRight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtRight.Properties.Mask.PlaceHolder")));
			this.edtRight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtRight.Properties.Mask.SaveLiteral")));
			this.edtRight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtRight.Properties.Mask.ShowPlaceHolders")));
			this.edtRight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtRight.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtRight.Properties.NullText = resources.GetString("edtRight.Properties.NullText");
			this.edtRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtRight.RightToLeft")));
			this.edtRight.Size = ((System.Drawing.Size)(resources.GetObject("edtRight.Size")));
			this.edtRight.TabIndex = ((int)(resources.GetObject("edtRight.TabIndex")));
			this.edtRight.ToolTip = resources.GetString("edtRight.ToolTip");
			this.edtRight.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtRight.ToolTipIconType")));
			this.edtRight.Visible = ((bool)(resources.GetObject("edtRight.Visible")));
			this.edtRight.Validating += new System.ComponentModel.CancelEventHandler(this.edtSizeValidating);
			this.edtRight.Validated += new System.EventHandler(this.edtMargins_Validated);
			this.edtRight.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtSizeInvalidValue);
			// 
			// edtLeft
			// 
			this.edtLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtLeft.Anchor")));
			this.edtLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtLeft.BackgroundImage")));
			this.edtLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtLeft.Dock")));
			this.edtLeft.EditValue = resources.GetString("edtLeft.EditValue");
			this.edtLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtLeft.ImeMode")));
			this.edtLeft.Location = ((System.Drawing.Point)(resources.GetObject("edtLeft.Location")));
			this.edtLeft.Name = "edtLeft";
			this.edtLeft.Properties.AccessibleDescription = ((string)(resources.GetObject("edtLeft.Properties.AccessibleDescription")));
			this.edtLeft.Properties.AccessibleName = ((string)(resources.GetObject("edtLeft.Properties.AccessibleName")));
			this.edtLeft.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtLeft.Properties.Mask.AutoComplete")));
			this.edtLeft.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtLeft.Properties.Mask.BeepOnError")));
			this.edtLeft.Properties.Mask.EditMask = resources.GetString("edtLeft.Properties.Mask.EditMask");
			this.edtLeft.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtLeft.Properties.Mask.IgnoreMaskBlank")));
			this.edtLeft.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtLeft.Properties.Mask.MaskType")));
			this.edtLeft.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtLeft.Properties.Mask.PlaceHolder")));
			this.edtLeft.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtLeft.Properties.Mask.SaveLiteral")));
			this.edtLeft.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtLeft.Properties.Mask.ShowPlaceHolders")));
			this.edtLeft.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtLeft.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtLeft.Properties.NullText = resources.GetString("edtLeft.Properties.NullText");
			this.edtLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtLeft.RightToLeft")));
			this.edtLeft.Size = ((System.Drawing.Size)(resources.GetObject("edtLeft.Size")));
			this.edtLeft.TabIndex = ((int)(resources.GetObject("edtLeft.TabIndex")));
			this.edtLeft.ToolTip = resources.GetString("edtLeft.ToolTip");
			this.edtLeft.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtLeft.ToolTipIconType")));
			this.edtLeft.Visible = ((bool)(resources.GetObject("edtLeft.Visible")));
			this.edtLeft.Validating += new System.ComponentModel.CancelEventHandler(this.edtSizeValidating);
			this.edtLeft.Validated += new System.EventHandler(this.edtMargins_Validated);
			this.edtLeft.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtSizeInvalidValue);
			// 
			// edtBottom
			// 
			this.edtBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtBottom.Anchor")));
			this.edtBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtBottom.BackgroundImage")));
			this.edtBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtBottom.Dock")));
			this.edtBottom.EditValue = resources.GetString("edtBottom.EditValue");
			this.edtBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtBottom.ImeMode")));
			this.edtBottom.Location = ((System.Drawing.Point)(resources.GetObject("edtBottom.Location")));
			this.edtBottom.Name = "edtBottom";
			this.edtBottom.Properties.AccessibleDescription = ((string)(resources.GetObject("edtBottom.Properties.AccessibleDescription")));
			this.edtBottom.Properties.AccessibleName = ((string)(resources.GetObject("edtBottom.Properties.AccessibleName")));
			this.edtBottom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtBottom.Properties.Mask.AutoComplete")));
			this.edtBottom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtBottom.Properties.Mask.BeepOnError")));
			this.edtBottom.Properties.Mask.EditMask = resources.GetString("edtBottom.Properties.Mask.EditMask");
			this.edtBottom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtBottom.Properties.Mask.IgnoreMaskBlank")));
			this.edtBottom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtBottom.Properties.Mask.MaskType")));
			this.edtBottom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtBottom.Properties.Mask.PlaceHolder")));
			this.edtBottom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtBottom.Properties.Mask.SaveLiteral")));
			this.edtBottom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtBottom.Properties.Mask.ShowPlaceHolders")));
			this.edtBottom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtBottom.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtBottom.Properties.NullText = resources.GetString("edtBottom.Properties.NullText");
			this.edtBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtBottom.RightToLeft")));
			this.edtBottom.Size = ((System.Drawing.Size)(resources.GetObject("edtBottom.Size")));
			this.edtBottom.TabIndex = ((int)(resources.GetObject("edtBottom.TabIndex")));
			this.edtBottom.ToolTip = resources.GetString("edtBottom.ToolTip");
			this.edtBottom.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtBottom.ToolTipIconType")));
			this.edtBottom.Visible = ((bool)(resources.GetObject("edtBottom.Visible")));
			this.edtBottom.Validating += new System.ComponentModel.CancelEventHandler(this.edtSizeValidating);
			this.edtBottom.Validated += new System.EventHandler(this.edtMargins_Validated);
			this.edtBottom.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtSizeInvalidValue);
			// 
			// edtTop
			// 
			this.edtTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtTop.Anchor")));
			this.edtTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtTop.BackgroundImage")));
			this.edtTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtTop.Dock")));
			this.edtTop.EditValue = resources.GetString("edtTop.EditValue");
			this.edtTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtTop.ImeMode")));
			this.edtTop.Location = ((System.Drawing.Point)(resources.GetObject("edtTop.Location")));
			this.edtTop.Name = "edtTop";
			this.edtTop.Properties.AccessibleDescription = ((string)(resources.GetObject("edtTop.Properties.AccessibleDescription")));
			this.edtTop.Properties.AccessibleName = ((string)(resources.GetObject("edtTop.Properties.AccessibleName")));
			this.edtTop.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtTop.Properties.Mask.AutoComplete")));
			this.edtTop.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtTop.Properties.Mask.BeepOnError")));
			this.edtTop.Properties.Mask.EditMask = resources.GetString("edtTop.Properties.Mask.EditMask");
			this.edtTop.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtTop.Properties.Mask.IgnoreMaskBlank")));
			this.edtTop.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtTop.Properties.Mask.MaskType")));
			this.edtTop.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtTop.Properties.Mask.PlaceHolder")));
			this.edtTop.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtTop.Properties.Mask.SaveLiteral")));
			this.edtTop.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtTop.Properties.Mask.ShowPlaceHolders")));
			this.edtTop.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtTop.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edtTop.Properties.NullText = resources.GetString("edtTop.Properties.NullText");
			this.edtTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtTop.RightToLeft")));
			this.edtTop.Size = ((System.Drawing.Size)(resources.GetObject("edtTop.Size")));
			this.edtTop.TabIndex = ((int)(resources.GetObject("edtTop.TabIndex")));
			this.edtTop.ToolTip = resources.GetString("edtTop.ToolTip");
			this.edtTop.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("edtTop.ToolTipIconType")));
			this.edtTop.Visible = ((bool)(resources.GetObject("edtTop.Visible")));
			this.edtTop.Validating += new System.ComponentModel.CancelEventHandler(this.edtSizeValidating);
			this.edtTop.Validated += new System.EventHandler(this.edtMargins_Validated);
			this.edtTop.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edtSizeInvalidValue);
			// 
			// lblRight
			// 
			this.lblRight.AccessibleDescription = ((string)(resources.GetObject("lblRight.AccessibleDescription")));
			this.lblRight.AccessibleName = ((string)(resources.GetObject("lblRight.AccessibleName")));
			this.lblRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRight.Anchor")));
			this.lblRight.AutoSize = ((bool)(resources.GetObject("lblRight.AutoSize")));
			this.lblRight.BackColor = System.Drawing.Color.Transparent;
			this.lblRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRight.Dock")));
			this.lblRight.Enabled = ((bool)(resources.GetObject("lblRight.Enabled")));
			this.lblRight.Font = ((System.Drawing.Font)(resources.GetObject("lblRight.Font")));
			this.lblRight.Image = ((System.Drawing.Image)(resources.GetObject("lblRight.Image")));
			this.lblRight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRight.ImageAlign")));
			this.lblRight.ImageIndex = ((int)(resources.GetObject("lblRight.ImageIndex")));
			this.lblRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRight.ImeMode")));
			this.lblRight.Location = ((System.Drawing.Point)(resources.GetObject("lblRight.Location")));
			this.lblRight.Name = "lblRight";
			this.lblRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRight.RightToLeft")));
			this.lblRight.Size = ((System.Drawing.Size)(resources.GetObject("lblRight.Size")));
			this.lblRight.TabIndex = ((int)(resources.GetObject("lblRight.TabIndex")));
			this.lblRight.Text = resources.GetString("lblRight.Text");
			this.lblRight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRight.TextAlign")));
			this.lblRight.Visible = ((bool)(resources.GetObject("lblRight.Visible")));
			// 
			// lblLeft
			// 
			this.lblLeft.AccessibleDescription = ((string)(resources.GetObject("lblLeft.AccessibleDescription")));
			this.lblLeft.AccessibleName = ((string)(resources.GetObject("lblLeft.AccessibleName")));
			this.lblLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLeft.Anchor")));
			this.lblLeft.AutoSize = ((bool)(resources.GetObject("lblLeft.AutoSize")));
			this.lblLeft.BackColor = System.Drawing.Color.Transparent;
			this.lblLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLeft.Dock")));
			this.lblLeft.Enabled = ((bool)(resources.GetObject("lblLeft.Enabled")));
			this.lblLeft.Font = ((System.Drawing.Font)(resources.GetObject("lblLeft.Font")));
			this.lblLeft.Image = ((System.Drawing.Image)(resources.GetObject("lblLeft.Image")));
			this.lblLeft.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeft.ImageAlign")));
			this.lblLeft.ImageIndex = ((int)(resources.GetObject("lblLeft.ImageIndex")));
			this.lblLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLeft.ImeMode")));
			this.lblLeft.Location = ((System.Drawing.Point)(resources.GetObject("lblLeft.Location")));
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLeft.RightToLeft")));
			this.lblLeft.Size = ((System.Drawing.Size)(resources.GetObject("lblLeft.Size")));
			this.lblLeft.TabIndex = ((int)(resources.GetObject("lblLeft.TabIndex")));
			this.lblLeft.Text = resources.GetString("lblLeft.Text");
			this.lblLeft.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeft.TextAlign")));
			this.lblLeft.Visible = ((bool)(resources.GetObject("lblLeft.Visible")));
			// 
			// lblBottom
			// 
			this.lblBottom.AccessibleDescription = ((string)(resources.GetObject("lblBottom.AccessibleDescription")));
			this.lblBottom.AccessibleName = ((string)(resources.GetObject("lblBottom.AccessibleName")));
			this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBottom.Anchor")));
			this.lblBottom.AutoSize = ((bool)(resources.GetObject("lblBottom.AutoSize")));
			this.lblBottom.BackColor = System.Drawing.Color.Transparent;
			this.lblBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBottom.Dock")));
			this.lblBottom.Enabled = ((bool)(resources.GetObject("lblBottom.Enabled")));
			this.lblBottom.Font = ((System.Drawing.Font)(resources.GetObject("lblBottom.Font")));
			this.lblBottom.Image = ((System.Drawing.Image)(resources.GetObject("lblBottom.Image")));
			this.lblBottom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBottom.ImageAlign")));
			this.lblBottom.ImageIndex = ((int)(resources.GetObject("lblBottom.ImageIndex")));
			this.lblBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBottom.ImeMode")));
			this.lblBottom.Location = ((System.Drawing.Point)(resources.GetObject("lblBottom.Location")));
			this.lblBottom.Name = "lblBottom";
			this.lblBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBottom.RightToLeft")));
			this.lblBottom.Size = ((System.Drawing.Size)(resources.GetObject("lblBottom.Size")));
			this.lblBottom.TabIndex = ((int)(resources.GetObject("lblBottom.TabIndex")));
			this.lblBottom.Text = resources.GetString("lblBottom.Text");
			this.lblBottom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBottom.TextAlign")));
			this.lblBottom.Visible = ((bool)(resources.GetObject("lblBottom.Visible")));
			// 
			// lblTop
			// 
			this.lblTop.AccessibleDescription = ((string)(resources.GetObject("lblTop.AccessibleDescription")));
			this.lblTop.AccessibleName = ((string)(resources.GetObject("lblTop.AccessibleName")));
			this.lblTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTop.Anchor")));
			this.lblTop.AutoSize = ((bool)(resources.GetObject("lblTop.AutoSize")));
			this.lblTop.BackColor = System.Drawing.Color.Transparent;
			this.lblTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTop.Dock")));
			this.lblTop.Enabled = ((bool)(resources.GetObject("lblTop.Enabled")));
			this.lblTop.Font = ((System.Drawing.Font)(resources.GetObject("lblTop.Font")));
			this.lblTop.Image = ((System.Drawing.Image)(resources.GetObject("lblTop.Image")));
			this.lblTop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTop.ImageAlign")));
			this.lblTop.ImageIndex = ((int)(resources.GetObject("lblTop.ImageIndex")));
			this.lblTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTop.ImeMode")));
			this.lblTop.Location = ((System.Drawing.Point)(resources.GetObject("lblTop.Location")));
			this.lblTop.Name = "lblTop";
			this.lblTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTop.RightToLeft")));
			this.lblTop.Size = ((System.Drawing.Size)(resources.GetObject("lblTop.Size")));
			this.lblTop.TabIndex = ((int)(resources.GetObject("lblTop.TabIndex")));
			this.lblTop.Text = resources.GetString("lblTop.Text");
			this.lblTop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTop.TextAlign")));
			this.lblTop.Visible = ((bool)(resources.GetObject("lblTop.Visible")));
			// 
			// grpPageOrientation
			// 
			this.grpPageOrientation.AccessibleDescription = ((string)(resources.GetObject("grpPageOrientation.AccessibleDescription")));
			this.grpPageOrientation.AccessibleName = ((string)(resources.GetObject("grpPageOrientation.AccessibleName")));
			this.grpPageOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpPageOrientation.Anchor")));
			this.grpPageOrientation.AutoScroll = ((bool)(resources.GetObject("grpPageOrientation.AutoScroll")));
			this.grpPageOrientation.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpPageOrientation.AutoScrollMargin")));
			this.grpPageOrientation.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpPageOrientation.AutoScrollMinSize")));
			this.grpPageOrientation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpPageOrientation.BackgroundImage")));
			this.grpPageOrientation.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.pctPreview,
																							 this.rgrpOrientation});
			this.grpPageOrientation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpPageOrientation.Dock")));
			this.grpPageOrientation.Enabled = ((bool)(resources.GetObject("grpPageOrientation.Enabled")));
			this.grpPageOrientation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpPageOrientation.ImeMode")));
			this.grpPageOrientation.Location = ((System.Drawing.Point)(resources.GetObject("grpPageOrientation.Location")));
			this.grpPageOrientation.Name = "grpPageOrientation";
			this.grpPageOrientation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpPageOrientation.RightToLeft")));
			this.grpPageOrientation.Size = ((System.Drawing.Size)(resources.GetObject("grpPageOrientation.Size")));
			this.grpPageOrientation.TabIndex = ((int)(resources.GetObject("grpPageOrientation.TabIndex")));
			this.grpPageOrientation.Text = resources.GetString("grpPageOrientation.Text");
			this.grpPageOrientation.Visible = ((bool)(resources.GetObject("grpPageOrientation.Visible")));
			// 
			// pctPreview
			// 
			this.pctPreview.AccessibleDescription = ((string)(resources.GetObject("pctPreview.AccessibleDescription")));
			this.pctPreview.AccessibleName = ((string)(resources.GetObject("pctPreview.AccessibleName")));
			this.pctPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pctPreview.Anchor")));
			this.pctPreview.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pctPreview.Appearance.Options.UseBackColor = true;
			this.pctPreview.AutoScroll = ((bool)(resources.GetObject("pctPreview.AutoScroll")));
			this.pctPreview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pctPreview.AutoScrollMargin")));
			this.pctPreview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pctPreview.AutoScrollMinSize")));
			this.pctPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctPreview.BackgroundImage")));
			this.pctPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pctPreview.Dock")));
			this.pctPreview.Enabled = ((bool)(resources.GetObject("pctPreview.Enabled")));
			this.pctPreview.Font = ((System.Drawing.Font)(resources.GetObject("pctPreview.Font")));
			this.pctPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pctPreview.ImeMode")));
			this.pctPreview.Location = ((System.Drawing.Point)(resources.GetObject("pctPreview.Location")));
			this.pctPreview.Name = "pctPreview";
			this.pctPreview.PageHeight = 0;
			this.pctPreview.PageWidth = 0;
			this.pctPreview.PaperHeight = 0;
			this.pctPreview.PaperWidth = 0;
			this.pctPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pctPreview.RightToLeft")));
			this.pctPreview.Size = ((System.Drawing.Size)(resources.GetObject("pctPreview.Size")));
			this.pctPreview.TabIndex = ((int)(resources.GetObject("pctPreview.TabIndex")));
			this.pctPreview.Visible = ((bool)(resources.GetObject("pctPreview.Visible")));
			// 
			// rgrpOrientation
			// 
			this.rgrpOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rgrpOrientation.Anchor")));
			this.rgrpOrientation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rgrpOrientation.BackgroundImage")));
			this.rgrpOrientation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rgrpOrientation.Dock")));
			this.rgrpOrientation.EditValue = resources.GetObject("rgrpOrientation.EditValue");
			this.rgrpOrientation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rgrpOrientation.ImeMode")));
			this.rgrpOrientation.Location = ((System.Drawing.Point)(resources.GetObject("rgrpOrientation.Location")));
			this.rgrpOrientation.Name = "rgrpOrientation";
			this.rgrpOrientation.Properties.AccessibleDescription = ((string)(resources.GetObject("rgrpOrientation.Properties.AccessibleDescription")));
			this.rgrpOrientation.Properties.AccessibleName = ((string)(resources.GetObject("rgrpOrientation.Properties.AccessibleName")));
			this.rgrpOrientation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgrpOrientation.Properties.Appearance.Options.UseBackColor = true;
			this.rgrpOrientation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgrpOrientation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																												   new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Po&rtrait"),
																												   new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "L&andscape")});
			this.rgrpOrientation.Properties.NullText = resources.GetString("rgrpOrientation.Properties.NullText");
			this.rgrpOrientation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rgrpOrientation.RightToLeft")));
			this.rgrpOrientation.Size = ((System.Drawing.Size)(resources.GetObject("rgrpOrientation.Size")));
			this.rgrpOrientation.TabIndex = ((int)(resources.GetObject("rgrpOrientation.TabIndex")));
			this.rgrpOrientation.ToolTip = resources.GetString("rgrpOrientation.ToolTip");
			this.rgrpOrientation.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("rgrpOrientation.ToolTipIconType")));
			this.rgrpOrientation.Visible = ((bool)(resources.GetObject("rgrpOrientation.Visible")));
			this.rgrpOrientation.SelectedIndexChanged += new System.EventHandler(this.rgrpOrientation_SelectedIndexChanged);
			// 
			// PageSetupPaperTabControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.grpPageOrientation,
																		  this.grpMargins,
																		  this.grpPageSize,
																		  this.grpPaperType});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PageSetupPaperTabControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.PageSetupPaperTabControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpPaperType)).EndInit();
			this.grpPaperType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtTypeHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbPaperType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPaperSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtTypeWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpPageSize)).EndInit();
			this.grpPageSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtPageHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtPageWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbPageSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpMargins)).EndInit();
			this.grpMargins.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtRight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLeft.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtBottom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtTop.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpPageOrientation)).EndInit();
			this.grpPageOrientation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rgrpOrientation.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Rebuilds lbPageSize from the selected paper type and the current orientation, then
		/// selects the first entry and copies its RotatePaper into PageSettings.Landscape. It
		/// returns early while the paper type list has no selection, such as during Load before
		/// UpdatePaperSizes runs.
		/// </summary>
		void UpdatePageSizes() {
			if(PrintStyle == null) return;
			if (PrintStyle.PageSettings == null) return;
			if(this.lbPaperType.SelectedItem == null) return;
			PaperSize paperSize = (PaperSize)((ObjectWrapper)lbPaperType.SelectedItem).Object;
			PageSizeCollection pageSizeCollection = new PageSizeCollection(paperSize, IsLandscape);
			this.lbPageSize.BeginUpdate();
			try {
				this.lbPageSize.Items.Clear();
				int count = pageSizeCollection.Count;
				for (int i = 0; i < count; i++)
					this.lbPageSize.Items.Add(pageSizeCollection[i]);
				if (count > 0) {
					lbPageSize.SelectedIndex = 0;
					PrintStyle.PageSettings.Landscape = pageSizeCollection[0].RotatePaper;
				}
			}
			finally {
				lbPageSize.EndUpdate();
			}
		}
		/// <summary>
		/// Reads RawKind by reflection, trying non-public and then public lookup. It falls back to
		/// Kind when the property is absent, returns null, or any step throws.
		/// </summary>
		PaperSourceKind GetRawKind(PaperSource paperSource) {
			try {
				Type obj = paperSource.GetType();
				PropertyInfo prop = obj.GetProperty("RawKind", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
				if (prop == null) prop = obj.GetProperty("RawKind", BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty);
				if (prop == null) return paperSource.Kind;
				object val = prop.GetValue(paperSource, null);
				if (val == null) return paperSource.Kind;
				return (PaperSourceKind)val;
			}
			catch {
			}
			return paperSource.Kind;
		}
		/// <summary>
		/// Each source is wrapped with its SourceName as the label. Because the loop keeps
		/// overwriting selectedIndex, the last source whose raw kind matches the current one is
		/// selected, and index 0 is used when none match. An empty collection disables the combo.
		/// </summary>
		void UpdatePaperSources() {
			if(PrintStyle == null) return;
			PrinterSettings printerSettings = PrinterSettings;
			if(printerSettings == null) return;
			PaperSourceKind rawKind = GetRawKind(PrintStyle.PageSettings.PaperSource);
			int selectedIndex = 0;
			if(printerSettings == null) return;
			PrinterSettings.PaperSourceCollection paperSources = printerSettings.PaperSources;
			int count = paperSources.Count;
			ComboBoxItemCollection items = this.cbPaperSource.Properties.Items;
			items.Clear();
			for(int i = 0; i < count; i++) {
				PaperSource paperSource = paperSources[i];
				items.Add(new ObjectWrapper(paperSource, paperSource.SourceName));
				if (rawKind == GetRawKind(paperSource))
					selectedIndex = i;
			}
			if(count > 0)
				cbPaperSource.SelectedIndex = selectedIndex;
			else
				cbPaperSource.Enabled = false;
		}
		/// <summary>
		/// The paper name is matched by string, and the last match wins. The shared custom entry is
		/// added after the selection is made, so it always sits at ItemCount - 1. With no printer
		/// sizes, the type dimension editors are disabled and no custom entry is added.
		/// </summary>
		void UpdatePaperSizes() {
			if(PrintStyle == null) return;
			int selectedIndex = 0;
			PrinterSettings printerSettings = PrinterSettings;
			if(printerSettings == null) return;
			string paperName = PrintStyle.PageSettings.PaperSize.PaperName;
			PrinterSettings.PaperSizeCollection paperSizes = printerSettings.PaperSizes;
			int count = paperSizes.Count;
			this.lbPaperType.Items.Clear();
			for(int i = 0; i < count; i++) {
				PaperSize paperSize = paperSizes[i];
				lbPaperType.Items.Add(new ObjectWrapper(paperSize, paperSize.PaperName));
				if(paperSize.PaperName == paperName) 
					selectedIndex = i;
			}
			if(count > 0) {
				lbPaperType.SelectedIndex = selectedIndex;
				lbPaperType.Items.Add(new ObjectWrapper(customPaperSize, customPaperSize.PaperName));
			}
			else {
				edtTypeWidth.Enabled = edtTypeHeight.Enabled = false;
			}
		}
		/// <summary>
		/// The orientation is set before the paper type is selected. The page size list built by
		/// the paper type handler therefore already reflects the stored landscape flag. Without
		/// PageSettings, the whole control is disabled.
		/// </summary>
		void PageSetupPaperTabControl_Load(object sender, EventArgs e) {
			if(PrintStyle == null) return;
			if(PrintStyle.PageSettings == null) {
				Enabled = false;
				return;
			}
			this.rgrpOrientation.SelectedIndex = PrintStyle.PageSettings.Landscape ? 1 : 0;
			UpdatePaperSizes();
			UpdatePaperSources();
			UpdatePaperMargins();
			IPrintingSystem printingSystem = PrintHelper.GetCurrentPS();
			if(printingSystem == null) return;
			printingSystem.AfterChange += new DevExpress.XtraPrinting.ChangeEventHandler(OnPrintingSystem_AfterChange);
			subscribedPrintingSystem = printingSystem;
		}
		void UpdatePaperMargins() {
			if(PrintStyle == null) return;
			if(PrintStyle.PageSettings == null) return;
			Margins margins = PrintStyle.PageSettings.Margins;
			this.edtTop.Text = PaperSizeConverter.ToString(margins.Top);
			this.edtLeft.Text = PaperSizeConverter.ToString(margins.Left);
			this.edtRight.Text = PaperSizeConverter.ToString(margins.Right);
			this.edtBottom.Text = PaperSizeConverter.ToString(margins.Bottom);
		}
		void UpdatePageSettings() {
			if(PrintStyle == null) return;
			PrintStyle.PageSettings = null;
		}
		void OnPrintingSystem_AfterChange(object sender, DevExpress.XtraPrinting.ChangeEventArgs e) {
			// Only these two event names cause a refresh; any other change is ignored.
			switch(e.EventName) {
				case "PageSettingsChanged":
				case "AfterMarginsChange":
					// This runs before the three refresh calls, all of which read PageSettings
					// again.
					UpdatePageSettings();
					UpdatePaperSources();
					UpdatePaperSizes();
					UpdatePaperMargins();
					break;
			}
		}
		private void lbPaperType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Non-wrapper selections, including null after the list is cleared, are ignored.
			// Otherwise the size is shown, written to PageSettings.PaperSize, and the page size
			// list is rebuilt.
			if(!(lbPaperType.SelectedItem is ObjectWrapper))
				return;
			PaperSize paperSize = (PaperSize)((ObjectWrapper)this.lbPaperType.SelectedItem).Object;
			this.edtTypeWidth.Text = PaperSizeConverter.ToString(paperSize.Width);
			this.edtTypeHeight.Text = PaperSizeConverter.ToString(paperSize.Height);
			PrintStyle.PageSettings.PaperSize = paperSize;
			UpdatePageSizes();
		}
		private void edtSizeValidating(object sender, System.ComponentModel.CancelEventArgs e) {
			TextEdit textEdit = sender as TextEdit;
			if(textEdit == null) return;
			// Cancelling keeps focus in the editor whenever the converter returns a negative
			// value.
			if(PaperSizeConverter.FromString(textEdit.Text) < 0) e.Cancel = true;
		}
		private void edtSizeInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			TextEdit textEdit = sender as TextEdit;
			if(textEdit == null) return;
			e.ErrorText = "Incorrect enter";
		}
		/// <summary>
		/// For a rotated page, the paper's width and height are swapped before they are passed to
		/// the preview. For example, a paper size of 850 by 1100 is drawn as 1100 by 850.
		/// </summary>
		void UpdatePreviewImage() {
			if(PrintStyle == null) return;
			if (PrintStyle.PageSettings == null) return;
			PageSize pageSize = this.lbPageSize.SelectedItem as PageSize;
			PaperSize paperSize = (PaperSize)((ObjectWrapper)this.lbPaperType.SelectedItem).Object;
			int pw = pageSize.RotatePaper ? paperSize.Height : paperSize.Width;
			int ph = pageSize.RotatePaper ? paperSize.Width : paperSize.Height;
			pctPreview.PageWidth = pageSize.Width;
			pctPreview.PageHeight = pageSize.Height;
			pctPreview.PaperWidth = pw;
			pctPreview.PaperHeight = ph;
			pctPreview.Invalidate();
		}
		private void lbPageSize_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(PrintStyle == null) return;
			PageSize pageSize = lbPageSize.SelectedItem as PageSize;
			// A null selection happens when the list is cleared or empty, so both page dimension
			// boxes are blanked.
			if(pageSize == null) {
				this.edtPageWidth.Text = this.edtPageHeight.Text = "";
				return;
			}
			else {
				UpdatePreviewImage();
				this.edtPageWidth.Text = PaperSizeConverter.ToString(pageSize.Width);
				this.edtPageHeight.Text = PaperSizeConverter.ToString(pageSize.Height);
				SetCurrentSize();
			}
		}
		/// <summary>
		/// Records the type sizes currently shown as the baseline that edtTypeSize_Validated
		/// compares against.
		/// </summary>
		void SetCurrentSize() {
			currentPaperSize.Width = PaperSizeConverter.FromString(this.edtTypeWidth.Text);
			currentPaperSize.Height = PaperSizeConverter.FromString(this.edtTypeHeight.Text);
		}
		private void rgrpOrientation_SelectedIndexChanged(object sender, System.EventArgs e) {
			UpdatePageSizes();
		}
		PaperSize currentPaperSize = new PaperSize("", 0, 0);
		private void edtTypeSize_Validated(object sender, System.EventArgs e) {
			int width = PaperSizeConverter.FromString(edtTypeWidth.Text);
			int height = PaperSizeConverter.FromString(edtTypeHeight.Text);
			// If the sizes are unchanged from the baseline, nothing happens. Otherwise the shared
			// custom entry takes the typed size and the last list item is selected. For example,
			// changing 850 by 1100 to 900 by 1100 makes the custom entry 900 by 1100.
			if(width == currentPaperSize.Width && height == currentPaperSize.Height) return;
			customPaperSize.Width = width;
			customPaperSize.Height = height;
			lbPaperType.SelectedIndex = lbPaperType.ItemCount - 1;
			UpdatePageSizes();
		}
		private void edtMargins_Validated(object sender, System.EventArgs e) {
			if(PrintStyle.PageSettings == null) return;
			Margins margins = PrintStyle.PageSettings.Margins;
			int pw = PaperSizeConverter.FromString(edtPageWidth.Text);
			int ph = PaperSizeConverter.FromString(edtPageHeight.Text);
			// The variable names do not follow the editors they are read from: tm comes from left,
			// bm from right, lm from top, and rm from bottom.
			int tm = PaperSizeConverter.FromString(edtLeft.Text);
			int bm = PaperSizeConverter.FromString(edtRight.Text);
			int lm = PaperSizeConverter.FromString(edtTop.Text);
			int rm = PaperSizeConverter.FromString(edtBottom.Text);
			// The margins are compared against the page size boxes, not the paper size. With a
			// page width of 800, left and right margins of 100 each total 200 and are accepted.
			// Margins of 500 and 400 total 900, so all four margins are left unchanged.
			if (tm + bm < pw && lm + rm < ph) {
				margins.Left = tm;
				margins.Right = bm;
				margins.Top = lm;
				margins.Bottom = rm;
			}
		}
		private void cbPaperSource_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(PrintStyle == null || PrintStyle.PageSettings == null) return;
			// This assumes EditValue holds an ObjectWrapper, as UpdatePaperSources adds.
			PrintStyle.PageSettings.PaperSource = (((ObjectWrapper)cbPaperSource.EditValue).Object as System.Drawing.Printing.PaperSource);
		}
	}
	#endregion
}
