/*
 * Connects list data binding to a DataManager and keeps an unbound table shaped by its mappings.
 * When the bound list reports a change, the controller raises a cancelable auto-reload event and
 * then refreshes the manager. UnboundDataKeeper rebuilds its DataTable from the manager's mappings
 * on Activate and discards it on Deactivate or Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;
namespace DevExpress.XtraScheduler.Data {
	using System.Data;
	#region SchedulerDataController
	public class SchedulerDataController : ListSourceDataController {
		DataManager dataManager;
		public SchedulerDataController(DataManager dataManager) {
			this.dataManager = dataManager;
		}
		public DataManager DataManager { get { return dataManager; } }
		/// <summary>
		/// The base call runs first, so the controller has handled the change before any reload;
		/// with auto-reload off, nothing else happens.
		/// </summary>
		protected override void RaiseOnBindingListChanged(ListChangedEventArgs e) {
			base.RaiseOnBindingListChanged(e);
			if (!DataManager.AutoReloadEnabled)
				return;
			// Handlers of the reloading event can set Cancel to skip the refresh for this change.
			CancelListChangedEventArgs args = new CancelListChangedEventArgs(e.ListChangedType, e.NewIndex, e.OldIndex);
			DataManager.RaiseObjectCollectionAutoReloading(args);
			if (args.Cancel)
				return;
			DataManager.Refresh(true);
		}
		internal void ProtectedEndRowEdit(int rowIndex) {
			EndRowEdit(rowIndex);
		}
	}
	#endregion
	#region UnboundDataKeeper
	public class UnboundDataKeeper : IDisposable {
		DataManager mgr;
		DataTable table;
		public UnboundDataKeeper(DataManager mgr) {
			this.mgr = mgr;
		}
		/// <summary>
		/// Stays null until Activate builds the table.
		/// </summary>
		public IList List { get { return table == null ? null : table.DefaultView; } }
		#region IDisposable Members
		public void Dispose() {
			DeleteTable();
			mgr = null;
		}
		#endregion
		void CreateTable() {
			table = new DataTable();
			DataColumnCollection cols = table.Columns;
			// Adds one column per mapping, named by its Member and typed by its Type.
			foreach (MappingBase m in mgr.Mappings)
				cols.Add(m.Member, m.Type);
		}
		void DeleteTable() {
			if (table != null) {
				table.Dispose();
				table = null;
			}
		}
		public void Activate() {
			// The old table is dropped first, so a repeat call rebuilds the columns from the
			// current mappings.
			DeleteTable();
			CreateTable();
		}
		public void Deactivate() {
			DeleteTable();
		}
	}
	#endregion
}
