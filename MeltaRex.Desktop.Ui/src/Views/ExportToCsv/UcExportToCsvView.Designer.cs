namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    partial class UcExportToCsvView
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lblCsvPath = new System.Windows.Forms.Label();
            this.txtCsvPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkShowColumnHeaders = new System.Windows.Forms.CheckBox();
            this.chkFileHeaderText = new System.Windows.Forms.CheckBox();
            this.txtFileHeaderText = new System.Windows.Forms.TextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pnlTop.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 84);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(560, 285);
            this.dataGridView1.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblCsvPath);
            this.pnlTop.Controls.Add(this.txtCsvPath);
            this.pnlTop.Controls.Add(this.btnBrowse);
            this.pnlTop.Controls.Add(this.chkShowColumnHeaders);
            this.pnlTop.Controls.Add(this.chkFileHeaderText);
            this.pnlTop.Controls.Add(this.txtFileHeaderText);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(560, 84);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 369);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(560, 31);
            this.pnlButtons.TabIndex = 2;
            // 
            // lblCsvPath
            // 
            this.lblCsvPath.AutoSize = true;
            this.lblCsvPath.Location = new System.Drawing.Point(8, 12);
            this.lblCsvPath.Name = "lblCsvPath";
            this.lblCsvPath.TabIndex = 0;
            this.lblCsvPath.Text = "CSV file:";
            // 
            // txtCsvPath
            // 
            this.txtCsvPath.Location = new System.Drawing.Point(110, 9);
            this.txtCsvPath.Name = "txtCsvPath";
            this.txtCsvPath.Size = new System.Drawing.Size(360, 20);
            this.txtCsvPath.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(476, 7);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkShowColumnHeaders
            // 
            this.chkShowColumnHeaders.AutoSize = true;
            this.chkShowColumnHeaders.Checked = true;
            this.chkShowColumnHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowColumnHeaders.Location = new System.Drawing.Point(110, 35);
            this.chkShowColumnHeaders.Name = "chkShowColumnHeaders";
            this.chkShowColumnHeaders.TabIndex = 3;
            this.chkShowColumnHeaders.Text = "Column headers";
            this.chkShowColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // chkFileHeaderText
            // 
            this.chkFileHeaderText.AutoSize = true;
            this.chkFileHeaderText.Location = new System.Drawing.Point(8, 59);
            this.chkFileHeaderText.Name = "chkFileHeaderText";
            this.chkFileHeaderText.TabIndex = 4;
            this.chkFileHeaderText.Text = "Header text:";
            this.chkFileHeaderText.UseVisualStyleBackColor = true;
            this.chkFileHeaderText.CheckedChanged += new System.EventHandler(this.chkFileHeaderText_CheckedChanged);
            // 
            // txtFileHeaderText
            // 
            this.txtFileHeaderText.Enabled = false;
            this.txtFileHeaderText.Location = new System.Drawing.Point(110, 57);
            this.txtFileHeaderText.Name = "txtFileHeaderText";
            this.txtFileHeaderText.Size = new System.Drawing.Size(441, 20);
            this.txtFileHeaderText.TabIndex = 5;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(401, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(482, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialog1
            // 
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV files|*.csv";
            // 
            // UcExportToCsvView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlButtons);
            this.Name = "UcExportToCsvView";
            this.Size = new System.Drawing.Size(560, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblCsvPath;
        internal System.Windows.Forms.TextBox txtCsvPath;
        private System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.CheckBox chkShowColumnHeaders;
        internal System.Windows.Forms.CheckBox chkFileHeaderText;
        internal System.Windows.Forms.TextBox txtFileHeaderText;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.OpenFileDialog openFileDialog1;
        internal System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
