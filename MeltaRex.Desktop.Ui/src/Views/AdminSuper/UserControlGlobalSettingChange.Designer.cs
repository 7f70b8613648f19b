namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    partial class UserControlGlobalSettingChange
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
            this.lblSetting = new System.Windows.Forms.Label();
            this.cmbSetting = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.Location = new System.Drawing.Point(8, 14);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.TabIndex = 0;
            this.lblSetting.Text = "User setting:";
            // 
            // cmbSetting
            // 
            this.cmbSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetting.FormattingEnabled = true;
            this.cmbSetting.Location = new System.Drawing.Point(90, 11);
            this.cmbSetting.Name = "cmbSetting";
            this.cmbSetting.Size = new System.Drawing.Size(300, 21);
            this.cmbSetting.TabIndex = 1;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(8, 43);
            this.lblValue.Name = "lblValue";
            this.lblValue.TabIndex = 2;
            this.lblValue.Text = "New value:";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(90, 40);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(300, 20);
            this.txtValue.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(250, 68);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(140, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply to all users";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // UserControlGlobalSettingChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.cmbSetting);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnApply);
            this.Name = "UserControlGlobalSettingChange";
            this.Size = new System.Drawing.Size(616, 522);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.ComboBox cmbSetting;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnApply;
    }
}
