namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    partial class FormMailMessageTemplate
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.cmbProfile = new System.Windows.Forms.ComboBox();
            this.lblTextBlock = new System.Windows.Forms.Label();
            this.ucSelectHtmlDocumentTemplate1 = new MeltaRex.Desktop.Ui.Views.SelectHtmlDocumentTemplate.UcSelectHtmlDocumentTemplate();
            this.chkSendDocumentAsAttachment = new System.Windows.Forms.CheckBox();
            this.pnlDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblSubject, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSubject, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblProfile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbProfile, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTextBlock, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucSelectHtmlDocumentTemplate1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkSendDocumentAsAttachment, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(458, 374);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(3, 6);
            this.lblSubject.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(46, 13);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSubject.Location = new System.Drawing.Point(93, 3);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(362, 20);
            this.txtSubject.TabIndex = 1;
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(3, 34);
            this.lblProfile.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(73, 13);
            this.lblProfile.TabIndex = 2;
            this.lblProfile.Text = "E-Mail profile:";
            // 
            // cmbProfile
            // 
            this.cmbProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProfile.FormattingEnabled = true;
            this.cmbProfile.Location = new System.Drawing.Point(93, 31);
            this.cmbProfile.Name = "cmbProfile";
            this.cmbProfile.Size = new System.Drawing.Size(362, 21);
            this.cmbProfile.TabIndex = 3;
            // 
            // lblTextBlock
            // 
            this.lblTextBlock.AutoSize = true;
            this.lblTextBlock.Location = new System.Drawing.Point(3, 62);
            this.lblTextBlock.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblTextBlock.Name = "lblTextBlock";
            this.lblTextBlock.Size = new System.Drawing.Size(59, 13);
            this.lblTextBlock.TabIndex = 4;
            this.lblTextBlock.Text = "Text block:";
            // 
            // ucSelectHtmlDocumentTemplate1
            // 
            this.ucSelectHtmlDocumentTemplate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelectHtmlDocumentTemplate1.Location = new System.Drawing.Point(93, 59);
            this.ucSelectHtmlDocumentTemplate1.Name = "ucSelectHtmlDocumentTemplate1";
            this.ucSelectHtmlDocumentTemplate1.Size = new System.Drawing.Size(362, 26);
            this.ucSelectHtmlDocumentTemplate1.TabIndex = 5;
            // 
            // chkSendDocumentAsAttachment
            // 
            this.chkSendDocumentAsAttachment.AutoSize = true;
            this.chkSendDocumentAsAttachment.Location = new System.Drawing.Point(93, 91);
            this.chkSendDocumentAsAttachment.Name = "chkSendDocumentAsAttachment";
            this.chkSendDocumentAsAttachment.Size = new System.Drawing.Size(170, 17);
            this.chkSendDocumentAsAttachment.TabIndex = 6;
            this.chkSendDocumentAsAttachment.Text = "Send document as attachment";
            this.chkSendDocumentAsAttachment.UseVisualStyleBackColor = true;
            // 
            // FormMailMessageTemplate
            // 
            this.Name = "FormMailMessageTemplate";
            this.Text = "E-Mail Message Templates";
            this.pnlDetails.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.ComboBox cmbProfile;
        private System.Windows.Forms.Label lblTextBlock;
        private MeltaRex.Desktop.Ui.Views.SelectHtmlDocumentTemplate.UcSelectHtmlDocumentTemplate ucSelectHtmlDocumentTemplate1;
        private System.Windows.Forms.CheckBox chkSendDocumentAsAttachment;
    }
}
