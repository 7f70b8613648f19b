using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.Search.SearchCriteria
{
    public partial class UcSearchCriteria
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSearchCriteria));
            this.panelSearchCriteria = new System.Windows.Forms.Panel();
            this.pnlSearchCrtieria = new System.Windows.Forms.Panel();
            this.loadCSVFile = new System.Windows.Forms.Button();
            this.userControlSelectExpiryWithDate1 = new UcSelectExpiryWithDate();
            this.userControlSelectExpiry1 = new UcSelectExpiry();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.cmbValue = new MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.UcInfiniteLookUpView();
            this.cmbCondition = new MeltaRex.Desktop.Ui.Controls.UcStaticComboBox();
            this.cmbPropertyType = new MeltaRex.Desktop.Ui.Controls.UcStaticComboBox();
            this.cmbPropertyCategory = new MeltaRex.Desktop.Ui.Controls.UcStaticComboBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.pnlSearchCriterianDateBetween = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtpBetweenEnd = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSubProperty = new System.Windows.Forms.Panel();
            this.cmbSubPropertyValue = new MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.UcInfiniteLookUpView();
            this.dtpDetailsDate = new System.Windows.Forms.DateTimePicker();
            this.cmbSubPropertyCondition = new MeltaRex.Desktop.Ui.Controls.UcStaticComboBox();
            this.cmbSubPropertyType = new MeltaRex.Desktop.Ui.Controls.UcStaticComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlJoinOperation = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblJoinOperation = new System.Windows.Forms.Label();
            this.panelSearchCriteria.SuspendLayout();
            this.pnlSearchCrtieria.SuspendLayout();
            this.pnlSearchCriterianDateBetween.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlSubProperty.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlJoinOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSearchCriteria
            // 
            this.panelSearchCriteria.Controls.Add(this.pnlSearchCrtieria);
            this.panelSearchCriteria.Controls.Add(this.pnlSearchCriterianDateBetween);
            this.panelSearchCriteria.Controls.Add(this.pnlSubProperty);
            this.panelSearchCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSearchCriteria.Location = new System.Drawing.Point(0, 14);
            this.panelSearchCriteria.Name = "panelSearchCriteria";
            this.panelSearchCriteria.Size = new System.Drawing.Size(630, 69);
            this.panelSearchCriteria.TabIndex = 6;
            // 
            // pnlSearchCrtieria
            // 
            this.pnlSearchCrtieria.Controls.Add(this.loadCSVFile);
            this.pnlSearchCrtieria.Controls.Add(this.userControlSelectExpiryWithDate1);
            this.pnlSearchCrtieria.Controls.Add(this.userControlSelectExpiry1);
            this.pnlSearchCrtieria.Controls.Add(this.dtpDate);
            this.pnlSearchCrtieria.Controls.Add(this.cmbValue);
            this.pnlSearchCrtieria.Controls.Add(this.cmbCondition);
            this.pnlSearchCrtieria.Controls.Add(this.cmbPropertyType);
            this.pnlSearchCrtieria.Controls.Add(this.cmbPropertyCategory);
            this.pnlSearchCrtieria.Controls.Add(this.btnRemove);
            this.pnlSearchCrtieria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchCrtieria.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchCrtieria.Name = "pnlSearchCrtieria";
            this.pnlSearchCrtieria.Size = new System.Drawing.Size(630, 23);
            this.pnlSearchCrtieria.TabIndex = 8;
            // 
            // loadCSVFile
            // 
            this.loadCSVFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadCSVFile.Location = new System.Drawing.Point(385, 0);
            this.loadCSVFile.Name = "loadCSVFile";
            this.loadCSVFile.Size = new System.Drawing.Size(245, 23);
            this.loadCSVFile.TabIndex = 9;
            this.loadCSVFile.Text = "Load CSV File";
            this.loadCSVFile.UseVisualStyleBackColor = true;
            this.loadCSVFile.Visible = false;
            this.loadCSVFile.Click += new System.EventHandler(this.loadCSVFile_Click);
            // 
            // userControlSelectExpiryWithDate1
            // 
            this.userControlSelectExpiryWithDate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlSelectExpiryWithDate1.Location = new System.Drawing.Point(385, 0);
            this.userControlSelectExpiryWithDate1.Margin = new System.Windows.Forms.Padding(4);
            this.userControlSelectExpiryWithDate1.Name = "userControlSelectExpiryWithDate1";
            this.userControlSelectExpiryWithDate1.Size = new System.Drawing.Size(245, 23);
            this.userControlSelectExpiryWithDate1.TabIndex = 8;
            this.userControlSelectExpiryWithDate1.Visible = false;
            // 
            // userControlSelectExpiry1
            // 
            this.userControlSelectExpiry1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlSelectExpiry1.Location = new System.Drawing.Point(385, 0);
            this.userControlSelectExpiry1.Margin = new System.Windows.Forms.Padding(4);
            this.userControlSelectExpiry1.Name = "userControlSelectExpiry1";
            this.userControlSelectExpiry1.Size = new System.Drawing.Size(245, 23);
            this.userControlSelectExpiry1.TabIndex = 7;
            this.userControlSelectExpiry1.Visible = false;
            // 
            // dtpDate
            // 
            this.dtpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate.Location = new System.Drawing.Point(385, 0);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(245, 20);
            this.dtpDate.TabIndex = 6;
            this.dtpDate.Visible = false;
            // 
            // cmbValue
            // 
            this.cmbValue.BackColor = System.Drawing.SystemColors.Window;
            this.cmbValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbValue.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbValue.Location = new System.Drawing.Point(385, 0);
            this.cmbValue.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Size = new System.Drawing.Size(245, 23);
            this.cmbValue.TabIndex = 5;
            // 
            // cmbCondition
            // 
            this.cmbCondition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCondition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCondition.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbCondition.DropDownWidth = 140;
            this.cmbCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCondition.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbCondition.FormattingEnabled = true;
            this.cmbCondition.Location = new System.Drawing.Point(290, 0);
            this.cmbCondition.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Size = new System.Drawing.Size(95, 22);
            this.cmbCondition.TabIndex = 4;
            // 
            // cmbPropertyType
            // 
            this.cmbPropertyType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPropertyType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPropertyType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPropertyType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbPropertyType.DropDownWidth = 300;
            this.cmbPropertyType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPropertyType.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbPropertyType.FormattingEnabled = true;
            this.cmbPropertyType.Location = new System.Drawing.Point(142, 0);
            this.cmbPropertyType.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbPropertyType.Name = "cmbPropertyType";
            this.cmbPropertyType.Size = new System.Drawing.Size(148, 22);
            this.cmbPropertyType.TabIndex = 3;
            // 
            // cmbPropertyCategory
            // 
            this.cmbPropertyCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPropertyCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPropertyCategory.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPropertyCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbPropertyCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPropertyCategory.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbPropertyCategory.FormattingEnabled = true;
            this.cmbPropertyCategory.Location = new System.Drawing.Point(22, 0);
            this.cmbPropertyCategory.Margin = new System.Windows.Forms.Padding(100, 9, 100, 3);
            this.cmbPropertyCategory.Name = "cmbPropertyCategory";
            this.cmbPropertyCategory.Size = new System.Drawing.Size(120, 22);
            this.cmbPropertyCategory.TabIndex = 2;
            this.cmbPropertyCategory.TabStop = false;
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemove.Location = new System.Drawing.Point(0, 0);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(11, 11, 3, 11);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(22, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // pnlSearchCriterianDateBetween
            // 
            this.pnlSearchCriterianDateBetween.Controls.Add(this.panel3);
            this.pnlSearchCriterianDateBetween.Controls.Add(this.panel1);
            this.pnlSearchCriterianDateBetween.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSearchCriterianDateBetween.Location = new System.Drawing.Point(0, 23);
            this.pnlSearchCriterianDateBetween.Name = "pnlSearchCriterianDateBetween";
            this.pnlSearchCriterianDateBetween.Size = new System.Drawing.Size(630, 23);
            this.pnlSearchCriterianDateBetween.TabIndex = 7;
            this.pnlSearchCriterianDateBetween.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtpBetweenEnd);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(385, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(245, 23);
            this.panel3.TabIndex = 8;
            // 
            // dtpBetweenEnd
            // 
            this.dtpBetweenEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpBetweenEnd.Font = new System.Drawing.Font("Arial", 8F);
            this.dtpBetweenEnd.Location = new System.Drawing.Point(0, 0);
            this.dtpBetweenEnd.Name = "dtpBetweenEnd";
            this.dtpBetweenEnd.Size = new System.Drawing.Size(245, 20);
            this.dtpBetweenEnd.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(385, 23);
            this.panel1.TabIndex = 7;
            // 
            // pnlSubProperty
            // 
            this.pnlSubProperty.Controls.Add(this.cmbSubPropertyValue);
            this.pnlSubProperty.Controls.Add(this.dtpDetailsDate);
            this.pnlSubProperty.Controls.Add(this.cmbSubPropertyCondition);
            this.pnlSubProperty.Controls.Add(this.cmbSubPropertyType);
            this.pnlSubProperty.Controls.Add(this.panel2);
            this.pnlSubProperty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSubProperty.Location = new System.Drawing.Point(0, 46);
            this.pnlSubProperty.Name = "pnlSubProperty";
            this.pnlSubProperty.Size = new System.Drawing.Size(630, 23);
            this.pnlSubProperty.TabIndex = 9;
            this.pnlSubProperty.Visible = false;
            // 
            // cmbSubPropertyValue
            // 
            this.cmbSubPropertyValue.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSubPropertyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSubPropertyValue.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbSubPropertyValue.Location = new System.Drawing.Point(385, 0);
            this.cmbSubPropertyValue.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbSubPropertyValue.Name = "cmbSubPropertyValue";
            this.cmbSubPropertyValue.Size = new System.Drawing.Size(245, 23);
            this.cmbSubPropertyValue.TabIndex = 11;
            // 
            // dtpDetailsDate
            // 
            this.dtpDetailsDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDetailsDate.Location = new System.Drawing.Point(385, 0);
            this.dtpDetailsDate.Name = "dtpDetailsDate";
            this.dtpDetailsDate.Size = new System.Drawing.Size(245, 20);
            this.dtpDetailsDate.TabIndex = 9;
            this.dtpDetailsDate.Visible = false;
            // 
            // cmbSubPropertyCondition
            // 
            this.cmbSubPropertyCondition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSubPropertyCondition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSubPropertyCondition.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSubPropertyCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbSubPropertyCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSubPropertyCondition.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbSubPropertyCondition.FormattingEnabled = true;
            this.cmbSubPropertyCondition.Location = new System.Drawing.Point(290, 0);
            this.cmbSubPropertyCondition.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbSubPropertyCondition.Name = "cmbSubPropertyCondition";
            this.cmbSubPropertyCondition.Size = new System.Drawing.Size(95, 22);
            this.cmbSubPropertyCondition.TabIndex = 8;
            // 
            // cmbSubPropertyType
            // 
            this.cmbSubPropertyType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSubPropertyType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSubPropertyType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSubPropertyType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbSubPropertyType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSubPropertyType.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbSubPropertyType.FormattingEnabled = true;
            this.cmbSubPropertyType.Location = new System.Drawing.Point(142, 0);
            this.cmbSubPropertyType.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.cmbSubPropertyType.Name = "cmbSubPropertyType";
            this.cmbSubPropertyType.Size = new System.Drawing.Size(148, 22);
            this.cmbSubPropertyType.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(142, 23);
            this.panel2.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(91, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Details:";
            // 
            // pnlJoinOperation
            // 
            this.pnlJoinOperation.Controls.Add(this.pictureBox1);
            this.pnlJoinOperation.Controls.Add(this.lblJoinOperation);
            this.pnlJoinOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlJoinOperation.Location = new System.Drawing.Point(0, 0);
            this.pnlJoinOperation.Name = "pnlJoinOperation";
            this.pnlJoinOperation.Size = new System.Drawing.Size(630, 14);
            this.pnlJoinOperation.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(4, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 14);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblJoinOperation
            // 
            this.lblJoinOperation.AutoSize = true;
            this.lblJoinOperation.Font = new System.Drawing.Font("Arial", 8F);
            this.lblJoinOperation.Location = new System.Drawing.Point(37, 1);
            this.lblJoinOperation.Name = "lblJoinOperation";
            this.lblJoinOperation.Size = new System.Drawing.Size(79, 14);
            this.lblJoinOperation.TabIndex = 0;
            this.lblJoinOperation.Text = "[JoinOperation]";
            // 
            // UcSearchCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelSearchCriteria);
            this.Controls.Add(this.pnlJoinOperation);
            this.DoubleBuffered = true;
            this.Name = "UcSearchCriteria";
            this.Size = new System.Drawing.Size(630, 83);
            this.Load += new System.EventHandler(this.UserControl_SearchCriteria_Load);
            this.panelSearchCriteria.ResumeLayout(false);
            this.pnlSearchCrtieria.ResumeLayout(false);
            this.pnlSearchCriterianDateBetween.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlSubProperty.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlJoinOperation.ResumeLayout(false);
            this.pnlJoinOperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSearchCriteria;

        internal MeltaRex.Desktop.Ui.Controls.UcStaticComboBox cmbPropertyType;

        internal System.Windows.Forms.Button btnRemove;

        internal MeltaRex.Desktop.Ui.Controls.UcStaticComboBox cmbCondition;

        internal MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.UcInfiniteLookUpView cmbValue;

        internal MeltaRex.Desktop.Ui.Controls.UcStaticComboBox cmbPropertyCategory;

        internal System.Windows.Forms.DateTimePicker dtpDate;

        internal System.Windows.Forms.Panel pnlJoinOperation;

        internal System.Windows.Forms.Label lblJoinOperation;

        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.Panel pnlSubProperty;

        private System.Windows.Forms.Panel pnlSearchCrtieria;

        private System.Windows.Forms.Panel pnlSearchCriterianDateBetween;

        private System.Windows.Forms.Panel panel1;

        internal System.Windows.Forms.DateTimePicker dtpBetweenEnd;

        internal MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.UcInfiniteLookUpView cmbSubPropertyValue;

        internal System.Windows.Forms.DateTimePicker dtpDetailsDate;

        internal MeltaRex.Desktop.Ui.Controls.UcStaticComboBox cmbSubPropertyCondition;

        internal MeltaRex.Desktop.Ui.Controls.UcStaticComboBox cmbSubPropertyType;

        private Panel panel2;

        private Panel panel3;

        private Label label1;

        internal UcSelectExpiry userControlSelectExpiry1;
        internal UcSelectExpiryWithDate userControlSelectExpiryWithDate1;
        private Button loadCSVFile;

    }
}
