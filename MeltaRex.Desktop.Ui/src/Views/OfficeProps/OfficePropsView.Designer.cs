namespace MeltaRex.Desktop.Ui.Views.OfficeProps
{
    partial class OfficePropsView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfficePropsView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnToolBarSave = new System.Windows.Forms.Button();
            this.btnToolbarMove = new System.Windows.Forms.Button();
            this.btnToolBarDeleteIndexes = new System.Windows.Forms.Button();
            this.btnToolbarCopy = new System.Windows.Forms.Button();
            this.btnToolbarReuseIndexes = new System.Windows.Forms.Button();
            this.btnToolbarSaveAttachmentOnly = new System.Windows.Forms.Button();
            this.btnToolBarSelectFolderToSaveTo = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.userControlDocumentPropertyOffice1 = new UcOfficePropertiesView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.userControlDocumentPropertyOffice1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(271, 396);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 396);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(271, 72);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(271, 72);
            this.panel3.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnToolBarSave);
            this.flowLayoutPanel1.Controls.Add(this.btnToolbarMove);
            this.flowLayoutPanel1.Controls.Add(this.btnToolBarDeleteIndexes);
            this.flowLayoutPanel1.Controls.Add(this.btnToolbarCopy);
            this.flowLayoutPanel1.Controls.Add(this.btnToolbarReuseIndexes);
            this.flowLayoutPanel1.Controls.Add(this.btnToolbarSaveAttachmentOnly);
            this.flowLayoutPanel1.Controls.Add(this.btnToolBarSelectFolderToSaveTo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(271, 72);
            this.flowLayoutPanel1.TabIndex = 19;
            // 
            // btnToolBarSave
            // 
            this.btnToolBarSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolBarSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolBarSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToolBarSave.FlatAppearance.BorderSize = 0;
            this.btnToolBarSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolBarSave.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolBarSave.ForeColor = System.Drawing.Color.FromArgb(87, 98, 99);
            this.btnToolBarSave.Image = ((System.Drawing.Image)(resources.GetObject("btnToolBarSave.Image")));
            this.btnToolBarSave.Location = new System.Drawing.Point(3, 3);
            this.btnToolBarSave.Name = "btnToolBarSave";
            this.btnToolBarSave.Size = new System.Drawing.Size(30, 30);
            this.btnToolBarSave.TabIndex = 1;
            this.btnToolBarSave.Tag = "";
            this.btnToolBarSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToolBarSave.UseVisualStyleBackColor = true;
            this.btnToolBarSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnToolbarMove
            // 
            this.btnToolbarMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolbarMove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarMove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToolbarMove.FlatAppearance.BorderSize = 0;
            this.btnToolbarMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarMove.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarMove.ForeColor = System.Drawing.Color.FromArgb(87, 98, 99);
            this.btnToolbarMove.Image = ((System.Drawing.Image)(resources.GetObject("btnToolbarMove.Image")));
            this.btnToolbarMove.Location = new System.Drawing.Point(3, 39);
            this.btnToolbarMove.Name = "btnToolbarMove";
            this.btnToolbarMove.Size = new System.Drawing.Size(30, 30);
            this.btnToolbarMove.TabIndex = 18;
            this.btnToolbarMove.Tag = "";
            this.btnToolbarMove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToolbarMove.UseVisualStyleBackColor = true;
            this.btnToolbarMove.Click += new System.EventHandler(this.btnToolbarMove_Click);
            // 
            // btnToolBarDeleteIndexes
            // 
            this.btnToolBarDeleteIndexes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolBarDeleteIndexes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolBarDeleteIndexes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToolBarDeleteIndexes.FlatAppearance.BorderSize = 0;
            this.btnToolBarDeleteIndexes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolBarDeleteIndexes.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolBarDeleteIndexes.ForeColor = System.Drawing.Color.FromArgb(87, 98, 99);
            this.btnToolBarDeleteIndexes.Image = ((System.Drawing.Image)(resources.GetObject("btnToolBarDeleteIndexes.Image")));
            this.btnToolBarDeleteIndexes.Location = new System.Drawing.Point(39, 3);
            this.btnToolBarDeleteIndexes.Name = "btnToolBarDeleteIndexes";
            this.btnToolBarDeleteIndexes.Size = new System.Drawing.Size(30, 30);
            this.btnToolBarDeleteIndexes.TabIndex = 15;
            this.btnToolBarDeleteIndexes.Tag = "";
            this.btnToolBarDeleteIndexes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToolBarDeleteIndexes.UseVisualStyleBackColor = true;
            this.btnToolBarDeleteIndexes.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnToolbarCopy
            // 
            this.btnToolbarCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolbarCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToolbarCopy.FlatAppearance.BorderSize = 0;
            this.btnToolbarCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarCopy.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarCopy.ForeColor = System.Drawing.Color.FromArgb(87, 98, 99);
            this.btnToolbarCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnToolbarCopy.Image")));
            this.btnToolbarCopy.Location = new System.Drawing.Point(39, 39);
            this.btnToolbarCopy.Name = "btnToolbarCopy";
            this.btnToolbarCopy.Size = new System.Drawing.Size(30, 30);
            this.btnToolbarCopy.TabIndex = 2;
            this.btnToolbarCopy.Tag = "";
            this.btnToolbarCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToolbarCopy.UseVisualStyleBackColor = true;
            this.btnToolbarCopy.Click += new System.EventHandler(this.btnToolbarCopy_Click);
            // 
            // btnToolbarReuseIndexes
            // 
            this.btnToolbarReuseIndexes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolbarReuseIndexes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarReuseIndexes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToolbarReuseIndexes.FlatAppearance.BorderSize = 0;
            this.btnToolbarReuseIndexes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarReuseIndexes.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarReuseIndexes.ForeColor = System.Drawing.Color.FromArgb(87, 98, 99);
            this.btnToolbarReuseIndexes.Image = ((System.Drawing.Image)(resources.GetObject("btnToolbarReuseIndexes.Image")));
            this.btnToolbarReuseIndexes.Location = new System.Drawing.Point(75, 3);
            this.btnToolbarReuseIndexes.Name = "btnToolbarReuseIndexes";
            this.btnToolbarReuseIndexes.Size = new System.Drawing.Size(30, 30);
            this.btnToolbarReuseIndexes.TabIndex = 2;
            this.btnToolbarReuseIndexes.Tag = "";
            this.btnToolbarReuseIndexes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToolbarReuseIndexes.UseVisualStyleBackColor = true;
            this.btnToolbarReuseIndexes.Click += new System.EventHandler(this.btnToolbarReuseIndexes_Click);
            // 
            // btnToolbarSaveAttachmentOnly
            // 
            this.btnToolbarSaveAttachmentOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolbarSaveAttachmentOnly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarSaveAttachmentOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToolbarSaveAttachmentOnly.FlatAppearance.BorderSize = 0;
            this.btnToolbarSaveAttachmentOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarSaveAttachmentOnly.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarSaveAttachmentOnly.ForeColor = System.Drawing.Color.FromArgb(87, 98, 99);
            this.btnToolbarSaveAttachmentOnly.Image = ((System.Drawing.Image)(resources.GetObject("btnToolbarSaveAttachmentOnly.Image")));
            this.btnToolbarSaveAttachmentOnly.Location = new System.Drawing.Point(75, 39);
            this.btnToolbarSaveAttachmentOnly.Name = "btnToolbarSaveAttachmentOnly";
            this.btnToolbarSaveAttachmentOnly.Size = new System.Drawing.Size(30, 30);
            this.btnToolbarSaveAttachmentOnly.TabIndex = 19;
            this.btnToolbarSaveAttachmentOnly.Tag = "";
            this.btnToolbarSaveAttachmentOnly.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToolbarSaveAttachmentOnly.UseVisualStyleBackColor = true;
            this.btnToolbarSaveAttachmentOnly.Click += new System.EventHandler(this.btnToolbarSaveAttachmentOnly_Click);
            // 
            // btnToolBarSelectFolderToSaveTo
            // 
            this.btnToolBarSelectFolderToSaveTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolBarSelectFolderToSaveTo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolBarSelectFolderToSaveTo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToolBarSelectFolderToSaveTo.FlatAppearance.BorderSize = 0;
            this.btnToolBarSelectFolderToSaveTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolBarSelectFolderToSaveTo.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolBarSelectFolderToSaveTo.ForeColor = System.Drawing.Color.FromArgb(87, 98, 99);
            this.btnToolBarSelectFolderToSaveTo.Image = ((System.Drawing.Image)(resources.GetObject("btnToolBarSelectFolderToSaveTo.Image")));
            this.btnToolBarSelectFolderToSaveTo.Location = new System.Drawing.Point(111, 3);
            this.btnToolBarSelectFolderToSaveTo.Name = "btnToolBarSelectFolderToSaveTo";
            this.btnToolBarSelectFolderToSaveTo.Size = new System.Drawing.Size(30, 30);
            this.btnToolBarSelectFolderToSaveTo.TabIndex = 16;
            this.btnToolBarSelectFolderToSaveTo.Tag = "";
            this.btnToolBarSelectFolderToSaveTo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToolBarSelectFolderToSaveTo.UseVisualStyleBackColor = true;
            this.btnToolBarSelectFolderToSaveTo.Visible = false;
            this.btnToolBarSelectFolderToSaveTo.Click += new System.EventHandler(this.btnSelectFolderToSaveTo_Click);
            // 
            // userControlDocumentPropertyOffice1
            // 
            this.userControlDocumentPropertyOffice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlDocumentPropertyOffice1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userControlDocumentPropertyOffice1.Location = new System.Drawing.Point(0, 0);
            this.userControlDocumentPropertyOffice1.Margin = new System.Windows.Forms.Padding(4);
            this.userControlDocumentPropertyOffice1.Name = "userControlDocumentPropertyOffice1";
            this.userControlDocumentPropertyOffice1.Size = new System.Drawing.Size(271, 396);
            this.userControlDocumentPropertyOffice1.TabIndex = 1;
            // 
            // OfficePropsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 468);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "OfficePropsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "File to MeltaRex";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Button btnToolBarSave;
        internal System.Windows.Forms.Button btnToolBarDeleteIndexes;
        internal System.Windows.Forms.Button btnToolBarSelectFolderToSaveTo;
        private UcOfficePropertiesView userControlDocumentPropertyOffice1;
        internal System.Windows.Forms.Button btnToolbarCopy;
        internal System.Windows.Forms.Button btnToolbarMove;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        internal System.Windows.Forms.Button btnToolbarSaveAttachmentOnly;
        internal System.Windows.Forms.Button btnToolbarReuseIndexes;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
