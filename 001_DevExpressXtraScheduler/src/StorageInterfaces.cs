/*
 * Contracts between the storage and its helpers: a source of appointments for the collection
 * loader (a data source or an XML document), a factory that replaces the default Appointment
 * constructor, access to the data manager behind a mapping, and an object that saves itself to and
 * restores itself from an XML fragment.
 */
using System;
using DevExpress.XtraScheduler.Data;

namespace DevExpress.XtraScheduler {
	#region IAppointmentLoaderProvider
	public interface IAppointmentLoaderProvider {
		int TotalObjectCount { get; }
		bool SupportsRecurrence { get; }
		Appointment LoadAppointment(int objectIndex);
		Guid GetPatternId(Appointment apt);
	}
	#endregion
	#region IAppointmentFactory
	public interface IAppointmentFactory {
		Appointment CreateAppointment(AppointmentType type);
	}
	#endregion
	#region IDataManagerProvider
	public interface IDataManagerProvider {
		DataManager DataManager { get; }
	}
	#endregion
	#region IXmlPersistable
	public interface IXmlPersistable {
		string ToXml();
		void FromXml(string value);
	}
	#endregion
}
