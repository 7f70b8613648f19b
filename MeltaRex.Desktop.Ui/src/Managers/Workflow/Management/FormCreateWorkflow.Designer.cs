namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    partial class FormCreateWorkflow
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
            this.pnlWorkflow = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lstWorkflows = new System.Windows.Forms.ListBox();
            this.pnlNew = new System.Windows.Forms.Panel();
            this.lblNewName = new System.Windows.Forms.Label();
            this.txtNewName = new System.Windows.Forms.TextBox();
            this.cmbNewTrigger = new System.Windows.Forms.ComboBox();
            this.lblNewTrigger = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.grpActionOptions = new System.Windows.Forms.GroupBox();
            this.grpActions = new System.Windows.Forms.GroupBox();
            this.grpTriggerOptions = new System.Windows.Forms.GroupBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.cmbTrigger = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lstTriggerOptions = new System.Windows.Forms.ListBox();
            this.pnlTriggerOptionButtons = new System.Windows.Forms.Panel();
            this.cmbTriggerOptionEnum = new System.Windows.Forms.ComboBox();
            this.btnAddTriggerOption = new System.Windows.Forms.Button();
            this.btnEditTriggerOption = new System.Windows.Forms.Button();
            this.btnRemoveTriggerOption = new System.Windows.Forms.Button();
            this.lstActions = new System.Windows.Forms.ListBox();
            this.pnlActionButtons = new System.Windows.Forms.Panel();
            this.cmbActionEnum = new System.Windows.Forms.ComboBox();
            this.btnAddAction = new System.Windows.Forms.Button();
            this.btnRemoveAction = new System.Windows.Forms.Button();
            this.lstActionOptions = new System.Windows.Forms.ListBox();
            this.pnlActionOptionButtons = new System.Windows.Forms.Panel();
            this.cmbActionOptionEnum = new System.Windows.Forms.ComboBox();
            this.btnAddActionOption = new System.Windows.Forms.Button();
            this.btnEditActionOption = new System.Windows.Forms.Button();
            this.btnRemoveActionOption = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlWorkflow.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlNew.SuspendLayout();
            this.grpActionOptions.SuspendLayout();
            this.grpActions.SuspendLayout();
            this.grpTriggerOptions.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlTriggerOptionButtons.SuspendLayout();
            this.pnlActionButtons.SuspendLayout();
            this.pnlActionOptionButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWorkflow
            // 
            this.pnlWorkflow.Controls.Add(this.grpActionOptions);
            this.pnlWorkflow.Controls.Add(this.grpActions);
            this.pnlWorkflow.Controls.Add(this.grpTriggerOptions);
            this.pnlWorkflow.Controls.Add(this.pnlHeader);
            this.pnlWorkflow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkflow.Location = new System.Drawing.Point(230, 0);
            this.pnlWorkflow.Name = "pnlWorkflow";
            this.pnlWorkflow.Size = new System.Drawing.Size(670, 529);
            this.pnlWorkflow.TabIndex = 1;
            this.pnlWorkflow.Enabled = false;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.lstWorkflows);
            this.pnlList.Controls.Add(this.pnlNew);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(230, 529);
            this.pnlList.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 529);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(900, 31);
            this.pnlBottom.TabIndex = 2;
            // 
            // lstWorkflows
            // 
            this.lstWorkflows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstWorkflows.FormattingEnabled = true;
            this.lstWorkflows.Location = new System.Drawing.Point(0, 0);
            this.lstWorkflows.Name = "lstWorkflows";
            this.lstWorkflows.Size = new System.Drawing.Size(230, 445);
            this.lstWorkflows.TabIndex = 0;
            this.lstWorkflows.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            this.lstWorkflows.SelectedIndexChanged += new System.EventHandler(this.lstWorkflows_SelectedIndexChanged);
            // 
            // pnlNew
            // 
            this.pnlNew.Controls.Add(this.lblNewName);
            this.pnlNew.Controls.Add(this.txtNewName);
            this.pnlNew.Controls.Add(this.cmbNewTrigger);
            this.pnlNew.Controls.Add(this.lblNewTrigger);
            this.pnlNew.Controls.Add(this.btnCreate);
            this.pnlNew.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNew.Location = new System.Drawing.Point(0, 445);
            this.pnlNew.Name = "pnlNew";
            this.pnlNew.Size = new System.Drawing.Size(230, 84);
            this.pnlNew.TabIndex = 1;
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.Location = new System.Drawing.Point(3, 6);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.TabIndex = 0;
            this.lblNewName.Text = "New workflow:";
            // 
            // txtNewName
            // 
            this.txtNewName.Location = new System.Drawing.Point(85, 3);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new System.Drawing.Size(140, 20);
            this.txtNewName.TabIndex = 1;
            // 
            // cmbNewTrigger
            // 
            this.cmbNewTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewTrigger.FormattingEnabled = true;
            this.cmbNewTrigger.Location = new System.Drawing.Point(85, 29);
            this.cmbNewTrigger.Name = "cmbNewTrigger";
            this.cmbNewTrigger.Size = new System.Drawing.Size(140, 21);
            this.cmbNewTrigger.TabIndex = 2;
            this.cmbNewTrigger.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            // 
            // lblNewTrigger
            // 
            this.lblNewTrigger.AutoSize = true;
            this.lblNewTrigger.Location = new System.Drawing.Point(3, 32);
            this.lblNewTrigger.Name = "lblNewTrigger";
            this.lblNewTrigger.TabIndex = 3;
            this.lblNewTrigger.Text = "Trigger:";
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(150, 56);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 4;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // grpActionOptions
            // 
            this.grpActionOptions.Controls.Add(this.lstActionOptions);
            this.grpActionOptions.Controls.Add(this.pnlActionOptionButtons);
            this.grpActionOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpActionOptions.Location = new System.Drawing.Point(320, 187);
            this.grpActionOptions.Name = "grpActionOptions";
            this.grpActionOptions.Size = new System.Drawing.Size(350, 342);
            this.grpActionOptions.TabIndex = 3;
            this.grpActionOptions.Text = "Action options";
            // 
            // grpActions
            // 
            this.grpActions.Controls.Add(this.lstActions);
            this.grpActions.Controls.Add(this.pnlActionButtons);
            this.grpActions.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpActions.Location = new System.Drawing.Point(0, 187);
            this.grpActions.Name = "grpActions";
            this.grpActions.Size = new System.Drawing.Size(320, 342);
            this.grpActions.TabIndex = 2;
            this.grpActions.Text = "Actions";
            // 
            // grpTriggerOptions
            // 
            this.grpTriggerOptions.Controls.Add(this.lstTriggerOptions);
            this.grpTriggerOptions.Controls.Add(this.pnlTriggerOptionButtons);
            this.grpTriggerOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTriggerOptions.Location = new System.Drawing.Point(0, 35);
            this.grpTriggerOptions.Name = "grpTriggerOptions";
            this.grpTriggerOptions.Size = new System.Drawing.Size(670, 152);
            this.grpTriggerOptions.TabIndex = 1;
            this.grpTriggerOptions.Text = "Trigger options";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblName);
            this.pnlHeader.Controls.Add(this.txtName);
            this.pnlHeader.Controls.Add(this.chkEnabled);
            this.pnlHeader.Controls.Add(this.lblTrigger);
            this.pnlHeader.Controls.Add(this.cmbTrigger);
            this.pnlHeader.Controls.Add(this.btnSave);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(670, 35);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 10);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(44, 7);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 20);
            this.txtName.TabIndex = 1;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(232, 9);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.TabIndex = 2;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Location = new System.Drawing.Point(305, 10);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.TabIndex = 3;
            this.lblTrigger.Text = "Trigger:";
            // 
            // cmbTrigger
            // 
            this.cmbTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrigger.FormattingEnabled = true;
            this.cmbTrigger.Location = new System.Drawing.Point(352, 7);
            this.cmbTrigger.Name = "cmbTrigger";
            this.cmbTrigger.Size = new System.Drawing.Size(230, 21);
            this.cmbTrigger.TabIndex = 4;
            this.cmbTrigger.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(590, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lstTriggerOptions
            // 
            this.lstTriggerOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTriggerOptions.FormattingEnabled = true;
            this.lstTriggerOptions.Location = new System.Drawing.Point(3, 16);
            this.lstTriggerOptions.Name = "lstTriggerOptions";
            this.lstTriggerOptions.Size = new System.Drawing.Size(664, 103);
            this.lstTriggerOptions.TabIndex = 0;
            this.lstTriggerOptions.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            // 
            // pnlTriggerOptionButtons
            // 
            this.pnlTriggerOptionButtons.Controls.Add(this.cmbTriggerOptionEnum);
            this.pnlTriggerOptionButtons.Controls.Add(this.btnAddTriggerOption);
            this.pnlTriggerOptionButtons.Controls.Add(this.btnEditTriggerOption);
            this.pnlTriggerOptionButtons.Controls.Add(this.btnRemoveTriggerOption);
            this.pnlTriggerOptionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTriggerOptionButtons.Location = new System.Drawing.Point(3, 119);
            this.pnlTriggerOptionButtons.Name = "pnlTriggerOptionButtons";
            this.pnlTriggerOptionButtons.Size = new System.Drawing.Size(664, 30);
            this.pnlTriggerOptionButtons.TabIndex = 1;
            // 
            // cmbTriggerOptionEnum
            // 
            this.cmbTriggerOptionEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerOptionEnum.FormattingEnabled = true;
            this.cmbTriggerOptionEnum.Location = new System.Drawing.Point(0, 4);
            this.cmbTriggerOptionEnum.Name = "cmbTriggerOptionEnum";
            this.cmbTriggerOptionEnum.Size = new System.Drawing.Size(330, 21);
            this.cmbTriggerOptionEnum.TabIndex = 0;
            this.cmbTriggerOptionEnum.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            // 
            // btnAddTriggerOption
            // 
            this.btnAddTriggerOption.Location = new System.Drawing.Point(336, 3);
            this.btnAddTriggerOption.Name = "btnAddTriggerOption";
            this.btnAddTriggerOption.Size = new System.Drawing.Size(75, 23);
            this.btnAddTriggerOption.TabIndex = 1;
            this.btnAddTriggerOption.Text = "Add";
            this.btnAddTriggerOption.UseVisualStyleBackColor = true;
            this.btnAddTriggerOption.Click += new System.EventHandler(this.btnAddTriggerOption_Click);
            // 
            // btnEditTriggerOption
            // 
            this.btnEditTriggerOption.Location = new System.Drawing.Point(417, 3);
            this.btnEditTriggerOption.Name = "btnEditTriggerOption";
            this.btnEditTriggerOption.Size = new System.Drawing.Size(75, 23);
            this.btnEditTriggerOption.TabIndex = 2;
            this.btnEditTriggerOption.Text = "Edit";
            this.btnEditTriggerOption.UseVisualStyleBackColor = true;
            this.btnEditTriggerOption.Click += new System.EventHandler(this.btnEditTriggerOption_Click);
            // 
            // btnRemoveTriggerOption
            // 
            this.btnRemoveTriggerOption.Location = new System.Drawing.Point(498, 3);
            this.btnRemoveTriggerOption.Name = "btnRemoveTriggerOption";
            this.btnRemoveTriggerOption.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveTriggerOption.TabIndex = 3;
            this.btnRemoveTriggerOption.Text = "Remove";
            this.btnRemoveTriggerOption.UseVisualStyleBackColor = true;
            this.btnRemoveTriggerOption.Click += new System.EventHandler(this.btnRemoveTriggerOption_Click);
            // 
            // lstActions
            // 
            this.lstActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstActions.FormattingEnabled = true;
            this.lstActions.Location = new System.Drawing.Point(3, 16);
            this.lstActions.Name = "lstActions";
            this.lstActions.Size = new System.Drawing.Size(314, 263);
            this.lstActions.TabIndex = 0;
            this.lstActions.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            this.lstActions.SelectedIndexChanged += new System.EventHandler(this.lstActions_SelectedIndexChanged);
            // 
            // pnlActionButtons
            // 
            this.pnlActionButtons.Controls.Add(this.cmbActionEnum);
            this.pnlActionButtons.Controls.Add(this.btnAddAction);
            this.pnlActionButtons.Controls.Add(this.btnRemoveAction);
            this.pnlActionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlActionButtons.Location = new System.Drawing.Point(3, 279);
            this.pnlActionButtons.Name = "pnlActionButtons";
            this.pnlActionButtons.Size = new System.Drawing.Size(314, 60);
            this.pnlActionButtons.TabIndex = 1;
            // 
            // cmbActionEnum
            // 
            this.cmbActionEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionEnum.FormattingEnabled = true;
            this.cmbActionEnum.Location = new System.Drawing.Point(0, 4);
            this.cmbActionEnum.Name = "cmbActionEnum";
            this.cmbActionEnum.Size = new System.Drawing.Size(310, 21);
            this.cmbActionEnum.TabIndex = 0;
            this.cmbActionEnum.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            // 
            // btnAddAction
            // 
            this.btnAddAction.Location = new System.Drawing.Point(154, 32);
            this.btnAddAction.Name = "btnAddAction";
            this.btnAddAction.Size = new System.Drawing.Size(75, 23);
            this.btnAddAction.TabIndex = 1;
            this.btnAddAction.Text = "Add";
            this.btnAddAction.UseVisualStyleBackColor = true;
            this.btnAddAction.Click += new System.EventHandler(this.btnAddAction_Click);
            // 
            // btnRemoveAction
            // 
            this.btnRemoveAction.Location = new System.Drawing.Point(235, 32);
            this.btnRemoveAction.Name = "btnRemoveAction";
            this.btnRemoveAction.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveAction.TabIndex = 2;
            this.btnRemoveAction.Text = "Remove";
            this.btnRemoveAction.UseVisualStyleBackColor = true;
            this.btnRemoveAction.Click += new System.EventHandler(this.btnRemoveAction_Click);
            // 
            // lstActionOptions
            // 
            this.lstActionOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstActionOptions.FormattingEnabled = true;
            this.lstActionOptions.Location = new System.Drawing.Point(3, 16);
            this.lstActionOptions.Name = "lstActionOptions";
            this.lstActionOptions.Size = new System.Drawing.Size(344, 263);
            this.lstActionOptions.TabIndex = 0;
            this.lstActionOptions.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            // 
            // pnlActionOptionButtons
            // 
            this.pnlActionOptionButtons.Controls.Add(this.cmbActionOptionEnum);
            this.pnlActionOptionButtons.Controls.Add(this.btnAddActionOption);
            this.pnlActionOptionButtons.Controls.Add(this.btnEditActionOption);
            this.pnlActionOptionButtons.Controls.Add(this.btnRemoveActionOption);
            this.pnlActionOptionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlActionOptionButtons.Location = new System.Drawing.Point(3, 279);
            this.pnlActionOptionButtons.Name = "pnlActionOptionButtons";
            this.pnlActionOptionButtons.Size = new System.Drawing.Size(344, 60);
            this.pnlActionOptionButtons.TabIndex = 1;
            // 
            // cmbActionOptionEnum
            // 
            this.cmbActionOptionEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionOptionEnum.FormattingEnabled = true;
            this.cmbActionOptionEnum.Location = new System.Drawing.Point(0, 4);
            this.cmbActionOptionEnum.Name = "cmbActionOptionEnum";
            this.cmbActionOptionEnum.Size = new System.Drawing.Size(340, 21);
            this.cmbActionOptionEnum.TabIndex = 0;
            this.cmbActionOptionEnum.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lst_Format);
            // 
            // btnAddActionOption
            // 
            this.btnAddActionOption.Location = new System.Drawing.Point(103, 32);
            this.btnAddActionOption.Name = "btnAddActionOption";
            this.btnAddActionOption.Size = new System.Drawing.Size(75, 23);
            this.btnAddActionOption.TabIndex = 1;
            this.btnAddActionOption.Text = "Add";
            this.btnAddActionOption.UseVisualStyleBackColor = true;
            this.btnAddActionOption.Click += new System.EventHandler(this.btnAddActionOption_Click);
            // 
            // btnEditActionOption
            // 
            this.btnEditActionOption.Location = new System.Drawing.Point(184, 32);
            this.btnEditActionOption.Name = "btnEditActionOption";
            this.btnEditActionOption.Size = new System.Drawing.Size(75, 23);
            this.btnEditActionOption.TabIndex = 2;
            this.btnEditActionOption.Text = "Edit";
            this.btnEditActionOption.UseVisualStyleBackColor = true;
            this.btnEditActionOption.Click += new System.EventHandler(this.btnEditActionOption_Click);
            // 
            // btnRemoveActionOption
            // 
            this.btnRemoveActionOption.Location = new System.Drawing.Point(265, 32);
            this.btnRemoveActionOption.Name = "btnRemoveActionOption";
            this.btnRemoveActionOption.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveActionOption.TabIndex = 3;
            this.btnRemoveActionOption.Text = "Remove";
            this.btnRemoveActionOption.UseVisualStyleBackColor = true;
            this.btnRemoveActionOption.Click += new System.EventHandler(this.btnRemoveActionOption_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(822, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormCreateWorkflow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWorkflow);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlBottom);
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.CancelButton = this.btnClose;
            this.Name = "FormCreateWorkflow";
            this.Text = "Create/Manage Workflow";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCreateWorkflow_FormClosed);
            this.pnlWorkflow.ResumeLayout(false);
            this.pnlWorkflow.PerformLayout();
            this.pnlList.ResumeLayout(false);
            this.pnlList.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlNew.ResumeLayout(false);
            this.pnlNew.PerformLayout();
            this.grpActionOptions.ResumeLayout(false);
            this.grpActionOptions.PerformLayout();
            this.grpActions.ResumeLayout(false);
            this.grpActions.PerformLayout();
            this.grpTriggerOptions.ResumeLayout(false);
            this.grpTriggerOptions.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlTriggerOptionButtons.ResumeLayout(false);
            this.pnlTriggerOptionButtons.PerformLayout();
            this.pnlActionButtons.ResumeLayout(false);
            this.pnlActionButtons.PerformLayout();
            this.pnlActionOptionButtons.ResumeLayout(false);
            this.pnlActionOptionButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlWorkflow;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.ListBox lstWorkflows;
        private System.Windows.Forms.Panel pnlNew;
        private System.Windows.Forms.Label lblNewName;
        private System.Windows.Forms.TextBox txtNewName;
        private System.Windows.Forms.ComboBox cmbNewTrigger;
        private System.Windows.Forms.Label lblNewTrigger;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.GroupBox grpActionOptions;
        private System.Windows.Forms.GroupBox grpActions;
        private System.Windows.Forms.GroupBox grpTriggerOptions;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.ComboBox cmbTrigger;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListBox lstTriggerOptions;
        private System.Windows.Forms.Panel pnlTriggerOptionButtons;
        private System.Windows.Forms.ComboBox cmbTriggerOptionEnum;
        private System.Windows.Forms.Button btnAddTriggerOption;
        private System.Windows.Forms.Button btnEditTriggerOption;
        private System.Windows.Forms.Button btnRemoveTriggerOption;
        private System.Windows.Forms.ListBox lstActions;
        private System.Windows.Forms.Panel pnlActionButtons;
        private System.Windows.Forms.ComboBox cmbActionEnum;
        private System.Windows.Forms.Button btnAddAction;
        private System.Windows.Forms.Button btnRemoveAction;
        private System.Windows.Forms.ListBox lstActionOptions;
        private System.Windows.Forms.Panel pnlActionOptionButtons;
        private System.Windows.Forms.ComboBox cmbActionOptionEnum;
        private System.Windows.Forms.Button btnAddActionOption;
        private System.Windows.Forms.Button btnEditActionOption;
        private System.Windows.Forms.Button btnRemoveActionOption;
        private System.Windows.Forms.Button btnClose;
    }
}
