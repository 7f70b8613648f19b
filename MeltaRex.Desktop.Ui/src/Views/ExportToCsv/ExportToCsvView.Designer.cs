namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    partial class ExportToCsvView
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
            this.ucExportToCsvView1 = new MeltaRex.Desktop.Ui.Views.ExportToCsv.UcExportToCsvView();
            this.SuspendLayout();
            // 
            // ucExportToCsvView1
            // 
            this.ucExportToCsvView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucExportToCsvView1.Location = new System.Drawing.Point(0, 0);
            this.ucExportToCsvView1.Name = "ucExportToCsvView1";
            this.ucExportToCsvView1.Size = new System.Drawing.Size(560, 400);
            this.ucExportToCsvView1.TabIndex = 0;
            // 
            // ExportToCsvView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucExportToCsvView1);
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Name = "ExportToCsvView";
            this.Text = "Export To CSV";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MeltaRex.Desktop.Ui.Views.ExportToCsv.UcExportToCsvView ucExportToCsvView1;
    }
}
