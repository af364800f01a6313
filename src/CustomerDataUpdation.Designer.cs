namespace CustomerDataUpdation
{
    partial class CustomerDataUpdation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblGroupCode = new System.Windows.Forms.Label();
            this.grpUpdation = new System.Windows.Forms.GroupBox();
            this.rdbtnOther = new System.Windows.Forms.RadioButton();
            this.rdbtnReligion = new System.Windows.Forms.RadioButton();
            this.rdbtnRelation = new System.Windows.Forms.RadioButton();
            this.rdbtnArea = new System.Windows.Forms.RadioButton();
            this.ultraFilterArea = new Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView();
            this.ultraFilterSubArea = new Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView();
            this.lblSubArea = new System.Windows.Forms.Label();
            this.ultraFilterGroupCode = new Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView();
            this.TableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.grpUpdateArea = new System.Windows.Forms.GroupBox();
            this.chkOffice = new System.Windows.Forms.CheckBox();
            this.chkResidence = new System.Windows.Forms.CheckBox();
            this.grpInclude = new System.Windows.Forms.GroupBox();
            this.lblPincode = new System.Windows.Forms.Label();
            this.lblHPincode = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblHCity = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblHState = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblHCountry = new System.Windows.Forms.Label();
            this.chkInclude = new System.Windows.Forms.CheckBox();
            this.lblSelectSubArea = new System.Windows.Forms.Label();
            this.cmbSubArea = new System.Windows.Forms.ComboBox();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.lblSelectArea = new System.Windows.Forms.Label();
            this.tableLayoutPanelRowDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.lblGroupHeadColor = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblNotEditable = new System.Windows.Forms.Label();
            this.lblGray = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblUpdatedFields = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgMainGrid = new System.Windows.Forms.DataGridView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.MainTableLayout.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this.grpUpdation.SuspendLayout();
            this.TableLayoutPanelBottom.SuspendLayout();
            this.grpUpdateArea.SuspendLayout();
            this.grpInclude.SuspendLayout();
            this.tableLayoutPanelRowDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTableLayout
            // 
            this.MainTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTableLayout.ColumnCount = 1;
            this.MainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayout.Controls.Add(this.tableLayoutPanelTop, 0, 0);
            this.MainTableLayout.Controls.Add(this.TableLayoutPanelBottom, 0, 4);
            this.MainTableLayout.Controls.Add(this.tableLayoutPanelRowDetails, 0, 3);
            this.MainTableLayout.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.MainTableLayout.Controls.Add(this.panel1, 0, 2);
            this.MainTableLayout.Location = new System.Drawing.Point(2, 3);
            this.MainTableLayout.Name = "MainTableLayout";
            this.MainTableLayout.RowCount = 5;
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.MainTableLayout.Size = new System.Drawing.Size(992, 509);
            this.MainTableLayout.TabIndex = 0;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.ColumnCount = 4;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.69388F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.30612F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 346F));
            this.tableLayoutPanelTop.Controls.Add(this.lblArea, 0, 2);
            this.tableLayoutPanelTop.Controls.Add(this.lblGroupCode, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.grpUpdation, 0, 1);
            this.tableLayoutPanelTop.Controls.Add(this.ultraFilterArea, 1, 2);
            this.tableLayoutPanelTop.Controls.Add(this.ultraFilterSubArea, 3, 2);
            this.tableLayoutPanelTop.Controls.Add(this.lblSubArea, 2, 2);
            this.tableLayoutPanelTop.Controls.Add(this.ultraFilterGroupCode, 1, 0);
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 3;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.70588F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.29412F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(739, 119);
            this.tableLayoutPanelTop.TabIndex = 0;
            // 
            // lblArea
            // 
            this.lblArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblArea.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblArea.Location = new System.Drawing.Point(5, 93);
            this.lblArea.Margin = new System.Windows.Forms.Padding(5, 4, 3, 0);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(74, 21);
            this.lblArea.TabIndex = 4;
            this.lblArea.Text = "Select &Area";
            this.lblArea.Visible = false;
            // 
            // lblGroupCode
            // 
            this.lblGroupCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGroupCode.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblGroupCode.Location = new System.Drawing.Point(5, 5);
            this.lblGroupCode.Margin = new System.Windows.Forms.Padding(5, 3, 3, 0);
            this.lblGroupCode.Name = "lblGroupCode";
            this.lblGroupCode.Size = new System.Drawing.Size(83, 30);
            this.lblGroupCode.TabIndex = 0;
            this.lblGroupCode.Text = "Select &Group Code";
            // 
            // grpUpdation
            // 
            this.tableLayoutPanelTop.SetColumnSpan(this.grpUpdation, 4);
            this.grpUpdation.Controls.Add(this.rdbtnOther);
            this.grpUpdation.Controls.Add(this.rdbtnReligion);
            this.grpUpdation.Controls.Add(this.rdbtnRelation);
            this.grpUpdation.Controls.Add(this.rdbtnArea);
            this.grpUpdation.Location = new System.Drawing.Point(3, 41);
            this.grpUpdation.Name = "grpUpdation";
            this.grpUpdation.Size = new System.Drawing.Size(425, 40);
            this.grpUpdation.TabIndex = 3;
            this.grpUpdation.TabStop = false;
            this.grpUpdation.Text = "Updation For";
            // 
            // rdbtnOther
            // 
            this.rdbtnOther.AutoSize = true;
            this.rdbtnOther.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnOther.Location = new System.Drawing.Point(336, 20);
            this.rdbtnOther.Name = "rdbtnOther";
            this.rdbtnOther.Size = new System.Drawing.Size(53, 18);
            this.rdbtnOther.TabIndex = 3;
            this.rdbtnOther.TabStop = true;
            this.rdbtnOther.Text = "Other";
            this.rdbtnOther.UseVisualStyleBackColor = true;
            this.rdbtnOther.CheckedChanged += new System.EventHandler(this.rdbtnOther_CheckedChanged);
            // 
            // rdbtnReligion
            // 
            this.rdbtnReligion.AutoSize = true;
            this.rdbtnReligion.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnReligion.Location = new System.Drawing.Point(221, 20);
            this.rdbtnReligion.Name = "rdbtnReligion";
            this.rdbtnReligion.Size = new System.Drawing.Size(65, 18);
            this.rdbtnReligion.TabIndex = 2;
            this.rdbtnReligion.TabStop = true;
            this.rdbtnReligion.Text = "Religion";
            this.rdbtnReligion.UseVisualStyleBackColor = true;
            this.rdbtnReligion.CheckedChanged += new System.EventHandler(this.rdbtnReligion_CheckedChanged);
            // 
            // rdbtnRelation
            // 
            this.rdbtnRelation.AutoSize = true;
            this.rdbtnRelation.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnRelation.Location = new System.Drawing.Point(105, 20);
            this.rdbtnRelation.Name = "rdbtnRelation";
            this.rdbtnRelation.Size = new System.Drawing.Size(66, 18);
            this.rdbtnRelation.TabIndex = 1;
            this.rdbtnRelation.TabStop = true;
            this.rdbtnRelation.Text = "Relation";
            this.rdbtnRelation.UseVisualStyleBackColor = true;
            this.rdbtnRelation.CheckedChanged += new System.EventHandler(this.rdbtnRelation_CheckedChanged);
            // 
            // rdbtnArea
            // 
            this.rdbtnArea.AutoSize = true;
            this.rdbtnArea.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnArea.Location = new System.Drawing.Point(7, 20);
            this.rdbtnArea.Name = "rdbtnArea";
            this.rdbtnArea.Size = new System.Drawing.Size(48, 18);
            this.rdbtnArea.TabIndex = 0;
            this.rdbtnArea.TabStop = true;
            this.rdbtnArea.Text = "Area";
            this.rdbtnArea.UseVisualStyleBackColor = true;
            // 
            // ultraFilterArea
            // 
            this.ultraFilterArea.AvailableGridCaption = "";
            this.ultraFilterArea.AvailableGridColumns = null;
            this.ultraFilterArea.BackColor = System.Drawing.SystemColors.Control;
            this.ultraFilterArea.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.ultraFilterArea.DisplayMember = null;
            this.ultraFilterArea.FilterDataSource = null;
            this.ultraFilterArea.FilteredColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ultraFilterArea.FilterTitle = "";
            this.ultraFilterArea.FormCaption = "";
            this.ultraFilterArea.GridHeight = 260;
            this.ultraFilterArea.Location = new System.Drawing.Point(94, 88);
            this.ultraFilterArea.Name = "ultraFilterArea";
            this.ultraFilterArea.SelectedGridCaption = "";
            this.ultraFilterArea.SelectedGridColumns = null;
            this.ultraFilterArea.SelectedGridView = null;
            this.ultraFilterArea.Size = new System.Drawing.Size(165, 21);
            this.ultraFilterArea.Style = Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView.ControlStyle.VisualStudio2005;
            this.ultraFilterArea.TabIndex = 5;
            this.ultraFilterArea.Visible = false;
            this.ultraFilterArea.DataChanged += new System.EventHandler(this.ultraFilterArea_DataChanged);
            // 
            // ultraFilterSubArea
            // 
            this.ultraFilterSubArea.AvailableGridCaption = "";
            this.ultraFilterSubArea.AvailableGridColumns = null;
            this.ultraFilterSubArea.BackColor = System.Drawing.SystemColors.Control;
            this.ultraFilterSubArea.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.ultraFilterSubArea.DisplayMember = null;
            this.ultraFilterSubArea.FilterDataSource = null;
            this.ultraFilterSubArea.FilteredColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ultraFilterSubArea.FilterTitle = "";
            this.ultraFilterSubArea.FormCaption = "";
            this.ultraFilterSubArea.GridHeight = 260;
            this.ultraFilterSubArea.Location = new System.Drawing.Point(395, 88);
            this.ultraFilterSubArea.Name = "ultraFilterSubArea";
            this.ultraFilterSubArea.SelectedGridCaption = "";
            this.ultraFilterSubArea.SelectedGridColumns = null;
            this.ultraFilterSubArea.SelectedGridView = null;
            this.ultraFilterSubArea.Size = new System.Drawing.Size(211, 21);
            this.ultraFilterSubArea.Style = Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView.ControlStyle.VisualStudio2005;
            this.ultraFilterSubArea.TabIndex = 7;
            this.ultraFilterSubArea.Visible = false;
            this.ultraFilterSubArea.DataChanged += new System.EventHandler(this.ultraFilterSubArea_DataChanged);
            // 
            // lblSubArea
            // 
            this.lblSubArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubArea.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblSubArea.Location = new System.Drawing.Point(272, 93);
            this.lblSubArea.Margin = new System.Windows.Forms.Padding(10, 4, 3, 0);
            this.lblSubArea.Name = "lblSubArea";
            this.lblSubArea.Size = new System.Drawing.Size(117, 21);
            this.lblSubArea.TabIndex = 6;
            this.lblSubArea.Text = "Select &Sub-Area";
            this.lblSubArea.Visible = false;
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
            this.ultraFilterGroupCode.FilteredColour = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ultraFilterGroupCode.FilterTitle = "";
            this.ultraFilterGroupCode.FormCaption = "";
            this.ultraFilterGroupCode.GridHeight = 260;
            this.ultraFilterGroupCode.Location = new System.Drawing.Point(94, 5);
            this.ultraFilterGroupCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.ultraFilterGroupCode.Name = "ultraFilterGroupCode";
            this.ultraFilterGroupCode.SelectedGridCaption = "";
            this.ultraFilterGroupCode.SelectedGridColumns = null;
            this.ultraFilterGroupCode.SelectedGridView = null;
            this.ultraFilterGroupCode.Size = new System.Drawing.Size(249, 21);
            this.ultraFilterGroupCode.Style = Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView.ControlStyle.VisualStudio2005;
            this.ultraFilterGroupCode.TabIndex = 1;
            this.ultraFilterGroupCode.DataChanged += new System.EventHandler(this.ultraFilterGroupCode_DataChanged);
            // 
            // TableLayoutPanelBottom
            // 
            this.TableLayoutPanelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanelBottom.ColumnCount = 3;
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 570F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelBottom.Controls.Add(this.btnClose, 2, 0);
            this.TableLayoutPanelBottom.Controls.Add(this.btnUpdate, 1, 0);
            this.TableLayoutPanelBottom.Controls.Add(this.grpUpdateArea, 0, 0);
            this.TableLayoutPanelBottom.Location = new System.Drawing.Point(3, 387);
            this.TableLayoutPanelBottom.Name = "TableLayoutPanelBottom";
            this.TableLayoutPanelBottom.RowCount = 1;
            this.TableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelBottom.Size = new System.Drawing.Size(986, 119);
            this.TableLayoutPanelBottom.TabIndex = 3;
            // 
            // grpUpdateArea
            // 
            this.grpUpdateArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpUpdateArea.Controls.Add(this.chkOffice);
            this.grpUpdateArea.Controls.Add(this.chkResidence);
            this.grpUpdateArea.Controls.Add(this.grpInclude);
            this.grpUpdateArea.Controls.Add(this.lblSelectSubArea);
            this.grpUpdateArea.Controls.Add(this.cmbSubArea);
            this.grpUpdateArea.Controls.Add(this.cmbArea);
            this.grpUpdateArea.Controls.Add(this.lblSelectArea);
            this.grpUpdateArea.Location = new System.Drawing.Point(3, 7);
            this.grpUpdateArea.Name = "grpUpdateArea";
            this.grpUpdateArea.Size = new System.Drawing.Size(564, 105);
            this.grpUpdateArea.TabIndex = 0;
            this.grpUpdateArea.TabStop = false;
            this.grpUpdateArea.Text = "Update Area";
            this.grpUpdateArea.Visible = false;
            // 
            // chkOffice
            // 
            this.chkOffice.AutoSize = true;
            this.chkOffice.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOffice.Location = new System.Drawing.Point(434, 34);
            this.chkOffice.Name = "chkOffice";
            this.chkOffice.Size = new System.Drawing.Size(55, 18);
            this.chkOffice.TabIndex = 5;
            this.chkOffice.Text = "&Office";
            this.chkOffice.UseVisualStyleBackColor = true;
            // 
            // chkResidence
            // 
            this.chkResidence.AutoSize = true;
            this.chkResidence.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkResidence.Location = new System.Drawing.Point(434, 11);
            this.chkResidence.Name = "chkResidence";
            this.chkResidence.Size = new System.Drawing.Size(76, 18);
            this.chkResidence.TabIndex = 4;
            this.chkResidence.Text = "Resi&dence";
            this.chkResidence.UseVisualStyleBackColor = true;
            // 
            // grpInclude
            // 
            this.grpInclude.Controls.Add(this.lblPincode);
            this.grpInclude.Controls.Add(this.lblHPincode);
            this.grpInclude.Controls.Add(this.lblCity);
            this.grpInclude.Controls.Add(this.lblHCity);
            this.grpInclude.Controls.Add(this.lblState);
            this.grpInclude.Controls.Add(this.lblHState);
            this.grpInclude.Controls.Add(this.lblCountry);
            this.grpInclude.Controls.Add(this.lblHCountry);
            this.grpInclude.Controls.Add(this.chkInclude);
            this.grpInclude.Location = new System.Drawing.Point(-2, 48);
            this.grpInclude.Name = "grpInclude";
            this.grpInclude.Size = new System.Drawing.Size(570, 50);
            this.grpInclude.TabIndex = 6;
            this.grpInclude.TabStop = false;
            this.grpInclude.Text = "Include Fields";
            // 
            // lblPincode
            // 
            this.lblPincode.AutoSize = true;
            this.lblPincode.Location = new System.Drawing.Point(472, 21);
            this.lblPincode.Name = "lblPincode";
            this.lblPincode.Size = new System.Drawing.Size(35, 13);
            this.lblPincode.TabIndex = 8;
            this.lblPincode.Text = "label6";
            // 
            // lblHPincode
            // 
            this.lblHPincode.AutoSize = true;
            this.lblHPincode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHPincode.Location = new System.Drawing.Point(416, 21);
            this.lblHPincode.Name = "lblHPincode";
            this.lblHPincode.Size = new System.Drawing.Size(51, 14);
            this.lblHPincode.TabIndex = 7;
            this.lblHPincode.Text = "Pincode :";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(223, 21);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(35, 13);
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "label6";
            // 
            // lblHCity
            // 
            this.lblHCity.AutoSize = true;
            this.lblHCity.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHCity.Location = new System.Drawing.Point(188, 21);
            this.lblHCity.Name = "lblHCity";
            this.lblHCity.Size = new System.Drawing.Size(32, 14);
            this.lblHCity.TabIndex = 3;
            this.lblHCity.Text = "City :";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(340, 21);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(35, 13);
            this.lblState.TabIndex = 6;
            this.lblState.Text = "label4";
            // 
            // lblHState
            // 
            this.lblHState.AutoSize = true;
            this.lblHState.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHState.Location = new System.Drawing.Point(301, 21);
            this.lblHState.Name = "lblHState";
            this.lblHState.Size = new System.Drawing.Size(39, 14);
            this.lblHState.TabIndex = 5;
            this.lblHState.Text = "State :";
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(84, 21);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(35, 13);
            this.lblCountry.TabIndex = 2;
            this.lblCountry.Text = "label2";
            // 
            // lblHCountry
            // 
            this.lblHCountry.AutoSize = true;
            this.lblHCountry.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHCountry.Location = new System.Drawing.Point(29, 21);
            this.lblHCountry.Name = "lblHCountry";
            this.lblHCountry.Size = new System.Drawing.Size(54, 14);
            this.lblHCountry.TabIndex = 1;
            this.lblHCountry.Text = "Country  :";
            // 
            // chkInclude
            // 
            this.chkInclude.AutoSize = true;
            this.chkInclude.Location = new System.Drawing.Point(10, 21);
            this.chkInclude.Name = "chkInclude";
            this.chkInclude.Size = new System.Drawing.Size(15, 14);
            this.chkInclude.TabIndex = 0;
            this.chkInclude.UseVisualStyleBackColor = true;
            // 
            // lblSelectSubArea
            // 
            this.lblSelectSubArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectSubArea.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblSelectSubArea.Location = new System.Drawing.Point(208, 17);
            this.lblSelectSubArea.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.lblSelectSubArea.Name = "lblSelectSubArea";
            this.lblSelectSubArea.Size = new System.Drawing.Size(100, 21);
            this.lblSelectSubArea.TabIndex = 2;
            this.lblSelectSubArea.Text = "Select Sub-Ar&ea";
            this.lblSelectSubArea.Visible = false;
            // 
            // cmbSubArea
            // 
            this.cmbSubArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSubArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubArea.FormattingEnabled = true;
            this.cmbSubArea.ItemHeight = 13;
            this.cmbSubArea.Location = new System.Drawing.Point(310, 17);
            this.cmbSubArea.Name = "cmbSubArea";
            this.cmbSubArea.Size = new System.Drawing.Size(115, 21);
            this.cmbSubArea.TabIndex = 3;
            this.cmbSubArea.Visible = false;
            this.cmbSubArea.SelectedIndexChanged += new System.EventHandler(this.cmbSubArea_SelectedIndexChanged);
            // 
            // cmbArea
            // 
            this.cmbArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.ItemHeight = 13;
            this.cmbArea.Location = new System.Drawing.Point(80, 17);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(115, 21);
            this.cmbArea.TabIndex = 1;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // lblSelectArea
            // 
            this.lblSelectArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectArea.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblSelectArea.Location = new System.Drawing.Point(0, 17);
            this.lblSelectArea.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.lblSelectArea.Name = "lblSelectArea";
            this.lblSelectArea.Size = new System.Drawing.Size(81, 21);
            this.lblSelectArea.TabIndex = 0;
            this.lblSelectArea.Text = "Select A&rea";
            // 
            // tableLayoutPanelRowDetails
            // 
            this.tableLayoutPanelRowDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRowDetails.ColumnCount = 8;
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 429F));
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelRowDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanelRowDetails.Controls.Add(this.lblRowCount, 0, 0);
            this.tableLayoutPanelRowDetails.Controls.Add(this.lblGroupHeadColor, 7, 0);
            this.tableLayoutPanelRowDetails.Controls.Add(this.lblBlue, 6, 0);
            this.tableLayoutPanelRowDetails.Controls.Add(this.lblNotEditable, 5, 0);
            this.tableLayoutPanelRowDetails.Controls.Add(this.lblGray, 4, 0);
            this.tableLayoutPanelRowDetails.Controls.Add(this.lblGreen, 2, 0);
            this.tableLayoutPanelRowDetails.Controls.Add(this.lblUpdatedFields, 3, 0);
            this.tableLayoutPanelRowDetails.Location = new System.Drawing.Point(3, 357);
            this.tableLayoutPanelRowDetails.Name = "tableLayoutPanelRowDetails";
            this.tableLayoutPanelRowDetails.RowCount = 1;
            this.tableLayoutPanelRowDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRowDetails.Size = new System.Drawing.Size(986, 24);
            this.tableLayoutPanelRowDetails.TabIndex = 2;
            // 
            // lblRowCount
            // 
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRowCount.Location = new System.Drawing.Point(3, 5);
            this.lblRowCount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(37, 14);
            this.lblRowCount.TabIndex = 4;
            this.lblRowCount.Text = "label2";
            // 
            // lblGroupHeadColor
            // 
            this.lblGroupHeadColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupHeadColor.AutoSize = true;
            this.lblGroupHeadColor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupHeadColor.Location = new System.Drawing.Point(917, 5);
            this.lblGroupHeadColor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblGroupHeadColor.Name = "lblGroupHeadColor";
            this.lblGroupHeadColor.Size = new System.Drawing.Size(66, 14);
            this.lblGroupHeadColor.TabIndex = 1;
            this.lblGroupHeadColor.Text = "Group Head";
            // 
            // lblBlue
            // 
            this.lblBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.lblBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBlue.Location = new System.Drawing.Point(892, 5);
            this.lblBlue.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(14, 15);
            this.lblBlue.TabIndex = 6;
            // 
            // lblNotEditable
            // 
            this.lblNotEditable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotEditable.AutoSize = true;
            this.lblNotEditable.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotEditable.Location = new System.Drawing.Point(814, 5);
            this.lblNotEditable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblNotEditable.Name = "lblNotEditable";
            this.lblNotEditable.Size = new System.Drawing.Size(68, 14);
            this.lblNotEditable.TabIndex = 5;
            this.lblNotEditable.Text = "Not Editable";
            // 
            // lblGray
            // 
            this.lblGray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGray.BackColor = System.Drawing.Color.Gainsboro;
            this.lblGray.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGray.Location = new System.Drawing.Point(792, 5);
            this.lblGray.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblGray.Name = "lblGray";
            this.lblGray.Size = new System.Drawing.Size(14, 15);
            this.lblGray.TabIndex = 2;
            // 
            // lblGreen
            // 
            this.lblGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))));
            this.lblGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGreen.Location = new System.Drawing.Point(683, 5);
            this.lblGreen.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(14, 15);
            this.lblGreen.TabIndex = 7;
            // 
            // lblUpdatedFields
            // 
            this.lblUpdatedFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdatedFields.AutoSize = true;
            this.lblUpdatedFields.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdatedFields.Location = new System.Drawing.Point(703, 5);
            this.lblUpdatedFields.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblUpdatedFields.Name = "lblUpdatedFields";
            this.lblUpdatedFields.Size = new System.Drawing.Size(81, 14);
            this.lblUpdatedFields.TabIndex = 5;
            this.lblUpdatedFields.Text = "Updated Fields";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 399F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 128);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(986, 22);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dgMainGrid);
            this.panel1.Location = new System.Drawing.Point(3, 156);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(986, 195);
            this.panel1.TabIndex = 1;
            // 
            // dgMainGrid
            // 
            this.dgMainGrid.AllowUserToAddRows = false;
            this.dgMainGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMainGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMainGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgMainGrid.Location = new System.Drawing.Point(4, 6);
            this.dgMainGrid.Name = "dgMainGrid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMainGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgMainGrid.RowHeadersVisible = false;
            this.dgMainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMainGrid.Size = new System.Drawing.Size(979, 187);
            this.dgMainGrid.TabIndex = 0;
            this.dgMainGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMainGrid_CellContentClick);
            this.dgMainGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMainGrid_CellLeave);
            this.dgMainGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgMainGrid_CellPainting);
            this.dgMainGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgMainGrid_CellValidating);
            this.dgMainGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgMainGrid_CurrentCellDirtyStateChanged);
            this.dgMainGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMainGrid_DataError);
            this.dgMainGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgMainGrid_EditingControlShowing);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = global::CustomerDataUpdation.Properties.Resources.btn_C;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(872, 70);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(111, 34);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.BackgroundImage = global::CustomerDataUpdation.Properties.Resources.btn_C;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(752, 70);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(111, 34);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "&Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnUpdate.MouseLeave += new System.EventHandler(this.btnUpdate_MouseLeave);
            this.btnUpdate.MouseHover += new System.EventHandler(this.btnUpdate_MouseHover);
            // 
            // CustomerDataUpdation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 512);
            this.Controls.Add(this.MainTableLayout);
            this.Name = "CustomerDataUpdation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Data Updation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerDataUpdation_Load);
            this.MainTableLayout.ResumeLayout(false);
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.grpUpdation.ResumeLayout(false);
            this.grpUpdation.PerformLayout();
            this.TableLayoutPanelBottom.ResumeLayout(false);
            this.grpUpdateArea.ResumeLayout(false);
            this.grpUpdateArea.PerformLayout();
            this.grpInclude.ResumeLayout(false);
            this.grpInclude.PerformLayout();
            this.tableLayoutPanelRowDetails.ResumeLayout(false);
            this.tableLayoutPanelRowDetails.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMainGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel MainTableLayout;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.Label lblGroupCode;
        private System.Windows.Forms.GroupBox grpUpdation;
        private System.Windows.Forms.RadioButton rdbtnArea;
        private System.Windows.Forms.RadioButton rdbtnReligion;
        private System.Windows.Forms.RadioButton rdbtnRelation;
        private System.Windows.Forms.RadioButton rdbtnOther;        
        private System.Windows.Forms.Label lblSubArea;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelBottom;
        private System.Windows.Forms.GroupBox grpUpdateArea;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Label lblSelectArea;
        private System.Windows.Forms.Label lblSelectSubArea;
        private System.Windows.Forms.ComboBox cmbSubArea;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnClose;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView ultraFilterArea;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView ultraFilterSubArea;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.GroupBox grpInclude;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblHCity;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblHState;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lblHCountry;
        private System.Windows.Forms.CheckBox chkInclude;
        private System.Windows.Forms.Label lblPincode;
        private System.Windows.Forms.Label lblHPincode;
        private System.Windows.Forms.CheckBox chkOffice;
        private System.Windows.Forms.CheckBox chkResidence;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRowDetails;
        private System.Windows.Forms.Label lblRowCount;
        private System.Windows.Forms.Label lblGray;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterButtonView ultraFilterGroupCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgMainGrid;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Label lblNotEditable;
        private System.Windows.Forms.Label lblGroupHeadColor;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblUpdatedFields;
    }
}
