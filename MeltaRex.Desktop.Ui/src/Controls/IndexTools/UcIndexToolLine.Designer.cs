namespace MeltaRex.Desktop.Ui.Controls.IndexTools
{
    partial class UcIndexToolLine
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcIndexToolLine));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtPropertyName = new System.Windows.Forms.Label();
            this.pnlIndex = new System.Windows.Forms.Panel();
            this.lblVarious = new System.Windows.Forms.Label();
            this.pnlRelational = new System.Windows.Forms.Panel();
            this.pnlRequired = new System.Windows.Forms.Panel();
            this.txtAsterix = new System.Windows.Forms.TextBox();
            this.pnlLocked = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemAddToolTip = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imgRelational = new System.Windows.Forms.PictureBox();
            this.imgLocked = new System.Windows.Forms.PictureBox();
            this.imgMultipleIndexes = new System.Windows.Forms.PictureBox();
            this.imgToolTip = new System.Windows.Forms.PictureBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlIndex.SuspendLayout();
            this.pnlRelational.SuspendLayout();
            this.pnlRequired.SuspendLayout();
            this.pnlLocked.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRelational)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMultipleIndexes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgToolTip)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.txtPropertyName);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.pnlIndex);
            this.splitContainer1.Panel2.Controls.Add(this.pnlRelational);
            this.splitContainer1.Panel2.Controls.Add(this.pnlRequired);
            this.splitContainer1.Panel2.Controls.Add(this.pnlLocked);
            this.splitContainer1.Size = new System.Drawing.Size(227, 20);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            this.splitContainer1.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer1_SplitterMoving);
            // 
            // txtPropertyName
            // 
            this.txtPropertyName.AutoEllipsis = true;
            this.txtPropertyName.BackColor = System.Drawing.Color.White;
            this.txtPropertyName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPropertyName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPropertyName.Location = new System.Drawing.Point(0, 0);
            this.txtPropertyName.Name = "txtPropertyName";
            this.txtPropertyName.Size = new System.Drawing.Size(25, 20);
            this.txtPropertyName.TabIndex = 0;
            // 
            // pnlIndex
            // 
            this.pnlIndex.BackColor = System.Drawing.Color.White;
            this.pnlIndex.Controls.Add(this.lblVarious);
            this.pnlIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIndex.Location = new System.Drawing.Point(40, 0);
            this.pnlIndex.Name = "pnlIndex";
            this.pnlIndex.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pnlIndex.Size = new System.Drawing.Size(156, 20);
            this.pnlIndex.TabIndex = 2;
            // 
            // lblVarious
            // 
            this.lblVarious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVarious.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVarious.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblVarious.Location = new System.Drawing.Point(2, 0);
            this.lblVarious.Name = "lblVarious";
            this.lblVarious.Size = new System.Drawing.Size(154, 20);
            this.lblVarious.TabIndex = 0;
            this.lblVarious.Text = "Mixed";
            this.lblVarious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVarious.Visible = false;
            // 
            // pnlRelational
            // 
            this.pnlRelational.BackColor = System.Drawing.Color.White;
            this.pnlRelational.Controls.Add(this.imgRelational);
            this.pnlRelational.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRelational.Location = new System.Drawing.Point(25, 0);
            this.pnlRelational.Name = "pnlRelational";
            this.pnlRelational.Size = new System.Drawing.Size(15, 20);
            this.pnlRelational.TabIndex = 5;
            this.pnlRelational.Visible = false;
            // 
            // pnlRequired
            // 
            this.pnlRequired.BackColor = System.Drawing.Color.White;
            this.pnlRequired.Controls.Add(this.txtAsterix);
            this.pnlRequired.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRequired.Location = new System.Drawing.Point(15, 0);
            this.pnlRequired.Name = "pnlRequired";
            this.pnlRequired.Size = new System.Drawing.Size(10, 20);
            this.pnlRequired.TabIndex = 1;
            this.pnlRequired.Visible = false;
            // 
            // txtAsterix
            // 
            this.txtAsterix.BackColor = System.Drawing.Color.White;
            this.txtAsterix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAsterix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAsterix.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAsterix.ForeColor = System.Drawing.Color.Red;
            this.txtAsterix.Location = new System.Drawing.Point(0, 0);
            this.txtAsterix.Name = "txtAsterix";
            this.txtAsterix.Size = new System.Drawing.Size(10, 23);
            this.txtAsterix.TabIndex = 0;
            this.txtAsterix.TabStop = false;
            this.txtAsterix.Text = "*";
            this.txtAsterix.Visible = false;
            // 
            // pnlLocked
            // 
            this.pnlLocked.BackColor = System.Drawing.Color.White;
            this.pnlLocked.Controls.Add(this.imgLocked);
            this.pnlLocked.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLocked.Location = new System.Drawing.Point(0, 0);
            this.pnlLocked.Name = "pnlLocked";
            this.pnlLocked.Size = new System.Drawing.Size(15, 20);
            this.pnlLocked.TabIndex = 4;
            this.pnlLocked.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddToolTip});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(138, 26);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // menuItemAddToolTip
            // 
            this.menuItemAddToolTip.Name = "menuItemAddToolTip";
            this.menuItemAddToolTip.Size = new System.Drawing.Size(137, 22);
            this.menuItemAddToolTip.Text = "Add tool tip";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.imgMultipleIndexes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(227, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 20);
            this.panel1.TabIndex = 6;
            // 
            // imgRelational
            // 
            this.imgRelational.BackColor = System.Drawing.Color.White;
            this.imgRelational.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgRelational.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgRelational.Image = ((System.Drawing.Image)(resources.GetObject("imgRelational.Image")));
            this.imgRelational.Location = new System.Drawing.Point(0, 0);
            this.imgRelational.Name = "imgRelational";
            this.imgRelational.Size = new System.Drawing.Size(15, 20);
            this.imgRelational.TabIndex = 0;
            this.imgRelational.TabStop = false;
            this.imgRelational.Visible = false;
            // 
            // imgLocked
            // 
            this.imgLocked.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.imgLocked.BackColor = System.Drawing.Color.White;
            this.imgLocked.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgLocked.Image = global::MeltaRex.Desktop.Ui.Properties.Resources._1498634977_lock;
            this.imgLocked.Location = new System.Drawing.Point(0, 0);
            this.imgLocked.Name = "imgLocked";
            this.imgLocked.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.imgLocked.Size = new System.Drawing.Size(15, 20);
            this.imgLocked.TabIndex = 0;
            this.imgLocked.TabStop = false;
            this.imgLocked.Visible = false;
            // 
            // imgMultipleIndexes
            // 
            this.imgMultipleIndexes.BackColor = System.Drawing.Color.White;
            this.imgMultipleIndexes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgMultipleIndexes.Dock = System.Windows.Forms.DockStyle.Right;
            this.imgMultipleIndexes.Image = ((System.Drawing.Image)(resources.GetObject("imgMultipleIndexes.Image")));
            this.imgMultipleIndexes.Location = new System.Drawing.Point(0, 0);
            this.imgMultipleIndexes.Name = "imgMultipleIndexes";
            this.imgMultipleIndexes.Size = new System.Drawing.Size(10, 20);
            this.imgMultipleIndexes.TabIndex = 6;
            this.imgMultipleIndexes.TabStop = false;
            this.imgMultipleIndexes.Visible = false;
            // 
            // imgToolTip
            // 
            this.imgToolTip.BackColor = System.Drawing.Color.White;
            this.imgToolTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgToolTip.Dock = System.Windows.Forms.DockStyle.Right;
            this.imgToolTip.Image = ((System.Drawing.Image)(resources.GetObject("imgToolTip.Image")));
            this.imgToolTip.Location = new System.Drawing.Point(237, 0);
            this.imgToolTip.Name = "imgToolTip";
            this.imgToolTip.Size = new System.Drawing.Size(15, 20);
            this.imgToolTip.TabIndex = 3;
            this.imgToolTip.TabStop = false;
            this.imgToolTip.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(252, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 20);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.TabStop = false;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemove.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(275, 0);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(23, 20);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.TabStop = false;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // UcIndexToolLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.imgToolTip);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.DoubleBuffered = true;
            this.Name = "UcIndexToolLine";
            this.Size = new System.Drawing.Size(298, 20);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlIndex.ResumeLayout(false);
            this.pnlRelational.ResumeLayout(false);
            this.pnlRequired.ResumeLayout(false);
            this.pnlRequired.PerformLayout();
            this.pnlLocked.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgRelational)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMultipleIndexes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgToolTip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label txtPropertyName;
        private System.Windows.Forms.Panel pnlRequired;
        private System.Windows.Forms.TextBox txtAsterix;
        private System.Windows.Forms.Panel pnlIndex;
        private System.Windows.Forms.Label lblVarious;
        private System.Windows.Forms.Panel pnlLocked;
        private System.Windows.Forms.PictureBox imgLocked;
        private System.Windows.Forms.Panel pnlRelational;
        private System.Windows.Forms.PictureBox imgRelational;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddToolTip;
        private System.Windows.Forms.PictureBox imgToolTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox imgMultipleIndexes;
    }
}
