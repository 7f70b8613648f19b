namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    partial class UserControlReplaceProperty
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
            this.lblValue = new System.Windows.Forms.Label();
            this.cmbValue = new System.Windows.Forms.ComboBox();
            this.lblNewValue = new System.Windows.Forms.Label();
            this.txtNewValue = new System.Windows.Forms.TextBox();
            this.dtpNewValue = new System.Windows.Forms.DateTimePicker();
            this.btnReplace = new System.Windows.Forms.Button();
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
            this.cmbType.Size = new System.Drawing.Size(300, 21);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(8, 43);
            this.lblValue.Name = "lblValue";
            this.lblValue.TabIndex = 2;
            this.lblValue.Text = "Replace value:";
            // 
            // cmbValue
            // 
            this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValue.FormattingEnabled = true;
            this.cmbValue.Location = new System.Drawing.Point(100, 40);
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Size = new System.Drawing.Size(300, 21);
            this.cmbValue.TabIndex = 3;
            // 
            // lblNewValue
            // 
            this.lblNewValue.AutoSize = true;
            this.lblNewValue.Location = new System.Drawing.Point(8, 72);
            this.lblNewValue.Name = "lblNewValue";
            this.lblNewValue.TabIndex = 4;
            this.lblNewValue.Text = "With:";
            // 
            // txtNewValue
            // 
            this.txtNewValue.Location = new System.Drawing.Point(100, 69);
            this.txtNewValue.Name = "txtNewValue";
            this.txtNewValue.Size = new System.Drawing.Size(300, 20);
            this.txtNewValue.TabIndex = 5;
            // 
            // dtpNewValue
            // 
            this.dtpNewValue.Location = new System.Drawing.Point(100, 69);
            this.dtpNewValue.Name = "dtpNewValue";
            this.dtpNewValue.Size = new System.Drawing.Size(200, 20);
            this.dtpNewValue.TabIndex = 6;
            this.dtpNewValue.Visible = false;
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(325, 96);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(75, 23);
            this.btnReplace.TabIndex = 7;
            this.btnReplace.Text = "Replace";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // UserControlReplaceProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cmbValue);
            this.Controls.Add(this.lblNewValue);
            this.Controls.Add(this.txtNewValue);
            this.Controls.Add(this.dtpNewValue);
            this.Controls.Add(this.btnReplace);
            this.Name = "UserControlReplaceProperty";
            this.Size = new System.Drawing.Size(749, 395);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.ComboBox cmbValue;
        private System.Windows.Forms.Label lblNewValue;
        private System.Windows.Forms.TextBox txtNewValue;
        private System.Windows.Forms.DateTimePicker dtpNewValue;
        private System.Windows.Forms.Button btnReplace;
    }
}
