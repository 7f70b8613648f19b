namespace MeltaRex.Desktop.Ui.Views.MultiDb
{
    partial class UcMultiDbView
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
            this.pnlDatabases = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnAddDatabase = new System.Windows.Forms.Button();
            this.pnlDatabases.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDatabases
            // 
            this.pnlDatabases.AutoScroll = true;
            this.pnlDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDatabases.Location = new System.Drawing.Point(0, 0);
            this.pnlDatabases.Name = "pnlDatabases";
            this.pnlDatabases.Size = new System.Drawing.Size(250, 369);
            this.pnlDatabases.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAddDatabase);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 369);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(250, 31);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnAddDatabase
            // 
            this.btnAddDatabase.Location = new System.Drawing.Point(3, 4);
            this.btnAddDatabase.Name = "btnAddDatabase";
            this.btnAddDatabase.Size = new System.Drawing.Size(110, 23);
            this.btnAddDatabase.TabIndex = 0;
            this.btnAddDatabase.Text = "Add database";
            this.btnAddDatabase.UseVisualStyleBackColor = true;
            this.btnAddDatabase.Click += new System.EventHandler(this.btnAddDatabase_Click);
            // 
            // UcMultiDbView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDatabases);
            this.Controls.Add(this.pnlButtons);
            this.Name = "UcMultiDbView";
            this.Size = new System.Drawing.Size(250, 400);
            this.pnlDatabases.ResumeLayout(false);
            this.pnlDatabases.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Panel pnlDatabases;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnAddDatabase;
    }
}
