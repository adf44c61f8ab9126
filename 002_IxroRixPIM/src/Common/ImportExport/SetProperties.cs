namespace IxroRix.PIM.Common.ImportExport
{
	using System;
	using System.IO;

	/// <summary>
	/// What an import or export works on: for an import the CSV or XML file and the table it goes into,
	/// for an export the table that is written out and the name of the file.
	/// </summary>
	public class SetProperties
	{
		#region declaring variables
		private bool blnSaveFileOnServer = false;
		private bool blnDropExistingTable = false;
		private string strCsvDirOnServer = "";
		private string strTableName = "";
		private FileInfo fiFileInformation = null;
		private string strExportCSVasName = "";
		private string strExportTableName = "";
		#endregion

		// Keep a copy of the imported file in CsvDirOnServer (GenerateTable).
		public bool SaveFileOnServer
		{
			get { return blnSaveFileOnServer; }
			set { blnSaveFileOnServer = value; }
		}

		// Drop and build again a table of the same name (GenerateTable).
		public bool DropExistingTable
		{
			get { return blnDropExistingTable; }
			set { blnDropExistingTable = value; }
		}

		public string CsvDirOnServer
		{
			get { return strCsvDirOnServer; }
			set { strCsvDirOnServer = value; }
		}

		// The table that the imported rows go into.
		public string TableName
		{
			get { return strTableName; }
			set { strTableName = value; }
		}

		// The file that is imported.
		public FileInfo FileInformation
		{
			get { return fiFileInformation; }
			set { fiFileInformation = value; }
		}

		// The name of the exported file.
		public string ExportCSVasName
		{
			get { return strExportCSVasName; }
			set { strExportCSVasName = value; }
		}

		// The table that is exported.
		public string ExportTableName
		{
			get { return strExportTableName; }
			set { strExportTableName = value; }
		}
	}
}
