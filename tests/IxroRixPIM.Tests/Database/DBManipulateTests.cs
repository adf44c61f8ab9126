using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using IxroRix.PIM.Common;

namespace IxroRix.Tests.Database
{
	public class DBManipulateTests
	{
		/// <summary>
		/// SELECT @@IDENTITY after an INSERT on the same connection gives the new key, as an Int32: the first
		/// user folder comes after the fifteen built-in calendar groups.
		/// </summary>
		[Fact]
		public void InsertThenIdentityGivesTheNewKey()
		{
			using (new TestDatabase())
			{
				string connection = ConnectionString.GetConnectionString();
				object key = DBManipulate.GetIdentity("INSERT INTO CalendarGroup (GroupName, GroupParentID) VALUES ('Trips', 3)", connection);
				Assert.Equal(16, key);
				Assert.Equal("Trips", DBManipulate.ExecuteScalar("SELECT GroupName FROM CalendarGroup WHERE GroupID = 16", connection));
			}
		}

		/// <summary>
		/// Compaction replaces the file with a smaller copy that keeps the rows. The copy is first written to
		/// Data\temdb.mdb under the program's folder, which for a test is the runner's.
		/// </summary>
		[Fact]
		public void CompactionKeepsTheData()
		{
			using (TestDatabase database = new TestDatabase())
			{
				string connection = ConnectionString.GetConnectionString();
				DBManipulate.ExecuteQuery("INSERT INTO ContactGroup (ContactGroupName, ParentGroupID) VALUES ('Friends', 1)", connection);
				DBManipulate.ExecuteQuery("INSERT INTO CalendarAppointment (Subject) VALUES ('" + new string('x', 500000) + "')", connection);
				DBManipulate.ExecuteQuery("DELETE FROM CalendarAppointment", connection);
				long length = new FileInfo(database.FilePath).Length;
				string folder = Path.Combine(Application.StartupPath, "Data");
				bool made = !Directory.Exists(folder);
				Directory.CreateDirectory(folder);
				try
				{
					Assert.Equal(0, DBManipulate.CompactAccessDB(database.FilePath));
				}
				finally
				{
					if (made)
					{
						Directory.Delete(folder, true);
					}
				}
				Assert.True(new FileInfo(database.FilePath).Length < length);
				Assert.Equal("Friends", DBManipulate.ExecuteScalar("SELECT ContactGroupName FROM ContactGroup WHERE ParentGroupID = 1", connection));
			}
		}
	}
}
