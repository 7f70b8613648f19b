namespace MeltaRex.Desktop.Ui.Views.AuditHistory
{
    partial class AuditHistoryView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditHistoryView));
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewLogs = new ZendaRex.Helper.Desktop.Controls.ZendaRexVirtualListView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblNoOfItems = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkUserName = new System.Windows.Forms.CheckBox();
            this.chkEntityType = new System.Windows.Forms.CheckBox();
            this.chkEntityID = new System.Windows.Forms.CheckBox();
            this.cmbUserName = new System.Windows.Forms.ComboBox();
            this.chkOperationType = new System.Windows.Forms.CheckBox();
            this.chkEndDate = new System.Windows.Forms.CheckBox();
            this.chkStartDate = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbEntityOperationType = new System.Windows.Forms.ComboBox();
            this.txtEntityID = new System.Windows.Forms.TextBox();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.cmbEntityType = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(310, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listViewLogs);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 206);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 180);
            this.panel1.TabIndex = 3;
            // 
            // listViewLogs
            // 
            this.listViewLogs.AllowColumnReorder = true;
            this.listViewLogs.ClickedColumnIndex = 0;
            this.listViewLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLogs.FullRowSelect = true;
            this.listViewLogs.GetIsAllDocsSelected = false;
            this.listViewLogs.HideSelection = false;
            this.listViewLogs.Location = new System.Drawing.Point(0, 0);
            this.listViewLogs.Name = "listViewLogs";
            this.listViewLogs.OwnerDraw = true;
            this.listViewLogs.Size = new System.Drawing.Size(399, 180);
            this.listViewLogs.TabIndex = 0;
            this.listViewLogs.UseCompatibleStateImageBehavior = false;
            this.listViewLogs.View = System.Windows.Forms.View.Details;
            this.listViewLogs.VirtualMode = true;
            this.listViewLogs.VirualListViewSortOrder = "ASC";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblNoOfItems);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 386);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(399, 37);
            this.panel2.TabIndex = 4;
            // 
            // lblNoOfItems
            // 
            this.lblNoOfItems.AutoSize = true;
            this.lblNoOfItems.Location = new System.Drawing.Point(4, 7);
            this.lblNoOfItems.Name = "lblNoOfItems";
            this.lblNoOfItems.Size = new System.Drawing.Size(0, 14);
            this.lblNoOfItems.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkUserName);
            this.panel3.Controls.Add(this.chkEntityType);
            this.panel3.Controls.Add(this.chkEntityID);
            this.panel3.Controls.Add(this.cmbUserName);
            this.panel3.Controls.Add(this.chkOperationType);
            this.panel3.Controls.Add(this.chkEndDate);
            this.panel3.Controls.Add(this.chkStartDate);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.cmbEntityOperationType);
            this.panel3.Controls.Add(this.txtEntityID);
            this.panel3.Controls.Add(this.dtpEndDate);
            this.panel3.Controls.Add(this.dtpStartDate);
            this.panel3.Controls.Add(this.cmbEntityType);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(399, 206);
            this.panel3.TabIndex = 5;
            // 
            // chkUserName
            // 
            this.chkUserName.AutoSize = true;
            this.chkUserName.Location = new System.Drawing.Point(12, 69);
            this.chkUserName.Name = "chkUserName";
            this.chkUserName.Size = new System.Drawing.Size(82, 18);
            this.chkUserName.TabIndex = 22;
            this.chkUserName.Text = "User Name:";
            this.chkUserName.UseVisualStyleBackColor = true;
            this.chkUserName.CheckedChanged += new System.EventHandler(this.chkUserName_CheckedChanged);
            // 
            // chkEntityType
            // 
            this.chkEntityType.AutoSize = true;
            this.chkEntityType.Location = new System.Drawing.Point(12, 16);
            this.chkEntityType.Name = "chkEntityType";
            this.chkEntityType.Size = new System.Drawing.Size(81, 18);
            this.chkEntityType.TabIndex = 21;
            this.chkEntityType.Text = "Entity Type:";
            this.chkEntityType.UseVisualStyleBackColor = true;
            this.chkEntityType.CheckedChanged += new System.EventHandler(this.chkEntityType_CheckedChanged);
            // 
            // chkEntityID
            // 
            this.chkEntityID.AutoSize = true;
            this.chkEntityID.Location = new System.Drawing.Point(12, 43);
            this.chkEntityID.Name = "chkEntityID";
            this.chkEntityID.Size = new System.Drawing.Size(66, 18);
            this.chkEntityID.TabIndex = 19;
            this.chkEntityID.Text = "Entity Id:";
            this.chkEntityID.UseVisualStyleBackColor = true;
            this.chkEntityID.CheckedChanged += new System.EventHandler(this.chkEntityID_CheckedChanged);
            // 
            // cmbUserName
            // 
            this.cmbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserName.Enabled = false;
            this.cmbUserName.FormattingEnabled = true;
            this.cmbUserName.Location = new System.Drawing.Point(121, 67);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Size = new System.Drawing.Size(275, 22);
            this.cmbUserName.TabIndex = 18;
            // 
            // chkOperationType
            // 
            this.chkOperationType.AutoSize = true;
            this.chkOperationType.Location = new System.Drawing.Point(12, 96);
            this.chkOperationType.Name = "chkOperationType";
            this.chkOperationType.Size = new System.Drawing.Size(102, 18);
            this.chkOperationType.TabIndex = 17;
            this.chkOperationType.Text = "Operation Type:";
            this.chkOperationType.UseVisualStyleBackColor = true;
            this.chkOperationType.CheckedChanged += new System.EventHandler(this.chkOperationType_CheckedChanged);
            // 
            // chkEndDate
            // 
            this.chkEndDate.AutoSize = true;
            this.chkEndDate.Location = new System.Drawing.Point(12, 147);
            this.chkEndDate.Name = "chkEndDate";
            this.chkEndDate.Size = new System.Drawing.Size(72, 18);
            this.chkEndDate.TabIndex = 16;
            this.chkEndDate.Text = "End Date:";
            this.chkEndDate.UseVisualStyleBackColor = true;
            this.chkEndDate.CheckedChanged += new System.EventHandler(this.chkEndDate_CheckedChanged);
            // 
            // chkStartDate
            // 
            this.chkStartDate.AutoSize = true;
            this.chkStartDate.Location = new System.Drawing.Point(12, 121);
            this.chkStartDate.Name = "chkStartDate";
            this.chkStartDate.Size = new System.Drawing.Size(77, 18);
            this.chkStartDate.TabIndex = 15;
            this.chkStartDate.Text = "Start Date:";
            this.chkStartDate.UseVisualStyleBackColor = true;
            this.chkStartDate.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(310, 173);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(86, 26);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbEntityOperationType
            // 
            this.cmbEntityOperationType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEntityOperationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntityOperationType.Enabled = false;
            this.cmbEntityOperationType.FormattingEnabled = true;
            this.cmbEntityOperationType.Location = new System.Drawing.Point(121, 94);
            this.cmbEntityOperationType.Name = "cmbEntityOperationType";
            this.cmbEntityOperationType.Size = new System.Drawing.Size(275, 22);
            this.cmbEntityOperationType.TabIndex = 11;
            // 
            // txtEntityID
            // 
            this.txtEntityID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntityID.Enabled = false;
            this.txtEntityID.Location = new System.Drawing.Point(121, 41);
            this.txtEntityID.Name = "txtEntityID";
            this.txtEntityID.Size = new System.Drawing.Size(275, 20);
            this.txtEntityID.TabIndex = 8;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEndDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpEndDate.Enabled = false;
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(121, 147);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(275, 20);
            this.dtpEndDate.TabIndex = 3;
            this.dtpEndDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStartDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpStartDate.Enabled = false;
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(121, 121);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(275, 20);
            this.dtpStartDate.TabIndex = 2;
            this.dtpStartDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // cmbEntityType
            // 
            this.cmbEntityType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEntityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntityType.Enabled = false;
            this.cmbEntityType.FormattingEnabled = true;
            this.cmbEntityType.Location = new System.Drawing.Point(121, 14);
            this.cmbEntityType.Name = "cmbEntityType";
            this.cmbEntityType.Size = new System.Drawing.Size(275, 22);
            this.cmbEntityType.TabIndex = 0;
            // 
            // AuditHistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.ClientSize = new System.Drawing.Size(399, 423);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AuditHistoryView";
            this.TabText = "Audit History";
            this.Text = "Audit History";
            this.Load += new System.EventHandler(this.Form_DockContent_AuditHistory_Load);
            this.Enter += new System.EventHandler(this.Form_DockContent_AuditHistory_Enter);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.ComboBox cmbEntityType;
        private System.Windows.Forms.ComboBox cmbEntityOperationType;
        private System.Windows.Forms.TextBox txtEntityID;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox chkUserName;
        private System.Windows.Forms.CheckBox chkEntityType;
        private System.Windows.Forms.CheckBox chkEntityID;
        private System.Windows.Forms.ComboBox cmbUserName;
        private System.Windows.Forms.CheckBox chkOperationType;
        private System.Windows.Forms.CheckBox chkEndDate;
        private System.Windows.Forms.CheckBox chkStartDate;
        private ZendaRex.Helper.Desktop.Controls.ZendaRexVirtualListView listViewLogs;
        private System.Windows.Forms.Label lblNoOfItems;
    }
}
