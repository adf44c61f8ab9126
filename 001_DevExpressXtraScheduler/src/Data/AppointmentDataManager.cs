/*
 * Adapts the generic row-based data manager to appointments. It creates each appointment with the
 * kind read from the row's mapped "Type" value and builds one mapping per appointment mapping
 * type. It serves as its own loader provider, so the shared load helper pulls rows from it one
 * index at a time and looks up each exception's pattern id from the mapped "RecurrenceInfo"
 * column. Every change notification is forwarded to the owning storage, and only when a storage is
 * attached.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraScheduler.Data {
	public class AppointmentDataManager : DataManager, IAppointmentLoaderProvider {
		/// <summary>
		/// Dates are saved as local time unless the DateSaving property is changed.
		/// </summary>
		DateSavingType dateSavingType = DateSavingType.LocalTime;
		public AppointmentDataManager(SchedulerStorage storage, AppointmentCollection objCollection) : base(storage, objCollection) {
		}
		public DateSavingType DateSaving { get { return dateSavingType; } set { dateSavingType = value; } }
		public AppointmentMappingInfo MappingInfo { get { return (AppointmentMappingInfo)base.MappingInfo; } }
		protected override MappingInfoBase CreateMappingInfo() {
			return new AppointmentMappingInfo(this);
		}
		protected override MappingCollection CreateCustomMappingsCollection() {
			return new AppointmentCustomFieldMappingCollection(this);
		}
		/// <summary>
		/// After the base renumbers this row, the call runs again on each exception the appointment
		/// holds, and so on down any nested exceptions, keeping their handles in step with the
		/// deleted row.
		/// </summary>
		protected override void RenumberRowHandle(PersistentObject row, int deletedRowHandle) {
			base.RenumberRowHandle(row, deletedRowHandle);
			Appointment apt = (Appointment)row;
			AppointmentBaseCollection exceptions = apt.GetExceptions();
			for(int i = 0; i < exceptions.Count; i++)
				RenumberRowHandle(exceptions[i], deletedRowHandle);
		}
		protected override void ResetMappings() {
			base.ResetMappings();
			// The base reset runs first, then one mapping is added for each AppointmentMappingType
			// value, in the order Enum.GetValues returns them.
			DevExpress.XtraScheduler.Native.AppointmentMappingType[] values = (DevExpress.XtraScheduler.Native.AppointmentMappingType[])Enum.GetValues(typeof(DevExpress.XtraScheduler.Native.AppointmentMappingType));
			for(int i = 0; i < values.Length; i++)
				Mappings.Add(MappingInfo.CreateMapping(values[i]));
		}
		#region IAppointmentLoaderProvider Members
		int IAppointmentLoaderProvider.TotalObjectCount { get { return RowCount; } }
		Appointment IAppointmentLoaderProvider.LoadAppointment(int objectIndex) {
			return (Appointment)this.LoadObject(objectIndex);
		}
		bool IAppointmentLoaderProvider.SupportsRecurrence { get { return Storage.SupportsRecurrence; } }
		Guid IAppointmentLoaderProvider.GetPatternId(Appointment apt) {
			// The pattern id is read from the raw mapped recurrence data of the row, not from the
			// loaded object.
			string recurrenceData = Convert.ToString(GetMappedValue(apt.RowHandle, "RecurrenceInfo"));
			return apt.ReadPatternId(recurrenceData);
		}
		#endregion
		protected override void LoadCollectionItems(PersistentObjectCollection target) {
			AppointmentCollectionLoadHelper.LoadAppointments(this, target);
		}
		protected override PersistentObject CreateObject(int rowHandle) {
			// The stored type decides which kind of appointment the storage creates before its
			// fields are filled.
			AppointmentType type = GetAppointmentType(rowHandle);
			return Storage.CreateAppointment(type);
		}
		AppointmentType GetAppointmentType(int rowHandle) {
			object obj = GetMappedValue(rowHandle, "Type");
			// A DBNull type falls back to Normal; any other value goes through Convert.ToInt32, so
			// a numeric string such as "1" is accepted too, and a number outside the enum's
			// members is still cast.
			if(!(obj is DBNull))
				return (AppointmentType)Convert.ToInt32(obj);
			return AppointmentType.Normal;
		}
		protected internal override void RaiseObjectCollectionLoaded() {
			if(Storage != null) Storage.RaiseAppointmentCollectionLoaded();
		}
		protected override void RaiseObjectCollectionCleared() {
			if(Storage != null) Storage.RaiseAppointmentCollectionCleared();
		}
		protected internal override void RaiseObjectCollectionAutoReloading(CancelListChangedEventArgs args) {
			if(Storage != null) Storage.RaiseAppointmentCollectionAutoReloading(args);
		}
		protected override void RaiseObjectInserted(PersistentObject obj) {
			// The single object is wrapped in a one-element array because the storage raises these
			// events for a set of objects.
			if(Storage != null) Storage.RaiseAppointmentsInserted(new PersistentObjectsEventArgs(new PersistentObject[] { obj }));
		}
		protected override void RaiseObjectChanging(PersistentObject obj) {
			if(Storage != null) Storage.RaiseAppointmentChanging(new PersistentObjectEventArgs(obj));
		}
		protected override void RaiseObjectChanged(PersistentObject obj) {
			if(Storage != null) Storage.RaiseAppointmentsChanged(new PersistentObjectsEventArgs(new PersistentObject[] { obj }));
		}
		protected override void RaiseObjectDeleted(PersistentObject obj) {
			if(Storage != null) Storage.RaiseAppointmentsDeleted(new PersistentObjectsEventArgs(new PersistentObject[] { obj }));
		}
	}
}
