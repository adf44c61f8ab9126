// Stand-in for the outside DevExpress.Data.Helpers.MasterDetailHelper: resolves a data source and data member to the list of rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DevExpress.Data.Helpers {
	public static class MasterDetailHelper {
		// The rows of dataSource.dataMember, or null when there are none (unbound).
		public static IList GetDataSource(BindingContext context, object dataSource, string dataMember) {
			if(dataSource == null)
				return null;
			if(dataMember == null)
				dataMember = String.Empty;
			DataSet dataSet = dataSource as DataSet;
			if(dataSet != null) {
				if(dataMember.Length == 0)
					return null;
				string[] path = dataMember.Split('.');
				DataTable table = dataSet.Tables[path[0]];
				if(table == null)
					return null;
				if(path.Length == 1)
					return table.DefaultView;
			}
			DataTable dataTable = dataSource as DataTable;
			if(dataTable != null && dataMember.Length == 0)
				return dataTable.DefaultView;
			if(dataMember.Length == 0) {
				IListSource listSource = dataSource as IListSource;
				if(listSource != null)
					return listSource.GetList();
				return dataSource as IList;
			}
			if(context == null)
				context = new BindingContext();
			try {
				CurrencyManager manager = context[dataSource, dataMember] as CurrencyManager;
				return manager != null ? manager.List : null;
			}
			catch(ArgumentException) {
				return null;
			}
		}
	}
}
