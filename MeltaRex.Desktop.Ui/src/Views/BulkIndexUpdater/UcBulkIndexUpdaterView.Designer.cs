namespace MeltaRex.Desktop.Ui.Views.BulkIndexUpdater
{
    partial class UcBulkIndexUpdaterView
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
            this.dataGridActionOption = new System.Windows.Forms.DataGridView();
            this.colOption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDocuments = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.ucSavedSearchSelector1 = new MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.UcSavedSearchSelector();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.cmbActionOptionEnum = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.pnlDocuments.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridActionOption)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridActionOption
            // 
            this.dataGridActionOption.AllowUserToAddRows = false;
            this.dataGridActionOption.AllowUserToDeleteRows = false;
            this.dataGridActionOption.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridActionOption.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridActionOption.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOption,
            this.colValue});
            this.dataGridActionOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridActionOption.Location = new System.Drawing.Point(0, 84);
            this.dataGridActionOption.MultiSelect = false;
            this.dataGridActionOption.Name = "dataGridActionOption";
            this.dataGridActionOption.ReadOnly = true;
            this.dataGridActionOption.RowHeadersVisible = false;
            this.dataGridActionOption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridActionOption.Size = new System.Drawing.Size(755, 286);
            this.dataGridActionOption.TabIndex = 1;
            // 
            // colOption
            // 
            this.colOption.FillWeight = 30F;
            this.colOption.HeaderText = "Action option";
            this.colOption.Name = "colOption";
            // 
            // colValue
            // 
            this.colValue.FillWeight = 70F;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            // 
            // pnlDocuments
            // 
            this.pnlDocuments.Controls.Add(this.radioButton1);
            this.pnlDocuments.Controls.Add(this.radioButton2);
            this.pnlDocuments.Controls.Add(this.ucSavedSearchSelector1);
            this.pnlDocuments.Controls.Add(this.radioButton3);
            this.pnlDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDocuments.Location = new System.Drawing.Point(0, 0);
            this.pnlDocuments.Name = "pnlDocuments";
            this.pnlDocuments.Size = new System.Drawing.Size(755, 84);
            this.pnlDocuments.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmbActionOptionEnum);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnUpdate);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 370);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(755, 31);
            this.pnlButtons.TabIndex = 2;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 6);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "All documents";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(6, 29);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Documents found by the saved search:";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // ucSavedSearchSelector1
            // 
            this.ucSavedSearchSelector1.Location = new System.Drawing.Point(220, 27);
            this.ucSavedSearchSelector1.Name = "ucSavedSearchSelector1";
            this.ucSavedSearchSelector1.Size = new System.Drawing.Size(300, 24);
            this.ucSavedSearchSelector1.TabIndex = 2;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(6, 52);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "No documents";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            // 
            // cmbActionOptionEnum
            // 
            this.cmbActionOptionEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionOptionEnum.FormattingEnabled = true;
            this.cmbActionOptionEnum.Location = new System.Drawing.Point(3, 5);
            this.cmbActionOptionEnum.Name = "cmbActionOptionEnum";
            this.cmbActionOptionEnum.Size = new System.Drawing.Size(250, 21);
            this.cmbActionOptionEnum.TabIndex = 0;
            this.cmbActionOptionEnum.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbActionOptionEnum_Format);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(259, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(340, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(421, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(652, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "Update documents";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // UcBulkIndexUpdaterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridActionOption);
            this.Controls.Add(this.pnlDocuments);
            this.Controls.Add(this.pnlButtons);
            this.Name = "UcBulkIndexUpdaterView";
            this.Size = new System.Drawing.Size(755, 401);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridActionOption)).EndInit();
            this.pnlDocuments.ResumeLayout(false);
            this.pnlDocuments.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.DataGridView dataGridActionOption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Panel pnlDocuments;
        private System.Windows.Forms.Panel pnlButtons;
        internal System.Windows.Forms.RadioButton radioButton1;
        internal System.Windows.Forms.RadioButton radioButton2;
        internal MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.UcSavedSearchSelector ucSavedSearchSelector1;
        internal System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.ComboBox cmbActionOptionEnum;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnUpdate;
    }
}
