using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace IxroRix.Tests.Reports
{
	/// <summary>
	/// A job sent to the stand-in printer that tests/run starts, which writes each job to a file of its own in
	/// the folder "printed" beside its socket (CUPS_SERVER).
	/// </summary>
	internal static class PrintedJob
	{
		/// <summary>
		/// Runs print, accepting the print dialog that it shows, and gives the PostScript of the job that reaches
		/// the printer, with the pieces of each shown text joined (Mono's printing places each letter).
		/// </summary>
		public static string Print(Action print)
		{
			string folder = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("CUPS_SERVER")), "printed");
			string[] before = Directory.GetFiles(folder);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (form.GetType().DeclaringType == typeof(CommonDialog) && form.Visible)
					{
						form.AcceptButton.PerformClick();
					}
				}
			};
			timer.Start();
			print();
			timer.Stop();
			for (int i = 0; i < 100; i++)
			{
				string file = Directory.GetFiles(folder).Except(before).FirstOrDefault();
				string job = file == null ? string.Empty : File.ReadAllText(file);
				if (job.TrimEnd().EndsWith("%%EOF"))
				{
					return Regex.Replace(job, @"\)\s*-?[\d.]+\s*\(", "");
				}
				Thread.Sleep(100);
			}
			throw new TimeoutException("No job reached the printer.");
		}
	}
}
