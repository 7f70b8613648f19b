namespace MeltaRex.Desktop.Ui.Views
{
    partial class IndexValueToolTipView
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
            this.lblTxtToolTip = new System.Windows.Forms.Label();
            this.txtToolTip = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTxtToolTip
            // 
            this.lblTxtToolTip.AutoSize = true;
            this.lblTxtToolTip.Location = new System.Drawing.Point(12, 12);
            this.lblTxtToolTip.Name = "lblTxtToolTip";
            this.lblTxtToolTip.Text = "Tool tip";
            // 
            // txtToolTip
            // 
            this.txtToolTip.Location = new System.Drawing.Point(12, 30);
            this.txtToolTip.Name = "txtToolTip";
            this.txtToolTip.Size = new System.Drawing.Size(336, 80);
            this.txtToolTip.TabIndex = 1;
            this.txtToolTip.Multiline = true;
            this.txtToolTip.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(186, 124);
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
            this.btnCancel.Location = new System.Drawing.Point(267, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // IndexValueToolTipView
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 159);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtToolTip);
            this.Controls.Add(this.lblTxtToolTip);
            this.Name = "IndexValueToolTipView";
            this.Text = "Value Tool Tip";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTxtToolTip;
        internal System.Windows.Forms.TextBox txtToolTip;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
