namespace MeltaRex.Desktop.Ui.Views.Notes
{
    using System.Drawing;

    partial class UcNoteView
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLoggedBy = new System.Windows.Forms.Label();
            this.lblDateCreated = new System.Windows.Forms.Label();
            this.txtHistoryNote = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblLoggedBy);
            this.panel1.Controls.Add(this.lblDateCreated);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 20);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(150, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Created by:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Date created:";
            // 
            // lblLoggedBy
            // 
            this.lblLoggedBy.AutoSize = true;
            this.lblLoggedBy.Location = new System.Drawing.Point(217, 4);
            this.lblLoggedBy.Name = "lblLoggedBy";
            this.lblLoggedBy.Size = new System.Drawing.Size(66, 13);
            this.lblLoggedBy.TabIndex = 1;
            this.lblLoggedBy.Text = "[Logged by:]";
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.AutoSize = true;
            this.lblDateCreated.Location = new System.Drawing.Point(78, 4);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Size = new System.Drawing.Size(75, 13);
            this.lblDateCreated.TabIndex = 0;
            this.lblDateCreated.Text = "[Date created]";
            // 
            // txtHistoryNote
            // 
            this.txtHistoryNote.BackColor = System.Drawing.Color.White;
            this.txtHistoryNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHistoryNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHistoryNote.EnableAutoDragDrop = true;
            this.txtHistoryNote.Location = new System.Drawing.Point(0, 20);
            this.txtHistoryNote.Name = "txtHistoryNote";
            this.txtHistoryNote.Size = new System.Drawing.Size(384, 77);
            this.txtHistoryNote.TabIndex = 29;
            this.txtHistoryNote.Text = "";
            this.txtHistoryNote.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtHistoryNote_LinkClicked);
            // 
            // UcNoteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtHistoryNote);
            this.Controls.Add(this.panel1);
            this.Name = "UcNoteView";
            this.Size = new System.Drawing.Size(384, 97);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDateCreated;
        private System.Windows.Forms.Label lblLoggedBy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.RichTextBox txtHistoryNote;
    }
}
