namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    partial class IndexToolDateTimePicker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteRelationship;

        #region Component Designer generated code
       
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDeleteRelationship = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDate
            // 
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            // 
            // btnCalendar
            // 
            this.btnCalendar.FlatAppearance.BorderSize = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDeleteRelationship});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(250, 26);
            // 
            // menuItemDeleteRelationship
            // 
            this.menuItemDeleteRelationship.Name = "menuItemDeleteRelationship";
            this.menuItemDeleteRelationship.Size = new System.Drawing.Size(249, 22);
            this.menuItemDeleteRelationship.Text = "Delete property from relationship";
            // 
            // IndexToolDateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "IndexToolDateTimePicker";
            this.Controls.SetChildIndex(this.btnCalendar, 0);
            this.Controls.SetChildIndex(this.txtDate, 0);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
