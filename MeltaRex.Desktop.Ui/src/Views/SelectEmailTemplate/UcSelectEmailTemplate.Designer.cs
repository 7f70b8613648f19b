namespace MeltaRex.Desktop.Ui.Views.SelectEmailTemplate
{
    partial class UcSelectEmailTemplate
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
            // UcSelectEmailTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbHtmlTemplate);
            this.Name = "UcSelectEmailTemplate";
            this.Size = new System.Drawing.Size(666, 30);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbHtmlTemplate;

    }
}
