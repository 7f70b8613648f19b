namespace MeltaRex.Desktop.Ui.Controls.DocList
{
    partial class UcDocListView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvDoc = new ZendaRex.Helper.Desktop.Controls.ZendaRexVirtualListView();
            this.contextMenuStripDocumentView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileVersionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileOutWithXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vERSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permanentlyDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyRecyclerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordProtectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highlightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerSelection = new System.Windows.Forms.Timer(this.components);
            this.colorDialogHighlight = new System.Windows.Forms.ColorDialog();
            this.contextMenuStripDocumentView.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDoc
            // 
            this.lvDoc.ContextMenuStrip = this.contextMenuStripDocumentView;
            this.lvDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDoc.GetIsAllDocsSelected = false;
            this.lvDoc.Location = new System.Drawing.Point(0, 0);
            this.lvDoc.Name = "lvDoc";
            this.lvDoc.Size = new System.Drawing.Size(600, 378);
            this.lvDoc.TabIndex = 0;
            this.lvDoc.UseCompatibleStateImageBehavior = false;
            this.lvDoc.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.lvDoc_ColumnReordered);
            this.lvDoc.SelectedIndexChanged += new System.EventHandler(this.lvDoc_SelectedIndexChanged);
            this.lvDoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvDoc_KeyDown);
            this.lvDoc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDoc_MouseDoubleClick);
            this.lvDoc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvDoc_MouseDown);
            // 
            // contextMenuStripDocumentView
            // 
            this.contextMenuStripDocumentView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.permissionsToolStripMenuItem,
            this.fileVersionsToolStripMenuItem,
            this.fileHistoryToolStripMenuItem,
            this.notesToolStripMenuItem,
            this.updateFileToolStripMenuItem,
            this.printToolStripMenuItem,
            this.saveFileOutToolStripMenuItem,
            this.saveFileOutWithXMLToolStripMenuItem,
            this.vERSToolStripMenuItem,
            this.sendToToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.permanentlyDeleteToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.emptyRecyclerToolStripMenuItem,
            this.setDefaultToolStripMenuItem,
            this.passwordProtectToolStripMenuItem,
            this.highlightToolStripMenuItem,
            this.toDatabaseToolStripMenuItem,
            this.changePropertyToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.contextMenuStripDocumentView.Name = "contextMenuStripDocumentView";
            this.contextMenuStripDocumentView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDocumentView_Opening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // permissionsToolStripMenuItem
            // 
            this.permissionsToolStripMenuItem.Name = "permissionsToolStripMenuItem";
            this.permissionsToolStripMenuItem.Text = "Permissions";
            this.permissionsToolStripMenuItem.Click += new System.EventHandler(this.permissionsToolStripMenuItem_Click);
            // 
            // fileVersionsToolStripMenuItem
            // 
            this.fileVersionsToolStripMenuItem.Name = "fileVersionsToolStripMenuItem";
            this.fileVersionsToolStripMenuItem.Text = "Versions";
            this.fileVersionsToolStripMenuItem.Click += new System.EventHandler(this.fileVersionsToolStripMenuItem_Click);
            // 
            // fileHistoryToolStripMenuItem
            // 
            this.fileHistoryToolStripMenuItem.Name = "fileHistoryToolStripMenuItem";
            this.fileHistoryToolStripMenuItem.Text = "History";
            this.fileHistoryToolStripMenuItem.Click += new System.EventHandler(this.fileHistoryToolStripMenuItem_Click);
            // 
            // notesToolStripMenuItem
            // 
            this.notesToolStripMenuItem.Name = "notesToolStripMenuItem";
            this.notesToolStripMenuItem.Text = "Notes";
            this.notesToolStripMenuItem.Click += new System.EventHandler(this.notesToolStripMenuItem_Click);
            // 
            // updateFileToolStripMenuItem
            // 
            this.updateFileToolStripMenuItem.Name = "updateFileToolStripMenuItem";
            this.updateFileToolStripMenuItem.Text = "Update";
            this.updateFileToolStripMenuItem.Click += new System.EventHandler(this.updateFileToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // saveFileOutToolStripMenuItem
            // 
            this.saveFileOutToolStripMenuItem.Name = "saveFileOutToolStripMenuItem";
            this.saveFileOutToolStripMenuItem.Text = "Save Out";
            this.saveFileOutToolStripMenuItem.Click += new System.EventHandler(this.saveFileOutToolStripMenuItem_Click);
            // 
            // saveFileOutWithXMLToolStripMenuItem
            // 
            this.saveFileOutWithXMLToolStripMenuItem.Name = "saveFileOutWithXMLToolStripMenuItem";
            this.saveFileOutWithXMLToolStripMenuItem.Text = "Save Out With Xml";
            this.saveFileOutWithXMLToolStripMenuItem.Click += new System.EventHandler(this.saveFileOutWithXMLToolStripMenuItem_Click);
            // 
            // vERSToolStripMenuItem
            // 
            this.vERSToolStripMenuItem.Name = "vERSToolStripMenuItem";
            this.vERSToolStripMenuItem.Text = "VERS Export";
            this.vERSToolStripMenuItem.Click += new System.EventHandler(this.vERSToolStripMenuItem_Click);
            // 
            // sendToToolStripMenuItem
            // 
            this.sendToToolStripMenuItem.Name = "sendToToolStripMenuItem";
            this.sendToToolStripMenuItem.Text = "Send To";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // permanentlyDeleteToolStripMenuItem
            // 
            this.permanentlyDeleteToolStripMenuItem.Name = "permanentlyDeleteToolStripMenuItem";
            this.permanentlyDeleteToolStripMenuItem.Text = "Permanently Delete";
            this.permanentlyDeleteToolStripMenuItem.Click += new System.EventHandler(this.permanentlyDeleteToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // emptyRecyclerToolStripMenuItem
            // 
            this.emptyRecyclerToolStripMenuItem.Name = "emptyRecyclerToolStripMenuItem";
            this.emptyRecyclerToolStripMenuItem.Text = "Empty Recycler";
            this.emptyRecyclerToolStripMenuItem.Click += new System.EventHandler(this.emptyRecyclerToolStripMenuItem_Click);
            // 
            // setDefaultToolStripMenuItem
            // 
            this.setDefaultToolStripMenuItem.Name = "setDefaultToolStripMenuItem";
            this.setDefaultToolStripMenuItem.Text = "Set As Default";
            this.setDefaultToolStripMenuItem.Click += new System.EventHandler(this.setDefaultToolStripMenuItem_Click);
            // 
            // passwordProtectToolStripMenuItem
            // 
            this.passwordProtectToolStripMenuItem.Name = "passwordProtectToolStripMenuItem";
            this.passwordProtectToolStripMenuItem.Text = "Password Protect";
            this.passwordProtectToolStripMenuItem.Click += new System.EventHandler(this.passwordProtectToolStripMenuItem_Click);
            // 
            // highlightToolStripMenuItem
            // 
            this.highlightToolStripMenuItem.Name = "highlightToolStripMenuItem";
            this.highlightToolStripMenuItem.Text = "Highlight";
            this.highlightToolStripMenuItem.Click += new System.EventHandler(this.highlightToolStripMenuItem_Click);
            // 
            // toDatabaseToolStripMenuItem
            // 
            this.toDatabaseToolStripMenuItem.Name = "toDatabaseToolStripMenuItem";
            this.toDatabaseToolStripMenuItem.Text = "To Database";
            this.toDatabaseToolStripMenuItem.Click += new System.EventHandler(this.toDatabaseToolStripMenuItem_Click);
            // 
            // changePropertyToolStripMenuItem
            // 
            this.changePropertyToolStripMenuItem.Name = "changePropertyToolStripMenuItem";
            this.changePropertyToolStripMenuItem.Text = "Change Property";
            this.changePropertyToolStripMenuItem.Click += new System.EventHandler(this.changePropertyToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeIconToolStripMenuItem,
            this.smallIconToolStripMenuItem,
            this.listToolStripMenuItem,
            this.detailsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "View";
            // 
            // largeIconToolStripMenuItem
            // 
            this.largeIconToolStripMenuItem.Name = "largeIconToolStripMenuItem";
            this.largeIconToolStripMenuItem.Text = "Large Icons";
            this.largeIconToolStripMenuItem.Click += new System.EventHandler(this.largeIconToolStripMenuItem_Click);
            // 
            // smallIconToolStripMenuItem
            // 
            this.smallIconToolStripMenuItem.Name = "smallIconToolStripMenuItem";
            this.smallIconToolStripMenuItem.Text = "Small Icons";
            this.smallIconToolStripMenuItem.Click += new System.EventHandler(this.smallIconToolStripMenuItem_Click);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Text = "List";
            this.listToolStripMenuItem.Click += new System.EventHandler(this.listToolStripMenuItem_Click);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 378);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(600, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Text = "";
            // 
            // timerSelection
            // 
            this.timerSelection.Interval = 150;
            this.timerSelection.Tick += new System.EventHandler(this.timerSelection_Tick);
            // 
            // UcDocListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDoc);
            this.Controls.Add(this.statusStrip1);
            this.Name = "UcDocListView";
            this.Size = new System.Drawing.Size(600, 400);
            this.contextMenuStripDocumentView.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal ZendaRex.Helper.Desktop.Controls.ZendaRexVirtualListView lvDoc;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStripDocumentView;
        internal System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem permissionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem fileVersionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem fileHistoryToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem notesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem updateFileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveFileOutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveFileOutWithXMLToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem vERSToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem sendToToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem permanentlyDeleteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem emptyRecyclerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem setDefaultToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem passwordProtectToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem highlightToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toDatabaseToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem changePropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.Timer timerSelection;
        private System.Windows.Forms.ColorDialog colorDialogHighlight;
    }
}
