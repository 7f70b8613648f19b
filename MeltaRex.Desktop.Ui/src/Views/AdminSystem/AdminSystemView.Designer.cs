namespace MeltaRex.Desktop.Ui.Views.AdminSystem
{
    partial class AdminSystemView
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageWorkflow = new System.Windows.Forms.TabPage();
            this.tabPageDocumentDestruction = new System.Windows.Forms.TabPage();
            this.ucSystemSettingsGrid1 = new MeltaRex.Desktop.Ui.Views.AdminSystem.UcSystemSettingsGrid();
            this.ucSmtpSettings1 = new MeltaRex.Desktop.Ui.Managers.Workflow.Management.UcSmtpSettings();
            this.pnlWorkflowButtons = new System.Windows.Forms.Panel();
            this.btnSaveWorkflow = new System.Windows.Forms.Button();
            this.userControlDocumentDestruction1 = new MeltaRex.Desktop.Ui.Views.AdminSystem.UserControlDocumentDestruction();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageWorkflow.SuspendLayout();
            this.tabPageDocumentDestruction.SuspendLayout();
            this.pnlWorkflowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageWorkflow);
            this.tabControl1.Controls.Add(this.tabPageDocumentDestruction);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 561);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.ucSystemSettingsGrid1);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(776, 535);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageWorkflow
            // 
            this.tabPageWorkflow.Controls.Add(this.ucSmtpSettings1);
            this.tabPageWorkflow.Controls.Add(this.pnlWorkflowButtons);
            this.tabPageWorkflow.Location = new System.Drawing.Point(4, 22);
            this.tabPageWorkflow.Name = "tabPageWorkflow";
            this.tabPageWorkflow.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWorkflow.Size = new System.Drawing.Size(776, 535);
            this.tabPageWorkflow.TabIndex = 1;
            this.tabPageWorkflow.Text = "Workflow";
            this.tabPageWorkflow.UseVisualStyleBackColor = true;
            // 
            // tabPageDocumentDestruction
            // 
            this.tabPageDocumentDestruction.Controls.Add(this.userControlDocumentDestruction1);
            this.tabPageDocumentDestruction.Location = new System.Drawing.Point(4, 22);
            this.tabPageDocumentDestruction.Name = "tabPageDocumentDestruction";
            this.tabPageDocumentDestruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDocumentDestruction.Size = new System.Drawing.Size(776, 535);
            this.tabPageDocumentDestruction.TabIndex = 2;
            this.tabPageDocumentDestruction.Text = "Document Destruction";
            this.tabPageDocumentDestruction.UseVisualStyleBackColor = true;
            // 
            // ucSystemSettingsGrid1
            // 
            this.ucSystemSettingsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSystemSettingsGrid1.Location = new System.Drawing.Point(3, 3);
            this.ucSystemSettingsGrid1.Name = "ucSystemSettingsGrid1";
            this.ucSystemSettingsGrid1.Size = new System.Drawing.Size(770, 529);
            this.ucSystemSettingsGrid1.TabIndex = 0;
            // 
            // ucSmtpSettings1
            // 
            this.ucSmtpSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSmtpSettings1.Location = new System.Drawing.Point(3, 3);
            this.ucSmtpSettings1.Name = "ucSmtpSettings1";
            this.ucSmtpSettings1.Size = new System.Drawing.Size(770, 529);
            this.ucSmtpSettings1.TabIndex = 0;
            // 
            // pnlWorkflowButtons
            // 
            this.pnlWorkflowButtons.Controls.Add(this.btnSaveWorkflow);
            this.pnlWorkflowButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlWorkflowButtons.Location = new System.Drawing.Point(3, 501);
            this.pnlWorkflowButtons.Name = "pnlWorkflowButtons";
            this.pnlWorkflowButtons.Size = new System.Drawing.Size(770, 31);
            this.pnlWorkflowButtons.TabIndex = 1;
            // 
            // btnSaveWorkflow
            // 
            this.btnSaveWorkflow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveWorkflow.Location = new System.Drawing.Point(692, 4);
            this.btnSaveWorkflow.Name = "btnSaveWorkflow";
            this.btnSaveWorkflow.Size = new System.Drawing.Size(75, 23);
            this.btnSaveWorkflow.TabIndex = 0;
            this.btnSaveWorkflow.Text = "Save";
            this.btnSaveWorkflow.UseVisualStyleBackColor = true;
            this.btnSaveWorkflow.Click += new System.EventHandler(this.btnSaveWorkflow_Click);
            // 
            // userControlDocumentDestruction1
            // 
            this.userControlDocumentDestruction1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlDocumentDestruction1.Location = new System.Drawing.Point(3, 3);
            this.userControlDocumentDestruction1.Name = "userControlDocumentDestruction1";
            this.userControlDocumentDestruction1.Size = new System.Drawing.Size(770, 529);
            this.userControlDocumentDestruction1.TabIndex = 0;
            // 
            // AdminSystemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Name = "AdminSystemView";
            this.Text = "System Settings";
            this.Load += new System.EventHandler(this.AdminSystemView_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageWorkflow.ResumeLayout(false);
            this.tabPageWorkflow.PerformLayout();
            this.tabPageDocumentDestruction.ResumeLayout(false);
            this.tabPageDocumentDestruction.PerformLayout();
            this.pnlWorkflowButtons.ResumeLayout(false);
            this.pnlWorkflowButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageWorkflow;
        private System.Windows.Forms.TabPage tabPageDocumentDestruction;
        private MeltaRex.Desktop.Ui.Views.AdminSystem.UcSystemSettingsGrid ucSystemSettingsGrid1;
        private MeltaRex.Desktop.Ui.Managers.Workflow.Management.UcSmtpSettings ucSmtpSettings1;
        private System.Windows.Forms.Panel pnlWorkflowButtons;
        private System.Windows.Forms.Button btnSaveWorkflow;
        private MeltaRex.Desktop.Ui.Views.AdminSystem.UserControlDocumentDestruction userControlDocumentDestruction1;
    }
}
