namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    partial class FormSelectEmailTemplate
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
            this.ucSelectEmailTemplate1 = new MeltaRex.Desktop.Ui.Views.SelectEmailTemplate.UcSelectEmailTemplate();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucSelectEmailTemplate1
            // 
            this.ucSelectEmailTemplate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelectEmailTemplate1.Location = new System.Drawing.Point(0, 0);
            this.ucSelectEmailTemplate1.Name = "ucSelectEmailTemplate1";
            this.ucSelectEmailTemplate1.Size = new System.Drawing.Size(434, 45);
            this.ucSelectEmailTemplate1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 31);
            this.panel1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(356, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FormSelectEmailTemplate
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 76);
            this.Controls.Add(this.ucSelectEmailTemplate1);
            this.Controls.Add(this.panel1);
            this.Name = "FormSelectEmailTemplate";
            this.Text = "Select E-Mail Message Template";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MeltaRex.Desktop.Ui.Views.SelectEmailTemplate.UcSelectEmailTemplate ucSelectEmailTemplate1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
    }
}
