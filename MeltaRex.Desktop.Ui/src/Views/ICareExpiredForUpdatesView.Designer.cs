namespace MeltaRex.Desktop.Ui.Views
{
    partial class ICareExpiredForUpdatesView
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
            this.lblExpired = new System.Windows.Forms.Label();
            this.lblExpiryValue = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExpired
            // 
            this.lblExpired.AutoSize = true;
            this.lblExpired.Location = new System.Drawing.Point(12, 12);
            this.lblExpired.Name = "lblExpired";
            this.lblExpired.TabIndex = 0;
            this.lblExpired.Text = "The period for updates of your licence ended on:";
            // 
            // lblExpiryValue
            // 
            this.lblExpiryValue.AutoSize = true;
            this.lblExpiryValue.Location = new System.Drawing.Point(12, 34);
            this.lblExpiryValue.Name = "lblExpiryValue";
            this.lblExpiryValue.TabIndex = 1;
            this.lblExpiryValue.Text = "";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(297, 60);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // ICareExpiredForUpdatesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblExpired);
            this.Controls.Add(this.lblExpiryValue);
            this.Controls.Add(this.btnOk);
            this.ClientSize = new System.Drawing.Size(384, 95);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.Name = "ICareExpiredForUpdatesView";
            this.Text = "Updates";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExpired;
        private System.Windows.Forms.Label lblExpiryValue;
        private System.Windows.Forms.Button btnOk;
    }
}
