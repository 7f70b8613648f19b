namespace MeltaRex.Desktop.Ui.Views.SelectHtmlDocumentTemplate
{
    partial class UcSelectHtmlDocumentTemplate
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

        private void InitializeComponent()
        {
            this.cmbHtmlTemplate = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmbHtmlTemplate
            // 
            this.cmbHtmlTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbHtmlTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHtmlTemplate.FormattingEnabled = true;
            this.cmbHtmlTemplate.Location = new System.Drawing.Point(0, 0);
            this.cmbHtmlTemplate.Name = "cmbHtmlTemplate";
            this.cmbHtmlTemplate.Size = new System.Drawing.Size(666, 21);
            this.cmbHtmlTemplate.TabIndex = 98;
            // 
            // UcSelectHtmlDocumentTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbHtmlTemplate);
            this.Name = "UcSelectHtmlDocumentTemplate";
            this.Size = new System.Drawing.Size(666, 30);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cmbHtmlTemplate;
    }
}
