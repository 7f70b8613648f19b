namespace MeltaRex.Desktop.Ui.Views
{
	partial class LoadIndexesFromFileView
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadIndexesFromFileView));
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkMatchFilenameWithExtension = new System.Windows.Forms.CheckBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.btnLoadValues = new System.Windows.Forms.Button();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(8, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(161, 19);
			this.label3.TabIndex = 4;
			this.label3.Text = "Load Indexes from File";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkMatchFilenameWithExtension);
			this.groupBox1.Controls.Add(this.dataGridView1);
			this.groupBox1.Controls.Add(this.btnLoadValues);
			this.groupBox1.Controls.Add(this.btnBrowse);
			this.groupBox1.Controls.Add(this.txtFilePath);
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
			this.groupBox1.Location = new System.Drawing.Point(12, 31);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(532, 413);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Location of CSV, Tab Delimited File";
			// 
			// chkMatchFilenameWithExtension
			// 
			this.chkMatchFilenameWithExtension.AutoSize = true;
			this.chkMatchFilenameWithExtension.Checked = true;
			this.chkMatchFilenameWithExtension.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMatchFilenameWithExtension.Location = new System.Drawing.Point(9, 45);
			this.chkMatchFilenameWithExtension.Name = "chkMatchFilenameWithExtension";
			this.chkMatchFilenameWithExtension.Size = new System.Drawing.Size(168, 17);
			this.chkMatchFilenameWithExtension.TabIndex = 20;
			this.chkMatchFilenameWithExtension.Text = "Match filename with extension";
			this.chkMatchFilenameWithExtension.UseVisualStyleBackColor = true;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(9, 68);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowHeadersWidth = 50;
			this.dataGridView1.Size = new System.Drawing.Size(517, 310);
			this.dataGridView1.TabIndex = 19;
			// 
			// btnLoadValues
			// 
			this.btnLoadValues.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLoadValues.BackgroundImage")));
			this.btnLoadValues.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnLoadValues.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
			this.btnLoadValues.Location = new System.Drawing.Point(435, 384);
			this.btnLoadValues.Name = "btnLoadValues";
			this.btnLoadValues.Size = new System.Drawing.Size(91, 23);
			this.btnLoadValues.TabIndex = 16;
			this.btnLoadValues.Text = "Load Values";
			this.btnLoadValues.UseVisualStyleBackColor = true;
			this.btnLoadValues.Click += new System.EventHandler(this.btnLoadValues_Click);
			// 
			// btnBrowse
			// 
			this.btnBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.BackgroundImage")));
			this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnBrowse.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
			this.btnBrowse.Location = new System.Drawing.Point(435, 16);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(94, 23);
			this.btnBrowse.TabIndex = 14;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtFilePath
			// 
			this.txtFilePath.AcceptsTab = true;
			this.txtFilePath.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFilePath.Location = new System.Drawing.Point(6, 19);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.Size = new System.Drawing.Size(423, 20);
			this.txtFilePath.TabIndex = 13;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "CSV Index";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 257;
			// 
			// LoadIndexesFromFileView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(245, 249, 254);
			this.ClientSize = new System.Drawing.Size(560, 456);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormLoadIndexesFromFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MeltaRex";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnLoadValues;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtFilePath;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.CheckBox chkMatchFilenameWithExtension;
	}
}
