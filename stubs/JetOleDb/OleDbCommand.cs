/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb): the command.
 * Text commands are Jet SQL: the parts of Jet's dialect that the program writes are turned into SQLite's
 * (outside quoted text and [names]), and each ? takes the parameter of its position, whatever its name.
 * A stored-procedure call runs the saved query of that name, kept in the database's MSysQueries table,
 * with the parameters bound by name. Values headed for Yes/No and Date/Time columns as text are converted
 * the way Jet converts them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Every execution first takes the connection's SQLite database from OpenDatabase, which needs
	/// an open connection. CreateSqliteCommand then builds the command: Translate for text,
	/// SavedQuery for a stored procedure. An INSERT INTO runs inside a savepoint so that
	/// ConvertInsertedRow can rewrite the new row's Yes/No and Date/Time text or roll the row back.
	/// SqliteException from executing comes out as OleDbException.
	/// </summary>
	public sealed class OleDbCommand : DbCommand
	{
		private string commandText = string.Empty;
		private CommandType commandType = CommandType.Text;
		private int commandTimeout = 30;
		private bool designTimeVisible = true;
		private UpdateRowSource updatedRowSource = UpdateRowSource.Both;
		private OleDbConnection connection = null;
		private DbTransaction transaction = null;
		private OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand()
		{
		}

		public OleDbCommand(string cmdText)
		{
			this.CommandText = cmdText;
		}

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			this.CommandText = cmdText;
			this.connection = connection;
		}

		#region Properties
		public override string CommandText
		{
			get { return this.commandText; }
			set { this.commandText = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// The setter takes a negative value here, unlike System.Data.OleDb, which throws
		/// ArgumentException for one.
		/// </summary>
		public override int CommandTimeout
		{
			get { return this.commandTimeout; }
			set { this.commandTimeout = value; }
		}

		public override CommandType CommandType
		{
			get { return this.commandType; }
			set { this.commandType = value; }
		}

		public override bool DesignTimeVisible
		{
			get { return this.designTimeVisible; }
			set { this.designTimeVisible = value; }
		}

		public override UpdateRowSource UpdatedRowSource
		{
			get { return this.updatedRowSource; }
			set { this.updatedRowSource = value; }
		}

		public new OleDbConnection Connection
		{
			get { return this.connection; }
			set { this.connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return this.connection; }
			set { this.connection = (OleDbConnection)value; }
		}

		public new OleDbParameterCollection Parameters
		{
			get { return this.parameters; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return this.parameters; }
		}

		/// <summary>
		/// Kept but never checked or passed on, unlike System.Data.OleDb, which throws when a
		/// command without Transaction runs on a connection that has a pending local transaction.
		/// </summary>
		protected override DbTransaction DbTransaction
		{
			get { return this.transaction; }
			set { this.transaction = value; }
		}
		#endregion

		#region Execute
		public override int ExecuteNonQuery()
		{
			SqliteConnection sqlite = this.OpenDatabase();
			string table = this.commandType == CommandType.Text ? InsertedTable(this.commandText) : null;
			try
			{
				if (table == null)
				{
					using (SqliteCommand command = this.CreateSqliteCommand(sqlite))
					{
						return command.ExecuteNonQuery();
					}
				}
				// The row stays only if all its values convert, as Jet takes or refuses the whole row.
				Run(sqlite, "SAVEPOINT JetInsert");
				try
				{
					int count;
					using (SqliteCommand command = this.CreateSqliteCommand(sqlite))
					{
						count = command.ExecuteNonQuery();
					}
					ConvertInsertedRow(sqlite, table);
					Run(sqlite, "RELEASE JetInsert");
					return count;
				}
				catch
				{
					Run(sqlite, "ROLLBACK TO JetInsert");
					Run(sqlite, "RELEASE JetInsert");
					throw;
				}
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
		}

		public override object ExecuteScalar()
		{
			using (OleDbDataReader reader = this.ExecuteReader())
			{
				return reader.Read() ? reader.GetValue(0) : null;
			}
		}

		public new OleDbDataReader ExecuteReader()
		{
			return this.ExecuteReader(CommandBehavior.Default);
		}

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			// Of the behavior flags, only CloseConnection is honored here; the others, such as
			// SingleRow or SchemaOnly, are ignored, where the real command passes them to the
			// provider.
			OleDbConnection closeConnection = (behavior & CommandBehavior.CloseConnection) != 0 ? this.connection : null;
			if (this.connection != null && this.connection.TextFolder != null)
			{
				return new OleDbDataReader(JetTextFile.Read(this.connection.TextFolder, this.commandText).CreateDataReader(), null, closeConnection);
			}
			SqliteConnection sqlite = this.OpenDatabase();
			try
			{
				SqliteCommand command = this.CreateSqliteCommand(sqlite);
				return new OleDbDataReader(command.ExecuteReader(), command, closeConnection);
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return this.ExecuteReader(behavior);
		}

		/// <summary>
		/// Does nothing here, unlike System.Data.OleDb, which prepares the command on the provider
		/// and throws InvalidOperationException when the connection is unset or not open.
		/// </summary>
		public override void Prepare()
		{
		}

		/// <summary>
		/// Does nothing here, unlike System.Data.OleDb, which tries to stop a running execution.
		/// </summary>
		public override void Cancel()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new OleDbParameter();
		}
		#endregion

		#region Jet to SQLite
		private SqliteConnection OpenDatabase()
		{
			if (this.connection == null || this.connection.State != ConnectionState.Open)
			{
				throw new InvalidOperationException("The command needs an open connection.");
			}
			if (this.connection.Sqlite == null)
			{
				throw new OleDbException("The text driver only reads its files.", null);
			}
			return this.connection.Sqlite;
		}

		private SqliteCommand CreateSqliteCommand(SqliteConnection sqlite)
		{
			SqliteCommand command = sqlite.CreateCommand();
			command.CommandTimeout = this.commandTimeout;
			if (this.commandType == CommandType.StoredProcedure)
			{
				command.CommandText = SavedQuery(sqlite, this.commandText.Trim().TrimStart('[').TrimEnd(']'));
				foreach (OleDbParameter parameter in this.parameters)
				{
					command.Parameters.Add(new SqliteParameter(parameter.ParameterName, ToSqlite(parameter)));
				}
			}
			else
			{
				int count;
				command.CommandText = Translate(this.commandText, out count);
				for (int i = 0; i < count && i < this.parameters.Count; i++)
				{
					command.Parameters.Add(new SqliteParameter("@p" + i, ToSqlite(this.parameters[i])));
				}
			}
			return command;
		}

		private static string SavedQuery(SqliteConnection sqlite, string name)
		{
			object sql;
			using (SqliteCommand command = sqlite.CreateCommand())
			{
				command.CommandText = "SELECT [SQL] FROM MSysQueries WHERE Name = @name";
				command.Parameters.Add(new SqliteParameter("@name", name));
				sql = command.ExecuteScalar();
			}
			if (sql == null || sql is DBNull)
			{
				throw new OleDbException("The database has no query named '" + name + "'.", null);
			}
			return sql.ToString();
		}

		// Values as the SQLite database keeps them: Yes/No as 1 or 0, dates as 'yyyy-MM-dd HH:mm:ss' text.
		private static object ToSqlite(OleDbParameter parameter)
		{
			object value = parameter.Value;
			if (value == null || value is DBNull)
			{
				return DBNull.Value;
			}
			if (value is bool)
			{
				return (bool)value ? 1 : 0;
			}
			if (value is DateTime)
			{
				DateTime date = (DateTime)value;
				return JetFunctions.ToText(parameter.OleDbType == OleDbType.DBDate ? date.Date : date);
			}
			return value;
		}

		// Jet SQL to SQLite: ?, #date#, @@IDENTITY, bare Now, DELETE * and MSysObjects.
		internal static string Translate(string sql, out int parameterCount)
		{
			StringBuilder result = new StringBuilder(sql.Length);
			parameterCount = 0;
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				int end;
				if (c == '\'' || c == '"' || c == '[')
				{
					end = EndOfQuoted(sql, i, c == '[' ? ']' : c);
					result.Append(sql, i, end - i);
					i = end;
				}
				else if (c == '?')
				{
					result.Append("@p").Append(parameterCount++);
					i++;
				}
				else if (c == '#' && (end = sql.IndexOf('#', i + 1)) > 0)
				{
					result.Append('\'').Append(JetFunctions.ToText(JetFunctions.ParseDate(sql.Substring(i + 1, end - i - 1)))).Append('\'');
					i = end + 1;
				}
				else if (char.IsLetter(c) || c == '@' || c == '_')
				{
					end = i;
					while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '@' || sql[end] == '_'))
					{
						end++;
					}
					string word = sql.Substring(i, end - i);
					bool qualified = i > 0 && sql[i - 1] == '.';
					Match empty = Regex.Match(sql.Substring(end), @"^\s*\(\s*\)");
					if (word.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))
					{
						word = "last_insert_rowid()";
					}
					else if (!qualified && word.Equals("Now", StringComparison.OrdinalIgnoreCase))
					{
						word = "datetime('now', 'localtime')";
						end += empty.Length;
					}
					else if (!qualified && word.Equals("MSysObjects", StringComparison.OrdinalIgnoreCase))
					{
						word = "sqlite_master";
					}
					else if (word.Equals("DELETE", StringComparison.OrdinalIgnoreCase))
					{
						Match star = Regex.Match(sql.Substring(end), @"^\s*\*");
						end += star.Length;
					}
					result.Append(word);
					i = end;
				}
				else
				{
					result.Append(c);
					i++;
				}
			}
			return result.ToString();
		}

		// The index just past a quoted part that starts at start; a doubled closing mark stays inside.
		private static int EndOfQuoted(string sql, int start, char close)
		{
			int i = start + 1;
			while (i < sql.Length)
			{
				if (sql[i] == close)
				{
					if (close != ']' && i + 1 < sql.Length && sql[i + 1] == close)
					{
						i += 2;
						continue;
					}
					return i + 1;
				}
				i++;
			}
			return sql.Length;
		}

		// The table of an INSERT INTO statement, null for other statements.
		private static string InsertedTable(string sql)
		{
			Match match = Regex.Match(sql, @"^\s*INSERT\s+INTO\s+(\[[^\]]+\]|\w+)", RegexOptions.IgnoreCase);
			return match.Success ? match.Groups[1].Value.Trim('[', ']') : null;
		}

		// Jet converts text written into Yes/No and Date/Time columns, or refuses it; SQLite would keep the text.
		private static void ConvertInsertedRow(SqliteConnection sqlite, string table)
		{
			List<string> names = new List<string>();
			List<bool> dates = new List<bool>();
			using (SqliteCommand command = sqlite.CreateCommand())
			{
				command.CommandText = "PRAGMA table_info([" + table + "])";
				using (SqliteDataReader columns = command.ExecuteReader())
				{
					while (columns.Read())
					{
						string type = columns["type"].ToString().ToUpperInvariant();
						if (type == "BOOLEAN" || type == "DATETIME")
						{
							names.Add("[" + columns["name"] + "]");
							dates.Add(type == "DATETIME");
						}
					}
				}
			}
			if (names.Count == 0)
			{
				return;
			}
			object[] values = new object[names.Count];
			using (SqliteCommand command = sqlite.CreateCommand())
			{
				command.CommandText = "SELECT CAST(" + string.Join(" AS TEXT), CAST(", names.ToArray()) + " AS TEXT) FROM [" + table + "] WHERE rowid = last_insert_rowid()";
				using (SqliteDataReader row = command.ExecuteReader())
				{
					if (!row.Read())
					{
						return;
					}
					row.GetValues(values);
				}
			}
			using (SqliteCommand command = sqlite.CreateCommand())
			{
				for (int i = 0; i < names.Count; i++)
				{
					names[i] += " = @v" + i;
					command.Parameters.Add(new SqliteParameter("@v" + i, ToColumn(values[i], dates[i])));
				}
				command.CommandText = "UPDATE [" + table + "] SET " + string.Join(", ", names.ToArray()) + " WHERE rowid = last_insert_rowid()";
				command.ExecuteNonQuery();
			}
		}

		// A Yes/No or Date/Time value given as text, as that column keeps it.
		private static object ToColumn(object text, bool date)
		{
			string value = text is DBNull ? string.Empty : text.ToString().Trim();
			double number;
			if (date)
			{
				return value.Length == 0 ? (object)DBNull.Value : JetFunctions.ToText(JetFunctions.ParseDate(value));
			}
			if (value.Length == 0 || value.Equals("False", StringComparison.OrdinalIgnoreCase) || value.Equals("No", StringComparison.OrdinalIgnoreCase))
			{
				return 0;
			}
			if (value.Equals("True", StringComparison.OrdinalIgnoreCase) || value.Equals("Yes", StringComparison.OrdinalIgnoreCase))
			{
				return 1;
			}
			if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return number != 0 ? 1 : 0;
			}
			throw new OleDbException("Data type mismatch: '" + value + "' is not a Yes/No value.", null);
		}

		private static void Run(SqliteConnection sqlite, string sql)
		{
			using (SqliteCommand command = sqlite.CreateCommand())
			{
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
		}
		#endregion
	}
}
