// Stand-in for the outside DevExpress.Utils.About.DXLicenseProvider: the base the library's provider names; it holds the product codes and grants nothing.
using System;

namespace DevExpress.Utils.About {
	public class DXLicenseProvider {
		public DXLicenseProvider() {
		}
		protected virtual int[] Product { get { return new int[0]; } }
	}
}
