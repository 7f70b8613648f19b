namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule.SetRule
{
    partial class FormSetRule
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
            this.radToValue = new System.Windows.Forms.RadioButton();
            this.txtToValue = new System.Windows.Forms.TextBox();
            this.radToDateTimeNow = new System.Windows.Forms.RadioButton();
            this.chkRemoveExistingProperties = new System.Windows.Forms.CheckBox();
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
            // radToValue
            // 
            this.radToValue.AutoSize = true;
            this.radToValue.Checked = true;
            this.radToValue.Location = new System.Drawing.Point(6, 66);
            this.radToValue.Name = "radToValue";
            this.radToValue.Size = new System.Drawing.Size(67, 17);
            this.radToValue.TabIndex = 1;
            this.radToValue.TabStop = true;
            this.radToValue.Text = "To value:";
            this.radToValue.UseVisualStyleBackColor = true;
            this.radToValue.CheckedChanged += new System.EventHandler(this.radToValue_CheckedChanged);
            // 
            // txtToValue
            // 
            this.txtToValue.Location = new System.Drawing.Point(110, 65);
            this.txtToValue.Name = "txtToValue";
            this.txtToValue.Size = new System.Drawing.Size(318, 20);
            this.txtToValue.TabIndex = 2;
            // 
            // radToDateTimeNow
            // 
            this.radToDateTimeNow.AutoSize = true;
            this.radToDateTimeNow.Location = new System.Drawing.Point(6, 90);
            this.radToDateTimeNow.Name = "radToDateTimeNow";
            this.radToDateTimeNow.Size = new System.Drawing.Size(145, 17);
            this.radToDateTimeNow.TabIndex = 3;
            this.radToDateTimeNow.Text = "To the current date/time";
            this.radToDateTimeNow.UseVisualStyleBackColor = true;
            // 
            // chkRemoveExistingProperties
            // 
            this.chkRemoveExistingProperties.AutoSize = true;
            this.chkRemoveExistingProperties.Location = new System.Drawing.Point(6, 114);
            this.chkRemoveExistingProperties.Name = "chkRemoveExistingProperties";
            this.chkRemoveExistingProperties.Size = new System.Drawing.Size(155, 17);
            this.chkRemoveExistingProperties.TabIndex = 4;
            this.chkRemoveExistingProperties.Text = "Remove existing properties";
            this.chkRemoveExistingProperties.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(353, 137);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FormSetRule
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 166);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkRemoveExistingProperties);
            this.Controls.Add(this.radToDateTimeNow);
            this.Controls.Add(this.txtToValue);
            this.Controls.Add(this.radToValue);
            this.Controls.Add(this.ucSelectPropertyType1);
            this.Name = "FormSetRule";
            this.Text = "Set Rule";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType ucSelectPropertyType1;
        private System.Windows.Forms.RadioButton radToValue;
        private System.Windows.Forms.TextBox txtToValue;
        private System.Windows.Forms.RadioButton radToDateTimeNow;
        private System.Windows.Forms.CheckBox chkRemoveExistingProperties;
        private System.Windows.Forms.Button btnSave;
    }
}
