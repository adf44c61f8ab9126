/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb), which cannot run here: the connection.
 * A Jet connection string opens its "Data Source" file as an SQLite database through Mono.Data.Sqlite;
 * one with "Extended Properties='text;...'" (the Jet text driver) reads the CSV files of the folder
 * that its "Data Source" names. The connection string is only kept until Open.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : DbConnection
	{
		private string connectionString = string.Empty;
		private ConnectionState state = ConnectionState.Closed;
		private SqliteConnection sqlite = null;
		private string textFolder = null;

		static OleDbConnection()
		{
			JetFunctions.Register();
		}

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			this.ConnectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return this.connectionString; }
			set { this.connectionString = value == null ? string.Empty : value; }
		}

		public override string Database
		{
			get { return string.Empty; }
		}

		public override string DataSource
		{
			get { return GetKey(this.connectionString, "Data Source"); }
		}

		public override string ServerVersion
		{
			get { return this.sqlite == null ? string.Empty : this.sqlite.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return this.state; }
		}

		internal SqliteConnection Sqlite
		{
			get { return this.sqlite; }
		}

		// The folder of a text-driver connection, null for a database.
		internal string TextFolder
		{
			get { return this.textFolder; }
		}

		public override void Open()
		{
			if (this.state == ConnectionState.Open)
			{
				throw new InvalidOperationException("The connection is already open.");
			}
			string source = ToLocalPath(this.DataSource);
			if (GetKey(this.connectionString, "Extended Properties").Trim().StartsWith("text", StringComparison.OrdinalIgnoreCase))
			{
				if (!Directory.Exists(source))
				{
					throw new OleDbException("'" + source + "' is not a valid path.", null);
				}
				this.textFolder = source;
			}
			else
			{
				if (!File.Exists(source))
				{
					throw new OleDbException("Could not find file '" + source + "'.", null);
				}
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				builder["Data Source"] = source;
				this.sqlite = new SqliteConnection(builder.ConnectionString);
				try
				{
					this.sqlite.Open();
				}
				catch (SqliteException e)
				{
					this.sqlite = null;
					throw new OleDbException(e.Message, e);
				}
			}
			this.state = ConnectionState.Open;
		}

		public override void Close()
		{
			if (this.sqlite != null)
			{
				this.sqlite.Close();
				this.sqlite = null;
			}
			this.textFolder = null;
			this.state = ConnectionState.Closed;
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("A Jet connection has one database.");
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			throw new NotSupportedException("Transactions are not used by this program.");
		}

		protected override DbCommand CreateDbCommand()
		{
			return new OleDbCommand(null, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Close();
			}
			base.Dispose(disposing);
		}

		// The value of a key of a connection string ("" when it is absent).
		internal static string GetKey(string connectionString, string key)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			object value;
			return builder.TryGetValue(key, out value) ? value.ToString() : string.Empty;
		}

		// Windows paths written with backslashes name the same file here.
		internal static string ToLocalPath(string path)
		{
			return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
		}
	}
}
