/*
 * Looks up item properties and lists for a data source and an optional data member through one
 * static BindingContext that every call shares. GetItemProperties goes through a binding manager
 * and returns null when none can be obtained, while GetList hands the work to MasterDetailHelper.
 */
#region Using Directives

using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Data;
using System.ComponentModel;
using DevExpress.Data.Helpers;
#endregion
namespace DevExpress.XtraScheduler.Native {
	#region DataHelper
	public class DataHelper {
		static BindingContext bindingContext = new BindingContext();  
		/// <summary>
		/// Returns null when dataSource is null or the BindingContext indexer throws. A null
		/// dataMember also ends as null, because reading its Length throws inside the try.
		/// </summary>
		static BindingManagerBase GetBindingManager(object dataSource, string dataMember) {
			BindingManagerBase bm = null;
			if(dataSource != null) {
				try {
					if(dataMember.Length > 0)
						bm = bindingContext[dataSource, dataMember]; 
					else
						bm = bindingContext[dataSource]; 
				}
				catch { }
			}
			return bm;
		}
		public static PropertyDescriptorCollection GetItemProperties(object dataSource, string dataMember) {
			BindingManagerBase bm = GetBindingManager(dataSource, dataMember);
			if (bm == null) return null;
			return bm.GetItemProperties();
		}
		public static IList GetList(object dataSource, string dataMember) {
			if (dataMember == null) dataMember = "";
			bool secondPass = dataSource is DataSet && dataMember == "";
			return MasterDetailHelper.GetDataSource(secondPass ? null : bindingContext, dataSource, dataMember);
		}
	}
	#endregion
}
