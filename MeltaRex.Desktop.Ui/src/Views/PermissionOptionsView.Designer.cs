namespace MeltaRex.Desktop.Ui.Views
{
    partial class PermissionOptionsView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionOptionsView));
            this.btnSaveChangesToNode = new System.Windows.Forms.Button();
            this.btnSaveChangesToNodeAndDocuments = new System.Windows.Forms.Button();
            this.btnSaveChangesToNodeAndOverrideDocuments = new System.Windows.Forms.Button();
            this.chkApplyToSubDirectories = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnSaveChangesToNode
            // 
            this.btnSaveChangesToNode.Location = new System.Drawing.Point(4, 12);
            this.btnSaveChangesToNode.Name = "btnSaveChangesToNode";
            this.btnSaveChangesToNode.Size = new System.Drawing.Size(281, 23);
            this.btnSaveChangesToNode.TabIndex = 0;
            this.btnSaveChangesToNode.Text = "Save folder changes only";
            this.btnSaveChangesToNode.UseVisualStyleBackColor = true;
            this.btnSaveChangesToNode.Click += new System.EventHandler(this.btnSaveChangesToNode_Click);
            // 
            // btnSaveChangesToNodeAndDocuments
            // 
            this.btnSaveChangesToNodeAndDocuments.Location = new System.Drawing.Point(4, 41);
            this.btnSaveChangesToNodeAndDocuments.Name = "btnSaveChangesToNodeAndDocuments";
            this.btnSaveChangesToNodeAndDocuments.Size = new System.Drawing.Size(281, 23);
            this.btnSaveChangesToNodeAndDocuments.TabIndex = 1;
            this.btnSaveChangesToNodeAndDocuments.Text = "Save changes to folder and documents";
            this.btnSaveChangesToNodeAndDocuments.UseVisualStyleBackColor = true;
            this.btnSaveChangesToNodeAndDocuments.Click += new System.EventHandler(this.btnSaveChangesToNodeAndDocuments_Click);
            // 
            // btnSaveChangesToNodeAndOverrideDocuments
            // 
            this.btnSaveChangesToNodeAndOverrideDocuments.Location = new System.Drawing.Point(4, 70);
            this.btnSaveChangesToNodeAndOverrideDocuments.Name = "btnSaveChangesToNodeAndOverrideDocuments";
            this.btnSaveChangesToNodeAndOverrideDocuments.Size = new System.Drawing.Size(281, 23);
            this.btnSaveChangesToNodeAndOverrideDocuments.TabIndex = 2;
            this.btnSaveChangesToNodeAndOverrideDocuments.Text = "Override all permissions on folder and documents";
            this.btnSaveChangesToNodeAndOverrideDocuments.UseVisualStyleBackColor = true;
            this.btnSaveChangesToNodeAndOverrideDocuments.Click += new System.EventHandler(this.btnSaveChangesToNodeAndOverrideDocuments_Click);
            // 
            // chkApplyToSubDirectories
            // 
            this.chkApplyToSubDirectories.AutoSize = true;
            this.chkApplyToSubDirectories.Location = new System.Drawing.Point(4, 114);
            this.chkApplyToSubDirectories.Name = "chkApplyToSubDirectories";
            this.chkApplyToSubDirectories.Size = new System.Drawing.Size(132, 17);
            this.chkApplyToSubDirectories.TabIndex = 3;
            this.chkApplyToSubDirectories.Text = "Apply to subdirectories";
            this.chkApplyToSubDirectories.UseVisualStyleBackColor = true;
            // 
            // PermissionOptionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(292, 141);
            this.Controls.Add(this.chkApplyToSubDirectories);
            this.Controls.Add(this.btnSaveChangesToNodeAndOverrideDocuments);
            this.Controls.Add(this.btnSaveChangesToNodeAndDocuments);
            this.Controls.Add(this.btnSaveChangesToNode);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(308, 179);
            this.MinimumSize = new System.Drawing.Size(308, 179);
            this.Name = "FormPermissionOptions";
            this.Text = "Security save options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnSaveChangesToNode;
        private System.Windows.Forms.Button btnSaveChangesToNodeAndDocuments;
        private System.Windows.Forms.Button btnSaveChangesToNodeAndOverrideDocuments;
        private System.Windows.Forms.CheckBox chkApplyToSubDirectories;
    }
}
