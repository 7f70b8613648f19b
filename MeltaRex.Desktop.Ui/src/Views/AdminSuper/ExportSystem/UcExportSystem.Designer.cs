namespace MeltaRex.Desktop.Ui.Views.AdminSuper.ExportSystem
{
	partial class UcExportSystem
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnExport = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(3, 3);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.TabIndex = 0;
			this.btnExport.Text = "Export";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// UcExportSystem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnExport);
			this.Name = "UcExportSystem";
			this.Size = new System.Drawing.Size(462, 315);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btnExport;
	}
}
