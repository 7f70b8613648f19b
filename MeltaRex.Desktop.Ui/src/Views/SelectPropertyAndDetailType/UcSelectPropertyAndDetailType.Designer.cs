namespace MeltaRex.Desktop.Ui.Views.SelectPropertyAndDetailType
{
    partial class UcSelectPropertyAndDetailType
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
            this.cmbPropertyDetail = new System.Windows.Forms.ComboBox();
            this.userControlSelectPropertyType1 = new MeltaRex.Desktop.Ui.Views.SelectPropertyType.UcSelectPropertyType();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cmbPropertyDetail, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.userControlSelectPropertyType1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(350, 93);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cmbPropertyDetail
            //
            this.cmbPropertyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPropertyDetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPropertyDetail.FormattingEnabled = true;
            this.cmbPropertyDetail.Location = new System.Drawing.Point(5, 65);
            this.cmbPropertyDetail.Margin = new System.Windows.Forms.Padding(5);
            this.cmbPropertyDetail.Name = "cmbPropertyDetail";
            this.cmbPropertyDetail.Size = new System.Drawing.Size(340, 21);
            this.cmbPropertyDetail.TabIndex = 9;
            this.cmbPropertyDetail.SelectedIndexChanged += new System.EventHandler(this.cmbPropertyDetail_SelectedIndexChanged);
            // 
            // userControlSelectPropertyType1
            // 
            this.userControlSelectPropertyType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.userControlSelectPropertyType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlSelectPropertyType1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.userControlSelectPropertyType1.Location = new System.Drawing.Point(3, 3);
            this.userControlSelectPropertyType1.Name = "_ucSelectPropertyType1";
            this.userControlSelectPropertyType1.Size = new System.Drawing.Size(344, 54);
            this.userControlSelectPropertyType1.TabIndex = 10;
            this.userControlSelectPropertyType1.CmbTypeSelectedIndexChanged += new System.EventHandler(this.userControlSelectPropertyType1_CmbTypeSelectedIndexChanged);
            // 
            // UcSelectPropertyAndDetailType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcSelectPropertyAndDetailType";
            this.Size = new System.Drawing.Size(350, 93);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cmbPropertyDetail;
        private Views.SelectPropertyType.UcSelectPropertyType userControlSelectPropertyType1;
    }
}
