namespace MeltaRex.Desktop.Ui.Views.Search
{
    partial class UcSelectExpiryWithDate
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
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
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
            // dtpDate
            // 
            this.dtpDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(245, 0);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(95, 20);
            this.dtpDate.TabIndex = 1;
            // 
            // UcSelectExpiryWithDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucDateTimeFormula1);
            this.Controls.Add(this.dtpDate);
            this.Name = "UcSelectExpiryWithDate";
            this.Size = new System.Drawing.Size(340, 23);
            this.ResumeLayout(false);

        }

        #endregion

        private MeltaRex.Desktop.Ui.Controls.UcDateTimeFormula ucDateTimeFormula1;
        private System.Windows.Forms.DateTimePicker dtpDate;
    }
}
