namespace MeltaRex.Desktop.Ui.Views.ChangeProperty
{
    partial class UcChangePropertyView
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
            this.label1 = new System.Windows.Forms.Label();
            this.userControlInfinitePropertyDropdown2 = new MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.UcInfiniteLookUpView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(340, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Change:";
            // 
            // userControlInfinitePropertyDropdown2
            // 
            this.userControlInfinitePropertyDropdown2.Location = new System.Drawing.Point(10, 32);
            this.userControlInfinitePropertyDropdown2.Name = "userControlInfinitePropertyDropdown2";
            this.userControlInfinitePropertyDropdown2.Size = new System.Drawing.Size(340, 22);
            this.userControlInfinitePropertyDropdown2.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(194, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(275, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UcChangePropertyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.userControlInfinitePropertyDropdown2);
            this.Controls.Add(this.label1);
            this.Name = "UcChangePropertyView";
            this.Size = new System.Drawing.Size(360, 100);
            this.Load += new System.EventHandler(this.UcChangePropertyView_Load);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.Label label1;
        internal MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.UcInfiniteLookUpView userControlInfinitePropertyDropdown2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
