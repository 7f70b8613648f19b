namespace MeltaRex.Desktop.Ui.Views
{
    partial class UpdateDocumentView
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
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblTxtFilePath = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.chkSameVersion = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDocument
            // 
            this.lblDocument.Location = new System.Drawing.Point(12, 12);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(396, 20);
            this.lblDocument.TabIndex = 0;
            this.lblDocument.Text = "";
            // 
            // lblTxtFilePath
            // 
            this.lblTxtFilePath.AutoSize = true;
            this.lblTxtFilePath.Location = new System.Drawing.Point(12, 42);
            this.lblTxtFilePath.Name = "lblTxtFilePath";
            this.lblTxtFilePath.Text = "New file";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(12, 60);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(396, 20);
            this.txtFilePath.TabIndex = 2;
            // 
            // chkSameVersion
            // 
            this.chkSameVersion.Location = new System.Drawing.Point(12, 90);
            this.chkSameVersion.Name = "chkSameVersion";
            this.chkSameVersion.Size = new System.Drawing.Size(396, 20);
            this.chkSameVersion.TabIndex = 3;
            this.chkSameVersion.Text = "Replace the current version instead of adding a new one";
            this.chkSameVersion.AutoSize = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(246, 124);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // UpdateDocumentView
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 159);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkSameVersion);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblTxtFilePath);
            this.Controls.Add(this.lblDocument);
            this.Name = "UpdateDocumentView";
            this.Text = "Update Document";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.Label lblTxtFilePath;
        internal System.Windows.Forms.TextBox txtFilePath;
        internal System.Windows.Forms.CheckBox chkSameVersion;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
