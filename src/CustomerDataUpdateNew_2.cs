/*
 * Lets a user pick one kind of customer member data (Area, Relation, Religion or Other contact and
 * birth details), limit members by group code, edit them in a grid, and write the checked rows
 * back through stored procedures. Load checks the user, hides the sub-field controls, wires the
 * combo handlers and fills the group-code filter, which also loads dtGrpCode. Choosing a category
 * or changing the filter calls FillGridView, which binds fresh data and then calls
 * SetGridViewColumnStyle to shape the columns and add the selection checkboxes. btnUpdate_Click
 * walks the checked rows, turns each group code and member name into database IDs, calls the
 * procedure for the category and then reloads the grid. dtGrpCode, dtDetails and isDataSelected
 * are the state these methods share; each database method opens its own connection and closes it
 * in its finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Shared;

namespace CustomerDataUpdation
{
    public partial class CustomerDataUpdateNew_2 : Form
    {
        /// <summary>
        /// Source of every connection used here; each method asks it for a new one rather than
        /// keeping one open across calls.
        /// </summary>
        DBConnections dbCon = new DBConnections();
        /// <summary>
        /// Holds GrouID and GrouCode for every group, loaded once by InitializationGroupComboBox;
        /// btnUpdate_Click uses it to turn the GroupCode shown in a grid row back into the GrouID
        /// that the member queries need.
        /// </summary>
        DataTable dtGrpCode = new DataTable();

        /// <summary>
        /// Rows currently selected in the group-code filter, replaced on every DataChanged; its
        /// LookUpDescription column holds the group codes that FillGridView puts into its IN list.
        /// It starts empty, so FillGridView runs the category's unfiltered stored procedure until
        /// the filter first reports a change.
        /// </summary>
        DataTable dtDetails = new DataTable();
        /// <summary>
        /// Becomes false when the filter reports zero selected rows; FillGridView then binds an
        /// empty copy of the result so the grid keeps its columns but shows no members. Starts true
        /// so the first load shows data.
        /// </summary>
        bool isDataSelected = true;

        /// <summary>
        /// Created, placed in the top layout and wired to ultraFilterGroupCode_DataChanged by
        /// InitializeComponent; its data source is set later by InitializationGroupComboBox.
        /// </summary>
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView ultraFilterGroupCode;

        /// <summary>
        /// Only builds the designer controls; the combo SelectedIndexChanged and MouseWheel
        /// handlers are attached later in the Load handler.
        /// </summary>
        public CustomerDataUpdateNew_2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup order matters: the category combo is set to "-select-" before its
        /// SelectedIndexChanged handler is attached, so that first selection does not trigger
        /// InitializationSubFieldComboBox or a grid load. Any exception during setup is shown as a
        /// message box and the form stays open.
        /// </summary>
        private void CustomerDataUpdateNew_Load(object sender, EventArgs e)
        {
            try
            {
                DialogResult r;
                CommonMethods cmm = new CommonMethods();
                cmm.CheckValidUser();


                // Both answers call Close, but Close does not return from this method, so the
                // setup after this block still runs in this call.
                if (!cmm.IsDotNetFrameworkInstalled())
                {
                    r = MessageBox.Show("Microsoft .NET Framework 4 not installed." +
                                   "Do you want to install?" +
                                   "\n ", "NB Download", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (r == DialogResult.Yes)
                    {
                        MessageBox.Show("Switching to Microsoft website for framework installtion." +
                                         "Please Download and install it.", "NB Download", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Process.Start with an address hands it to the shell, which opens it in
                        // the default browser.
                        System.Diagnostics.Process.Start("https://www.microsoft.com/en-in/download/details.aspx?id=17718");
                        this.Close();
                    }
                    else
                    {
                        this.Close();
                    }
                }


                // All four sub-field controls start hidden; they appear only when Area or Religion
                // is chosen.
                SetVisibleProperty(false, false, false, false);
                // Row 1 of the top layout holds the sub-field and sub-area pickers; a height of 0
                // collapses it so it takes no space. InitializationSubFieldComboBox restores it to
                // 25 for Area and Religion.
                tableLayoutPanelTop.RowStyles[tableLayoutPanelTop.GetRow(cmbSubFields)].Height = 0;
                cmbUpdateFields.SelectedIndex = 0;
                cmbUpdateFields.SelectedIndexChanged += new EventHandler(cmbUpdateFields_SelectedIndexChanged);
                cmbSubFields.SelectedIndexChanged += new EventHandler(cmbSubFields_SelectedIndexChanged);

                // Each of these handlers marks the wheel event handled, so scrolling over a closed
                // combo cannot change its selection and quietly fire a grid reload or sub-list
                // rebuild.
                cmbUpdateFields.MouseWheel += new MouseEventHandler(cmbUpdateFields_MouseWheel);
                cmbSubFields.MouseWheel += new MouseEventHandler(cmbSubFields_MouseWheel);
                cmbSubArea.MouseWheel += new MouseEventHandler(cmbSubArea_MouseWheel);
                // Data for Group Code Filter button control
                this.InitializationGroupComboBox();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// WinForms raises MouseWheel with a HandledMouseEventArgs, which is why the cast holds;
        /// setting Handled stops the combo from acting on the wheel. The two handlers below do the
        /// same for the other combos.
        /// </summary>
        private void cmbSubArea_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void cmbSubFields_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void cmbUpdateFields_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        #region Events

        /// <summary>
        /// Reloads the grid for the current category and group filter; FillGridView itself returns
        /// at once while the category is "-select-".
        /// </summary>
        private void cmbGroupCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillGridView();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// The four flags map in order to the sub-field combo, its label, the sub-area label and
        /// the sub-area combo. The callers use three patterns: all hidden, area or religion picker
        /// only (true, true, false, false), and all four visible once an area is chosen.
        /// </summary>
        private void SetVisibleProperty(bool forCmbSubFields, bool forLblSubFields, bool forLblSubArea, bool forCmbSubArea)
        {
            cmbSubFields.Visible = forCmbSubFields;
            lblSubFields.Visible = forLblSubFields;
            lblSubArea.Visible = forLblSubArea;
            cmbSubArea.Visible = forCmbSubArea;
        }

        /// <summary>
        /// The sub-field list is rebuilt first so its items and visibility match the new category
        /// before any grid load. When "-select-" is chosen no reload happens, so the grid keeps the
        /// rows and columns of the previous category.
        /// </summary>
        private void cmbUpdateFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitializationSubFieldComboBox();
                if (cmbUpdateFields.SelectedItem.ToString() != "-select-")
                {
                    FillGridView();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Only the Area category has a second level; for Religion the chosen item is read later by
        /// btnUpdate_Click and nothing happens here. This handler also fires when
        /// InitializationSubFieldComboBox sets the list back to its first item.
        /// </summary>
        private void cmbSubFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                {
                    InitializationSubAreaComboBox();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// One connection serves every lookup and procedure call in this click. The branch is
        /// chosen by the category combo. Each checked row is resolved to IDs by group code and
        /// member full name, then written through the category's stored procedure, and the grid is
        /// reloaded at the end. An early return for a missing choice still closes the connection in
        /// the finally block.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string sStoreProc = string.Empty;
            string sSql = string.Empty;
            string sSql1 = string.Empty;
            string strData = string.Empty;
            string sSql2 = string.Empty;
            string sThisData = string.Empty;

            // These stay at DateTime.MinValue unless a parse succeeds; a failed DateTime.TryParse
            // also sets its output to MinValue, which the Other branch reads as no date.
            DateTime dtActual = DateTime.MinValue;
            DateTime dtRecord = DateTime.MinValue;
            DateTime dtThis = DateTime.MinValue;

            int intMembID = 0;
            int intGrouID = 0;
            int intRelaID = 0;
            int intReliID = 0;
            int intAddrID = 0;
            int intSubAreaID = 0;

            OleDbDataReader dr = null;
            DataRow[] foundRow;
            OleDbCommand oCmd = null;
            OleDbConnection oConn = null;



            CommonMethods cm = new CommonMethods();

            try
            {
                // The connection stays open for the whole loop, and each command is disposed after
                // it runs; the reader is closed before the next command is used.
                oConn = dbCon.CreateConnection();
                oConn.Open();
                // Area needs both an area and a sub-area; only the sub-area's ID is written, and
                // it is applied to every checked row.
                if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                {
                    if (cmbSubFields.SelectedItem.ToString() != "-select-")
                    {
                        if (cmbSubArea.SelectedItem.ToString() != "-select-")
                        {
                            // The sub-area is found by its name alone, and the first row read
                            // supplies the ID.
                            sSql1 = "SELECT SubAreaID FROM UCSubAreaMast WHERE SubAreaName=?";
                            oCmd = new OleDbCommand(sSql1, oConn);
                            oCmd.Parameters.Add("@SubAreaName", OleDbType.VarChar).Value = cmbSubArea.SelectedItem.ToString();
                            dr = oCmd.ExecuteReader();
                            oCmd.Dispose();
                            dr.Read();
                            // An empty result makes Read return false, so reading the column
                            // throws. The reader is closed before later commands run on oConn.
                            Int32.TryParse(dr["SubAreaID"].ToString(), out intSubAreaID);
                            dr.Close();
                            // For each checked row: group code to GrouID through dtGrpCode, then
                            // the member's communication address ID, then SpUpdateUcAddrMast
                            // points that address at the chosen sub-area.
                            foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                            {
                                // Convert.ToBoolean returns false for a null value, so a checkbox
                                // cell that was never set counts as unchecked.
                                DataGridViewCheckBoxCell chk = dgr.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                                if (Convert.ToBoolean(chk.Value))
                                {
                                    // Single quotes are doubled for the DataTable filter syntax; a
                                    // code such as O'K becomes the filter GrouCode='O''K'. When no
                                    // row matches, foundRow is empty and reading foundRow[0]
                                    // throws out of this handler.
                                    foundRow = dtGrpCode.Select("GrouCode='" + dgr.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                                    Int32.TryParse(foundRow[0]["GrouID"].ToString(), out intGrouID);
                                    // The member is found by full name within the group.
                                    // Convert.ToInt32 turns the null returned for no match into 0,
                                    // and when two members share a name only the first value
                                    // returned is used.
                                    sSql = "SELECT CommAddrID FROM UCGrouDeta WHERE fullname='" +
                                                dgr.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouID=" + intGrouID.ToString();
                                    oCmd = new OleDbCommand(sSql, oConn);
                                    intAddrID = Convert.ToInt32(oCmd.ExecuteScalar());
                                    oCmd.Dispose();
                                    oCmd = new OleDbCommand();
                                    oCmd.Connection = oConn;
                                    oCmd.CommandText = "SpUpdateUcAddrMast";
                                    oCmd.CommandType = CommandType.StoredProcedure;
                                    // OleDb passes parameters by position rather than by name, so
                                    // the order of these Add calls must match the procedure's
                                    // parameter order.
                                    oCmd.Parameters.Add("@SubAreaID", OleDbType.Integer).Value = intSubAreaID;
                                    oCmd.Parameters.Add("@AddrID", OleDbType.Integer).Value = intAddrID;
                                    oCmd.ExecuteNonQuery();
                                    oCmd.Dispose();

                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please select Sub-Area.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select Area.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                }


                else if (cmbUpdateFields.SelectedItem.ToString() == "Relation")
                {
                    // Each checked row is handled on its own. A row still showing "-select-" gets
                    // its own message and is skipped while the loop goes on, and the success
                    // message after the loop still appears.
                    foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                    {
                        DataGridViewCheckBoxCell chk = dgr.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                        if (Convert.ToBoolean(chk.Value))
                        {
                            // This reads the editable cmbRelation column that FillGridComboBox
                            // added, not the hidden Relation column from the query.
                            if (dgr.Cells["cmbRelation"].Value.ToString() == "-select-")
                            {
                                MessageBox.Show("Please Select Relation.", "Customer Data Updation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }
                            else
                            {
                                // Any value other than "Self", including an empty one, is looked
                                // up by name in vwRelations; with no match, Convert.ToInt32 turns
                                // the null result into 0.
                                if (dgr.Cells["cmbRelation"].Value.ToString() != "Self")
                                {
                                    sSql1 = "SELECT RelaID FROM vwRelations WHERE Relation=?";
                                    oCmd = new OleDbCommand(sSql1, oConn);
                                    oCmd.Parameters.Add("@Relation", OleDbType.VarChar).Value = dgr.Cells["cmbRelation"].Value.ToString();
                                    intRelaID = Convert.ToInt32(oCmd.ExecuteScalar());
                                    oCmd.Dispose();
                                }
                                else
                                {
                                    // 1 is the code that FillGridView's Relation query shows as
                                    // 'Self' through IIf(d.RelaCode=1,...), so writing 1 keeps the
                                    // two in step.
                                    intRelaID = 1;
                                }
                                foundRow = dtGrpCode.Select("GrouCode='" + dgr.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                                Int32.TryParse(foundRow[0]["GrouID"].ToString(), out intGrouID);
                                sSql = "SELECT MembID FROM UCGrouDeta WHERE fullname='" +
                                            dgr.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouID=" + intGrouID.ToString();
                                oCmd = new OleDbCommand(sSql, oConn);
                                intMembID = Convert.ToInt32(oCmd.ExecuteScalar());
                                oCmd.Dispose();
                                oCmd = new OleDbCommand();
                                oCmd.Connection = oConn;
                                oCmd.CommandText = "SpUpdateRelations";
                                oCmd.CommandType = CommandType.StoredProcedure;
                                // The relation code goes first and the member ID second, matching
                                // the positional order the procedure receives.
                                oCmd.Parameters.Add("@RelaCode", OleDbType.Integer).Value = intRelaID;
                                oCmd.Parameters.Add("@MembID", OleDbType.Integer).Value = intMembID;
                                oCmd.ExecuteNonQuery();
                                oCmd.Dispose();
                            }
                        }
                    }

                }

                else if (cmbUpdateFields.SelectedItem.ToString() == "Religion")
                {
                    // One religion, taken from the sub-field combo, is applied to every checked
                    // row, so its ID is looked up once before the loop.
                    if (cmbSubFields.SelectedItem.ToString() != "-select-")
                    {
                        sSql1 = "SELECT ReliID FROM vwReligions WHERE Religion=?";
                        oCmd = new OleDbCommand(sSql1, oConn);
                        oCmd.Parameters.Add("@Religion", OleDbType.VarChar).Value = cmbSubFields.SelectedItem.ToString();
                        intReliID = Convert.ToInt32(oCmd.ExecuteScalar());
                        oCmd.Dispose();

                        foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                        {
                            DataGridViewCheckBoxCell chk = dgr.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                            if (Convert.ToBoolean(chk.Value))
                            {
                                foundRow = dtGrpCode.Select("GrouCode='" + dgr.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                                Int32.TryParse(foundRow[0]["GrouID"].ToString(), out intGrouID);
                                sSql = "SELECT MembID FROM UCGrouDeta WHERE fullname='" +
                                            dgr.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouID=" + intGrouID.ToString();
                                oCmd = new OleDbCommand(sSql, oConn);
                                intMembID = Convert.ToInt32(oCmd.ExecuteScalar());
                                oCmd.Dispose();
                                oCmd = new OleDbCommand();
                                oCmd.Connection = oConn;
                                oCmd.CommandText = "SpUpdateReligions";
                                oCmd.CommandType = CommandType.StoredProcedure;
                                oCmd.Parameters.Add("@ReliCode", OleDbType.Integer).Value = intReliID;
                                oCmd.Parameters.Add("@MembID", OleDbType.Integer).Value = intMembID;
                                oCmd.ExecuteNonQuery();
                                oCmd.Dispose();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Religion.", "Customer Data Updation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                }
                else if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                {
                    // Per checked row: both birth dates are checked against the stored ones, then
                    // the member ID is read and three procedures run in order: group master by
                    // group code, member details by member ID, and telephone data by group code.
                    foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                    {
                        DataGridViewCheckBoxCell chk = dgr.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                        if (Convert.ToBoolean(chk.Value))
                        {
                            foundRow = dtGrpCode.Select("GrouCode='" + dgr.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                            Int32.TryParse(foundRow[0]["GrouID"].ToString(), out intGrouID);
                            // The stored value is read as text and parsed again; a null or
                            // unparsable value leaves dtThis at MinValue, and then no range check
                            // is made.
                            sSql = "SELECT Birtdate FROM UCGrouDeta WHERE fullname='" +
                                        dgr.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouID=" + intGrouID.ToString();
                            oCmd = new OleDbCommand(sSql, oConn);
                            sThisData = Convert.ToString(oCmd.ExecuteScalar());
                            oCmd.Dispose();
                            DateTime.TryParse(sThisData, out dtThis);
                            // A stored value that parses to 30/12/1899 is treated as no birthdate,
                            // which skips the six-month check below.
                            if (dtThis == new DateTime(1899, 12, 30))
                            {
                                dtThis = DateTime.MinValue;
                            }
                            // A null cell in the bound table gives an empty string, so dtRecord
                            // stays MinValue when the grid date is blank or not a date.
                            DateTime.TryParse(dgr.Cells["DOB Record"].Value.ToString(), out dtRecord);
                            if (dtThis != DateTime.MinValue)
                            {
                                // Only a result above 6 from MonthDifference blocks the row; how
                                // the two dates are compared is decided inside that method.
                                if (cm.MonthDifference(dtRecord, dtThis) > 6)
                                {
                                    MessageBox.Show("Changed Birthdate difference should not be more/less than 6 months.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    dgr.Cells["DOB Record"].Style.ForeColor = Color.Red;
                                    // continue skips every write for this row, contact fields
                                    // included; the red marking stays until the next reload
                                    // rebuilds the grid.
                                    continue;
                                }
                            }

                            // The same check is made for the second birth date column, against
                            // BirtDateGree.
                            sSql = "SELECT BirtDateGree FROM UCGrouDeta WHERE fullname='" +
                                        dgr.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouID=" + intGrouID.ToString();
                            oCmd = new OleDbCommand(sSql, oConn);
                            sThisData = Convert.ToString(oCmd.ExecuteScalar());
                            oCmd.Dispose();
                            DateTime.TryParse(sThisData, out dtThis);
                            if (dtThis == new DateTime(1899, 12, 30))
                            {
                                dtThis = DateTime.MinValue;
                            }
                            DateTime.TryParse(dgr.Cells["DOB Actual"].Value.ToString(), out dtActual);
                            if (dtThis != DateTime.MinValue)
                            {
                                if (cm.MonthDifference(dtActual, dtThis) > 6)
                                {
                                    MessageBox.Show("Changed Birthdate difference should not be more/less than 6 months.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    dgr.Cells["DOB Actual"].Style.ForeColor = Color.Red;
                                    continue;
                                }
                            }


                            // The member ID is looked up by the same full name and GrouID as the
                            // two date reads.
                            sSql = "SELECT MembID FROM UCGrouDeta WHERE fullname='" +
                                         dgr.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouID=" + intGrouID.ToString();
                            oCmd = new OleDbCommand(sSql, oConn);
                            intMembID = Convert.ToInt32(oCmd.ExecuteScalar());
                            oCmd.Dispose();

                            // This procedure is keyed by group code, so when several checked
                            // members share a group each of them sends its own personal mobile and
                            // email in grid order.
                            sStoreProc = "SpUpdateUcGrouMast";
                            oCmd = new OleDbCommand();
                            oCmd.Connection = oConn;
                            oCmd.CommandText = sStoreProc;
                            oCmd.CommandType = CommandType.StoredProcedure;
                            // Cell values are passed as they are, so a blank cell from the bound
                            // table goes through as DBNull.
                            oCmd.Parameters.Add("@Mobi1", OleDbType.VarChar).Value = dgr.Cells["Personal Mobile"].Value;
                            oCmd.Parameters.Add("@EmaiTo", OleDbType.VarChar).Value = dgr.Cells["Personal Email"].Value;
                            oCmd.Parameters.Add("@GrouCode", OleDbType.VarChar).Value = dgr.Cells["GroupCode"].Value;
                            oCmd.ExecuteNonQuery();
                            oCmd.Dispose();


                            sStoreProc = "SpUpdateUcGrouDeta";
                            oCmd = new OleDbCommand();
                            oCmd.Connection = oConn;
                            oCmd.CommandText = sStoreProc;
                            oCmd.CommandType = CommandType.StoredProcedure;
                            // dtRecord and dtActual are sent even when they are still MinValue
                            // because the grid cell was blank or not a date.
                            oCmd.Parameters.Add("@BirtDate", OleDbType.Date).Value = dtRecord;
                            oCmd.Parameters.Add("@BirtDateGree", OleDbType.Date).Value = dtActual;
                            oCmd.Parameters.Add("@PAN", OleDbType.VarChar).Value = dgr.Cells["PAN"].Value;
                            oCmd.Parameters.Add("@BusiMobi", OleDbType.VarChar).Value = dgr.Cells["Office Mobile"].Value;
                            oCmd.Parameters.Add("@PersMobi", OleDbType.VarChar).Value = dgr.Cells["Personal Mobile"].Value;
                            oCmd.Parameters.Add("@PersEmai", OleDbType.VarChar).Value = dgr.Cells["Personal Email"].Value;
                            oCmd.Parameters.Add("@BusiEmai", OleDbType.VarChar).Value = dgr.Cells["Office Email"].Value;
                            oCmd.Parameters.Add("@MembID", OleDbType.Numeric).Value = intMembID;
                            oCmd.ExecuteNonQuery();
                            oCmd.Dispose();

                            sStoreProc = "SpUpdateTel";
                            oCmd = new OleDbCommand();
                            oCmd.Connection = oConn;
                            oCmd.CommandText = sStoreProc;
                            oCmd.CommandType = CommandType.StoredProcedure;
                            oCmd.Parameters.Add("@PAGER_NO", OleDbType.VarChar).Value = dgr.Cells["Personal Mobile"].Value;
                            oCmd.Parameters.Add("@EMAIL", OleDbType.VarChar).Value = dgr.Cells["Personal Email"].Value;
                            oCmd.Parameters.Add("@FAMILYCODE", OleDbType.VarChar).Value = dgr.Cells["GroupCode"].Value;
                            oCmd.ExecuteNonQuery();
                            oCmd.Dispose();
                        }
                    }
                }

                // Shown once the loop ends, even when some rows were skipped. The reload that
                // follows rebuilds every column, so all rows come back checked and any red marking
                // is cleared.
                MessageBox.Show("Data Updated Successfully.", "Customer Data Updation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.FillGridView();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success, on error and after the early returns for a missing choice.
                if (oConn != null)
                {
                    oConn.Close();
                }
                oConn = null;
            }



        }

        /// <summary>
        /// Application.Exit ends the whole application, not just this form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        #endregion

        #region Procedure and Function to Fill DataGridView

        /// <summary>
        /// Called by FillGridView after each bind. Columns are found by name, so these names must
        /// match the column aliases of FillGridView's queries and of the category stored
        /// procedures; a name that is not present returns null and throws here. After the category
        /// block, every category gets the same treatment: columns cannot be sorted, a checkbox
        /// column is added and every row is checked, and Select All and Update become available.
        /// </summary>
        private void SetGridViewColumnStyle()
        {
            try
            {
                if (cmbUpdateFields.SelectedItem.ToString() != "-select-")
                {
                    if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                    {
                        this.dgMainGrid.Columns["GroupCode"].ReadOnly = true;
                        this.dgMainGrid.Columns["Member Name"].ReadOnly = true;
                        this.dgMainGrid.Columns["GroupCode"].Width = 100;
                        this.dgMainGrid.Columns["AreaName"].Width = 150;
                        this.dgMainGrid.Columns["SubAreaName"].Width = 120;
                        this.dgMainGrid.Columns["City"].Width = 120;
                        this.dgMainGrid.Columns["Pincode"].Width = 120;
                        this.dgMainGrid.Columns["State"].Width = 120;
                        this.dgMainGrid.Columns["Member Name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dgMainGrid.Columns["AreaName"].ReadOnly = true;
                        this.dgMainGrid.Columns["SubAreaName"].ReadOnly = true;
                        this.dgMainGrid.Columns["Country"].ReadOnly = true;
                        this.dgMainGrid.Columns["State"].ReadOnly = true;
                        this.dgMainGrid.Columns["GroupCode"].ReadOnly = true;
                        this.dgMainGrid.Columns["Member Name"].ReadOnly = true;


                        ((DataGridViewTextBoxColumn)this.dgMainGrid.Columns["Pincode"]).MaxInputLength = 6;

                        // DisplayIndex changes only the on-screen order; lookups by name and by
                        // index are unaffected.
                        this.dgMainGrid.Columns["Country"].DisplayIndex = 4;
                        this.dgMainGrid.Columns["State"].DisplayIndex = 5;

                    }
                    else if (cmbUpdateFields.SelectedItem.ToString() == "Relation")
                    {
                        this.dgMainGrid.Columns["GroupCode"].Width = 150;
                        this.dgMainGrid.Columns["Member Name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        this.dgMainGrid.Columns["Relation"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        // The stored relation stays hidden and read-only; FillGridComboBox adds
                        // the editable cmbRelation column and copies each row's value into it.
                        this.dgMainGrid.Columns["Relation"].ReadOnly = true;
                        this.dgMainGrid.Columns["Relation"].Visible = false;
                        this.dgMainGrid.Columns["GroupCode"].ReadOnly = true;
                        this.dgMainGrid.Columns["Member Name"].ReadOnly = true;
                        FillGridComboBox();
                    }
                    else if (cmbUpdateFields.SelectedItem.ToString() == "Religion")
                    {
                        this.dgMainGrid.Columns["GroupCode"].Width = 100;
                        this.dgMainGrid.Columns["Member Name"].Width = 400;
                        this.dgMainGrid.Columns["Religion"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        // Religion is not edited in the grid; the new value comes from the
                        // sub-field combo when Update is clicked.
                        this.dgMainGrid.Columns["Religion"].ReadOnly = true;
                        this.dgMainGrid.Columns["GroupCode"].ReadOnly = true;
                        this.dgMainGrid.Columns["Member Name"].ReadOnly = true;
                    }
                    else if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                    {
                        this.dgMainGrid.Columns["GroupCode"].Width = 100;
                        this.dgMainGrid.Columns["Member Name"].Width = 400;
                        this.dgMainGrid.Columns["Personal Mobile"].Width = 120;
                        this.dgMainGrid.Columns["Office Mobile"].Width = 120;
                        this.dgMainGrid.Columns["Personal Email"].Width = 150;
                        this.dgMainGrid.Columns["Office Email"].Width = 150;
                        this.dgMainGrid.Columns["DOB Record"].Width = 100;
                        this.dgMainGrid.Columns["DOB Actual"].Width = 100;
                        this.dgMainGrid.Columns["PAN"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


                        ((DataGridViewTextBoxColumn)this.dgMainGrid.Columns["PAN"]).MaxInputLength = 10;
                        ((DataGridViewTextBoxColumn)this.dgMainGrid.Columns["Personal Mobile"]).MaxInputLength = 25;
                        ((DataGridViewTextBoxColumn)this.dgMainGrid.Columns["Office Mobile"]).MaxInputLength = 25;
                        ((DataGridViewTextBoxColumn)this.dgMainGrid.Columns["Personal Email"]).MaxInputLength = 75;
                        ((DataGridViewTextBoxColumn)this.dgMainGrid.Columns["Office Email"]).MaxInputLength = 75;

                        // Display format only; the DataError message for these columns shows the
                        // same pattern.
                        this.dgMainGrid.Columns["DOB Record"].DefaultCellStyle.Format = "dd/MM/yyyy";
                        this.dgMainGrid.Columns["DOB Actual"].DefaultCellStyle.Format = "dd/MM/yyyy";
                        this.dgMainGrid.Columns["GroupCode"].ReadOnly = true;
                        this.dgMainGrid.Columns["Member Name"].ReadOnly = true;
                    }
                    // With sorting off, clicking a header cannot reorder rows, so the grid keeps
                    // the order of the query's ORDER BY GrouCode.
                    foreach (DataGridViewColumn dc in this.dgMainGrid.Columns)
                    {
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // This column is unbound, so its values live only in the grid; FillGridView
                    // clears all columns on the next load, which is why it is added again each
                    // time.
                    DataGridViewCheckBoxColumn dgvcb = new DataGridViewCheckBoxColumn();
                    dgvcb.Width = 20;
                    dgvcb.Name = "ChkSelect";
                    dgvcb.HeaderText = "";
                    this.dgMainGrid.Columns.Add(dgvcb);
                    // The column just added is the last one; DisplayIndex 0 shows it at the far
                    // left.
                    this.dgMainGrid.Columns[this.dgMainGrid.Columns.Count - 1].DisplayIndex = 0;

                    // Every row starts selected, matching Select All, which is set to checked
                    // below.
                    foreach (DataGridViewRow dgr in this.dgMainGrid.Rows)
                    {
                        DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgr.Cells["ChkSelect"];
                        chk.Value = true;
                    }

                    // This programmatic change does not loop over the rows again, because
                    // chkSelectAll_CheckedChanged acts only while the checkbox has focus.
                    chkSelectAll.Visible = true;
                    chkSelectAll.Checked = true;
                    btnUpdate.Enabled = true;
                    // Row 1 of the main layout holds the Select All checkbox; the designer gives
                    // it 13 pixels and this widens it once a grid is shown.
                    tableLayoutPanelMain.RowStyles[1].Height = 20;
                    this.dgMainGrid.AllowUserToResizeColumns = false;
                    this.dgMainGrid.AllowUserToResizeRows = false;

                    this.dgMainGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    this.dgMainGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the editable combo columns for the Relation and Area categories on its own
        /// connection and seeds each row from the value loaded by the query. The list items come
        /// from the relation, state and country views.
        /// </summary>
        private void FillGridComboBox()
        {
            OleDbCommand oCmd2 = null;
            OleDbConnection oConn2 = null;
            string sStrSQL = string.Empty;
            OleDbDataReader dr = null;

            try
            {
                oConn2 = dbCon.CreateConnection();
                oConn2.Open();
                if (cmbUpdateFields.SelectedItem.ToString() == "Relation")
                {
                    sStrSQL = "SELECT Relation FROM vwRelations";
                    oCmd2 = new OleDbCommand(sStrSQL, oConn2);
                    dr = oCmd2.ExecuteReader();
                    // The column's list is "-select-", then "Self", then every relation from the
                    // view.
                    DataGridViewComboBoxColumn cmbCol = new DataGridViewComboBoxColumn();
                    cmbCol.HeaderText = "Relation";
                    cmbCol.Name = "cmbRelation";
                    cmbCol.Items.Add("-select-");
                    cmbCol.Items.Add("Self");
                    while (dr.Read())
                    {
                        cmbCol.Items.Add(dr["Relation"].ToString());
                    }

                    dgMainGrid.Columns.Add(cmbCol);
                    dgMainGrid.Columns["cmbRelation"].Width = 150;
                    dgMainGrid.Columns["cmbRelation"].DisplayIndex = 2;
                    // Rows whose stored relation is Self have a read-only combo; every other row
                    // drops "Self" from its own cell's list, so a member cannot be changed to
                    // Self.
                    foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                    {
                        if (dgr.Cells["Relation"].Value.ToString() == "Self")
                        {
                            dgr.Cells["cmbRelation"].ReadOnly = true;
                        }
                        else
                        {
                            DataGridViewComboBoxCell cell = dgr.Cells["cmbRelation"] as DataGridViewComboBoxCell;
                            cell.Items.Remove("Self");
                            (dgr.Cells["cmbRelation"] as DataGridViewComboBoxCell).Value = cell;
                        }
                        // The combo shows the stored relation. A value that is not in that cell's
                        // list raises DataError, and dgMainGrid_DataError shows nothing for the
                        // Relation category.
                        dgr.Cells["cmbRelation"].Value = dgr.Cells["Relation"].Value;
                    }
                }

                if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                {
                    sStrSQL = "SELECT StatName FROM vwStates";
                    oCmd2 = new OleDbCommand(sStrSQL, oConn2);
                    dr = oCmd2.ExecuteReader();
                    DataGridViewComboBoxColumn cmbCol1 = new DataGridViewComboBoxColumn();
                    cmbCol1.HeaderText = "State";
                    cmbCol1.Name = "cmbState";
                    cmbCol1.Items.Add("-select-");
                    while (dr.Read())
                    {
                        cmbCol1.Items.Add(dr["StatName"].ToString());
                    }
                    // State and country get combo columns with "-select-" first, placed at display
                    // positions 5 and 4 next to the read-only text columns they copy.
                    dgMainGrid.Columns.Add(cmbCol1);
                    sStrSQL = "SELECT Description FROM vwCountry";
                    oCmd2 = new OleDbCommand(sStrSQL, oConn2);
                    dr = oCmd2.ExecuteReader();
                    DataGridViewComboBoxColumn cmbCol2 = new DataGridViewComboBoxColumn();
                    cmbCol2.HeaderText = "Country";
                    cmbCol2.Name = "cmbCountry";
                    cmbCol2.Items.Add("-select-");
                    while (dr.Read())
                    {
                        cmbCol2.Items.Add(dr["Description"].ToString());
                    }
                    dgMainGrid.Columns.Add(cmbCol2);
                    dgMainGrid.Columns["cmbCountry"].Width = 150;
                    dgMainGrid.Columns["cmbCountry"].DisplayIndex = 4;
                    dgMainGrid.Columns["cmbState"].Width = 150;
                    dgMainGrid.Columns["cmbState"].DisplayIndex = 5;
                    foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                    {
                        // DBNull.ToString() gives an empty string, so a state or country missing
                        // from the LEFT JOINs also shows as "-select-".
                        if (dgr.Cells["State"].Value.ToString() == string.Empty)
                        {
                            dgr.Cells["cmbState"].Value = "-select-";
                        }
                        else
                        {
                            dgr.Cells["cmbState"].Value = dgr.Cells["State"].Value;
                        }
                        if (dgr.Cells["Country"].Value.ToString() == string.Empty)
                        {
                            dgr.Cells["cmbCountry"].Value = "-select-";
                        }
                        else
                        {
                            dgr.Cells["cmbCountry"].Value = dgr.Cells["Country"].Value;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oConn2 != null)
                {
                    oConn2.Close();
                }
                oConn2 = null;
            }
        }

        /// <summary>
        /// The central loader. With no rows in dtDetails it runs the category's stored procedure;
        /// otherwise it runs a query limited to the selected group codes. The result goes into a
        /// new table that is bound to the grid, swapped for an empty copy when the filter has
        /// nothing selected, and then styled.
        /// </summary>
        private void FillGridView()
        {
            string sQry = string.Empty;
            string sSql = string.Empty;
            OleDbCommand oCmd1 = null;
            OleDbConnection oConn1 = null;
            OleDbDataReader dr = null;
            DataTable dt = new DataTable();

            try
            {
                // With "-select-" chosen there is no query to run, and the grid keeps whatever it
                // showed before.
                if (cmbUpdateFields.SelectedItem.ToString() == "-select-")
                {
                    return;
                }
                oConn1 = dbCon.CreateConnection();
                oConn1.Open();
                oCmd1 = new OleDbCommand();
                oCmd1.Connection = oConn1;
                oCmd1.CommandType = CommandType.StoredProcedure;

                // Removing every column, including the checkbox and combo columns added last time,
                // lets SetGridViewColumnStyle and FillGridComboBox add them again without name
                // clashes.
                dgMainGrid.Columns.Clear();

                // An empty dtDetails happens before the filter first reports a change, or after it
                // reports zero selected rows; in the second case isDataSelected is false and the
                // result is hidden below.
                if (dtDetails.Rows.Count == 0)
                {
                    if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                    {
                        oCmd1.CommandText = "SpCustAreaDetails";
                    }

                    else if (cmbUpdateFields.SelectedItem.ToString() == "Relation")
                    {
                        oCmd1.CommandText = "SpCustRelation";
                    }

                    else if (cmbUpdateFields.SelectedItem.ToString() == "Religion")
                    {
                        oCmd1.CommandText = "SpCustReligion";
                    }

                    else if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                    {
                        oCmd1.CommandText = "SpCustOtherDetails";
                    }
                }
                else
                {
                    foreach (DataRow dr1 in dtDetails.Rows)
                    {
                        // Each selected code is quoted with its inner quotes doubled and followed
                        // by a comma; codes A1 and B'2 give 'A1','B''2',.
                        sQry = sQry + "'" + dr1["LookUpDescription"].ToString().Replace("'", "''") + "'" + ",";

                    }
                    // Drops the trailing comma, so 'A1','B''2', becomes 'A1','B''2'; dtDetails has
                    // at least one row on this path, so the string is never empty here.
                    sQry = sQry.Substring(0, sQry.Length - 1);
                    if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                    {
                        // The aliases, such as GroupCode, Member Name, State and Country, are the
                        // names SetGridViewColumnStyle, FillGridComboBox and btnUpdate_Click look
                        // up. The LEFT JOINs keep members without address data, whose address
                        // columns come back null.
                        sSql = "SELECT u.GrouCode AS GroupCode, d.FullName AS [Member Name], m.AreaName, s.SubAreaName, s.City, s.Pincode, v.StatName AS State, c.Description AS Country FROM ((((((UCGROUDeta AS d LEFT JOIN UCGrouMast AS u ON d.grouid = u.grouid) LEFT JOIN UCAddrMast AS a ON a.AddrId=d.CommAddrID) LEFT JOIN UCSubAreaMast AS s ON a.SubAreaID=s.SubAreaID) LEFT JOIN UCAreaMast AS m ON s.AreaID=m.AreaID)  LEFT JOIN vwStates AS v ON v.StatID=s.StatID) LEFT JOIN vwCountry AS c ON c.CounID=s.CounID) WHERE u.GrouCode IN (" + sQry + ") ORDER BY GrouCode";
                        oCmd1 = new OleDbCommand(sSql, oConn1);
                    }

                    else if (cmbUpdateFields.SelectedItem.ToString() == "Relation")
                    {
                        // Relation code 1 is shown as 'Self' rather than joined, which is the case
                        // FillGridComboBox makes read-only.
                        sSql = "SELECT u.GrouCode AS [GroupCode], d.FullName AS [Member Name],IIf(d.RelaCode=1,'Self',r.Relation) AS [Relation] FROM ((UCGROUDeta AS d LEFT JOIN UCGrouMast AS u ON d.grouid = u.grouid)  LEFT JOIN vwRelations AS r ON r.RelaID=d.RelaCode)  WHERE u.GrouCode IN (" + sQry + ") ORDER BY GrouCode";
                        oCmd1 = new OleDbCommand(sSql, oConn1);
                    }

                    else if (cmbUpdateFields.SelectedItem.ToString() == "Religion")
                    {
                        sSql = "SELECT u.GrouCode AS [GroupCode], d.FullName AS [Member Name], v.Religion AS [Religion] FROM ((UCGROUDeta AS d LEFT JOIN UCGrouMast AS u ON d.grouid = u.grouid)  LEFT JOIN vwReligions AS v ON v.ReliID=d.ReliCode) WHERE u.GrouCode IN (" + sQry + ") ORDER BY GrouCode";
                        oCmd1 = new OleDbCommand(sSql, oConn1);
                    }

                    else if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                    {
                        // The DOB Record and DOB Actual aliases feed the birth date checks and the
                        // SpUpdateUcGrouDeta parameters in btnUpdate_Click.
                        sSql = "SELECT u.GrouCode AS GroupCode, d.FullName AS [Member Name], d.PersMobi AS [Personal Mobile], d.BusiMobi AS [Office Mobile], d.PersEmai AS [Personal Email], d.BusiEmai AS [Office Email], IIf(IsNull(d.BirtDate),Null,IIF(Cdate(d.birtDate),d.BirtDate,Null)) AS [DOB Record], IIf(IsNull(d.BirtDateGree),Null,IIF(Cdate(d.BirtDateGree),d.BirtDateGree,Null)) AS [DOB Actual], d.PAN AS PAN FROM (UCGROUDeta AS d LEFT JOIN UCGrouMast AS u ON d.grouid = u.grouid) WHERE u.GrouCode IN (" + sQry + ") ORDER BY GrouCode";
                        oCmd1 = new OleDbCommand(sSql, oConn1);
                    }
                }

                dr = oCmd1.ExecuteReader();
                // DataTable.Load builds the columns from the reader's schema, so the column names
                // are exactly the query's aliases.
                dt.Load(dr);

                if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                {
                    // Columns computed in the query, such as these IIf expressions, can come back
                    // from Load marked read-only; clearing the flag lets the grid accept edited
                    // dates.
                    dt.Columns["DOB Record"].ReadOnly = false;
                    dt.Columns["DOB Actual"].ReadOnly = false;

                }
                // Binding makes the grid generate its columns from dt before the styling step
                // looks them up by name.
                dgMainGrid.DataSource = dt;

                if (!isDataSelected)
                {
                    // Clone copies the columns without rows, so styling still finds every column
                    // name while the grid shows no members.
                    dgMainGrid.DataSource = (dgMainGrid.DataSource as DataTable).Clone();
                }
                SetGridViewColumnStyle();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oConn1 != null)
                {
                    oConn1.Close();
                }
                oConn1 = null;
            }
        }

        /// <summary>
        /// Run when the area changes in Area mode. A chosen area shows all four pickers and reloads
        /// its sub-areas through the vwSubArea command; "-select-" hides the sub-area pair again.
        /// </summary>
        private void InitializationSubAreaComboBox()
        {
            OleDbCommand oCmd1 = null;
            OleDbConnection oConn1 = null;
            OleDbDataReader dr = null;

            try
            {
                if (cmbSubFields.SelectedItem.ToString() != "-select-")
                {
                    // The list is rebuilt from scratch each time, so no sub-areas from the
                    // previous area are left.
                    cmbSubArea.Items.Clear();
                    cmbSubArea.Items.Add("-select-");
                    SetVisibleProperty(true, true, true, true);
                    oConn1 = dbCon.CreateConnection();
                    oConn1.Open();
                    oCmd1 = new OleDbCommand();
                    oCmd1.Connection = oConn1;
                    oCmd1.CommandType = CommandType.StoredProcedure;
                    oCmd1.CommandText = "vwSubArea";
                    oCmd1.Parameters.Add("@AreaName", OleDbType.VarChar).Value = cmbSubFields.SelectedItem.ToString();
                    dr = oCmd1.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbSubArea.Items.Add(dr["SubAreaName"].ToString());
                    }
                    // Starts at "-select-", so btnUpdate_Click asks for a sub-area until the user
                    // picks one.
                    cmbSubArea.SelectedIndex = 0;

                }
                else
                {
                    SetVisibleProperty(true, true, false, false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oConn1 != null)
                {
                    oConn1.Close();
                }
                oConn1 = null;
            }
        }

        /// <summary>
        /// Rebuilds the sub-field list for the current category. Relation, Other and "-select-"
        /// hide and collapse the sub-field row; Area and Religion show it, set the label and fill
        /// the list from their view.
        /// </summary>
        private void InitializationSubFieldComboBox()
        {
            OleDbCommand oCmd1 = null;
            OleDbConnection oConn1 = null;
            OleDbDataReader dr = null;

            try
            {
                cmbSubFields.Items.Clear();
                cmbSubFields.Items.Add("-select-");
                // These three categories have no second-level choice in the top panel.
                if (cmbUpdateFields.SelectedItem.ToString() == "Other" || cmbUpdateFields.SelectedItem.ToString() == "-select-" || cmbUpdateFields.SelectedItem.ToString() == "Relation")
                {
                    SetVisibleProperty(false, false, false, false);
                    tableLayoutPanelTop.RowStyles[tableLayoutPanelTop.GetRow(cmbSubFields)].Height = 0;
                }
                else
                {
                    SetVisibleProperty(true, true, false, false);
                    // Restores the row collapsed in the Load handler.
                    tableLayoutPanelTop.RowStyles[tableLayoutPanelTop.GetRow(cmbSubFields)].Height = 25;
                    oConn1 = dbCon.CreateConnection();
                    oConn1.Open();
                    oCmd1 = new OleDbCommand();
                    oCmd1.Connection = oConn1;
                    oCmd1.CommandType = CommandType.StoredProcedure;
                    if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                    {
                        lblSubFields.Text = "Select Area";
                        oCmd1.CommandText = "vwArea";
                        dr = oCmd1.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbSubFields.Items.Add(dr["Area"].ToString());
                        }
                    }
                    else if (cmbUpdateFields.SelectedItem.ToString() == "Religion")
                    {
                        lblSubFields.Text = "Select Religion";
                        oCmd1.CommandText = "vwReligions";
                        dr = oCmd1.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbSubFields.Items.Add(dr["Religion"].ToString());
                        }
                    }
                    // Moving from no selection to "-select-" fires
                    // cmbSubFields_SelectedIndexChanged; for Area this takes the hiding path of
                    // InitializationSubAreaComboBox.
                    cmbSubFields.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oConn1 != null)
                {
                    oConn1.Close();
                }
                oConn1 = null;
            }
        }

        /// <summary>
        /// Loads every group's ID and code into dtGrpCode and builds the filter's source table from
        /// it, one row per group with all rows initially marked as selected.
        /// </summary>
        private void InitializationGroupComboBox()
        {
            OleDbConnection oConn = null;
            OleDbCommand oCmd = null;
            OleDbDataReader dr = null;
            String sSql = string.Empty;
            int ind = 0;
            Columns cols = null;
            DataTable dt = null;
            try
            {
                dt = new DataTable();
                dt.Columns.Add("Select");
                dt.Columns.Add("LookupID");
                dt.Columns.Add("LookUpCode");
                dt.Columns.Add("LookUpDescription");
                sSql = "SELECT GrouID,GrouCode FROM UCGrouMast";
                oConn = dbCon.CreateConnection();
                oConn.Open();
                oCmd = new OleDbCommand(sSql, oConn);
                dr = oCmd.ExecuteReader();
                // Load appends to the shared table; it is called only once, from the Load handler,
                // so each group appears once.
                dtGrpCode.Load(dr);
                foreach (DataRow dr1 in dtGrpCode.Rows)
                {
                    DataRow dr2 = dt.NewRow();
                    dr2["Select"] = true;
                    // The post-increment numbers the rows from 0 and LookUpCode then takes the new
                    // value; the first group gets LookupID 0 and LookUpCode 1, the second 1 and 2.
                    dr2["LookupID"] = ind++;
                    dr2["LookUpCode"] = ind;
                    // LookUpDescription holds the group code, which is the column FillGridView
                    // reads from the selected rows.
                    dr2["LookUpDescription"] = dr1["GrouCode"].ToString();
                    dt.Rows.Add(dr2);
                }
                cols = new Columns();
                cols.Add(new Bralerio.Shared.Column("Select", "Select", 50, true));
                cols.Add(new Bralerio.Shared.Column("LookupID", "LookupID", 0, true));
                cols.Add(new Bralerio.Shared.Column("LookUpCode", "Initial", 50, false));
                cols.Add(new Bralerio.Shared.Column("LookUpDescription", "Name", 150, false));
                // The same column set is used for the available and selected grids of the filter.
                this.ultraFilterGroupCode.AvailableGridColumns = cols;
                this.ultraFilterGroupCode.SelectedGridColumns = cols;
                // Shows the group code in the filter control.
                this.ultraFilterGroupCode.DisplayMember = "LookUpDescription";
                this.ultraFilterGroupCode.AvailableGridWidth = 250;
                this.ultraFilterGroupCode.SelectedGridWidth = 250;
                this.ultraFilterGroupCode.FilterTitle = "Group Code";
                this.ultraFilterGroupCode.FilterDataSource = dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oConn != null)
                {
                    oConn.Close();
                }
                oConn = null;
            }
        }

        #endregion

        #region Data Grid View Control Events
        /// <summary>
        /// Acts only on a click by the user; when the code sets Checked, focus is elsewhere, so
        /// changes made by SetGridViewColumnStyle and dgMainGrid_CellValueChanged do not loop back
        /// over the rows.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSelectAll.Focused)
                {
                    if (chkSelectAll.Checked)
                    {
                        foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                        {
                            DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgr.Cells["ChkSelect"];
                            chk.Value = true;
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                        {
                            DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgr.Cells["ChkSelect"];
                            chk.Value = false;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A checkbox click normally stays pending until the cell is left; ending the edit here
        /// commits it at once, so CellValueChanged keeps Select All in step right away.
        /// </summary>
        private void dgMainGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dgMainGrid.EndEdit();
        }

        /// <summary>
        /// Keeps Select All in step with the rows: one unchecked row clears it and all rows checked
        /// sets it. With three rows and the second unchecked, the loop stops at row two and flag is
        /// false. The focus check skips value changes that come from code.
        /// </summary>
        private void dgMainGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bool flag = true;
                string sDecision = string.Empty;
                if (dgMainGrid.Focused)
                {
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "ChkSelect")
                    {
                        foreach (DataGridViewRow dgr in dgMainGrid.Rows)
                        {
                            if (!Convert.ToBoolean(dgr.Cells["ChkSelect"].Value))
                            {
                                flag = false;
                                break;
                            }
                        }

                        if (flag)
                        {
                            // Setting Checked here does not touch the rows, because the checkbox
                            // does not have focus while this handler runs.
                            chkSelectAll.Checked = true;
                        }
                        else
                        {
                            chkSelectAll.Checked = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        private void dgMainGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // PAN is the only column with a casing rule, and it is used only in the Other
                // category.
                if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                {
                    // PAN is forced to upper case while editing.
                    if (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "PAN")
                    {
                        if (e.Control is TextBox)
                        {

                            ((TextBox)e.Control).CharacterCasing = CharacterCasing.Upper;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Char.IsSymbol is true for characters such as '+', '$' and '=', so those are dropped;
        /// letters, digits and punctuation such as '@' or '.' pass through.
        /// </summary>
        private void Control_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (Char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// DataError is raised when a cell value cannot be converted, for example text typed into a
        /// date column. Only the two date columns in Other and Pincode in Area get a message;
        /// handling the event suppresses the grid's default error dialog for every other case.
        /// </summary>
        private void dgMainGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                {
                    if (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "DOB Record" || dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "DOB Actual")
                    {
                        MessageBox.Show("Please Enter Valid Date. Date Format:(DD/MM/YYYY)", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (cmbUpdateFields.SelectedItem.ToString() == "Area")
                {
                    if (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Pincode")
                    {
                        MessageBox.Show("Pincode must be 6 digits Only", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs when leaving a cell in the Other category. PAN must be letters and digits only, and
        /// a non-empty email must match the pattern. On failure the message is shown, BeginEdit
        /// reopens the cell with its text selected, and e.Cancel keeps the focus there.
        /// </summary>
        private void dgMainGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string s = string.Empty;
                dgMainGrid.EndEdit();
                if (cmbUpdateFields.SelectedItem.ToString() == "Other")
                {
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "PAN")
                    {
                        // A blank cell gives an empty string, which matches the pattern's * and is
                        // accepted.
                        s = dgMainGrid.CurrentCell.Value.ToString();

                        if (s != null)
                        {
                            Regex rx = new Regex(@"^[a-zA-Z0-9]*$");
                            Match match = rx.Match(dgMainGrid.CurrentRow.Cells["PAN"].Value.ToString());
                            if (!match.Success)
                            {
                                MessageBox.Show("Special Charactes not allowed.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                    }

                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "Personal Email")
                    {
                        if (dgMainGrid.CurrentCell.Value.ToString() != string.Empty)
                        {
                            Regex rx = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                            Match match = rx.Match(dgMainGrid.CurrentRow.Cells["Personal Email"].Value.ToString());
                            if (!match.Success)
                            {
                                MessageBox.Show("Please Enter proper Valid ID.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                    }
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "Office Email")
                    {
                        // A blank office email is allowed; only a filled-in value is checked.
                        if (dgMainGrid.CurrentCell.Value.ToString() != string.Empty)
                        {
                            Regex rx = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                            Match match = rx.Match(dgMainGrid.CurrentRow.Cells["Office Email"].Value.ToString());
                            if (!match.Success)
                            {
                                MessageBox.Show("Please Enter Valid Email ID.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region UltraFilterButtonView Events

        /// <summary>
        /// Takes the filter's current selection as a new table and reloads the grid. When the user
        /// clears every group, the flag goes false and the grid shows column headers with no
        /// members; with the category still on "-select-", FillGridView returns without changing
        /// the grid.
        /// </summary>
        private void ultraFilterGroupCode_DataChanged(object sender, EventArgs e)
        {
            dtDetails = this.ultraFilterGroupCode.SelectedGridView.ToTable();
            if (dtDetails.Rows.Count == 0)
            {
                isDataSelected = false;
            }
            else
            {
                isDataSelected = true;
            }
            this.FillGridView();

        }
        #endregion

        /// <summary>
        /// Wired to the main layout's Paint event by the designer; it draws nothing.
        /// </summary>
        private void tableLayoutPanelMain_Paint(object sender, PaintEventArgs e)
        {

        }


    }
}
