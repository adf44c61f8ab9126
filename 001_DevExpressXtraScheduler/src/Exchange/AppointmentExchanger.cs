/*
 * Gives the base classes for moving appointments between a scheduler storage and outside data. The
 * common exchanger keeps the storage and a foreign id event. Importers and exporters each add an
 * abstract stream method and a per-appointment event. Synchronizers add an abstract Synchronize
 * call and a foreign id field name, and their import and export branches each declare a
 * SynchronizeAppointment event with the matching argument type. Subclasses do the actual work and
 * use the protected Raise methods to notify handlers.
 */
#region Using Directives

using System.IO;
using System.ComponentModel;
using System.Runtime;

#endregion

namespace DevExpress.XtraScheduler.Exchange {
	/// <summary>
	/// The storage is fixed by the constructor and is the one all derived importers, exporters and
	/// synchronizers read or write.
	/// </summary>
	public class AppointmentExchanger {
		#region Fields
		SchedulerStorage storage;
		ExchangeAppointmentEventHandler onGetAppointmentForeignId;
		#endregion
		#region Events
		/// <summary>
		/// Each event keeps its handlers in a private delegate field through explicit add and
		/// remove accessors.
		/// </summary>
		public event ExchangeAppointmentEventHandler GetAppointmentForeignId { add { onGetAppointmentForeignId += value; } remove { onGetAppointmentForeignId -= value; } }
		#endregion
		public AppointmentExchanger(SchedulerStorage storage) {
			this.storage = storage;
		}
		#region Properties
		[Description("")]
		public SchedulerStorage Storage { get { return storage; } }
		#endregion
		/// <summary>
		/// With no subscribers the delegate is null, and the check skips the call instead of
		/// throwing.
		/// </summary>
		protected void RaiseGetAppointmentForeignId(ExchangeAppointmentEventArgs e) {
			if (onGetAppointmentForeignId != null)
				onGetAppointmentForeignId(this, e);
		}
	}
	#region AppointmentImporter
	/// <summary>
	/// Derived classes read the stream in Import and may raise ImportAppointment for each
	/// appointment so handlers can see it.
	/// </summary>
	public abstract class AppointmentImporter : AppointmentExchanger {
		#region Fields
		ImportAppointmentEventHandler onImportAppointment;
		#endregion
		public AppointmentImporter(SchedulerStorage storage)
			: base(storage) {
		}
		/// <summary>
		/// Reads appointments from the given stream into Storage, as the concrete subclass defines.
		/// </summary>
		public abstract void Import(Stream stream);
		#region Events
		[Description("")]
		public event ImportAppointmentEventHandler ImportAppointment { add { onImportAppointment += value; } remove { onImportAppointment -= value; } }
		#endregion
		protected void RaiseOnImportAppointment(ImportAppointmentEventArgs e) {
			if (onImportAppointment != null)
				onImportAppointment(this, e);
		}
	}
	#endregion
	#region AppointmentSynchronizer
	/// <summary>
	/// Derived classes reconcile Storage with outside data in Synchronize, matching appointments
	/// through ForeignIdFieldName.
	/// </summary>
	public abstract class AppointmentSynchronizer : AppointmentExchanger {
		#region Fields
		string foreignIdFieldName;
		#endregion
		public AppointmentSynchronizer(SchedulerStorage storage)
			: base(storage) {
		}
		public abstract void Synchronize();
		/// <summary>
		/// Null until set; the derived synchronizer decides how a missing name is handled.
		/// </summary>
		public string ForeignIdFieldName { get { return foreignIdFieldName; } set { foreignIdFieldName = value; } }
	}
	#endregion
	#region AppointmentImportSynchronizer
	/// <summary>
	/// Import-side synchronizer whose per-appointment event carries ImportAppointmentEventArgs.
	/// </summary>
	public abstract class AppointmentImportSynchronizer : AppointmentSynchronizer {
		#region Fields
		ImportAppointmentEventHandler onSynchronizeAppointment;
		#endregion
		public AppointmentImportSynchronizer(SchedulerStorage storage)
			: base(storage) {
		}
		#region Events
		[Description("")]
		public event ImportAppointmentEventHandler SynchronizeAppointment { add { onSynchronizeAppointment += value; } remove { onSynchronizeAppointment -= value; } }
		#endregion
		protected void RaiseOnSynchronizeAppointment(ImportAppointmentEventArgs e) {
			if (onSynchronizeAppointment != null)
				onSynchronizeAppointment(this, e);
		}
	}
	#endregion
	#region AppointmentExportSynchronizer
	/// <summary>
	/// Export-side synchronizer whose event has the same name as the import one but takes
	/// ExportAppointmentEventArgs.
	/// </summary>
	public abstract class AppointmentExportSynchronizer : AppointmentSynchronizer {
		#region Fields
		ExportAppointmentEventHandler onSynchronizeAppointment;
		#endregion
		public AppointmentExportSynchronizer(SchedulerStorage storage) : base(storage) { }
		#region Events
		public event ExportAppointmentEventHandler SynchronizeAppointment { add { this.onSynchronizeAppointment += value; } remove { this.onSynchronizeAppointment -= value; } }
		#endregion
		protected void RaiseOnSynchronizeAppointment(ExportAppointmentEventArgs e) {
			if (onSynchronizeAppointment != null)
				onSynchronizeAppointment(this, e);
		}
	}
	#endregion
	#region AppointmentExporter
	public abstract class AppointmentExporter : AppointmentExchanger {
		#region Fields
		ExportAppointmentEventHandler onExportAppointment;
		#endregion
		public AppointmentExporter(SchedulerStorage storage)
			: base(storage) {
		}
		/// <summary>
		/// Writes appointments from Storage to the given stream, and may raise ExportAppointment
		/// for each one written.
		/// </summary>
		public abstract void Export(Stream stream);
		#region Events
		[Description("")]
		public event ExportAppointmentEventHandler ExportAppointment { add { onExportAppointment += value; } remove { onExportAppointment -= value; } }
		#endregion
		protected void RaiseOnExportAppointment(ExportAppointmentEventArgs e) {
			if (onExportAppointment != null)
				onExportAppointment(this, e);
		}
	}
	#endregion
}
