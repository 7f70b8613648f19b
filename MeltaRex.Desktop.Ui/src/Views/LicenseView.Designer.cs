namespace MeltaRex.Desktop.Ui.Views
{
    partial class LicenseView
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
            this.lblUsers = new System.Windows.Forms.Label();
            this.lblUsersValue = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblExpiryValue = new System.Windows.Forms.Label();
            this.lblUsed = new System.Windows.Forms.Label();
            this.lblUsedValue = new System.Windows.Forms.Label();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUsers
            // 
            this.lblUsers.AutoSize = true;
            this.lblUsers.Location = new System.Drawing.Point(12, 12);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.TabIndex = 0;
            this.lblUsers.Text = "Licensed users:";
            // 
            // lblUsersValue
            // 
            this.lblUsersValue.AutoSize = true;
            this.lblUsersValue.Location = new System.Drawing.Point(130, 12);
            this.lblUsersValue.Name = "lblUsersValue";
            this.lblUsersValue.TabIndex = 1;
            this.lblUsersValue.Text = "";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(12, 34);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.TabIndex = 2;
            this.lblExpiry.Text = "Updates until:";
            // 
            // lblExpiryValue
            // 
            this.lblExpiryValue.AutoSize = true;
            this.lblExpiryValue.Location = new System.Drawing.Point(130, 34);
            this.lblExpiryValue.Name = "lblExpiryValue";
            this.lblExpiryValue.TabIndex = 3;
            this.lblExpiryValue.Text = "";
            // 
            // lblUsed
            // 
            this.lblUsed.AutoSize = true;
            this.lblUsed.Location = new System.Drawing.Point(12, 56);
            this.lblUsed.Name = "lblUsed";
            this.lblUsed.TabIndex = 4;
            this.lblUsed.Text = "Licenses used:";
            // 
            // lblUsedValue
            // 
            this.lblUsedValue.AutoSize = true;
            this.lblUsedValue.Location = new System.Drawing.Point(130, 56);
            this.lblUsedValue.Name = "lblUsedValue";
            this.lblUsedValue.TabIndex = 5;
            this.lblUsedValue.Text = "";
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 84);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.TabIndex = 6;
            this.lblLicenseKey.Text = "New license key:";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(130, 81);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(330, 20);
            this.txtLicenseKey.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(304, 112);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(385, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // LicenseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.lblUsersValue);
            this.Controls.Add(this.lblExpiry);
            this.Controls.Add(this.lblExpiryValue);
            this.Controls.Add(this.lblUsed);
            this.Controls.Add(this.lblUsedValue);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new System.Drawing.Size(472, 147);
            this.CancelButton = this.btnClose;
            this.Name = "LicenseView";
            this.Text = "License";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUsers;
        private System.Windows.Forms.Label lblUsersValue;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblExpiryValue;
        private System.Windows.Forms.Label lblUsed;
        private System.Windows.Forms.Label lblUsedValue;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
