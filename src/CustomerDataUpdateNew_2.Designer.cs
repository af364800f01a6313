namespace CustomerDataUpdation
{
    partial class CustomerDataUpdateNew_2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgMainGrid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblSubFields = new System.Windows.Forms.Label();
            this.lblUpdationFor = new System.Windows.Forms.Label();
            this.cmbSubFields = new System.Windows.Forms.ComboBox();
            this.lblGroupCode = new System.Windows.Forms.Label();
            this.lblSubArea = new System.Windows.Forms.Label();
            this.cmbUpdateFields = new System.Windows.Forms.ComboBox();
            this.cmbSubArea = new System.Windows.Forms.ComboBox();
            this.ultraFilterGroupCode = new Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgMainGrid)).BeginInit();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgMainGrid
            // 
            this.dgMainGrid.AllowUserToAddRows = false;
            this.dgMainGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMainGrid.Location = new System.Drawing.Point(3, 110);
            this.dgMainGrid.Name = "dgMainGrid";
            this.dgMainGrid.RowHeadersVisible = false;
            this.dgMainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMainGrid.Size = new System.Drawing.Size(890, 197);
            this.dgMainGrid.TabIndex = 7;
            this.dgMainGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMainGrid_CellContentClick);
            this.dgMainGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgMainGrid_CellValidating);
            this.dgMainGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMainGrid_CellValueChanged);
            this.dgMainGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMainGrid_DataError);
            this.dgMainGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgMainGrid_EditingControlShowing);
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelBottom.ColumnCount = 3;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tableLayoutPanelBottom.Controls.Add(this.btnClose, 2, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.btnUpdate, 1, 0);
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(3, 313);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(890, 64);
            this.tableLayoutPanelBottom.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(750, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(111, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(619, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(111, 34);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelTop, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelBottom, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.dgMainGrid, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.chkSelectAll, 0, 1);
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(896, 380);
            this.tableLayoutPanelMain.TabIndex = 0;
            this.tableLayoutPanelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanelMain_Paint);
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.ColumnCount = 5;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelTop.Controls.Add(this.lblSubFields, 0, 1);
            this.tableLayoutPanelTop.Controls.Add(this.lblUpdationFor, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.cmbSubFields, 1, 1);
            this.tableLayoutPanelTop.Controls.Add(this.lblGroupCode, 0, 2);
            this.tableLayoutPanelTop.Controls.Add(this.lblSubArea, 2, 1);
            this.tableLayoutPanelTop.Controls.Add(this.cmbUpdateFields, 1, 0);
            this.tableLayoutPanelTop.Controls.Add(this.cmbSubArea, 3, 1);
            this.tableLayoutPanelTop.Controls.Add(this.ultraFilterGroupCode, 1, 2);
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 3;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(600, 86);
            this.tableLayoutPanelTop.TabIndex = 6;
            // 
            // lblSubFields
            // 
            this.lblSubFields.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubFields.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblSubFields.Location = new System.Drawing.Point(10, 32);
            this.lblSubFields.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.lblSubFields.Name = "lblSubFields";
            this.lblSubFields.Size = new System.Drawing.Size(74, 21);
            this.lblSubFields.TabIndex = 2;
            this.lblSubFields.Text = "Select Area";
            this.lblSubFields.Visible = false;
            // 
            // lblUpdationFor
            // 
            this.lblUpdationFor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUpdationFor.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblUpdationFor.Location = new System.Drawing.Point(10, 6);
            this.lblUpdationFor.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.lblUpdationFor.Name = "lblUpdationFor";
            this.lblUpdationFor.Size = new System.Drawing.Size(74, 19);
            this.lblUpdationFor.TabIndex = 0;
            this.lblUpdationFor.Text = "Updation For";
            // 
            // cmbSubFields
            // 
            this.cmbSubFields.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbSubFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubFields.FormattingEnabled = true;
            this.cmbSubFields.ItemHeight = 13;
            this.cmbSubFields.Location = new System.Drawing.Point(134, 32);
            this.cmbSubFields.Name = "cmbSubFields";
            this.cmbSubFields.Size = new System.Drawing.Size(126, 21);
            this.cmbSubFields.TabIndex = 1;
            this.cmbSubFields.Visible = false;
            // 
            // lblGroupCode
            // 
            this.lblGroupCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGroupCode.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblGroupCode.Location = new System.Drawing.Point(10, 61);
            this.lblGroupCode.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.lblGroupCode.Name = "lblGroupCode";
            this.lblGroupCode.Size = new System.Drawing.Size(118, 20);
            this.lblGroupCode.TabIndex = 3;
            this.lblGroupCode.Text = "Select Group Code";
            // 
            // lblSubArea
            // 
            this.lblSubArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubArea.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblSubArea.Location = new System.Drawing.Point(287, 32);
            this.lblSubArea.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.lblSubArea.Name = "lblSubArea";
            this.lblSubArea.Size = new System.Drawing.Size(125, 21);
            this.lblSubArea.TabIndex = 5;
            this.lblSubArea.Text = "Select Sub-Area";
            this.lblSubArea.Visible = false;
            // 
            // cmbUpdateFields
            // 
            this.cmbUpdateFields.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbUpdateFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUpdateFields.FormattingEnabled = true;
            this.cmbUpdateFields.ItemHeight = 13;
            this.cmbUpdateFields.Items.AddRange(new object[] {
            "-select-",
            "Area",
            "Relation",
            "Religion",
            "Other"});
            this.cmbUpdateFields.Location = new System.Drawing.Point(134, 4);
            this.cmbUpdateFields.Name = "cmbUpdateFields";
            this.cmbUpdateFields.Size = new System.Drawing.Size(126, 21);
            this.cmbUpdateFields.TabIndex = 1;
            // 
            // cmbSubArea
            // 
            this.cmbSubArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbSubArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubArea.FormattingEnabled = true;
            this.cmbSubArea.ItemHeight = 13;
            this.cmbSubArea.Location = new System.Drawing.Point(418, 32);
            this.cmbSubArea.Name = "cmbSubArea";
            this.cmbSubArea.Size = new System.Drawing.Size(126, 21);
            this.cmbSubArea.TabIndex = 6;
            this.cmbSubArea.Visible = false;
            // 
            // ultraFilterGroupCode
            // 
            this.ultraFilterGroupCode.AvailableGridCaption = "";
            this.ultraFilterGroupCode.AvailableGridColumns = null;
            this.ultraFilterGroupCode.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelTop.SetColumnSpan(this.ultraFilterGroupCode, 2);
            this.ultraFilterGroupCode.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.ultraFilterGroupCode.DisplayMember = null;
            this.ultraFilterGroupCode.FilterDataSource = null;
            this.ultraFilterGroupCode.FilteredColour = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ultraFilterGroupCode.FilterTitle = "";
            this.ultraFilterGroupCode.FormCaption = "";
            this.ultraFilterGroupCode.GridHeight = 260;
            this.ultraFilterGroupCode.Location = new System.Drawing.Point(134, 61);
            this.ultraFilterGroupCode.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.ultraFilterGroupCode.Name = "ultraFilterGroupCode";
            this.ultraFilterGroupCode.SelectedGridCaption = "";
            this.ultraFilterGroupCode.SelectedGridColumns = null;
            this.ultraFilterGroupCode.SelectedGridView = null;
            this.ultraFilterGroupCode.Size = new System.Drawing.Size(211, 21);
            this.ultraFilterGroupCode.Style = (Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView.ControlStyle)2;
            this.ultraFilterGroupCode.TabIndex = 7;
            this.ultraFilterGroupCode.DataChanged += new System.EventHandler(this.ultraFilterGroupCode_DataChanged);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Checked = true;
            this.chkSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAll.Location = new System.Drawing.Point(6, 97);
            this.chkSelectAll.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(15, 7);
            this.chkSelectAll.TabIndex = 8;
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // CustomerDataUpdateNew_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 380);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerDataUpdateNew_2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Customer Details";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerDataUpdateNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgMainGrid)).EndInit();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgMainGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.Label lblSubFields;
        private System.Windows.Forms.Label lblUpdationFor;
        private System.Windows.Forms.ComboBox cmbSubFields;
        private System.Windows.Forms.Label lblGroupCode;
        private System.Windows.Forms.Label lblSubArea;
        private System.Windows.Forms.ComboBox cmbUpdateFields;
        private System.Windows.Forms.ComboBox cmbSubArea;
    }
}
