namespace MeltaRex.Desktop.Ui.Controls
{
    partial class UcWorkflowValueCondition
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
            this.cmbCondition = new System.Windows.Forms.ComboBox();
            this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmbCondition
            // 
            this.cmbCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondition.FormattingEnabled = true;
            this.cmbCondition.Location = new System.Drawing.Point(0, 0);
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Size = new System.Drawing.Size(149, 21);
            this.cmbCondition.TabIndex = 0;
            // 
            // chkIsCaseSensitive
            // 
            this.chkIsCaseSensitive.AutoSize = true;
            this.chkIsCaseSensitive.Location = new System.Drawing.Point(0, 30);
            this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            this.chkIsCaseSensitive.Size = new System.Drawing.Size(96, 17);
            this.chkIsCaseSensitive.TabIndex = 1;
            this.chkIsCaseSensitive.Text = "Case sensitive";
            this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // UcWorkflowValueCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIsCaseSensitive);
            this.Controls.Add(this.cmbCondition);
            this.Name = "UcWorkflowValueCondition";
            this.Size = new System.Drawing.Size(149, 54);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbCondition;
        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
    }
}
