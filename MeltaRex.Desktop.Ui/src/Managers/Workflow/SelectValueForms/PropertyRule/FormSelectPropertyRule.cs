/*
 * Lets the user choose a property rule type from a combo box and swaps in a new editor control for
 * that type. SetValue has an empty body, and GetGeneratedValue returns an empty string whatever is
 * selected. The Save button has DialogResult set to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    public class FormSelectPropertyRule : FormSelectValueBase
    {
        private Panel pnlPropertyRuleType;
        private Panel panel2;
        private ComboBox cmbPropertyRuleType;
        private Panel panel1;
        private Button btnSave;
        private System.ComponentModel.IContainer components = null;

        public FormSelectPropertyRule(string value)
        {
            InitializeComponent();

            SetValue(value);
        }

        internal void SetValue(string value)
        {
        }

        public override string GetGeneratedValue()
        {
            return string.Empty;
        }

        private void FormSelectDateExpiry_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the dialog result to OK and closes the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Every selection change empties the panel and adds a newly created editor. Any earlier
        /// editor's input is therefore gone, and text that matches neither item leaves the panel
        /// empty.
        /// </summary>
        private void cmbPropertyRuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pnlPropertyRuleType.Controls.Clear();

            string item = this.cmbPropertyRuleType.Text;

            UserControl control = null;

            switch (item)
            {
                case "COPY PROPERTY TO PROPERTY":
                    control = new UcCopyPropertyToProperty();
                    break;
                case "IF PROPERTY = VALUE THEN PROPERTY = VALUE":
                    control = new UcIfPropertyEqualsValueThenPropertyEqualsValue();
                    break;
            }

            if (control == null)
                return;

            // Fills the panel that sits between the combo strip at the top and the button strip at
            // the bottom.
            control.Dock = DockStyle.Fill;

            this.pnlPropertyRuleType.Controls.Add(control);

        }

        private void btnSave_Click_1(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button's DialogResult of OK means a click closes a modal dialog with OK, even though
        /// its wired Click handler has an empty body.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPropertyRuleType = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbPropertyRuleType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPropertyRuleType
            // 
            this.pnlPropertyRuleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPropertyRuleType.Location = new System.Drawing.Point(0, 28);
            this.pnlPropertyRuleType.Name = "pnlPropertyRuleType";
            this.pnlPropertyRuleType.Size = new System.Drawing.Size(617, 137);
            this.pnlPropertyRuleType.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbPropertyRuleType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(617, 28);
            this.panel2.TabIndex = 2;
            // 
            // cmbPropertyRuleType
            // 
            this.cmbPropertyRuleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPropertyRuleType.FormattingEnabled = true;
            this.cmbPropertyRuleType.Items.AddRange(new object[] {
            "COPY PROPERTY TO PROPERTY",
            "IF PROPERTY = VALUE THEN PROPERTY = VALUE"});
            this.cmbPropertyRuleType.Location = new System.Drawing.Point(0, 0);
            this.cmbPropertyRuleType.Name = "cmbPropertyRuleType";
            this.cmbPropertyRuleType.Size = new System.Drawing.Size(617, 21);
            this.cmbPropertyRuleType.TabIndex = 0;
            this.cmbPropertyRuleType.SelectedIndexChanged += new System.EventHandler(this.cmbPropertyRuleType_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(617, 31);
            this.panel1.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(539, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // FormSelectPropertyRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 196);
            this.Controls.Add(this.pnlPropertyRuleType);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FormSelectPropertyRule";
            this.Text = "Select Property Rule";
            this.Load += new System.EventHandler(this.FormSelectDateExpiry_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
