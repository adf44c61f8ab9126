/*
 * Wraps the generic persistent-object storage with appointment-specific access. It builds an
 * AppointmentCollection and an AppointmentDataManager through the base class's factory overrides,
 * and it casts the base Items, DataManager, Mappings and CustomFieldMappings to the appointment
 * types. It also owns the label and status collections, which the designer writes out only when
 * they differ from their defaults. Most public operations forward straight to Items.
 * GetFilteredAppointments adds a pass that lets a FilterAppointment handler drop individual
 * appointments from a date range.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Data;
#endregion

namespace DevExpress.XtraScheduler {
	#region AppointmentStorage
	public class AppointmentStorage : PersistentObjectStorage {
		#region Fields
		/// <summary>
		/// Assigned only in the constructor and never replaced here, so Labels and Statuses always
		/// return the same instances.
		/// </summary>
		AppointmentLabelCollection labels;
		AppointmentStatusCollection statuses;
		#endregion
		public AppointmentStorage(SchedulerStorage storage) : base(storage) { 
			this.labels = new AppointmentLabelCollection();
			this.statuses = new AppointmentStatusCollection();
		}
		#region Properties
		#region Statuses
		[
		Category("Appearance"), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),	
		DescriptionAttribute("Gets the collection of appointment statuses.")
		]
		public AppointmentStatusCollection Statuses { get { return statuses; } }
		/// <summary>
		/// This follows the designer's ShouldSerialize/Reset convention. Statuses is written to
		/// designer code only when the collection no longer matches its default content.
		/// ResetStatuses restores that default content.
		/// </summary>
		bool ShouldSerializeStatuses() { 
			return !statuses.HasDefaultContent();
		}
		void ResetStatuses() { 
			statuses.LoadDefaults();
		}
		#endregion
		#region Labels
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DescriptionAttribute("Gets the collection of appointment labels.")]
		[Category("Appearance")]
		public AppointmentLabelCollection Labels { get { return labels; } }
		/// <summary>
		/// This is the same serialize/reset pair as for statuses, applied to the labels collection.
		/// </summary>
		bool ShouldSerializeLabels() { 
			return !labels.HasDefaultContent();
		}
		void ResetLabels() { 
			labels.LoadDefaults();
		}
		#endregion
		#region DataManager
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppointmentDataManager DataManager { 
			// The cast relies on CreateDataManager below returning an AppointmentDataManager.
			get { return (AppointmentDataManager)base.DataManager; }
		}
		#endregion
		#region this[int index]
		[DescriptionAttribute("Provides indexed access to individual items in the collection which can be accessed via the storage's AppointmentStorage.Items property.")]
		public Appointment this[int index] { 
			get { return (Appointment)base[index]; }
		}
		#endregion
		#region Items
		/// <summary>
		/// The cast relies on CreateCollection below returning an AppointmentCollection.
		/// </summary>
		[
		Category("Data"), 		
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public AppointmentCollection Items { get { return (AppointmentCollection)base.Items;} }
		#endregion
		#region Mappings
		[
		Category("Data"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),	
		DescriptionAttribute("Gets an object that allows the persistent properties of the appointments maintained by the current storage to be bound to appropriate fields in the data source.")
		]
		public AppointmentMappingInfo Mappings { get { return (AppointmentMappingInfo)base.Mappings; } }
		#endregion
		#region CustomFieldMappings
		[
		Category("Data"), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public AppointmentCustomFieldMappingCollection CustomFieldMappings {
			get { return (AppointmentCustomFieldMappingCollection)base.CustomFieldMappings; }
		}
		#endregion
		#region DateSaving
		[
		DefaultValue(DateSavingType.LocalTime),
		Category("Behavior"),
		DescriptionAttribute("Gets or sets a value indicating how the time of scheduled appointments should be saved.")
		]
		public DateSavingType DateSaving {
			// The value is kept on the data manager, and this property only forwards to it.
			get { return DataManager.DateSaving; }
			set { DataManager.DateSaving = value; }
		}
		#endregion
		#region SupportsRecurrence
		[Browsable(false)]
		public bool SupportsRecurrence { 
			// Recurrence needs both the Type and RecurrenceInfo mappings. If either is unmapped
			// (null), the storage reports no recurrence support.
			get { return DataManager.Mappings["Type"] != null && DataManager.Mappings["RecurrenceInfo"] != null; } 
		}
		#endregion
		#region SupportsReminders
		[Browsable(false)]
		public bool SupportsReminders { 
			// Reminders are supported only when a ReminderInfo mapping exists.
			get { return DataManager.Mappings["ReminderInfo"] != null; } 
		}
		#endregion 
		#endregion
		#region CreateCollection
		protected override PersistentObjectCollection CreateCollection() {
			return new AppointmentCollection(Storage);
		}
		#endregion
		#region CreateDataManager
		protected override DevExpress.XtraScheduler.Data.DataManager CreateDataManager() {
			// The data manager is given this storage's Items collection, the same one the
			// collection methods below modify.
			return new AppointmentDataManager(Storage, Items);
		}
		#endregion		
		/// <summary>
		/// When no FilterAppointment handler is assigned, the range result from Items is returned
		/// as is, which skips building a new event-args object for each appointment. Otherwise a
		/// new collection keeps only the appointments whose event was not cancelled, in their
		/// original order. For example, if three appointments fall in range and the handler cancels
		/// the second, the result holds the first and the third.
		/// </summary>
		protected internal AppointmentBaseCollection GetFilteredAppointments(DateTime start, DateTime end) {
			if (!Storage.OnFilterAppointmentAssigned)
				return Items.GetAppointments(start, end);
			AppointmentBaseCollection result = new AppointmentBaseCollection();
			AppointmentBaseCollection apts = Items.GetAppointments(start, end);
			int count = apts.Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = apts[i];
				PersistentObjectCancelEventArgs args = new PersistentObjectCancelEventArgs(apt);
				Storage.RaiseFilterAppointment(args);
				if (!args.Cancel)
					result.Add(apt);
			}
			return result;
		}
		/// <summary>
		/// The decision is made entirely by Items.
		/// </summary>
		public bool IsNewAppointment(Appointment apt) {
			return Items.IsNewAppointment(apt);
		}
		#region Collection methods
		/// <summary>
		/// These collection methods forward to Items, so adding or removing here is the same as
		/// doing it on Items.
		/// </summary>
		public void AddRange(Appointment[] items) {
			Items.AddRange(items);
		}
		public int Add(Appointment apt) {
			return Items.Add(apt);
		}
		public void Remove(Appointment apt) {
			Items.Remove(apt);
		}
		public bool Contains(Appointment apt) {
			return Items.Contains(apt);
		}
		#endregion
		#region Exceptions
		/// <summary>
		/// The pattern and exception helpers forward directly to Items.
		/// </summary>
		public AppointmentBaseCollection GetExceptions(Appointment pattern) {
			return Items.GetExceptions(pattern);
		}
		public Appointment GetOccurrence(Appointment pattern, int recurrenceIndex) {
			return Items.GetOccurrence(pattern, recurrenceIndex);
		}
		public Appointment CreateException(Appointment pattern, AppointmentType type, int recurrenceIndex) {
			return Items.CreateException(pattern, type, recurrenceIndex);
		}
		public void RestoreOccurrence(Appointment apt) {
			Items.RestoreOccurrence(apt);
		}
		#endregion
		#region Conflicts
		/// <summary>
		/// Conflict lookup is also delegated to Items.
		/// </summary>
		public AppointmentBaseCollection GetConflicts(Appointment appointment, TimeInterval interval) {
			return Items.GetConflicts(appointment, interval);
		}
		#endregion
	}
	#endregion
}
