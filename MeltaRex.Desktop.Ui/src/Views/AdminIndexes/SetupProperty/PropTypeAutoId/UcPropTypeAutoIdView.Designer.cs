namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupProperty.PropTypeAutoId
{
    partial class UcPropTypeAutoIdView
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
            this.AutoIds = new MeltaRex.Desktop.Ui.Base.MyDataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AutoIds)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoIds
            // 
            this.AutoIds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoIds.Location = new System.Drawing.Point(3, 3);
            this.AutoIds.Name = "AutoIds";
            this.AutoIds.Size = new System.Drawing.Size(594, 362);
            this.AutoIds.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(522, 371);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UcPropTypeAutoIdView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.AutoIds);
            this.Name = "UcPropTypeAutoIdView";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.AutoIds)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        internal MeltaRex.Desktop.Ui.Base.MyDataGridView AutoIds;
        private System.Windows.Forms.Button btnSave;
    }
}
