namespace MeltaRex.Desktop.Ui.Views.Search
{
    partial class UcSelectExpiry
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucDateTimeFormula1 = new MeltaRex.Desktop.Ui.Controls.UcDateTimeFormula();
            this.SuspendLayout();
            // 
            // ucDateTimeFormula1
            // 
            this.ucDateTimeFormula1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDateTimeFormula1.Location = new System.Drawing.Point(0, 0);
            this.ucDateTimeFormula1.Name = "ucDateTimeFormula1";
            this.ucDateTimeFormula1.Size = new System.Drawing.Size(245, 23);
            this.ucDateTimeFormula1.TabIndex = 0;
            // 
            // UcSelectExpiry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucDateTimeFormula1);
            this.Name = "UcSelectExpiry";
            this.Size = new System.Drawing.Size(245, 23);
            this.ResumeLayout(false);

        }

        #endregion

        private MeltaRex.Desktop.Ui.Controls.UcDateTimeFormula ucDateTimeFormula1;
    }
}
