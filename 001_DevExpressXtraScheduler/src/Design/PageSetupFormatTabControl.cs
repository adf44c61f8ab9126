/*
 * A page-setup tab that lets the user choose a scheduler print style and edit its options, fonts
 * and color shading, with a preview bitmap of the result. SetPrintStyles loads a style collection
 * into the style combo and builds one options control per style, kept in a hashtable keyed by the
 * style. Choosing a style runs UpdateStyle, which swaps in that style's options control and
 * refreshes the preview, font editors and shading combo. The editors' change handlers write back
 * into the current style. The eventProcessEnabled flag mutes those handlers while the code itself
 * is filling the editors.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Forms;
using DevExpress.XtraScheduler.Design;
using DevExpress.XtraScheduler.Design.PrintStyleControls;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.Design {
	[ToolboxItem(false)]
	public class PageSetupFormatTabControl : XtraUserControl {
		private GroupControl grpOptions;
		private GroupControl grpFont;
		private GroupControl grpShading;
		private DevExpress.XtraEditors.SimpleButton btnDefineNewStyles;
		private DevExpress.XtraScheduler.UI.FontButtonEdit btnAppointmentsFont;
		private DevExpress.XtraScheduler.UI.FontButtonEdit btnDateHeadingsFont;
		private PrintStyleOptionsControlBase printStyleOptionsControl;
		private GroupControl grpPreview;
		private System.Windows.Forms.Label lblStyleName;
		private System.Windows.Forms.Label lblAppointmentsFont;
		private System.Windows.Forms.Label lblDateHeadingsFont;
		private PictureEdit pctPreview;
		private ImageComboBoxEdit cbPrintStyle;
		private PrintColorConverter colorConverter;
		private SchedulerPrintStyleCollection printStyles;
		private ImageComboBoxEdit cbShading;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Maps each SchedulerPrintStyle to the options control AddPrintStyle created for it;
		/// ClearPrintStyles disposes these controls and empties the map.
		/// </summary>
		private Hashtable htOptionsControls = new Hashtable();
		/// <summary>
		/// Kept false while the constructor, SetPrintStyles and UpdateStyle set editor values, so
		/// the change handlers neither write half-loaded values into the style nor re-enter
		/// UpdateStyle.
		/// </summary>
		bool eventProcessEnabled = false;

		public PageSetupFormatTabControl() {
			InitializeComponent();
			FillPrintColorConverterList();
			this.eventProcessEnabled = true;
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected PrintStyleOptionsControlBase PrintStyleOptionsControl {
			get { return printStyleOptionsControl; }
			// grpOptions holds only the current options control; assigning the control already
			// shown returns early instead of clearing and re-adding it.
			set {
				if (printStyleOptionsControl == value) return;
				printStyleOptionsControl = value;
				grpOptions.Controls.Clear();
				grpOptions.Controls.Add(printStyleOptionsControl);
			}
		}
		/// <summary>
		/// The customize item is added last with a null value; UpdateColorShading and
		/// cbShading_ButtonClick select it as Count - 1, and cbShading_EditValueChanged ignores its
		/// null.
		/// </summary>
		void FillPrintColorConverterList() {
			string strCustomize = SchedulerLocalizer.GetString(SchedulerStringId.PrintPageSetupFormatTabControlCustomizeShading);
			cbShading.Properties.Items.AddRange(
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(DevExpress.XtraScheduler.Printing.PrintColorConverter.FullColor.DisplayName, DevExpress.XtraScheduler.Printing.PrintColorConverter.FullColor),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(DevExpress.XtraScheduler.Printing.PrintColorConverter.GrayScaleColor.DisplayName, DevExpress.XtraScheduler.Printing.PrintColorConverter.GrayScaleColor),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(DevExpress.XtraScheduler.Printing.PrintColorConverter.BlackAndWhiteColor.DisplayName, DevExpress.XtraScheduler.Printing.PrintColorConverter.BlackAndWhiteColor),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(strCustomize, null)
				});
		}
		public event EventHandler CurrentPrintStyleChanged;
		public SchedulerPrintStyle CurrentPrintStyle {
			// Only meaningful after SetPrintStyles has selected an item, because the combo items
			// carry SchedulerPrintStyle values.
			get { return (SchedulerPrintStyle)cbPrintStyle.EditValue; }
		}
		private void RaiseCurrentPrintStyleChangedEvent() {
			if (CurrentPrintStyleChanged != null)
				CurrentPrintStyleChanged(this, new EventArgs());
		}
		/// <summary>
		/// Preview bitmaps are created by UpdatePreviewImage, so the last one is disposed here;
		/// ClearPrintStyles(false) disposes the options controls but leaves the style collection's
		/// content alone.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (this.pctPreview.Image != null)
					this.pctPreview.Image.Dispose();
				ClearPrintStyles(false);
				if (components != null) {
					(this.components as IDisposable).Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PageSetupFormatTabControl));
			this.grpPreview = new DevExpress.XtraEditors.GroupControl();
			this.pctPreview = new DevExpress.XtraEditors.PictureEdit();
			this.grpOptions = new DevExpress.XtraEditors.GroupControl();
			this.printStyleOptionsControl = new DevExpress.XtraScheduler.Design.PrintStyleControls.PrintStyleOptionsControlBase();
			this.grpFont = new DevExpress.XtraEditors.GroupControl();
			this.lblAppointmentsFont = new System.Windows.Forms.Label();
			this.lblDateHeadingsFont = new System.Windows.Forms.Label();
			this.btnAppointmentsFont = new DevExpress.XtraScheduler.UI.FontButtonEdit();
			this.btnDateHeadingsFont = new DevExpress.XtraScheduler.UI.FontButtonEdit();
			this.lblStyleName = new System.Windows.Forms.Label();
			this.grpShading = new DevExpress.XtraEditors.GroupControl();
			this.cbShading = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.btnDefineNewStyles = new DevExpress.XtraEditors.SimpleButton();
			this.cbPrintStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.grpPreview)).BeginInit();
			this.grpPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctPreview.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
			this.grpOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpFont)).BeginInit();
			this.grpFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnAppointmentsFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDateHeadingsFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpShading)).BeginInit();
			this.grpShading.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbShading.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPrintStyle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpPreview
			// 
			this.grpPreview.AccessibleDescription = ((string)(resources.GetObject("grpPreview.AccessibleDescription")));
			this.grpPreview.AccessibleName = ((string)(resources.GetObject("grpPreview.AccessibleName")));
			this.grpPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpPreview.Anchor")));
			this.grpPreview.AutoScroll = ((bool)(resources.GetObject("grpPreview.AutoScroll")));
			this.grpPreview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpPreview.AutoScrollMargin")));
			this.grpPreview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpPreview.AutoScrollMinSize")));
			this.grpPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpPreview.BackgroundImage")));
			this.grpPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pctPreview});
			this.grpPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpPreview.Dock")));
			this.grpPreview.Enabled = ((bool)(resources.GetObject("grpPreview.Enabled")));
			this.grpPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpPreview.ImeMode")));
			this.grpPreview.Location = ((System.Drawing.Point)(resources.GetObject("grpPreview.Location")));
			this.grpPreview.Name = "grpPreview";
			this.grpPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpPreview.RightToLeft")));
			this.grpPreview.Size = ((System.Drawing.Size)(resources.GetObject("grpPreview.Size")));
			this.grpPreview.TabIndex = ((int)(resources.GetObject("grpPreview.TabIndex")));
			this.grpPreview.Text = resources.GetString("grpPreview.Text");
			this.grpPreview.Visible = ((bool)(resources.GetObject("grpPreview.Visible")));
			// 
			// pctPreview
			// 
			this.pctPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pctPreview.Anchor")));
			this.pctPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctPreview.BackgroundImage")));
			this.pctPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pctPreview.Dock")));
			this.pctPreview.EditValue = resources.GetObject("pctPreview.EditValue");
			this.pctPreview.Enabled = ((bool)(resources.GetObject("pctPreview.Enabled")));
			this.pctPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pctPreview.ImeMode")));
			this.pctPreview.Location = ((System.Drawing.Point)(resources.GetObject("pctPreview.Location")));
			this.pctPreview.Name = "pctPreview";
			this.pctPreview.Properties.AccessibleDescription = ((string)(resources.GetObject("pctPreview.Properties.AccessibleDescription")));
			this.pctPreview.Properties.AccessibleName = ((string)(resources.GetObject("pctPreview.Properties.AccessibleName")));
			this.pctPreview.Properties.AllowFocused = false;
			this.pctPreview.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pctPreview.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
			this.pctPreview.Properties.Appearance.Options.UseBackColor = true;
			this.pctPreview.Properties.Appearance.Options.UseForeColor = true;
			this.pctPreview.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("pctPreview.Properties.BorderStyle")));
			this.pctPreview.Properties.NullText = resources.GetString("pctPreview.Properties.NullText");
			this.pctPreview.Properties.ReadOnly = true;
			this.pctPreview.Properties.ShowMenu = false;
			this.pctPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pctPreview.RightToLeft")));
			this.pctPreview.Size = ((System.Drawing.Size)(resources.GetObject("pctPreview.Size")));
			this.pctPreview.TabIndex = ((int)(resources.GetObject("pctPreview.TabIndex")));
			this.pctPreview.ToolTip = resources.GetString("pctPreview.ToolTip");
			this.pctPreview.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pctPreview.ToolTipIconType")));
			this.pctPreview.ToolTipTitle = resources.GetString("pctPreview.ToolTipTitle");
			this.pctPreview.Visible = ((bool)(resources.GetObject("pctPreview.Visible")));
			// 
			// grpOptions
			// 
			this.grpOptions.AccessibleDescription = ((string)(resources.GetObject("grpOptions.AccessibleDescription")));
			this.grpOptions.AccessibleName = ((string)(resources.GetObject("grpOptions.AccessibleName")));
			this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpOptions.Anchor")));
			this.grpOptions.AutoScroll = ((bool)(resources.GetObject("grpOptions.AutoScroll")));
			this.grpOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpOptions.AutoScrollMargin")));
			this.grpOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpOptions.AutoScrollMinSize")));
			this.grpOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpOptions.BackgroundImage")));
			this.grpOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.printStyleOptionsControl});
			this.grpOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpOptions.Dock")));
			this.grpOptions.Enabled = ((bool)(resources.GetObject("grpOptions.Enabled")));
			this.grpOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpOptions.ImeMode")));
			this.grpOptions.Location = ((System.Drawing.Point)(resources.GetObject("grpOptions.Location")));
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpOptions.RightToLeft")));
			this.grpOptions.Size = ((System.Drawing.Size)(resources.GetObject("grpOptions.Size")));
			this.grpOptions.TabIndex = ((int)(resources.GetObject("grpOptions.TabIndex")));
			this.grpOptions.Text = resources.GetString("grpOptions.Text");
			this.grpOptions.Visible = ((bool)(resources.GetObject("grpOptions.Visible")));
			// 
			// printStyleOptionsControl
			// 
			this.printStyleOptionsControl.AccessibleDescription = ((string)(resources.GetObject("printStyleOptionsControl.AccessibleDescription")));
			this.printStyleOptionsControl.AccessibleName = ((string)(resources.GetObject("printStyleOptionsControl.AccessibleName")));
			this.printStyleOptionsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printStyleOptionsControl.Anchor")));
			this.printStyleOptionsControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.printStyleOptionsControl.Appearance.Options.UseBackColor = true;
			this.printStyleOptionsControl.AutoScroll = ((bool)(resources.GetObject("printStyleOptionsControl.AutoScroll")));
			this.printStyleOptionsControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("printStyleOptionsControl.AutoScrollMargin")));
			this.printStyleOptionsControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("printStyleOptionsControl.AutoScrollMinSize")));
			this.printStyleOptionsControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printStyleOptionsControl.BackgroundImage")));
			this.printStyleOptionsControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printStyleOptionsControl.Dock")));
			this.printStyleOptionsControl.Enabled = ((bool)(resources.GetObject("printStyleOptionsControl.Enabled")));
			this.printStyleOptionsControl.Font = ((System.Drawing.Font)(resources.GetObject("printStyleOptionsControl.Font")));
			this.printStyleOptionsControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printStyleOptionsControl.ImeMode")));
			this.printStyleOptionsControl.Location = ((System.Drawing.Point)(resources.GetObject("printStyleOptionsControl.Location")));
			this.printStyleOptionsControl.Name = "printStyleOptionsControl";
			this.printStyleOptionsControl.PrintStyle = null;
			this.printStyleOptionsControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printStyleOptionsControl.RightToLeft")));
			this.printStyleOptionsControl.Size = ((System.Drawing.Size)(resources.GetObject("printStyleOptionsControl.Size")));
			this.printStyleOptionsControl.TabIndex = ((int)(resources.GetObject("printStyleOptionsControl.TabIndex")));
			this.printStyleOptionsControl.Visible = ((bool)(resources.GetObject("printStyleOptionsControl.Visible")));
			this.printStyleOptionsControl.PrintStyleChanged += new System.EventHandler(this.printStyleOptionsControl_PrintStyleChanged);
			// 
			// grpFont
			// 
			this.grpFont.AccessibleDescription = ((string)(resources.GetObject("grpFont.AccessibleDescription")));
			this.grpFont.AccessibleName = ((string)(resources.GetObject("grpFont.AccessibleName")));
			this.grpFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpFont.Anchor")));
			this.grpFont.AutoScroll = ((bool)(resources.GetObject("grpFont.AutoScroll")));
			this.grpFont.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpFont.AutoScrollMargin")));
			this.grpFont.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpFont.AutoScrollMinSize")));
			this.grpFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpFont.BackgroundImage")));
			this.grpFont.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblAppointmentsFont,
            this.lblDateHeadingsFont,
            this.btnAppointmentsFont,
            this.btnDateHeadingsFont});
			this.grpFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpFont.Dock")));
			this.grpFont.Enabled = ((bool)(resources.GetObject("grpFont.Enabled")));
			this.grpFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpFont.ImeMode")));
			this.grpFont.Location = ((System.Drawing.Point)(resources.GetObject("grpFont.Location")));
			this.grpFont.Name = "grpFont";
			this.grpFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpFont.RightToLeft")));
			this.grpFont.Size = ((System.Drawing.Size)(resources.GetObject("grpFont.Size")));
			this.grpFont.TabIndex = ((int)(resources.GetObject("grpFont.TabIndex")));
			this.grpFont.Text = resources.GetString("grpFont.Text");
			this.grpFont.Visible = ((bool)(resources.GetObject("grpFont.Visible")));
			// 
			// lblAppointmentsFont
			// 
			this.lblAppointmentsFont.AccessibleDescription = ((string)(resources.GetObject("lblAppointmentsFont.AccessibleDescription")));
			this.lblAppointmentsFont.AccessibleName = ((string)(resources.GetObject("lblAppointmentsFont.AccessibleName")));
			this.lblAppointmentsFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAppointmentsFont.Anchor")));
			this.lblAppointmentsFont.AutoSize = ((bool)(resources.GetObject("lblAppointmentsFont.AutoSize")));
			this.lblAppointmentsFont.BackColor = System.Drawing.Color.Transparent;
			this.lblAppointmentsFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAppointmentsFont.Dock")));
			this.lblAppointmentsFont.Enabled = ((bool)(resources.GetObject("lblAppointmentsFont.Enabled")));
			this.lblAppointmentsFont.Font = ((System.Drawing.Font)(resources.GetObject("lblAppointmentsFont.Font")));
			this.lblAppointmentsFont.Image = ((System.Drawing.Image)(resources.GetObject("lblAppointmentsFont.Image")));
			this.lblAppointmentsFont.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAppointmentsFont.ImageAlign")));
			this.lblAppointmentsFont.ImageIndex = ((int)(resources.GetObject("lblAppointmentsFont.ImageIndex")));
			this.lblAppointmentsFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAppointmentsFont.ImeMode")));
			this.lblAppointmentsFont.Location = ((System.Drawing.Point)(resources.GetObject("lblAppointmentsFont.Location")));
			this.lblAppointmentsFont.Name = "lblAppointmentsFont";
			this.lblAppointmentsFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAppointmentsFont.RightToLeft")));
			this.lblAppointmentsFont.Size = ((System.Drawing.Size)(resources.GetObject("lblAppointmentsFont.Size")));
			this.lblAppointmentsFont.TabIndex = ((int)(resources.GetObject("lblAppointmentsFont.TabIndex")));
			this.lblAppointmentsFont.Text = resources.GetString("lblAppointmentsFont.Text");
			this.lblAppointmentsFont.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAppointmentsFont.TextAlign")));
			this.lblAppointmentsFont.Visible = ((bool)(resources.GetObject("lblAppointmentsFont.Visible")));
			// 
			// lblDateHeadingsFont
			// 
			this.lblDateHeadingsFont.AccessibleDescription = ((string)(resources.GetObject("lblDateHeadingsFont.AccessibleDescription")));
			this.lblDateHeadingsFont.AccessibleName = ((string)(resources.GetObject("lblDateHeadingsFont.AccessibleName")));
			this.lblDateHeadingsFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDateHeadingsFont.Anchor")));
			this.lblDateHeadingsFont.AutoSize = ((bool)(resources.GetObject("lblDateHeadingsFont.AutoSize")));
			this.lblDateHeadingsFont.BackColor = System.Drawing.Color.Transparent;
			this.lblDateHeadingsFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDateHeadingsFont.Dock")));
			this.lblDateHeadingsFont.Enabled = ((bool)(resources.GetObject("lblDateHeadingsFont.Enabled")));
			this.lblDateHeadingsFont.Font = ((System.Drawing.Font)(resources.GetObject("lblDateHeadingsFont.Font")));
			this.lblDateHeadingsFont.Image = ((System.Drawing.Image)(resources.GetObject("lblDateHeadingsFont.Image")));
			this.lblDateHeadingsFont.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDateHeadingsFont.ImageAlign")));
			this.lblDateHeadingsFont.ImageIndex = ((int)(resources.GetObject("lblDateHeadingsFont.ImageIndex")));
			this.lblDateHeadingsFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDateHeadingsFont.ImeMode")));
			this.lblDateHeadingsFont.Location = ((System.Drawing.Point)(resources.GetObject("lblDateHeadingsFont.Location")));
			this.lblDateHeadingsFont.Name = "lblDateHeadingsFont";
			this.lblDateHeadingsFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDateHeadingsFont.RightToLeft")));
			this.lblDateHeadingsFont.Size = ((System.Drawing.Size)(resources.GetObject("lblDateHeadingsFont.Size")));
			this.lblDateHeadingsFont.TabIndex = ((int)(resources.GetObject("lblDateHeadingsFont.TabIndex")));
			this.lblDateHeadingsFont.Text = resources.GetString("lblDateHeadingsFont.Text");
			this.lblDateHeadingsFont.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDateHeadingsFont.TextAlign")));
			this.lblDateHeadingsFont.Visible = ((bool)(resources.GetObject("lblDateHeadingsFont.Visible")));
			// 
			// btnAppointmentsFont
			// 
			this.btnAppointmentsFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAppointmentsFont.Anchor")));
			this.btnAppointmentsFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAppointmentsFont.BackgroundImage")));
			this.btnAppointmentsFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAppointmentsFont.Dock")));
			this.btnAppointmentsFont.EditValue = resources.GetString("btnAppointmentsFont.EditValue");
			this.btnAppointmentsFont.Enabled = ((bool)(resources.GetObject("btnAppointmentsFont.Enabled")));
			this.btnAppointmentsFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAppointmentsFont.ImeMode")));
			this.btnAppointmentsFont.Location = ((System.Drawing.Point)(resources.GetObject("btnAppointmentsFont.Location")));
			this.btnAppointmentsFont.Name = "btnAppointmentsFont";
			this.btnAppointmentsFont.Properties.AccessibleDescription = ((string)(resources.GetObject("btnAppointmentsFont.Properties.AccessibleDescription")));
			this.btnAppointmentsFont.Properties.AccessibleName = ((string)(resources.GetObject("btnAppointmentsFont.Properties.AccessibleName")));
			this.btnAppointmentsFont.Properties.AutoHeight = ((bool)(resources.GetObject("btnAppointmentsFont.Properties.AutoHeight")));
			this.btnAppointmentsFont.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("btnAppointmentsFont.Properties.BorderStyle")));
			this.btnAppointmentsFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.btnAppointmentsFont.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("btnAppointmentsFont.Properties.Mask.AutoComplete")));
			this.btnAppointmentsFont.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("btnAppointmentsFont.Properties.Mask.BeepOnError")));
			this.btnAppointmentsFont.Properties.Mask.EditMask = resources.GetString("btnAppointmentsFont.Properties.Mask.EditMask");
			this.btnAppointmentsFont.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("btnAppointmentsFont.Properties.Mask.IgnoreMaskBlank")));
			this.btnAppointmentsFont.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("btnAppointmentsFont.Properties.Mask.MaskType")));
			this.btnAppointmentsFont.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("btnAppointmentsFont.Properties.Mask.PlaceHolder")));
			this.btnAppointmentsFont.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("btnAppointmentsFont.Properties.Mask.SaveLiteral")));
			this.btnAppointmentsFont.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("btnAppointmentsFont.Properties.Mask.ShowPlaceHolders")));
			this.btnAppointmentsFont.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("btnAppointmentsFont.Properties.Mask.UseMaskAsDisplayFormat")));
			this.btnAppointmentsFont.Properties.NullText = resources.GetString("btnAppointmentsFont.Properties.NullText");
			this.btnAppointmentsFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btnAppointmentsFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAppointmentsFont.RightToLeft")));
			this.btnAppointmentsFont.SelectedFont = null;
			this.btnAppointmentsFont.Size = ((System.Drawing.Size)(resources.GetObject("btnAppointmentsFont.Size")));
			this.btnAppointmentsFont.TabIndex = ((int)(resources.GetObject("btnAppointmentsFont.TabIndex")));
			this.btnAppointmentsFont.ToolTip = resources.GetString("btnAppointmentsFont.ToolTip");
			this.btnAppointmentsFont.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnAppointmentsFont.ToolTipIconType")));
			this.btnAppointmentsFont.ToolTipTitle = resources.GetString("btnAppointmentsFont.ToolTipTitle");
			this.btnAppointmentsFont.Visible = ((bool)(resources.GetObject("btnAppointmentsFont.Visible")));
			this.btnAppointmentsFont.SelectedFontChanged += new System.EventHandler(this.btnAppointmentsFont_SelectedFontChanged);
			// 
			// btnDateHeadingsFont
			// 
			this.btnDateHeadingsFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDateHeadingsFont.Anchor")));
			this.btnDateHeadingsFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDateHeadingsFont.BackgroundImage")));
			this.btnDateHeadingsFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDateHeadingsFont.Dock")));
			this.btnDateHeadingsFont.EditValue = resources.GetString("btnDateHeadingsFont.EditValue");
			this.btnDateHeadingsFont.Enabled = ((bool)(resources.GetObject("btnDateHeadingsFont.Enabled")));
			this.btnDateHeadingsFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDateHeadingsFont.ImeMode")));
			this.btnDateHeadingsFont.Location = ((System.Drawing.Point)(resources.GetObject("btnDateHeadingsFont.Location")));
			this.btnDateHeadingsFont.Name = "btnDateHeadingsFont";
			this.btnDateHeadingsFont.Properties.AccessibleDescription = ((string)(resources.GetObject("btnDateHeadingsFont.Properties.AccessibleDescription")));
			this.btnDateHeadingsFont.Properties.AccessibleName = ((string)(resources.GetObject("btnDateHeadingsFont.Properties.AccessibleName")));
			this.btnDateHeadingsFont.Properties.AutoHeight = ((bool)(resources.GetObject("btnDateHeadingsFont.Properties.AutoHeight")));
			this.btnDateHeadingsFont.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("btnDateHeadingsFont.Properties.BorderStyle")));
			this.btnDateHeadingsFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.btnDateHeadingsFont.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.AutoComplete")));
			this.btnDateHeadingsFont.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.BeepOnError")));
			this.btnDateHeadingsFont.Properties.Mask.EditMask = resources.GetString("btnDateHeadingsFont.Properties.Mask.EditMask");
			this.btnDateHeadingsFont.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.IgnoreMaskBlank")));
			this.btnDateHeadingsFont.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.MaskType")));
			this.btnDateHeadingsFont.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.PlaceHolder")));
			this.btnDateHeadingsFont.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.SaveLiteral")));
			this.btnDateHeadingsFont.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.ShowPlaceHolders")));
			this.btnDateHeadingsFont.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("btnDateHeadingsFont.Properties.Mask.UseMaskAsDisplayFormat")));
			this.btnDateHeadingsFont.Properties.NullText = resources.GetString("btnDateHeadingsFont.Properties.NullText");
			this.btnDateHeadingsFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btnDateHeadingsFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDateHeadingsFont.RightToLeft")));
			this.btnDateHeadingsFont.SelectedFont = null;
			this.btnDateHeadingsFont.Size = ((System.Drawing.Size)(resources.GetObject("btnDateHeadingsFont.Size")));
			this.btnDateHeadingsFont.TabIndex = ((int)(resources.GetObject("btnDateHeadingsFont.TabIndex")));
			this.btnDateHeadingsFont.ToolTip = resources.GetString("btnDateHeadingsFont.ToolTip");
			this.btnDateHeadingsFont.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnDateHeadingsFont.ToolTipIconType")));
			this.btnDateHeadingsFont.ToolTipTitle = resources.GetString("btnDateHeadingsFont.ToolTipTitle");
			this.btnDateHeadingsFont.Visible = ((bool)(resources.GetObject("btnDateHeadingsFont.Visible")));
			this.btnDateHeadingsFont.SelectedFontChanged += new System.EventHandler(this.btnDateHeadingsFont_SelectedFontChanged);
			// 
			// lblStyleName
			// 
			this.lblStyleName.AccessibleDescription = ((string)(resources.GetObject("lblStyleName.AccessibleDescription")));
			this.lblStyleName.AccessibleName = ((string)(resources.GetObject("lblStyleName.AccessibleName")));
			this.lblStyleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStyleName.Anchor")));
			this.lblStyleName.AutoSize = ((bool)(resources.GetObject("lblStyleName.AutoSize")));
			this.lblStyleName.BackColor = System.Drawing.Color.Transparent;
			this.lblStyleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStyleName.Dock")));
			this.lblStyleName.Enabled = ((bool)(resources.GetObject("lblStyleName.Enabled")));
			this.lblStyleName.Font = ((System.Drawing.Font)(resources.GetObject("lblStyleName.Font")));
			this.lblStyleName.Image = ((System.Drawing.Image)(resources.GetObject("lblStyleName.Image")));
			this.lblStyleName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStyleName.ImageAlign")));
			this.lblStyleName.ImageIndex = ((int)(resources.GetObject("lblStyleName.ImageIndex")));
			this.lblStyleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStyleName.ImeMode")));
			this.lblStyleName.Location = ((System.Drawing.Point)(resources.GetObject("lblStyleName.Location")));
			this.lblStyleName.Name = "lblStyleName";
			this.lblStyleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStyleName.RightToLeft")));
			this.lblStyleName.Size = ((System.Drawing.Size)(resources.GetObject("lblStyleName.Size")));
			this.lblStyleName.TabIndex = ((int)(resources.GetObject("lblStyleName.TabIndex")));
			this.lblStyleName.Text = resources.GetString("lblStyleName.Text");
			this.lblStyleName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStyleName.TextAlign")));
			this.lblStyleName.Visible = ((bool)(resources.GetObject("lblStyleName.Visible")));
			// 
			// grpShading
			// 
			this.grpShading.AccessibleDescription = ((string)(resources.GetObject("grpShading.AccessibleDescription")));
			this.grpShading.AccessibleName = ((string)(resources.GetObject("grpShading.AccessibleName")));
			this.grpShading.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpShading.Anchor")));
			this.grpShading.AutoScroll = ((bool)(resources.GetObject("grpShading.AutoScroll")));
			this.grpShading.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grpShading.AutoScrollMargin")));
			this.grpShading.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grpShading.AutoScrollMinSize")));
			this.grpShading.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpShading.BackgroundImage")));
			this.grpShading.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbShading});
			this.grpShading.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpShading.Dock")));
			this.grpShading.Enabled = ((bool)(resources.GetObject("grpShading.Enabled")));
			this.grpShading.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpShading.ImeMode")));
			this.grpShading.Location = ((System.Drawing.Point)(resources.GetObject("grpShading.Location")));
			this.grpShading.Name = "grpShading";
			this.grpShading.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpShading.RightToLeft")));
			this.grpShading.Size = ((System.Drawing.Size)(resources.GetObject("grpShading.Size")));
			this.grpShading.TabIndex = ((int)(resources.GetObject("grpShading.TabIndex")));
			this.grpShading.Text = resources.GetString("grpShading.Text");
			this.grpShading.Visible = ((bool)(resources.GetObject("grpShading.Visible")));
			// 
			// cbShading
			// 
			this.cbShading.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbShading.Anchor")));
			this.cbShading.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbShading.BackgroundImage")));
			this.cbShading.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbShading.Dock")));
			this.cbShading.EditValue = resources.GetString("cbShading.EditValue");
			this.cbShading.Enabled = ((bool)(resources.GetObject("cbShading.Enabled")));
			this.cbShading.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbShading.ImeMode")));
			this.cbShading.Location = ((System.Drawing.Point)(resources.GetObject("cbShading.Location")));
			this.cbShading.Name = "cbShading";
			this.cbShading.Properties.AccessibleDescription = ((string)(resources.GetObject("cbShading.Properties.AccessibleDescription")));
			this.cbShading.Properties.AccessibleName = ((string)(resources.GetObject("cbShading.Properties.AccessibleName")));
			this.cbShading.Properties.AutoHeight = ((bool)(resources.GetObject("cbShading.Properties.AutoHeight")));
			this.cbShading.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("cbShading.Properties.BorderStyle")));
			this.cbShading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.cbShading.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbShading.Properties.Mask.AutoComplete")));
			this.cbShading.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbShading.Properties.Mask.BeepOnError")));
			this.cbShading.Properties.Mask.EditMask = resources.GetString("cbShading.Properties.Mask.EditMask");
			this.cbShading.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbShading.Properties.Mask.IgnoreMaskBlank")));
			this.cbShading.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbShading.Properties.Mask.MaskType")));
			this.cbShading.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbShading.Properties.Mask.PlaceHolder")));
			this.cbShading.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbShading.Properties.Mask.SaveLiteral")));
			this.cbShading.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbShading.Properties.Mask.ShowPlaceHolders")));
			this.cbShading.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbShading.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbShading.Properties.NullText = resources.GetString("cbShading.Properties.NullText");
			this.cbShading.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbShading.RightToLeft")));
			this.cbShading.Size = ((System.Drawing.Size)(resources.GetObject("cbShading.Size")));
			this.cbShading.TabIndex = ((int)(resources.GetObject("cbShading.TabIndex")));
			this.cbShading.ToolTip = resources.GetString("cbShading.ToolTip");
			this.cbShading.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbShading.ToolTipIconType")));
			this.cbShading.ToolTipTitle = resources.GetString("cbShading.ToolTipTitle");
			this.cbShading.Visible = ((bool)(resources.GetObject("cbShading.Visible")));
			this.cbShading.EditValueChanged += new System.EventHandler(this.cbShading_EditValueChanged);
			this.cbShading.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbShading_ButtonClick);
			// 
			// btnDefineNewStyles
			// 
			this.btnDefineNewStyles.AccessibleDescription = ((string)(resources.GetObject("btnDefineNewStyles.AccessibleDescription")));
			this.btnDefineNewStyles.AccessibleName = ((string)(resources.GetObject("btnDefineNewStyles.AccessibleName")));
			this.btnDefineNewStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDefineNewStyles.Anchor")));
			this.btnDefineNewStyles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDefineNewStyles.BackgroundImage")));
			this.btnDefineNewStyles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDefineNewStyles.Dock")));
			this.btnDefineNewStyles.Enabled = ((bool)(resources.GetObject("btnDefineNewStyles.Enabled")));
			this.btnDefineNewStyles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDefineNewStyles.ImeMode")));
			this.btnDefineNewStyles.Location = ((System.Drawing.Point)(resources.GetObject("btnDefineNewStyles.Location")));
			this.btnDefineNewStyles.Name = "btnDefineNewStyles";
			this.btnDefineNewStyles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDefineNewStyles.RightToLeft")));
			this.btnDefineNewStyles.Size = ((System.Drawing.Size)(resources.GetObject("btnDefineNewStyles.Size")));
			this.btnDefineNewStyles.TabIndex = ((int)(resources.GetObject("btnDefineNewStyles.TabIndex")));
			this.btnDefineNewStyles.Text = resources.GetString("btnDefineNewStyles.Text");
			this.btnDefineNewStyles.ToolTip = resources.GetString("btnDefineNewStyles.ToolTip");
			this.btnDefineNewStyles.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnDefineNewStyles.ToolTipIconType")));
			this.btnDefineNewStyles.ToolTipTitle = resources.GetString("btnDefineNewStyles.ToolTipTitle");
			this.btnDefineNewStyles.Visible = ((bool)(resources.GetObject("btnDefineNewStyles.Visible")));
			this.btnDefineNewStyles.Click += new System.EventHandler(this.btnDefineNewStyles_Click);
			// 
			// cbPrintStyle
			// 
			this.cbPrintStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPrintStyle.Anchor")));
			this.cbPrintStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPrintStyle.BackgroundImage")));
			this.cbPrintStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPrintStyle.Dock")));
			this.cbPrintStyle.EditValue = resources.GetString("cbPrintStyle.EditValue");
			this.cbPrintStyle.Enabled = ((bool)(resources.GetObject("cbPrintStyle.Enabled")));
			this.cbPrintStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPrintStyle.ImeMode")));
			this.cbPrintStyle.Location = ((System.Drawing.Point)(resources.GetObject("cbPrintStyle.Location")));
			this.cbPrintStyle.Name = "cbPrintStyle";
			this.cbPrintStyle.Properties.AccessibleDescription = ((string)(resources.GetObject("cbPrintStyle.Properties.AccessibleDescription")));
			this.cbPrintStyle.Properties.AccessibleName = ((string)(resources.GetObject("cbPrintStyle.Properties.AccessibleName")));
			this.cbPrintStyle.Properties.AutoHeight = ((bool)(resources.GetObject("cbPrintStyle.Properties.AutoHeight")));
			this.cbPrintStyle.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("cbPrintStyle.Properties.BorderStyle")));
			this.cbPrintStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbPrintStyle.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbPrintStyle.Properties.Mask.AutoComplete")));
			this.cbPrintStyle.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbPrintStyle.Properties.Mask.BeepOnError")));
			this.cbPrintStyle.Properties.Mask.EditMask = resources.GetString("cbPrintStyle.Properties.Mask.EditMask");
			this.cbPrintStyle.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbPrintStyle.Properties.Mask.IgnoreMaskBlank")));
			this.cbPrintStyle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbPrintStyle.Properties.Mask.MaskType")));
			this.cbPrintStyle.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbPrintStyle.Properties.Mask.PlaceHolder")));
			this.cbPrintStyle.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbPrintStyle.Properties.Mask.SaveLiteral")));
			this.cbPrintStyle.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbPrintStyle.Properties.Mask.ShowPlaceHolders")));
			this.cbPrintStyle.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbPrintStyle.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cbPrintStyle.Properties.NullText = resources.GetString("cbPrintStyle.Properties.NullText");
			this.cbPrintStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPrintStyle.RightToLeft")));
			this.cbPrintStyle.Size = ((System.Drawing.Size)(resources.GetObject("cbPrintStyle.Size")));
			this.cbPrintStyle.TabIndex = ((int)(resources.GetObject("cbPrintStyle.TabIndex")));
			this.cbPrintStyle.ToolTip = resources.GetString("cbPrintStyle.ToolTip");
			this.cbPrintStyle.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cbPrintStyle.ToolTipIconType")));
			this.cbPrintStyle.ToolTipTitle = resources.GetString("cbPrintStyle.ToolTipTitle");
			this.cbPrintStyle.Visible = ((bool)(resources.GetObject("cbPrintStyle.Visible")));
			this.cbPrintStyle.SelectedIndexChanged += new System.EventHandler(this.cbPrintStyle_SelectedIndexChanged);
			// 
			// PageSetupFormatTabControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbPrintStyle,
            this.btnDefineNewStyles,
            this.grpShading,
            this.lblStyleName,
            this.grpFont,
            this.grpOptions,
            this.grpPreview});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PageSetupFormatTabControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			((System.ComponentModel.ISupportInitialize)(this.grpPreview)).EndInit();
			this.grpPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pctPreview.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
			this.grpOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpFont)).EndInit();
			this.grpFont.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnAppointmentsFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDateHeadingsFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpShading)).EndInit();
			this.grpShading.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbShading.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPrintStyle.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		void AddPrintStyle(SchedulerPrintStyle style) {
			PrintStyleOptionsControlBase control = PrintStyleOptionsControlBase.CreateOptionsControl(this.PrintStyleOptionsControl, style);
			control.SetPosition (this.PrintStyleOptionsControl); 
			// Assigning by indexer means a style added twice keeps only its latest control, while
			// the combo still gets an item for each call.
			this.htOptionsControls[style] = control;	
			this.cbPrintStyle.Properties.Items.Add (new ImageComboBoxItem(style.DisplayName, style));
		}
		void ClearPrintStyles(bool clearOldStyles) {
			if (printStyles == null) return;
			this.cbPrintStyle.Properties.Items.Clear();
			int count = printStyles.Count;
			for (int i = 0; i < count; i++) {
				Control control = this.htOptionsControls[printStyles[i]] as Control;
				if (control != null) control.Dispose ();
			}
			this.htOptionsControls.Clear();
			// Content is disposed only when the caller is replacing the collection with a
			// different one.
			if (clearOldStyles) printStyles.DisposeContent ();
		}
		/// <summary>
		/// Keeps the previously selected index across reloads; with no selection it picks the first
		/// style whose Kind matches. Example: index 3 selected, new collection of 2 styles → index
		/// clamps to 1; no selection and no match → index 0.
		/// </summary>
		public void SetPrintStyles(SchedulerPrintStyleCollection newPrintStyles, SchedulerPrintStyleKind kind) {
			this.eventProcessEnabled = false;
			int currentStyleKindIndex = this.cbPrintStyle.SelectedIndex;
			ClearPrintStyles(!Object.ReferenceEquals(newPrintStyles, printStyles));
			printStyles = newPrintStyles;
			int count = printStyles.Count;
			for (int i = 0; i < count; i++) {
				AddPrintStyle(printStyles[i]);
				if (currentStyleKindIndex == -1 && printStyles[i].Kind == kind) currentStyleKindIndex = i;
			}
			if (count > 0) {
				if (currentStyleKindIndex >= 0)
					this.cbPrintStyle.SelectedIndex = currentStyleKindIndex < count ? currentStyleKindIndex : count - 1;
				else
					this.cbPrintStyle.SelectedIndex = 0;
			}
			// Runs with events still disabled, so setting fonts and shading does not write back
			// into the style.
			UpdateStyle();
			this.eventProcessEnabled = true;
		}
		void UpdateStyle() {
			SchedulerPrintStyle style = CurrentPrintStyle;
			// The options control is swapped before the preview, fonts and shading are refreshed,
			// and the event is raised last so listeners see the finished state.
			this.PrintStyleOptionsControl = this.htOptionsControls[style] as PrintStyleOptionsControlBase;
			this.colorConverter = style.ColorConverter;
			UpdatePreviewImage();
			UpdateFonts();
			UpdateColorShading();
			RaiseCurrentPrintStyleChangedEvent();
		}
		void DefineNewStyle() {
			DefineNewStylesForm form = new DefineNewStylesForm((XtraForm)base.ParentForm, this.printStyles);
			form.ShowDialog(base.ParentForm);
			form.Dispose();
			// Reloads the same collection reference, so its content is not disposed and any styles
			// the dialog added get combo items; Daily matters only when nothing is selected.
			this.SetPrintStyles(this.printStyles, SchedulerPrintStyleKind.Daily);
		}
		void UpdatePreviewImage() {
			Image oldImage = this.pctPreview.Image;
			SchedulerPrintStyle style = CurrentPrintStyle;
			// The new bitmap, sized to the picture editor, is assigned before the old one is
			// disposed.
			this.pctPreview.Image = style.CreateBitmap(this.pctPreview.Width, this.pctPreview.Height);
			if (oldImage != null) oldImage.Dispose();
		}
		void UpdateFonts() {
			SchedulerPrintStyle style = CurrentPrintStyle;
			this.btnAppointmentsFont.SelectedFont = style.AppointmentFont;
			this.btnDateHeadingsFont.SelectedFont = style.HeadingsFont;
		}
		void UpdateColorShading() {
			SchedulerPrintStyle style = CurrentPrintStyle;
			// Custom converters have no item of their own, so they show as the last, customize,
			// entry.
			if (style.ColorConverter.IsPredefinedConverter)
				this.cbShading.EditValue = style.ColorConverter;
			else
				this.cbShading.SelectedIndex = this.cbShading.Properties.Items.Count - 1;
		}
		void cbPrintStyle_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!this.eventProcessEnabled) return;
			// UpdateStyle sets editors whose change events would otherwise re-enter these
			// handlers.
			this.eventProcessEnabled = false;
			this.UpdateStyle();
			this.eventProcessEnabled = true;
		}
		void btnDefineNewStyles_Click(object sender, System.EventArgs e) {
			if (this.eventProcessEnabled) this.DefineNewStyle();
		}
		void printStyleOptionsControl_PrintStyleChanged(object sender, System.EventArgs e) {
			if (!this.eventProcessEnabled) return;
			// Option edits can change the style's fonts and look, so the preview and font editors
			// are refreshed; shading is not.
			UpdatePreviewImage();
			UpdateFonts();
		}
		void btnDateHeadingsFont_SelectedFontChanged(object sender, EventArgs e) {
			if (!this.eventProcessEnabled) return;
			SchedulerPrintStyle style = CurrentPrintStyle;
			style.HeadingsFont = btnDateHeadingsFont.SelectedFont;
		}
		void btnAppointmentsFont_SelectedFontChanged(object sender, EventArgs e) {
			if (!this.eventProcessEnabled) return;
			SchedulerPrintStyle style = CurrentPrintStyle;
			style.AppointmentFont = btnAppointmentsFont.SelectedFont;
		}
		void cbShading_EditValueChanged(object sender, System.EventArgs e) {
			if (!this.eventProcessEnabled) return;
			// A null value is the customize item, which leaves the converter unchanged.
			if (this.cbShading.EditValue != null)
				this.CurrentPrintStyle.ColorConverter = (PrintColorConverter)cbShading.EditValue;
		}
		void cbShading_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// Only the ellipsis button opens the shading dialog; the dropdown button is ignored.
			if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) return;
			if (this.cbShading.EditValue != null)
				this.cbShading.SelectedIndex = this.cbShading.Properties.Items.Count - 1;
			PrintColorConverter oldConverter = this.CurrentPrintStyle.ColorConverter;
			ShadingSetupForm form = new ShadingSetupForm((XtraForm)base.ParentForm, oldConverter);
			form.ShowDialog(base.ParentForm);
			// On cancel, UpdateColorShading puts the combo back to match the style's unchanged
			// converter.
			if (form.DialogResult == DialogResult.OK) {
				this.CurrentPrintStyle.ColorConverter = form.ColorConverter;
			}
			else
				UpdateColorShading();
			form.Dispose();
		}
	}
}
