namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    partial class UcRecurringTime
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEvery = new System.Windows.Forms.Label();
            this.cmbTimeBase = new System.Windows.Forms.ComboBox();
            this.lblAt = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lstTimes = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblEvery);
            this.panel1.Controls.Add(this.cmbTimeBase);
            this.panel1.Controls.Add(this.lblAt);
            this.panel1.Controls.Add(this.txtOffset);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 30);
            this.panel1.TabIndex = 0;
            // 
            // lblEvery
            // 
            this.lblEvery.AutoSize = true;
            this.lblEvery.Location = new System.Drawing.Point(3, 8);
            this.lblEvery.Name = "lblEvery";
            this.lblEvery.Size = new System.Drawing.Size(37, 13);
            this.lblEvery.TabIndex = 0;
            this.lblEvery.Text = "Every:";
            // 
            // cmbTimeBase
            // 
            this.cmbTimeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeBase.FormattingEnabled = true;
            this.cmbTimeBase.Location = new System.Drawing.Point(46, 4);
            this.cmbTimeBase.Name = "cmbTimeBase";
            this.cmbTimeBase.Size = new System.Drawing.Size(100, 21);
            this.cmbTimeBase.TabIndex = 1;
            // 
            // lblAt
            // 
            this.lblAt.AutoSize = true;
            this.lblAt.Location = new System.Drawing.Point(152, 8);
            this.lblAt.Name = "lblAt";
            this.lblAt.Size = new System.Drawing.Size(19, 13);
            this.lblAt.TabIndex = 2;
            this.lblAt.Text = "at:";
            // 
            // txtOffset
            // 
            this.txtOffset.Location = new System.Drawing.Point(177, 5);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(80, 20);
            this.txtOffset.TabIndex = 3;
            this.txtOffset.Text = "09:00";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(263, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(344, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lstTimes
            // 
            this.lstTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTimes.FormattingEnabled = true;
            this.lstTimes.Location = new System.Drawing.Point(0, 30);
            this.lstTimes.Name = "lstTimes";
            this.lstTimes.Size = new System.Drawing.Size(434, 185);
            this.lstTimes.TabIndex = 6;
            // 
            // UcRecurringTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstTimes);
            this.Controls.Add(this.panel1);
            this.Name = "UcRecurringTime";
            this.Size = new System.Drawing.Size(434, 215);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEvery;
        private System.Windows.Forms.ComboBox cmbTimeBase;
        private System.Windows.Forms.Label lblAt;
        private System.Windows.Forms.TextBox txtOffset;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.ListBox lstTimes;
    }
}
