namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions
{
    partial class UcInfiniteSuggestionsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcInfiniteSuggestionsView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNoOfItems = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mnuPropertyMaintenance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.preloadMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRelationshipMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteWholeRelationshipMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListAutoRelational = new System.Windows.Forms.ImageList(this.components);
            this.imgListFilterProperties = new System.Windows.Forms.ImageList(this.components);
            this.mnuPropertySearch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemIsStartsWith = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemIsSearchAnywhere = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPropertyFilters = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemOnlyPropertiesUsedByDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.munItemMakeRelationshipsFromHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemUsePreDefinedRelational = new System.Windows.Forms.ToolStripMenuItem();
            this.savedSearchMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPropertyPermissions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.mnuPropertyMaintenance.SuspendLayout();
            this.mnuPropertySearch.SuspendLayout();
            this.mnuPropertyFilters.SuspendLayout();
            this.mnuPropertyPermissions.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNoOfItems);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 201);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 21);
            this.panel1.TabIndex = 0;
            // 
            // lblNoOfItems
            // 
            this.lblNoOfItems.AutoSize = true;
            this.lblNoOfItems.Location = new System.Drawing.Point(3, 3);
            this.lblNoOfItems.Name = "lblNoOfItems";
            this.lblNoOfItems.Size = new System.Drawing.Size(0, 13);
            this.lblNoOfItems.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 201);
            this.panel2.TabIndex = 1;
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
            // mnuPropertySearch
            // 
            this.mnuPropertySearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemIsStartsWith,
            this.mnuItemIsSearchAnywhere});
            this.mnuPropertySearch.Name = "mnuSearchOptions";
            this.mnuPropertySearch.ShowCheckMargin = true;
            this.mnuPropertySearch.ShowImageMargin = false;
            this.mnuPropertySearch.Size = new System.Drawing.Size(164, 48);
            // 
            // mnuItemIsStartsWith
            // 
            this.mnuItemIsStartsWith.Checked = true;
            this.mnuItemIsStartsWith.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuItemIsStartsWith.Name = "mnuItemIsStartsWith";
            this.mnuItemIsStartsWith.Size = new System.Drawing.Size(163, 22);
            this.mnuItemIsStartsWith.Text = "Starts with";
            this.mnuItemIsStartsWith.Click += new System.EventHandler(this.searchMnuItem_Click);
            // 
            // mnuItemIsSearchAnywhere
            // 
            this.mnuItemIsSearchAnywhere.Name = "mnuItemIsSearchAnywhere";
            this.mnuItemIsSearchAnywhere.Size = new System.Drawing.Size(163, 22);
            this.mnuItemIsSearchAnywhere.Text = "Search anywhere";
            this.mnuItemIsSearchAnywhere.Click += new System.EventHandler(this.searchMnuItem_Click);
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem10,
            this.toolStripMenuItem9});
            this.contextMenuStrip1.Name = "mnuSearchOptions";
            this.contextMenuStrip1.ShowCheckMargin = true;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(263, 92);
            this.contextMenuStrip1.Text = "test";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem7.Text = "Only properties used by documents";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem8.Text = "Make relationships from history";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem10.Text = "Saved searches";
            this.toolStripMenuItem10.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem9.Text = "Use pre-defined relationships";
            // 
            // UcInfiniteSuggestionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UcInfiniteSuggestionsView";
            this.Size = new System.Drawing.Size(280, 222);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mnuPropertyMaintenance.ResumeLayout(false);
            this.mnuPropertySearch.ResumeLayout(false);
            this.mnuPropertyFilters.ResumeLayout(false);
            this.mnuPropertyPermissions.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal ZendaRex.Helper.Desktop.Controls.ZendaRexVirtualListView _zendaRexListView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblNoOfItems;
        private System.Windows.Forms.ContextMenuStrip mnuPropertySearch;
        private System.Windows.Forms.ContextMenuStrip mnuPropertyFilters;
        private System.Windows.Forms.ContextMenuStrip mnuPropertyMaintenance;
        private System.Windows.Forms.ToolStripMenuItem mnuItemIsStartsWith;
        private System.Windows.Forms.ToolStripMenuItem mnuItemIsSearchAnywhere;
        private System.Windows.Forms.ToolStripMenuItem mnuItemOnlyPropertiesUsedByDocuments;
        private System.Windows.Forms.ToolStripMenuItem munItemMakeRelationshipsFromHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuItemUsePreDefinedRelational;
        private System.Windows.Forms.ToolStripMenuItem savedSearchMnuItem;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ImageList imgListAutoRelational;
        private System.Windows.Forms.ImageList imgListFilterProperties;
    }
}
