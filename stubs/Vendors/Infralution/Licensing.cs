// Stand-in for Infralution.Licensing: the licence provider and the key dialog refuse every licence; the
// evaluation monitor counts the real days since the first use of a product.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Infralution.Licensing
{
	/// <summary>
	/// A licence that has been checked. Nothing here ever makes one.
	/// </summary>
	public class EncryptedLicense
	{
		private EncryptedLicense()
		{
		}
	}

	public class EncryptedLicenseProvider
	{
		/// <summary>
		/// No licence can be checked here, so every stored key is refused.
		/// </summary>
		public EncryptedLicense GetLicense(string licenseParameters, string licenseFile)
		{
			return null;
		}
	}

	/// <summary>
	/// The dialog in which the user enters a licence key. It takes a key, and refuses it.
	/// </summary>
	public class LicenseInstallForm
	{
		public EncryptedLicense ShowDialog(string productName, string productUrl, string licenseFile)
		{
			using (Form form = new Form())
			{
				Label label = new Label();
				TextBox txtKey = new TextBox();
				Button btnOK = new Button();
				Button btnCancel = new Button();
				label.Text = "Enter the licence key for " + productName + ":";
				label.SetBounds(12, 12, 360, 20);
				txtKey.SetBounds(12, 36, 360, 20);
				btnOK.Text = "OK";
				btnOK.SetBounds(216, 68, 75, 23);
				btnOK.DialogResult = DialogResult.OK;
				btnCancel.Text = "Cancel";
				btnCancel.SetBounds(297, 68, 75, 23);
				btnCancel.DialogResult = DialogResult.Cancel;
				form.Text = productName;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.ClientSize = new Size(384, 103);
				form.Controls.AddRange(new Control[] { label, txtKey, btnOK, btnCancel });
				form.AcceptButton = btnOK;
				form.CancelButton = btnCancel;
				if (form.ShowDialog() == DialogResult.OK)
				{
					MessageBox.Show(form, "The licence key is not valid.", productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Records the first day a product is used (in the current user's registry) and counts the days in use
	/// from it. A record that can't be read, or that is dated in the future, makes the evaluation invalid.
	/// </summary>
	public class EvaluationMonitor
	{
		private const string EVALUATION_KEY = "Software\\Evaluation\\";
		private const string FIRST_USE = "FirstUse";
		private const string DATE_FORMAT = "yyyy-MM-dd";

		private int m_daysInUse;
		private bool m_invalid;

		public EvaluationMonitor(string productName)
		{
			DateTime today = DateTime.Today;
			try
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EVALUATION_KEY + productName))
				{
					object value = key.GetValue(FIRST_USE);
					DateTime firstUse;
					if (value == null)
					{
						firstUse = today;
						key.SetValue(FIRST_USE, today.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
					}
					else if (!DateTime.TryParseExact(value as string, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUse) || firstUse > today)
					{
						m_invalid = true;
						return;
					}
					m_daysInUse = (today - firstUse).Days + 1;
				}
			}
			catch (Exception)
			{
				m_invalid = true;
			}
		}

		/// <summary>
		/// The day of the evaluation that today is: 1 on the day of first use.
		/// </summary>
		public int DaysInUse
		{
			get { return m_daysInUse; }
		}

		public bool Invalid
		{
			get { return m_invalid; }
		}
	}
}
