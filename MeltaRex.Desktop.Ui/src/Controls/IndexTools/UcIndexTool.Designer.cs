namespace MeltaRex.Desktop.Ui.Controls.IndexTools
{
    partial class UcIndexTool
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcIndexTool));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.toolStripEx1 = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
			this.btnSearchType = new System.Windows.Forms.ToolStripDropDownButton();
			this.searchStartsWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchAnywhereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSaveCommonIndexes = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnIsOnlyIndexesUsedByDocuments = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAutoRelational = new System.Windows.Forms.ToolStripSplitButton();
			this.imgListAutoRelational = new System.Windows.Forms.ImageList(this.components);
			this.imgListFilterProperties = new System.Windows.Forms.ImageList(this.components);
			this.mnuPropertyFilters = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuItemOnlyPropertiesUsedByDocuments = new System.Windows.Forms.ToolStripMenuItem();
			this.munItemMakeRelationshipsFromHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemUsePreDefinedRelational = new System.Windows.Forms.ToolStripMenuItem();
			this.savedSearchMnuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPropertyMaintenance = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.preloadMnuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceMnuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteMnuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mergeMnuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteRelationshipMnuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteWholeRelationshipMnuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPropertyPermissions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.mnuEditCommonIndexes = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.upToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel3.SuspendLayout();
			this.toolStripEx1.SuspendLayout();
			this.mnuPropertyFilters.SuspendLayout();
			this.mnuPropertyMaintenance.SuspendLayout();
			this.mnuPropertyPermissions.SuspendLayout();
			this.mnuEditCommonIndexes.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(241, 124);
			this.panel1.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.toolStripEx1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(241, 26);
			this.panel3.TabIndex = 3;
			// 
			// toolStripEx1
			// 
			this.toolStripEx1.ClickThrough = false;
			this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSearchType,
            this.toolStripSeparator1,
            this.btnSaveCommonIndexes,
            this.toolStripSeparator2,
            this.btnIsOnlyIndexesUsedByDocuments,
            this.toolStripSeparator3,
            this.btnAutoRelational});
			this.toolStripEx1.Location = new System.Drawing.Point(0, 0);
			this.toolStripEx1.Name = "toolStripEx1";
			this.toolStripEx1.Size = new System.Drawing.Size(241, 25);
			this.toolStripEx1.SuppressHighlighting = true;
			this.toolStripEx1.TabIndex = 1;
			this.toolStripEx1.TabStop = true;
			this.toolStripEx1.Text = "toolStripEx1";
			// 
			// btnSearchType
			// 
			this.btnSearchType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSearchType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchStartsWithToolStripMenuItem,
            this.searchAnywhereToolStripMenuItem});
			this.btnSearchType.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchType.Image")));
			this.btnSearchType.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearchType.Name = "btnSearchType";
			this.btnSearchType.Size = new System.Drawing.Size(29, 22);
			this.btnSearchType.Text = "Type of search when indexing below";
			this.btnSearchType.ToolTipText = "Type of search when indexing below";
			// 
			// searchStartsWithToolStripMenuItem
			// 
			this.searchStartsWithToolStripMenuItem.Name = "searchStartsWithToolStripMenuItem";
			this.searchStartsWithToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.searchStartsWithToolStripMenuItem.Text = "Filter by starting text";
			this.searchStartsWithToolStripMenuItem.ToolTipText = "Filter by starting text";
			this.searchStartsWithToolStripMenuItem.Click += new System.EventHandler(this.searchTypeToolStripMenuItem_Click);
			// 
			// searchAnywhereToolStripMenuItem
			// 
			this.searchAnywhereToolStripMenuItem.Name = "searchAnywhereToolStripMenuItem";
			this.searchAnywhereToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.searchAnywhereToolStripMenuItem.Text = "Filter anywhere";
			this.searchAnywhereToolStripMenuItem.ToolTipText = "Filter anywhere";
			this.searchAnywhereToolStripMenuItem.Click += new System.EventHandler(this.searchTypeToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnSaveCommonIndexes
			// 
			this.btnSaveCommonIndexes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSaveCommonIndexes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripSeparator4});
			this.btnSaveCommonIndexes.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveCommonIndexes.Image")));
			this.btnSaveCommonIndexes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveCommonIndexes.Name = "btnSaveCommonIndexes";
			this.btnSaveCommonIndexes.Size = new System.Drawing.Size(29, 22);
			this.btnSaveCommonIndexes.Text = "Load saved indexes into indexing below";
			this.btnSaveCommonIndexes.ToolTipText = "Load saved indexes into indexing below";
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(98, 22);
			this.toolStripMenuItem7.Text = "Save";
			this.toolStripMenuItem7.ToolTipText = "Save current indexes for later use";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.SaveCommonIndexes_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(95, 6);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnIsOnlyIndexesUsedByDocuments
			// 
			this.btnIsOnlyIndexesUsedByDocuments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnIsOnlyIndexesUsedByDocuments.Image = ((System.Drawing.Image)(resources.GetObject("btnIsOnlyIndexesUsedByDocuments.Image")));
			this.btnIsOnlyIndexesUsedByDocuments.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnIsOnlyIndexesUsedByDocuments.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.btnIsOnlyIndexesUsedByDocuments.Name = "btnIsOnlyIndexesUsedByDocuments";
			this.btnIsOnlyIndexesUsedByDocuments.Size = new System.Drawing.Size(23, 22);
			this.btnIsOnlyIndexesUsedByDocuments.Text = "When indexing below - filter out indexes not being used by any documents";
			this.btnIsOnlyIndexesUsedByDocuments.ToolTipText = "When indexing below  - filter out indexes not being used by any documents";
			this.btnIsOnlyIndexesUsedByDocuments.Click += new System.EventHandler(this.btnIsOnlyIndexesUsedByDocuments_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// btnAutoRelational
			// 
			this.btnAutoRelational.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAutoRelational.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoRelational.Image")));
			this.btnAutoRelational.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAutoRelational.Name = "btnAutoRelational";
			this.btnAutoRelational.Size = new System.Drawing.Size(32, 22);
			this.btnAutoRelational.Text = "Auto relational";
			this.btnAutoRelational.Visible = false;
			// 
			// imgListAutoRelational
			// 
			this.imgListAutoRelational.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListAutoRelational.ImageStream")));
			this.imgListAutoRelational.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListAutoRelational.Images.SetKeyName(0, "Collapse All (2).png");
			this.imgListAutoRelational.Images.SetKeyName(1, "Collapse All (3).png");
			// 
			// imgListFilterProperties
			// 
			this.imgListFilterProperties.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListFilterProperties.ImageStream")));
			this.imgListFilterProperties.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListFilterProperties.Images.SetKeyName(0, "filter-smallish - dull.png");
			this.imgListFilterProperties.Images.SetKeyName(1, "filter-smallish.png");
			// 
			// mnuPropertyFilters
			// 
			this.mnuPropertyFilters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemOnlyPropertiesUsedByDocuments,
            this.munItemMakeRelationshipsFromHistory,
            this.mnuItemUsePreDefinedRelational,
            this.savedSearchMnuItem});
			this.mnuPropertyFilters.Name = "mnuSearchOptions";
			this.mnuPropertyFilters.ShowCheckMargin = true;
			this.mnuPropertyFilters.ShowImageMargin = false;
			this.mnuPropertyFilters.Size = new System.Drawing.Size(263, 92);
			this.mnuPropertyFilters.Text = "test";
			// 
			// mnuItemOnlyPropertiesUsedByDocuments
			// 
			this.mnuItemOnlyPropertiesUsedByDocuments.Name = "mnuItemOnlyPropertiesUsedByDocuments";
			this.mnuItemOnlyPropertiesUsedByDocuments.Size = new System.Drawing.Size(262, 22);
			this.mnuItemOnlyPropertiesUsedByDocuments.Text = "Only properties used by documents";
			// 
			// munItemMakeRelationshipsFromHistory
			// 
			this.munItemMakeRelationshipsFromHistory.Name = "munItemMakeRelationshipsFromHistory";
			this.munItemMakeRelationshipsFromHistory.Size = new System.Drawing.Size(262, 22);
			this.munItemMakeRelationshipsFromHistory.Text = "Make relationships from history";
			// 
			// mnuItemUsePreDefinedRelational
			// 
			this.mnuItemUsePreDefinedRelational.Name = "mnuItemUsePreDefinedRelational";
			this.mnuItemUsePreDefinedRelational.Size = new System.Drawing.Size(262, 22);
			this.mnuItemUsePreDefinedRelational.Text = "Use pre-defined relationships";
			// 
			// savedSearchMnuItem
			// 
			this.savedSearchMnuItem.Name = "savedSearchMnuItem";
			this.savedSearchMnuItem.Size = new System.Drawing.Size(262, 22);
			this.savedSearchMnuItem.Text = "Saved searches";
			this.savedSearchMnuItem.Visible = false;
			// 
			// mnuPropertyMaintenance
			// 
			this.mnuPropertyMaintenance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preloadMnuItem,
            this.replaceMnuItem,
            this.deleteMnuItem,
            this.mergeMnuItem,
            this.deleteRelationshipMnuItem,
            this.deleteWholeRelationshipMnuItem});
			this.mnuPropertyMaintenance.Name = "mnuSearchOptions";
			this.mnuPropertyMaintenance.ShowCheckMargin = true;
			this.mnuPropertyMaintenance.ShowImageMargin = false;
			this.mnuPropertyMaintenance.Size = new System.Drawing.Size(250, 136);
			// 
			// preloadMnuItem
			// 
			this.preloadMnuItem.Name = "preloadMnuItem";
			this.preloadMnuItem.Size = new System.Drawing.Size(249, 22);
			this.preloadMnuItem.Text = "Pre-load properties";
			// 
			// replaceMnuItem
			// 
			this.replaceMnuItem.Name = "replaceMnuItem";
			this.replaceMnuItem.Size = new System.Drawing.Size(249, 22);
			this.replaceMnuItem.Text = "Replace properties";
			// 
			// deleteMnuItem
			// 
			this.deleteMnuItem.Name = "deleteMnuItem";
			this.deleteMnuItem.Size = new System.Drawing.Size(249, 22);
			this.deleteMnuItem.Text = "Delete properties";
			// 
			// mergeMnuItem
			// 
			this.mergeMnuItem.Name = "mergeMnuItem";
			this.mergeMnuItem.Size = new System.Drawing.Size(249, 22);
			this.mergeMnuItem.Text = "Merge properties";
			// 
			// deleteRelationshipMnuItem
			// 
			this.deleteRelationshipMnuItem.Name = "deleteRelationshipMnuItem";
			this.deleteRelationshipMnuItem.Size = new System.Drawing.Size(249, 22);
			this.deleteRelationshipMnuItem.Text = "Delete property from relationship";
			// 
			// deleteWholeRelationshipMnuItem
			// 
			this.deleteWholeRelationshipMnuItem.Name = "deleteWholeRelationshipMnuItem";
			this.deleteWholeRelationshipMnuItem.Size = new System.Drawing.Size(249, 22);
			this.deleteWholeRelationshipMnuItem.Text = "Delete relationship";
			// 
			// mnuPropertyPermissions
			// 
			this.mnuPropertyPermissions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
			this.mnuPropertyPermissions.Name = "mnuSearchOptions";
			this.mnuPropertyPermissions.ShowCheckMargin = true;
			this.mnuPropertyPermissions.ShowImageMargin = false;
			this.mnuPropertyPermissions.Size = new System.Drawing.Size(250, 136);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(249, 22);
			this.toolStripMenuItem1.Text = "Pre-load";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(249, 22);
			this.toolStripMenuItem2.Text = "Replace everywhere";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(249, 22);
			this.toolStripMenuItem3.Text = "Delete from system";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(249, 22);
			this.toolStripMenuItem4.Text = "Merge";
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(249, 22);
			this.toolStripMenuItem5.Text = "Delete property from relationship";
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(249, 22);
			this.toolStripMenuItem6.Text = "Delete whole relationship";
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mnuEditCommonIndexes
			// 
			this.mnuEditCommonIndexes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.upToolStripMenuItem1,
            this.downToolStripMenuItem,
            this.defaultToolStripMenuItem,
            this.removeDefaultToolStripMenuItem});
			this.mnuEditCommonIndexes.Name = "mnuSearchOptions";
			this.mnuEditCommonIndexes.ShowImageMargin = false;
			this.mnuEditCommonIndexes.Size = new System.Drawing.Size(133, 114);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// upToolStripMenuItem1
			// 
			this.upToolStripMenuItem1.Name = "upToolStripMenuItem1";
			this.upToolStripMenuItem1.Size = new System.Drawing.Size(132, 22);
			this.upToolStripMenuItem1.Text = "Up";
			this.upToolStripMenuItem1.Click += new System.EventHandler(this.upToolStripMenuItem1_Click);
			// 
			// downToolStripMenuItem
			// 
			this.downToolStripMenuItem.Name = "downToolStripMenuItem";
			this.downToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.downToolStripMenuItem.Text = "Down";
			this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
			// 
			// defaultToolStripMenuItem
			// 
			this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
			this.defaultToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.defaultToolStripMenuItem.Text = "Set default";
			this.defaultToolStripMenuItem.Visible = false;
			this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
			// 
			// removeDefaultToolStripMenuItem
			// 
			this.removeDefaultToolStripMenuItem.Name = "removeDefaultToolStripMenuItem";
			this.removeDefaultToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.removeDefaultToolStripMenuItem.Text = "Remove default";
			this.removeDefaultToolStripMenuItem.Visible = false;
			this.removeDefaultToolStripMenuItem.Click += new System.EventHandler(this.removeDefaultToolStripMenuItem_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "IsOnlyIndexesUsedByDocuments-UnChecked");
			this.imageList1.Images.SetKeyName(1, "IsOnlyIndexesUsedByDocuments-Checked");
			// 
			// UcIndexTool
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.DoubleBuffered = true;
			this.Name = "UcIndexTool";
			this.Size = new System.Drawing.Size(241, 150);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.toolStripEx1.ResumeLayout(false);
			this.toolStripEx1.PerformLayout();
			this.mnuPropertyFilters.ResumeLayout(false);
			this.mnuPropertyMaintenance.ResumeLayout(false);
			this.mnuPropertyPermissions.ResumeLayout(false);
			this.mnuEditCommonIndexes.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

		internal System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ImageList imgListFilterProperties;
		private System.Windows.Forms.ImageList imgListAutoRelational;
		private System.Windows.Forms.ContextMenuStrip mnuPropertyFilters;
		private System.Windows.Forms.ToolStripMenuItem mnuItemOnlyPropertiesUsedByDocuments;
		private System.Windows.Forms.ToolStripMenuItem munItemMakeRelationshipsFromHistory;
		private System.Windows.Forms.ToolStripMenuItem mnuItemUsePreDefinedRelational;
		private System.Windows.Forms.ToolStripMenuItem savedSearchMnuItem;
		private System.Windows.Forms.ContextMenuStrip mnuPropertyMaintenance;
		private System.Windows.Forms.ToolStripMenuItem preloadMnuItem;
		private System.Windows.Forms.ToolStripMenuItem replaceMnuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteMnuItem;
		private System.Windows.Forms.ToolStripMenuItem mergeMnuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteRelationshipMnuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteWholeRelationshipMnuItem;
		private System.Windows.Forms.ContextMenuStrip mnuPropertyPermissions;
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private MeltaRex.Desktop.Ui.Base.ToolStripEx toolStripEx1;
		private System.Windows.Forms.ToolStripDropDownButton btnSearchType;
		private System.Windows.Forms.ToolStripMenuItem searchStartsWithToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchAnywhereToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton btnIsOnlyIndexesUsedByDocuments;
		private System.Windows.Forms.ToolStripSplitButton btnAutoRelational;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripDropDownButton btnSaveCommonIndexes;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ContextMenuStrip mnuEditCommonIndexes;
		private System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeDefaultToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;

    }
}
