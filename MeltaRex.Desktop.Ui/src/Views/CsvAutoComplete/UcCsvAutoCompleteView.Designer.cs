namespace MeltaRex.Desktop.Ui.Views.CsvAutoComplete
{
    partial class UcCsvAutoCompleteView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnLoadCsv = new System.Windows.Forms.Button();
            this.dataGridCsv = new MeltaRex.Desktop.Ui.Base.MyDataGridView();
            this.openFileDialogCsv = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCsv)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadCsv
            // 
            this.btnLoadCsv.Location = new System.Drawing.Point(3, 3);
            this.btnLoadCsv.Name = "btnLoadCsv";
            this.btnLoadCsv.Size = new System.Drawing.Size(100, 23);
            this.btnLoadCsv.TabIndex = 0;
            this.btnLoadCsv.Text = "Load CSV...";
            this.btnLoadCsv.UseVisualStyleBackColor = true;
            this.btnLoadCsv.Click += new System.EventHandler(this.btnLoadCsv_Click);
            // 
            // dataGridCsv
            // 
            this.dataGridCsv.AllowUserToAddRows = false;
            this.dataGridCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridCsv.Location = new System.Drawing.Point(3, 32);
            this.dataGridCsv.Name = "dataGridCsv";
            this.dataGridCsv.ReadOnly = true;
            this.dataGridCsv.Size = new System.Drawing.Size(594, 365);
            this.dataGridCsv.TabIndex = 1;
            // 
            // openFileDialogCsv
            // 
            this.openFileDialogCsv.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // UcCsvAutoCompleteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridCsv);
            this.Controls.Add(this.btnLoadCsv);
            this.Name = "UcCsvAutoCompleteView";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCsv)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnLoadCsv;
        private MeltaRex.Desktop.Ui.Base.MyDataGridView dataGridCsv;
        private System.Windows.Forms.OpenFileDialog openFileDialogCsv;
    }
}
