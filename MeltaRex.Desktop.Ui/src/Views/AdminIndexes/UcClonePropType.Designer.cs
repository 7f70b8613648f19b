namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    partial class UcClonePropType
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
            this.lblFromType = new System.Windows.Forms.Label();
            this.cmbFromType = new System.Windows.Forms.ComboBox();
            this.lblToType = new System.Windows.Forms.Label();
            this.cmbToType = new System.Windows.Forms.ComboBox();
            this.btnClone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFromType
            // 
            this.lblFromType.AutoSize = true;
            this.lblFromType.Location = new System.Drawing.Point(8, 14);
            this.lblFromType.Name = "lblFromType";
            this.lblFromType.TabIndex = 0;
            this.lblFromType.Text = "Clone values of:";
            // 
            // cmbFromType
            // 
            this.cmbFromType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromType.FormattingEnabled = true;
            this.cmbFromType.Location = new System.Drawing.Point(100, 11);
            this.cmbFromType.Name = "cmbFromType";
            this.cmbFromType.Size = new System.Drawing.Size(300, 21);
            this.cmbFromType.TabIndex = 1;
            // 
            // lblToType
            // 
            this.lblToType.AutoSize = true;
            this.lblToType.Location = new System.Drawing.Point(8, 43);
            this.lblToType.Name = "lblToType";
            this.lblToType.TabIndex = 2;
            this.lblToType.Text = "Into:";
            // 
            // cmbToType
            // 
            this.cmbToType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToType.FormattingEnabled = true;
            this.cmbToType.Location = new System.Drawing.Point(100, 40);
            this.cmbToType.Name = "cmbToType";
            this.cmbToType.Size = new System.Drawing.Size(300, 21);
            this.cmbToType.TabIndex = 3;
            // 
            // btnClone
            // 
            this.btnClone.Location = new System.Drawing.Point(325, 67);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(75, 23);
            this.btnClone.TabIndex = 4;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = true;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // UcClonePropType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFromType);
            this.Controls.Add(this.cmbFromType);
            this.Controls.Add(this.lblToType);
            this.Controls.Add(this.cmbToType);
            this.Controls.Add(this.btnClone);
            this.Name = "UcClonePropType";
            this.Size = new System.Drawing.Size(749, 395);
            this.Load += new System.EventHandler(this.UcClonePropType_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFromType;
        private System.Windows.Forms.ComboBox cmbFromType;
        private System.Windows.Forms.Label lblToType;
        private System.Windows.Forms.ComboBox cmbToType;
        private System.Windows.Forms.Button btnClone;
    }
}
