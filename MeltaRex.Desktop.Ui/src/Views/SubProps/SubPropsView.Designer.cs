namespace MeltaRex.Desktop.Ui.Views.SubProps
{
    partial class SubPropsView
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
            this.userControlIndexDetailByDocument = new MeltaRex.Desktop.Ui.Views.SubProps.UserControlIndexDetailByDocument();
            this.SuspendLayout();
            // 
            // userControlIndexDetailByDocument
            // 
            this.userControlIndexDetailByDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlIndexDetailByDocument.Location = new System.Drawing.Point(0, 0);
            this.userControlIndexDetailByDocument.Name = "userControlIndexDetailByDocument";
            this.userControlIndexDetailByDocument.Size = new System.Drawing.Size(400, 500);
            this.userControlIndexDetailByDocument.TabIndex = 0;
            // 
            // SubPropsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.userControlIndexDetailByDocument);
            this.Name = "SubPropsView";
            this.Text = "Sub Properties";
            this.ResumeLayout(false);
        }

        #endregion

        private MeltaRex.Desktop.Ui.Views.SubProps.UserControlIndexDetailByDocument userControlIndexDetailByDocument;
    }
}
