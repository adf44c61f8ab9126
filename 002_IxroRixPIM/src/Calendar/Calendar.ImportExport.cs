namespace IxroRix.PIM.Calendar
{
	using System;
	using System.Data.OleDb;

	/// <summary>
	/// The calendar list's share in the import of calendar items (MainForm.ImportExport.cs): items read
	/// from an XML file go into the database through the list's adapter, and afterwards the shared
	/// dataset and the list read the database again.
	/// </summary>
	public partial class Calendar : System.Windows.Forms.UserControl
	{
		internal OleDbDataAdapter ImportAdapter
		{
			get { return this.daCA; }
		}

		internal void RefreshImportedData()
		{
			this.ReLoadData2StaticDataSet();
			this.RefreshData();
		}
	}
}
