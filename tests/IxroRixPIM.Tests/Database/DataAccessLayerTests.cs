using System;
using Xunit;
using IxroRix.PIM.Common;
using IxroRix.PIM.DataAccessLayer;

namespace IxroRix.Tests.Database
{
	public class DataAccessLayerTests
	{
		/// <summary>
		/// An appointment saved through its saved insert query gets its new key from @@IDENTITY, and comes back
		/// through the saved load query with Jet's types; a Yes/No column that was never set reads as No.
		/// </summary>
		[Fact]
		public void AppointmentSavedIsLoadedBack()
		{
			using (new TestDatabase())
			{
				CalendarAppointment appointment = new CalendarAppointment();
				appointment.ConnectionString = ConnectionString.GetConnectionString();
				appointment.AddNew();
				appointment.Subject = "Dentist";
				appointment.StartTime = new DateTime(2026, 3, 4, 9, 30, 0);
				appointment.TypeOfData = 4;
				appointment.AVGroupID = 4;
				appointment.AllDay = true;
				appointment.Save();

				CalendarAppointment loaded = new CalendarAppointment();
				loaded.ConnectionString = ConnectionString.GetConnectionString();
				Assert.True(loaded.LoadByPrimaryKey(appointment.ID));
				Assert.Equal("Dentist", loaded.Subject);
				Assert.Equal(new DateTime(2026, 3, 4, 9, 30, 0), loaded.StartTime);
				Assert.Equal((short)4, loaded.TypeOfData);
				Assert.Equal(4, loaded.AVGroupID);
				Assert.True(loaded.AllDay);
				Assert.False(loaded.Deleted);
			}
		}
	}
}
