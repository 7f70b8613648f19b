namespace MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs
{
    partial class UcSavedItemsGridView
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.dataGridSaved = new MeltaRex.Desktop.Ui.Base.MyDataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShared = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCreator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCreatedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSaved)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown,
            this.toolStripButtonDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Text = "Open";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonMoveUp
            // 
            this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Text = "Move Up";
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
            // 
            // toolStripButtonMoveDown
            // 
            this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
            this.toolStripButtonMoveDown.Text = "Move Down";
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "Delete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // dataGridSaved
            // 
            this.dataGridSaved.AllowUserToAddRows = false;
            this.dataGridSaved.AllowUserToDeleteRows = false;
            this.dataGridSaved.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridSaved.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnShared,
            this.ColumnCreator,
            this.ColumnCreatedOn});
            this.dataGridSaved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridSaved.Location = new System.Drawing.Point(0, 25);
            this.dataGridSaved.MultiSelect = false;
            this.dataGridSaved.Name = "dataGridSaved";
            this.dataGridSaved.RowHeadersVisible = false;
            this.dataGridSaved.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridSaved.Size = new System.Drawing.Size(600, 375);
            this.dataGridSaved.TabIndex = 1;
            this.dataGridSaved.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSaved_CellDoubleClick);
            this.dataGridSaved.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSaved_CellEndEdit);
            this.dataGridSaved.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSaved_CellValueChanged);
            this.dataGridSaved.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridSaved_CurrentCellDirtyStateChanged);
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            // 
            // ColumnShared
            // 
            this.ColumnShared.FillWeight = 30F;
            this.ColumnShared.HeaderText = "Shared";
            this.ColumnShared.Name = "ColumnShared";
            // 
            // ColumnCreator
            // 
            this.ColumnCreator.FillWeight = 50F;
            this.ColumnCreator.HeaderText = "Created By";
            this.ColumnCreator.Name = "ColumnCreator";
            this.ColumnCreator.ReadOnly = true;
            // 
            // ColumnCreatedOn
            // 
            this.ColumnCreatedOn.FillWeight = 50F;
            this.ColumnCreatedOn.HeaderText = "Created On";
            this.ColumnCreatedOn.Name = "ColumnCreatedOn";
            this.ColumnCreatedOn.ReadOnly = true;
            // 
            // UcSavedItemsGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridSaved);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UcSavedItemsGridView";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.UcSavedItemsGridView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSaved)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private MeltaRex.Desktop.Ui.Base.MyDataGridView dataGridSaved;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnShared;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCreator;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCreatedOn;
    }
}
