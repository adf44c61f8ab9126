using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// A shown form with a scheduler control on a storage, as a program puts one on its window, and the
	/// Wednesday of this week that the tests fill with appointments.
	/// </summary>
	internal class SchedulerForm : IDisposable
	{
		public static readonly DateTime Wednesday = DateTime.Today.AddDays(3 - (int)DateTime.Today.DayOfWeek);
		public readonly SchedulerStorage Storage;
		public readonly SchedulerControl Control = new SchedulerControl();
		private readonly Form m_form = new Form();

		public SchedulerForm() : this(new SchedulerStorage())
		{
		}

		public SchedulerForm(SchedulerStorage storage)
		{
			Storage = storage;
			m_form.StartPosition = FormStartPosition.Manual;
			m_form.ClientSize = new Size(900, 700);
			Control.Dock = DockStyle.Fill;
			Control.Storage = storage;
			Control.Views.DayView.TimeRulers.Add(new TimeRuler());
			m_form.Controls.Add(Control);
			m_form.Show();
			Go(SchedulerViewType.Day, Wednesday);
		}

		public Appointment Add(string subject, DateTime start, double hours)
		{
			Appointment apt = Storage.CreateAppointment(AppointmentType.Normal);
			apt.Subject = subject;
			apt.Start = start;
			apt.End = start.AddHours(hours);
			Storage.Appointments.Add(apt);
			Application.DoEvents();
			return apt;
		}

		public void Go(SchedulerViewType view, DateTime start)
		{
			Control.ActiveViewType = view;
			Control.Start = start;
			Application.DoEvents();
		}

		/// <summary>
		/// The view info that shows the appointment with this subject, or null.
		/// </summary>
		public AppointmentViewInfo Find(string subject)
		{
			foreach (AppointmentViewInfo info in Control.ActiveView.ViewInfo.AptViewInfoCollection)
			{
				if (info.Appointment.Subject == subject)
				{
					return info;
				}
			}
			return null;
		}

		public static Point Center(Rectangle r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		public Bitmap Draw()
		{
			Bitmap bitmap = new Bitmap(Control.Width, Control.Height);
			Control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, Control.Size));
			return bitmap;
		}

		public void Dispose()
		{
			m_form.Dispose();
			Storage.Dispose();
		}
	}
}
