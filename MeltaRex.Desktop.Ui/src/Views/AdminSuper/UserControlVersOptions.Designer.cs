namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    partial class UserControlVersOptions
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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnableVers = new System.Windows.Forms.CheckBox();
            this.txtCorporateName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProvAgencyIdentifier = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProvSeriesIdentifier = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chkEnableVers, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtCorporateName, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtProvAgencyIdentifier, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtProvSeriesIdentifier, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.button2, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(346, 290);
            this.tableLayoutPanel2.TabIndex = 47;
            // 
            // chkEnableVers
            // 
            this.chkEnableVers.AutoSize = true;
            this.chkEnableVers.Location = new System.Drawing.Point(3, 3);
            this.chkEnableVers.Name = "chkEnableVers";
            this.chkEnableVers.Size = new System.Drawing.Size(103, 17);
            this.chkEnableVers.TabIndex = 0;
            this.chkEnableVers.Text = "VERS compliant";
            this.chkEnableVers.UseVisualStyleBackColor = true;
            // 
            // txtCorporateName
            // 
            this.txtCorporateName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCorporateName.Location = new System.Drawing.Point(137, 27);
            this.txtCorporateName.Name = "txtCorporateName";
            this.txtCorporateName.Size = new System.Drawing.Size(206, 20);
            this.txtCorporateName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Corporate name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Agency identifier:";
            // 
            // txtProvAgencyIdentifier
            // 
            this.txtProvAgencyIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProvAgencyIdentifier.Location = new System.Drawing.Point(137, 54);
            this.txtProvAgencyIdentifier.Name = "txtProvAgencyIdentifier";
            this.txtProvAgencyIdentifier.Size = new System.Drawing.Size(206, 20);
            this.txtProvAgencyIdentifier.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Series identifier:";
            // 
            // txtProvSeriesIdentifier
            // 
            this.txtProvSeriesIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProvSeriesIdentifier.Location = new System.Drawing.Point(137, 82);
            this.txtProvSeriesIdentifier.Name = "txtProvSeriesIdentifier";
            this.txtProvSeriesIdentifier.Size = new System.Drawing.Size(206, 20);
            this.txtProvSeriesIdentifier.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(137, 114);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(206, 57);
            this.button2.TabIndex = 7;
            this.button2.Text = "Readme guide on additional setup for VERS compliance";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // UserControlVersOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "UserControlVersOptions";
            this.Size = new System.Drawing.Size(346, 290);
            this.Load += new System.EventHandler(this.UserControlVersOptions_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox chkEnableVers;
        private System.Windows.Forms.TextBox txtCorporateName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProvAgencyIdentifier;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtProvSeriesIdentifier;
        private System.Windows.Forms.Button button2;
    }
}
