namespace MeltaRex.Desktop.Ui.Views.SubProps
{
    partial class UserControlIndexDetailTab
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
            this.propertyGridEx = new PropertyGridEx.PropertyGridEx();
            this.SuspendLayout();
            // 
            // propertyGridEx
            // 
            this.propertyGridEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridEx.Location = new System.Drawing.Point(0, 0);
            this.propertyGridEx.Name = "propertyGridEx";
            this.propertyGridEx.Size = new System.Drawing.Size(300, 380);
            this.propertyGridEx.TabIndex = 0;
            this.propertyGridEx.ToolbarVisible = false;
            // 
            // UserControlIndexDetailTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyGridEx);
            this.Name = "UserControlIndexDetailTab";
            this.Size = new System.Drawing.Size(300, 380);
            this.ResumeLayout(false);
        }

        #endregion

        internal PropertyGridEx.PropertyGridEx propertyGridEx;
    }
}
