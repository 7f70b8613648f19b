namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    partial class FormHtmlTemplateSettings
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
            this.lblHtml = new System.Windows.Forms.Label();
            this.txtHtml = new System.Windows.Forms.TextBox();
            this.pnlDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.txtHtml);
            this.pnlDetails.Controls.Add(this.lblHtml);
            // 
            // lblHtml
            // 
            this.lblHtml.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHtml.Location = new System.Drawing.Point(3, 3);
            this.lblHtml.Name = "lblHtml";
            this.lblHtml.Size = new System.Drawing.Size(458, 18);
            this.lblHtml.TabIndex = 0;
            this.lblHtml.Text = "Html:";
            // 
            // txtHtml
            // 
            this.txtHtml.AcceptsReturn = true;
            this.txtHtml.AcceptsTab = true;
            this.txtHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHtml.Location = new System.Drawing.Point(3, 21);
            this.txtHtml.Multiline = true;
            this.txtHtml.Name = "txtHtml";
            this.txtHtml.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHtml.Size = new System.Drawing.Size(458, 356);
            this.txtHtml.TabIndex = 1;
            this.txtHtml.WordWrap = false;
            // 
            // FormHtmlTemplateSettings
            // 
            this.Name = "FormHtmlTemplateSettings";
            this.Text = "Text Block Templates";
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblHtml;
        private System.Windows.Forms.TextBox txtHtml;
    }
}
