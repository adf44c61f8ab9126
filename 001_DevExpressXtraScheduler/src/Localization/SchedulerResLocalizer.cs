/*
 * Looks up scheduler interface strings in this assembly's embedded resources for the current UI
 * culture, falling back to the base localizer's built-in text.
 */
using System.Globalization;
using System.Windows.Forms;
using System.Resources;
using System.Data;

using DevExpress.XtraScheduler;

namespace DevExpress.XtraScheduler.Localization {
	#region SchedulerResLocalizer
	public class SchedulerResLocalizer : SchedulerLocalizer {
		ResourceManager manager = null;

		public SchedulerResLocalizer() {
			CreateResourceManager();
		}
		protected virtual void CreateResourceManager() {
			// The previous manager's cached resources are released before it is replaced.
			if(manager != null)
				manager.ReleaseAllResources();
			manager = new ResourceManager("DevExpress.XtraScheduler.LocalizationRes", GetType().Assembly );
		}
		protected virtual ResourceManager Manager { get { return manager; } }
		public override string Language { get { return CultureInfo.CurrentUICulture.Name; } }
		public override string GetLocalizedString(SchedulerStringId id) {
			string key = "SchedulerStringId." + id.ToString();
			string str = Manager.GetString(key);
			// GetString yields null when no resource matches the key, so the default text is used.
			if (str == null) str = base.GetLocalizedString(id);
			return str;
		}
	}

	#endregion
}
