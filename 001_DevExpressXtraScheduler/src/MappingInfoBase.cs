/*
 * Base for objects that map scheduler data fields to data source members, holding the shared data
 * manager and a change notification that derived classes fire through RaiseChanged. Derived
 * classes build their mapping collection with AddMapping and report which mappings are required.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using DevExpress.Utils;
using System.Collections.Generic;
using DevExpress.XtraScheduler.Data;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Design;

namespace DevExpress.XtraScheduler {
	#region MappingInfoBase
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class MappingInfoBase : IDataManagerProvider {
		#region Fields
		DataManager dataManager;
		EventHandler changed;
		#endregion
		internal event EventHandler Changed { add { changed += value; } remove { changed -= value; } }
		public MappingInfoBase(DataManager dataManager) {
			this.dataManager = dataManager;
		}
		#region Properties
		[
		Browsable(false),
		Description("For internal use only."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public DataManager DataManager { get { return dataManager; } }
		#endregion
		protected void RaiseChanged() {
			if (changed != null)
				changed(this, EventArgs.Empty);
		}
		protected void AddMapping(ArrayList target, MappingBase mapping, string member) {
			// Members that are not assigned produce no mapping, so only mapped fields reach the
			// target list; the given mapping object is altered in place before being added.
			if (SchedulerUtils.StringNotAssigned(member))
				return;
			mapping.Member = member;
			target.Add(mapping);
		}
		public abstract string[] GetRequiredMappingNames();
		protected internal abstract ICollection CreateMappings();
	}
	#endregion
}
