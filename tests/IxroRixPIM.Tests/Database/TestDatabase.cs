using System;
using System.IO;
using IxroRix.PIM.Common;

namespace IxroRix.Tests.Database
{
	/// <summary>
	/// A fresh copy of the database that the build makes beside the program. While it lives, the registry
	/// value General\Path2DB names it, so the program's connection string leads to it.
	/// </summary>
	internal sealed class TestDatabase : IDisposable
	{
		public readonly string FilePath = Path.Combine(Path.GetTempPath(), "Calendar-" + Guid.NewGuid().ToString("N") + ".mdb");
		private readonly object m_oldPath = new Registry().GetValue(Registry.GENERAL, Registry.PATH_DB);

		public TestDatabase()
		{
			File.Copy(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), "Calendar.mdb"), FilePath);
			new Registry().SetValue(Registry.GENERAL, Registry.PATH_DB, FilePath);
			ConnectionString.SetConnectionString();
		}

		public void Dispose()
		{
			new Registry().SetValue(Registry.GENERAL, Registry.PATH_DB, m_oldPath);
			ConnectionString.SetConnectionString();
			File.Delete(FilePath);
		}
	}
}
