/*
 * Creates the importers, exporters and synchronizers that live in separate exchange assemblies
 * (Outlook, vCalendar). The assembly is loaded by name and the type is created with the storage as
 * its only constructor argument; when the assembly or the type cannot be found the result is null
 * and the storage does nothing.
 */
using System;
using System.Reflection;
using DevExpress.XtraScheduler.Exchange;

namespace DevExpress.XtraScheduler.Native {
	#region ExchangeHelper
	public sealed class ExchangeHelper {
		ExchangeHelper() {
		}
		public static AppointmentImporter CreateImporter(SchedulerStorage storage, string assemblyName, string typeName) {
			return CreateExchanger(storage, assemblyName, typeName) as AppointmentImporter;
		}
		public static AppointmentExporter CreateExporter(SchedulerStorage storage, string assemblyName, string typeName) {
			return CreateExchanger(storage, assemblyName, typeName) as AppointmentExporter;
		}
		public static AppointmentImportSynchronizer CreateImportSynchronizer(SchedulerStorage storage, string assemblyName, string typeName) {
			return CreateExchanger(storage, assemblyName, typeName) as AppointmentImportSynchronizer;
		}
		public static AppointmentExportSynchronizer CreateExportSynchronizer(SchedulerStorage storage, string assemblyName, string typeName) {
			return CreateExchanger(storage, assemblyName, typeName) as AppointmentExportSynchronizer;
		}
		static AppointmentExchanger CreateExchanger(SchedulerStorage storage, string assemblyName, string typeName) {
			Assembly assembly;
			try {
				assembly = Assembly.Load(assemblyName);
			}
			catch (System.IO.IOException) {
				return null;
			}
			Type type = assembly.GetType(typeName, false);
			if (type == null)
				return null;
			return (AppointmentExchanger)Activator.CreateInstance(type, new object[] { storage });
		}
	}
	#endregion
}
