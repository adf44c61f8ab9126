/*
 * Round-trips a storage through XML: one plain appointment, a four-occurrence weekly series with
 * one changed occurrence, and a resource are written to streams and read into a fresh storage,
 * which is compared through its expanded occurrences. A second test drives a small line-based
 * exporter and importer built on the exchanger base classes, checking that their events fire per
 * appointment and can change what is written or stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Exchange;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// A storage's appointments, with a recurring series and its changed occurrence, and its resources
	/// are written to XML and read back into another storage; an importer and an exporter that a program
	/// writes on the exchanger classes raise their events for each appointment.
	/// </summary>
	public class XmlExchangeTests
	{
		[Fact]
		public void AppointmentsAndResourcesRoundTripThroughXml()
		{
			SchedulerStorage storage = new SchedulerStorage();
			storage.Resources.Add(new Resource("room", "Room 2"));
			Appointment dentist = new Appointment(new DateTime(2026, 3, 10, 9, 0, 0), TimeSpan.FromHours(1), "Dentist");
			dentist.Location = "Main St";
			// The angle brackets, ampersand and quotes check that XML escaping survives the round
			// trip.
			dentist.Description = "Bring <card> & \"papers\"";
			dentist.LabelId = 2;
			dentist.StatusId = 3;
			storage.Appointments.Add(dentist);
			Appointment standup = storage.CreateAppointment(AppointmentType.Pattern);
			standup.Start = new DateTime(2026, 3, 9, 8, 0, 0);
			standup.End = standup.Start.AddMinutes(30);
			standup.Subject = "Standup";
			standup.ResourceId = "room";
			// Mondays and Wednesdays from Monday 9 March 2026 for four occurrences gives 9, 11, 16
			// and 18 March at 8:00.
			standup.RecurrenceInfo.Start = standup.Start;
			standup.RecurrenceInfo.Type = RecurrenceType.Weekly;
			standup.RecurrenceInfo.WeekDays = WeekDays.Monday | WeekDays.Wednesday;
			standup.RecurrenceInfo.Range = RecurrenceRange.OccurrenceCount;
			standup.RecurrenceInfo.OccurrenceCount = 4;
			storage.Appointments.Add(standup);
			// The Wednesday 11 March occurrence, looked up by its start. Changing it turns it into
			// a changed occurrence of the series.
			Appointment moved = Occurrences(storage)[new DateTime(2026, 3, 11, 8, 0, 0)];
			moved.Subject = "Standup moved";
			// 8:00 plus two hours is 10:00, the key checked after loading.
			moved.Start = moved.Start.AddHours(2);

			SchedulerStorage loaded = new SchedulerStorage();
			MemoryStream appointments = new MemoryStream(), resources = new MemoryStream();
			storage.Appointments.Items.WriteXml(appointments);
			storage.Resources.Items.WriteXml(resources);
			// A new MemoryStream over the written bytes starts reading at position 0, while the
			// written stream sits at its end.
			loaded.Appointments.Items.ReadXml(new MemoryStream(appointments.ToArray()));
			loaded.Resources.Items.ReadXml(new MemoryStream(resources.ToArray()));

			Assert.Equal("Room 2", loaded.Resources.Items.GetResourceById("room").Caption);
			Dictionary<DateTime, Appointment> shown = Occurrences(loaded);
			Appointment copy = shown[dentist.Start];
			Assert.Equal(new object[] { "Dentist", dentist.End, "Main St", dentist.Description, 2, 3 },
				new object[] { copy.Subject, copy.End, copy.Location, copy.Description, copy.LabelId, copy.StatusId });
			// Five: the dentist appointment plus four standup occurrences, the moved one at its
			// new start.
			Assert.Equal(5, shown.Count);
			Assert.Equal("Standup", shown[new DateTime(2026, 3, 16, 8, 0, 0)].Subject);
			Assert.Equal("room", shown[new DateTime(2026, 3, 18, 8, 0, 0)].ResourceId);
			Assert.Equal("Standup moved", shown[new DateTime(2026, 3, 11, 10, 0, 0)].Subject);
		}

		[Fact]
		public void ExchangersRaiseTheirEventsForEachAppointment()
		{
			SchedulerStorage storage = new SchedulerStorage();
			storage.Appointments.Add(new Appointment(new DateTime(2026, 3, 10, 9, 0, 0), TimeSpan.FromHours(1), "Dentist"));
			storage.Appointments.Add(new Appointment(new DateTime(2026, 3, 11, 9, 0, 0), TimeSpan.FromHours(1), "Review"));
			MemoryStream stream = new MemoryStream();
			LineExporter exporter = new LineExporter(storage);
			List<string> exported = new List<string>();
			exporter.ExportAppointment += delegate(object sender, ExportAppointmentEventArgs e) { exported.Add(e.Appointment.Subject); };
			// The foreign id is what the exporter writes, so "#Review" becomes a line of the
			// stream.
			exporter.GetAppointmentForeignId += delegate(object sender, ExchangeAppointmentEventArgs e) { e.Id = "#" + e.Appointment.Subject; };
			exporter.Export(stream);
			Assert.Equal(new string[] { "Dentist", "Review" }, exported.ToArray());

			SchedulerStorage other = new SchedulerStorage();
			LineImporter importer = new LineImporter(other);
			importer.ImportAppointment += delegate(object sender, ImportAppointmentEventArgs e) { e.Appointment.Location = "imported"; };
			importer.Import(new MemoryStream(stream.ToArray()));
			Assert.Equal(2, other.Appointments.Count);
			// The line read back becomes the subject, and the import handler's location is set
			// before the appointment is added.
			Assert.Equal("#Review", other.Appointments[1].Subject);
			Assert.Equal("imported", other.Appointments[1].Location);
		}

		/// <summary>
		/// GetAppointments over March 2026 expands the series into occurrences. Keying by start
		/// keeps only the last appointment for any start, which is fine since every start in these
		/// tests differs.
		/// </summary>
		static Dictionary<DateTime, Appointment> Occurrences(SchedulerStorage storage)
		{
			Dictionary<DateTime, Appointment> result = new Dictionary<DateTime, Appointment>();
			foreach (Appointment apt in storage.GetAppointments(new TimeInterval(new DateTime(2026, 3, 1), new DateTime(2026, 4, 1))))
				result[apt.Start] = apt;
			return result;
		}

		/// <summary>
		/// Writes each appointment's foreign id, one a line.
		/// </summary>
		class LineExporter : AppointmentExporter
		{
			public LineExporter(SchedulerStorage storage) : base(storage) { }
			public override void Export(Stream stream)
			{
				StreamWriter writer = new StreamWriter(stream);
				foreach (Appointment apt in Storage.Appointments.Items)
				{
					// The export event is raised first; then the foreign id is asked for and
					// written as one line.
					RaiseOnExportAppointment(new ExportAppointmentEventArgs(apt));
					ExchangeAppointmentEventArgs id = new ExchangeAppointmentEventArgs(apt);
					RaiseGetAppointmentForeignId(id);
					writer.WriteLine(id.Id);
				}
				// Pushes the writer's buffered lines into the stream before the caller copies its
				// bytes.
				writer.Flush();
			}
		}

		/// <summary>
		/// Makes an appointment of each line, with the line as its subject.
		/// </summary>
		class LineImporter : AppointmentImporter
		{
			public LineImporter(SchedulerStorage storage) : base(storage) { }
			public override void Import(Stream stream)
			{
				StreamReader reader = new StreamReader(stream);
				// Reads until ReadLine returns null at the end of the stream; every line,
				// including an empty one, becomes an appointment.
				for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
				{
					Appointment apt = Storage.CreateAppointment(AppointmentType.Normal);
					apt.Subject = line;
					// Raised before Add, so handlers change the appointment before it enters the
					// storage.
					RaiseOnImportAppointment(new ImportAppointmentEventArgs(apt));
					Storage.Appointments.Add(apt);
				}
			}
		}
	}
}
