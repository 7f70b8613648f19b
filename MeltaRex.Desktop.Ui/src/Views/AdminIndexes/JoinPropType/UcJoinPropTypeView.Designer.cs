namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.JoinPropType
{
    partial class UcJoinPropTypeView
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
            this.checkedListBoxPropTypes = new System.Windows.Forms.CheckedListBox();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.txtSeperator = new System.Windows.Forms.TextBox();
            this.chkOnlyCreateWhenAllExist = new System.Windows.Forms.CheckBox();
            this.btnJoin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBoxPropTypes
            // 
            this.checkedListBoxPropTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxPropTypes.CheckOnClick = true;
            this.checkedListBoxPropTypes.DisplayMember = "Type_Display_Name";
            this.checkedListBoxPropTypes.Location = new System.Drawing.Point(6, 6);
            this.checkedListBoxPropTypes.Name = "checkedListBoxPropTypes";
            this.checkedListBoxPropTypes.Size = new System.Drawing.Size(388, 274);
            this.checkedListBoxPropTypes.TabIndex = 0;
            // 
            // lblSeperator
            // 
            this.lblSeperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSeperator.AutoSize = true;
            this.lblSeperator.Location = new System.Drawing.Point(6, 292);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Text = "Separator:";
            // 
            // txtSeperator
            // 
            this.txtSeperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSeperator.Location = new System.Drawing.Point(72, 289);
            this.txtSeperator.Name = "txtSeperator";
            this.txtSeperator.Size = new System.Drawing.Size(60, 20);
            this.txtSeperator.TabIndex = 1;
            this.txtSeperator.Text = " ";
            // 
            // chkOnlyCreateWhenAllExist
            // 
            this.chkOnlyCreateWhenAllExist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOnlyCreateWhenAllExist.AutoSize = true;
            this.chkOnlyCreateWhenAllExist.Location = new System.Drawing.Point(6, 316);
            this.chkOnlyCreateWhenAllExist.Name = "chkOnlyCreateWhenAllExist";
            this.chkOnlyCreateWhenAllExist.TabIndex = 2;
            this.chkOnlyCreateWhenAllExist.Text = "Only create a value when the document has all the properties";
            // 
            // btnJoin
            // 
            this.btnJoin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJoin.Location = new System.Drawing.Point(319, 340);
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Size = new System.Drawing.Size(75, 23);
            this.btnJoin.TabIndex = 3;
            this.btnJoin.Text = "Join";
            this.btnJoin.UseVisualStyleBackColor = true;
            this.btnJoin.Click += new System.EventHandler(this.btnJoin_Click);
            // 
            // UcJoinPropTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnJoin);
            this.Controls.Add(this.chkOnlyCreateWhenAllExist);
            this.Controls.Add(this.txtSeperator);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.checkedListBoxPropTypes);
            this.Name = "UcJoinPropTypeView";
            this.Size = new System.Drawing.Size(400, 370);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBoxPropTypes;
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.TextBox txtSeperator;
        private System.Windows.Forms.CheckBox chkOnlyCreateWhenAllExist;
        private System.Windows.Forms.Button btnJoin;
    }
}
