namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    partial class UcGetPartOfValue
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtGetWordAfterWord = new System.Windows.Forms.TextBox();
            this.txtGetWordBeforeWord = new System.Windows.Forms.TextBox();
            this.txtGetWordAfterText = new System.Windows.Forms.TextBox();
            this.txtGetWordBeforeText = new System.Windows.Forms.TextBox();
            this.radGetWordAfterWord = new System.Windows.Forms.RadioButton();
            this.radGetWordBeforeWord = new System.Windows.Forms.RadioButton();
            this.radGetWordAfterText = new System.Windows.Forms.RadioButton();
            this.radGetWordBeforeText = new System.Windows.Forms.RadioButton();
            this.chkIsGetNumbersOnly = new System.Windows.Forms.CheckBox();
            this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.37705F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.62295F));
            this.tableLayoutPanel1.Controls.Add(this.txtGetWordAfterWord, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtGetWordBeforeWord, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtGetWordAfterText, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtGetWordBeforeText, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.radGetWordAfterWord, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radGetWordBeforeWord, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radGetWordAfterText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.radGetWordBeforeText, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkIsGetNumbersOnly, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkIsCaseSensitive, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(488, 269);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtGetWordAfterWord
            // 
            this.txtGetWordAfterWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGetWordAfterWord.Location = new System.Drawing.Point(160, 3);
            this.txtGetWordAfterWord.Name = "txtGetWordAfterWord";
            this.txtGetWordAfterWord.Size = new System.Drawing.Size(325, 20);
            this.txtGetWordAfterWord.TabIndex = 30;
            // 
            // txtGetWordBeforeWord
            // 
            this.txtGetWordBeforeWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGetWordBeforeWord.Location = new System.Drawing.Point(160, 33);
            this.txtGetWordBeforeWord.Name = "txtGetWordBeforeWord";
            this.txtGetWordBeforeWord.Size = new System.Drawing.Size(325, 20);
            this.txtGetWordBeforeWord.TabIndex = 31;
            // 
            // txtGetWordAfterText
            // 
            this.txtGetWordAfterText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGetWordAfterText.Location = new System.Drawing.Point(160, 63);
            this.txtGetWordAfterText.Name = "txtGetWordAfterText";
            this.txtGetWordAfterText.Size = new System.Drawing.Size(325, 20);
            this.txtGetWordAfterText.TabIndex = 32;
            // 
            // txtGetWordBeforeText
            // 
            this.txtGetWordBeforeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGetWordBeforeText.Location = new System.Drawing.Point(160, 93);
            this.txtGetWordBeforeText.Name = "txtGetWordBeforeText";
            this.txtGetWordBeforeText.Size = new System.Drawing.Size(325, 20);
            this.txtGetWordBeforeText.TabIndex = 33;
            // 
            // radGetWordAfterWord
            // 
            this.radGetWordAfterWord.AutoSize = true;
            this.radGetWordAfterWord.Checked = true;
            this.radGetWordAfterWord.Location = new System.Drawing.Point(3, 3);
            this.radGetWordAfterWord.Name = "radGetWordAfterWord";
            this.radGetWordAfterWord.Size = new System.Drawing.Size(121, 17);
            this.radGetWordAfterWord.TabIndex = 34;
            this.radGetWordAfterWord.TabStop = true;
            this.radGetWordAfterWord.Text = "Get word after word:";
            this.radGetWordAfterWord.UseVisualStyleBackColor = true;
            // 
            // radGetWordBeforeWord
            // 
            this.radGetWordBeforeWord.AutoSize = true;
            this.radGetWordBeforeWord.Location = new System.Drawing.Point(3, 33);
            this.radGetWordBeforeWord.Name = "radGetWordBeforeWord";
            this.radGetWordBeforeWord.Size = new System.Drawing.Size(130, 17);
            this.radGetWordBeforeWord.TabIndex = 35;
            this.radGetWordBeforeWord.Text = "Get word before word:";
            this.radGetWordBeforeWord.UseVisualStyleBackColor = true;
            // 
            // radGetWordAfterText
            // 
            this.radGetWordAfterText.AutoSize = true;
            this.radGetWordAfterText.Location = new System.Drawing.Point(3, 63);
            this.radGetWordAfterText.Name = "radGetWordAfterText";
            this.radGetWordAfterText.Size = new System.Drawing.Size(115, 17);
            this.radGetWordAfterText.TabIndex = 36;
            this.radGetWordAfterText.Text = "Get word after text:";
            this.radGetWordAfterText.UseVisualStyleBackColor = true;
            // 
            // radGetWordBeforeText
            // 
            this.radGetWordBeforeText.AutoSize = true;
            this.radGetWordBeforeText.Location = new System.Drawing.Point(3, 93);
            this.radGetWordBeforeText.Name = "radGetWordBeforeText";
            this.radGetWordBeforeText.Size = new System.Drawing.Size(124, 17);
            this.radGetWordBeforeText.TabIndex = 37;
            this.radGetWordBeforeText.Text = "Get word before text:";
            this.radGetWordBeforeText.UseVisualStyleBackColor = true;
            // 
            // chkIsGetNumbersOnly
            // 
            this.chkIsGetNumbersOnly.AutoSize = true;
            this.chkIsGetNumbersOnly.Location = new System.Drawing.Point(3, 123);
            this.chkIsGetNumbersOnly.Name = "chkIsGetNumbersOnly";
            this.chkIsGetNumbersOnly.Size = new System.Drawing.Size(108, 17);
            this.chkIsGetNumbersOnly.TabIndex = 38;
            this.chkIsGetNumbersOnly.Text = "Get numbers only";
            this.chkIsGetNumbersOnly.UseVisualStyleBackColor = true;
            this.chkIsGetNumbersOnly.CheckedChanged += new System.EventHandler(this.chkIsGetNumbersOnly_CheckedChanged);
            // 
            // chkIsCaseSensitive
            // 
            this.chkIsCaseSensitive.AutoSize = true;
            this.chkIsCaseSensitive.Location = new System.Drawing.Point(160, 123);
            this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            this.chkIsCaseSensitive.Size = new System.Drawing.Size(94, 17);
            this.chkIsCaseSensitive.TabIndex = 39;
            this.chkIsCaseSensitive.Text = "Case sensitive";
            this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // UcGetPartOfValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcGetPartOfValue";
            this.Size = new System.Drawing.Size(488, 269);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtGetWordAfterWord;
        private System.Windows.Forms.TextBox txtGetWordBeforeWord;
        private System.Windows.Forms.TextBox txtGetWordAfterText;
        private System.Windows.Forms.TextBox txtGetWordBeforeText;
        private System.Windows.Forms.RadioButton radGetWordAfterWord;
        private System.Windows.Forms.RadioButton radGetWordBeforeWord;
        private System.Windows.Forms.RadioButton radGetWordAfterText;
        private System.Windows.Forms.RadioButton radGetWordBeforeText;
        private System.Windows.Forms.CheckBox chkIsGetNumbersOnly;
        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
    }
}
