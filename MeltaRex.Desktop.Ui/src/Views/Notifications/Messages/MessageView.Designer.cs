namespace MeltaRex.Desktop.Ui.Views.Notifications.Messages
{
    partial class MessageView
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
            this.lblSendTo = new System.Windows.Forms.Label();
            this.cmbSendTo = new System.Windows.Forms.ComboBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.lblSavedSearch = new System.Windows.Forms.Label();
            this.ucSavedSearchSelector1 = new MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.UcSavedSearchSelector();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSendTo
            // 
            this.lblSendTo.AutoSize = true;
            this.lblSendTo.Location = new System.Drawing.Point(12, 15);
            this.lblSendTo.Name = "lblSendTo";
            this.lblSendTo.TabIndex = 0;
            this.lblSendTo.Text = "To:";
            // 
            // cmbSendTo
            // 
            this.cmbSendTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendTo.FormattingEnabled = true;
            this.cmbSendTo.Location = new System.Drawing.Point(100, 12);
            this.cmbSendTo.Name = "cmbSendTo";
            this.cmbSendTo.Size = new System.Drawing.Size(300, 21);
            this.cmbSendTo.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 42);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(100, 39);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(300, 100);
            this.txtMessage.TabIndex = 3;
            // 
            // lblSavedSearch
            // 
            this.lblSavedSearch.AutoSize = true;
            this.lblSavedSearch.Location = new System.Drawing.Point(12, 148);
            this.lblSavedSearch.Name = "lblSavedSearch";
            this.lblSavedSearch.TabIndex = 4;
            this.lblSavedSearch.Text = "Saved search:";
            // 
            // ucSavedSearchSelector1
            // 
            this.ucSavedSearchSelector1.Location = new System.Drawing.Point(100, 145);
            this.ucSavedSearchSelector1.Name = "ucSavedSearchSelector1";
            this.ucSavedSearchSelector1.Size = new System.Drawing.Size(300, 24);
            this.ucSavedSearchSelector1.TabIndex = 5;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Location = new System.Drawing.Point(244, 178);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // MessageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSendTo);
            this.Controls.Add(this.cmbSendTo);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblSavedSearch);
            this.Controls.Add(this.ucSavedSearchSelector1);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new System.Drawing.Size(412, 213);
            this.CancelButton = this.btnCancel;
            this.Name = "MessageView";
            this.Text = "Send Message";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSendTo;
        private System.Windows.Forms.ComboBox cmbSendTo;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label lblSavedSearch;
        private MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.UcSavedSearchSelector ucSavedSearchSelector1;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
    }
}
