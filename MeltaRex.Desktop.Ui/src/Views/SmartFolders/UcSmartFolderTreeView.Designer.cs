namespace MeltaRex.Desktop.Ui.Views.SmartFolders
{
    partial class UcSmartFolderTreeView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSmartFolderTreeView));
            this.contextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToCustomPropertyViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDocumentViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPropertyDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllFilesInFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyRecyclerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToVEOsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToVEOsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToFileVEOAndRecordVEOsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRecordVEOsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeFolderIocnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlPickView = new System.Windows.Forms.Panel();
            this.radFolderStructureView = new System.Windows.Forms.RadioButton();
            this.radIndexView = new System.Windows.Forms.RadioButton();
            this.pnlPickIndexType = new System.Windows.Forms.Panel();
            this.grpIndexView = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPropertyCategory = new System.Windows.Forms.ComboBox();
            this.cmbPropertyType = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlToggleMenuVisibility = new System.Windows.Forms.Panel();
            this.toolStripFolderFilter = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTxtNameFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelFilterCaption = new System.Windows.Forms.ToolStripLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.contextMenuStripTreeView.SuspendLayout();
            this.pnlPickView.SuspendLayout();
            this.pnlPickIndexType.SuspendLayout();
            this.grpIndexView.SuspendLayout();
            this.pnlToggleMenuVisibility.SuspendLayout();
            this.toolStripFolderFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripTreeView
            // 
            this.contextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.addToCustomPropertyViewToolStripMenuItem,
            this.toolStripSeparator5,
            this.openToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.newToolStripMenuItem,
            this.addFilesToolStripMenuItem,
            this.openDocumentViewToolStripMenuItem,
            this.openPropertyDetailsToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.selectAllFilesInFolderToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.permissionsToolStripMenuItem,
            this.toolStripSeparator2,
            this.sendToToolStripMenuItem,
            this.setDefToolStripMenuItem,
            this.emptyRecyclerToolStripMenuItem,
            this.folderHistoryToolStripMenuItem,
            this.exportToVEOsToolStripMenuItem,
            this.changeFolderIocnToolStripMenuItem});
            this.contextMenuStripTreeView.Name = "contextMenuStripTreeView";
            this.contextMenuStripTreeView.Size = new System.Drawing.Size(229, 528);
            this.contextMenuStripTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTreeView_Opening);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.moveUpToolStripMenuItem.Text = "Move up";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.moveDownToolStripMenuItem.Text = "Move down";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // addToCustomPropertyViewToolStripMenuItem
            // 
            this.addToCustomPropertyViewToolStripMenuItem.Name = "addToCustomPropertyViewToolStripMenuItem";
            this.addToCustomPropertyViewToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addToCustomPropertyViewToolStripMenuItem.Text = "Add to custom property view";
            this.addToCustomPropertyViewToolStripMenuItem.Click += new System.EventHandler(this.addToCustomPropertyViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(225, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.openToolStripMenuItem.Text = "Open";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem,
            this.smallIconToolStripMenuItem,
            this.largeIconToolStripMenuItem,
            this.listToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // smallIconToolStripMenuItem
            // 
            this.smallIconToolStripMenuItem.Name = "smallIconToolStripMenuItem";
            this.smallIconToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.smallIconToolStripMenuItem.Text = "Small Icon";
            this.smallIconToolStripMenuItem.Click += new System.EventHandler(this.smallIconToolStripMenuItem_Click);
            // 
            // largeIconToolStripMenuItem
            // 
            this.largeIconToolStripMenuItem.Name = "largeIconToolStripMenuItem";
            this.largeIconToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.largeIconToolStripMenuItem.Text = "Large Icon";
            this.largeIconToolStripMenuItem.Click += new System.EventHandler(this.largeIconToolStripMenuItem_Click);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.listToolStripMenuItem.Text = "List";
            this.listToolStripMenuItem.Click += new System.EventHandler(this.listToolStripMenuItem_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.folderToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // folderToolStripMenuItem
            // 
            this.folderToolStripMenuItem.Name = "folderToolStripMenuItem";
            this.folderToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.folderToolStripMenuItem.Text = "Folder";
            this.folderToolStripMenuItem.Click += new System.EventHandler(this.folderToolStripMenuItem_Click);
            // 
            // addFilesToolStripMenuItem
            // 
            this.addFilesToolStripMenuItem.Name = "addFilesToolStripMenuItem";
            this.addFilesToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addFilesToolStripMenuItem.Text = "Add file(s)";
            this.addFilesToolStripMenuItem.Click += new System.EventHandler(this.addFilesToolStripMenuItem_Click);
            // 
            // openDocumentViewToolStripMenuItem
            // 
            this.openDocumentViewToolStripMenuItem.Name = "openDocumentViewToolStripMenuItem";
            this.openDocumentViewToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.openDocumentViewToolStripMenuItem.Text = "Open smart view";
            this.openDocumentViewToolStripMenuItem.Click += new System.EventHandler(this.openDocumentViewToolStripMenuItem_Click);
            // 
            // openPropertyDetailsToolStripMenuItem
            // 
            this.openPropertyDetailsToolStripMenuItem.Name = "openPropertyDetailsToolStripMenuItem";
            this.openPropertyDetailsToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.openPropertyDetailsToolStripMenuItem.Text = "Open property details";
            this.openPropertyDetailsToolStripMenuItem.Click += new System.EventHandler(this.openPropertyDetailsToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(225, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // selectAllFilesInFolderToolStripMenuItem
            // 
            this.selectAllFilesInFolderToolStripMenuItem.Name = "selectAllFilesInFolderToolStripMenuItem";
            this.selectAllFilesInFolderToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.selectAllFilesInFolderToolStripMenuItem.Text = "Select all in folder";
            this.selectAllFilesInFolderToolStripMenuItem.Click += new System.EventHandler(this.selectAllFilesInFolderToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // permissionsToolStripMenuItem
            // 
            this.permissionsToolStripMenuItem.Name = "permissionsToolStripMenuItem";
            this.permissionsToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.permissionsToolStripMenuItem.Text = "Permissions";
            this.permissionsToolStripMenuItem.Click += new System.EventHandler(this.permissionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(225, 6);
            // 
            // sendToToolStripMenuItem
            // 
            this.sendToToolStripMenuItem.Name = "sendToToolStripMenuItem";
            this.sendToToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.sendToToolStripMenuItem.Text = "Send to";
            // 
            // setDefToolStripMenuItem
            // 
            this.setDefToolStripMenuItem.Name = "setDefToolStripMenuItem";
            this.setDefToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.setDefToolStripMenuItem.Text = "Set startup folder";
            this.setDefToolStripMenuItem.Click += new System.EventHandler(this.setDefToolStripMenuItem_Click);
            // 
            // emptyRecyclerToolStripMenuItem
            // 
            this.emptyRecyclerToolStripMenuItem.Name = "emptyRecyclerToolStripMenuItem";
            this.emptyRecyclerToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.emptyRecyclerToolStripMenuItem.Text = "Empty recycler";
            this.emptyRecyclerToolStripMenuItem.Click += new System.EventHandler(this.emptyRecyclerToolStripMenuItem_Click);
            // 
            // folderHistoryToolStripMenuItem
            // 
            this.folderHistoryToolStripMenuItem.Name = "folderHistoryToolStripMenuItem";
            this.folderHistoryToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.folderHistoryToolStripMenuItem.Text = "History";
            this.folderHistoryToolStripMenuItem.Click += new System.EventHandler(this.folderHistoryToolStripMenuItem_Click);
            // 
            // exportToVEOsToolStripMenuItem
            // 
            this.exportToVEOsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToVEOsToolStripMenuItem1,
            this.exportToFileVEOAndRecordVEOsToolStripMenuItem,
            this.exportRecordVEOsToolStripMenuItem});
            this.exportToVEOsToolStripMenuItem.Name = "exportToVEOsToolStripMenuItem";
            this.exportToVEOsToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.exportToVEOsToolStripMenuItem.Text = "VERS";
            // 
            // exportToVEOsToolStripMenuItem1
            // 
            this.exportToVEOsToolStripMenuItem1.Name = "exportToVEOsToolStripMenuItem1";
            this.exportToVEOsToolStripMenuItem1.Size = new System.Drawing.Size(249, 22);
            this.exportToVEOsToolStripMenuItem1.Text = "Export file VEO";
            this.exportToVEOsToolStripMenuItem1.Click += new System.EventHandler(this.exportToVEOsToolStripMenuItem1_Click);
            // 
            // exportToFileVEOAndRecordVEOsToolStripMenuItem
            // 
            this.exportToFileVEOAndRecordVEOsToolStripMenuItem.Name = "exportToFileVEOAndRecordVEOsToolStripMenuItem";
            this.exportToFileVEOAndRecordVEOsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.exportToFileVEOAndRecordVEOsToolStripMenuItem.Text = "Export file VEO and record VEO(s)";
            this.exportToFileVEOAndRecordVEOsToolStripMenuItem.Click += new System.EventHandler(this.exportToFileVEOAndRecordVEOsToolStripMenuItem_Click);
            // 
            // exportRecordVEOsToolStripMenuItem
            // 
            this.exportRecordVEOsToolStripMenuItem.Name = "exportRecordVEOsToolStripMenuItem";
            this.exportRecordVEOsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.exportRecordVEOsToolStripMenuItem.Text = "Export record VEO(s)";
            this.exportRecordVEOsToolStripMenuItem.Click += new System.EventHandler(this.exportRecordVEOsToolStripMenuItem_Click);
            // 
            // changeFolderIocnToolStripMenuItem
            // 
            this.changeFolderIocnToolStripMenuItem.Name = "changeFolderIocnToolStripMenuItem";
            this.changeFolderIocnToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.changeFolderIocnToolStripMenuItem.Text = "Change folder icon";
            this.changeFolderIocnToolStripMenuItem.Click += new System.EventHandler(this.changeFolderIocnToolStripMenuItem_Click);
            // 
            // pnlPickView
            // 
            this.pnlPickView.BackColor = System.Drawing.Color.White;
            this.pnlPickView.Controls.Add(this.radFolderStructureView);
            this.pnlPickView.Controls.Add(this.radIndexView);
            this.pnlPickView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPickView.Location = new System.Drawing.Point(0, 13);
            this.pnlPickView.Name = "pnlPickView";
            this.pnlPickView.Size = new System.Drawing.Size(261, 50);
            this.pnlPickView.TabIndex = 4;
            // 
            // radFolderStructureView
            // 
            this.radFolderStructureView.AutoSize = true;
            this.radFolderStructureView.Checked = true;
            this.radFolderStructureView.Font = new System.Drawing.Font("Arial", 9F);
            this.radFolderStructureView.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.radFolderStructureView.Location = new System.Drawing.Point(3, 3);
            this.radFolderStructureView.Name = "radFolderStructureView";
            this.radFolderStructureView.Size = new System.Drawing.Size(112, 19);
            this.radFolderStructureView.TabIndex = 0;
            this.radFolderStructureView.TabStop = true;
            this.radFolderStructureView.Text = "Folder Structure";
            this.radFolderStructureView.UseVisualStyleBackColor = true;
            this.radFolderStructureView.CheckedChanged += new System.EventHandler(this.radFolderStructureView_CheckedChanged);
            // 
            // radIndexView
            // 
            this.radIndexView.AutoSize = true;
            this.radIndexView.Font = new System.Drawing.Font("Arial", 9F);
            this.radIndexView.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.radIndexView.Location = new System.Drawing.Point(3, 24);
            this.radIndexView.Name = "radIndexView";
            this.radIndexView.Size = new System.Drawing.Size(103, 19);
            this.radIndexView.TabIndex = 1;
            this.radIndexView.Text = "Smart Folders";
            this.radIndexView.UseVisualStyleBackColor = true;
            this.radIndexView.CheckedChanged += new System.EventHandler(this.radIndexView_CheckedChanged);
            // 
            // pnlPickIndexType
            // 
            this.pnlPickIndexType.Controls.Add(this.grpIndexView);
            this.pnlPickIndexType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPickIndexType.Location = new System.Drawing.Point(0, 63);
            this.pnlPickIndexType.Name = "pnlPickIndexType";
            this.pnlPickIndexType.Size = new System.Drawing.Size(261, 67);
            this.pnlPickIndexType.TabIndex = 9;
            // 
            // grpIndexView
            // 
            this.grpIndexView.BackColor = System.Drawing.Color.White;
            this.grpIndexView.Controls.Add(this.label2);
            this.grpIndexView.Controls.Add(this.label1);
            this.grpIndexView.Controls.Add(this.cmbPropertyCategory);
            this.grpIndexView.Controls.Add(this.cmbPropertyType);
            this.grpIndexView.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpIndexView.Location = new System.Drawing.Point(0, 0);
            this.grpIndexView.Name = "grpIndexView";
            this.grpIndexView.Size = new System.Drawing.Size(261, 67);
            this.grpIndexView.TabIndex = 3;
            this.grpIndexView.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.Location = new System.Drawing.Point(6, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "Type:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Category:";
            // 
            // cmbPropertyCategory
            // 
            this.cmbPropertyCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPropertyCategory.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPropertyCategory.FormattingEnabled = true;
            this.cmbPropertyCategory.Location = new System.Drawing.Point(70, 14);
            this.cmbPropertyCategory.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbPropertyCategory.Name = "cmbPropertyCategory";
            this.cmbPropertyCategory.Size = new System.Drawing.Size(175, 21);
            this.cmbPropertyCategory.TabIndex = 4;
            this.cmbPropertyCategory.TabStop = false;
            this.cmbPropertyCategory.SelectedIndexChanged += new System.EventHandler(this.cmbPropertyCategory_SelectedIndexChanged);
            // 
            // cmbPropertyType
            // 
            this.cmbPropertyType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPropertyType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPropertyType.FormattingEnabled = true;
            this.cmbPropertyType.Location = new System.Drawing.Point(70, 37);
            this.cmbPropertyType.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbPropertyType.Name = "cmbPropertyType";
            this.cmbPropertyType.Size = new System.Drawing.Size(175, 21);
            this.cmbPropertyType.TabIndex = 5;
            this.cmbPropertyType.SelectedIndexChanged += new System.EventHandler(this.cmbPropertyType_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IsOnlyIndexesUsedByDocuments-UnChecked");
            this.imageList1.Images.SetKeyName(1, "IsOnlyIndexesUsedByDocuments-Checked");
            // 
            // pnlToggleMenuVisibility
            // 
            this.pnlToggleMenuVisibility.BackColor = System.Drawing.SystemColors.Control;
            this.pnlToggleMenuVisibility.Controls.Add(this.pictureBox1);
            this.pnlToggleMenuVisibility.Controls.Add(this.pictureBox2);
            this.pnlToggleMenuVisibility.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToggleMenuVisibility.Location = new System.Drawing.Point(0, 0);
            this.pnlToggleMenuVisibility.Name = "pnlToggleMenuVisibility";
            this.pnlToggleMenuVisibility.Size = new System.Drawing.Size(261, 13);
            this.pnlToggleMenuVisibility.TabIndex = 11;
            this.pnlToggleMenuVisibility.Click += new System.EventHandler(this.pnlToggleMenuVisibility_Click);
            // 
            // toolStripFolderFilter
            // 
            this.toolStripFolderFilter.BackColor = System.Drawing.Color.FromArgb(233, 232, 237);
            this.toolStripFolderFilter.ClickThrough = true;
            this.toolStripFolderFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripTxtNameFilter,
            this.toolStripSeparator4,
            this.toolStripMenuItemFilter,
            this.toolStripSeparator3,
            this.toolStripLabelFilterCaption});
            this.toolStripFolderFilter.Location = new System.Drawing.Point(0, 130);
            this.toolStripFolderFilter.Name = "toolStripFolderFilter";
            this.toolStripFolderFilter.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripFolderFilter.Size = new System.Drawing.Size(261, 25);
            this.toolStripFolderFilter.SuppressHighlighting = true;
            this.toolStripFolderFilter.TabIndex = 10;
            this.toolStripFolderFilter.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Refresh view";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripTxtNameFilter
            // 
            this.toolStripTxtNameFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic);
            this.toolStripTxtNameFilter.Name = "toolStripTxtNameFilter";
            this.toolStripTxtNameFilter.Size = new System.Drawing.Size(100, 25);
            this.toolStripTxtNameFilter.Click += new System.EventHandler(this.toolStripTxtNameFilter_Click);
            this.toolStripTxtNameFilter.TextChanged += new System.EventHandler(this.toolStripTextBox1_TextChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripMenuItemFilter
            // 
            this.toolStripMenuItemFilter.Checked = true;
            this.toolStripMenuItemFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMenuItemFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemFilter.Image")));
            this.toolStripMenuItemFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemFilter.Name = "toolStripMenuItemFilter";
            this.toolStripMenuItemFilter.Size = new System.Drawing.Size(23, 22);
            this.toolStripMenuItemFilter.Text = "Only show properties being used by documents";
            this.toolStripMenuItemFilter.ToolTipText = "Only show properties being used by documents";
            this.toolStripMenuItemFilter.Click += new System.EventHandler(this.toolStripBtnFilter_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelFilterCaption
            // 
            this.toolStripLabelFilterCaption.Name = "toolStripLabelFilterCaption";
            this.toolStripLabelFilterCaption.Size = new System.Drawing.Size(0, 22);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 10);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 10);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // UcSmartFolderTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(213, 231, 252);
            this.Controls.Add(this.toolStripFolderFilter);
            this.Controls.Add(this.pnlPickIndexType);
            this.Controls.Add(this.pnlPickView);
            this.Controls.Add(this.pnlToggleMenuVisibility);
            this.DoubleBuffered = true;
            this.Name = "UcSmartFolderTreeView";
            this.Size = new System.Drawing.Size(261, 434);
            this.Load += new System.EventHandler(this.UserControl_FolderTree_Load);
            this.contextMenuStripTreeView.ResumeLayout(false);
            this.pnlPickView.ResumeLayout(false);
            this.pnlPickView.PerformLayout();
            this.pnlPickIndexType.ResumeLayout(false);
            this.grpIndexView.ResumeLayout(false);
            this.grpIndexView.PerformLayout();
            this.pnlToggleMenuVisibility.ResumeLayout(false);
            this.toolStripFolderFilter.ResumeLayout(false);
            this.toolStripFolderFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeView;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem folderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem permissionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDefToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem folderHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Panel pnlPickView;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        internal System.Windows.Forms.RadioButton radIndexView;
        internal System.Windows.Forms.RadioButton radFolderStructureView;
        private System.Windows.Forms.Panel pnlPickIndexType;
        internal System.Windows.Forms.GroupBox grpIndexView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cmbPropertyCategory;
        internal System.Windows.Forms.ComboBox cmbPropertyType;
        private System.Windows.Forms.ToolStripMenuItem emptyRecyclerToolStripMenuItem;
        internal MeltaRex.Desktop.Ui.Base.ToolStripEx toolStripFolderFilter;
        private System.Windows.Forms.ToolStripTextBox toolStripTxtNameFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripButton toolStripMenuItemFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabelFilterCaption;
        private System.Windows.Forms.ToolStripMenuItem selectAllFilesInFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem exportToVEOsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToVEOsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportToFileVEOAndRecordVEOsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportRecordVEOsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeFolderIocnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDocumentViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openPropertyDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToCustomPropertyViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlToggleMenuVisibility;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
