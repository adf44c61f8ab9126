/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb): the data reader.
 * It reads SQLite's results with the types Jet gives: Jet has no 64-bit integer, so keys, counts and
 * integer expressions come as Int32 (also for an expression column of an empty result); SMALLINT columns
 * come as Int16, BOOLEAN as Boolean and DATETIME as DateTime, as Mono.Data.Sqlite reads them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : DbDataReader
	{
		private DbDataReader reader;
		private IDisposable command;
		private OleDbConnection closeConnection;
		private Type[] types;

		internal OleDbDataReader(DbDataReader reader, IDisposable command, OleDbConnection closeConnection)
		{
			this.reader = reader;
			this.command = command;
			this.closeConnection = closeConnection;
			this.types = new Type[reader.FieldCount];
			for (int i = 0; i < this.types.Length; i++)
			{
				Type type = reader.GetFieldType(i);
				// Int64 and untyped columns are reported as Int32. The System.Data.OleDb reader
				// reports the type the provider gives.
				this.types[i] = type == typeof(long) || type == typeof(object) ? typeof(int) : type;
			}
		}

		public override Type GetFieldType(int ordinal)
		{
			return this.types[ordinal];
		}

		public override object GetValue(int ordinal)
		{
			object value;
			try
			{
				value = this.reader.GetValue(ordinal);
			}
			catch (Mono.Data.Sqlite.SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			if (value is DBNull || value.GetType() == this.types[ordinal])
			{
				return value;
			}
			// Where a column was turned into Int32, a stored 3000000000 makes this throw
			// OverflowException, and a non-numeric text makes it throw FormatException.
			return Convert.ChangeType(value, this.types[ordinal], CultureInfo.InvariantCulture);
		}

		public override int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, this.types.Length);
			for (int i = 0; i < count; i++)
			{
				values[i] = this.GetValue(i);
			}
			return count;
		}

		public override bool Read()
		{
			try
			{
				return this.reader.Read();
			}
			catch (Mono.Data.Sqlite.SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
		}

		public override bool NextResult()
		{
			return this.reader.NextResult();
		}

		public override void Close()
		{
			this.reader.Close();
			if (this.command != null)
			{
				this.command.Dispose();
				this.command = null;
			}
			if (this.closeConnection != null)
			{
				this.closeConnection.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Close();
			}
			base.Dispose(disposing);
		}

		public override object this[int ordinal]
		{
			get { return this.GetValue(ordinal); }
		}

		public override object this[string name]
		{
			get { return this.GetValue(this.GetOrdinal(name)); }
		}

		public override int Depth
		{
			get { return this.reader.Depth; }
		}

		public override int FieldCount
		{
			get { return this.types.Length; }
		}

		public override bool HasRows
		{
			get { return this.reader.HasRows; }
		}

		public override bool IsClosed
		{
			get { return this.reader.IsClosed; }
		}

		public override int RecordsAffected
		{
			get { return this.reader.RecordsAffected; }
		}

		public override string GetName(int ordinal)
		{
			return this.reader.GetName(ordinal);
		}

		public override int GetOrdinal(string name)
		{
			return this.reader.GetOrdinal(name);
		}

		public override string GetDataTypeName(int ordinal)
		{
			return this.reader.GetDataTypeName(ordinal);
		}

		public override DataTable GetSchemaTable()
		{
			return this.reader.GetSchemaTable();
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this);
		}

		public override bool IsDBNull(int ordinal)
		{
			return this.GetValue(ordinal) is DBNull;
		}

		/// <summary>
		/// These getters convert through Convert, so GetString of an Int32 column gives its digits.
		/// The System.Data.OleDb reader throws InvalidCastException when the column holds another
		/// type.
		/// </summary>
		public override bool GetBoolean(int ordinal)
		{
			return Convert.ToBoolean(this.GetValue(ordinal));
		}

		public override byte GetByte(int ordinal)
		{
			return Convert.ToByte(this.GetValue(ordinal));
		}

		public override char GetChar(int ordinal)
		{
			return Convert.ToChar(this.GetValue(ordinal));
		}

		public override DateTime GetDateTime(int ordinal)
		{
			return Convert.ToDateTime(this.GetValue(ordinal));
		}

		public override decimal GetDecimal(int ordinal)
		{
			return Convert.ToDecimal(this.GetValue(ordinal));
		}

		public override double GetDouble(int ordinal)
		{
			return Convert.ToDouble(this.GetValue(ordinal));
		}

		public override float GetFloat(int ordinal)
		{
			return Convert.ToSingle(this.GetValue(ordinal));
		}

		public override Guid GetGuid(int ordinal)
		{
			return (Guid)this.GetValue(ordinal);
		}

		public override short GetInt16(int ordinal)
		{
			return Convert.ToInt16(this.GetValue(ordinal));
		}

		public override int GetInt32(int ordinal)
		{
			return Convert.ToInt32(this.GetValue(ordinal));
		}

		public override long GetInt64(int ordinal)
		{
			return Convert.ToInt64(this.GetValue(ordinal));
		}

		public override string GetString(int ordinal)
		{
			return Convert.ToString(this.GetValue(ordinal));
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return this.reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			return this.reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
		}
	}
}
