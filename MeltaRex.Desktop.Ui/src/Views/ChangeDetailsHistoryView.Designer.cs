namespace MeltaRex.Desktop.Ui.Views
{
    partial class ChangeDetailsHistoryView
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
            this.lblTxtChangeText = new System.Windows.Forms.Label();
            this.txtChangeText = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTxtChangeText
            // 
            this.lblTxtChangeText.AutoSize = true;
            this.lblTxtChangeText.Location = new System.Drawing.Point(12, 12);
            this.lblTxtChangeText.Name = "lblTxtChangeText";
            this.lblTxtChangeText.Text = "Why is this change being made?";
            // 
            // txtChangeText
            // 
            this.txtChangeText.Location = new System.Drawing.Point(12, 30);
            this.txtChangeText.Name = "txtChangeText";
            this.txtChangeText.Size = new System.Drawing.Size(376, 100);
            this.txtChangeText.TabIndex = 1;
            this.txtChangeText.Multiline = true;
            this.txtChangeText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(226, 144);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(307, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ChangeDetailsHistoryView
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 179);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtChangeText);
            this.Controls.Add(this.lblTxtChangeText);
            this.Name = "ChangeDetailsHistoryView";
            this.Text = "Reason for Change";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTxtChangeText;
        internal System.Windows.Forms.TextBox txtChangeText;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
