namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    partial class AdminIndexesView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminIndexesView));
            this.ucCsvAutoCompleteView1 = new MeltaRex.Desktop.Ui.Views.CsvAutoComplete.UcCsvAutoCompleteView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.userControlAdminIndexes1 = new MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupProperty.UcSetupUserDefinedProperty();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.ucSetupWorkflowProperty1 = new MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupWorkflowProperty.UcSetupWorkflowProperty();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.ucBulkIndexUpdaterView2 = new MeltaRex.Desktop.Ui.Views.BulkIndexUpdater.UcBulkIndexUpdaterView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDeleteIndexValue = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbIndexTypeDeleteValue = new System.Windows.Forms.ComboBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.userControlLoadIndexValues1 = new UserControlLoadIndexValues();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.userControlPropertyCasing1 = new UserControlPropertyCasing();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.grpLinking = new System.Windows.Forms.GroupBox();
            this.txtLinkingFilter = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbLinkingIndexType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbLinkedIndexCategory = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnAddLinkToNewGroup = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnRemoveLink = new System.Windows.Forms.Button();
            this.btnAddLinkToGroup = new System.Windows.Forms.Button();
            this.listViewLinking = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkLinkingEnabled = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnlMergeIndexTypes = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkMergeIntoDocumentSummary = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.radMergeReplaceIndex = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.txtMergeSeperator = new System.Windows.Forms.TextBox();
            this.radMergePostfixIndex = new System.Windows.Forms.RadioButton();
            this.radMergePrefixIndex = new System.Windows.Forms.RadioButton();
            this.cmbMergeFromIndexType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbMergeIntoIndexType = new System.Windows.Forms.ComboBox();
            this.btnMerge = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.ucClonePropType1 = new UcClonePropType();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.ucJoinPropTypeView1 = new MeltaRex.Desktop.Ui.Views.AdminIndexes.JoinPropType.UcJoinPropTypeView();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.ucCleanUp1 = new UcCleanUp();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.btnToolStripCommonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelGroupName = new System.Windows.Forms.ToolStripLabel();
            this.btnToolStripCommonRefresh = new System.Windows.Forms.ToolStripButton();
            this.ucFileDescription1 = new UcFileDescription();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.grpLinking.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlMergeIndexTypes.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucCsvAutoCompleteView1
            // 
            this.ucCsvAutoCompleteView1._dt = null;
            this.ucCsvAutoCompleteView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCsvAutoCompleteView1.Location = new System.Drawing.Point(0, 0);
            this.ucCsvAutoCompleteView1.Name = "ucCsvAutoCompleteView1";
            this.ucCsvAutoCompleteView1.Size = new System.Drawing.Size(755, 401);
            this.ucCsvAutoCompleteView1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.checkedListBox2);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(755, 401);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Email Metadata";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox2.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(755, 401);
            this.checkedListBox2.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.checkedListBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(755, 401);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "File Metadata";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(3, 3);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(749, 395);
            this.checkedListBox1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(755, 401);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Setup";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage13);
            this.tabControl2.Controls.Add(this.tabPage14);
            this.tabControl2.Controls.Add(this.tabPage17);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(749, 395);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.userControlAdminIndexes1);
            this.tabPage13.Location = new System.Drawing.Point(4, 23);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(741, 368);
            this.tabPage13.TabIndex = 0;
            this.tabPage13.Text = "User-Defined";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // userControlAdminIndexes1
            // 
            this.userControlAdminIndexes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlAdminIndexes1.Location = new System.Drawing.Point(3, 3);
            this.userControlAdminIndexes1.Name = "userControlAdminIndexes1";
            this.userControlAdminIndexes1.Size = new System.Drawing.Size(735, 362);
            this.userControlAdminIndexes1.TabIndex = 0;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.ucSetupWorkflowProperty1);
            this.tabPage14.Location = new System.Drawing.Point(4, 23);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(741, 369);
            this.tabPage14.TabIndex = 1;
            this.tabPage14.Text = "Workflow";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // ucSetupWorkflowProperty1
            // 
            this.ucSetupWorkflowProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSetupWorkflowProperty1.Location = new System.Drawing.Point(3, 3);
            this.ucSetupWorkflowProperty1.Name = "ucSetupWorkflowProperty1";
            this.ucSetupWorkflowProperty1.Size = new System.Drawing.Size(735, 363);
            this.ucSetupWorkflowProperty1.TabIndex = 0;
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.ucFileDescription1);
            this.tabPage17.Location = new System.Drawing.Point(4, 23);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Size = new System.Drawing.Size(741, 368);
            this.tabPage17.TabIndex = 2;
            this.tabPage17.Text = "File Description";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // ucBulkIndexUpdaterView2
            // 
            this.ucBulkIndexUpdaterView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBulkIndexUpdaterView2.Location = new System.Drawing.Point(0, 0);
            this.ucBulkIndexUpdaterView2.Name = "ucBulkIndexUpdaterView2";
            this.ucBulkIndexUpdaterView2.Size = new System.Drawing.Size(755, 401);
            this.ucBulkIndexUpdaterView2.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage15);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(763, 428);
            this.tabControl1.TabIndex = 17;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(755, 401);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Replace";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Controls.Add(this.tableLayoutPanel1);
            this.tabPage6.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(755, 401);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "Delete";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.btnDeleteIndexValue, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbIndexTypeDeleteValue, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(749, 61);
            this.tableLayoutPanel1.TabIndex = 46;
            // 
            // btnDeleteIndexValue
            // 
            this.btnDeleteIndexValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteIndexValue.BackgroundImage")));
            this.btnDeleteIndexValue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteIndexValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteIndexValue.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnDeleteIndexValue.Location = new System.Drawing.Point(672, 33);
            this.btnDeleteIndexValue.Name = "btnDeleteIndexValue";
            this.btnDeleteIndexValue.Size = new System.Drawing.Size(74, 24);
            this.btnDeleteIndexValue.TabIndex = 62;
            this.btnDeleteIndexValue.Text = "Delete";
            this.btnDeleteIndexValue.UseVisualStyleBackColor = true;
            this.btnDeleteIndexValue.Click += new System.EventHandler(this.btnDeleteIndexValue_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label7.Location = new System.Drawing.Point(3, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 42;
            this.label7.Text = "Property Type:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label5.Location = new System.Drawing.Point(3, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 14);
            this.label5.TabIndex = 43;
            this.label5.Text = "Property:";
            // 
            // cmbIndexTypeDeleteValue
            // 
            this.cmbIndexTypeDeleteValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIndexTypeDeleteValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIndexTypeDeleteValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIndexTypeDeleteValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndexTypeDeleteValue.FormattingEnabled = true;
            this.cmbIndexTypeDeleteValue.Location = new System.Drawing.Point(108, 3);
            this.cmbIndexTypeDeleteValue.Name = "cmbIndexTypeDeleteValue";
            this.cmbIndexTypeDeleteValue.Size = new System.Drawing.Size(558, 22);
            this.cmbIndexTypeDeleteValue.TabIndex = 40;
            this.cmbIndexTypeDeleteValue.SelectedIndexChanged += new System.EventHandler(this.cmbIndexTypeDeleteValue_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.userControlLoadIndexValues1);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(755, 401);
            this.tabPage7.TabIndex = 11;
            this.tabPage7.Text = "Pre-load";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // userControlLoadIndexValues1
            // 
            this.userControlLoadIndexValues1._dt = null;
            this.userControlLoadIndexValues1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlLoadIndexValues1.DocumentList = null;
            this.userControlLoadIndexValues1.Location = new System.Drawing.Point(3, 3);
            this.userControlLoadIndexValues1.Name = "userControlLoadIndexValues1";
            this.userControlLoadIndexValues1.Size = new System.Drawing.Size(749, 395);
            this.userControlLoadIndexValues1.TabIndex = 0;
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.ucCsvAutoCompleteView1);
            this.tabPage16.Location = new System.Drawing.Point(4, 23);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(755, 401);
            this.tabPage16.TabIndex = 16;
            this.tabPage16.Text = "Csv Fill";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.userControlPropertyCasing1);
            this.tabPage9.Location = new System.Drawing.Point(4, 23);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(755, 401);
            this.tabPage9.TabIndex = 12;
            this.tabPage9.Text = "Casing";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // userControlPropertyCasing1
            // 
            this.userControlPropertyCasing1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlPropertyCasing1.Location = new System.Drawing.Point(3, 3);
            this.userControlPropertyCasing1.Name = "userControlPropertyCasing1";
            this.userControlPropertyCasing1.Size = new System.Drawing.Size(749, 395);
            this.userControlPropertyCasing1.TabIndex = 0;
            this.userControlPropertyCasing1.RefreshParentRequest += new System.EventHandler(this.userControlPropertyCasing1_RefreshParentRequest);
            // 
            // tabPage8
            // 
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Controls.Add(this.grpLinking);
            this.tabPage8.Controls.Add(this.panel1);
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(755, 401);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "Linking";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // grpLinking
            // 
            this.grpLinking.Controls.Add(this.txtLinkingFilter);
            this.grpLinking.Controls.Add(this.label13);
            this.grpLinking.Controls.Add(this.cmbLinkingIndexType);
            this.grpLinking.Controls.Add(this.label14);
            this.grpLinking.Controls.Add(this.cmbLinkedIndexCategory);
            this.grpLinking.Controls.Add(this.label12);
            this.grpLinking.Controls.Add(this.btnAddLinkToNewGroup);
            this.grpLinking.Controls.Add(this.label8);
            this.grpLinking.Controls.Add(this.btnRemoveLink);
            this.grpLinking.Controls.Add(this.btnAddLinkToGroup);
            this.grpLinking.Controls.Add(this.listViewLinking);
            this.grpLinking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLinking.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.grpLinking.Location = new System.Drawing.Point(0, 29);
            this.grpLinking.Name = "grpLinking";
            this.grpLinking.Size = new System.Drawing.Size(755, 372);
            this.grpLinking.TabIndex = 58;
            this.grpLinking.TabStop = false;
            this.grpLinking.Text = "Link property values in groups which OR on searches.";
            // 
            // txtLinkingFilter
            // 
            this.txtLinkingFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLinkingFilter.Location = new System.Drawing.Point(293, 25);
            this.txtLinkingFilter.Name = "txtLinkingFilter";
            this.txtLinkingFilter.Size = new System.Drawing.Size(563, 20);
            this.txtLinkingFilter.TabIndex = 58;
            this.txtLinkingFilter.TextChanged += new System.EventHandler(this.txtLinkingFilter_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label13.Location = new System.Drawing.Point(228, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 14);
            this.label13.TabIndex = 57;
            this.label13.Text = "Value filter:";
            // 
            // cmbLinkingIndexType
            // 
            this.cmbLinkingIndexType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLinkingIndexType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLinkingIndexType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkingIndexType.FormattingEnabled = true;
            this.cmbLinkingIndexType.Location = new System.Drawing.Point(8, 110);
            this.cmbLinkingIndexType.Name = "cmbLinkingIndexType";
            this.cmbLinkingIndexType.Size = new System.Drawing.Size(217, 22);
            this.cmbLinkingIndexType.TabIndex = 46;
            this.cmbLinkingIndexType.SelectedIndexChanged += new System.EventHandler(this.cmbLinkingIndexType_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label14.Location = new System.Drawing.Point(8, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 14);
            this.label14.TabIndex = 56;
            this.label14.Text = "Property Category:";
            // 
            // cmbLinkedIndexCategory
            // 
            this.cmbLinkedIndexCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLinkedIndexCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLinkedIndexCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkedIndexCategory.FormattingEnabled = true;
            this.cmbLinkedIndexCategory.Location = new System.Drawing.Point(8, 51);
            this.cmbLinkedIndexCategory.Name = "cmbLinkedIndexCategory";
            this.cmbLinkedIndexCategory.Size = new System.Drawing.Size(217, 22);
            this.cmbLinkedIndexCategory.TabIndex = 55;
            this.cmbLinkedIndexCategory.SelectedIndexChanged += new System.EventHandler(this.cmbLinkedIndexCategory_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label12.Location = new System.Drawing.Point(8, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 14);
            this.label12.TabIndex = 48;
            this.label12.Text = "Property Type:";
            // 
            // btnAddLinkToNewGroup
            // 
            this.btnAddLinkToNewGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddLinkToNewGroup.BackgroundImage")));
            this.btnAddLinkToNewGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddLinkToNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLinkToNewGroup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddLinkToNewGroup.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnAddLinkToNewGroup.Location = new System.Drawing.Point(82, 259);
            this.btnAddLinkToNewGroup.Name = "btnAddLinkToNewGroup";
            this.btnAddLinkToNewGroup.Size = new System.Drawing.Size(143, 26);
            this.btnAddLinkToNewGroup.TabIndex = 54;
            this.btnAddLinkToNewGroup.Text = "Add Link to New Group";
            this.btnAddLinkToNewGroup.UseVisualStyleBackColor = true;
            this.btnAddLinkToNewGroup.Click += new System.EventHandler(this.btnAddLinkGroup_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label8.Location = new System.Drawing.Point(8, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 14);
            this.label8.TabIndex = 49;
            this.label8.Text = "Property:";
            // 
            // btnRemoveLink
            // 
            this.btnRemoveLink.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveLink.BackgroundImage")));
            this.btnRemoveLink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemoveLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveLink.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveLink.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnRemoveLink.Location = new System.Drawing.Point(82, 302);
            this.btnRemoveLink.Name = "btnRemoveLink";
            this.btnRemoveLink.Size = new System.Drawing.Size(143, 26);
            this.btnRemoveLink.TabIndex = 53;
            this.btnRemoveLink.Text = "Remove Link";
            this.btnRemoveLink.UseVisualStyleBackColor = true;
            this.btnRemoveLink.Click += new System.EventHandler(this.btnRemoveLink_Click);
            // 
            // btnAddLinkToGroup
            // 
            this.btnAddLinkToGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddLinkToGroup.BackgroundImage")));
            this.btnAddLinkToGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddLinkToGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLinkToGroup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddLinkToGroup.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnAddLinkToGroup.Location = new System.Drawing.Point(82, 215);
            this.btnAddLinkToGroup.Name = "btnAddLinkToGroup";
            this.btnAddLinkToGroup.Size = new System.Drawing.Size(143, 26);
            this.btnAddLinkToGroup.TabIndex = 50;
            this.btnAddLinkToGroup.Text = "Add Link to Group";
            this.btnAddLinkToGroup.UseVisualStyleBackColor = true;
            this.btnAddLinkToGroup.Click += new System.EventHandler(this.btnAddLinkToGroup_Click);
            // 
            // listViewLinking
            // 
            this.listViewLinking.AllowColumnReorder = true;
            this.listViewLinking.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLinking.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewLinking.FullRowSelect = true;
            this.listViewLinking.GridLines = true;
            this.listViewLinking.HideSelection = false;
            this.listViewLinking.Location = new System.Drawing.Point(231, 51);
            this.listViewLinking.MultiSelect = false;
            this.listViewLinking.Name = "listViewLinking";
            this.listViewLinking.Size = new System.Drawing.Size(563, 327);
            this.listViewLinking.TabIndex = 52;
            this.listViewLinking.UseCompatibleStateImageBehavior = false;
            this.listViewLinking.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Category";
            this.columnHeader1.Width = 104;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 128;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Value";
            this.columnHeader3.Width = 235;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkLinkingEnabled);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(755, 29);
            this.panel1.TabIndex = 59;
            this.panel1.Visible = false;
            // 
            // chkLinkingEnabled
            // 
            this.chkLinkingEnabled.AutoSize = true;
            this.chkLinkingEnabled.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.chkLinkingEnabled.Location = new System.Drawing.Point(3, 3);
            this.chkLinkingEnabled.Name = "chkLinkingEnabled";
            this.chkLinkingEnabled.Size = new System.Drawing.Size(100, 18);
            this.chkLinkingEnabled.TabIndex = 57;
            this.chkLinkingEnabled.Text = "Linking enabled";
            this.chkLinkingEnabled.UseVisualStyleBackColor = true;
            this.chkLinkingEnabled.Visible = false;
            this.chkLinkingEnabled.CheckedChanged += new System.EventHandler(this.chkLinkingEnabled_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.pnlMergeIndexTypes);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(755, 401);
            this.tabPage4.TabIndex = 5;
            this.tabPage4.Text = "Merge Types";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pnlMergeIndexTypes
            // 
            this.pnlMergeIndexTypes.Controls.Add(this.tableLayoutPanel2);
            this.pnlMergeIndexTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMergeIndexTypes.Location = new System.Drawing.Point(3, 3);
            this.pnlMergeIndexTypes.Name = "pnlMergeIndexTypes";
            this.pnlMergeIndexTypes.Size = new System.Drawing.Size(749, 395);
            this.pnlMergeIndexTypes.TabIndex = 45;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 197F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chkMergeIntoDocumentSummary, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbMergeFromIndexType, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbMergeIntoIndexType, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnMerge, 2, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(749, 395);
            this.tableLayoutPanel2.TabIndex = 44;
            this.tableLayoutPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel2_Paint);
            // 
            // chkMergeIntoDocumentSummary
            // 
            this.chkMergeIntoDocumentSummary.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.chkMergeIntoDocumentSummary, 2);
            this.chkMergeIntoDocumentSummary.Location = new System.Drawing.Point(3, 93);
            this.chkMergeIntoDocumentSummary.Name = "chkMergeIntoDocumentSummary";
            this.chkMergeIntoDocumentSummary.Size = new System.Drawing.Size(175, 18);
            this.chkMergeIntoDocumentSummary.TabIndex = 73;
            this.chkMergeIntoDocumentSummary.Text = "Merge into Document Summary";
            this.chkMergeIntoDocumentSummary.UseVisualStyleBackColor = true;
            this.chkMergeIntoDocumentSummary.CheckedChanged += new System.EventHandler(this.chkMergeIntoDocumentSummary_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label3.Location = new System.Drawing.Point(3, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 14);
            this.label3.TabIndex = 43;
            this.label3.Text = "Into:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.radMergeReplaceIndex);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtMergeSeperator);
            this.panel2.Controls.Add(this.radMergePostfixIndex);
            this.panel2.Controls.Add(this.radMergePrefixIndex);
            this.panel2.Location = new System.Drawing.Point(337, 93);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 155);
            this.panel2.TabIndex = 71;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 46);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(265, 18);
            this.label23.TabIndex = 70;
            this.label23.Text = "Append new index name(s) to existing index name:";
            // 
            // radMergeReplaceIndex
            // 
            this.radMergeReplaceIndex.AutoSize = true;
            this.radMergeReplaceIndex.Location = new System.Drawing.Point(43, 26);
            this.radMergeReplaceIndex.Name = "radMergeReplaceIndex";
            this.radMergeReplaceIndex.Size = new System.Drawing.Size(93, 18);
            this.radMergeReplaceIndex.TabIndex = 68;
            this.radMergeReplaceIndex.Text = "Replace index";
            this.radMergeReplaceIndex.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(41, 119);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(55, 14);
            this.label21.TabIndex = 67;
            this.label21.Text = "Seperator";
            // 
            // txtMergeSeperator
            // 
            this.txtMergeSeperator.Location = new System.Drawing.Point(100, 116);
            this.txtMergeSeperator.Name = "txtMergeSeperator";
            this.txtMergeSeperator.Size = new System.Drawing.Size(90, 20);
            this.txtMergeSeperator.TabIndex = 66;
            this.txtMergeSeperator.Text = "-";
            // 
            // radMergePostfixIndex
            // 
            this.radMergePostfixIndex.AutoSize = true;
            this.radMergePostfixIndex.Checked = true;
            this.radMergePostfixIndex.Location = new System.Drawing.Point(43, 90);
            this.radMergePostfixIndex.Name = "radMergePostfixIndex";
            this.radMergePostfixIndex.Size = new System.Drawing.Size(58, 18);
            this.radMergePostfixIndex.TabIndex = 65;
            this.radMergePostfixIndex.TabStop = true;
            this.radMergePostfixIndex.Text = "Postfix";
            this.radMergePostfixIndex.UseVisualStyleBackColor = true;
            // 
            // radMergePrefixIndex
            // 
            this.radMergePrefixIndex.AutoSize = true;
            this.radMergePrefixIndex.Location = new System.Drawing.Point(43, 67);
            this.radMergePrefixIndex.Name = "radMergePrefixIndex";
            this.radMergePrefixIndex.Size = new System.Drawing.Size(53, 18);
            this.radMergePrefixIndex.TabIndex = 64;
            this.radMergePrefixIndex.Text = "Prefix";
            this.radMergePrefixIndex.UseVisualStyleBackColor = true;
            // 
            // cmbMergeFromIndexType
            // 
            this.cmbMergeFromIndexType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMergeFromIndexType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMergeFromIndexType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMergeFromIndexType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMergeFromIndexType.FormattingEnabled = true;
            this.cmbMergeFromIndexType.Location = new System.Drawing.Point(140, 33);
            this.cmbMergeFromIndexType.Name = "cmbMergeFromIndexType";
            this.cmbMergeFromIndexType.Size = new System.Drawing.Size(191, 22);
            this.cmbMergeFromIndexType.TabIndex = 38;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label16.Location = new System.Drawing.Point(3, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(116, 14);
            this.label16.TabIndex = 61;
            this.label16.Text = "Merge Property Types:";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.label6.Location = new System.Drawing.Point(3, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 14);
            this.label6.TabIndex = 72;
            this.label6.Text = "From:";
            // 
            // cmbMergeIntoIndexType
            // 
            this.cmbMergeIntoIndexType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMergeIntoIndexType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMergeIntoIndexType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMergeIntoIndexType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMergeIntoIndexType.FormattingEnabled = true;
            this.cmbMergeIntoIndexType.Location = new System.Drawing.Point(140, 63);
            this.cmbMergeIntoIndexType.Name = "cmbMergeIntoIndexType";
            this.cmbMergeIntoIndexType.Size = new System.Drawing.Size(191, 22);
            this.cmbMergeIntoIndexType.TabIndex = 42;
            // 
            // btnMerge
            // 
            this.btnMerge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMerge.BackgroundImage")));
            this.btnMerge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMerge.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            this.btnMerge.Location = new System.Drawing.Point(337, 63);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(74, 24);
            this.btnMerge.TabIndex = 60;
            this.btnMerge.Text = "Merge";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.ucClonePropType1);
            this.tabPage10.Location = new System.Drawing.Point(4, 23);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(755, 401);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "Clone Type";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // ucClonePropType1
            // 
            this.ucClonePropType1.BackColor = System.Drawing.Color.FromArgb(245, 249, 254);
            this.ucClonePropType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucClonePropType1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ucClonePropType1.Location = new System.Drawing.Point(3, 3);
            this.ucClonePropType1.Name = "ucClonePropType1";
            this.ucClonePropType1.Size = new System.Drawing.Size(749, 395);
            this.ucClonePropType1.TabIndex = 0;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.ucJoinPropTypeView1);
            this.tabPage12.Location = new System.Drawing.Point(4, 23);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(755, 401);
            this.tabPage12.TabIndex = 14;
            this.tabPage12.Text = "Join Types";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // ucJoinPropTypeView1
            // 
            this.ucJoinPropTypeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJoinPropTypeView1.Location = new System.Drawing.Point(3, 3);
            this.ucJoinPropTypeView1.Name = "ucJoinPropTypeView1";
            this.ucJoinPropTypeView1.Size = new System.Drawing.Size(749, 395);
            this.ucJoinPropTypeView1.TabIndex = 0;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.ucCleanUp1);
            this.tabPage11.Location = new System.Drawing.Point(4, 23);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(755, 401);
            this.tabPage11.TabIndex = 13;
            this.tabPage11.Text = "Clean Up";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // ucCleanUp1
            // 
            this.ucCleanUp1.BackColor = System.Drawing.Color.FromArgb(245, 249, 254);
            this.ucCleanUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCleanUp1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ucCleanUp1.Location = new System.Drawing.Point(3, 3);
            this.ucCleanUp1.Name = "ucCleanUp1";
            this.ucCleanUp1.Size = new System.Drawing.Size(749, 395);
            this.ucCleanUp1.TabIndex = 0;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.ucBulkIndexUpdaterView2);
            this.tabPage15.Location = new System.Drawing.Point(4, 23);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Size = new System.Drawing.Size(755, 401);
            this.tabPage15.TabIndex = 15;
            this.tabPage15.Text = "Bulk Updater";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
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
            this.toolStrip1.Size = new System.Drawing.Size(763, 25);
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
            this.btnToolStripCommonSave.Click += new System.EventHandler(this.toolStripButton1_Click);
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
            // ucFileDescription1
            // 
            this.ucFileDescription1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFileDescription1.Location = new System.Drawing.Point(0, 0);
            this.ucFileDescription1.Name = "ucFileDescription1";
            this.ucFileDescription1.Size = new System.Drawing.Size(741, 368);
            this.ucFileDescription1.TabIndex = 0;
            // 
            // AdminIndexesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 453);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdminIndexesView";
            this.TabText = "Property Settings";
            this.Text = "Property Settings";
            this.Load += new System.EventHandler(this.Form_DockContent_AdminIndexes_Load);
            this.Enter += new System.EventHandler(this.Form_DockContent_AdminIndexes_Enter);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabPage17.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage16.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.grpLinking.ResumeLayout(false);
            this.grpLinking.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.pnlMergeIndexTypes.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MeltaRex.Desktop.Ui.Base.ToolStripEx toolStrip1;
        private System.Windows.Forms.ToolStripButton btnToolStripCommonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelGroupName;
        private System.Windows.Forms.ToolStripButton btnToolStripCommonRefresh;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMergeIntoIndexType;
        private System.Windows.Forms.ComboBox cmbMergeFromIndexType;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbIndexTypeDeleteValue;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button btnAddLinkToNewGroup;
        private System.Windows.Forms.Button btnRemoveLink;
        private System.Windows.Forms.ListView listViewLinking;
        private System.Windows.Forms.Button btnAddLinkToGroup;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbLinkingIndexType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbLinkedIndexCategory;
        private System.Windows.Forms.GroupBox grpLinking;
        private System.Windows.Forms.CheckBox chkLinkingEnabled;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtLinkingFilter;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnDeleteIndexValue;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlMergeIndexTypes;
        private System.Windows.Forms.TabPage tabPage10;
        private MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupProperty.UcSetupUserDefinedProperty userControlAdminIndexes1;
        private System.Windows.Forms.TabPage tabPage7;
        private UserControlLoadIndexValues userControlLoadIndexValues1;
        private System.Windows.Forms.TabPage tabPage9;
        private UserControlPropertyCasing userControlPropertyCasing1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RadioButton radMergeReplaceIndex;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtMergeSeperator;
        private System.Windows.Forms.RadioButton radMergePostfixIndex;
        private System.Windows.Forms.RadioButton radMergePrefixIndex;
        private System.Windows.Forms.CheckBox chkMergeIntoDocumentSummary;
        private System.Windows.Forms.TabPage tabPage11;
        private UcCleanUp ucCleanUp1;
        private UcClonePropType ucClonePropType1;
        private System.Windows.Forms.TabPage tabPage12;
        private MeltaRex.Desktop.Ui.Views.AdminIndexes.JoinPropType.UcJoinPropTypeView ucJoinPropTypeView1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupWorkflowProperty.UcSetupWorkflowProperty ucSetupWorkflowProperty1;
        private System.Windows.Forms.TabPage tabPage15;
        private MeltaRex.Desktop.Ui.Views.BulkIndexUpdater.UcBulkIndexUpdaterView ucBulkIndexUpdaterView2;
        private System.Windows.Forms.TabPage tabPage16;
        private MeltaRex.Desktop.Ui.Views.CsvAutoComplete.UcCsvAutoCompleteView ucCsvAutoCompleteView1;
        private System.Windows.Forms.TabPage tabPage17;
        private UcFileDescription ucFileDescription1;
    }
}
