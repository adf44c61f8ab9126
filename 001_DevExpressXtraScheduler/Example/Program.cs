// A program that uses the scheduler library: a storage bound to a table of appointments, a scheduler
// control on a form, buttons that switch its view, and printing of what the view shows.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Printing;

namespace SchedulerExample {
	static class Program {
		[STAThread]
		static void Main() {
			DataTable table = new DataTable("Appointments");
			table.Columns.Add("Subject", typeof(string));
			table.Columns.Add("Start", typeof(DateTime));
			table.Columns.Add("End", typeof(DateTime));
			DateTime today = DateTime.Today;
			table.Rows.Add("Team meeting", today.AddHours(9), today.AddHours(10));
			table.Rows.Add("Lunch with Anna", today.AddDays(1).AddHours(12), today.AddDays(1).AddHours(13));

			SchedulerStorage storage = new SchedulerStorage();
			storage.Appointments.Mappings.Subject = "Subject";
			storage.Appointments.Mappings.Start = "Start";
			storage.Appointments.Mappings.End = "End";
			storage.Appointments.DataSource = table;

			SchedulerControl scheduler = new SchedulerControl();
			scheduler.Dock = DockStyle.Fill;
			scheduler.Storage = storage;
			scheduler.DayView.TimeRulers.Add(new TimeRuler());
			scheduler.Start = today;

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Top;
			buttons.Height = 32;
			foreach (SchedulerViewType view in new SchedulerViewType[] { SchedulerViewType.Day, SchedulerViewType.WorkWeek, SchedulerViewType.Week, SchedulerViewType.Month })
				AddButton(buttons, view.ToString(), delegate { scheduler.ActiveViewType = view; });
			AddButton(buttons, "Print", delegate { Print(scheduler); });

			Form form = new Form();
			form.Text = "Scheduler example";
			form.Size = new Size(900, 650);
			form.Controls.Add(scheduler);
			form.Controls.Add(buttons);
			Application.Run(form);
		}
		static void AddButton(Control parent, string text, EventHandler click) {
			Button button = new Button();
			button.Text = text;
			button.Click += click;
			parent.Controls.Add(button);
		}
		// The printer draws the active view, in the print style that suits it, into the pages of a
		// printing system, which the print dialog then prints.
		static void Print(SchedulerControl scheduler) {
			PrintingSystem printingSystem = new PrintingSystem();
			Link link = new Link(printingSystem);
			using (SchedulerPrinter printer = new SchedulerPrinter(scheduler)) {
				link.CreateArea += delegate(object sender, CreateAreaEventArgs e) { printer.CreateArea(e.AreaName, e.Graph); };
				printer.Initialize(printingSystem, link);
				link.CreateDocument();
			}
			printingSystem.PrintDlg();
		}
	}
}
