/*
 * The application object. Main starts it: it shows the registration dialog first, and goes on to the
 * main window only while the evaluation runs (an expired evaluation ends the application as the dialog
 * closes). The dialogs use it for the product caption and to open web pages.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using IxroRix.PIM.License;
using IxroRix.PIM.Main;

namespace IxroRix
{
	public class IxroRixApplication
	{
		public static string Caption = "IxroRix PIM";
		public static string webOrderUrl = "http://www.vendor.example/order.htm";

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			new IxroRixApplication().Run();
		}

		/// <summary>
		/// Shows the registration dialog, then the main window. When the evaluation has expired, the dialog
		/// calls Application.Exit as it closes, which closes and disposes every open form: then nothing follows.
		/// </summary>
		internal void Run()
		{
			LicenseForm licenseForm = new LicenseForm(this);
			licenseForm.ShowDialog();
			if (licenseForm.IsDisposed)
			{
				return;
			}
			licenseForm.Dispose();
			Application.Run(new MainForm(this));
		}

		/// <summary>
		/// Opens the page with the program that the system associates with it, through xdg-open (Mono starts
		/// no program for a link itself).
		/// </summary>
		public void NavigateToUrlInExternalBrowser(string url)
		{
			Process.Start("xdg-open", url);
		}

		/// <summary>
		/// There is no browser inside the program, so every page opens outside it.
		/// </summary>
		public void NavigateToUrlAsUserPreferred(string url, string title, bool newWindow, bool activate)
		{
			NavigateToUrlInExternalBrowser(url);
		}
	}
}
