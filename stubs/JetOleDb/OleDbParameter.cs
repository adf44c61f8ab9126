/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb): parameters, their collection and the
 * OLE DB types that the program names. A parameter of a text command is bound by its position; only a
 * DBDate parameter changes its value (Jet keeps its date alone).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>
	/// Only these types are defined, numbered from 0 in this order. The System.Data.OleDb enum has
	/// many more, each set to its OLE DB type code.
	/// </summary>
	public enum OleDbType
	{
		Boolean,
		Date,
		DBDate,
		Integer,
		LongVarBinary,
		LongVarWChar,
		Numeric,
		SmallInt,
		VarWChar
	}

	public sealed class OleDbParameter : DbParameter
	{
		private string parameterName = string.Empty;
		private OleDbType oleDbType = OleDbType.VarWChar;
		private DbType dbType = DbType.String;
		private ParameterDirection direction = ParameterDirection.Input;
		private bool isNullable = false;
		private int size = 0;
		private string sourceColumn = string.Empty;
		private bool sourceColumnNullMapping = false;
		private DataRowVersion sourceVersion = DataRowVersion.Current;
		private object value = null;

		public OleDbParameter()
		{
		}

		public OleDbParameter(string name, object value)
		{
			this.ParameterName = name;
			this.value = value;
		}

		public OleDbParameter(string name, OleDbType dataType, int size)
		{
			this.ParameterName = name;
			this.oleDbType = dataType;
			this.size = size;
		}

		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this(name, dataType, size)
		{
			this.SourceColumn = srcColumn;
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value) : this(parameterName, dbType, size, srcColumn)
		{
			this.direction = direction;
			this.isNullable = isNullable;
			this.Precision = precision;
			this.Scale = scale;
			this.sourceVersion = srcVersion;
			this.value = value;
		}

		/// <summary>
		/// OleDbType and DbType are kept apart here, so setting one leaves the other as it was. In
		/// System.Data.OleDb, setting either one sets the other to match.
		/// </summary>
		public OleDbType OleDbType
		{
			get { return this.oleDbType; }
			set { this.oleDbType = value; }
		}

		public override DbType DbType
		{
			get { return this.dbType; }
			set { this.dbType = value; }
		}

		public override void ResetDbType()
		{
			this.dbType = DbType.String;
		}

		public override ParameterDirection Direction
		{
			get { return this.direction; }
			set { this.direction = value; }
		}

		public override bool IsNullable
		{
			get { return this.isNullable; }
			set { this.isNullable = value; }
		}

		public override string ParameterName
		{
			get { return this.parameterName; }
			set { this.parameterName = value == null ? string.Empty : value; }
		}

		public override int Size
		{
			get { return this.size; }
			set { this.size = value; }
		}

		public override string SourceColumn
		{
			get { return this.sourceColumn; }
			set { this.sourceColumn = value == null ? string.Empty : value; }
		}

		public override bool SourceColumnNullMapping
		{
			get { return this.sourceColumnNullMapping; }
			set { this.sourceColumnNullMapping = value; }
		}

		public override DataRowVersion SourceVersion
		{
			get { return this.sourceVersion; }
			set { this.sourceVersion = value; }
		}

		public override object Value
		{
			get { return this.value; }
			set { this.value = value; }
		}
	}

	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private List<OleDbParameter> items = new List<OleDbParameter>();

		/// <summary>
		/// A null, or a parameter already in another collection, is stored as it is.
		/// System.Data.OleDb throws ArgumentNullException or ArgumentException in those cases.
		/// </summary>
		public OleDbParameter Add(OleDbParameter value)
		{
			this.items.Add(value);
			return value;
		}

		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			return this.Add(new OleDbParameter(parameterName, value));
		}

		public new OleDbParameter this[int index]
		{
			get { return this.items[index]; }
			set { this.items[index] = value; }
		}

		public override int Add(object value)
		{
			this.items.Add((OleDbParameter)value);
			return this.items.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (OleDbParameter value in values)
			{
				this.items.Add(value);
			}
		}

		public override void Clear()
		{
			this.items.Clear();
		}

		public override bool Contains(object value)
		{
			return this.items.Contains(value as OleDbParameter);
		}

		public override bool Contains(string value)
		{
			return this.IndexOf(value) >= 0;
		}

		public override void CopyTo(Array array, int index)
		{
			((ICollection)this.items).CopyTo(array, index);
		}

		public override int Count
		{
			get { return this.items.Count; }
		}

		public override IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		protected override DbParameter GetParameter(int index)
		{
			return this.items[index];
		}

		/// <summary>
		/// An unknown name gives index -1, so the list throws ArgumentOutOfRangeException.
		/// System.Data.OleDb throws IndexOutOfRangeException there.
		/// </summary>
		protected override DbParameter GetParameter(string parameterName)
		{
			return this.items[this.IndexOf(parameterName)];
		}

		public override int IndexOf(object value)
		{
			return this.items.IndexOf(value as OleDbParameter);
		}

		public override int IndexOf(string parameterName)
		{
			return this.items.FindIndex(delegate(OleDbParameter p) { return string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase); });
		}

		public override void Insert(int index, object value)
		{
			this.items.Insert(index, (OleDbParameter)value);
		}

		public override void Remove(object value)
		{
			this.items.Remove(value as OleDbParameter);
		}

		public override void RemoveAt(int index)
		{
			this.items.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			this.items.RemoveAt(this.IndexOf(parameterName));
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			this.items[index] = (OleDbParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			this.items[this.IndexOf(parameterName)] = (OleDbParameter)value;
		}

		public override object SyncRoot
		{
			get { return ((ICollection)this.items).SyncRoot; }
		}
	}
}
