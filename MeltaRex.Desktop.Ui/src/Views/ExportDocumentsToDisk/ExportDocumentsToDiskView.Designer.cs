namespace MeltaRex.Desktop.Ui.Views.ExportDocumentsToDisk
{
    partial class ExportDocumentsToDiskView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCount = new System.Windows.Forms.Label();
            this.chkWithXml = new System.Windows.Forms.CheckBox();
            this.chkOnlyUserDefined = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(12, 12);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(336, 20);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "";
            // 
            // chkWithXml
            // 
            this.chkWithXml.Location = new System.Drawing.Point(12, 42);
            this.chkWithXml.Name = "chkWithXml";
            this.chkWithXml.Size = new System.Drawing.Size(336, 20);
            this.chkWithXml.TabIndex = 1;
            this.chkWithXml.Text = "Save each document's properties in an XML file beside it";
            this.chkWithXml.AutoSize = true;
            // 
            // chkOnlyUserDefined
            // 
            this.chkOnlyUserDefined.Location = new System.Drawing.Point(12, 72);
            this.chkOnlyUserDefined.Name = "chkOnlyUserDefined";
            this.chkOnlyUserDefined.Size = new System.Drawing.Size(336, 20);
            this.chkOnlyUserDefined.TabIndex = 2;
            this.chkOnlyUserDefined.Text = "Only the user-defined properties";
            this.chkOnlyUserDefined.AutoSize = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(186, 106);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(267, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ExportDocumentsToDiskView
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 141);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkOnlyUserDefined);
            this.Controls.Add(this.chkWithXml);
            this.Controls.Add(this.lblCount);
            this.Name = "ExportDocumentsToDiskView";
            this.Text = "Export Documents to Disk";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblCount;
        internal System.Windows.Forms.CheckBox chkWithXml;
        internal System.Windows.Forms.CheckBox chkOnlyUserDefined;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
