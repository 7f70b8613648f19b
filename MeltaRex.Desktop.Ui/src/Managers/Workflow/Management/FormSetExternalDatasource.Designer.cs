namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    partial class FormSetExternalDatasource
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.lblSqlCommandText = new System.Windows.Forms.Label();
            this.txtSqlCommandText = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.pnlDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionString, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtConnectionString, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSqlCommandText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtSqlCommandText, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUrl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtUrl, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(458, 374);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(3, 6);
            this.lblType.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type:";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(113, 3);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(200, 21);
            this.cmbType.TabIndex = 1;
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(3, 34);
            this.lblConnectionString.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(95, 13);
            this.lblConnectionString.TabIndex = 2;
            this.lblConnectionString.Text = "UDL connection:";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConnectionString.Location = new System.Drawing.Point(113, 31);
            this.txtConnectionString.Multiline = true;
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(342, 54);
            this.txtConnectionString.TabIndex = 3;
            // 
            // lblSqlCommandText
            // 
            this.lblSqlCommandText.AutoSize = true;
            this.lblSqlCommandText.Location = new System.Drawing.Point(3, 94);
            this.lblSqlCommandText.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblSqlCommandText.Name = "lblSqlCommandText";
            this.lblSqlCommandText.Size = new System.Drawing.Size(79, 13);
            this.lblSqlCommandText.TabIndex = 4;
            this.lblSqlCommandText.Text = "SQL statement:";
            // 
            // txtSqlCommandText
            // 
            this.txtSqlCommandText.AcceptsReturn = true;
            this.txtSqlCommandText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSqlCommandText.Location = new System.Drawing.Point(113, 91);
            this.txtSqlCommandText.Multiline = true;
            this.txtSqlCommandText.Name = "txtSqlCommandText";
            this.txtSqlCommandText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSqlCommandText.Size = new System.Drawing.Size(342, 252);
            this.txtSqlCommandText.TabIndex = 5;
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(3, 352);
            this.lblUrl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(32, 13);
            this.lblUrl.TabIndex = 6;
            this.lblUrl.Text = "URL:";
            // 
            // txtUrl
            // 
            this.txtUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUrl.Location = new System.Drawing.Point(113, 349);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(342, 20);
            this.txtUrl.TabIndex = 7;
            // 
            // FormSetExternalDatasource
            // 
            this.Name = "FormSetExternalDatasource";
            this.Text = "External Data Sources";
            this.pnlDetails.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblConnectionString;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Label lblSqlCommandText;
        private System.Windows.Forms.TextBox txtSqlCommandText;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
    }
}
