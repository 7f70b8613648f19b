namespace MeltaRex.Desktop.Ui.Views
{
    partial class AboutView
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
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVersionValue = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.lblServerValue = new System.Windows.Forms.Label();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.lblDatabaseValue = new System.Windows.Forms.Label();
            this.lblDatabaseVersion = new System.Windows.Forms.Label();
            this.lblDatabaseVersionValue = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblUserValue = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Version:";
            // 
            // lblVersionValue
            // 
            this.lblVersionValue.AutoSize = true;
            this.lblVersionValue.Location = new System.Drawing.Point(130, 12);
            this.lblVersionValue.Name = "lblVersionValue";
            this.lblVersionValue.TabIndex = 1;
            this.lblVersionValue.Text = "";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(12, 34);
            this.lblServer.Name = "lblServer";
            this.lblServer.TabIndex = 2;
            this.lblServer.Text = "Server:";
            // 
            // lblServerValue
            // 
            this.lblServerValue.AutoSize = true;
            this.lblServerValue.Location = new System.Drawing.Point(130, 34);
            this.lblServerValue.Name = "lblServerValue";
            this.lblServerValue.TabIndex = 3;
            this.lblServerValue.Text = "";
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(12, 56);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.TabIndex = 4;
            this.lblDatabase.Text = "Database:";
            // 
            // lblDatabaseValue
            // 
            this.lblDatabaseValue.AutoSize = true;
            this.lblDatabaseValue.Location = new System.Drawing.Point(130, 56);
            this.lblDatabaseValue.Name = "lblDatabaseValue";
            this.lblDatabaseValue.TabIndex = 5;
            this.lblDatabaseValue.Text = "";
            // 
            // lblDatabaseVersion
            // 
            this.lblDatabaseVersion.AutoSize = true;
            this.lblDatabaseVersion.Location = new System.Drawing.Point(12, 78);
            this.lblDatabaseVersion.Name = "lblDatabaseVersion";
            this.lblDatabaseVersion.TabIndex = 6;
            this.lblDatabaseVersion.Text = "Database version:";
            // 
            // lblDatabaseVersionValue
            // 
            this.lblDatabaseVersionValue.AutoSize = true;
            this.lblDatabaseVersionValue.Location = new System.Drawing.Point(130, 78);
            this.lblDatabaseVersionValue.Name = "lblDatabaseVersionValue";
            this.lblDatabaseVersionValue.TabIndex = 7;
            this.lblDatabaseVersionValue.Text = "";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 100);
            this.lblUser.Name = "lblUser";
            this.lblUser.TabIndex = 8;
            this.lblUser.Text = "User:";
            // 
            // lblUserValue
            // 
            this.lblUserValue.AutoSize = true;
            this.lblUserValue.Location = new System.Drawing.Point(130, 100);
            this.lblUserValue.Name = "lblUserValue";
            this.lblUserValue.TabIndex = 9;
            this.lblUserValue.Text = "";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(297, 126);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // AboutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVersionValue);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.lblServerValue);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.lblDatabaseValue);
            this.Controls.Add(this.lblDatabaseVersion);
            this.Controls.Add(this.lblDatabaseVersionValue);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblUserValue);
            this.Controls.Add(this.btnOk);
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.Name = "AboutView";
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionValue;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblServerValue;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.Label lblDatabaseValue;
        private System.Windows.Forms.Label lblDatabaseVersion;
        private System.Windows.Forms.Label lblDatabaseVersionValue;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblUserValue;
        private System.Windows.Forms.Button btnOk;
    }
}
