/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb): Jet's dates and the Jet functions that the
 * program's SQL calls (Month, Year, DateDiff), registered with SQLite through Mono.Data.Sqlite.
 * Dates are kept as 'yyyy-MM-dd HH:mm:ss' text, which sorts and compares as the dates do.
 */
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	internal static class JetFunctions
	{
		private static readonly CultureInfo UnitedStates = new CultureInfo("en-US");

		internal static void Register()
		{
			SqliteFunction.RegisterFunction(typeof(MonthFunction));
			SqliteFunction.RegisterFunction(typeof(YearFunction));
			SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
		}

		internal static string ToText(DateTime date)
		{
			return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		// Jet reads a date as month/day/year first, then in the user's format, then in the invariant one.
		internal static DateTime ParseDate(string text)
		{
			DateTime date;
			if (DateTime.TryParse(text, UnitedStates, DateTimeStyles.AllowWhiteSpaces, out date)
				|| DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
				|| DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
			{
				return date;
			}
			throw new OleDbException("Data type mismatch: '" + text + "' is not a date.", null);
		}

		// An SQLite argument as a date; null when it is NULL or no date.
		private static DateTime? ToDate(object value)
		{
			DateTime date;
			if (value is DateTime)
			{
				return (DateTime)value;
			}
			if (value is string && DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
			{
				return date;
			}
			return null;
		}

		[SqliteFunction(Name = "Month", Arguments = 1, FuncType = FunctionType.Scalar)]
		private sealed class MonthFunction : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? date = ToDate(args[0]);
				return date.HasValue ? (object)date.Value.Month : DBNull.Value;
			}
		}

		[SqliteFunction(Name = "Year", Arguments = 1, FuncType = FunctionType.Scalar)]
		private sealed class YearFunction : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? date = ToDate(args[0]);
				return date.HasValue ? (object)date.Value.Year : DBNull.Value;
			}
		}

		// DateDiff('d', a, b): the day boundaries from a to b.
		[SqliteFunction(Name = "DateDiff", Arguments = 3, FuncType = FunctionType.Scalar)]
		private sealed class DateDiffFunction : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				if (!"d".Equals(args[0] as string, StringComparison.OrdinalIgnoreCase))
				{
					throw new NotSupportedException("DateDiff is written here for days ('d') only.");
				}
				DateTime? start = ToDate(args[1]);
				DateTime? end = ToDate(args[2]);
				return start.HasValue && end.HasValue ? (object)(end.Value.Date - start.Value.Date).Days : DBNull.Value;
			}
		}
	}
}
