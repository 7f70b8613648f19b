namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    partial class FormIfPropertyEqualsValueThenPropertyEqualsValue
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
            this.ifPropertyEqualsValueThenPropertyEqualsValue1 = new UcIfPropertyEqualsValueThenPropertyEqualsValue();
            this.SuspendLayout();
            // 
            // ifPropertyEqualsValueThenPropertyEqualsValue1
            // 
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.Location = new System.Drawing.Point(0, 0);
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.Name = "ifPropertyEqualsValueThenPropertyEqualsValue1";
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.Size = new System.Drawing.Size(630, 156);
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.TabIndex = 0;
            this.ifPropertyEqualsValueThenPropertyEqualsValue1.Load += new System.EventHandler(this.ifPropertyEqualsValueThenPropertyEqualsValue1_Load);
            // 
            // FormIfPropertyEqualsValueThenPropertyEqualsValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 156);
            this.Controls.Add(this.ifPropertyEqualsValueThenPropertyEqualsValue1);
            this.Name = "FormIfPropertyEqualsValueThenPropertyEqualsValue";
            this.Text = "If Rule";
            this.ResumeLayout(false);

        }

        #endregion

        private UcIfPropertyEqualsValueThenPropertyEqualsValue ifPropertyEqualsValueThenPropertyEqualsValue1;
    }
}
