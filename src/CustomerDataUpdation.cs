/*
 * Lets a user pick customer groups, load their members into a grid in one of four modes (Area,
 * Relation, Religion, Other), edit values in place and write the ticked rows back to an OLE DB
 * database. Choosing a mode or changing a filter calls FillGridView, which runs GetGridData on
 * backgroundWorker2 behind a modal Loading form and then adds the grid's extra columns in
 * SetGridViewColumnStyle. The Update button runs CheckValidation, then UpdateDetails on
 * backgroundWorker1 behind a second modal Loading form, then reloads the grid from the database.
 * The tables dtGrpCode and dtGrpHead are filled once at load; they map group codes to IDs and mark
 * group heads. The selection tables dtGroupDetails, dtAreaDetails and dtSubAreaDetails carry the
 * filter choices into GetGridData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;

namespace CustomerDataUpdation
{
    public partial class CustomerDataUpdation : Form
    {
        /// <summary>
        /// Each background run gets a new Loading instance, because both completed handlers dispose
        /// the form to end its ShowDialog, and a disposed form cannot be shown again.
        /// </summary>
        Loading loadingForm = new Loading();
        DBConnections dbCon = new DBConnections();
        CommonMethods cmm = new CommonMethods();
        /// <summary>
        /// Rows the user picked in the group filter. GetGridData reads their LookUpCode values as
        /// group codes. An empty table means no group filter, so every group is loaded.
        /// </summary>
        DataTable dtGroupDetails = new DataTable();
        /// <summary>
        /// Rows picked in the area filter. GetGridData and FillSubAreaFilter read LookUpDescription
        /// from them and turn those names into AreaIDs. An empty table means no area limit.
        /// </summary>
        DataTable dtAreaDetails = new DataTable();
        /// <summary>
        /// Sub-area rows used to limit the Area-mode query. They are set either from the sub-area
        /// filter's selection or, after an area change, from the whole rebuilt sub-area list. An
        /// empty table adds no limit.
        /// </summary>
        DataTable dtSubAreaDetails = new DataTable();
        /// <summary>
        /// The table the grid is bound to. FillGridView replaces it with a new instance before each
        /// load, because GetGridData loads into whatever instance this field holds.
        /// </summary>
        DataTable dtGridData = new DataTable();
        /// <summary>
        /// Group-head members, as GrouCode and ShorName. They are matched against each grid row's
        /// GroupCode and Member Name to tint head rows, or to grey and lock them in Relation mode.
        /// </summary>
        DataTable dtGrpHead = new DataTable();
        /// <summary>
        /// Holds every group's GrouID, GrouCode and GrouName. Validation and saving find a row's
        /// GrouID here by calling Select on GrouCode. SetGroupCodeFilter fills it at form load,
        /// before any update can run.
        /// </summary>
        DataTable dtGrpCode = null;
        /// <summary>
        /// Set to 0 at the start of each Update. Any increase during that run suppresses the final
        /// success message.
        /// </summary>
        int failCount = 0;
        /// <summary>
        /// TotalChkSelect is the number of grid rows. TotalCheckedChkSelect is the running count of
        /// ticked rows. RowCheckBoxClick compares the two to keep the header select box in step
        /// with the rows.
        /// </summary>
        int TotalChkSelect = 0; int TotalCheckedChkSelect = 0;
        /// <summary>
        /// Counters for the two SMS flag columns. Their header click handlers set the checked count
        /// to all rows or to zero.
        /// </summary>
        int TotalChkSMSBusi = 0; int TotalCheckedChkSMSBusi = 0;
        int TotalChkSMSPer = 0; int TotalCheckedChkSMSPer = 0;
        /// <summary>
        /// These are real CheckBox controls laid over the grid's header cells, not grid columns.
        /// AddHeaderCheckBox creates them, and the CellPainting handler moves them on each header
        /// paint. A new set is created every time the grid is rebuilt.
        /// </summary>
        CheckBox HeaderChkSelect = null;
        CheckBox HeaderChkSMSBusi = null;
        CheckBox HeaderChkSMSPer = null;
        /// <summary>
        /// Each flag is raised while a header box writes many cells at once.
        /// IsHeaderChkSelectClicked stops CellValueChanged from also treating each of those writes
        /// as a single row click.
        /// </summary>
        bool IsHeaderChkSelectClicked = false;
        bool IsHeaderChkSMSBusiClicked = false;
        bool IsHeaderChkSMSPerClicked = false;

        public CustomerDataUpdation()
        {
            InitializeComponent();
        }

        private void CustomerDataUpdation_Load(object sender, EventArgs e)
        {
            try
            {
                // CheckValidUser lives in CommonMethods. When it returns false the form closes
                // without loading any data.
                if (cmm.CheckValidUser())
                {
                    // The Area handler is attached here rather than in the designer, so setting
                    // Checked below raises it and performs the first grid load. SetGroupCodeFilter
                    // must run before that, because styling the grid reads dtGrpHead and saving
                    // reads dtGrpCode.
                    rdbtnArea.CheckedChanged += new EventHandler(rdbtnArea_CheckedChanged);
                    SetGroupCodeFilter();
                    // The layout starts as in the non-Area modes: the filter row is collapsed and
                    // the bottom area is kept small. Main-layout row 1 is set to 0 height. The
                    // Area handler raised below then opens these up for Area mode.
                    SetTopTableLayoutStyle(0, 0, 90);                    
                    SetBottomTableLayoutStyle(60, 0, 0, 70);
                    MainTableLayout.RowStyles[1].Height = 0;
                    rdbtnArea.Checked = true;
                }
                else
                {
                    this.Close();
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
        /// Sets the bottom panel's row heights for the current mode. The second and third arguments
        /// size grpUpdateArea and grpInclude; the last one sizes the bottom row of the main layout.
        /// </summary>
        private void SetBottomTableLayoutStyle(int rowHeight, int grpUpdateHeight, int grpIncludeHeight, int mainTableHeight)
        {
            try
            {

                TableLayoutPanelBottom.RowStyles[0].Height = 0;
                grpInclude.Height = grpIncludeHeight;
                grpUpdateArea.Height = grpUpdateHeight;
                // The main-layout row is found through GetRow on the bottom panel rather than a
                // fixed index, so the height goes to whichever row holds that panel (row 4 in the
                // designer).
                MainTableLayout.RowStyles[MainTableLayout.GetRow(TableLayoutPanelBottom)].Height = mainTableHeight;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens or collapses the row that holds the area and sub-area filters. Area mode passes
        /// (30, 27, 129): the filter row is 30 px, the labels and filters are 27 px tall and the
        /// top of the main layout is 129 px. The other modes pass (0, 0, 90), which hides the row.
        /// </summary>
        private void SetTopTableLayoutStyle(int rowHeight, int controlHeight, int mainTableHeight)
        {
            try
            {
                tableLayoutPanelTop.RowStyles[tableLayoutPanelTop.GetRow(ultraFilterArea)].Height = rowHeight;
                lblArea.Height = controlHeight;
                lblSubArea.Height = controlHeight;
                ultraFilterArea.Height = controlHeight;
                ultraFilterSubArea.Height = controlHeight;
                MainTableLayout.RowStyles[0].Height = mainTableHeight;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Application.Exit ends the whole application, not only this form. The
                // confirmation is asked only when the grid holds rows; with an empty grid the
                // application exits at once.
                if (dgMainGrid.Rows.Count > 0)
                {
                    DialogResult dr = MessageBox.Show("Do you want exit Customer Batch Updation Application?", "Policy Data Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.Yes)
                    {
                        System.Windows.Forms.Application.Exit();
                    }
                }
                else
                {
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the table handed to CustPopup in Other mode: one row for each ticked grid row
        /// that has a PAN or an Aadhaar number. Spaces are removed only for the emptiness test, so
        /// a cell holding only spaces counts as empty, but the values copied out are the cell
        /// values unchanged. Example: three ticked rows, one of them with spaces only in both
        /// fields, give two output rows.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dtCus = new DataTable();
            dtCus.Columns.Add("GroupCode");
            dtCus.Columns.Add("Member Name");
            dtCus.Columns.Add("PAN");
            dtCus.Columns.Add("Aadhar");
            dtCus.Columns.Add("MembID");
            DataRow DR = null;
            foreach (DataGridViewRow dr in dgMainGrid.Rows)
            {
                string pan = dr.Cells["PAN"].Value.ToString().Replace(" ", string.Empty);
                string aadhar = dr.Cells["AdhaarCardNo"].Value.ToString().Replace(" ", string.Empty);                
                if (Convert.ToBoolean(dr.Cells["ChkSelect"].Value))
                {
                    if (pan != string.Empty || aadhar != string.Empty)
                    {
                        DR = dtCus.NewRow();
                        DR["GroupCode"] = dr.Cells["GroupCode"].Value;
                        DR["Member Name"] = dr.Cells["Member Name"].Value;
                        DR["PAN"] = dr.Cells["PAN"].Value;
                        DR["Aadhar"] = dr.Cells["AdhaarCardNo"].Value;
                        DR["MembID"] = dr.Cells["MembID"].Value;
                        dtCus.Rows.Add(DR);
                    }
                }
            }
            return dtCus;
        }

        /// <summary>
        /// Uses the same five columns as GetDataTable but copies every grid row, ticked or not,
        /// with no PAN or Aadhaar test. The grid must carry the Other-mode columns PAN,
        /// AdhaarCardNo and MembID.
        /// </summary>
        public DataTable GetGridRecords()
        {
            DataTable dtCus = new DataTable();
            dtCus.Columns.Add("GroupCode");
            dtCus.Columns.Add("Member Name");
            dtCus.Columns.Add("PAN");
            dtCus.Columns.Add("Aadhar");
            dtCus.Columns.Add("MembID");
            DataRow DR = null;
            foreach (DataGridViewRow dr in dgMainGrid.Rows)
            {
                DR = dtCus.NewRow();
                DR["GroupCode"] = dr.Cells["GroupCode"].Value;
                DR["Member Name"] = dr.Cells["Member Name"].Value;
                DR["PAN"] = dr.Cells["PAN"].Value;
                DR["Aadhar"] = dr.Cells["AdhaarCardNo"].Value;
                DR["MembID"] = dr.Cells["MembID"].Value;
                dtCus.Rows.Add(DR);
            }
            return dtCus;
        }

        /// <summary>
        /// Saves the checked rows for the active mode. In Other mode, rows with a PAN or Aadhaar
        /// are first shown in CustPopup. Confirming it skips the "no rows selected" check.
        /// Columns are hidden during the save; CheckValidation restores them on
        /// failure, and FillGridView rebuilds the grid after.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            bool isValid = true;
            bool IsChecked = false;
            bool checkDupPanOrAadhar = false;
            // The popup is shown only when at least one ticked row has a PAN or Aadhaar and the
            // popup itself reports rows. Any result other than OK leaves checkDupPanOrAadhar
            // false, so the usual "no rows selected" check still applies.
            if (rdbtnOther.Checked == true)
            {
                DataTable dtCus = GetDataTable();
                if (dtCus.Rows.Count != 0)
                {
                    CustPopup ObjPopup = new CustPopup(dtCus);
                    if (ObjPopup.TotalNumberOfRows() > 0)
                    {
                        if (ObjPopup.ShowDialog() == DialogResult.OK)
                        {
                            checkDupPanOrAadhar = true;
                        }
                    }
                }               
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                failCount = 0;
                loadingForm =  new Loading();
                // Every column is hidden while validation and saving run. CheckValidation makes
                // the columns visible again when it fails; otherwise FillGridView rebuilds the
                // grid after the save.
                foreach (DataGridViewColumn cl in dgMainGrid.Columns)
                {
                    cl.Visible = false;
                }
                // The header boxes are child controls of the grid, not columns, so hiding the
                // columns leaves them on screen. The two SMS boxes exist only in Other mode, hence
                // the mode check.
                HeaderChkSelect.Visible = false;
                if (rdbtnOther.Checked == true)
                {
                    HeaderChkSMSBusi.Visible = false;
                    HeaderChkSMSPer.Visible = false;
                }
                isValid = CheckValidation();
                if (isValid)
                {
                    // The loop stops at the first ticked row, since only whether any row is ticked
                    // matters here.
                    foreach (DataGridViewRow dr in dgMainGrid.Rows)
                    {
                        DataGridViewCheckBoxCell ChkSelect = dr.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                        if (Convert.ToBoolean(ChkSelect.Value)==true)
                        {
                            IsChecked = true;
                            break;
                        }
                    }
                    if (!checkDupPanOrAadhar)
                    {
                        if (!IsChecked)
                        {
                            System.Windows.Forms.MessageBox.Show("No Records Selected.Please Select Atleast One Record.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            failCount++;
                            FillGridView();
                            return;
                        }
                    }
                    // The worker starts before ShowDialog. ShowDialog then blocks this handler,
                    // while still pumping messages, until backgroundWorker1_RunWorkerCompleted
                    // disposes loadingForm. So FillGridView below runs only after UpdateDetails
                    // has finished or failed.
                    backgroundWorker1.RunWorkerAsync();
                    loadingForm.ShowDialog();
                    // The grid is reloaded from the database, so it shows what was saved and all
                    // green edit marks and red error colours are cleared.
                    FillGridView();
                    // failCount is raised by UpdateDetails when no address type is ticked, and by
                    // backgroundWorker1_RunWorkerCompleted when UpdateDetails fails, so the
                    // success message is skipped then.
                    if (failCount == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Data Updated Successfully.", "Customer Data Updation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);                       
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the ticked grid rows for the selected mode over one connection, opened here and
        /// closed in finally, with one stored-procedure call per row (three per row in Other mode).
        /// It runs on backgroundWorker1's thread, so label2 and the combo boxes are reached through
        /// Invoke. The progress text is "Updating Records: n/ total", where total counts all grid
        /// rows; with 3 of 10 rows ticked it ends at "3/ 10". Any exception travels to
        /// RunWorkerCompleted as e.Error, and rows already written stay written.
        /// </summary>
        private void UpdateDetails()
        {
            string sqlQuery = string.Empty;
            string spName = string.Empty;
            string city = string.Empty;
            string pincode = string.Empty;
            DateTime DOBRecord, DOBActual;
            // The DOB values start at DateTime.MinValue. DateTime.TryParse also sets MinValue when
            // a cell does not parse.
            DOBRecord = DateTime.MinValue;
            DOBActual = DateTime.MinValue;
            int RelaID = 0, MembID = 0, GroupID = 0, CounID = 0, SubAreaID = 0, StatID = 0, AreaID = 0, LangID = 0, ReliID = 0, updatedCount = 0,
                ResiAddrID = 0, OffiAddrID = 0, SendSMSOnPers = 0, SendSMSOnBusi = 0, IsDead = 0;
            int count = 0;
            OleDbCommand sqlCommand = null;
            OleDbConnection sqlConnection = null;
            OleDbDataReader reader = null;
            OleDbDataAdapter sqlAdapter = null;
            DataTable dtres = new DataTable();
            DataRow[] drUpdate = null;
            DataTable dtGridRecords=null;
            try
            {
                dtGridRecords = (dgMainGrid.DataSource as DataTable).Clone();
                sqlConnection = dbCon.CreateConnection();
                sqlConnection.Open();
                loadingForm.label2.Invoke(new MethodInvoker(delegate
                {
                    loadingForm.label2.Text = "Updating Data...";
                }));
                
                if (rdbtnArea.Checked == true)
                {
                    string areaName = null;
                    // On the worker thread InvokeRequired is true, so the selected item is read on
                    // the UI thread. The delegate writes the captured local, which is then read
                    // back here.
                    if (cmbArea.InvokeRequired)
                    {
                        cmbArea.Invoke(new MethodInvoker(delegate
                        {
                            areaName = cmbArea.SelectedItem.ToString();
                        }));
                    }
                    string subAreaName = null;
                    if (cmbSubArea.InvokeRequired)
                    {
                        cmbSubArea.Invoke(new MethodInvoker(delegate
                        {
                            subAreaName = cmbSubArea.SelectedItem.ToString();
                        }));
                    }
                    if (areaName != "-select-")
                    {
                        if (subAreaName != "-select-")
                        {
                            // With neither address type ticked, the message is shown and nothing
                            // is written for any row.
                            if (!chkOffice.Checked && !chkResidence.Checked)
                            {
                                System.Windows.Forms.MessageBox.Show("Please select Address Type(Residence/Office).", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                if (chkResidence.InvokeRequired)
                                {
                                    chkResidence.Invoke(new MethodInvoker(delegate
                                    {
                                        chkResidence.Focus();
                                    }));
                                }
                                failCount++;
                                return;
                            }
                            // The area and sub-area names from the two combos are turned into IDs.
                            // The sub-area lookup is limited to the AreaID just found, because a
                            // sub-area belongs to an area.
                            sqlQuery = "SELECT AreaID FROM UCAreaMast WHERE AreaName=?";
                            sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                            sqlCommand.Parameters.AddWithValue("@AreaName", areaName);
                            reader = sqlCommand.ExecuteReader();
                            sqlCommand.Dispose();
                            reader.Read();
                            int.TryParse(reader["AreaID"].ToString(), out AreaID);
                            reader.Close();

                            sqlQuery = "SELECT SubAreaID FROM UCSubAreaMast WHERE SubAreaName=? AND AreaID=" + AreaID.ToString();
                            sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                            sqlCommand.Parameters.AddWithValue("@SubAreaName", subAreaName);
                            reader = sqlCommand.ExecuteReader();
                            sqlCommand.Dispose();
                            reader.Read();
                            int.TryParse(reader["SubAreaID"].ToString(), out SubAreaID);
                            reader.Close();


                            // The state and country names come from the labels filled by
                            // cmbSubArea_SelectedIndexChanged. A name with no match makes
                            // ExecuteScalar return null, which Convert.ToInt32 turns into 0.
                            if (lblState.Text != "")
                            {
                                sqlQuery = "SELECT StatID FROM vwStates WHERE StatName=?";
                                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                                sqlCommand.Parameters.AddWithValue("@StatName", lblState.Text);
                                StatID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                                sqlCommand.Dispose();
                            }
                            else
                            { StatID = 0; }

                            if (lblCountry.Text != "")
                            {
                                sqlQuery = "SELECT CounID FROM vwCountry WHERE Description=?";
                                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                                sqlCommand.Parameters.AddWithValue("@Description", lblCountry.Text);
                                CounID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                                sqlCommand.Dispose();
                            }
                            else
                            { CounID = 0; }

                            // The query is deferred: each row's ChkSelect is read again as the
                            // foreach below advances.
                            var CheckedRows = from DataGridViewRow r in dgMainGrid.Rows
                                              where System.Convert.ToBoolean(r.Cells["ChkSelect"].Value) == true
                                              select r;

                            foreach (DataGridViewRow row in CheckedRows)
                            {
                                DataGridViewCheckBoxCell chk = row.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                                if (Convert.ToBoolean(chk.Value))
                                {
                                    dtres.Rows.Clear();
                                    // Quotes in the group code are doubled so the DataTable.Select
                                    // filter string stays well formed. Reading drUpdate[0]
                                    // requires the code to be present in dtGrpCode, which holds
                                    // every group from UCGrouMast.
                                    drUpdate = dtGrpCode.Select("GrouCode='" + row.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                                    int.TryParse(drUpdate[0]["GrouID"].ToString(), out GroupID);
                                    int.TryParse(row.Cells["MembID"].Value.ToString(), out MembID);
                                    // The member's residence and office address IDs are read from
                                    // UCGrouDeta. An address type that is not ticked is sent as 0.
                                    sqlQuery = "SELECT ResiAddrID,OffiAddrID FROM UCGrouDeta WHERE MembID=" + MembID.ToString() + " AND GrouID=" + GroupID.ToString();
                                    sqlAdapter = new OleDbDataAdapter(sqlQuery, sqlConnection);
                                    sqlAdapter.Fill(dtres);
                                    if (chkResidence.Checked)
                                    {
                                        int.TryParse(dtres.Rows[0]["ResiAddrID"].ToString(), out ResiAddrID);
                                    }
                                    else { ResiAddrID = 0; }
                                    if (chkOffice.Checked)
                                    {
                                        int.TryParse(dtres.Rows[0]["OffiAddrID"].ToString(), out OffiAddrID);
                                    }
                                    else { OffiAddrID = 0; }
                                    sqlCommand = new OleDbCommand();
                                    sqlCommand.Connection = sqlConnection;
                                    sqlCommand.CommandType = CommandType.StoredProcedure;


                                    // With Include Fields ticked, SpUpdateUcAddrMast also receives
                                    // the city, state, country and pincode of the chosen sub-area.
                                    // Otherwise SpUpdateSubAreaId receives only the sub-area ID
                                    // and the address IDs. The "Not Available" placeholder shown
                                    // on the labels is sent as an empty city or pincode.
                                    if (chkInclude.Checked)
                                    {
                                        if (lblCity.Text == "Not Available")
                                        {
                                            city = string.Empty;
                                        }
                                        else
                                        {
                                            city = lblCity.Text;
                                        }
                                        if (lblPincode.Text == "Not Available")
                                        {
                                            pincode = string.Empty;
                                        }
                                        else
                                        {
                                            pincode = lblPincode.Text;
                                        }
                                        sqlCommand.CommandText = "SpUpdateUcAddrMast";
                                        // OleDb binds stored-procedure parameters by position, not
                                        // by name, so the order of these Add calls is the order
                                        // the procedure receives them.
                                        sqlCommand.Parameters.Add("@City", OleDbType.VarChar, 25).Value = city;
                                        sqlCommand.Parameters.Add("@StatID", OleDbType.Integer).Value = StatID;
                                        sqlCommand.Parameters.Add("@CounID", OleDbType.Integer).Value = CounID;
                                        sqlCommand.Parameters.Add("@PinCode", OleDbType.VarChar, 10).Value = pincode;
                                        sqlCommand.Parameters.Add("@SubAreaID", OleDbType.Integer).Value = SubAreaID;
                                        sqlCommand.Parameters.Add("@ResiAddrID", OleDbType.Integer).Value = ResiAddrID;
                                        sqlCommand.Parameters.Add("@OffiAddrID", OleDbType.Integer).Value = OffiAddrID;
                                    }
                                    else
                                    {
                                        sqlCommand.CommandText = "SpUpdateSubAreaId";
                                        sqlCommand.Parameters.Add("@SubAreaID", OleDbType.Integer).Value = SubAreaID;
                                        sqlCommand.Parameters.Add("@ResiAddrID", OleDbType.Integer).Value = ResiAddrID;
                                        sqlCommand.Parameters.Add("@OffiAddrID", OleDbType.Integer).Value = OffiAddrID;
                                    }
                                    sqlCommand.ExecuteNonQuery();
                                    sqlCommand.Dispose();
                                    // updatedCount is not read after the loop.
                                    updatedCount++;
                                }
                                else { break; }
                                count++;
                                loadingForm.label2.Invoke(new MethodInvoker(delegate
                                { loadingForm.label2.Text = "Updating Records: " + count.ToString() + "/ " + dgMainGrid.Rows.Count.ToString(); }));
                            }
                        }
                    }
                }
                else if (this.rdbtnRelation.Checked == true)
                {
                    var CheckedRows = from DataGridViewRow r in dgMainGrid.Rows
                                      where System.Convert.ToBoolean(r.Cells["ChkSelect"].Value) == true
                                      select r;
                    foreach (DataGridViewRow row in CheckedRows)
                    {
                        DataGridViewCheckBoxCell chk = row.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                        if (Convert.ToBoolean(chk.Value))
                        {
                            // "Self" sends RelaID 1, the same code GetGridData's Relation query
                            // shows as "Self". A blank relation sends 11 without a lookup. Any
                            // other name is looked up in vwRelations, and an unknown name gives 0.
                            if (row.Cells["cmbRelation"].Value.ToString() != "Self")
                            {
                                if (row.Cells["cmbRelation"].Value.ToString() == string.Empty)
                                { RelaID = 11; }
                                else
                                {
                                    sqlQuery = "SELECT RelaID FROM vwRelations WHERE Relation=?";
                                    sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                                    sqlCommand.Parameters.AddWithValue("@Relation", row.Cells["cmbRelation"].Value.ToString());
                                    RelaID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                                    sqlCommand.Dispose();
                                }
                            }
                            else
                            { RelaID = 1; }
                            // GroupID is looked up as in the other modes, but only RelaID and
                            // MembID are passed to SpUpdateRelations.
                            drUpdate = dtGrpCode.Select("GrouCode='" + row.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                            int.TryParse(drUpdate[0]["GrouID"].ToString(), out GroupID);

                            int.TryParse(row.Cells["MembID"].Value.ToString(), out MembID);

                            sqlCommand = new OleDbCommand();
                            sqlCommand.Connection = sqlConnection;
                            sqlCommand.CommandText = "SpUpdateRelations";
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.Parameters.Add("@RelaCode", OleDbType.Integer).Value = RelaID;
                            sqlCommand.Parameters.Add("@MembID", OleDbType.Integer).Value = MembID;
                            sqlCommand.ExecuteNonQuery();
                            sqlCommand.Dispose();
                            updatedCount++;
                        }
                        else { break; }
                        count++;
                        loadingForm.label2.Invoke(new MethodInvoker(delegate { loadingForm.label2.Text = "Updating Records: " + count.ToString() + "/ " + dgMainGrid.Rows.Count.ToString(); }));
                    }
                }
                else if (this.rdbtnReligion.Checked == true)
                {
                    var CheckedRows = from DataGridViewRow r in dgMainGrid.Rows
                                      where System.Convert.ToBoolean(r.Cells["ChkSelect"].Value) == true
                                      select r;
                    foreach (DataGridViewRow row in CheckedRows)
                    {
                        DataGridViewCheckBoxCell chk = row.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                        if (Convert.ToBoolean(chk.Value))
                        {
                            // The religion and language names chosen in the grid combos are mapped
                            // to IDs. A name with no match gives 0, since Convert.ToInt32 turns a
                            // null scalar into 0.
                            sqlQuery = "SELECT ReliID FROM vwReligions WHERE Religion=?";
                            sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                            sqlCommand.Parameters.AddWithValue("@Religion", row.Cells["cmbReligion"].Value.ToString());
                            ReliID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                            sqlCommand.Dispose();

                            sqlQuery = "SELECT LangID FROM vwLanguage WHERE LanguageDes=?";
                            sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                            sqlCommand.Parameters.AddWithValue("@LanguageDes", row.Cells["cmbLanguage"].Value.ToString());
                            LangID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                            sqlCommand.Dispose();

                            drUpdate = dtGrpCode.Select("GrouCode='" + row.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                            int.TryParse(drUpdate[0]["GrouID"].ToString(), out GroupID);

                            int.TryParse(row.Cells["MembID"].Value.ToString(), out MembID);

                            sqlCommand = new OleDbCommand();
                            sqlCommand.Connection = sqlConnection;
                            sqlCommand.CommandText = "SpUpdateReligions";
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.Parameters.Add("@ReliCode", OleDbType.Integer).Value = ReliID;
                            sqlCommand.Parameters.Add("@LangCode", OleDbType.Integer).Value = LangID;
                            sqlCommand.Parameters.Add("@MembID", OleDbType.Integer).Value = MembID;
                            sqlCommand.ExecuteNonQuery();
                            sqlCommand.Dispose();

                            updatedCount++;
                        }
                        else { break; }
                        count++;
                        loadingForm.label2.Invoke(new MethodInvoker(delegate { loadingForm.label2.Text = "Updating Records: " + count.ToString() + "/ " + dgMainGrid.Rows.Count.ToString(); }));
                    }
                }
                else if (this.rdbtnOther.Checked == true)
                {
                    var CheckedRows = from DataGridViewRow r in dgMainGrid.Rows
                                      where System.Convert.ToBoolean(r.Cells["ChkSelect"].Value) == true
                                      select r;
                    foreach (DataGridViewRow row in CheckedRows)
                    {
                        DataGridViewCheckBoxCell chk = row.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                        if (Convert.ToBoolean(chk.Value))
                        {
                            drUpdate = dtGrpCode.Select("GrouCode='" + row.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                            int.TryParse(drUpdate[0]["GrouID"].ToString(), out GroupID);

                            int.TryParse(row.Cells["MembID"].Value.ToString(), out MembID);
                            // A DOB cell that is empty or does not parse becomes
                            // DateTime.MinValue, and that value is sent as the date parameter.
                            DateTime.TryParse(row.Cells["DOB Record"].Value.ToString(), out DOBRecord);
                            DateTime.TryParse(row.Cells["DOB Actual"].Value.ToString(), out DOBActual);
                            sqlQuery = "SELECT MembInde FROM UCGrouDeta WHERE MembID=" + MembID.ToString() + " AND GrouID=" + GroupID.ToString();
                            sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                            int MembInde = Convert.ToInt32(sqlCommand.ExecuteScalar());

                           
                            // The check-box cells hold booleans. Each flag is sent to the
                            // procedure as 1 or 0.
                            if ((bool)row.Cells["SendSMSOnPers"].Value)
                            {
                                SendSMSOnPers = 1;
                            }
                            else { SendSMSOnPers = 0; }

                            if ((bool)row.Cells["SendSMSOnBusi"].Value)
                            {
                                SendSMSOnBusi = 1;
                            }
                            else { SendSMSOnBusi = 0; }

                            if ((bool)row.Cells["IsDead"].Value)
                            {
                                IsDead = 1;
                            }
                            else { IsDead = 0; }

                            // Each row is written by three procedures in turn. SpUpdateUcGrouDeta
                            // takes the dates, PAN, mobiles, e-mails and death details.
                            // SpUpdateTel takes the first mobile and e-mail keyed by group code.
                            // SpUpdateULGrouDeta takes the Aadhaar and parent names. A failure in
                            // any of them ends the run, and earlier rows stay written.
                            spName = "SpUpdateUcGrouDeta";
                            sqlCommand = new OleDbCommand();
                            sqlCommand.Connection = sqlConnection;
                            sqlCommand.CommandText = spName;
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.Parameters.Add("@BirtDate", OleDbType.Date).Value = DOBRecord;
                            sqlCommand.Parameters.Add("@BirtDateGree", OleDbType.Date).Value = DOBActual;
                            sqlCommand.Parameters.Add("@PAN", OleDbType.VarChar).Value = row.Cells["PAN"].Value;
                            sqlCommand.Parameters.Add("@BusiMobi", OleDbType.VarChar).Value = row.Cells["Mobile2"].Value;
                            sqlCommand.Parameters.Add("@SendSMSOnBusi", OleDbType.VarChar).Value = SendSMSOnBusi;
                            sqlCommand.Parameters.Add("@PersMobi", OleDbType.VarChar).Value = row.Cells["Mobile1"].Value;
                            sqlCommand.Parameters.Add("@SendSMSOnPers", OleDbType.VarChar).Value = SendSMSOnPers;
                            sqlCommand.Parameters.Add("@PersEmai", OleDbType.VarChar).Value = row.Cells["Email To"].Value;
                            sqlCommand.Parameters.Add("@BusiEmai", OleDbType.VarChar).Value = row.Cells["Email CC"].Value;
                            sqlCommand.Parameters.Add("@IsDead", OleDbType.VarChar).Value = IsDead;
                            sqlCommand.Parameters.Add("@DeatDate", OleDbType.Date).Value = row.Cells["DeatDate"].Value;
                            sqlCommand.Parameters.Add("@MembID", OleDbType.Numeric).Value = MembID;
                            sqlCommand.ExecuteNonQuery();
                            sqlCommand.Dispose();

                            spName = "SpUpdateTel";
                            sqlCommand = new OleDbCommand();
                            sqlCommand.Connection = sqlConnection;
                            sqlCommand.CommandText = spName;
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.Parameters.Add("@PAGER_NO", OleDbType.VarChar).Value = row.Cells["Mobile1"].Value;
                            sqlCommand.Parameters.Add("@EMAIL", OleDbType.VarChar).Value = row.Cells["Email To"].Value;
                            sqlCommand.Parameters.Add("@FAMILYCODE", OleDbType.VarChar).Value = row.Cells["GroupCode"].Value;
                            sqlCommand.ExecuteNonQuery();
                            sqlCommand.Dispose();

                            spName = "SpUpdateULGrouDeta";
                            sqlCommand = new OleDbCommand();
                            sqlCommand.Connection = sqlConnection;
                            sqlCommand.CommandText = spName;
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.Parameters.Add("@AdhaarCardNo", OleDbType.VarChar, 255).Value = row.Cells["AdhaarCardNo"].Value;
                            sqlCommand.Parameters.Add("@FName", OleDbType.VarChar,50).Value = row.Cells["FName"].Value;
                            sqlCommand.Parameters.Add("@MName", OleDbType.VarChar, 50).Value = row.Cells["MName"].Value;
                            sqlCommand.Parameters.Add("@MembID", OleDbType.Numeric).Value = MembID;
                            sqlCommand.ExecuteNonQuery();
                            sqlCommand.Dispose();

                            updatedCount++;
                        }
                        else { break; }
                        count++;
                        loadingForm.label2.Invoke(new MethodInvoker(delegate { loadingForm.label2.Text = "Updating Records: " + count.ToString() + "/ " + dgMainGrid.Rows.Count.ToString(); }));
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed on both success and failure. Commands are disposed
                // and readers closed along the way.
                if (sqlConnection != null)
                    sqlConnection.Close();
                sqlConnection = null;
            }

        }

        /// <summary>
        /// Checks the ticked rows for the current mode before saving and shows at most one message.
        /// Area mode only checks that both combos hold a real choice. The other modes mark each
        /// failing row in red and keep going, so status ends up holding the message of the last
        /// failure found. On failure the columns hidden by btnUpdate_Click are restored; on success
        /// they stay hidden for the save.
        /// </summary>
        private bool CheckValidation()
        {
            bool isValid = true;
            int MembID = 0, GrouID = 0;
            string sqlQuery = string.Empty,status = string.Empty,perDOB = string.Empty;
            DateTime DateofBirth, DOBRecord, DOBActual;
            DataRow[] dr = null;
            OleDbCommand sqlCommand = null;
            OleDbConnection sqlConnection = null;

            try
            {
                CommonMethods cmn = new CommonMethods();                
                sqlConnection = dbCon.CreateConnection();
                sqlConnection.Open();
                if (rdbtnArea.Checked == true)
                {
                    // The placeholder text differs by combo. cmbArea is filled with "-Select-" by
                    // FillUpdateCombo, and cmbSubArea with "-select-" by
                    // cmbArea_SelectedIndexChanged, so each comparison uses its own combo's
                    // casing.
                    if (cmbArea.SelectedItem.ToString() == "-Select-")
                    {
                        isValid = false;
                        System.Windows.Forms.MessageBox.Show("Please select Area.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        cmbArea.Focus();
                    }
                    else
                    {
                        if (cmbSubArea.SelectedItem.ToString() == "-select-")
                        {
                            isValid = false;
                            System.Windows.Forms.MessageBox.Show("Please select Sub-Area.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            cmbSubArea.Focus();
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in dgMainGrid.Rows)
                    {
                        DataGridViewCheckBoxCell chk = row.Cells["ChkSelect"] as DataGridViewCheckBoxCell;
                        if (Convert.ToBoolean(chk.Value))
                        {
                            if (rdbtnRelation.Checked == true)
                            {
                                // A relation left at "-select-" turns the row red and puts the
                                // row's original Relation value back into the combo.
                                if (row.Cells["cmbRelation"].Value.ToString() == "-select-")
                                {
                                    isValid = false;

                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                    status = "Please Select Relation.";
                                    row.Cells["cmbRelation"].Value = row.Cells["Relation"].Value;
                                }
                                else
                                {
                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            else if (rdbtnReligion.Checked == true)
                            {
                                if (row.Cells["cmbReligion"].Value.ToString() == "-select-")
                                {
                                    isValid = false;
                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                    status = "Please Select Religion.";
                                    row.Cells["cmbReligion"].Value = row.Cells["Religion"].Value;
                                }
                                else
                                {
                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                }

                                // Religion and language are checked one after the other. A row
                                // with a bad religion but a valid language is still marked
                                // invalid, yet its colour ends black, because the language check
                                // runs last and sets the colour.
                                if (row.Cells["cmbLanguage"].Value.ToString() == "-select-")
                                {
                                    isValid = false;
                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                    status = "Please Select Language.";
                                    row.Cells["cmbLanguage"].Value = row.Cells["Language"].Value;
                                }
                                else
                                {
                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            else if (rdbtnOther.Checked == true)
                            {
                                dr = dtGrpCode.Select("GrouCode='" + row.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                                int.TryParse(row.Cells["MembID"].Value.ToString(), out MembID);
                                int.TryParse(dr[0]["GrouID"].ToString(), out GrouID);
                                // The stored birth date is read from the database for each row, so
                                // the edited grid value can be compared with what is saved.
                                sqlQuery = "SELECT Birtdate FROM UCGrouDeta WHERE MembID=" + MembID.ToString() + " AND GrouID=" + GrouID.ToString();
                                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                                perDOB = Convert.ToString(sqlCommand.ExecuteScalar());
                                sqlCommand.Dispose();
                                DateTime.TryParse(perDOB, out DateofBirth);
                                // A zero date read from the database is treated as "no birth
                                // date". The 6-month check is then skipped.
                                if (DateofBirth == new DateTime(1899, 12, 30))
                                {
                                    DateofBirth = DateTime.MinValue;
                                }
                                DateTime.TryParse(row.Cells["DOB Record"].Value.ToString(), out DOBRecord);
                                if (DateofBirth != DateTime.MinValue)
                                {
                                    // MonthDifference comes from CommonMethods. A result above 6
                                    // between the edited DOB Record and the stored BirtDate fails
                                    // the row and shows the cell in bold.
                                    if (cmn.MonthDifference(DOBRecord, DateofBirth) > 6)
                                    {
                                        isValid = false;
                                        status = "Changed Birthdate difference should not be more/less than 6 months.";
                                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                        row.Cells["DOB Record"].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                                    }
                                    else
                                    {
                                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                        row.Cells["DOB Record"].Style.Font = new Font(DefaultFont, FontStyle.Regular);
                                    }
                                }

                                sqlQuery = "SELECT BirtDateGree FROM UCGrouDeta WHERE MembID=" + MembID.ToString() + " AND GrouID=" + GrouID.ToString();
                                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                                perDOB = Convert.ToString(sqlCommand.ExecuteScalar());
                                sqlCommand.Dispose();
                                DateTime.TryParse(perDOB, out DateofBirth);
                                if (DateofBirth == new DateTime(1899, 12, 30))
                                {
                                    DateofBirth = DateTime.MinValue;
                                }
                                DateTime.TryParse(row.Cells["DOB Actual"].Value.ToString(), out DOBActual);
                                if (DateofBirth != DateTime.MinValue)
                                {
                                    if (cmn.MonthDifference(DOBActual, DateofBirth) > 6)
                                    {
                                        isValid = false;
                                        status = "Changed Birthdate difference should not be more/less than 6 months.";
                                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                        row.Cells["DOB Actual"].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                                        // The continue skips the future-date checks for a row
                                        // whose DOB Actual is already out of range.
                                        continue;
                                    }
                                    else
                                    {
                                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                        row.Cells["DOB Actual"].Style.Font = new Font(DefaultFont, FontStyle.Regular);
                                    }                                    
                                }

                                // A DOB later than the current time fails. DOB Actual is checked
                                // only when DOB Record passes, so a row gets at most one
                                // future-date failure.
                                if (DOBRecord > DateTime.Now)
                                {
                                    isValid = false;
                                    status = "DOB Record should not be greater than current date.";
                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                    row.Cells["DOB Record"].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                                }
                                else 
                                {
                                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                    row.Cells["DOB Record"].Style.Font = new Font(DefaultFont, FontStyle.Regular);
                                    if (DOBActual>DateTime.Now)
                                    {
                                        isValid = false;
                                        status = "DOB Actual should not be greater than current date.";
                                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                        row.Cells["DOB Actual"].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                                    }
                                    else
                                    {
                                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                        row.Cells["DOB Actual"].Style.Font = new Font(DefaultFont, FontStyle.Regular);
                                    }
                                }
                            }
                        }
                    }

                    if (!isValid)
                    {
                        System.Windows.Forms.MessageBox.Show(status, "Customer Data Updation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }

                // Making every column visible also brings back MembID and the raw value columns.
                // SetVisibleGridProperty hides those again.
                if (!isValid)
                {
                    foreach (DataGridViewColumn cl in dgMainGrid.Columns)
                    {
                        cl.Visible = true;
                    }
                    SetVisibleGridProperty();
                }
                return isValid;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlConnection != null)
                    sqlConnection.Close();
                sqlConnection = null;
            }
        }

        /// <summary>
        /// Hides again the columns that SetGridViewColumnStyle keeps out of view: MembID in every
        /// mode, and the raw Relation, or Religion and Language, columns that sit behind their
        /// combo columns.
        /// </summary>
        private void SetVisibleGridProperty()
        {
            try
            {
                dgMainGrid.Columns["MembID"].Visible = false;
                if (rdbtnRelation.Checked == true)
                {                    
                    dgMainGrid.Columns["Relation"].ReadOnly = true;
                    dgMainGrid.Columns["Relation"].Visible = false;
                }
                else if (rdbtnReligion.Checked == true)
                {
                    dgMainGrid.Columns["Religion"].ReadOnly = true;
                    dgMainGrid.Columns["Religion"].Visible = false;
                    dgMainGrid.Columns["Language"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds one row to dtRecods, copying the columns the current mode shows from the grid row.
        /// dtRecods must already have those columns. In Area mode no branch matches, so an empty
        /// row is added.
        /// </summary>
        private DataTable SetDataRow(DataTable dtRecods, DataGridViewRow dr)
        {
            DataRow DR = null;
            try
            {
                DR = dtRecods.NewRow();
                if (rdbtnRelation.Checked == true)
                {
                    DR["GroupCode"] = dr.Cells["GroupCode"].Value;
                    DR["Member Name"] = dr.Cells["Member Name"].Value;
                    DR["Relation"] = dr.Cells["Relation"].Value;
                }
                else if (rdbtnReligion.Checked == true)
                {
                    DR["GroupCode"] = dr.Cells["GroupCode"].Value;
                    DR["Member Name"] = dr.Cells["Member Name"].Value;
                    DR["Religion"] = dr.Cells["Religion"].Value;
                }
                else if (rdbtnOther.Checked == true)
                {
                    DR["GroupCode"] = dr.Cells["GroupCode"].Value;
                    DR["Member Name"] = dr.Cells["Member Name"].Value;
                    DR["Mobile1"] = dr.Cells["Mobile1"].Value;
                    DR["Mobile2"] = dr.Cells["Mobile2"].Value;
                    DR["Email To"] = dr.Cells["Email To"].Value;
                    DR["Email CC"] = dr.Cells["Email CC"].Value;
                    DR["DOB Record"] = dr.Cells["DOB Record"].Value;
                    DR["DOB Actual"] = dr.Cells["DOB Actual"].Value;
                    DR["PAN"] = dr.Cells["PAN"].Value;
                }
                dtRecods.Rows.Add(DR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dtRecods;
        }
                
        /// <summary>
        /// Prepares the freshly bound grid for the current mode. It sets widths, read-only and
        /// hidden columns, input limits and combo columns, adds a leading ChkSelect column with its
        /// header box, sets row colours and adds a trailing filler column. FillGridView calls it
        /// after every load and removes the added unbound columns before the next load.
        /// </summary>
        private void SetGridViewColumnStyle()
        {
            try
            {
                // CellValueChanged is detached while the grid is styled and the combos are filled,
                // so setting initial values does not paint cells green or tick rows. The finally
                // block attaches it again, and removing it first keeps at most one subscription.
                dgMainGrid.CellValueChanged -= new DataGridViewCellEventHandler(dgMainGrid_CellValueChanged);
                dgMainGrid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;

                dgMainGrid.Columns["GroupCode"].ReadOnly = true;
                dgMainGrid.Columns["Member Name"].ReadOnly = true;
                dgMainGrid.Columns["MembID"].Visible = false;
                dgMainGrid.Columns["GroupCode"].Width = 75;
                dgMainGrid.Columns["Member Name"].Width = 250;
                if (rdbtnArea.Checked == true)
                {
                    dgMainGrid.Columns["Residence AreaName"].Width = 150;
                    dgMainGrid.Columns["Residence SubAreaName"].Width = 150;
                    dgMainGrid.Columns["Residence City"].Width = 120;
                    dgMainGrid.Columns["Residence Pincode"].Width = 90;
                    dgMainGrid.Columns["Residence State"].Width = 120;

                    dgMainGrid.Columns["Office AreaName"].Width = 150;
                    dgMainGrid.Columns["Office SubAreaName"].Width = 150;
                    dgMainGrid.Columns["Office City"].Width = 120;
                    dgMainGrid.Columns["Office Pincode"].Width = 90;
                    dgMainGrid.Columns["Office State"].Width = 120;

                    // In Area mode every address column is read-only. Addresses change only
                    // through the Update Area panel, not by typing in the grid.
                    dgMainGrid.Columns["Residence AreaName"].ReadOnly = true;
                    dgMainGrid.Columns["Residence SubAreaName"].ReadOnly = true;
                    dgMainGrid.Columns["Residence Country"].ReadOnly = true;
                    dgMainGrid.Columns["Residence State"].ReadOnly = true;
                    dgMainGrid.Columns["Residence Pincode"].ReadOnly = true;
                    dgMainGrid.Columns["Residence City"].ReadOnly = true;
                    dgMainGrid.Columns["Office AreaName"].ReadOnly = true;
                    dgMainGrid.Columns["Office SubAreaName"].ReadOnly = true;
                    dgMainGrid.Columns["Office Country"].ReadOnly = true;
                    dgMainGrid.Columns["Office State"].ReadOnly = true;
                    dgMainGrid.Columns["Office Pincode"].ReadOnly = true;
                    dgMainGrid.Columns["Office City"].ReadOnly = true;

                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["Residence Pincode"]).MaxInputLength = 6;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["Office Pincode"]).MaxInputLength = 6;

                }
                else if (rdbtnRelation.Checked == true)
                {
                    // The raw Relation column is kept hidden and read-only. FillGridComboBox adds
                    // an editable cmbRelation combo that starts at the same value.
                    dgMainGrid.Columns["Relation"].Width = 120;
                    dgMainGrid.Columns["Relation"].ReadOnly = true;
                    dgMainGrid.Columns["Relation"].Visible = false;
                    FillGridComboBox();
                }
                else if (rdbtnReligion.Checked == true)
                {
                    // Religion and Language work the same way: they are hidden, and cmbReligion
                    // and cmbLanguage are added as the editable copies.
                    dgMainGrid.Columns["Religion"].Width = 120;
                    dgMainGrid.Columns["Religion"].ReadOnly = true;
                    dgMainGrid.Columns["Religion"].Visible = false;
                    dgMainGrid.Columns["Language"].Visible = false;
                    FillGridComboBox();
                }
                else if (rdbtnOther.Checked == true)
                {
                    // In Other mode the columns get readable headers and fixed widths. The lines
                    // after these set maximum input lengths: PAN 10, mobiles 25, e-mails 75,
                    // parent names 50 and Aadhaar 12.
                    dgMainGrid.Columns["IsDead"].HeaderText = "Is Dead";
                    dgMainGrid.Columns["DeatDate"].HeaderText = "Demise Date";
                    dgMainGrid.Columns["MName"].HeaderText = "Mother Name";
                    dgMainGrid.Columns["FName"].HeaderText = "Father Name";
                    dgMainGrid.Columns["AdhaarCardNo"].HeaderText = "Adhaar Card No";
                    dgMainGrid.Columns["Mobile1"].Width = 120;
                    dgMainGrid.Columns["Mobile2"].Width = 120;
                    dgMainGrid.Columns["Email To"].Width = 200;
                    dgMainGrid.Columns["Email CC"].Width = 200;
                    dgMainGrid.Columns["DOB Record"].Width = 100;
                    dgMainGrid.Columns["DOB Actual"].Width = 100;
                    dgMainGrid.Columns["PAN"].Width = 100;
                    dgMainGrid.Columns["IsDead"].Width = 40;
                    dgMainGrid.Columns["DeatDate"].Width = 100;
                    dgMainGrid.Columns["MName"].Width = 100;
                    dgMainGrid.Columns["FName"].Width = 100;
                    dgMainGrid.Columns["AdhaarCardNo"].Width = 110;
                    
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["PAN"]).MaxInputLength = 10;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["Mobile1"]).MaxInputLength = 25;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["Mobile2"]).MaxInputLength = 25;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["Email To"]).MaxInputLength = 75;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["Email CC"]).MaxInputLength = 75;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["MName"]).MaxInputLength = 50;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["FName"]).MaxInputLength = 50;
                    ((DataGridViewTextBoxColumn)dgMainGrid.Columns["AdhaarCardNo"]).MaxInputLength = 12;

                    // The dates show as dd/MM/yyyy, the same shape that CellValidating's date
                    // pattern and the DataError message ask for.
                    dgMainGrid.Columns["DOB Record"].DefaultCellStyle.Format = "dd/MM/yyyy";
                    dgMainGrid.Columns["DOB Actual"].DefaultCellStyle.Format = "dd/MM/yyyy";
                    dgMainGrid.Columns["DeatDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                    dgMainGrid.Columns["SendSMSOnBusi"].HeaderText = "Use For SMS \n";
                    dgMainGrid.Columns["SendSMSOnPers"].HeaderText = "Use For SMS \n";
                    // Header boxes for the two SMS flag columns. FillGridView makes them visible
                    // only after this styling is done.
                    AddHeaderCheckBox("SendSMSOnPers");
                    AddHeaderCheckBox("SendSMSOnBusi");

                }

                // No column can be sorted, so rows stay in the query's GroupCode and member-index
                // order. The loop runs before ChkSelect exists, which is given Automatic sorting
                // separately below.
                foreach (DataGridViewColumn col in dgMainGrid.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }



                // ChkSelect is inserted at position 0 after the bound columns, so it is the column
                // the CellPainting handler treats as index 0. Frozen keeps it in view when the
                // grid scrolls sideways.
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.Width = 20;
                chk.Name = "ChkSelect";
                chk.HeaderText = "";
                dgMainGrid.Columns.Insert(0, chk);
                AddHeaderCheckBox(chk.Name);
                dgMainGrid.Columns[@"ChkSelect"].Frozen = true;
                dgMainGrid.Columns[@"ChkSelect"].SortMode = DataGridViewColumnSortMode.Automatic;

                foreach (DataGridViewRow row in dgMainGrid.Rows)
                {
                    DataGridViewCheckBoxCell ChkSelect = (DataGridViewCheckBoxCell)row.Cells[@"ChkSelect"];
                    // A row is a group head when its Member Name and GroupCode match a row of
                    // dtGrpHead. Quotes are doubled so the Select filter string stays well formed.
                    DataRow[] RowGr = dtGrpHead.Select("ShorName='" + row.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouCode='" + row.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                    if (RowGr.Length > 0)
                    {
                        // In Relation mode group heads get grey text, and HeaderCheckBoxClick also
                        // keeps them unticked and locked. In the other modes they get #DBF9FF, the
                        // same colour as the lblBlue legend box beside "Group Head".
                        if (rdbtnRelation.Checked == true)
                        {
                            row.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;                            
                        }
                        else
                        {

                            System.Drawing.Color color = System.Drawing.ColorTranslator.FromHtml("#DBF9FF");
                            row.DefaultCellStyle.BackColor = color;
                        }
                    }
                    // GroupCode and Member Name are read-only in every mode and shown in grey for
                    // every row.
                    row.Cells["Member Name"].Style.ForeColor = System.Drawing.Color.Gray;
                    row.Cells["GroupCode"].Style.ForeColor = System.Drawing.Color.Gray;
                }
                dgMainGrid.AllowUserToResizeColumns = false;
                dgMainGrid.AllowUserToResizeRows = false;
                dgMainGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgMainGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                // With auto-sizing turned off, the Blank column takes up whatever width is left
                // after the fixed-width columns.
                dgMainGrid.Columns.Add("Blank", "");
                dgMainGrid.Columns["Blank"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgMainGrid.Columns["Blank"].ReadOnly = true;


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dgMainGrid.CellValueChanged += new DataGridViewCellEventHandler(dgMainGrid_CellValueChanged);
            }
        }

        /// <summary>
        /// Creates a 15×15 CheckBox as a child of the grid for the named column and wires its click
        /// and Space-key handlers. Each call makes a new control and points the matching field at
        /// it. Its position comes from the CellPainting handler.
        /// </summary>
        private void AddHeaderCheckBox(string columnName)
        {
            if (columnName == "ChkSelect")
            {
                HeaderChkSelect = new CheckBox();
                HeaderChkSelect.Size = new Size(15, 15);
                dgMainGrid.Controls.Add(HeaderChkSelect);
                HeaderChkSelect.KeyUp += new KeyEventHandler(HeaderChkSelectAll_KeyUp);
                HeaderChkSelect.MouseClick += new MouseEventHandler(HeaderChkSelectAll_MouseClick);
            }
            else if (columnName == "SendSMSOnBusi")
            {
                HeaderChkSMSBusi = new CheckBox();
                HeaderChkSMSBusi.Size = new Size(15, 15);
                HeaderChkSMSBusi.Checked = false;
                dgMainGrid.Controls.Add(HeaderChkSMSBusi);
                HeaderChkSMSBusi.KeyUp += new KeyEventHandler(HeaderChkSendSMSOnBusi_KeyUp);
                HeaderChkSMSBusi.MouseClick += new MouseEventHandler(HeaderChkSendSMSOnBusi_MouseClick);
            }
            else if (columnName == "SendSMSOnPers")
            {
                HeaderChkSMSPer = new CheckBox();
                HeaderChkSMSPer.Size = new Size(15, 15);
                HeaderChkSMSPer.Checked = false;
                dgMainGrid.Controls.Add(HeaderChkSMSPer);
                HeaderChkSMSPer.KeyUp += new KeyEventHandler(HeaderChkSendSMSOnPers_KeyUp);
                HeaderChkSMSPer.MouseClick += new MouseEventHandler(HeaderChkSendSMSOnPers_MouseClick);
            }
        }

        private void HeaderChkSelectAll_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderCheckBoxClick((CheckBox)sender);
        }

        /// <summary>
        /// Space is the key that toggles a focused CheckBox, so only that key re-runs the bulk
        /// update. Mouse clicks and Space end in the same method.
        /// </summary>
        private void HeaderChkSelectAll_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }

        private void HeaderChkSendSMSOnPers_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderChkSMSOnPersClick((CheckBox)sender);
        }

        private void HeaderChkSendSMSOnPers_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderChkSMSOnPersClick((CheckBox)sender);
        }

        private void HeaderChkSendSMSOnBusi_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderChkSMSOnBusiClick((CheckBox)sender);
        }

        private void HeaderChkSendSMSOnBusi_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderChkSMSOnBusiClick((CheckBox)sender);
        }

        /// <summary>
        /// Ticking sets SendSMSOnPers only on rows that have a Mobile1. Unticking asks first and,
        /// on Yes, clears the flag on every row. Each changed cell raises CellValueChanged, which
        /// paints it green and ticks that row. Answering No reloads the grid with FillGridView,
        /// which drops unsaved edits.
        /// </summary>
        private void HeaderChkSMSOnPersClick(CheckBox HCheckBox)
        {
            try
            {
                // A cell still in edit mode is committed first, so its typed value is kept before
                // the loop writes other cells.
                dgMainGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                IsHeaderChkSMSPerClicked = true;
                DialogResult dr;
                if (HCheckBox.Checked)
                {
                    foreach (DataGridViewRow dr1 in dgMainGrid.Rows)
                    {
                        if (dr1.Cells["Mobile1"].Value.ToString() != string.Empty)
                        {
                            dr1.Cells["SendSMSOnPers"].Value = HCheckBox.Checked;
                        }
                    }
                }
                else
                {
                    dr = MessageBox.Show("Do you want to uncheck the selected record?", "Customer Batch Updation", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.Yes)
                    {
                        foreach (DataGridViewRow dr1 in dgMainGrid.Rows)
                        {
                            dr1.Cells["SendSMSOnPers"].Value = HCheckBox.Checked;
                        }
                    }
                    else
                    {
                        dgMainGrid.EndEdit();
                        FillGridView();
                    }
                }                

                dgMainGrid.RefreshEdit();
                // After the bulk change the checked count is set to all rows or to zero, matching
                // the header's new state.
                TotalCheckedChkSMSPer = HCheckBox.Checked ? TotalChkSMSPer : 0;
                IsHeaderChkSMSPerClicked = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like the personal-SMS handler, but uses Mobile2 and SendSMSOnBusi. Answering No
        /// reloads the grid without ending the edit first.
        /// </summary>
        private void HeaderChkSMSOnBusiClick(CheckBox HCheckBox)
        {
            try
            {
                dgMainGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                IsHeaderChkSMSBusiClicked = true;
                DialogResult dr;
                if (HCheckBox.Checked)
                {
                    foreach (DataGridViewRow dr1 in dgMainGrid.Rows)
                    {
                        if (dr1.Cells["Mobile2"].Value.ToString() != string.Empty)
                        {
                            dr1.Cells["SendSMSOnBusi"].Value = HCheckBox.Checked;
                        }
                    }
                }
                else
                {
                    dr = MessageBox.Show("Do you want to uncheck the selected record?", "Customer Batch Updation", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.Yes)
                    {
                        foreach (DataGridViewRow dr1 in dgMainGrid.Rows)
                        {
                            dr1.Cells["SendSMSOnBusi"].Value = HCheckBox.Checked;
                        }
                    }
                    else
                    {
                        FillGridView();
                    }
                }   
                dgMainGrid.RefreshEdit();
                TotalCheckedChkSMSBusi = HCheckBox.Checked ? TotalChkSMSBusi : 0;
                IsHeaderChkSMSBusiClicked = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets every row's ChkSelect to the header's state, except group heads in Relation mode,
        /// which are forced unticked and read-only. IsHeaderChkSelectClicked stays raised during
        /// the loop, so CellValueChanged does not also run RowCheckBoxClick per row. Example: 10
        /// rows with 2 heads in Relation mode and the header ticked give "Selected Rows: 8/10".
        /// </summary>
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            int count = 0;
            try
            {
                dgMainGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                IsHeaderChkSelectClicked = true;
                foreach (DataGridViewRow dr in dgMainGrid.Rows)
                {
                    DataRow[] RowGr = dtGrpHead.Select("ShorName='" + dr.Cells["Member Name"].Value.ToString().Replace("'", "''") + "' AND GrouCode='" + dr.Cells["GroupCode"].Value.ToString().Replace("'", "''") + "'");
                    if (RowGr.Length > 0)
                    {
                        if (rdbtnRelation.Checked == true)
                        {
                            ((DataGridViewCheckBoxCell)dr.Cells["ChkSelect"]).ReadOnly = true;
                            ((DataGridViewCheckBoxCell)dr.Cells["ChkSelect"]).Value = false;
                        }
                        else
                        {
                            ((DataGridViewCheckBoxCell)dr.Cells["ChkSelect"]).Value = HCheckBox.Checked;
                        }
                    }
                    else
                    {
                        ((DataGridViewCheckBoxCell)dr.Cells["ChkSelect"]).Value = HCheckBox.Checked;
                    }                    
                }
                dgMainGrid.RefreshEdit();
                // The counter becomes all rows or zero, even when some heads were locked unticked.
                TotalCheckedChkSelect = HCheckBox.Checked ? TotalChkSelect : 0;
                IsHeaderChkSelectClicked = false;
                count = dgMainGrid.Rows.Cast<DataGridViewRow>().Count(r => Convert.ToBoolean(r.Cells["ChkSelect"].Value));
                lblRowCount.Text = string.Format("Selected Rows: {0}/{1}", count, dgMainGrid.Rows.Count);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds two "Use For SMS" check-box columns and places them just after Mobile1 and Mobile2.
        /// The second one uses +2 because the first new column has already moved every display
        /// position after Mobile1 along by one.
        /// </summary>
        private void AddCheckBoxColumn()
        {
            DataTable dt = new DataTable();
            try
            {             
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.Width = 70;
                chk.Name = "ChkSendSMSOnMobi1";
                chk.HeaderText = "Use For SMS\n";
                chk.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgMainGrid.Columns.Add(chk);
                dgMainGrid.Columns[@"ChkSendSMSOnMobi1"].DisplayIndex = (dgMainGrid.Columns["Mobile1"].Index) + 1;
                chk = new DataGridViewCheckBoxColumn();
                chk.Width = 70;
                chk.Name = "ChkSendSMSOnMobi2";
                chk.HeaderText = "Use For SMS\n";
                chk.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgMainGrid.Columns.Add(chk);
                dgMainGrid.Columns[@"ChkSendSMSOnMobi2"].DisplayIndex = (dgMainGrid.Columns["Mobile2"].Index) + 2;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        private DataTable GetUseSMSDetails()
        {
            DataTable dt = new DataTable();
            OleDbConnection clientConnection = null;            
            OleDbDataAdapter dataAdapter = null;
            string sqlQuery = string.Empty;
            try
            {
                sqlQuery = "SELECT MembID, SendSMSOnPers,SendSMSOnBusi FROM UCGrouDeta";
                dataAdapter = new OleDbDataAdapter(sqlQuery, clientConnection);
                dataAdapter.Fill(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Builds the editable combo columns for the current mode and starts each row's combo at
        /// the row's stored value. It opens its own connection and closes it in finally.
        /// </summary>
        private void FillGridComboBox()
        {
            OleDbCommand sqlCommand = null;
            OleDbConnection sqlConnection=null;
            string sqlQuery = string.Empty;
            OleDbDataReader reader=null;
            try
            {
                 sqlConnection = dbCon.CreateConnection();
                sqlConnection.Open();
            if (rdbtnRelation.Checked == true)
            {
                sqlQuery = "SELECT Relation FROM vwRelations";
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();
                DataGridViewComboBoxColumn cmbRelaCol = new DataGridViewComboBoxColumn();
                cmbRelaCol.HeaderText = "Relation";
                cmbRelaCol.Name = "cmbRelation";
                // The items start with "-select-", the value CheckValidation rejects. "Self" is
                // added by hand ahead of the names read from vwRelations.
                cmbRelaCol.Items.Add("-select-");
                cmbRelaCol.Items.Add("Self");
                while (reader.Read())
                {
                        cmbRelaCol.Items.Add(reader["Relation"].ToString());
                }
                dgMainGrid.Columns.Add(cmbRelaCol);
                dgMainGrid.Columns["cmbRelation"].Width = 150;
                dgMainGrid.Columns["cmbRelation"].DisplayIndex = 2;

                foreach (DataGridViewRow dr in dgMainGrid.Rows)
                {
                    // A row whose relation is "Self" has its combo locked. Every other row has
                    // "Self" removed from its own cell's item list, so no member can be changed to
                    // Self here.
                    if (dr.Cells["Relation"].Value.ToString() == "Self")
                    {
                        dr.Cells["cmbRelation"].ReadOnly = true;
                    }
                    else
                    {
                        DataGridViewComboBoxCell dgvItem = dr.Cells["cmbRelation"] as DataGridViewComboBoxCell;
                        dgvItem.Items.Remove("Self");
                        (dr.Cells["cmbRelation"] as DataGridViewComboBoxCell).Value = dgvItem;
                    }
                    // The combo starts at the stored relation. A DataGridViewComboBoxCell value
                    // must be one of its items, or the grid raises DataError.
                    dr.Cells["cmbRelation"].Value = dr.Cells["Relation"].Value;
                }
            }
            else if (rdbtnReligion.Checked == true)
            {
                sqlQuery = "SELECT Religion FROM vwReligions";
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();
                DataGridViewComboBoxColumn cmbRelaCol = new DataGridViewComboBoxColumn();
                cmbRelaCol.HeaderText = "Religion";
                cmbRelaCol.Name = "cmbReligion";
                cmbRelaCol.Items.Add("-select-");
                while (reader.Read())
                {
                    cmbRelaCol.Items.Add(reader["Religion"].ToString());                   
                }
                dgMainGrid.Columns.Add(cmbRelaCol);
                dgMainGrid.Columns["cmbReligion"].Width = 150;
                dgMainGrid.Columns["cmbReligion"].DisplayIndex = 2;

                sqlQuery = "SELECT LanguageDes FROM vwLanguage";
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();
                DataGridViewComboBoxColumn cmbLangCol = new DataGridViewComboBoxColumn();
                cmbLangCol.HeaderText = "Language";
                cmbLangCol.Name = "cmbLanguage";
                cmbLangCol.Items.Add("-select-");
                while (reader.Read())
                {
                    cmbLangCol.Items.Add(reader["LanguageDes"].ToString());
                }
                dgMainGrid.Columns.Add(cmbLangCol);
                dgMainGrid.Columns["cmbLanguage"].Width = 150;
                dgMainGrid.Columns["cmbLanguage"].DisplayIndex = 3;

                dgMainGrid.CellValueChanged -= new DataGridViewCellEventHandler(dgMainGrid_CellValueChanged);
                foreach (DataGridViewRow dr in dgMainGrid.Rows)
                {
                    DataGridViewComboBoxCell dgvItem = dr.Cells["cmbReligion"] as DataGridViewComboBoxCell;
                (dr.Cells["cmbReligion"] as DataGridViewComboBoxCell).Value = dgvItem;

                    dr.Cells["cmbReligion"].Value = dr.Cells["Religion"].Value;
                    DataGridViewComboBoxCell dgvItem1 = dr.Cells["cmbLanguage"] as DataGridViewComboBoxCell;
                (dr.Cells["cmbLanguage"] as DataGridViewComboBoxCell).Value = dgvItem1;

                    // A member with no stored language starts at "-select-", so CheckValidation
                    // asks for a language if the row is ticked.
                    if (dr.Cells["Language"].Value.ToString() == string.Empty)
                    {
                        dr.Cells["cmbLanguage"].Value = "-select-";
                    }
                    else
                    {
                        dr.Cells["cmbLanguage"].Value = dr.Cells["Language"].Value;
                    }
                }
            }
            else if (rdbtnArea.Checked == true)
            {
                sqlQuery = "SELECT StatName FROM vwStates";
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();
                DataGridViewComboBoxColumn cmbStateCol = new DataGridViewComboBoxColumn();
                cmbStateCol.HeaderText = "State";
                cmbStateCol.Name = "cmbState";
                cmbStateCol.Items.Add("-select-");
                while (reader.Read())
                {
                    cmbStateCol.Items.Add(reader["StatName"].ToString());
                }
                dgMainGrid.Columns.Add(cmbStateCol);

                sqlQuery = "SELECT Description FROM vwCountry";
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();
                DataGridViewComboBoxColumn cmbCountryCol = new DataGridViewComboBoxColumn();
                cmbCountryCol.HeaderText = "Country";
                cmbCountryCol.Name = "cmbCountry";
                cmbCountryCol.Items.Add("-select-");
                while (reader.Read())
                {
                    cmbCountryCol.Items.Add(reader["Description"].ToString());
                }
                dgMainGrid.Columns.Add(cmbCountryCol);
                dgMainGrid.Columns["cmbCountry"].Width = 150;
                dgMainGrid.Columns["cmbCountry"].DisplayIndex = 4;
                dgMainGrid.Columns["cmbState"].Width = 150;
                dgMainGrid.Columns["cmbState"].DisplayIndex = 5;
                foreach (DataGridViewRow dr in dgMainGrid.Rows)
                {
                    if (dr.Cells["State"].Value.ToString() == string.Empty)
                    {
                        dr.Cells["cmbState"].Value = "-select-";
                    }
                    else
                    {
                        dr.Cells["cmbState"].Value = dr.Cells["State"].Value;
                    }

                    if (dr.Cells["Country"].Value.ToString() == string.Empty)
                    {
                        dr.Cells["cmbCountry"].Value = "-select-";
                    }
                    else
                    {
                        dr.Cells["cmbCountry"].Value = dr.Cells["Country"].Value;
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
            if (sqlConnection != null)
                sqlConnection.Close();
            sqlConnection = null;
            }
        }

        /// <summary>
        /// Loads every group once at form load. The list feeds the group filter control and
        /// dtGrpCode, and the group heads go into dtGrpHead. It uses one connection, closed in
        /// finally.
        /// </summary>
        private void SetGroupCodeFilter()
        {
            OleDbConnection sqlConnection = null;
            OleDbCommand sqlCommand = null;
            OleDbDataReader reader = null;
            string sqlQuery = string.Empty;
            int lookUpID = 0;
            Bralerio.Shared.Columns grpCol = null;
            DataTable dtvalue = null;
            try
            {
                dtGrpCode = new DataTable();
                dtGrpHead = new DataTable();
                dtvalue = new DataTable();
                dtvalue.Columns.Add("Select", typeof(bool));
                dtvalue.Columns.Add("LookupID");
                dtvalue.Columns.Add("LookUpCode");
                dtvalue.Columns.Add("LookUpDescription");
                sqlQuery = "SELECT GrouID,GrouCode,GrouName FROM UCGrouMast ORDER BY GrouCode";
                sqlConnection = dbCon.CreateConnection();
                sqlConnection.Open();
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();
                // dtGrpCode keeps the full group list for the GrouCode-to-GrouID lookups made
                // during validation and saving.
                dtGrpCode.Load(reader);
                foreach (DataRow dr in dtGrpCode.Rows)
                {
                    // Each group becomes one filter row. Select is false, LookupID is a running
                    // number from 0, LookUpCode is the group code and LookUpDescription is the
                    // group name. GetGridData later reads LookUpCode from the rows the user picks.
                    DataRow drow = dtvalue.NewRow();
                    drow["Select"] = false;
                    drow["LookupID"] = lookUpID++;
                    drow["LookUpCode"] = dr["GrouCode"].ToString();
                    drow["LookUpDescription"] = dr["GrouName"].ToString();
                    dtvalue.Rows.Add(drow);
                }            

                // The same column set is used for the available and the selected grids of the
                // filter. LookupID gets a width of 0, and the filter displays LookUpCode.
                grpCol = new Bralerio.Shared.Columns();
                grpCol.Add(new Bralerio.Shared.Column("Select", "Select", 50, true));
                grpCol.Add(new Bralerio.Shared.Column("LookupID", "LookupID", 0, true));
                grpCol.Add(new Bralerio.Shared.Column("LookUpCode", "Group Code", 70, false));
                grpCol.Add(new Bralerio.Shared.Column("LookUpDescription", "Group Name", 150, false));
                ultraFilterGroupCode.AvailableGridColumns = grpCol;
                ultraFilterGroupCode.SelectedGridColumns = grpCol;
                ultraFilterGroupCode.DisplayMember = "LookUpCode";
                ultraFilterGroupCode.AvailableGridWidth = 250;
                ultraFilterGroupCode.SelectedGridWidth = 250;
                ultraFilterGroupCode.GridHeight = 200;
                ultraFilterGroupCode.FilterTitle = "Group Code";
                ultraFilterGroupCode.FilterDataSource = dtvalue;

                // Group heads are the members with MembInde=1. Their group code and short name
                // fill dtGrpHead.
                sqlQuery = "SELECT m.GrouCode,d.ShorName FROM UCGrouDeta d,UcGrouMast m WHERE m.GrouID=d.GrouID AND MembInde=1 ORDER BY m.GrouID";
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();
                dtGrpHead.Load(reader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            if (sqlConnection != null)
                sqlConnection.Close();
            sqlConnection = null;
            }
        }

        /// <summary>
        /// Reloads the grid for the current mode. The order is: cancel the edit and unbind, remove
        /// the unbound columns added last time, load on backgroundWorker2 behind a modal Loading
        /// form, bind the new table, then restyle the grid. The header boxes are hidden while this
        /// runs, shown again at the end, and the selected-row label is reset.
        /// </summary>
        private void FillGridView()
        {
            try
            {
                // The open edit is cancelled and the data source detached before the table is
                // replaced, so the grid does not write into, or keep showing, the old table.
                dgMainGrid.CancelEdit();
                dgMainGrid.DataSource = null;
                dtGridData = new DataTable();

                if (HeaderChkSMSPer != null)
                    HeaderChkSMSPer.Visible = false;
                if (HeaderChkSMSBusi != null)
                    HeaderChkSMSBusi.Visible = false;
                if (HeaderChkSelect != null)
                    HeaderChkSelect.Visible = false;
                // The unbound columns from the previous SetGridViewColumnStyle are removed.
                // Otherwise adding them again would clash with the existing names.
                if (dgMainGrid.Columns.Contains("ChkSelect"))
                    dgMainGrid.Columns.Remove("ChkSelect");

                if (dgMainGrid.Columns.Contains("cmbRelation"))
                {
                    dgMainGrid.Columns.Remove("cmbRelation");
                }

                if (dgMainGrid.Columns.Contains("cmbReligion"))
                {
                    dgMainGrid.Columns.Remove("cmbReligion");
                }

                if (dgMainGrid.Columns.Contains("cmbLanguage"))
                {
                    dgMainGrid.Columns.Remove("cmbLanguage");
                }

                if (dgMainGrid.Columns.Contains("Blank"))
                {
                    dgMainGrid.Columns.Remove("Blank");
                }
                // A new Loading form is needed because the previous one was disposed. ShowDialog
                // blocks until backgroundWorker2_RunWorkerCompleted disposes this one.
                loadingForm =  new Loading();
                backgroundWorker2.RunWorkerAsync();
                loadingForm.ShowDialog();
                if(rdbtnOther.Checked)
                {
                    // The DOB columns come from IIf expressions in the query. They are made
                    // writable so grid edits to them can be stored in the table.
                    dtGridData.Columns["DOB Record"].ReadOnly = false;
                    dtGridData.Columns["DOB Actual"].ReadOnly = false;
                }
                dgMainGrid.DataSource = dtGridData;              
                // AllowUserToAddRows is false, so RowCount equals the number of loaded members.
                TotalChkSelect = dgMainGrid.RowCount;
                TotalCheckedChkSelect = 0;
                SetGridViewColumnStyle();
                if (rdbtnOther.Checked == true)
                {
                    HeaderChkSMSPer.Visible = true;
                    HeaderChkSMSBusi.Visible = true;
                }
                HeaderChkSelect.Visible = true;

                SetSelectedRowCount();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the rows for the current mode into dtGridData. It is called from
        /// backgroundWorker2. The table must
        /// be replaced, not filled twice: FillGridView creates a fresh dtGridData before each call.
        /// </summary>
        private void GetGridData()
        {           
            string Condition = string.Empty;
            string Condition1 = string.Empty;
            string sqlQuery = string.Empty;
            DataTable dtAreaMast = null;
            DataTable dtSubAreaMast = null;
            OleDbCommand sqlCommand = null;
            OleDbConnection sqlConnection = null;
            OleDbDataReader reader = null;
            OleDbDataAdapter sqlAdapter = null;
            List<string> groupCodes = new List<string>();
            List<string> names = null;
            try
            {
                dtAreaMast=new DataTable();
                dtSubAreaMast = new DataTable();
                sqlConnection = dbCon.CreateConnection();
                sqlConnection.Open();
                // Each selected group adds a "?" placeholder and its code to groupCodes, and the
                // trailing comma is then cut off. Example: codes A, B and C give "WHERE GrouCode
                // IN (?,?,?)", and the three codes are bound later in that same order.
                if (dtGroupDetails.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtGroupDetails.Rows)
                    {
                        Condition1 = Condition1 + "?,";
                        groupCodes.Add(dr["LookUpCode"].ToString());
                    }
                    Condition1 = Condition1.Substring(0, Condition1.Length - 1);
                    Condition = "WHERE GrouCode IN (" + Condition1 + ")";
                }
                else
                {
                    Condition = string.Empty;
                }
                if (!this.IsHandleCreated)
                {
                    loadingForm.label2.Invoke(new MethodInvoker(delegate { loadingForm.label2.Text = "Please Wait..."; }));
                }
                if (rdbtnArea.Checked == true)
                {
                    // The area names picked in the top filter are turned into AreaIDs. The IDs go
                    // into the condition as plain numbers, not placeholders, so the only "?" marks
                    // in the final query are the group codes and their binding order is unchanged.
                    if (dtAreaDetails.Rows.Count > 0)
                    {
                        Condition1 = string.Empty;
                        names = new List<string>();
                        foreach (DataRow dr in dtAreaDetails.Rows)
                        {
                            Condition1 = Condition1 + "?,";
                            names.Add(dr["LookUpDescription"].ToString());
                        }
                        Condition1 = Condition1.Substring(0, Condition1.Length - 1);
                        sqlQuery = "SELECT AreaID FROM UCAreaMast WHERE AreaName IN (" + Condition1 + ")";
                        sqlAdapter = new OleDbDataAdapter(sqlQuery, sqlConnection);
                        foreach (string name in names)
                        {
                            sqlAdapter.SelectCommand.Parameters.AddWithValue("@AreaName", name);
                        }
                        sqlAdapter.Fill(dtAreaMast);
                        Condition1 = string.Empty;
                        foreach (DataRow dr in dtAreaMast.Rows)
                        {
                            Condition1 = Condition1 + dr["AreaID"].ToString() + ",";
                        }
                        Condition1 = Condition1.Substring(0, Condition1.Length - 1);
                        if (Condition.Contains("WHERE"))
                        {
                            Condition = Condition + " AND m.AreaID IN (" + Condition1 + ")";
                        }
                        else
                        {
                            Condition = "WHERE m.AreaID IN (" + Condition1 + ")";
                        }
                    }

                    // Sub-areas are handled the same way and joined with AND. Example result:
                    // "WHERE GrouCode IN (?) AND m.AreaID IN (4,7) AND m.SubAreaID IN (12)".
                    if (dtSubAreaDetails.Rows.Count > 0)
                    {
                        Condition1 = string.Empty;
                        names = new List<string>();
                        foreach (DataRow dr in dtSubAreaDetails.Rows)
                        {
                            Condition1 = Condition1 + "?,";
                            names.Add(dr["LookUpDescription"].ToString());
                        }
                        Condition1 = Condition1.Substring(0, Condition1.Length - 1);

                        sqlQuery = "SELECT SubAreaID FROM UCSubAreaMast WHERE SubAreaName IN (" + Condition1 + ")";
                        sqlAdapter = new OleDbDataAdapter(sqlQuery, sqlConnection);
                        foreach (string name in names)
                        {
                            sqlAdapter.SelectCommand.Parameters.AddWithValue("@SubAreaName", name);
                        }
                        sqlAdapter.Fill(dtSubAreaMast);
                        Condition1 = string.Empty;
                        foreach (DataRow dr in dtSubAreaMast.Rows)
                        {
                            Condition1 = Condition1 + dr["SubAreaID"].ToString() + ",";
                        }
                        Condition1 = Condition1.Substring(0, Condition1.Length - 1);

                        if (Condition.Contains("WHERE"))
                        {
                            Condition = Condition + " AND m.SubAreaID IN (" + Condition1 + ")";
                        }
                        else
                        {
                            Condition = "WHERE m.SubAreaID IN (" + Condition1 + ")";
                        }
                    }

                    // The Area query returns the residence (suffix 1) and office (suffix 2)
                    // address columns of vwGrouAddrDetails. vwStates and vwCountry are each joined
                    // twice, once for each address.
                    sqlQuery = "SELECT  m.GrouCode AS [GroupCode],m.ShorName AS [Member Name],m.AreaName1 AS [Residence AreaName],m.SubArea1 AS [Residence SubAreaName],m.City1 AS [Residence City], " +
                            "m.Pincode1 AS [Residence Pincode],v.StatName AS [Residence State],c.Description AS [Residence Country]," +
                            "m.AreaName2 AS [Office AreaName],m.SubArea2 AS [Office SubAreaName]," +
                            "m.City2 AS [Office City], m.Pincode2 AS [Office Pincode],t.StatName AS [Office State],y.Description AS [Office Country],m.MembID" +
                            " FROM((((vwGrouAddrDetails AS m LEFT JOIN vwStates AS v ON v.StatID = m.StatID1) LEFT JOIN vwStates AS t ON t.StatID = m.StatID2)" +
                            " LEFT JOIN vwCountry AS c ON c.CounID = m.CounID1)LEFT JOIN vwCountry AS y ON y.CounID = m.CounID2)" +
                            " {0} ORDER BY GrouCode,m.MembInde";
                }
                else if (rdbtnRelation.Checked == true)
                {                    
                    // The Relation query shows RelaCode 1 as "Self" without looking it up in
                    // vwRelations.
                    sqlQuery = "SELECT u.GrouCode AS [GroupCode], d.ShorName AS [Member Name],IIf(d.RelaCode=1,'Self',r.Relation) AS [Relation],d.MembID " +
                            "FROM ((UCGROUDeta AS d LEFT JOIN UCGrouMast AS u ON d.grouid = u.grouid) LEFT JOIN vwRelations AS r ON r.RelaID=d.RelaCode) " +
                            "{0} ORDER BY GrouCode,d.MembInde";
                }
                else if (rdbtnReligion.Checked == true)
                {
                    sqlQuery = "SELECT u.GrouCode AS [GroupCode], d.ShorName AS [Member Name], v.Religion AS [Religion],L.LanguageDes AS [Language],d.MembID "+
                            "FROM (((UCGROUDeta AS d LEFT JOIN UCGrouMast AS u ON d.grouid = u.grouid) "+
                            "LEFT JOIN vwReligions AS v ON v.ReliID=d.ReliCode) LEFT JOIN vwLanguage AS L ON L.LangID =d.LangCode)"+
                            "{0} ORDER BY GrouCode,d.MembInde";
                }
                else if (rdbtnOther.Checked == true)
                {
                    // Member fields come from UCGrouDeta, and the Aadhaar and parent names come
                    // from ULGrouDeta through a left join. Members with no ULGrouDeta row
                    // therefore show empty values in those columns.
                    sqlQuery = "SELECT u.GrouCode AS GroupCode, d.ShorName AS [Member Name], d.PersMobi AS [Mobile1],d.SendSMSOnPers, d.BusiMobi AS [Mobile2],d.SendSMSOnBusi, d.PersEmai AS [Email To],"+
                            "d.BusiEmai AS [Email CC], IIf(IsNull(d.BirtDate),Null,IIF(Cdate(d.birtDate),d.BirtDate,Null)) AS [DOB Record],"+
                                "IIf(IsNull(d.BirtDateGree),Null,IIF(Cdate(d.BirtDateGree),d.BirtDateGree,Null)) AS [DOB Actual], d.PAN AS PAN,C.AdhaarCardNo,C.FName,C.MName,d.IsDead,d.DeatDate, d.MembID "+
                            "FROM ((UCGROUDeta AS d LEFT JOIN UCGrouMast AS u ON d.grouid = u.grouid) LEFT JOIN ULGrouDeta AS C ON C.MembID=d.MembID) {0} ORDER BY GrouCode,d.MembInde";
                }
                // {0} receives the condition. When no filter is set the condition is empty, and
                // every member is loaded, ordered by group and member index.
                sqlQuery = string.Format(sqlQuery, Condition);
                sqlCommand = new OleDbCommand(sqlQuery,sqlConnection);
                foreach (string groupCode in groupCodes)
                {
                    sqlCommand.Parameters.AddWithValue("@GrouCode", groupCode);
                }
                reader = sqlCommand.ExecuteReader();
                dtGridData.Load(reader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlConnection != null)
                    sqlConnection.Close();
                sqlConnection = null;
            }
        }

        /// <summary>
        /// In Area mode, fills the top area filter with every area returned by the vwArea
        /// procedure, then rebuilds the sub-area filter to match. In any other mode it does
        /// nothing. It uses its own connection, closed in finally.
        /// </summary>
        private void FillAreaFilter()
        {
            OleDbConnection sqlConnection = null;
            OleDbCommand sqlCommand = null;
            OleDbDataReader reader = null;
            string sqlQuery = string.Empty;
            int lookUpID = 0;
            Bralerio.Shared.Columns areaCol = null;
            DataTable dtvalue = null;
            DataTable dtvalue1 = null;
            try
            {
                if (rdbtnArea.Checked == true)
                {
                    // An existing selection is cleared before the list is replaced.
                    if (ultraFilterArea.GetFilteredString("LookUpDescription") != string.Empty) ultraFilterArea.ClearText();
                    sqlConnection = dbCon.CreateConnection();
                    sqlConnection.Open();
                    dtvalue1 = new DataTable();
                    dtvalue = new DataTable();
                    dtvalue.Columns.Add("Select", typeof(bool));
                    dtvalue.Columns.Add("LookupID");
                    dtvalue.Columns.Add("LookUpCode");
                    dtvalue.Columns.Add("LookUpDescription");
                    sqlCommand = new OleDbCommand();
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // LookUpCode holds the AreaID and LookUpDescription the area name. GetGridData
                    // and FillSubAreaFilter read the name back from the selected rows.
                    sqlCommand.CommandText = "vwArea";
                    reader = sqlCommand.ExecuteReader();
                    dtvalue1.Load(reader);
                    foreach (DataRow dr in dtvalue1.Rows)
                    {
                        DataRow drow = dtvalue.NewRow();
                        drow["Select"] = false;
                        drow["LookupID"] = lookUpID++;
                        drow["LookUpCode"] = dr["AreaID"].ToString();
                        drow["LookUpDescription"] = dr["Area"].ToString();
                        dtvalue.Rows.Add(drow);
                    }

                    areaCol = new Bralerio.Shared.Columns();
                    areaCol.Add(new Bralerio.Shared.Column("Select", "Select", 50, true));
                    areaCol.Add(new Bralerio.Shared.Column("LookupID", "LookupID", 0, true));
                    areaCol.Add(new Bralerio.Shared.Column("LookUpCode", "AreaID", 50, true));
                    areaCol.Add(new Bralerio.Shared.Column("LookUpDescription", "Area Name", 150, false));
                    ultraFilterArea.AvailableGridColumns = areaCol;
                    ultraFilterArea.SelectedGridColumns = areaCol;
                    ultraFilterArea.DisplayMember = "LookUpDescription";
                    ultraFilterArea.AvailableGridWidth = 230;
                    ultraFilterArea.SelectedGridWidth = 230;
                    ultraFilterArea.FilterTitle = "Area";
                    ultraFilterArea.FilterDataSource = dtvalue;

                    // The sub-area filter is rebuilt so it lists only sub-areas that fit the area
                    // selection.
                    FillSubAreaFilter();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            if (sqlConnection != null)
                sqlConnection.Close();
            sqlConnection = null;
            }
        }

        /// <summary>
        /// Fills the sub-area filter for the current area selection and clears any earlier sub-area
        /// choice. It does nothing outside Area mode and uses its own connection, closed in
        /// finally.
        /// </summary>
        private void FillSubAreaFilter()
        {
            string sqlQuery = string.Empty;
            string Condition1 = string.Empty;
            OleDbConnection sqlConnection = null;
            OleDbDataAdapter sqlAdapter = null;
            int lookUpID = 0;
            Bralerio.Shared.Columns subAreaCol = null;
            DataTable dtvalue = null;
            DataTable dtSubAreaMast = null;
            DataTable dtAreaMast = null;
            List<string> areaNames = new List<string>();
            try
            {
                if (rdbtnArea.Checked == true)
                {
                    if (ultraFilterSubArea.GetFilteredString("LookUpDescription") != string.Empty) ultraFilterSubArea.ClearText();
                    sqlConnection = dbCon.CreateConnection();
                    sqlConnection.Open();
                    dtSubAreaMast = new DataTable();
                    dtAreaMast = new DataTable();
                    dtvalue =  new DataTable();
                    dtvalue.Columns.Add("Select", typeof(bool));
                    dtvalue.Columns.Add("LookupID");
                    dtvalue.Columns.Add("LookUpCode");
                    dtvalue.Columns.Add("LookUpDescription");

                    // With no area picked, every sub-area is listed, ordered by AreaID. Otherwise
                    // the picked names are turned into AreaIDs and only their sub-areas are
                    // listed. Example: two picked areas bind two name parameters, and the IDs
                    // found are written directly into the second query.
                    if (dtAreaDetails.Rows.Count == 0)
                    {
                        sqlQuery = "SELECT A.SubAreaID,A.SubAreaName FROM UCSubAreaMast AS A ORDER BY A.AreaID";
                    }
                    else
                    {
                        foreach (DataRow dr in dtAreaDetails.Rows)
                        {
                            Condition1 = Condition1 + "?,";
                            areaNames.Add(dr["LookUpDescription"].ToString());
                        }
                        Condition1 = Condition1.Substring(0, Condition1.Length - 1);
                        sqlQuery = "SELECT AreaID FROM UCAreaMast WHERE AreaName IN (" + Condition1 + ")";
                        sqlAdapter = new OleDbDataAdapter(sqlQuery, sqlConnection);
                        foreach (string areaName in areaNames)
                        {
                            sqlAdapter.SelectCommand.Parameters.AddWithValue("@AreaName", areaName);
                        }
                        sqlAdapter.Fill(dtAreaMast);
                        Condition1 = string.Empty;
                        foreach (DataRow dr in dtAreaMast.Rows)
                        {
                            Condition1 = Condition1 + dr["AreaID"].ToString() + ",";
                        }
                        Condition1 = Condition1.Substring(0, Condition1.Length - 1);
                        sqlQuery = "SELECT A.SubAreaID,A.SubAreaName FROM UCSubAreaMast AS A WHERE A.AreaID IN (" + Condition1 + ")";
                    }

                    sqlAdapter = new OleDbDataAdapter(sqlQuery,sqlConnection);
                    sqlAdapter.Fill(dtSubAreaMast);

                    foreach (DataRow dr in dtSubAreaMast.Rows)
                    {
                        DataRow drow = dtvalue.NewRow();
                        drow["Select"] = false;
                        drow["LookupID"] = lookUpID++;
                        drow["LookUpCode"] = dr["SubAreaID"].ToString();
                        drow["LookUpDescription"] = dr["SubAreaName"].ToString();
                        dtvalue.Rows.Add(drow);
                    }

                    subAreaCol = new Bralerio.Shared.Columns();
                    subAreaCol.Add(new Bralerio.Shared.Column("Select", "Select", 50, true));
                    subAreaCol.Add(new Bralerio.Shared.Column("LookupID", "LookupID", 0, true));
                    subAreaCol.Add(new Bralerio.Shared.Column("LookUpCode", "ID", 50, true));
                    subAreaCol.Add(new Bralerio.Shared.Column("LookUpDescription", "SubArea Name", 150, false));
                    ultraFilterSubArea.AvailableGridColumns = subAreaCol;
                    ultraFilterSubArea.SelectedGridColumns = subAreaCol;
                    ultraFilterSubArea.DisplayMember = "LookUpDescription";
                    ultraFilterSubArea.AvailableGridWidth = 230;
                    ultraFilterSubArea.SelectedGridWidth = 230;
                    ultraFilterSubArea.FilterTitle = "Sub Area";
                    ultraFilterSubArea.FilterDataSource = dtvalue;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            if (sqlConnection != null)
                sqlConnection.Close();
            sqlConnection = null;
            }
        }

        /// <summary>
        /// Fills the target-area combo. Its old items are cleared first, so switching modes and
        /// back to Area does not list them twice.
        /// </summary>
        private void FillUpdateCombo()
        {
            OleDbConnection sqlConnection = null;
            OleDbCommand sqlCommand = null;
            OleDbDataReader reader = null;
            string sqlQuery = string.Empty;
            try
            {
                sqlConnection = dbCon.CreateConnection();
                sqlConnection.Open();
                sqlQuery = "SELECT AreaID, AreaName AS Area, AreaShorName AS [Area Short Name] FROM UCAreaMast ORDER BY AreaName";
                sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                reader = sqlCommand.ExecuteReader();

                lblSelectArea.Text = "Select Area";
                cmbArea.Items.Clear();
                cmbArea.Items.Add("-Select-");
                while (reader.Read())
                {
                    cmbArea.Items.Add(reader["Area"].ToString());
                }
                cmbArea.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlConnection != null)
                    sqlConnection.Close();
                sqlConnection = null;
            }
        }

        /// <summary>
        /// Shows or hides the area filters, the update-area panel, the Include Fields box and the
        /// address-type boxes, one argument each. It then sets the colour legend for the mode. The
        /// grey "Not Editable" entry always shows. The green "Updated Fields" entry shows only in
        /// Other mode. The blue "Group Head" entry shows except in Relation mode, where its labels
        /// and columns shrink to zero width.
        /// </summary>
        private void SetVisibleProperty(bool forlblArea, bool forlblSubarea, bool forfilterArea, bool forfilterSubArea, bool forGrpArea, bool forlblUArea,
            bool forlblUSubarea, bool forcmbArea, bool forcmbSubArea, bool forGrpInclude,bool forChkOffice, bool forChkResidence)
        {
            lblSubArea.Visible = forlblSubarea;
            lblArea.Visible = forlblArea;
            ultraFilterSubArea.Visible = forfilterSubArea;
            ultraFilterArea.Visible = forfilterArea;
            grpUpdateArea.Visible = forGrpArea;
            cmbArea.Visible = forcmbArea;
            cmbSubArea.Visible = forcmbSubArea;
            lblSelectArea.Visible = forlblUArea;
            lblSelectSubArea.Visible = forlblUSubarea;
            grpInclude.Visible = forGrpInclude;
            chkOffice.Visible = forChkOffice;
            chkResidence.Visible = forChkResidence;
            lblGray.Visible = true;
            lblNotEditable.Visible = true;
            lblGreen.Visible = false;
            lblUpdatedFields.Visible = false;
            if (!rdbtnRelation.Checked)
            {
                if (rdbtnOther.Checked)
                {
                    lblGreen.Visible = true;
                    lblUpdatedFields.Visible = true;
                }
                lblBlue.Visible = true;
                lblGroupHeadColor.Visible = true;
                lblGroupHeadColor.Width = 60;
                lblBlue.Width = 15;
                tableLayoutPanelRowDetails.ColumnStyles[tableLayoutPanelRowDetails.GetColumn(lblGroupHeadColor)].Width = 75;
                tableLayoutPanelRowDetails.ColumnStyles[tableLayoutPanelRowDetails.GetColumn(lblBlue)].Width = 20;
            }
            else
            {
                lblBlue.Visible = false;
                lblGroupHeadColor.Visible = false;
                lblGroupHeadColor.Width = 0;
                lblBlue.Width = 0;
                tableLayoutPanelRowDetails.ColumnStyles[tableLayoutPanelRowDetails.GetColumn(lblGroupHeadColor)].Width = 0;
                tableLayoutPanelRowDetails.ColumnStyles[tableLayoutPanelRowDetails.GetColumn(lblBlue)].Width = 0;
            }
        }

        /// <summary>
        /// When the area selection changes, the sub-area list is rebuilt for those areas and its
        /// whole list becomes the sub-area limit, so the reload covers only sub-areas of the chosen
        /// areas. A cleared selection leaves an empty table, which means no area limit.
        /// </summary>
        private void ultraFilterArea_DataChanged(object sender, EventArgs e)
        {
            dtAreaDetails = new DataTable();
            DataView view = ultraFilterArea.SelectedGridView;
            if (view != null)
            {
                dtAreaDetails = view.ToTable();
            }

            FillSubAreaFilter();
            GetSubAreaSelectedRecords();
            FillGridView();                   
        }

        private void GetSubAreaSelectedRecords()
        {
            // Takes the filter's data source as it stands: every listed sub-area, not only the
            // ticked ones.
            dtSubAreaDetails = ultraFilterSubArea.FilterDataSource;            
        }

        /// <summary>
        /// A sub-area selection change reloads the grid limited to the picked sub-areas. An empty
        /// selection removes the limit.
        /// </summary>
        private void ultraFilterSubArea_DataChanged(object sender, EventArgs e)
        {
            dtSubAreaDetails = new DataTable();
            DataView view = ultraFilterSubArea.SelectedGridView;
            if (view != null)
            {
                dtSubAreaDetails = view.ToTable();
            }            
            FillGridView();
        }

        /// <summary>
        /// A group selection change reloads the grid, but only once one of the four modes is
        /// chosen.
        /// </summary>
        private void ultraFilterGroupCode_DataChanged(object sender, EventArgs e)
        {
            dtGroupDetails = new DataTable();
            DataView view = ultraFilterGroupCode.SelectedGridView;
            if (view != null)
            {
                dtGroupDetails = view.ToTable();
            }
            if (rdbtnOther.Checked || rdbtnArea.Checked || rdbtnRelation.Checked || rdbtnReligion.Checked)
            {
                FillGridView();
            }
        }

        /// <summary>
        /// Area mode: the area filters and update panel are shown, and Update stays disabled until
        /// a sub-area is picked in cmbSubArea. The area filter is filled here only when it has no
        /// selection view yet.
        /// </summary>
        private void rdbtnArea_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbtnArea.Checked == true)
                {
                    SetVisibleProperty(true, true, true, true, true, true, false, true, false, false, false,false);
                    btnUpdate.Enabled = false;
                    SetTopTableLayoutStyle(30, 27, 129);
                    SetBottomTableLayoutStyle(119, 105, 45, 125);
                    if (ultraFilterArea.SelectedGridView == null)
                    {
                        FillAreaFilter();

                    }
                    FillGridView();
                    // FillUpdateCombo sets SelectedIndex to 0, which raises
                    // cmbArea_SelectedIndexChanged. The combo is not focused then, so that handler
                    // only refreshes the area filter and clears the area and sub-area selection
                    // tables.
                    FillUpdateCombo();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Relation mode: the grid is loaded first, then the area controls are hidden and their
        /// rows collapsed. Update is enabled at once.
        /// </summary>
        private void rdbtnRelation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbtnRelation.Checked == true)
                {
                    FillGridView();
                    SetVisibleProperty(false, false, false, false, false, false, false, false, false, false,false,false);
                    btnUpdate.Enabled = true;
                    SetTopTableLayoutStyle(0, 0, 90);
                    SetBottomTableLayoutStyle(60, 0, 0, 70);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Religion mode uses the same sequence as Relation mode.
        /// </summary>
        private void rdbtnReligion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbtnReligion.Checked == true)
                {
                    FillGridView();
                    SetVisibleProperty(false, false, false, false, false, false, false, false, false, false, false, false);
                    btnUpdate.Enabled = true;
                    SetTopTableLayoutStyle(0, 0, 90);
                    SetBottomTableLayoutStyle(60, 0, 0, 70);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Other mode uses the same sequence. The SMS header boxes become visible when FillGridView
        /// finishes.
        /// </summary>
        private void rdbtnOther_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbtnOther.Checked == true)
                {
                    FillGridView();
                    SetVisibleProperty(false, false, false, false, false, false, false, false, false, false, false, false);
                    btnUpdate.Enabled = true;
                    SetTopTableLayoutStyle(0, 0, 90);
                    SetBottomTableLayoutStyle(60, 0, 0, 70);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Handles a change of the target area in the Update Area panel. Any change resets the top
        /// area filters. Only a change made by the user, with the combo focused, refills the
        /// sub-area combo.
        /// </summary>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbCommand sqlCommand = null;
            OleDbConnection sqlConnection = null;
            OleDbDataReader reader = null;
            string sqlQuery = string.Empty;
            int areaID=0;
            try
            {
                // Any change, including one made by code, rebuilds the area filter and clears the
                // area and sub-area selections, so the next grid load is not limited by them.
                FillAreaFilter();
                dtAreaDetails.Rows.Clear();
                dtSubAreaDetails.Rows.Clear();
                // The rest runs only when the user changed the combo, since only then is it
                // focused.
                if (this.cmbArea.Focused)
                {
                    if (cmbArea.SelectedItem.ToString() != "-Select-")
                    {
                        SetVisibleProperty(true, true, true, true, true, true, true, true, true, false,false,false);
                        // The sub-area combo is refilled from the vwSubArea procedure for this
                        // area's ID, with "-select-" first. CheckValidation compares against that
                        // lowercase text.
                        cmbSubArea.Items.Clear();
                        cmbSubArea.Items.Add("-select-");
                        sqlConnection = dbCon.CreateConnection();
                        sqlConnection.Open();
                        sqlQuery = "SELECT AreaID FROM UCAreaMast WHERE AreaName=?"; 
                        sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                        sqlCommand.Parameters.AddWithValue("@AreaName", cmbArea.SelectedItem.ToString());
                        areaID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                        sqlCommand.Dispose();
                        sqlCommand = new OleDbCommand();
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "vwSubArea";
                        sqlCommand.Parameters.Add("@AreaID", OleDbType.Integer).Value = areaID;
                        reader = sqlCommand.ExecuteReader();
                        while (reader.Read())
                        {
                            cmbSubArea.Items.Add(reader["SubAreaName"].ToString());
                        }
                        cmbSubArea.SelectedIndex = 0;
                    }
                    else
                    {
                        SetVisibleProperty(true, true, true, true, true, true, false, true, false, false, false, false);
                        cmbArea.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlConnection != null)
                    sqlConnection.Close();
                sqlConnection = null;
            }
        }

        private void dgMainGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Marks user edits and enforces the rules between linked cells. Any change outside
        /// ChkSelect paints the cell green and ticks the row. Changes made in the focused grid also
        /// keep the header select box in step and, in Other mode, check the demise-date and
        /// SMS-mobile pairs.
        /// </summary>
        private void dgMainGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string s = string.Empty;
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    if (dgMainGrid.Columns[e.ColumnIndex].Name != "ChkSelect")
                    {
                        // #D7FFE0 is the colour of the lblGreen legend box beside "Updated
                        // Fields".
                        System.Drawing.Color color = System.Drawing.ColorTranslator.FromHtml("#D7FFE0");
                        dgMainGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = color;
                        // The changed row is ticked. It need not be the current row: the header SMS
                        // boxes change every row at once.
                        dgMainGrid.Rows[e.RowIndex].Cells["ChkSelect"].Value = true;
                        SetSelectedRowCount();
                    }
                }
                // The checks below run only when the grid itself has focus. Values set by code
                // while a header box or another control has focus skip them.
                if (dgMainGrid.Focused == true)
                {
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "ChkSelect")
                    {
                        // During a header bulk change the header handler maintains the counter
                        // itself, so RowCheckBoxClick is skipped.
                        if (!IsHeaderChkSelectClicked)
                            RowCheckBoxClick((DataGridViewCheckBoxCell)dgMainGrid[e.ColumnIndex, e.RowIndex]);
                        SetSelectedRowCount();
                    }
                    if (rdbtnOther.Checked == true)
                    {
                        // Ticking IsDead without a demise date unlocks DeatDate and moves editing
                        // into it. Unticking IsDead clears the date and locks it.
                        if (dgMainGrid.Columns[e.ColumnIndex].Name == "IsDead")
                        {
                            bool IsDead = Convert.ToBoolean(dgMainGrid.CurrentRow.Cells["IsDead"].Value);
                            if (IsDead == true)
                            {
                                if (dgMainGrid.CurrentRow.Cells["DeatDate"].Value.ToString() == string.Empty)
                                {
                                    MessageBox.Show("Please Enter Demise Date.", "Customer Batch Updation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    dgMainGrid.CurrentRow.Cells["DeatDate"].ReadOnly = false;
                                    dgMainGrid.CancelEdit();
                                    dgMainGrid.CurrentCell = dgMainGrid.CurrentRow.Cells["DeatDate"];
                                    dgMainGrid.BeginEdit(true);
                                }
                            }
                            else
                            {
                                dgMainGrid.CurrentRow.Cells["DeatDate"].Value = null;
                                dgMainGrid.CurrentRow.Cells["DeatDate"].ReadOnly = true;
                            }
                        }

                        // An SMS flag needs its mobile number: SendSMSOnPers needs Mobile1 and
                        // SendSMSOnBusi needs Mobile2. Without the number the flag is reset and
                        // the mobile cell is opened for editing.
                        if (dgMainGrid.Columns[e.ColumnIndex].Name == "SendSMSOnPers")
                        {
                            bool SendSMSOnPers = Convert.ToBoolean(dgMainGrid.CurrentRow.Cells["SendSMSOnPers"].Value);
                            if (SendSMSOnPers)
                            {
                                if (dgMainGrid.CurrentRow.Cells["Mobile1"].Value.ToString() == string.Empty)
                                {
                                    dgMainGrid.CurrentRow.Cells["SendSMSOnPers"].Value = false;
                                    MessageBox.Show("Please Enter Mobile Number.", "Customer Batch Updation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    dgMainGrid.CancelEdit();
                                    dgMainGrid.CurrentCell = dgMainGrid.CurrentRow.Cells["Mobile1"];
                                    dgMainGrid.BeginEdit(true);
                                }
                            }                            
                        }

                        if (dgMainGrid.Columns[e.ColumnIndex].Name == "SendSMSOnBusi")
                        {
                            bool SendSMSOnBusi = Convert.ToBoolean(dgMainGrid.CurrentRow.Cells["SendSMSOnBusi"].Value);
                            if (SendSMSOnBusi)
                            {
                                if (dgMainGrid.CurrentRow.Cells["Mobile2"].Value.ToString() == string.Empty)
                                {
                                    dgMainGrid.CurrentRow.Cells["SendSMSOnBusi"].Value = "false";
                                    MessageBox.Show("Please Enter Mobile Number.", "Customer Batch Updation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    dgMainGrid.CancelEdit();
                                    dgMainGrid.CurrentCell = dgMainGrid.CurrentRow.Cells["Mobile2"];
                                    dgMainGrid.BeginEdit(true);
                                }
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

        /// <summary>
        /// Counts the ticked rows and shows them against all rows, for example "Selected Rows:
        /// 4/25". The grid must already have its ChkSelect column.
        /// </summary>
        private void SetSelectedRowCount()
        {
            try
            {
                int count = dgMainGrid.Rows.Cast<DataGridViewRow>().Count(r => Convert.ToBoolean(r.Cells["ChkSelect"].Value));
                lblRowCount.Text = string.Format("Selected Rows: {0}/{1}", count, dgMainGrid.Rows.Count);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Keeps the ticked count within 0 and the row count, and ticks the header only when every
        /// row is ticked. Example: with 3 rows, ticking all three brings the count to 3 and ticks
        /// the header; unticking one brings it to 2 and unticks the header.
        /// </summary>
        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                if ((bool)RCheckBox.Value && TotalCheckedChkSelect < TotalChkSelect)
                    ++TotalCheckedChkSelect;
                else if (TotalCheckedChkSelect > 0)
                    --TotalCheckedChkSelect;
                if (TotalCheckedChkSelect < TotalChkSelect)
                    HeaderChkSelect.Checked = false;
                else if (TotalCheckedChkSelect == TotalChkSelect)
                    HeaderChkSelect.Checked = true;
            }
        }

        /// <summary>
        /// Sets up the editing control for some Other-mode columns: the letter case for PAN and the
        /// e-mail columns, and a key filter for the mobile and Aadhaar columns.
        /// </summary>
        private void dgMainGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (rdbtnOther.Checked == true)
                {
                    // CharacterCasing changes letters as they are typed, so a PAN entered in lower
                    // case still meets CellValidating's upper-case pattern.
                    if (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "PAN")
                    {
                        if (e.Control is TextBox)
                        {
                            ((TextBox)e.Control).CharacterCasing = CharacterCasing.Upper;
                        }
                    }

                    if (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Email To" || dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Email CC")
                    {
                        if (e.Control is TextBox)
                        {
                            ((TextBox)e.Control).CharacterCasing = CharacterCasing.Lower;
                        }
                    }

                    if ((dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Mobile1") || (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Mobile2") ||
                        dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "AdhaarCardNo")
                    {
                        // The grid reuses its editing control, so the handler is removed before it is
                        // added, and runs once per key.
                        e.Control.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
                        e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lets only digits, Backspace and '+' through in Mobile1, Mobile2 and AdhaarCardNo;
        /// setting e.Handled to true drops the key. Example: typing "+12a" leaves "+12". The column
        /// is tested again here because the editing control that carries this handler is reused for
        /// other columns.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (rdbtnOther.Checked == true)
            {
                if ((dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Mobile1") || (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Mobile2") ||
                        dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "AdhaarCardNo")
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        // Backspace must pass so that digits can be deleted.
                        if (e.KeyChar == (char)Keys.Back)
                        {
                            e.Handled = false;
                        }
                        else if (e.KeyChar == '+')
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the grid cannot convert the typed text for a cell, such as a date that does
        /// not parse. The message appears only while the grid has focus, and in Other mode only for
        /// the date columns with text in them.
        /// </summary>
        private void dgMainGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (dgMainGrid.Focused == true)
                {
                    if (rdbtnOther.Checked == true)
                    {
                        if (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "DOB Record" || dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "DOB Actual" ||
                            dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "DeatDate")
                        {
                            if(dgMainGrid.CurrentCell.Value.ToString()!=string.Empty)
                            {
                            System.Windows.Forms.MessageBox.Show("Please Enter Valid Date. Date Format:(DD/MM/YYYY)", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                    if (rdbtnArea.Checked == true)
                    {
                        if (dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "Pincode")
                        {
                            System.Windows.Forms.MessageBox.Show("Pincode must be 6 digits Only", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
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
        /// Checks an Other-mode cell as the user leaves it. Setting e.Cancel keeps focus in the
        /// cell until the value is fixed.
        /// </summary>
        private void dgMainGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string s = string.Empty;
            try
            {
                if (rdbtnOther.Checked == true)
                {
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "PAN")
                    {
                        // Example of a passing PAN: "ABCDE1234F". The pattern needs 10 characters
                        // and the length must be exactly 10, so together they require the whole
                        // value to match.
                        s = dgMainGrid.CurrentRow.Cells["PAN"].EditedFormattedValue.ToString();
                        if (s != string.Empty)
                        {
                            Regex reg = new Regex("[A-Z]{5}\\d{4}[A-Z]{1}");
                            Match match = reg.Match(s);
                            if (!match.Success)
                            {
                                System.Windows.Forms.MessageBox.Show("Please Enter Valid PAN No.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                                return;
                            }
                        }
                        if (dgMainGrid.CurrentRow.Cells["PAN"].EditedFormattedValue.ToString() != string.Empty)
                        {
                            if (dgMainGrid.CurrentRow.Cells["PAN"].EditedFormattedValue.ToString().Length < 10 || dgMainGrid.CurrentRow.Cells["PAN"].EditedFormattedValue.ToString().Length > 10)
                            {
                                System.Windows.Forms.MessageBox.Show("PAN No must be 10 digits.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                    }

                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "AdhaarCardNo")
                    {
                        // MaxInputLength is 12, so finding twelve digits means the whole value is
                        // digits.
                        if (dgMainGrid.CurrentRow.Cells["AdhaarCardNo"].EditedFormattedValue.ToString() != string.Empty)
                        {
                            Regex reg = new Regex("[0-9]{12}");
                            Match match = reg.Match(dgMainGrid.CurrentRow.Cells["AdhaarCardNo"].EditedFormattedValue.ToString());
                            if (!match.Success)
                            {
                                System.Windows.Forms.MessageBox.Show("Please Enter Valid Adhar No.", "Policy Data Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                    }

                    // If IsDead is ticked but the demise date is left empty, the tick is undone
                    // and the date cell is locked.
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "DeatDate")
                    {
                        bool IsDead = Convert.ToBoolean(dgMainGrid.CurrentRow.Cells["IsDead"].Value);
                        if (IsDead == true)
                        {
                            if (dgMainGrid.CurrentRow.Cells["DeatDate"].EditedFormattedValue.ToString() == string.Empty)
                            {
                                dgMainGrid.CurrentRow.Cells["IsDead"].Value = false;
                                dgMainGrid.CurrentRow.Cells["DeatDate"].ReadOnly = true;
                            }
                        }
                    }

                    // The e-mail pattern asks for word characters, dots or hyphens, then "@", then
                    // one domain label, then one or more dot-suffixes of at least two word
                    // characters each.
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "Email To")
                    {
                        dgMainGrid.EndEdit();
                        if (dgMainGrid.CurrentCell.EditedFormattedValue.ToString() != string.Empty)
                        {
                            Regex reg = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                            Match match = reg.Match(dgMainGrid.CurrentRow.Cells["Email To"].EditedFormattedValue.ToString());
                            if (!match.Success)
                            {
                                System.Windows.Forms.MessageBox.Show("Please Enter Valid Email ID.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                    }

                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "Email CC")
                    {
                        dgMainGrid.EndEdit();
                        if (dgMainGrid.CurrentCell.EditedFormattedValue.ToString() != string.Empty)
                        {
                            Regex reg = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                            Match match = reg.Match(dgMainGrid.CurrentRow.Cells["Email CC"].EditedFormattedValue.ToString());
                            if (!match.Success)
                            {
                                System.Windows.Forms.MessageBox.Show("Please Enter Valid Email ID.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                dgMainGrid.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                    }

                    // The date check only tests the dd/dd/dddd shape. Unlike the checks above, it
                    // shows the message and reopens the editor but leaves e.Cancel unset.
                    if(dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name=="DOB Record" || dgMainGrid.Columns[dgMainGrid.CurrentCell.ColumnIndex].Name == "DOB Actual")
                    {
                        dgMainGrid.EndEdit();
                        if (dgMainGrid.CurrentCell.EditedFormattedValue.ToString() != string.Empty)
                        {
                            Regex reg = new Regex("[0-9]{2}/[0-9]{2}/[0-9]{4}");
                            Match match = reg.Match(dgMainGrid.CurrentCell.EditedFormattedValue.ToString());
                            if (!match.Success)
                            {
                                System.Windows.Forms.MessageBox.Show("Please Enter Valid Date. Date Format:(DD/MM/YYYY)", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                dgMainGrid.BeginEdit(true);
                            }
                        }
                    }

                    // Mobile1 cannot be left empty while SendSMSOnPers is ticked.
                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "Mobile1")
                    {
                        dgMainGrid.EndEdit();
                        if ((bool)(dgMainGrid.CurrentRow.Cells["SendSMSOnPers"].Value) == true)
                        {
                            if (dgMainGrid.CurrentRow.Cells["Mobile1"].Value.ToString() == string.Empty)
                            {
                                System.Windows.Forms.MessageBox.Show("Please Enter Mobile No.", "Customer Data Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                e.Cancel = true;
                                dgMainGrid.CurrentCell = dgMainGrid.CurrentRow.Cells["Mobile1"];
                                dgMainGrid.BeginEdit(true);
                            }
                        }
                    }

                    if (dgMainGrid.Columns[e.ColumnIndex].Name == "Mobile2")
                    {
                        dgMainGrid.EndEdit();
                        if ((bool)(dgMainGrid.CurrentRow.Cells["SendSMSOnBusi"].Value) == true)
                        {
                            if (dgMainGrid.CurrentRow.Cells["Mobile2"].Value.ToString() == string.Empty)
                            {
                            MessageBox.Show("Please Enter Mobile No.", "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                dgMainGrid.BeginEdit(true);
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

        /// <summary>
        /// When the user picks a real sub-area, enables Update, shows the full Update Area panel
        /// with the address-type and include boxes cleared, and fills the include labels from that
        /// sub-area's record.
        /// </summary>
        private void cmbSubArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbCommand sqlCommand = null;
            OleDbConnection sqlConnection = null;
            OleDbDataReader reader = null;
            string sqlQuery = string.Empty;
            try
            {
                if (this.cmbSubArea.Focused)
                {
                    if (cmbSubArea.SelectedItem.ToString() != "-select-")
                    {
                        // The boxes are cleared, so the address type and the Include Fields choice
                        // must be made again for each sub-area picked.
                        btnUpdate.Enabled = true;
                        SetBottomTableLayoutStyle(105, 105, 50, 125);
                        SetVisibleProperty(true, true, true, true, true, true, true, true, true, true, true, true);
                        chkOffice.Checked = false;
                        chkResidence.Checked = false;
                        chkInclude.Checked = false;
                        sqlConnection = dbCon.CreateConnection();
                        sqlConnection.Open();
                        // The sub-area is looked up by name, and only the first row read is shown.
                        // Blank fields show "Not Available", which UpdateDetails turns back into
                        // an empty city or pincode.
                        sqlQuery = "SELECT s.City,c.Description AS [Country],a.StatName AS [State],s.Pincode FROM ((UCSubAreaMast s LEFT JOIN vwCountry c ON s.CounID=c.CounID) LEFT JOIN vwStates a ON s.StatID=a.StatID) WHERE s.SubAreaName=?";
                        sqlCommand = new OleDbCommand(sqlQuery, sqlConnection);
                        sqlCommand.Parameters.AddWithValue("@SubAreaName", cmbSubArea.SelectedItem.ToString());
                        reader = sqlCommand.ExecuteReader();
                        reader.Read();
                        if (reader["Country"].ToString() != string.Empty)
                        { lblCountry.Text = reader["Country"].ToString(); }
                        else
                        { lblCountry.Text = "Not Available"; }

                        if (reader["City"].ToString() != string.Empty)
                        { lblCity.Text = reader["City"].ToString(); }
                        else
                        { lblCity.Text = "Not Available"; }
                        if (reader["State"].ToString() != string.Empty)
                        { lblState.Text = reader["State"].ToString(); }
                        else
                        { lblState.Text = "Not Available"; }

                        if (reader["Pincode"].ToString() != string.Empty)
                        { lblPincode.Text = reader["Pincode"].ToString(); }
                        else
                        { lblPincode.Text = "Not Available"; }
                    }
                    else
                    {
                        SetVisibleProperty(true, true, true, true, true, true, true, true, true, false,false,false);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            if (sqlConnection != null)
                sqlConnection.Close();
            sqlConnection = null;
            }
        }

        /// <summary>
        /// Hovering swaps in the highlighted button image, and leaving the button restores the
        /// plain one.
        /// </summary>
        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            btnClose.BackgroundImage = global::CustomerDataUpdation.Properties.Resources.btn_C_Over;
        }

        private void btnUpdate_MouseHover(object sender, EventArgs e)
        {
            btnUpdate.BackgroundImage = global::CustomerDataUpdation.Properties.Resources.btn_C_Over;
        }

        private void btnUpdate_MouseLeave(object sender, EventArgs e)
        {
            btnUpdate.BackgroundImage = global::CustomerDataUpdation.Properties.Resources.btn_C;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.BackgroundImage = global::CustomerDataUpdation.Properties.Resources.btn_C;
        }

        /// <summary>
        /// DoWork runs off the UI thread. UpdateDetails reaches the loading label and the combos
        /// through Invoke.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(2);
            UpdateDetails();
        }

        /// <summary>
        /// Disposing the loading form closes the modal dialog. This returns control to the handler
        /// that called ShowDialog. An exception thrown by UpdateDetails arrives here as e.Error; it
        /// is shown and counted in failCount before the form closes.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                failCount++;
                System.Windows.Forms.MessageBox.Show(e.Error.Message, "Customer Data Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            loadingForm.Dispose();
        }

        /// <summary>
        /// GetGridData loads into dtGridData here. The grid is bound to the table only after this
        /// ends, back in FillGridView.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(2);
            GetGridData();
        }

        /// <summary>
        /// Disposing the Loading form ends its ShowDialog, so FillGridView goes on to bind the new
        /// table.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loadingForm.Dispose();
        }

        /// <summary>
        /// A check-box click only marks the cell dirty. Committing at once raises CellValueChanged
        /// straight away instead of when the cell is left.
        /// </summary>
        private void dgMainGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgMainGrid.CurrentCell is DataGridViewCheckBoxCell)
                dgMainGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The header row has RowIndex -1, and column 0 is ChkSelect. The boxes are moved on each
        /// header paint so they follow scrolling and column widths.
        /// </summary>
        private void dgMainGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                ResetHeaderChkSelectLocation(e.ColumnIndex, e.RowIndex);
            }
            if (rdbtnOther.Checked == true)
            {
                if (e.RowIndex == -1 && dgMainGrid.Columns[e.ColumnIndex].Name == "SendSMSOnPers")
                    ResetHeaderChkSMSPerLocation(e.ColumnIndex, e.RowIndex);
                if (e.RowIndex == -1 && dgMainGrid.Columns[e.ColumnIndex].Name == "SendSMSOnBusi")
                    ResetHeaderChkSMSBusiLocation(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Centres the box in the header cell, one pixel right and down. Example: a 20×40 cell at X
        /// 0 gives X = (20−15)/2+1 = 3 and Y = (40−15)/2+1 = 13, using integer division.
        /// </summary>
        private void ResetHeaderChkSelectLocation(int ColumnIndex, int RowIndex)
        {
            Rectangle oRectangle = dgMainGrid.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            Point oPoint = new Point();
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderChkSelect.Width) / 2 + 1;
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderChkSelect.Height) / 2 + 1;
            HeaderChkSelect.Location = oPoint;
        }

        /// <summary>
        /// Horizontally the same as the select box, but placed 7 pixels below the vertical centre.
        /// Example: a 70×40 cell at X 0 gives X = (70−15)/2+1 = 28 and Y = (40−15)/2+7 = 19.
        /// </summary>
        private void ResetHeaderChkSMSBusiLocation(int ColumnIndex, int RowIndex)
        {
            Rectangle oRectangle = dgMainGrid.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            Point oPoint = new Point();
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderChkSMSBusi.Width) / 2 + 1;
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderChkSMSBusi.Height) /2 + 7;
            HeaderChkSMSBusi.Location = oPoint;
        }

        private void ResetHeaderChkSMSPerLocation(int ColumnIndex, int RowIndex)
        {
            Rectangle oRectangle = dgMainGrid.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            Point oPoint = new Point();
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderChkSMSPer.Width) / 2 + 1;
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderChkSMSPer.Height) / 2 + 7;
            HeaderChkSMSPer.Location = oPoint;
        }

        /// <summary>
        /// Leaving a cell commits its edit, so the value is stored in the row before other handlers
        /// or the Update path read the grid.
        /// </summary>
        private void dgMainGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            dgMainGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
