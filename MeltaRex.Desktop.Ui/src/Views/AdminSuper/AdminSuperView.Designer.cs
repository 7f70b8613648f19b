namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    partial class AdminSuperView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminSuperView));
            this.toolStrip1 = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.btnToolStripCommonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelGroupName = new System.Windows.Forms.ToolStripLabel();
            this.btnToolStripCommonRefresh = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.ucRelationalView1 = new MeltaRex.Desktop.Ui.Views.AdminSuper.Relational.UcRelationalView();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.ucRelationalView2 = new MeltaRex.Desktop.Ui.Views.AdminSuper.Relational.UcRelationalView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkRelationalIndexesEnabled = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.pnlAdvancedOperations = new System.Windows.Forms.Panel();
            this.userControlCopyFolderNamesToIndex1 = new MeltaRex.Desktop.Ui.Views.AdminIndexes.UserControlCopyFolderNamesToIndex();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnAdvancedLinkedIndexRelationshipsBrowse = new System.Windows.Forms.Button();
            this.txtAdvancedLinkedIndexRelationshipsPath = new System.Windows.Forms.TextBox();
            this.grpAdvancedIndexRelationshipsIndexType = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbAdvancedImportLindexIndexRelationships = new System.Windows.Forms.ComboBox();
            this.radAdvancedByIndexNames = new System.Windows.Forms.RadioButton();
            this.radAdvancedByIndexIds = new System.Windows.Forms.RadioButton();
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate = new System.Windows.Forms.Button();
            this.btnAdvancedCreateLinkedIndexes = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAdvancedDownloadExcelTemplate = new System.Windows.Forms.Button();
            this.btnAdvancedBrowseExcelFilePath = new System.Windows.Forms.Button();
            this.txtAdvancedExcelFilePath = new System.Windows.Forms.TextBox();
            this.btnAdvancedUpdateIndexValuesFromExcel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnAdvancedSplitIndex = new System.Windows.Forms.Button();
            this.txtSplitNamePreviewFolder = new System.Windows.Forms.TextBox();
            this.cmbAdvancedSplitIndexType = new System.Windows.Forms.ComboBox();
            this.chkNameSplitOnlyOuputToTextfile = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAdvancedSplitIndexAndSeperator = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIndexViewFilterTooltip = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIndexViewFilterOnCaption = new System.Windows.Forms.TextBox();
            this.txtIndexViewFilterOffCaption = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtIndexViewFilterOnTypeIds = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSelectFavouriteForIndexFilterOn = new System.Windows.Forms.Button();
            this.btnSelectDefaultForIndexFilterOn = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSelectFavouriteForIndexFilterOFF = new System.Windows.Forms.Button();
            this.btnSelectDefaultForIndexFilterOFF = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.userControlRunCustomSql1 = new UserControlRunCustomSql();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.userControlGlobalSettingChange1 = new UserControlGlobalSettingChange();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.userControlVersOptions1 = new UserControlVersOptions();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.userControlSecurity1 = new UserControlSecurity();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ucSuperBeta1 = new UcSuperBeta();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ucJoinPropTypeView1 = new MeltaRex.Desktop.Ui.Views.AdminIndexes.JoinPropType.UcJoinPropTypeView();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.miniToolStrip = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPermissions = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.pnlAdvancedOperations.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpAdvancedIndexRelationshipsIndexType.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolStripCommonSave,
            this.toolStripSeparator1,
            this.toolStripLabelGroupName,
            this.btnToolStripCommonRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(788, 25);
            this.toolStrip1.SuppressHighlighting = true;
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnToolStripCommonSave
            // 
            this.btnToolStripCommonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripCommonSave.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripCommonSave.Image")));
            this.btnToolStripCommonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripCommonSave.Name = "btnToolStripCommonSave";
            this.btnToolStripCommonSave.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripCommonSave.Text = "Save";
            this.btnToolStripCommonSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelGroupName
            // 
            this.toolStripLabelGroupName.Name = "toolStripLabelGroupName";
            this.toolStripLabelGroupName.Size = new System.Drawing.Size(0, 22);
            // 
            // btnToolStripCommonRefresh
            // 
            this.btnToolStripCommonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripCommonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripCommonRefresh.Image")));
            this.btnToolStripCommonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripCommonRefresh.Name = "btnToolStripCommonRefresh";
            this.btnToolStripCommonRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripCommonRefresh.Text = "Refresh";
            this.btnToolStripCommonRefresh.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(788, 597);
            this.tabControl1.TabIndex = 17;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tabControl2);
            this.tabPage9.Controls.Add(this.panel1);
            this.tabPage9.Location = new System.Drawing.Point(4, 23);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(780, 570);
            this.tabPage9.TabIndex = 9;
            this.tabPage9.Text = "Relational Indexes";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 29);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(774, 538);
            this.tabControl2.TabIndex = 65;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.ucRelationalView1);
            this.tabPage10.Location = new System.Drawing.Point(4, 23);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(766, 511);
            this.tabPage10.TabIndex = 0;
            this.tabPage10.Text = "User-Defined";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // ucRelationalView1
            // 
            this.ucRelationalView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRelationalView1.Location = new System.Drawing.Point(3, 3);
            this.ucRelationalView1.Name = "ucRelationalView1";
            this.ucRelationalView1.Size = new System.Drawing.Size(760, 505);
            this.ucRelationalView1.TabIndex = 0;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.ucRelationalView2);
            this.tabPage11.Location = new System.Drawing.Point(4, 23);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(766, 512);
            this.tabPage11.TabIndex = 1;
            this.tabPage11.Text = "Workflow";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // ucRelationalView2
            // 
            this.ucRelationalView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRelationalView2.Location = new System.Drawing.Point(3, 3);
            this.ucRelationalView2.Name = "ucRelationalView2";
            this.ucRelationalView2.Size = new System.Drawing.Size(760, 506);
            this.ucRelationalView2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkRelationalIndexesEnabled);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 26);
            this.panel1.TabIndex = 1;
            // 
            // chkRelationalIndexesEnabled
            // 
            this.chkRelationalIndexesEnabled.AutoSize = true;
            this.chkRelationalIndexesEnabled.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.chkRelationalIndexesEnabled.Location = new System.Drawing.Point(5, 3);
            this.chkRelationalIndexesEnabled.Name = "chkRelationalIndexesEnabled";
            this.chkRelationalIndexesEnabled.Size = new System.Drawing.Size(154, 18);
            this.chkRelationalIndexesEnabled.TabIndex = 58;
            this.chkRelationalIndexesEnabled.Text = "Relational indexes enabled";
            this.chkRelationalIndexesEnabled.UseVisualStyleBackColor = true;
            this.chkRelationalIndexesEnabled.Click += new System.EventHandler(this.chkRelationalIndexesEnabled_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Controls.Add(this.pnlAdvancedOperations);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(780, 570);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "Advanced Operations";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // pnlAdvancedOperations
            // 
            this.pnlAdvancedOperations.AutoScroll = true;
            this.pnlAdvancedOperations.Controls.Add(this.userControlCopyFolderNamesToIndex1);
            this.pnlAdvancedOperations.Controls.Add(this.groupBox4);
            this.pnlAdvancedOperations.Controls.Add(this.groupBox2);
            this.pnlAdvancedOperations.Controls.Add(this.groupBox1);
            this.pnlAdvancedOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdvancedOperations.Location = new System.Drawing.Point(0, 0);
            this.pnlAdvancedOperations.Name = "pnlAdvancedOperations";
            this.pnlAdvancedOperations.Size = new System.Drawing.Size(780, 570);
            this.pnlAdvancedOperations.TabIndex = 53;
            // 
            // userControlCopyFolderNamesToIndex1
            // 
            this.userControlCopyFolderNamesToIndex1.Location = new System.Drawing.Point(8, 306);
            this.userControlCopyFolderNamesToIndex1.Name = "userControlCopyFolderNamesToIndex1";
            this.userControlCopyFolderNamesToIndex1.Size = new System.Drawing.Size(579, 150);
            this.userControlCopyFolderNamesToIndex1.TabIndex = 68;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnAdvancedLinkedIndexRelationshipsBrowse);
            this.groupBox4.Controls.Add(this.txtAdvancedLinkedIndexRelationshipsPath);
            this.groupBox4.Controls.Add(this.grpAdvancedIndexRelationshipsIndexType);
            this.groupBox4.Controls.Add(this.radAdvancedByIndexNames);
            this.groupBox4.Controls.Add(this.radAdvancedByIndexIds);
            this.groupBox4.Controls.Add(this.btnAdvancedLinkedIndexesDownloadExcelTemplate);
            this.groupBox4.Controls.Add(this.btnAdvancedCreateLinkedIndexes);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.groupBox4.Location = new System.Drawing.Point(8, 635);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(584, 316);
            this.groupBox4.TabIndex = 67;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Import linked index relationships from tab deliminated file.  Allows up to 10 index ID' to be linked.";
            // 
            // btnAdvancedLinkedIndexRelationshipsBrowse
            // 
            this.btnAdvancedLinkedIndexRelationshipsBrowse.Location = new System.Drawing.Point(16, 240);
            this.btnAdvancedLinkedIndexRelationshipsBrowse.Name = "btnAdvancedLinkedIndexRelationshipsBrowse";
            this.btnAdvancedLinkedIndexRelationshipsBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnAdvancedLinkedIndexRelationshipsBrowse.TabIndex = 71;
            this.btnAdvancedLinkedIndexRelationshipsBrowse.Text = "Browse";
            this.btnAdvancedLinkedIndexRelationshipsBrowse.UseVisualStyleBackColor = true;
            this.btnAdvancedLinkedIndexRelationshipsBrowse.Click += new System.EventHandler(this.btnAdvancedLinkedIndexRelationshipsBrowse_Click);
            // 
            // txtAdvancedLinkedIndexRelationshipsPath
            // 
            this.txtAdvancedLinkedIndexRelationshipsPath.Location = new System.Drawing.Point(97, 242);
            this.txtAdvancedLinkedIndexRelationshipsPath.Name = "txtAdvancedLinkedIndexRelationshipsPath";
            this.txtAdvancedLinkedIndexRelationshipsPath.Size = new System.Drawing.Size(257, 20);
            this.txtAdvancedLinkedIndexRelationshipsPath.TabIndex = 70;
            this.txtAdvancedLinkedIndexRelationshipsPath.Text = "Tab deliminted text file";
            // 
            // grpAdvancedIndexRelationshipsIndexType
            // 
            this.grpAdvancedIndexRelationshipsIndexType.Controls.Add(this.label15);
            this.grpAdvancedIndexRelationshipsIndexType.Controls.Add(this.cmbAdvancedImportLindexIndexRelationships);
            this.grpAdvancedIndexRelationshipsIndexType.Enabled = false;
            this.grpAdvancedIndexRelationshipsIndexType.Location = new System.Drawing.Point(42, 123);
            this.grpAdvancedIndexRelationshipsIndexType.Name = "grpAdvancedIndexRelationshipsIndexType";
            this.grpAdvancedIndexRelationshipsIndexType.Size = new System.Drawing.Size(371, 100);
            this.grpAdvancedIndexRelationshipsIndexType.TabIndex = 69;
            this.grpAdvancedIndexRelationshipsIndexType.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 14);
            this.label15.TabIndex = 60;
            this.label15.Text = "Property Type:";
            // 
            // cmbAdvancedImportLindexIndexRelationships
            // 
            this.cmbAdvancedImportLindexIndexRelationships.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAdvancedImportLindexIndexRelationships.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAdvancedImportLindexIndexRelationships.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdvancedImportLindexIndexRelationships.FormattingEnabled = true;
            this.cmbAdvancedImportLindexIndexRelationships.Location = new System.Drawing.Point(12, 53);
            this.cmbAdvancedImportLindexIndexRelationships.Name = "cmbAdvancedImportLindexIndexRelationships";
            this.cmbAdvancedImportLindexIndexRelationships.Size = new System.Drawing.Size(338, 22);
            this.cmbAdvancedImportLindexIndexRelationships.TabIndex = 59;
            // 
            // radAdvancedByIndexNames
            // 
            this.radAdvancedByIndexNames.AutoSize = true;
            this.radAdvancedByIndexNames.Location = new System.Drawing.Point(16, 99);
            this.radAdvancedByIndexNames.Name = "radAdvancedByIndexNames";
            this.radAdvancedByIndexNames.Size = new System.Drawing.Size(97, 18);
            this.radAdvancedByIndexNames.TabIndex = 68;
            this.radAdvancedByIndexNames.TabStop = true;
            this.radAdvancedByIndexNames.Text = "By Index Name";
            this.radAdvancedByIndexNames.UseVisualStyleBackColor = true;
            // 
            // radAdvancedByIndexIds
            // 
            this.radAdvancedByIndexIds.AutoSize = true;
            this.radAdvancedByIndexIds.Checked = true;
            this.radAdvancedByIndexIds.Location = new System.Drawing.Point(16, 76);
            this.radAdvancedByIndexIds.Name = "radAdvancedByIndexIds";
            this.radAdvancedByIndexIds.Size = new System.Drawing.Size(78, 18);
            this.radAdvancedByIndexIds.TabIndex = 67;
            this.radAdvancedByIndexIds.TabStop = true;
            this.radAdvancedByIndexIds.Text = "By Index Id";
            this.radAdvancedByIndexIds.UseVisualStyleBackColor = true;
            this.radAdvancedByIndexIds.CheckedChanged += new System.EventHandler(this.radAdvancedByIndexIds_CheckedChanged);
            // 
            // btnAdvancedLinkedIndexesDownloadExcelTemplate
            // 
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.AutoSize = true;
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvancedLinkedIndexesDownloadExcelTemplate.BackgroundImage")));
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.FlatAppearance.BorderSize = 0;
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.Location = new System.Drawing.Point(16, 35);
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.Name = "btnAdvancedLinkedIndexesDownloadExcelTemplate";
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.Size = new System.Drawing.Size(161, 24);
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.TabIndex = 66;
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.Text = "Download Excel Template";
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.UseVisualStyleBackColor = true;
            this.btnAdvancedLinkedIndexesDownloadExcelTemplate.Click += new System.EventHandler(this.btnAdvancedLinkedIndexesDownloadExcelTemplate_Click);
            // 
            // btnAdvancedCreateLinkedIndexes
            // 
            this.btnAdvancedCreateLinkedIndexes.AutoSize = true;
            this.btnAdvancedCreateLinkedIndexes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvancedCreateLinkedIndexes.BackgroundImage")));
            this.btnAdvancedCreateLinkedIndexes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdvancedCreateLinkedIndexes.FlatAppearance.BorderSize = 0;
            this.btnAdvancedCreateLinkedIndexes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedCreateLinkedIndexes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedCreateLinkedIndexes.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnAdvancedCreateLinkedIndexes.Location = new System.Drawing.Point(16, 279);
            this.btnAdvancedCreateLinkedIndexes.Name = "btnAdvancedCreateLinkedIndexes";
            this.btnAdvancedCreateLinkedIndexes.Size = new System.Drawing.Size(151, 24);
            this.btnAdvancedCreateLinkedIndexes.TabIndex = 61;
            this.btnAdvancedCreateLinkedIndexes.Text = "Create Linked Properties";
            this.btnAdvancedCreateLinkedIndexes.UseVisualStyleBackColor = true;
            this.btnAdvancedCreateLinkedIndexes.Click += new System.EventHandler(this.btnAdvancedCreateLinkedIndexes_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAdvancedDownloadExcelTemplate);
            this.groupBox2.Controls.Add(this.btnAdvancedBrowseExcelFilePath);
            this.groupBox2.Controls.Add(this.txtAdvancedExcelFilePath);
            this.groupBox2.Controls.Add(this.btnAdvancedUpdateIndexValuesFromExcel);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.groupBox2.Location = new System.Drawing.Point(8, 462);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(584, 170);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = resources.GetString("groupBox2.Text");
            // 
            // btnAdvancedDownloadExcelTemplate
            // 
            this.btnAdvancedDownloadExcelTemplate.AutoSize = true;
            this.btnAdvancedDownloadExcelTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvancedDownloadExcelTemplate.BackgroundImage")));
            this.btnAdvancedDownloadExcelTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdvancedDownloadExcelTemplate.FlatAppearance.BorderSize = 0;
            this.btnAdvancedDownloadExcelTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedDownloadExcelTemplate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedDownloadExcelTemplate.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnAdvancedDownloadExcelTemplate.Location = new System.Drawing.Point(19, 51);
            this.btnAdvancedDownloadExcelTemplate.Name = "btnAdvancedDownloadExcelTemplate";
            this.btnAdvancedDownloadExcelTemplate.Size = new System.Drawing.Size(161, 24);
            this.btnAdvancedDownloadExcelTemplate.TabIndex = 65;
            this.btnAdvancedDownloadExcelTemplate.Text = "Download Excel Template";
            this.btnAdvancedDownloadExcelTemplate.UseVisualStyleBackColor = true;
            this.btnAdvancedDownloadExcelTemplate.Click += new System.EventHandler(this.btnAdvancedDownloadExcelTemplate_Click);
            // 
            // btnAdvancedBrowseExcelFilePath
            // 
            this.btnAdvancedBrowseExcelFilePath.Location = new System.Drawing.Point(19, 94);
            this.btnAdvancedBrowseExcelFilePath.Name = "btnAdvancedBrowseExcelFilePath";
            this.btnAdvancedBrowseExcelFilePath.Size = new System.Drawing.Size(75, 23);
            this.btnAdvancedBrowseExcelFilePath.TabIndex = 64;
            this.btnAdvancedBrowseExcelFilePath.Text = "Browse";
            this.btnAdvancedBrowseExcelFilePath.UseVisualStyleBackColor = true;
            this.btnAdvancedBrowseExcelFilePath.Click += new System.EventHandler(this.btnAdvancedBrowseExcelFilePath_Click);
            // 
            // txtAdvancedExcelFilePath
            // 
            this.txtAdvancedExcelFilePath.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.txtAdvancedExcelFilePath.Location = new System.Drawing.Point(100, 96);
            this.txtAdvancedExcelFilePath.Name = "txtAdvancedExcelFilePath";
            this.txtAdvancedExcelFilePath.Size = new System.Drawing.Size(257, 20);
            this.txtAdvancedExcelFilePath.TabIndex = 63;
            this.txtAdvancedExcelFilePath.Text = "Tab delimintatd text file";
            // 
            // btnAdvancedUpdateIndexValuesFromExcel
            // 
            this.btnAdvancedUpdateIndexValuesFromExcel.AutoSize = true;
            this.btnAdvancedUpdateIndexValuesFromExcel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvancedUpdateIndexValuesFromExcel.BackgroundImage")));
            this.btnAdvancedUpdateIndexValuesFromExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdvancedUpdateIndexValuesFromExcel.FlatAppearance.BorderSize = 0;
            this.btnAdvancedUpdateIndexValuesFromExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedUpdateIndexValuesFromExcel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedUpdateIndexValuesFromExcel.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnAdvancedUpdateIndexValuesFromExcel.Location = new System.Drawing.Point(16, 140);
            this.btnAdvancedUpdateIndexValuesFromExcel.Name = "btnAdvancedUpdateIndexValuesFromExcel";
            this.btnAdvancedUpdateIndexValuesFromExcel.Size = new System.Drawing.Size(110, 24);
            this.btnAdvancedUpdateIndexValuesFromExcel.TabIndex = 61;
            this.btnAdvancedUpdateIndexValuesFromExcel.Text = "Update";
            this.btnAdvancedUpdateIndexValuesFromExcel.UseVisualStyleBackColor = true;
            this.btnAdvancedUpdateIndexValuesFromExcel.Click += new System.EventHandler(this.btnAdvancedUpdateIndexValuesFromExcel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btnAdvancedSplitIndex);
            this.groupBox1.Controls.Add(this.txtSplitNamePreviewFolder);
            this.groupBox1.Controls.Add(this.cmbAdvancedSplitIndexType);
            this.groupBox1.Controls.Add(this.chkNameSplitOnlyOuputToTextfile);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtAdvancedSplitIndexAndSeperator);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.groupBox1.Location = new System.Drawing.Point(8, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(584, 286);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Split property from format 'lastname husbandfirstname and wifefirstname' into 2 different indexes 'lastname husbandfirstname' and 'lastname wifefirstname'";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label10.Location = new System.Drawing.Point(22, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 14);
            this.label10.TabIndex = 56;
            this.label10.Text = "Property Type:";
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.button1.Location = new System.Drawing.Point(22, 208);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 62;
            this.button1.Text = "Browse";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAdvancedSplitIndex
            // 
            this.btnAdvancedSplitIndex.AutoSize = true;
            this.btnAdvancedSplitIndex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvancedSplitIndex.BackgroundImage")));
            this.btnAdvancedSplitIndex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdvancedSplitIndex.FlatAppearance.BorderSize = 0;
            this.btnAdvancedSplitIndex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedSplitIndex.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedSplitIndex.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnAdvancedSplitIndex.Location = new System.Drawing.Point(22, 248);
            this.btnAdvancedSplitIndex.Name = "btnAdvancedSplitIndex";
            this.btnAdvancedSplitIndex.Size = new System.Drawing.Size(110, 24);
            this.btnAdvancedSplitIndex.TabIndex = 54;
            this.btnAdvancedSplitIndex.Text = "Split";
            this.btnAdvancedSplitIndex.UseVisualStyleBackColor = true;
            this.btnAdvancedSplitIndex.Click += new System.EventHandler(this.btnAdvancedSplitIndex_Click);
            // 
            // txtSplitNamePreviewFolder
            // 
            this.txtSplitNamePreviewFolder.Location = new System.Drawing.Point(103, 210);
            this.txtSplitNamePreviewFolder.Name = "txtSplitNamePreviewFolder";
            this.txtSplitNamePreviewFolder.Size = new System.Drawing.Size(257, 20);
            this.txtSplitNamePreviewFolder.TabIndex = 61;
            this.txtSplitNamePreviewFolder.Text = "text files directory";
            // 
            // cmbAdvancedSplitIndexType
            // 
            this.cmbAdvancedSplitIndexType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAdvancedSplitIndexType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAdvancedSplitIndexType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdvancedSplitIndexType.FormattingEnabled = true;
            this.cmbAdvancedSplitIndexType.Location = new System.Drawing.Point(22, 76);
            this.cmbAdvancedSplitIndexType.Name = "cmbAdvancedSplitIndexType";
            this.cmbAdvancedSplitIndexType.Size = new System.Drawing.Size(338, 22);
            this.cmbAdvancedSplitIndexType.TabIndex = 53;
            // 
            // chkNameSplitOnlyOuputToTextfile
            // 
            this.chkNameSplitOnlyOuputToTextfile.AutoSize = true;
            this.chkNameSplitOnlyOuputToTextfile.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.chkNameSplitOnlyOuputToTextfile.Location = new System.Drawing.Point(22, 180);
            this.chkNameSplitOnlyOuputToTextfile.Name = "chkNameSplitOnlyOuputToTextfile";
            this.chkNameSplitOnlyOuputToTextfile.Size = new System.Drawing.Size(145, 18);
            this.chkNameSplitOnlyOuputToTextfile.TabIndex = 60;
            this.chkNameSplitOnlyOuputToTextfile.Text = "Preview only to textfiles:";
            this.chkNameSplitOnlyOuputToTextfile.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label9.Location = new System.Drawing.Point(22, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(220, 14);
            this.label9.TabIndex = 57;
            this.label9.Text = "Seperator 'and' notation (not case sensitive)";
            // 
            // txtAdvancedSplitIndexAndSeperator
            // 
            this.txtAdvancedSplitIndexAndSeperator.Location = new System.Drawing.Point(22, 141);
            this.txtAdvancedSplitIndexAndSeperator.Name = "txtAdvancedSplitIndexAndSeperator";
            this.txtAdvancedSplitIndexAndSeperator.Size = new System.Drawing.Size(338, 20);
            this.txtAdvancedSplitIndexAndSeperator.TabIndex = 58;
            this.txtAdvancedSplitIndexAndSeperator.Text = "and &";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel6);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(780, 570);
            this.tabPage1.TabIndex = 12;
            this.tabPage1.Text = "Smart Folders";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.txtIndexViewFilterTooltip, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.txtIndexViewFilterOnCaption, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtIndexViewFilterOffCaption, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.panel2, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.panel6, 1, 5);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 8;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(774, 564);
            this.tableLayoutPanel6.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 14);
            this.label1.TabIndex = 64;
            this.label1.Text = "Index view filter tooltip:";
            // 
            // txtIndexViewFilterTooltip
            // 
            this.txtIndexViewFilterTooltip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIndexViewFilterTooltip.Location = new System.Drawing.Point(203, 29);
            this.txtIndexViewFilterTooltip.Name = "txtIndexViewFilterTooltip";
            this.txtIndexViewFilterTooltip.Size = new System.Drawing.Size(568, 20);
            this.txtIndexViewFilterTooltip.TabIndex = 65;
            this.txtIndexViewFilterTooltip.Text = "Filter out indexes not being used by any documents";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 14);
            this.label2.TabIndex = 66;
            this.label2.Text = "Index view filter ON caption:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 14);
            this.label3.TabIndex = 67;
            this.label3.Text = "Index view filter OFF caption:";
            // 
            // txtIndexViewFilterOnCaption
            // 
            this.txtIndexViewFilterOnCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIndexViewFilterOnCaption.Location = new System.Drawing.Point(203, 51);
            this.txtIndexViewFilterOnCaption.Name = "txtIndexViewFilterOnCaption";
            this.txtIndexViewFilterOnCaption.Size = new System.Drawing.Size(568, 20);
            this.txtIndexViewFilterOnCaption.TabIndex = 68;
            // 
            // txtIndexViewFilterOffCaption
            // 
            this.txtIndexViewFilterOffCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIndexViewFilterOffCaption.Location = new System.Drawing.Point(203, 74);
            this.txtIndexViewFilterOffCaption.Name = "txtIndexViewFilterOffCaption";
            this.txtIndexViewFilterOffCaption.Size = new System.Drawing.Size(568, 20);
            this.txtIndexViewFilterOffCaption.TabIndex = 69;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(183, 14);
            this.label4.TabIndex = 70;
            this.label4.Text = "Index view filter OFF search criteria:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(178, 14);
            this.label5.TabIndex = 71;
            this.label5.Text = "Index view filter ON search criteria:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtIndexViewFilterOnTypeIds);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.btnSelectFavouriteForIndexFilterOn);
            this.panel2.Controls.Add(this.btnSelectDefaultForIndexFilterOn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(203, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(568, 28);
            this.panel2.TabIndex = 75;
            // 
            // txtIndexViewFilterOnTypeIds
            // 
            this.txtIndexViewFilterOnTypeIds.Location = new System.Drawing.Point(342, 4);
            this.txtIndexViewFilterOnTypeIds.Name = "txtIndexViewFilterOnTypeIds";
            this.txtIndexViewFilterOnTypeIds.Size = new System.Drawing.Size(153, 20);
            this.txtIndexViewFilterOnTypeIds.TabIndex = 76;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(222, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 14);
            this.label6.TabIndex = 75;
            this.label6.Text = "Only apply to type Ids:";
            // 
            // btnSelectFavouriteForIndexFilterOn
            // 
            this.btnSelectFavouriteForIndexFilterOn.AutoSize = true;
            this.btnSelectFavouriteForIndexFilterOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFavouriteForIndexFilterOn.BackgroundImage")));
            this.btnSelectFavouriteForIndexFilterOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectFavouriteForIndexFilterOn.FlatAppearance.BorderSize = 0;
            this.btnSelectFavouriteForIndexFilterOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFavouriteForIndexFilterOn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectFavouriteForIndexFilterOn.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnSelectFavouriteForIndexFilterOn.Location = new System.Drawing.Point(0, 3);
            this.btnSelectFavouriteForIndexFilterOn.Name = "btnSelectFavouriteForIndexFilterOn";
            this.btnSelectFavouriteForIndexFilterOn.Size = new System.Drawing.Size(137, 24);
            this.btnSelectFavouriteForIndexFilterOn.TabIndex = 74;
            this.btnSelectFavouriteForIndexFilterOn.Text = "Copy from saved search";
            this.btnSelectFavouriteForIndexFilterOn.UseVisualStyleBackColor = true;
            this.btnSelectFavouriteForIndexFilterOn.Click += new System.EventHandler(this.btnSelectFavouriteForIndexFilterOn_Click);
            // 
            // btnSelectDefaultForIndexFilterOn
            // 
            this.btnSelectDefaultForIndexFilterOn.AutoSize = true;
            this.btnSelectDefaultForIndexFilterOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectDefaultForIndexFilterOn.BackgroundImage")));
            this.btnSelectDefaultForIndexFilterOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectDefaultForIndexFilterOn.FlatAppearance.BorderSize = 0;
            this.btnSelectDefaultForIndexFilterOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectDefaultForIndexFilterOn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDefaultForIndexFilterOn.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnSelectDefaultForIndexFilterOn.Location = new System.Drawing.Point(153, 2);
            this.btnSelectDefaultForIndexFilterOn.Name = "btnSelectDefaultForIndexFilterOn";
            this.btnSelectDefaultForIndexFilterOn.Size = new System.Drawing.Size(63, 24);
            this.btnSelectDefaultForIndexFilterOn.TabIndex = 73;
            this.btnSelectDefaultForIndexFilterOn.Text = "Default";
            this.btnSelectDefaultForIndexFilterOn.UseVisualStyleBackColor = true;
            this.btnSelectDefaultForIndexFilterOn.Click += new System.EventHandler(this.btnSelectDefaultForIndexFilterOn_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnSelectFavouriteForIndexFilterOFF);
            this.panel6.Controls.Add(this.btnSelectDefaultForIndexFilterOFF);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(203, 132);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(568, 28);
            this.panel6.TabIndex = 76;
            // 
            // btnSelectFavouriteForIndexFilterOFF
            // 
            this.btnSelectFavouriteForIndexFilterOFF.AutoSize = true;
            this.btnSelectFavouriteForIndexFilterOFF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFavouriteForIndexFilterOFF.BackgroundImage")));
            this.btnSelectFavouriteForIndexFilterOFF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectFavouriteForIndexFilterOFF.FlatAppearance.BorderSize = 0;
            this.btnSelectFavouriteForIndexFilterOFF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFavouriteForIndexFilterOFF.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectFavouriteForIndexFilterOFF.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnSelectFavouriteForIndexFilterOFF.Location = new System.Drawing.Point(0, 3);
            this.btnSelectFavouriteForIndexFilterOFF.Name = "btnSelectFavouriteForIndexFilterOFF";
            this.btnSelectFavouriteForIndexFilterOFF.Size = new System.Drawing.Size(137, 24);
            this.btnSelectFavouriteForIndexFilterOFF.TabIndex = 74;
            this.btnSelectFavouriteForIndexFilterOFF.Text = "Copy from saved search";
            this.btnSelectFavouriteForIndexFilterOFF.UseVisualStyleBackColor = true;
            this.btnSelectFavouriteForIndexFilterOFF.Click += new System.EventHandler(this.btnSelectFavouriteForIndexFilterOFF_Click);
            // 
            // btnSelectDefaultForIndexFilterOFF
            // 
            this.btnSelectDefaultForIndexFilterOFF.AutoSize = true;
            this.btnSelectDefaultForIndexFilterOFF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectDefaultForIndexFilterOFF.BackgroundImage")));
            this.btnSelectDefaultForIndexFilterOFF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectDefaultForIndexFilterOFF.FlatAppearance.BorderSize = 0;
            this.btnSelectDefaultForIndexFilterOFF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectDefaultForIndexFilterOFF.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDefaultForIndexFilterOFF.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnSelectDefaultForIndexFilterOFF.Location = new System.Drawing.Point(153, 3);
            this.btnSelectDefaultForIndexFilterOFF.Name = "btnSelectDefaultForIndexFilterOFF";
            this.btnSelectDefaultForIndexFilterOFF.Size = new System.Drawing.Size(63, 24);
            this.btnSelectDefaultForIndexFilterOFF.TabIndex = 73;
            this.btnSelectDefaultForIndexFilterOFF.Text = "Default";
            this.btnSelectDefaultForIndexFilterOFF.UseVisualStyleBackColor = true;
            this.btnSelectDefaultForIndexFilterOFF.Click += new System.EventHandler(this.btnSelectDefaultForIndexFilterOFF_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.userControlRunCustomSql1);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(780, 570);
            this.tabPage3.TabIndex = 14;
            this.tabPage3.Text = "Sql";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // userControlRunCustomSql1
            // 
            this.userControlRunCustomSql1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlRunCustomSql1.Location = new System.Drawing.Point(3, 3);
            this.userControlRunCustomSql1.Name = "userControlRunCustomSql1";
            this.userControlRunCustomSql1.Size = new System.Drawing.Size(774, 564);
            this.userControlRunCustomSql1.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.userControlGlobalSettingChange1);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(780, 570);
            this.tabPage5.TabIndex = 16;
            this.tabPage5.Text = "Global Setting Change";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // userControlGlobalSettingChange1
            // 
            this.userControlGlobalSettingChange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlGlobalSettingChange1.Location = new System.Drawing.Point(3, 3);
            this.userControlGlobalSettingChange1.Name = "userControlGlobalSettingChange1";
            this.userControlGlobalSettingChange1.Size = new System.Drawing.Size(616, 522);
            this.userControlGlobalSettingChange1.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.userControlVersOptions1);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(780, 570);
            this.tabPage6.TabIndex = 17;
            this.tabPage6.Text = "VERS";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // userControlVersOptions1
            // 
            this.userControlVersOptions1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlVersOptions1.Location = new System.Drawing.Point(3, 3);
            this.userControlVersOptions1.Name = "userControlVersOptions1";
            this.userControlVersOptions1.Size = new System.Drawing.Size(774, 564);
            this.userControlVersOptions1.TabIndex = 0;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.userControlSecurity1);
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(780, 570);
            this.tabPage8.TabIndex = 18;
            this.tabPage8.Text = "Security";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // userControlSecurity1
            // 
            this.userControlSecurity1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlSecurity1.Location = new System.Drawing.Point(3, 3);
            this.userControlSecurity1.Name = "userControlSecurity1";
            this.userControlSecurity1.Size = new System.Drawing.Size(774, 564);
            this.userControlSecurity1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ucSuperBeta1);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(780, 570);
            this.tabPage2.TabIndex = 19;
            this.tabPage2.Text = "BETA";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ucSuperBeta1
            // 
            this.ucSuperBeta1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSuperBeta1.Location = new System.Drawing.Point(0, 0);
            this.ucSuperBeta1.Name = "ucSuperBeta1";
            this.ucSuperBeta1.Size = new System.Drawing.Size(780, 570);
            this.ucSuperBeta1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.ucJoinPropTypeView1);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(780, 570);
            this.tabPage4.TabIndex = 20;
            this.tabPage4.Text = "Join Types";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // ucJoinPropTypeView1
            // 
            this.ucJoinPropTypeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJoinPropTypeView1.Location = new System.Drawing.Point(3, 3);
            this.ucJoinPropTypeView1.Name = "ucJoinPropTypeView1";
            this.ucJoinPropTypeView1.Size = new System.Drawing.Size(774, 564);
            this.ucJoinPropTypeView1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("miniToolStrip.BackgroundImage")));
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.ClickThrough = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(0, 0);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(771, 25);
            this.miniToolStrip.SuppressHighlighting = true;
            this.miniToolStrip.TabIndex = 17;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripBtnAdd
            // 
            this.toolStripBtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnAdd.Image")));
            this.toolStripBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAdd.Name = "toolStripBtnAdd";
            this.toolStripBtnAdd.Size = new System.Drawing.Size(49, 22);
            this.toolStripBtnAdd.Text = "Add";
            // 
            // toolStripBtnDelete
            // 
            this.toolStripBtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDelete.Image")));
            this.toolStripBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDelete.Name = "toolStripBtnDelete";
            this.toolStripBtnDelete.Size = new System.Drawing.Size(60, 22);
            this.toolStripBtnDelete.Text = "Delete";
            // 
            // toolStripBtnUp
            // 
            this.toolStripBtnUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnUp.Image")));
            this.toolStripBtnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnUp.Name = "toolStripBtnUp";
            this.toolStripBtnUp.Size = new System.Drawing.Size(42, 22);
            this.toolStripBtnUp.Text = "Up";
            // 
            // toolStripBtnDown
            // 
            this.toolStripBtnDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDown.Image")));
            this.toolStripBtnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDown.Name = "toolStripBtnDown";
            this.toolStripBtnDown.Size = new System.Drawing.Size(58, 22);
            this.toolStripBtnDown.Text = "Down";
            // 
            // toolStripBtnPermissions
            // 
            this.toolStripBtnPermissions.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPermissions.Image")));
            this.toolStripBtnPermissions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPermissions.Name = "toolStripBtnPermissions";
            this.toolStripBtnPermissions.Size = new System.Drawing.Size(90, 22);
            this.toolStripBtnPermissions.Text = "Permissions";
            // 
            // AdminSuperView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 622);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdminSuperView";
            this.TabText = "Super Admin";
            this.Text = "Super Admin";
            this.Load += new System.EventHandler(this.Form_DockContent_AdminIndexes_Load);
            this.Enter += new System.EventHandler(this.Form_DockContent_AdminIndexes_Enter);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.pnlAdvancedOperations.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpAdvancedIndexRelationshipsIndexType.ResumeLayout(false);
            this.grpAdvancedIndexRelationshipsIndexType.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MeltaRex.Desktop.Ui.Base.ToolStripEx toolStrip1;
        private System.Windows.Forms.ToolStripButton btnToolStripCommonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelGroupName;
        private System.Windows.Forms.ToolStripButton btnToolStripCommonRefresh;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Panel pnlAdvancedOperations;
        private System.Windows.Forms.TextBox txtAdvancedSplitIndexAndSeperator;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbAdvancedSplitIndexType;
        private System.Windows.Forms.Button btnAdvancedSplitIndex;
        private System.Windows.Forms.CheckBox chkNameSplitOnlyOuputToTextfile;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtSplitNamePreviewFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAdvancedDownloadExcelTemplate;
        private System.Windows.Forms.Button btnAdvancedBrowseExcelFilePath;
        private System.Windows.Forms.TextBox txtAdvancedExcelFilePath;
        private System.Windows.Forms.Button btnAdvancedUpdateIndexValuesFromExcel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnAdvancedLinkedIndexesDownloadExcelTemplate;
        private System.Windows.Forms.Button btnAdvancedCreateLinkedIndexes;
        private System.Windows.Forms.RadioButton radAdvancedByIndexNames;
        private System.Windows.Forms.RadioButton radAdvancedByIndexIds;
        private System.Windows.Forms.GroupBox grpAdvancedIndexRelationshipsIndexType;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbAdvancedImportLindexIndexRelationships;
        private System.Windows.Forms.Button btnAdvancedLinkedIndexRelationshipsBrowse;
        private System.Windows.Forms.TextBox txtAdvancedLinkedIndexRelationshipsPath;
        private System.Windows.Forms.TabPage tabPage9;
        private MeltaRex.Desktop.Ui.Views.AdminIndexes.UserControlCopyFolderNamesToIndex userControlCopyFolderNamesToIndex1;
        private MeltaRex.Desktop.Ui.Base.ToolStripEx miniToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripBtnAdd;
        private System.Windows.Forms.ToolStripButton toolStripBtnDelete;
        private System.Windows.Forms.ToolStripButton toolStripBtnUp;
        private System.Windows.Forms.ToolStripButton toolStripBtnDown;
        private System.Windows.Forms.ToolStripButton toolStripBtnPermissions;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIndexViewFilterTooltip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIndexViewFilterOnCaption;
        private System.Windows.Forms.TextBox txtIndexViewFilterOffCaption;
        private System.Windows.Forms.TabPage tabPage3;
        private UserControlRunCustomSql userControlRunCustomSql1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSelectDefaultForIndexFilterOn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSelectFavouriteForIndexFilterOn;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSelectFavouriteForIndexFilterOFF;
        private System.Windows.Forms.Button btnSelectDefaultForIndexFilterOFF;
        private System.Windows.Forms.TabPage tabPage5;
        private UserControlGlobalSettingChange userControlGlobalSettingChange1;
        private System.Windows.Forms.TabPage tabPage6;
        private UserControlVersOptions userControlVersOptions1;
        private System.Windows.Forms.TabPage tabPage8;
        private UserControlSecurity userControlSecurity1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private MeltaRex.Desktop.Ui.Views.AdminIndexes.JoinPropType.UcJoinPropTypeView ucJoinPropTypeView1;
        private UcSuperBeta ucSuperBeta1;
        private System.Windows.Forms.TextBox txtIndexViewFilterOnTypeIds;
        private System.Windows.Forms.Label label6;
        private MeltaRex.Desktop.Ui.Views.AdminSuper.Relational.UcRelationalView ucRelationalView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkRelationalIndexesEnabled;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private MeltaRex.Desktop.Ui.Views.AdminSuper.Relational.UcRelationalView ucRelationalView2;
    }
}
