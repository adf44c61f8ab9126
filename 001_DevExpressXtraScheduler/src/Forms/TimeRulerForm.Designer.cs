using DevExpress.XtraEditors;
using System.ComponentModel;
namespace DevExpress.XtraScheduler.Forms {
    public partial class TimeRulerForm : DevExpress.XtraEditors.XtraForm {
        protected DevExpress.XtraEditors.GroupControl grpTimeZone;
        protected DevExpress.XtraEditors.SimpleButton btnOk;
        protected DevExpress.XtraEditors.SimpleButton btnCancel;
        protected DevExpress.XtraScheduler.UI.TimeZonePropertiesControl edtTimeZone;
        private System.ComponentModel.Container components = null;
        public TimeRulerForm() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeRulerForm));
            this.edtTimeZone = new DevExpress.XtraScheduler.UI.TimeZonePropertiesControl();
            this.grpTimeZone = new DevExpress.XtraEditors.GroupControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpTimeZone)).BeginInit();
            this.grpTimeZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtTimeZone
            // 
            resources.ApplyResources(this.edtTimeZone, "edtTimeZone");
            this.edtTimeZone.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.edtTimeZone.Appearance.Options.UseBackColor = true;
            this.edtTimeZone.Name = "edtTimeZone";
            // 
            // grpTimeZone
            // 
            resources.ApplyResources(this.grpTimeZone, "grpTimeZone");
            this.grpTimeZone.Controls.Add(this.edtTimeZone);
            this.grpTimeZone.Name = "grpTimeZone";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // TimeRulerForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpTimeZone);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeRulerForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TimeRulerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpTimeZone)).EndInit();
            this.grpTimeZone.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private void TimeRulerForm_Load(object sender, System.EventArgs e) {
            OnFormLoad();
        }
        protected virtual void OnFormLoad() {
            this.edtTimeZone.TimeRuler = this.timeRuler;
        }
        private void btnOk_Click(object sender, System.EventArgs e) {
            OnOkButton();
        }
        protected virtual void OnOkButton() {
            if ( this.TimeRuler == null)
                return;
            this.timeRuler.TimeZone.Id = this.edtTimeZone.TimeZoneId;
            this.timeRuler.Caption = this.edtTimeZone.Caption;
            this.timeRuler.AdjustForDaylightSavingTime = edtTimeZone.AdjustForDaylightSavingTime;
        }
    }
}
