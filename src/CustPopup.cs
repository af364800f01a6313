/*
 * Builds the duplicate list once, in the constructor: the six result columns are added,
 * FindDuplicates fills them by querying the database for each passed row, and only then is the
 * table bound to the grid. TotalNumberOfRows is therefore ready before the form is shown. One
 * connection serves all the queries and is closed in the finally block even when a query throws.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace CustomerDataUpdation
{
    /// <summary>
    /// Lists the members about to be updated whose PAN or Aadhaar already belongs to another
    /// member, with that member's group code and name. OK goes on with the update.
    /// </summary>
    public partial class CustPopup : Form
    {
        DBConnections dbCon = new DBConnections();
        DataTable dtDuplicates = new DataTable();

        /// <param name="dtCus">The checked rows: GroupCode, Member Name, PAN, Aadhar, MembID.</param>
        public CustPopup(DataTable dtCus)
        {
            InitializeComponent();
            dtDuplicates.Columns.Add("GroupCode");
            dtDuplicates.Columns.Add("Member Name");
            dtDuplicates.Columns.Add("PAN");
            dtDuplicates.Columns.Add("Aadhar");
            dtDuplicates.Columns.Add("Existing GroupCode");
            dtDuplicates.Columns.Add("Existing Member Name");
            FindDuplicates(dtCus);
            dgDuplicates.DataSource = dtDuplicates;
        }

        /// <summary>The number of rows the popup lists.</summary>
        public int TotalNumberOfRows()
        {
            return dtDuplicates.Rows.Count;
        }

        private void FindDuplicates(DataTable dtCus)
        {
            OleDbConnection sqlConnection = null;
            OleDbCommand sqlCommand = null;
            OleDbDataReader reader = null;
            // A member never matches itself, since its own MembID is excluded. Each test runs only
            // for a non-empty value, so a blank PAN or Aadhaar never matches other blank ones; a
            // DBNull cell turns into "" through ToString and is skipped the same way. The LEFT
            // JOIN keeps members without a ULGrouDeta row, who can still match by PAN.
            string sqlQuery = "SELECT m.GrouCode, d.ShorName FROM (UCGrouDeta AS d INNER JOIN UCGrouMast AS m ON m.GrouID=d.GrouID) " +
                "LEFT JOIN ULGrouDeta AS u ON u.MembID=d.MembID WHERE d.MembID<>? AND ((?<>'' AND d.PAN=?) OR (?<>'' AND u.AdhaarCardNo=?))";
            try
            {
                sqlConnection = dbCon.CreateConnection();
                sqlConnection.Open();
                foreach (DataRow dr in dtCus.Rows)
                {
                    string pan = dr["PAN"].ToString();
                    string aadhar = dr["Aadhar"].ToString();
                    sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                    // The ? markers bind by position, not by name, so the five values go in the
                    // query's order, with PAN and Aadhaar twice each.
                    sqlCommand.Parameters.AddWithValue("@MembID", Convert.ToInt32(dr["MembID"]));
                    sqlCommand.Parameters.AddWithValue("@PAN", pan);
                    sqlCommand.Parameters.AddWithValue("@PAN", pan);
                    sqlCommand.Parameters.AddWithValue("@AdhaarCardNo", aadhar);
                    sqlCommand.Parameters.AddWithValue("@AdhaarCardNo", aadhar);
                    reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        // Adds one row per clashing member, so a PAN shared with two other members
                        // adds two rows.
                        dtDuplicates.Rows.Add(dr["GroupCode"], dr["Member Name"], pan, aadhar, reader["GrouCode"], reader["ShorName"]);
                    }
                    sqlCommand.Dispose();
                }
            }
            finally
            {
                if (sqlConnection != null)
                    sqlConnection.Close();
                sqlConnection = null;
            }
        }
    }
}
