/*
 * Offers one action: find the database file and compact it through DBManipulate.CompactAccessDB.
 * The path is the value myReg returns for "General" and "Path2DB"; when that value is null, it
 * falls back to Data\Calendar.mdb under the application's startup folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DevExpress.XtraEditors;




namespace IxroRix.PIM.Common.DBRepair
{
	/// <summary>
	/// Dialog for repairing and compacting the database.
	/// </summary>
	public class DBMaintenanceForm : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.SimpleButton btnRepairCompact;
		private System.Windows.Forms.PictureBox pictureBox1;
		
		private DevExpress.XtraEditors.GroupControl groupRepairCompact;
		private System.ComponentModel.Container components = null;

		public DBMaintenanceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DBMaintenanceForm));
			this.groupRepairCompact = new DevExpress.XtraEditors.GroupControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnRepairCompact = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupRepairCompact)).BeginInit();
			this.groupRepairCompact.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupRepairCompact
			// 
			this.groupRepairCompact.Controls.Add(this.pictureBox1);
			this.groupRepairCompact.Controls.Add(this.label1);
			this.groupRepairCompact.Controls.Add(this.btnRepairCompact);
			this.groupRepairCompact.Location = new System.Drawing.Point(8, 8);
			this.groupRepairCompact.Name = "groupRepairCompact";
			this.groupRepairCompact.Size = new System.Drawing.Size(488, 120);
			this.groupRepairCompact.TabIndex = 1;
			this.groupRepairCompact.Text = "Repair And Compact";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(96, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(384, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Repair database curruption and remove database fragmentation";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRepairCompact
			// 
			this.btnRepairCompact.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnRepairCompact.Image = ((System.Drawing.Image)(resources.GetObject("btnRepairCompact.Image")));
			this.btnRepairCompact.Location = new System.Drawing.Point(352, 80);
			this.btnRepairCompact.Name = "btnRepairCompact";
			this.btnRepairCompact.Size = new System.Drawing.Size(112, 24);
			this.btnRepairCompact.TabIndex = 1;
			this.btnRepairCompact.Text = "Repair/Compact";
			this.btnRepairCompact.Click += new System.EventHandler(this.btnRepairCompact_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.Location = new System.Drawing.Point(416, 138);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Close";
			// 
			// DBMaintenanceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(506, 175);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupRepairCompact);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DBMaintenanceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Database Maintenance";
			((System.ComponentModel.ISupportInitialize)(this.groupRepairCompact)).EndInit();
			this.groupRepairCompact.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnRepairCompact_Click(object sender, System.EventArgs e)
		{
			// Both buttons are disabled before compacting starts, so neither can be clicked while
			// the file is being worked on.
			this.btnRepairCompact.Enabled = false;
			this.btnCancel.Enabled = false;

			Registry myReg = new Registry();
			object objPath = myReg.GetValue("General","Path2DB");
			string strDBFile = string.Empty; 
			
			if (objPath != null)
			{
				strDBFile = objPath.ToString();
			}
			else
			{
				
				// Used only when no stored path is returned; the result is StartupPath followed by
				// "\Data\Calendar.mdb".
				strDBFile = Application.StartupPath + "\\Data\\Calendar.mdb";
			}

			
			try
			{
				if (DBManipulate.CompactAccessDB(strDBFile) != 0)
					MessageBox.Show(this, "Repair/Compact failed: " + strDBFile + " was not found.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			catch (Exception ex)
			{
				MessageBox.Show(this, "Repair/Compact failed: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.btnRepairCompact.Enabled = true;
				this.btnCancel.Enabled = true;
			}
	

		}
	}
}
