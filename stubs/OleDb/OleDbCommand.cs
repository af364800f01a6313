// Stand-in for System.Data.OleDb on SQLite (see OleDbConnection.cs).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Has only four members, numbered from 0; the real OleDbType has many more members and gives
    /// these ones other numbers.
    /// </summary>
    public enum OleDbType
    {
        VarChar,
        Integer,
        Date,
        Numeric
    }

    /// <summary>
    /// Runs Jet SQL on SQLite: text commands bind their ? parameters in order; a stored procedure
    /// is the saved query of that name in the QueryDefs table, its @name parameters bound by name
    /// (NULL where the caller passes none), or, with no saved query, SELECT * FROM the table or
    /// view of that name. Values go to SQLite as given.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                return new OleDbDataReader(reader);
            }
        }

        /// <summary>The first column of the first row, or null when there is no row.</summary>
        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// A connection that was never opened, or was closed, has no Sqlite, so every Execute call
        /// fails here with a NullReferenceException, where the real command throws
        /// InvalidOperationException.
        /// </summary>
        private SqliteCommand CreateSqliteCommand()
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            if (CommandType == CommandType.StoredProcedure)
            {
                command.CommandText = Translate(SavedQuery(CommandText));
                foreach (Match name in Regex.Matches(command.CommandText, @"@\w+"))
                {
                    if (!command.Parameters.Contains(name.Value))
                    {
                        OleDbParameter given = Parameters.Find(name.Value);
                        command.Parameters.Add(new SqliteParameter(name.Value, given == null ? DBNull.Value : given.Value ?? DBNull.Value));
                    }
                }
            }
            else
            {
                command.CommandText = Translate(CommandText);
                foreach (OleDbParameter parameter in Parameters)
                {
                    command.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
                }
            }
            return command;
        }

        private string SavedQuery(string name)
        {
            using (SqliteCommand command = Connection.Sqlite.CreateCommand())
            {
                command.CommandText = "SELECT SQL FROM QueryDefs WHERE Name=@Name";
                command.Parameters.Add(new SqliteParameter("@Name", name));
                object sql = command.ExecuteScalar();
                return sql == null ? "SELECT * FROM [" + name + "]" : (string)sql;
            }
        }

        /// <summary>SQLite reserves ISNULL, so Jet's IsNull(x) goes to the JetIsNull function.</summary>
        private static string Translate(string sql)
        {
            return Regex.Replace(sql, @"\bIsNull\s*\(", "JetIsNull(", RegexOptions.IgnoreCase);
        }
    }

    public sealed class OleDbParameter
    {
        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    /// <summary>The command's parameters; OleDbType and size are not conversions here.</summary>
    public sealed class OleDbParameterCollection : IEnumerable<OleDbParameter>
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            OleDbParameter parameter = new OleDbParameter { ParameterName = parameterName };
            items.Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size)
        {
            return Add(parameterName, oleDbType);
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = Add(parameterName, OleDbType.VarChar);
            parameter.Value = value;
            return parameter;
        }

        internal OleDbParameter Find(string parameterName)
        {
            return items.Find(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<OleDbParameter> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; private set; }

        /// <summary>
        /// Needs an open connection here: a closed one fails in CreateSqliteCommand, whereas the
        /// real adapter opens the connection itself and closes it again after filling.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            int before = dataTable.Rows.Count;
            using (OleDbDataReader reader = SelectCommand.ExecuteReader())
            {
                dataTable.Load(reader);
            }
            return dataTable.Rows.Count - before;
        }
    }
}
