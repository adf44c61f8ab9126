/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb): the error of the database engine,
 * carrying SQLite's message or the stand-in's own.
 */
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbException : DbException
	{
		internal OleDbException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
