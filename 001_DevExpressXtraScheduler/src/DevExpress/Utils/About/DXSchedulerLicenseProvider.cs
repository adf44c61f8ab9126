/*
 * Specializes the shared license provider by overriding its Product property with a fixed integer
 * array.
 */
#region Using directives


#endregion

namespace DevExpress.Utils.About {
	#region DXSchedulerLicenseProvider
	public class DXSchedulerLicenseProvider : DXLicenseProvider {
		protected override int[] Product { 
			get {
				return new int[]{206, 207, 700, 720, 721}; 
			}
		}
		public DXSchedulerLicenseProvider() : base() {
		}
	}
	#endregion
}
