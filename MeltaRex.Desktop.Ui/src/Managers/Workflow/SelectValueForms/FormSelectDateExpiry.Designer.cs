namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    partial class FormSelectDateExpiry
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
            this.ucSelectPropertyType1 = new MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType();
            this.lblExpiresAfter = new System.Windows.Forms.Label();
            this.ucDateTimeFormula1 = new MeltaRex.Desktop.Ui.Controls.UcDateTimeFormula();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucSelectPropertyType1
            // 
            this.ucSelectPropertyType1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSelectPropertyType1.Location = new System.Drawing.Point(0, 0);
            this.ucSelectPropertyType1.Name = "ucSelectPropertyType1";
            this.ucSelectPropertyType1.Size = new System.Drawing.Size(434, 58);
            this.ucSelectPropertyType1.TabIndex = 0;
            // 
            // lblExpiresAfter
            // 
            this.lblExpiresAfter.AutoSize = true;
            this.lblExpiresAfter.Location = new System.Drawing.Point(3, 66);
            this.lblExpiresAfter.Name = "lblExpiresAfter";
            this.lblExpiresAfter.Size = new System.Drawing.Size(71, 13);
            this.lblExpiresAfter.TabIndex = 1;
            this.lblExpiresAfter.Text = "Expires after:";
            // 
            // ucDateTimeFormula1
            // 
            this.ucDateTimeFormula1.Location = new System.Drawing.Point(90, 62);
            this.ucDateTimeFormula1.Name = "ucDateTimeFormula1";
            this.ucDateTimeFormula1.Size = new System.Drawing.Size(245, 23);
            this.ucDateTimeFormula1.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(356, 95);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FormSelectDateExpiry
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 121);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ucDateTimeFormula1);
            this.Controls.Add(this.lblExpiresAfter);
            this.Controls.Add(this.ucSelectPropertyType1);
            this.Name = "FormSelectDateExpiry";
            this.Text = "Select Date Expiry";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType ucSelectPropertyType1;
        private System.Windows.Forms.Label lblExpiresAfter;
        private MeltaRex.Desktop.Ui.Controls.UcDateTimeFormula ucDateTimeFormula1;
        private System.Windows.Forms.Button btnSave;
    }
}
