namespace MeltaRex.Desktop.Ui.Views.Status
{
    partial class StatusView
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
            this.flowLayoutPanelStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanelStatus
            // 
            this.flowLayoutPanelStatus.AutoScroll = true;
            this.flowLayoutPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelStatus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelStatus.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelStatus.Name = "flowLayoutPanelStatus";
            this.flowLayoutPanelStatus.Size = new System.Drawing.Size(400, 120);
            this.flowLayoutPanelStatus.TabIndex = 0;
            this.flowLayoutPanelStatus.WrapContents = false;
            this.flowLayoutPanelStatus.Resize += new System.EventHandler(this.flowLayoutPanelStatus_Resize);
            // 
            // StatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.flowLayoutPanelStatus);
            this.Name = "StatusView";
            this.Text = "Status";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStatus;
    }
}
