/*
 * Static helpers run SQL against OLE DB data sources and turn the results into plain values,
 * comma-joined ID lists or DataSets. The methods that take a connection string open their own
 * connection for each call and close it again. When they fail they show a message box or stay
 * silent, and then return null. The methods that take an OleDbConnection work on the caller's
 * connection instead. The class also formats date literals for queries and compacts an Access file
 * by writing a compacted copy and swapping it in for the original.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

namespace IxroRix.PIM.Common
{
    /// <summary>
    /// 执行SQL语句
    /// </summary>
    public class DBManipulate
    {
        /// <summary>
        /// Every member is static, so an instance holds no state and is never needed.
        /// </summary>
        public DBManipulate()
        {
        }

        /// <summary>
        /// 执行一条命令
        /// </summary>
        /// <param name="commandString"></param>
        public static void ExecuteQuery(string commandString, string connectionString)
        {
            // Failures are not rethrown. The caller sees only a message box, and the statement may
            // not have run.
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    connection.Open();
                    OleDbCommand command = new OleDbCommand();
                    command.Connection = connection;
                    command.CommandText = commandString;
                    command.ExecuteNonQuery();

                    connection.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 执行一条命令，并返回新插入记录的标识
        /// </summary>
        /// <param name="commandString"></param>
        public static object GetIdentity(string commandString, string connectionString)
        {
            try
            {
                // The insert and the identity query must share this one connection, because
                // @@IDENTITY reports the last identity generated on the current connection.
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    connection.Open();
                    OleDbCommand command = new OleDbCommand();
                    command.Connection = connection;
                    command.CommandText = commandString;
                    command.ExecuteNonQuery();
                    // The same command object is reused, so the second query runs on the
                    // connection that just did the insert.
                    command.CommandText = "SELECT @@IDENTITY";
                    object obj = command.ExecuteScalar();
                    connection.Close();
                    return obj;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // This is reached only after a failure, so null means the insert or the identity
            // lookup threw.
            return null;
        }

        /// <summary>
        /// 返回第一行、第一列的值，便于select Max(id) sum(number) Count(id) 
        /// </summary>
        /// <param name="commandString"></param>
        /// <returns></returns>
        public static object ExecuteScalar(string commandString, string connectionString)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    connection.Open();
                    OleDbCommand command = new OleDbCommand();
                    command.Connection = connection;
                    command.CommandText = commandString;
                    // ExecuteScalar gives null when the query returns no rows and DBNull.Value
                    // when the first column holds NULL, so callers must handle both.
                    object obj = command.ExecuteScalar();
                    connection.Close();
                    return obj;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // Null here can also mean an error. Only the message box tells an error apart from an
            // empty result.
            return null;
        }

        /// <summary>
        /// 根据SQL语句返回某一字段的值，出错时返回null
        /// </summary>
        /// <param name="stringSQL">SQL语句</param>
        /// <returns></returns>
        public static object GetDataByField(string stringSQL, string connectionString)
        {
            try
            {
                object obj = null;
                OleDbCommand cmd = new OleDbCommand();
                // The connection is not in a using block. If Open or ExecuteScalar throws, it is
                // never closed, and the empty catch hides the error.
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandText = stringSQL;
                obj = cmd.ExecuteScalar();

                cmd.Dispose();
                conn.Close();
                return obj;
            }
            catch
            {

            }
            // Null is returned both on any error and when no row matched, with nothing shown to
            // the user.
            return null;
        }

        /// <summary>
        /// 根据传入的sql语句
        /// 返回其中的某一表
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="strTableName">表名</param>
        /// <returns>表对象</returns>
        public static DataSet GetDataSet(string strSQL, string strTableName, OleDbConnection connection)
        {
            try
            {
                DataSet ds = new DataSet();
                OleDbCommand cmd = new OleDbCommand(strSQL);
                cmd.Connection = connection;

                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                // Fill opens the caller's connection if it is closed and closes it again
                // afterwards, so the connection can arrive either open or closed. The rows are
                // stored under strTableName.
                adapter.Fill(ds, strTableName);
                return ds;

            }
            catch (Exception)
            {
            }
            // Null means the fill failed. The exception is swallowed.
            return null;
        }

        /// <summary>
        /// Unlike GetDataSet, this has no try/catch, so query errors reach the caller. Fill needs
        /// CalendarData to be a DataSet.
        /// </summary>
        public static CalendarData GetCalendarDataSet(string strSQL, string strTableName, OleDbConnection connection)
        {
            CalendarData ds = new CalendarData();
            OleDbCommand cmd = new OleDbCommand(strSQL);
            cmd.Connection = connection;

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = cmd;
            adapter.Fill(ds, strTableName);
            return ds;
        }


        /// <summary>
        /// 根据传入的语句获得一逗号分开的字符串(一般为ID)
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <returns>逗号分开的字符串</returns>
        public static string GetString(string strSQL, OleDbConnection connection)
        {
            string strResult = string.Empty;
            using (OleDbCommand objCommand = new OleDbCommand(strSQL, connection))
            {
                // Open is called unconditionally, so the connection must be closed on entry, or
                // this throws.
                connection.Open();
                using (OleDbDataReader reader = objCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetInt32 requires the first column to be an integer. For example, rows
                        // 3, 7 and 9 give "3,7,9", and no rows give string.Empty.
                        strResult = strResult == string.Empty ? reader.GetInt32(0).ToString() : strResult + "," + reader.GetInt32(0).ToString();
                    }
                }
                // Close the connection.
                connection.Close();
            }

            return strResult;

        }

        /// <summary>
        /// Formats a date as two-digit month, two-digit day and four-digit year for the #...#
        /// literals in the queries. The quoted slashes stay as slashes, and the invariant culture
        /// keeps the digits and calendar fixed whatever the user's locale.
        /// </summary>
        public static string ToDateLiteral(DateTime date)
        {
            return date.ToString("MM'/'dd'/'yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 压缩Access2000数据库(.mdb)
        /// </summary>
        public static int CompactAccessDB(string mdwfilename)
        {
            // see if the file exists
            if (!File.Exists(mdwfilename))
            {
                // can't find it! report failure
                return -1;
            }

            // filename to store the new structure in
            string tempfile = Application.StartupPath + "\\Data\\" + "temdb.mdb";

            // set the connection strings
            string JetEngine = "JRO.JetEngine";
            // The compacted copy is written to the temporary file named by this string.
            string ConnectionStringTemp =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                tempfile + ";Jet OLEDB:Engine Type=5";
            string ConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                mdwfilename + ";Jet OLEDB:Engine Type=5";
            // The order matters: the source file's connection comes first and the destination's
            // second, matching CompactDatabase(source, destination).
            Object[] oParam = { ConnectionString, ConnectionStringTemp };


            // Get a Type object for the JRO.JetEngine class.
            Type TypeJetEngine = Type.GetType(JetEngine);
            // Create an instance of the object.
            object objJetEngine = Activator.CreateInstance(TypeJetEngine);

            // call the method to perfrom the conversion
            objJetEngine.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, objJetEngine, oParam);

            // delete the old file and replace it with the structure file
            File.Delete(mdwfilename);
            // Move replaces the deleted original with the compacted copy under the original name.
            File.Move(tempfile, mdwfilename);


            // This releases the COM reference right away instead of waiting for garbage
            // collection.
            if (System.Runtime.InteropServices.Marshal.IsComObject(objJetEngine)) System.Runtime.InteropServices.Marshal.ReleaseComObject(objJetEngine);
            objJetEngine = null;

            // The result is 0 after a successful swap and -1 when the file is missing. Other
            // failures surface as exceptions.
            return 0;
        }
    }
}
