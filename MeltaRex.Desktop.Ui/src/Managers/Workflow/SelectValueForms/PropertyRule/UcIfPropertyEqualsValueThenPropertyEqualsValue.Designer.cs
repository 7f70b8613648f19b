namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    partial class UcIfPropertyEqualsValueThenPropertyEqualsValue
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
            this.lblIf = new System.Windows.Forms.Label();
            this.ucIfType = new MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType();
            this.cmbIfCondition = new System.Windows.Forms.ComboBox();
            this.txtIfValue = new System.Windows.Forms.TextBox();
            this.lblThen = new System.Windows.Forms.Label();
            this.ucThenType = new MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType();
            this.lblEquals = new System.Windows.Forms.Label();
            this.txtThenValue = new System.Windows.Forms.TextBox();
            this.chkRemoveExistingProperties = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblIf, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucIfType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbIfCondition, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtIfValue, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblThen, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucThenType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEquals, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtThenValue, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkRemoveExistingProperties, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 3, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(630, 156);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblIf
            // 
            this.lblIf.AutoSize = true;
            this.lblIf.Location = new System.Drawing.Point(3, 8);
            this.lblIf.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblIf.Name = "lblIf";
            this.lblIf.Size = new System.Drawing.Size(15, 13);
            this.lblIf.TabIndex = 0;
            this.lblIf.Text = "IF";
            // 
            // ucIfType
            // 
            this.ucIfType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIfType.Location = new System.Drawing.Point(43, 3);
            this.ucIfType.Name = "ucIfType";
            this.ucIfType.Size = new System.Drawing.Size(294, 56);
            this.ucIfType.TabIndex = 1;
            // 
            // cmbIfCondition
            // 
            this.cmbIfCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIfCondition.FormattingEnabled = true;
            this.cmbIfCondition.Location = new System.Drawing.Point(343, 3);
            this.cmbIfCondition.Name = "cmbIfCondition";
            this.cmbIfCondition.Size = new System.Drawing.Size(94, 21);
            this.cmbIfCondition.TabIndex = 2;
            // 
            // txtIfValue
            // 
            this.txtIfValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtIfValue.Location = new System.Drawing.Point(443, 3);
            this.txtIfValue.Name = "txtIfValue";
            this.txtIfValue.Size = new System.Drawing.Size(184, 20);
            this.txtIfValue.TabIndex = 3;
            // 
            // lblThen
            // 
            this.lblThen.AutoSize = true;
            this.lblThen.Location = new System.Drawing.Point(3, 70);
            this.lblThen.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblThen.Name = "lblThen";
            this.lblThen.Size = new System.Drawing.Size(36, 13);
            this.lblThen.TabIndex = 4;
            this.lblThen.Text = "THEN";
            // 
            // ucThenType
            // 
            this.ucThenType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucThenType.Location = new System.Drawing.Point(43, 65);
            this.ucThenType.Name = "ucThenType";
            this.ucThenType.Size = new System.Drawing.Size(294, 56);
            this.ucThenType.TabIndex = 5;
            // 
            // lblEquals
            // 
            this.lblEquals.AutoSize = true;
            this.lblEquals.Location = new System.Drawing.Point(343, 70);
            this.lblEquals.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblEquals.Name = "lblEquals";
            this.lblEquals.Size = new System.Drawing.Size(47, 13);
            this.lblEquals.TabIndex = 6;
            this.lblEquals.Text = "EQUALS";
            // 
            // txtThenValue
            // 
            this.txtThenValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtThenValue.Location = new System.Drawing.Point(443, 65);
            this.txtThenValue.Name = "txtThenValue";
            this.txtThenValue.Size = new System.Drawing.Size(184, 20);
            this.txtThenValue.TabIndex = 7;
            // 
            // chkRemoveExistingProperties
            // 
            this.chkRemoveExistingProperties.AutoSize = true;
            this.chkRemoveExistingProperties.Location = new System.Drawing.Point(43, 127);
            this.chkRemoveExistingProperties.Name = "chkRemoveExistingProperties";
            this.chkRemoveExistingProperties.Size = new System.Drawing.Size(155, 17);
            this.chkRemoveExistingProperties.TabIndex = 8;
            this.chkRemoveExistingProperties.Text = "Remove existing properties";
            this.chkRemoveExistingProperties.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(552, 127);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // UcIfPropertyEqualsValueThenPropertyEqualsValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcIfPropertyEqualsValueThenPropertyEqualsValue";
            this.Size = new System.Drawing.Size(630, 156);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblIf;
        private MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType ucIfType;
        private System.Windows.Forms.ComboBox cmbIfCondition;
        private System.Windows.Forms.TextBox txtIfValue;
        private System.Windows.Forms.Label lblThen;
        private MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType ucThenType;
        private System.Windows.Forms.Label lblEquals;
        private System.Windows.Forms.TextBox txtThenValue;
        private System.Windows.Forms.CheckBox chkRemoveExistingProperties;
        private System.Windows.Forms.Button btnSave;
    }
}
