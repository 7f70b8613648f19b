namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    partial class UserControlPropertyCasing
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
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblCasing = new System.Windows.Forms.Label();
            this.cmbCasing = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(8, 14);
            this.lblType.Name = "lblType";
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Property type:";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(100, 11);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(250, 21);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblCasing
            // 
            this.lblCasing.AutoSize = true;
            this.lblCasing.Location = new System.Drawing.Point(8, 43);
            this.lblCasing.Name = "lblCasing";
            this.lblCasing.TabIndex = 2;
            this.lblCasing.Text = "Casing:";
            // 
            // cmbCasing
            // 
            this.cmbCasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCasing.FormattingEnabled = true;
            this.cmbCasing.Location = new System.Drawing.Point(100, 40);
            this.cmbCasing.Name = "cmbCasing";
            this.cmbCasing.Size = new System.Drawing.Size(250, 21);
            this.cmbCasing.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(275, 67);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // UserControlPropertyCasing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblCasing);
            this.Controls.Add(this.cmbCasing);
            this.Controls.Add(this.btnApply);
            this.Name = "UserControlPropertyCasing";
            this.Size = new System.Drawing.Size(749, 395);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblCasing;
        private System.Windows.Forms.ComboBox cmbCasing;
        private System.Windows.Forms.Button btnApply;
    }
}
