namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management.WorkflowTemplates
{
    partial class FrmWorkflowTemplates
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTextBlock = new System.Windows.Forms.Label();
            this.ucSelectHtmlDocumentTemplate1 = new MeltaRex.Desktop.Ui.Views.SelectHtmlDocumentTemplate.UcSelectHtmlDocumentTemplate();
            this.pnlDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.ucSelectHtmlDocumentTemplate1);
            this.pnlDetails.Controls.Add(this.lblTextBlock);
            // 
            // lblTextBlock
            // 
            this.lblTextBlock.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTextBlock.Location = new System.Drawing.Point(3, 3);
            this.lblTextBlock.Name = "lblTextBlock";
            this.lblTextBlock.Size = new System.Drawing.Size(458, 18);
            this.lblTextBlock.TabIndex = 0;
            this.lblTextBlock.Text = "Text block printed:";
            // 
            // ucSelectHtmlDocumentTemplate1
            // 
            this.ucSelectHtmlDocumentTemplate1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSelectHtmlDocumentTemplate1.Location = new System.Drawing.Point(3, 21);
            this.ucSelectHtmlDocumentTemplate1.Name = "ucSelectHtmlDocumentTemplate1";
            this.ucSelectHtmlDocumentTemplate1.Size = new System.Drawing.Size(458, 30);
            this.ucSelectHtmlDocumentTemplate1.TabIndex = 1;
            // 
            // FrmWorkflowTemplates
            // 
            this.Name = "FrmWorkflowTemplates";
            this.Text = "Templates";
            this.pnlDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTextBlock;
        private MeltaRex.Desktop.Ui.Views.SelectHtmlDocumentTemplate.UcSelectHtmlDocumentTemplate ucSelectHtmlDocumentTemplate1;
    }
}
