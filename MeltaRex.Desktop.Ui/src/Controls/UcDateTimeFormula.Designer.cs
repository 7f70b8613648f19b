namespace MeltaRex.Desktop.Ui.Controls
{
    partial class UcDateTimeFormula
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.numDays = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.numMonths = new System.Windows.Forms.NumericUpDown();
            this.lblMonths = new System.Windows.Forms.Label();
            this.numYears = new System.Windows.Forms.NumericUpDown();
            this.lblYears = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYears)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.numDays);
            this.flowLayoutPanel1.Controls.Add(this.lblDays);
            this.flowLayoutPanel1.Controls.Add(this.numMonths);
            this.flowLayoutPanel1.Controls.Add(this.lblMonths);
            this.flowLayoutPanel1.Controls.Add(this.numYears);
            this.flowLayoutPanel1.Controls.Add(this.lblYears);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(245, 23);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // numDays
            // 
            this.numDays.Location = new System.Drawing.Point(0, 0);
            this.numDays.Margin = new System.Windows.Forms.Padding(0);
            this.numDays.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numDays.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(45, 20);
            this.numDays.TabIndex = 0;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(45, 3);
            this.lblDays.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(29, 13);
            this.lblDays.TabIndex = 1;
            this.lblDays.Text = "days";
            // 
            // numMonths
            // 
            this.numMonths.Location = new System.Drawing.Point(77, 0);
            this.numMonths.Margin = new System.Windows.Forms.Padding(0);
            this.numMonths.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numMonths.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.numMonths.Name = "numMonths";
            this.numMonths.Size = new System.Drawing.Size(45, 20);
            this.numMonths.TabIndex = 2;
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(122, 3);
            this.lblMonths.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(41, 13);
            this.lblMonths.TabIndex = 3;
            this.lblMonths.Text = "months";
            // 
            // numYears
            // 
            this.numYears.Location = new System.Drawing.Point(166, 0);
            this.numYears.Margin = new System.Windows.Forms.Padding(0);
            this.numYears.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numYears.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.numYears.Name = "numYears";
            this.numYears.Size = new System.Drawing.Size(45, 20);
            this.numYears.TabIndex = 4;
            // 
            // lblYears
            // 
            this.lblYears.AutoSize = true;
            this.lblYears.Location = new System.Drawing.Point(211, 3);
            this.lblYears.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblYears.Name = "lblYears";
            this.lblYears.Size = new System.Drawing.Size(31, 13);
            this.lblYears.TabIndex = 5;
            this.lblYears.Text = "years";
            // 
            // UcDateTimeFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UcDateTimeFormula";
            this.Size = new System.Drawing.Size(245, 23);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYears)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.NumericUpDown numDays;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.NumericUpDown numMonths;
        private System.Windows.Forms.Label lblMonths;
        private System.Windows.Forms.NumericUpDown numYears;
        private System.Windows.Forms.Label lblYears;
    }
}
