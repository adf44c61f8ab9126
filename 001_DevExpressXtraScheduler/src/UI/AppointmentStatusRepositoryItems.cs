/*
 * The settings of the status and label combo boxes (AppointmentStatusEdit, AppointmentLabelEdit):
 * image combo settings whose items the editors fill from the storage. Each Register method tells the
 * editor registry which settings its editor gets.
 */
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler.UI {
	#region RepositoryItemAppointmentStatus
	public class RepositoryItemAppointmentStatus : RepositoryItemImageComboBox {
		public static void RegisterAppointmentStatusEdit() {
			RepositoryItemRegistrator.Register("AppointmentStatusEdit", typeof(RepositoryItemAppointmentStatus));
		}
	}
	#endregion
	#region RepositoryItemAppointmentLabel
	public class RepositoryItemAppointmentLabel : RepositoryItemImageComboBox {
		public static void RegisterAppointmentLabelEdit() {
			RepositoryItemRegistrator.Register("AppointmentLabelEdit", typeof(RepositoryItemAppointmentLabel));
		}
	}
	#endregion
}
