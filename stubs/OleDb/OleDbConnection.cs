// Stand-in for System.Data.OleDb and the Access (Jet) database, which Mono does not provide:
// the database is a SQLite file, reached through Debian's Mono.Data.Sqlite.
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private readonly string databaseFile;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetCDate));
            SqliteFunction.RegisterFunction(typeof(JetIsNull));
        }

        /// <summary>
        /// The connection string's Data Source is the database file; a leading |DataDirectory| is
        /// the AppDomain's "DataDirectory" value, or the program's folder when that is not set.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            string file = Convert.ToString(builder["Data Source"]);
            if (file.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
            {
                string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                file = Path.Combine(folder, file.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
            }
            databaseFile = file;
        }

        internal SqliteConnection Sqlite { get; private set; }

        public void Open()
        {
            if (!File.Exists(databaseFile))
            {
                throw new FileNotFoundException("Could not find file '" + databaseFile + "'.", databaseFile);
            }
            Sqlite = new SqliteConnection("Data Source=" + databaseFile);
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Close();
                Sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>Jet's CDate: the date as an OLE Automation number (30/12/1899 is 0), NULL for NULL.</summary>
    [SqliteFunction(Name = "CDate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetCDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
            {
                return DBNull.Value;
            }
            if (args[0] is string)
            {
                return DateTime.Parse((string)args[0], Globalization.CultureInfo.InvariantCulture).ToOADate();
            }
            return Convert.ToDouble(args[0]);
        }
    }

    /// <summary>Jet's IsNull(x). SQLite reserves ISNULL, so OleDbCommand renames the call to JetIsNull.</summary>
    [SqliteFunction(Name = "JetIsNull", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetIsNull : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0] == null || args[0] is DBNull ? 1 : 0;
        }
    }
}
