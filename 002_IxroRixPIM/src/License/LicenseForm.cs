/*
 * Shows the registration dialog and decides whether the user is licensed or still in the 45-day
 * evaluation. The constructor loads any stored license key from the license file. On load, the
 * form fills in the benefits text and calls SetText, which picks the registered or evaluation
 * wording and sets the expired flag. Registering through the install dialog replaces the loaded
 * license and calls SetText again. When the form closes, that flag decides whether the whole
 * application exits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace IxroRix.PIM.License
{
	/// <summary>
	/// Provides a simple license registration form, with users able to unlock a product based on a 
	/// license key that they enter in.  Can also evaluate the product, with appropriately visible 
	/// days remaining messages to the user.
	/// </summary>
	public class LicenseForm : System.Windows.Forms.Form
	{

	    /// <summary>
	    /// RSA key and signatures handed to the license provider in the constructor; stored keys
	    /// are checked against these values.
	    /// </summary>
	    private const string LICENSE_PARAMETERS = "<LicenseParameters>\r\n" +
	        "                <RSAKeyValue>\r\n" +
	        "                    <Modulus>YOUR_RSA_MODULUS</Modulus>\r\n" +
	        "                    <Exponent>AQAB</Exponent>\r\n" +
	        "                </RSAKeyValue>\r\n" +
	        "                <DesignSignature>YOUR_DESIGN_SIGNATURE</DesignSignature>\r\n" +
	        "                <RuntimeSignature>YOUR_RUNTIME_SIGNATURE</RuntimeSignature>\r\n" +
	        "             </LicenseParameters>";
		
		/// <summary>
		/// The same file name is used for reading in the constructor and for saving in
		/// btnReg_Click, so both must agree for an entered key to be found next time.
		/// </summary>
		private const string LICENSE_FILE = "licensed.lic";

		private DevExpress.XtraEditors.GroupControl groupReg;
		private System.Windows.Forms.Label lblRegister;
		private System.Windows.Forms.Label lblMsgRegister;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.PictureBox picHeader;
		private DevExpress.XtraEditors.SimpleButton btnHowReg;
		private DevExpress.XtraEditors.SimpleButton btnReg;

		// Licence
		private Infralution.Licensing.EncryptedLicense m_license = null;
		private DevExpress.XtraEditors.SimpleButton btnOrder;
		private DevExpress.XtraEditors.SimpleButton btnContinue;
		/// <summary>
		/// Built with the form and reused each time btnReg_Click shows it.
		/// </summary>
		private Infralution.Licensing.LicenseInstallForm m_licenseForm =  new Infralution.Licensing.LicenseInstallForm();

		// Required designer variable.
		private System.ComponentModel.Container components = null;
        internal IxroRixApplication app;
        /// <summary>
        /// Set by SetText when the evaluation is over and cleared when a license exists; only
        /// LicenseForm_Closed reads it.
        /// </summary>
        private bool IsExprired = false;

		#region Constructor and Destructor
        internal LicenseForm(IxroRixApplication app)
        {
            this.app = app;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Infralution.Licensing.EncryptedLicenseProvider Provider = new Infralution.Licensing.EncryptedLicenseProvider();
			// The rest of the form treats a null result as unlicensed, so it runs in evaluation
			// mode.
			m_license = Provider.GetLicense(LICENSE_PARAMETERS, LICENSE_FILE);	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LicenseForm));
			this.groupReg = new DevExpress.XtraEditors.GroupControl();
			this.lblText = new System.Windows.Forms.Label();
			this.lblMsgRegister = new System.Windows.Forms.Label();
			this.lblRegister = new System.Windows.Forms.Label();
			this.picHeader = new System.Windows.Forms.PictureBox();
			this.btnHowReg = new DevExpress.XtraEditors.SimpleButton();
			this.btnReg = new DevExpress.XtraEditors.SimpleButton();
			this.btnOrder = new DevExpress.XtraEditors.SimpleButton();
			this.btnContinue = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupReg)).BeginInit();
			this.groupReg.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupReg
			// 
			this.groupReg.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.groupReg.Appearance.Options.UseForeColor = true;
			this.groupReg.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.groupReg.Controls.Add(this.lblText);
			this.groupReg.Controls.Add(this.lblMsgRegister);
			this.groupReg.Controls.Add(this.lblRegister);
			this.groupReg.Location = new System.Drawing.Point(9, 74);
			this.groupReg.Name = "groupReg";
            this.groupReg.Size = new System.Drawing.Size(464, 244);
			this.groupReg.TabIndex = 0;
            this.groupReg.Text = "Registration of IxroRix Suite 2006";
			// 
			// lblText
			// 
			this.lblText.ForeColor = System.Drawing.Color.Black;
			this.lblText.Location = new System.Drawing.Point(8, 85);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(448, 140);
			this.lblText.TabIndex = 2;
			// 
			// lblMsgRegister
			// 
			this.lblMsgRegister.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMsgRegister.ForeColor = System.Drawing.Color.Red;
			this.lblMsgRegister.Location = new System.Drawing.Point(18, 52);
			this.lblMsgRegister.Name = "lblMsgRegister";
			this.lblMsgRegister.Size = new System.Drawing.Size(424, 22);
			this.lblMsgRegister.TabIndex = 1;
            this.lblMsgRegister.Text = "You are on day 5 of 45 days  trial period";
			this.lblMsgRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRegister
			// 
			this.lblRegister.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRegister.ForeColor = System.Drawing.Color.Blue;
			this.lblRegister.Location = new System.Drawing.Point(22, 22);
			this.lblRegister.Name = "lblRegister";
			this.lblRegister.Size = new System.Drawing.Size(424, 22);
			this.lblRegister.TabIndex = 0;
            this.lblRegister.Text = "You are using an unregistered  copy of IxroRix Suite 2006";
			this.lblRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picHeader
			// 
			this.picHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.picHeader.Image = ((System.Drawing.Image)(resources.GetObject("picHeader.Image")));
			this.picHeader.Location = new System.Drawing.Point(0, 0);
			this.picHeader.Name = "picHeader";
			this.picHeader.Size = new System.Drawing.Size(480, 66);
			this.picHeader.TabIndex = 1;
			this.picHeader.TabStop = false;
			// 
			// btnHowReg
			// 
			this.btnHowReg.Location = new System.Drawing.Point(58, 325);
			this.btnHowReg.Name = "btnHowReg";
			this.btnHowReg.Size = new System.Drawing.Size(160, 21);
			this.btnHowReg.TabIndex = 2;
			this.btnHowReg.Text = "How To Register";
			this.btnHowReg.Click += new System.EventHandler(this.btnHowReg_Click);
			// 
			// btnReg
			// 
			this.btnReg.Location = new System.Drawing.Point(265, 325);
			this.btnReg.Name = "btnReg";
			this.btnReg.Size = new System.Drawing.Size(160, 21);
			this.btnReg.TabIndex = 3;
			this.btnReg.Text = "Already Registration Code...";
			this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
			// 
			// btnOrder
			// 
			this.btnOrder.Location = new System.Drawing.Point(58, 347);
			this.btnOrder.Name = "btnOrder";
			this.btnOrder.Size = new System.Drawing.Size(160, 21);
			this.btnOrder.TabIndex = 4;
			this.btnOrder.Text = "Order Online";
			this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(265, 347);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(160, 21);
			this.btnContinue.TabIndex = 5;
			this.btnContinue.Text = "Continue UnRegistered";
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// LicenseForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.ClientSize = new System.Drawing.Size(480, 383);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.btnOrder);
			this.Controls.Add(this.btnReg);
			this.Controls.Add(this.btnHowReg);
			this.Controls.Add(this.picHeader);
			this.Controls.Add(this.groupReg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration of IxroRix Suite 2006";
			this.Load += new System.EventHandler(this.LicenseForm_Load);
			this.Closed += new System.EventHandler(this.LicenseForm_Closed);
			this.Activated += new System.EventHandler(this.LicenseForm_Activated);
			((System.ComponentModel.ISupportInitialize)(this.groupReg)).EndInit();
			this.groupReg.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs after the constructor, so m_license is already loaded when SetText is called.
		/// </summary>
		private void LicenseForm_Load(object sender, System.EventArgs e)
		{

			StringBuilder txt = new StringBuilder();
			// Register information
			txt.Append("If you decide to keep the software, please register your copy with us for small amount of fee." + Environment.NewLine);
			txt.Append("Here's what you get with your registration:" + Environment.NewLine);
			txt.Append("- Obtain registration code in minutes." + Environment.NewLine);
			txt.Append("- Lifetime license. Never pay again for any new version." + Environment.NewLine);
			txt.Append("- Notification for new version release." + Environment.NewLine);
			txt.Append("- Life of product technical support." + Environment.NewLine);
			txt.Append("- No time limit on usage." + Environment.NewLine);
			txt.Append("- No annoying registration notices." + Environment.NewLine);
			txt.Append("- Finally, every registrations enable us to improve our software and continue developing hight quality products in the future." + Environment.NewLine);

			lblText.Text = txt.ToString();
		
			// Called after lblText is filled because the registered branch of SetText overwrites
			// lblText.
			SetText();
		}

		private void btnReg_Click(object sender, System.EventArgs e)
		{
			// Once a license exists, the button does nothing.
			if (m_license == null) 
			{
                // A null result leaves the form unlicensed, and SetText re-checks the evaluation,
                // so an expired state stays expired.
                m_license = this.m_licenseForm.ShowDialog("IxroRix Suite 2006", "www.vendor.example", LICENSE_FILE);
				this.SetText();
			}
		}

		private void LicenseForm_Activated(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Refreshes the labels from m_license and, if unlicensed, from the evaluation monitor,
		/// keeping IsExprired in step with what is shown.
		/// </summary>
		private void SetText() 
		{
			StringBuilder txt = new StringBuilder();

			if (m_license == null)
			{
                Infralution.Licensing.EvaluationMonitor evaluationMonitor = new Infralution.Licensing.EvaluationMonitor("IxroRix Suite 2006");
				// The limit is strict: with DaysInUse at 45 the message still reads "day 45 of
				// your 45 day evaluation", and at 46 the evaluation expires. An Invalid monitor is
				// also treated as expired, whatever the day count.
				if (evaluationMonitor.DaysInUse > 45 || evaluationMonitor.Invalid) {
					lblMsgRegister.Text = "Your evaluation has expired";
                    IsExprired = true;
				} 
				else 
				{
					lblMsgRegister.Text = String.Format("You are on day {0} of your 45 day evaluation", 
						evaluationMonitor.DaysInUse);
				}
			}
			else
			{
				// Clearing the flag after a successful registration means closing the dialog no
				// longer exits the application.
				IsExprired = false;
                lblRegister.Text = "You are using a registered copy of IxroRix Suite 2006";
				lblMsgRegister.Text = "You are Registered User. Thank you!";

				txt.Append("Here's what you get with your registration:" + Environment.NewLine);
				txt.Append("- Obtain registration code in minutes." + Environment.NewLine);
				txt.Append("- Lifetime license. Never pay again for any new version." + Environment.NewLine);
				txt.Append("- Notification for new version release." + Environment.NewLine);
				txt.Append("- Life of product technical support." + Environment.NewLine);
				txt.Append("- No time limit on usage." + Environment.NewLine);
				txt.Append("- No annoying registration notices." + Environment.NewLine);
				txt.Append("- Finally, every registrations enable us to improve our software and continue developing hight quality products in the future." + Environment.NewLine);

				lblText.Text = txt.ToString();

				((System.Windows.Forms.Control)btnContinue).Text = "Registered. Thank you!";
			}
		}

		private void btnOrder_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Any failure to open the browser is ignored, and the dialog stays open.
                app.NavigateToUrlInExternalBrowser(IxroRixApplication.webOrderUrl);
            }
            catch
            { }
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			// Closing raises Closed, where the expiry check happens.
			this.Close();
		}

		private void LicenseForm_Closed(object sender, System.EventArgs e)
		{
            // If the evaluation is still running or a license exists, closing only dismisses the
            // dialog.
            if (IsExprired)
            {
                System.Windows.Forms.Application.Exit();
            }
		}

        private void btnHowReg_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file path comes from the resource key; Process.Start opens it with its
                // associated program, and errors are ignored.
                System.Diagnostics.Process.Start(IxroRix.PIM.Resource.Manager["HelpContentFile"]);
            }
            catch { }
        }
	}
}
