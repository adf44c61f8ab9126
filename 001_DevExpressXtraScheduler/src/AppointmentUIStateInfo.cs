/*
 * Holds display flags for each appointment: hidden, excluded from layout, drawn on top, and
 * whether dropping is allowed. All start false except CanDrop, which starts true.
 */
namespace DevExpress.XtraScheduler {
	#region AppointmentUIStateInfo
	class AppointmentUIStateInfo {
		bool hidden = false;
		bool excludeFromLayout = false;
		bool topMost = false;
		bool canDrop = true;
		#region Properties
		public bool Hidden { get { return this.hidden; } set { this.hidden = value; } }
		public bool ExcludeFromLayout { get { return this.excludeFromLayout; } set { this.excludeFromLayout = value; } }
		public bool TopMost { get { return this.topMost; } set { this.topMost = value; } }
		public bool CanDrop { get { return this.canDrop; } set { this.canDrop = value; } }
		#endregion
	}
	#endregion
}
