/*
 * Runs commands through the program's OleDb replacement against the test database to check its Jet
 * behaviours: positional question-mark parameters, saved queries run as stored procedures, and Jet
 * functions such as CDate, IsNull and IIf. WithConnection opens a connection from DBConnections,
 * passes it to the test and closes it in finally, and Command builds a command of the type found
 * in the program's assembly.
 */
using System;
using Xunit;

namespace CustomerDataUpdation.Tests
{
    /// <summary>
    /// The Jet rules of the OleDb replacement, through the program's own connection. The test
    /// project may not name the OleDb types (System.Data has them too), so it uses dynamic.
    /// </summary>
    public class OleDbReplacementTests
    {
        private static dynamic Command(dynamic connection, string text, bool storedProcedure = false)
        {
            // The command type is looked up in the program's assembly rather than in System.Data,
            // then created with Activator.
            dynamic command = Activator.CreateInstance(typeof(CustomerDataUpdation).Assembly.GetType("System.Data.OleDb.OleDbCommand"));
            command.Connection = connection;
            command.CommandText = text;
            command.CommandType = storedProcedure ? System.Data.CommandType.StoredProcedure : System.Data.CommandType.Text;
            return command;
        }

        private static T WithConnection<T>(Func<dynamic, T> use)
        {
            dynamic connection = new DBConnections().CreateConnection();
            connection.Open();
            try
            {
                return use(connection);
            }
            finally
            {
                // Closing in finally releases the connection even when an assertion inside the
                // callback fails.
                connection.Close();
            }
        }

        [Fact]
        public void TextCommandsBindQuestionMarksInOrder()
        {
            using (new TestDatabase())
            {
                object name = WithConnection(c =>
                {
                    dynamic command = Command(c, "SELECT GrouName FROM UCGrouMast WHERE GrouCode = ? AND GrouID = ?");
                    command.Parameters.AddWithValue("@GrouCode", "G002");
                    // Values bind to the question marks in the order they are added, code first
                    // and then ID, whatever names they carry.
                    command.Parameters.AddWithValue("@GrouID", 2);
                    return command.ExecuteScalar();
                });
                Assert.Equal("Patel Family", name);
            }
        }

        [Fact]
        public void SavedQueriesRunByNameWithMissingParametersAsNull()
        {
            using (new TestDatabase())
            {
                string subAreas = WithConnection(c =>
                {
                    dynamic command = Command(c, "vwSubArea", true);
                    // vwSubArea runs as a saved query called by name, with the area name bound as
                    // its parameter.
                    command.Parameters.AddWithValue("@AreaName", "Andheri");
                    dynamic reader = command.ExecuteReader();
                    string names = "";
                    while (reader.Read())
                    {
                        names += reader["SubAreaName"] + ";";
                    }
                    return names;
                });
                Assert.Equal("Andheri East;Andheri West;", subAreas);
                // vwReligions runs with no parameters added, so its missing parameters are bound
                // as null, and the scalar comes back as Int64 1.
                object religion = WithConnection(c => Command(c, "vwReligions", true).ExecuteScalar());
                Assert.Equal(1L, religion);
            }
        }

        [Fact]
        public void JetFunctionsAndDateExpressions()
        {
            using (new TestDatabase())
            {
                object[] row = WithConnection(c =>
                {
                    // CDate of a text date gives the Jet day number: counting from 1899-12-30 as
                    // day 0, noon on 1900-01-01 is 2.5.
                    dynamic reader = Command(c, "SELECT CDate('1900-01-01 12:00:00'), CDate(NULL), IsNull(NULL), IsNull(PAN), " +
                        "IIf(IsNull(BirtDate), Null, IIf(CDate(BirtDate), BirtDate, Null)) AS Born FROM UCGrouDeta WHERE MembID = 1").ExecuteReader();
                    reader.Read();
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    return values;
                });
                // CDate(NULL) gives DBNull, IsNull returns 1 or 0 as Int64, and Born returns
                // member 1's birthdate as a DateTime.
                Assert.Equal(new object[] { 2.5, DBNull.Value, 1L, 0L, new DateTime(1970, 5, 10) }, row);
            }
        }
    }
}
