/*
 * Checks the HTML table that the control builds from its active view: of two appointments a week
 * apart, only the one inside the shown week appears as a cell. The day view of that Wednesday must
 * show it too.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraScheduler;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// The control's web content is an HTML table of its active view whose cells hold the appointments
	/// they show.
	/// </summary>
	public class WebContentTests
	{
		[Fact]
		public void TableCellsHoldTheVisibleAppointments()
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				form.Add("Dentist", SchedulerForm.Wednesday.AddHours(9), 1);
				form.Add("Next week", SchedulerForm.Wednesday.AddDays(7).AddHours(9), 1);
				form.Go(SchedulerViewType.Week, SchedulerForm.Wednesday);
				string html = Render(form.Control.CreateWebContent());
				Assert.StartsWith("<table>", html);
				// The cell text is the short start time, a dash, the short end time, a space and
				// the subject. It is built with ToShortTimeString, so the expected text follows
				// the current culture.
				Assert.Contains(">" + new DateTime(1, 1, 1, 9, 0, 0).ToShortTimeString() + "-" + new DateTime(1, 1, 1, 10, 0, 0).ToShortTimeString() + " Dentist</td>", html);
				Assert.DoesNotContain("Next week", html);

				form.Go(SchedulerViewType.Day, SchedulerForm.Wednesday);
				Assert.Contains("Dentist</td>", Render(form.Control.CreateWebContent()));
			}
		}

		/// <summary>
		/// Renders the control's markup through an HtmlTextWriter into a StringWriter and returns
		/// the text.
		/// </summary>
		static string Render(WebControl control)
		{
			StringWriter text = new StringWriter();
			control.RenderControl(new HtmlTextWriter(text));
			return text.ToString();
		}
	}
}
