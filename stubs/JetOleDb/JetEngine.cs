/*
 * Stand-in for JRO.JetEngine (Jet and Replication Objects), which the program reaches through COM:
 * CompactDatabase writes a compacted copy of the source database to the destination's file, which must
 * not exist yet, with SQLite's VACUUM INTO.
 */
using System;
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
	public class JetEngine
	{
		public void CompactDatabase(string SourceConnection, string Destconnection)
		{
			using (OleDbConnection connection = new OleDbConnection(SourceConnection))
			{
				connection.Open();
				using (SqliteCommand command = connection.Sqlite.CreateCommand())
				{
					command.CommandText = "VACUUM INTO @target";
					command.Parameters.Add(new SqliteParameter("@target", OleDbConnection.ToLocalPath(OleDbConnection.GetKey(Destconnection, "Data Source"))));
					try
					{
						command.ExecuteNonQuery();
					}
					catch (SqliteException e)
					{
						throw new OleDbException(e.Message, e);
					}
				}
			}
		}
	}
}
