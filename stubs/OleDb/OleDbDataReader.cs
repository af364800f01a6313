// Stand-in for System.Data.OleDb on SQLite (see OleDbConnection.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// The rows of a query, read in full when the command runs. A column keeps the type that
    /// SQLite declares for it; a computed column takes the type of its values, and text in
    /// SQLite's date format is a date there, as Jet gives a Date for an expression over dates.
    /// </summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd" };
        private readonly DataTableReader rows;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            DataTable table = new DataTable();
            Type[] declared = new Type[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                declared[i] = reader.GetFieldType(i);
            }
            List<object[]> values = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                values.Add(row);
            }
            for (int i = 0; i < declared.Length; i++)
            {
                Type type = ColumnType(values, i, declared[i]);
                // Two result columns with the same name, as in a join that selects a.Name and
                // b.Name, make Add throw DuplicateNameException here; the real reader allows them.
                table.Columns.Add(reader.GetName(i), type);
                foreach (object[] row in values)
                {
                    if (type == typeof(DateTime) && row[i] is string)
                    {
                        row[i] = DateTime.ParseExact((string)row[i], DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None);
                    }
                }
            }
            foreach (object[] row in values)
            {
                table.Rows.Add(row);
            }
            rows = table.CreateDataReader();
        }

        /// <summary>
        /// Unlike the real reader, where each column has the one type the provider reports, the
        /// type here comes from the non-null values. A column holding a long in one row and a
        /// double in another becomes object. A column with only nulls, or with no rows, keeps
        /// SQLite's declared type.
        /// </summary>
        private static Type ColumnType(List<object[]> values, int column, Type declared)
        {
            Type found = null;
            DateTime date;
            foreach (object[] row in values)
            {
                object value = row[column];
                if (value == null || value is DBNull)
                {
                    continue;
                }
                Type type = value is string && DateTime.TryParseExact((string)value, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    ? typeof(DateTime) : value.GetType();
                if (found != null && found != type)
                {
                    return declared == typeof(DateTime) ? declared : typeof(object);
                }
                found = type;
            }
            return found ?? declared;
        }

        public override object this[int ordinal] { get { return rows[ordinal]; } }
        public override object this[string name] { get { return rows[name]; } }
        public override int Depth { get { return rows.Depth; } }
        public override int FieldCount { get { return rows.FieldCount; } }
        public override bool HasRows { get { return rows.HasRows; } }
        public override bool IsClosed { get { return rows.IsClosed; } }
        public override int RecordsAffected { get { return rows.RecordsAffected; } }
        public override void Close() { rows.Close(); }
        public override DataTable GetSchemaTable() { return rows.GetSchemaTable(); }
        public override bool GetBoolean(int ordinal) { return rows.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return rows.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return rows.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return rows.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return rows.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        /// <summary>
        /// Gives the name of the .NET type from the in-memory table, such as Int64, where the real
        /// reader gives the provider's type name.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return rows.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return rows.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return rows.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return rows.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return rows.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return rows.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return rows.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return rows.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return rows.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return rows.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return rows.GetName(ordinal); }
        public override int GetOrdinal(string name) { return rows.GetOrdinal(name); }
        public override string GetString(int ordinal) { return rows.GetString(ordinal); }
        public override object GetValue(int ordinal) { return rows.GetValue(ordinal); }
        public override int GetValues(object[] values) { return rows.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return rows.IsDBNull(ordinal); }
        public override bool NextResult() { return rows.NextResult(); }
        public override bool Read() { return rows.Read(); }
    }
}
