namespace MeltaRex.Desktop.Ui.Views.SharedTakeUp
{
    partial class UcSharedTakeupView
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
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton("Open");
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton("Move Up");
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton("Move Down");
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton("Delete");
            this.dataGridTakeUp = new MeltaRex.Desktop.Ui.Base.MyDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTakeUp)).BeginInit();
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
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // dataGridTakeUp
            // 
            this.dataGridTakeUp.AllowUserToAddRows = false;
            this.dataGridTakeUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridTakeUp.Name = "dataGridTakeUp";
            this.dataGridTakeUp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridTakeUp.TabIndex = 1;
            this.dataGridTakeUp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridTakeUp_CellEndEdit);
            // 
            // UcSharedTakeupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridTakeUp);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UcSharedTakeupView";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTakeUp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private MeltaRex.Desktop.Ui.Base.MyDataGridView dataGridTakeUp;
    }
}
