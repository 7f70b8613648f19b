namespace MeltaRex.Desktop.Ui.Views.SmartFolders
{
    partial class UcSmartFoldersView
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 512);
            this.Name = "SmartFoldersView";
            this.Text = "Smart Folders";
            this.Load += new System.EventHandler(this.FormToolWindowDocumentFolders_Load);
            this.Enter += new System.EventHandler(this.Form_ToolWindow_DocumentFolders_Enter);
            this.ResumeLayout(false);
        }
    }
}
