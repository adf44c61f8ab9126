using System;
using System.Windows.Forms;

namespace IxroRix.PIM.Common
{
	/// <summary>
	/// The connection string of the program's database: the file that the registry value
	/// General\Path2DB names, else Data\Calendar.mdb under the program's folder.
	/// </summary>
	public class ConnectionString
	{
		private static string m_strConnectionString = null;

		public static string GetConnectionString()
		{
			if (m_strConnectionString == null)
			{
				SetConnectionString();
			}
			return m_strConnectionString;
		}

		/// <summary>
		/// Reads the database path again, after it has changed.
		/// </summary>
		public static void SetConnectionString()
		{
			object objPath = new Registry().GetValue(Registry.GENERAL, Registry.PATH_DB);
			string strDBFile = (objPath != null) ? objPath.ToString() : Application.StartupPath + "\\Data\\Calendar.mdb";
			m_strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDBFile + ";Jet OLEDB:Engine Type=5";
		}
	}
}
