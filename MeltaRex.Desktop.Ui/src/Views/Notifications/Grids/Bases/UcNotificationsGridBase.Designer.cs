namespace MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases
{
    partial class UcNotificationsGridBase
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
            this.grid = new MeltaRex.Desktop.Ui.Base.MyDataGridView();
            this.colSentOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colOpened = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAttachement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecievedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSentOn,
            this.colSender,
            this.colMessage,
            this.colRead,
            this.colOpened,
            this.colAttachement,
            this.colRecievedOn});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(700, 400);
            this.grid.TabIndex = 0;
            // 
            // colSentOn
            // 
            this.colSentOn.HeaderText = "Sent on";
            this.colSentOn.Name = "colSentOn";
            this.colSentOn.ReadOnly = true;
            // 
            // colSender
            // 
            this.colSender.HeaderText = "Sender";
            this.colSender.Name = "colSender";
            this.colSender.ReadOnly = true;
            // 
            // colMessage
            // 
            this.colMessage.HeaderText = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.ReadOnly = true;
            // 
            // colRead
            // 
            this.colRead.HeaderText = "Read";
            this.colRead.Name = "colRead";
            this.colRead.ReadOnly = true;
            // 
            // colOpened
            // 
            this.colOpened.HeaderText = "Opened";
            this.colOpened.Name = "colOpened";
            this.colOpened.ReadOnly = true;
            // 
            // colAttachement
            // 
            this.colAttachement.HeaderText = "Attachment";
            this.colAttachement.Name = "colAttachement";
            this.colAttachement.ReadOnly = true;
            // 
            // colRecievedOn
            // 
            this.colRecievedOn.HeaderText = "Received on";
            this.colRecievedOn.Name = "colRecievedOn";
            this.colRecievedOn.ReadOnly = true;
            // 
            // UcNotificationsGridBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "UcNotificationsGridBase";
            this.Size = new System.Drawing.Size(700, 400);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal MeltaRex.Desktop.Ui.Base.MyDataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSentOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessage;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRead;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colOpened;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttachement;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecievedOn;
    }
}
