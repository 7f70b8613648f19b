namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    partial class UcCopyPropertyToProperty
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucFromType = new MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType();
            this._ucDateTimeFormula1 = new MeltaRex.Desktop.Ui.Controls.UcDateTimeFormula();
            this.ucToType = new MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkGetPartOfValue = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radDataSource = new System.Windows.Forms.RadioButton();
            this.radCopyProperty = new System.Windows.Forms.RadioButton();
            this.radCopyFileContents = new System.Windows.Forms.RadioButton();
            this.ucGetPartOfValue1 = new MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule.UcGetPartOfValue();
            this.cmbDataSource = new System.Windows.Forms.ComboBox();
            this.chkPrefixTextWith = new System.Windows.Forms.CheckBox();
            this.txtPrefixTextWith = new System.Windows.Forms.TextBox();
            this.chkIsRemoveExistingProperties = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.Controls.Add(this.ucFromType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._ucDateTimeFormula1, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.ucToType, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.chkGetPartOfValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucGetPartOfValue1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbDataSource, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkPrefixTextWith, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtPrefixTextWith, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkIsRemoveExistingProperties, 1, 10);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(803, 574);
            this.tableLayoutPanel1.TabIndex = 1;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // ucFromType
            // 
            this.ucFromType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.tableLayoutPanel1.SetColumnSpan(this.ucFromType, 3);
            this.ucFromType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFromType.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ucFromType.Location = new System.Drawing.Point(142, 33);
            this.ucFromType.Name = "ucFromType";
            this.ucFromType.Size = new System.Drawing.Size(658, 54);
            this.ucFromType.TabIndex = 11;
            this.ucFromType.CmbTypeSelectedIndexChanged += new System.EventHandler(this.userControlSelectPropertyType1_CmbTypeSelectedIndexChanged);
            // 
            // _ucDateTimeFormula1
            // 
            this._ucDateTimeFormula1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.tableLayoutPanel1.SetColumnSpan(this._ucDateTimeFormula1, 3);
            this._ucDateTimeFormula1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ucDateTimeFormula1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this._ucDateTimeFormula1.Location = new System.Drawing.Point(142, 424);
            this._ucDateTimeFormula1.Name = "_ucDateTimeFormula1";
            this._ucDateTimeFormula1.Size = new System.Drawing.Size(658, 97);
            this._ucDateTimeFormula1.TabIndex = 17;
            // 
            // ucToType
            // 
            this.ucToType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.tableLayoutPanel1.SetColumnSpan(this.ucToType, 3);
            this.ucToType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucToType.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ucToType.Location = new System.Drawing.Point(142, 303);
            this.ucToType.Name = "ucToType";
            this.ucToType.Size = new System.Drawing.Size(658, 55);
            this.ucToType.TabIndex = 18;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(713, 527);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 30);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkGetPartOfValue
            // 
            this.chkGetPartOfValue.AutoSize = true;
            this.chkGetPartOfValue.Location = new System.Drawing.Point(142, 123);
            this.chkGetPartOfValue.Name = "chkGetPartOfValue";
            this.chkGetPartOfValue.Size = new System.Drawing.Size(108, 17);
            this.chkGetPartOfValue.TabIndex = 19;
            this.chkGetPartOfValue.Text = "Get part of value:";
            this.chkGetPartOfValue.UseVisualStyleBackColor = true;
            this.chkGetPartOfValue.Click += new System.EventHandler(this.radCopyProperty_Click_1);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "COPY:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 278);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "TO:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radDataSource);
            this.panel1.Controls.Add(this.radCopyProperty);
            this.panel1.Controls.Add(this.radCopyFileContents);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 33);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(133, 84);
            this.panel1.TabIndex = 26;
            // 
            // radDataSource
            // 
            this.radDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.radDataSource.AutoSize = true;
            this.radDataSource.Location = new System.Drawing.Point(3, 49);
            this.radDataSource.Name = "radDataSource";
            this.radDataSource.Size = new System.Drawing.Size(88, 17);
            this.radDataSource.TabIndex = 26;
            this.radDataSource.Text = "Data Source:";
            this.radDataSource.UseVisualStyleBackColor = true;
            this.radDataSource.Click += new System.EventHandler(this.radCopyProperty_Click_1);
            // 
            // radCopyProperty
            // 
            this.radCopyProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.radCopyProperty.AutoSize = true;
            this.radCopyProperty.Checked = true;
            this.radCopyProperty.Location = new System.Drawing.Point(3, 3);
            this.radCopyProperty.Name = "radCopyProperty";
            this.radCopyProperty.Size = new System.Drawing.Size(67, 17);
            this.radCopyProperty.TabIndex = 24;
            this.radCopyProperty.TabStop = true;
            this.radCopyProperty.Text = "Property:";
            this.radCopyProperty.UseVisualStyleBackColor = true;
            this.radCopyProperty.Click += new System.EventHandler(this.radCopyProperty_Click_1);
            // 
            // radCopyFileContents
            // 
            this.radCopyFileContents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.radCopyFileContents.AutoSize = true;
            this.radCopyFileContents.Location = new System.Drawing.Point(3, 26);
            this.radCopyFileContents.Name = "radCopyFileContents";
            this.radCopyFileContents.Size = new System.Drawing.Size(116, 17);
            this.radCopyFileContents.TabIndex = 25;
            this.radCopyFileContents.Text = "File contents (msg):";
            this.radCopyFileContents.UseVisualStyleBackColor = true;
            this.radCopyFileContents.CheckedChanged += new System.EventHandler(this.radCopyFileContents_CheckedChanged);
            this.radCopyFileContents.Click += new System.EventHandler(this.radCopyProperty_Click_1);
            // 
            // ucGetPartOfValue1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ucGetPartOfValue1, 2);
            this.ucGetPartOfValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGetPartOfValue1.Location = new System.Drawing.Point(328, 123);
            this.ucGetPartOfValue1.Name = "ucGetPartOfValue1";
            this.tableLayoutPanel1.SetRowSpan(this.ucGetPartOfValue1, 5);
            this.ucGetPartOfValue1.Size = new System.Drawing.Size(472, 144);
            this.ucGetPartOfValue1.TabIndex = 28;
            this.ucGetPartOfValue1.Load += new System.EventHandler(this.ucGetPartOfValue1_Load);
            // 
            // cmbDataSource
            // 
            this.cmbDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbDataSource.FormattingEnabled = true;
            this.cmbDataSource.Location = new System.Drawing.Point(3, 123);
            this.cmbDataSource.Name = "cmbDataSource";
            this.cmbDataSource.Size = new System.Drawing.Size(133, 21);
            this.cmbDataSource.TabIndex = 29;
            this.cmbDataSource.Visible = false;
            this.cmbDataSource.VisibleChanged += new System.EventHandler(this.cmbDataSource_VisibleChanged);
            // 
            // chkPrefixTextWith
            // 
            this.chkPrefixTextWith.AutoSize = true;
            this.chkPrefixTextWith.Location = new System.Drawing.Point(142, 394);
            this.chkPrefixTextWith.Name = "chkPrefixTextWith";
            this.chkPrefixTextWith.Size = new System.Drawing.Size(97, 17);
            this.chkPrefixTextWith.TabIndex = 30;
            this.chkPrefixTextWith.Text = "Prefix text with:";
            this.chkPrefixTextWith.UseVisualStyleBackColor = true;
            this.chkPrefixTextWith.CheckedChanged += new System.EventHandler(this.chkPrefixTextWith_CheckedChanged);
            // 
            // txtPrefixTextWith
            // 
            this.txtPrefixTextWith.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrefixTextWith.Location = new System.Drawing.Point(328, 394);
            this.txtPrefixTextWith.Name = "txtPrefixTextWith";
            this.txtPrefixTextWith.Size = new System.Drawing.Size(292, 20);
            this.txtPrefixTextWith.TabIndex = 31;
            // 
            // chkIsRemoveExistingProperties
            // 
            this.chkIsRemoveExistingProperties.AutoSize = true;
            this.chkIsRemoveExistingProperties.Location = new System.Drawing.Point(142, 364);
            this.chkIsRemoveExistingProperties.Name = "chkIsRemoveExistingProperties";
            this.chkIsRemoveExistingProperties.Size = new System.Drawing.Size(153, 17);
            this.chkIsRemoveExistingProperties.TabIndex = 32;
            this.chkIsRemoveExistingProperties.Text = "Remove existing properties";
            this.chkIsRemoveExistingProperties.UseVisualStyleBackColor = true;
            // 
            // UcCopyPropertyToProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcCopyPropertyToProperty";
            this.Size = new System.Drawing.Size(803, 574);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType ucFromType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label2;
        private MeltaRex.Desktop.Ui.Controls.UcDateTimeFormula _ucDateTimeFormula1;
        private MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType ucToType;
        private System.Windows.Forms.RadioButton radCopyProperty;
        private System.Windows.Forms.RadioButton radCopyFileContents;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkGetPartOfValue;
        private UcGetPartOfValue ucGetPartOfValue1;
        private System.Windows.Forms.RadioButton radDataSource;
        private System.Windows.Forms.ComboBox cmbDataSource;
        private System.Windows.Forms.CheckBox chkPrefixTextWith;
        private System.Windows.Forms.TextBox txtPrefixTextWith;
        private System.Windows.Forms.CheckBox chkIsRemoveExistingProperties;

    }
}
