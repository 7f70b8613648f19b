/*
 * Shows a dialog where the user describes a database connection, either by server, database and
 * credentials or by a connection file picked from a list, tests it, and then starts a full import
 * or resumes one from given record IDs. The Load handler creates FormImportIO7DataManager, fills
 * the connection-file list while the manager's Loading flag is set, and picks the default target
 * folder node. It must run before any button or list handler, since every handler dereferences
 * _manager. Import and Resume both call TestConnection, then GetConnectionString, then ask two
 * confirmations before handing the work to the manager. The combo list holds full path to file
 * name pairs and ends with an empty line and then the new-file entry.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Registry;

// USER DEFINED
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;

using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Managers;

using System.IO;

using MeltaRex.Domain.Sql;
using MeltaRex.DataInterface.Helpers;


#endregion

namespace MeltaRex.Desktop.Ui.Views.ImportIO7Data
{
    /// <summary>
    /// Dialog for importing IO7 data.
    /// </summary>
    public class ImportIO7DataView : MeltaRexDialogBox
    {
        #region Global Variables

        // Global manager
        private FormImportIO7DataManager _manager;

        #endregion

        #region Ctor

        /// <summary>
        /// Creates the view.
        /// </summary>
        public ImportIO7DataView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region System Generated Stuff

        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.Panel pnlConnectionFile;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.ComboBox comboBoxConnectionFile;
        /// <summary>
        /// Checked means connection-file mode. Each handler passes it as useConnectionFile, and
        /// picking any combo item sets it.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Panel pnlConnectionDetails;
        private System.Windows.Forms.Panel pnlConnectionLogin;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox txtConnectionPassword;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TextBox txtConnectionUserName;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Passed as useWindowsAuthentication. When checked, the user name and password are still
        /// passed, and the manager decides whether to use them.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.TextBox txtDatabaseName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// This is checked by default. It shares groupBox1 with radioButton2, so checking one
        /// unchecks the other.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Button btnImportIO7Data;
        private System.Windows.Forms.ListBox listBoxError;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its TextChanged handler decides which of Import and Resume is enabled. Resume parses it
        /// as the record to restart after.
        /// </summary>
        private System.Windows.Forms.TextBox txtLastRecID;
        private System.Windows.Forms.CheckBox chkGiveAllDocumentsAndFoldersEveryonePermission;
        private System.Windows.Forms.Button btnChangeFolder;
        private System.Windows.Forms.Label lblFolderToAddImportTo;
        /// <summary>
        /// Multiselect lets several connection files be added to the list in one pick. The filter
        /// offers UDL and XML files first.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// This is optional on resume. Empty text is passed as null, not zero.
        /// </summary>
        private System.Windows.Forms.TextBox txtLastIndexRecID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkMergeFoldersIfExists;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components held in the container are disposed here. The controls are disposed
            // through base.Dispose as children of the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls docked Top stack in reverse of their Controls.Add order, so radioButton1, added
        /// last to groupBox1, sits at the top. Changing the add order reorders the visible layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportIO7DataView));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxError = new System.Windows.Forms.ListBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.chkMergeFoldersIfExists = new System.Windows.Forms.CheckBox();
            this.lblFolderToAddImportTo = new System.Windows.Forms.Label();
            this.btnChangeFolder = new System.Windows.Forms.Button();
            this.chkGiveAllDocumentsAndFoldersEveryonePermission = new System.Windows.Forms.CheckBox();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.pnlConnectionFile = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.comboBoxConnectionFile = new System.Windows.Forms.ComboBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.pnlConnectionDetails = new System.Windows.Forms.Panel();
            this.pnlConnectionLogin = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.txtConnectionPassword = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.txtConnectionUserName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.btnImportIO7Data = new System.Windows.Forms.Button();
            this.btnResume = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLastRecID = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txtLastIndexRecID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel19.SuspendLayout();
            this.pnlConnectionFile.SuspendLayout();
            this.panel18.SuspendLayout();
            this.pnlConnectionDetails.SuspendLayout();
            this.pnlConnectionLogin.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxError);
            this.groupBox1.Controls.Add(this.panel19);
            this.groupBox1.Controls.Add(this.pnlConnectionFile);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.pnlConnectionDetails);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(626, 518);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IO7 Database Connection";
            // 
            // listBoxError
            // 
            this.listBoxError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxError.FormattingEnabled = true;
            this.listBoxError.Location = new System.Drawing.Point(3, 340);
            this.listBoxError.Name = "listBoxError";
            this.listBoxError.Size = new System.Drawing.Size(620, 175);
            this.listBoxError.TabIndex = 7;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.chkMergeFoldersIfExists);
            this.panel19.Controls.Add(this.lblFolderToAddImportTo);
            this.panel19.Controls.Add(this.btnChangeFolder);
            this.panel19.Controls.Add(this.chkGiveAllDocumentsAndFoldersEveryonePermission);
            this.panel19.Controls.Add(this.btnTestConnection);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(3, 240);
            this.panel19.Name = "panel19";
            this.panel19.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel19.Size = new System.Drawing.Size(620, 100);
            this.panel19.TabIndex = 6;
            // 
            // chkMergeFoldersIfExists
            // 
            this.chkMergeFoldersIfExists.AutoSize = true;
            this.chkMergeFoldersIfExists.Checked = true;
            this.chkMergeFoldersIfExists.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMergeFoldersIfExists.Location = new System.Drawing.Point(120, 68);
            this.chkMergeFoldersIfExists.Name = "chkMergeFoldersIfExists";
            this.chkMergeFoldersIfExists.Size = new System.Drawing.Size(182, 17);
            this.chkMergeFoldersIfExists.TabIndex = 4;
            this.chkMergeFoldersIfExists.Text = "Merge folders if they already exist";
            this.chkMergeFoldersIfExists.UseVisualStyleBackColor = true;
            // 
            // lblFolderToAddImportTo
            // 
            this.lblFolderToAddImportTo.AutoSize = true;
            this.lblFolderToAddImportTo.Location = new System.Drawing.Point(117, 41);
            this.lblFolderToAddImportTo.Name = "lblFolderToAddImportTo";
            this.lblFolderToAddImportTo.Size = new System.Drawing.Size(190, 13);
            this.lblFolderToAddImportTo.TabIndex = 3;
            this.lblFolderToAddImportTo.Text = "Folder to add IO7 Office documents to:";
            // 
            // btnChangeFolder
            // 
            this.btnChangeFolder.Location = new System.Drawing.Point(13, 34);
            this.btnChangeFolder.Name = "btnChangeFolder";
            this.btnChangeFolder.Size = new System.Drawing.Size(98, 27);
            this.btnChangeFolder.TabIndex = 2;
            this.btnChangeFolder.Text = "Change Folder";
            this.btnChangeFolder.UseVisualStyleBackColor = true;
            this.btnChangeFolder.Click += new System.EventHandler(this.btnChangeFolder_Click);
            // 
            // chkGiveAllDocumentsAndFoldersEveryonePermission
            // 
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.AutoSize = true;
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.Checked = true;
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.Location = new System.Drawing.Point(120, 7);
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.Name = "chkGiveAllDocumentsAndFoldersEveryonePermission";
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.Size = new System.Drawing.Size(270, 17);
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.TabIndex = 1;
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.Text = "Give all folders and documents everyone permission";
            this.chkGiveAllDocumentsAndFoldersEveryonePermission.UseVisualStyleBackColor = true;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(13, 1);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(98, 27);
            this.btnTestConnection.TabIndex = 0;
            this.btnTestConnection.Text = "Test connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // pnlConnectionFile
            // 
            this.pnlConnectionFile.Controls.Add(this.panel18);
            this.pnlConnectionFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnectionFile.Location = new System.Drawing.Point(3, 188);
            this.pnlConnectionFile.Name = "pnlConnectionFile";
            this.pnlConnectionFile.Padding = new System.Windows.Forms.Padding(10);
            this.pnlConnectionFile.Size = new System.Drawing.Size(620, 52);
            this.pnlConnectionFile.TabIndex = 3;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.comboBoxConnectionFile);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(10, 10);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(600, 25);
            this.panel18.TabIndex = 4;
            // 
            // comboBoxConnectionFile
            // 
            this.comboBoxConnectionFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxConnectionFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnectionFile.FormattingEnabled = true;
            this.comboBoxConnectionFile.Location = new System.Drawing.Point(0, 0);
            this.comboBoxConnectionFile.Name = "comboBoxConnectionFile";
            this.comboBoxConnectionFile.Size = new System.Drawing.Size(600, 21);
            this.comboBoxConnectionFile.TabIndex = 0;
            this.comboBoxConnectionFile.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnectionFile_SelectedIndexChanged);
            this.comboBoxConnectionFile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxConnectionFile_KeyUp);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButton2.Location = new System.Drawing.Point(3, 171);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(620, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Connection File";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // pnlConnectionDetails
            // 
            this.pnlConnectionDetails.Controls.Add(this.pnlConnectionLogin);
            this.pnlConnectionDetails.Controls.Add(this.checkBox4);
            this.pnlConnectionDetails.Controls.Add(this.panel13);
            this.pnlConnectionDetails.Controls.Add(this.panel12);
            this.pnlConnectionDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnectionDetails.Location = new System.Drawing.Point(3, 33);
            this.pnlConnectionDetails.Name = "pnlConnectionDetails";
            this.pnlConnectionDetails.Padding = new System.Windows.Forms.Padding(10);
            this.pnlConnectionDetails.Size = new System.Drawing.Size(620, 138);
            this.pnlConnectionDetails.TabIndex = 1;
            // 
            // pnlConnectionLogin
            // 
            this.pnlConnectionLogin.Controls.Add(this.panel16);
            this.pnlConnectionLogin.Controls.Add(this.panel15);
            this.pnlConnectionLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnectionLogin.Location = new System.Drawing.Point(10, 77);
            this.pnlConnectionLogin.Name = "pnlConnectionLogin";
            this.pnlConnectionLogin.Size = new System.Drawing.Size(600, 50);
            this.pnlConnectionLogin.TabIndex = 5;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.txtConnectionPassword);
            this.panel16.Controls.Add(this.label8);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(0, 25);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(600, 25);
            this.panel16.TabIndex = 5;
            // 
            // txtConnectionPassword
            // 
            this.txtConnectionPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtConnectionPassword.Location = new System.Drawing.Point(100, 0);
            this.txtConnectionPassword.Name = "txtConnectionPassword";
            this.txtConnectionPassword.Size = new System.Drawing.Size(500, 20);
            this.txtConnectionPassword.TabIndex = 1;
            this.txtConnectionPassword.UseSystemPasswordChar = true;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 25);
            this.label8.TabIndex = 0;
            this.label8.Text = "Password";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.txtConnectionUserName);
            this.panel15.Controls.Add(this.label7);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(600, 25);
            this.panel15.TabIndex = 4;
            // 
            // txtConnectionUserName
            // 
            this.txtConnectionUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtConnectionUserName.Location = new System.Drawing.Point(100, 0);
            this.txtConnectionUserName.Name = "txtConnectionUserName";
            this.txtConnectionUserName.Size = new System.Drawing.Size(500, 20);
            this.txtConnectionUserName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 25);
            this.label7.TabIndex = 0;
            this.label7.Text = "User name";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox4.Location = new System.Drawing.Point(10, 60);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(600, 17);
            this.checkBox4.TabIndex = 4;
            this.checkBox4.Text = "Use Windows Authentication (MSSQL only)";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.txtDatabaseName);
            this.panel13.Controls.Add(this.label5);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(10, 35);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(600, 25);
            this.panel13.TabIndex = 3;
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDatabaseName.Location = new System.Drawing.Point(100, 0);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(500, 20);
            this.txtDatabaseName.TabIndex = 1;
            this.txtDatabaseName.Text = "MeltaRexDB01";
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 25);
            this.label5.TabIndex = 0;
            this.label5.Text = "Database name";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.txtServerName);
            this.panel12.Controls.Add(this.label4);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(10, 10);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(600, 25);
            this.panel12.TabIndex = 2;
            // 
            // txtServerName
            // 
            this.txtServerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtServerName.Location = new System.Drawing.Point(100, 0);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(500, 20);
            this.txtServerName.TabIndex = 1;
            this.txtServerName.Text = "dbserver01.example";
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = "Server name";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButton1.Location = new System.Drawing.Point(3, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(620, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Connection Details";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // btnImportIO7Data
            // 
            this.btnImportIO7Data.Location = new System.Drawing.Point(3, 521);
            this.btnImportIO7Data.Name = "btnImportIO7Data";
            this.btnImportIO7Data.Size = new System.Drawing.Size(620, 27);
            this.btnImportIO7Data.TabIndex = 2;
            this.btnImportIO7Data.Text = "Import IO7 Data";
            this.btnImportIO7Data.UseVisualStyleBackColor = true;
            this.btnImportIO7Data.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnResume
            // 
            this.btnResume.Enabled = false;
            this.btnResume.Location = new System.Drawing.Point(459, 555);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(155, 27);
            this.btnResume.TabIndex = 3;
            this.btnResume.Text = "Resume";
            this.btnResume.UseVisualStyleBackColor = true;
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 562);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Last IO7 Rec ID Imported:";
            // 
            // txtLastRecID
            // 
            this.txtLastRecID.Location = new System.Drawing.Point(137, 559);
            this.txtLastRecID.Name = "txtLastRecID";
            this.txtLastRecID.Size = new System.Drawing.Size(68, 20);
            this.txtLastRecID.TabIndex = 5;
            this.txtLastRecID.TextChanged += new System.EventHandler(this.txtLastRecID_TextChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Connection Files(*.UDL,*.XML)|*.UDL;*.XML|All Files(*.*)|*.*";
            this.openFileDialog1.Multiselect = true;
            // 
            // txtLastIndexRecID
            // 
            this.txtLastIndexRecID.Location = new System.Drawing.Point(377, 559);
            this.txtLastIndexRecID.Name = "txtLastIndexRecID";
            this.txtLastIndexRecID.Size = new System.Drawing.Size(66, 20);
            this.txtLastIndexRecID.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(211, 562);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Last IO7 Index Rec ID Imported:";
            // 
            // ImportIO7DataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 593);
            this.Controls.Add(this.txtLastIndexRecID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLastRecID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnResume);
            this.Controls.Add(this.btnImportIO7Data);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportIO7DataView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import IO7 Data";
            this.Load += new System.EventHandler(this.FormImportIO7Data_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.pnlConnectionFile.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.pnlConnectionDetails.ResumeLayout(false);
            this.pnlConnectionDetails.PerformLayout();
            this.pnlConnectionLogin.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Any non-empty text, even a space, enables Resume and disables the full import. Only one
        /// of the two is available at a time.
        /// </summary>
        private void txtLastRecID_TextChanged(object sender, EventArgs e)
        {
            // Example: typing "12" gives Resume enabled and Import disabled. Clearing the box back
            // to "" reverses both.
            btnResume.Enabled = (txtLastRecID.Text != String.Empty)
                ;

            btnImportIO7Data.Enabled = (txtLastRecID.Text == String.Empty)
                ;
        }

        /// <summary>
        /// Raised once when the form first loads. Everything the other handlers need from _manager
        /// is set up here.
        /// </summary>
        private void FormImportIO7Data_Load(object sender, EventArgs e)
        {

            // The manager must exist before InitConnectionFileList runs, because the
            // SelectedIndexChanged handler reads _manager.Loading.
            _manager = new FormImportIO7DataManager();

            // This stays true until the end of Load. Any SelectedIndexChanged raised while filling
            // the list therefore does nothing.
            _manager.Loading = true;

            // This binds the list and selects the saved connection file, which raises
            // SelectedIndexChanged while Loading is still true.
            InitConnectionFileList();

            // The registry server name replaces the designer default text.
            txtServerName.Text = RegistryConnector.Connection_Server_Name;

            // get folder node to put imported documents into.

            var managerDocument = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // The default target is the node with system name "Office Documents". Change Folder
            // can replace it before importing.
            _manager.NodeToAddImportTo = managerDocument.Read_Document_Group_Node_BySystemName("Office Documents");

            // The label shows the path of the current target node. Change Folder rebuilds it the
            // same way.
            lblFolderToAddImportTo.Text = "Folder to add office docs to: " +
                                          CommonFunction.GetPelsaRioNodePath(_manager.NodeToAddImportTo);

            // From here on, any selection in the combo switches to connection-file mode.
            _manager.Loading = false;

        }


        /// <summary>
        /// Tests the connection only. Nothing is imported and no state on the form changes.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // The database type is always MSSQL here, whichever connection mode is chosen.
            try
            {
                // isSilent is false, so a failed test also reports through the manager. Exceptions
                // are shown using their inner exception's message.
                _manager.TestConnection(
                                       useConnectionFile: radioButton2.Checked,
                                       connectionFileItem: comboBoxConnectionFile.SelectedItem,
                                       dbType: EnumDatabaseType.MSSQL,
                                       serverName: txtServerName.Text,
                                       databaseName: txtDatabaseName.Text,
                                       useWindowsAuthentication: checkBox4.Checked,
                                       userName: txtConnectionUserName.Text,
                                       password: txtConnectionPassword.Text,
                                       testFileStream: false);

            }
            catch (Exception ex)
            {
                // The failure text is filled into the MessageStrings template, and the dialog
                // stays open for another try.
                MessageManager.Show_Warning(
                    string.Format(MessageStrings.Message_TestConnection_Failed,
                                  ex.InnerException.Message));

            }
        }

        /// <summary>
        /// Runs a full import. The steps are: test the connection, build the connection string,
        /// confirm twice, close the preview, run the preparation script, then call DoImport.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string clientConnectionString;
            try
            {
                // The connection is tested before the connection string is built or any question
                // is asked. A failure returns without changing anything.
                _manager.TestConnection(
                                       useConnectionFile: radioButton2.Checked,
                                       connectionFileItem: comboBoxConnectionFile.SelectedItem,
                                       dbType: EnumDatabaseType.MSSQL,
                                       serverName: txtServerName.Text,
                                       databaseName: txtDatabaseName.Text,
                                       useWindowsAuthentication: checkBox4.Checked,
                                       userName: txtConnectionUserName.Text,
                                       password: txtConnectionPassword.Text,
                                       testFileStream: false);
            }
            catch (Exception ex)
            {
                MessageManager.Show_Warning(
                    string.Format(MessageStrings.Message_TestConnection_Failed,
                                  ex.InnerException.Message));

                return;
            }


            string displayConnectionUsed;

            // The same inputs as the test are passed, so the string describes the connection that
            // just passed the test.
            clientConnectionString = _manager.GetConnectionString(
                                                                 useConnectionFile: radioButton2.Checked,
                                                                 selectedConnectionFileItem: comboBoxConnectionFile.SelectedItem,
                                                                 dbType: EnumDatabaseType.MSSQL,
                                                                 serverName: txtServerName.Text,
                                                                 databaseName: txtDatabaseName.Text,
                                                                 useWindowsAuthentication: checkBox4.Checked,
                                                                 userName: txtConnectionUserName.Text,
                                                                 password: txtConnectionPassword.Text,
                                                                 message: out displayConnectionUsed);

            // Both confirmations must be accepted. Declining either one ends the handler before
            // anything is closed or run.
            if (MessageManager.Show_Question_YesNo(MessageStrings.Question_Before_Import) == DialogResult.Yes)
            {
                // This second prompt is OK/Cancel. Cancel ends the handler with nothing run.
                if (
                    MessageManager.Show_Question_OKCancel(
                        @"Please do not use MeltaRex 7 or 8 while the import is in progress." + Environment.NewLine +
                        Environment.NewLine +
                        @" Please check regional settings on importing machine match IO7 datetime format before continuing.") ==
                    DialogResult.OK)
                {


                    // The dock preview is closed before any import work starts.
                    FormManager.CloseFormDockControlPreview();

                    DbConn conn = new DbConn(DesktopContextBase.CurrentSession.Factory ,clientConnectionString, 0, 1, (short) 1, "office");

                    var uiProgressBar1 = new UiProgressBar();

                    var scriptRunner = new SqlScriptRunner(
                        new SqlScripRunnerInteractor_Async());

                    // The preparation script request is issued before DoImport, in this handler's
                    // order.
                    scriptRunner.Execute(
                        new SqlScriptRunnerRequest(
                            DesktopContextBase.CurrentSession,
                            "UpdateV7DatabaseForImport.sql",
                            null,
                            DesktopContextBase.CurrentSession.UiController
                            ));


                    // DoImport reports failures into listBoxError, so that list is the place to
                    // look after an import.
                    _manager.DoImport(
                        clientConnectionString,
                        listBoxError: listBoxError,
                        isGiveAllFoldersAndDocumentsEveryonePermission
                            :
                            chkGiveAllDocumentsAndFoldersEveryonePermission.Checked,

                        mergeFoldersIfExist
                            :
                            chkMergeFoldersIfExists.Checked
                        );


                }
            }

        }


        /// <summary>
        /// Continues an earlier import from the record IDs typed into the two boxes. Its test,
        /// connection string and confirmation steps match the full import.
        /// </summary>
        private void btnResume_Click(object sender, EventArgs e)
        {
            string clientConnectionString;
            try
            {
                _manager.TestConnection(
                         useConnectionFile: radioButton2.Checked,
                         connectionFileItem: comboBoxConnectionFile.SelectedItem,
                         dbType: EnumDatabaseType.MSSQL,
                         serverName: txtServerName.Text,
                         databaseName: txtDatabaseName.Text,
                         useWindowsAuthentication: checkBox4.Checked,
                         userName: txtConnectionUserName.Text,
                         password: txtConnectionPassword.Text,
                         testFileStream: false);

            }
            catch (Exception ex)
            {
                // As in the full import, a failed test shows the warning and ends the handler
                // before any connection string is built.
                MessageManager.Show_Warning(
                    string.Format(MessageStrings.Message_TestConnection_Failed,
                                  ex.InnerException.Message));
                
                return;
            }


            string displayConnectionUsed;

            // ok get connection string to use.

            clientConnectionString = _manager.GetConnectionString(
                useConnectionFile : radioButton2.Checked,
                selectedConnectionFileItem      : comboBoxConnectionFile.SelectedItem,
                dbType        : EnumDatabaseType.MSSQL,
                serverName              : txtServerName.Text,
                databaseName            : txtDatabaseName.Text,
                useWindowsAuthentication    : checkBox4.Checked,
                userName   : txtConnectionUserName.Text,
                password   : txtConnectionPassword.Text,
                message : out displayConnectionUsed);

            // Both prompts come before the ID boxes are checked, so a bad ID is reported only
            // after the user has confirmed.
            if (MessageManager.Show_Question_YesNo(MessageStrings.Question_Before_Import) == DialogResult.Yes)
            {

                if (MessageManager.Show_Question_OKCancel(@"Please do not use MeltaRex 7 or 8 while the import is in progress." + Environment.NewLine + Environment.NewLine + @" Please check regional settings on importing machine match IO7 datetime format before continuing.") == DialogResult.OK)
                {
                    // The box must hold a whole number in Int32 range. The button is enabled for
                    // any non-empty text.
                    int lastRecId;
                    // int.TryParse with default styles allows surrounding spaces. " 12 " gives 12,
                    // while "12a", " " and values above 2147483647 fail.
                    if (!int.TryParse(txtLastRecID.Text, out lastRecId))
                    {
                        MessageManager.Show_Warning("Last IO7 Rec ID Imported must be a whole number.");
                        return;
                    }

                    // An empty index box passes null, meaning no index record to resume from.
                    int? lastIndexRecId = null;
                    // Used only as the out target for the parse below.
                    int lastIndexRecIdValue;
                    // Empty text skips parsing. Text made only of spaces is not empty, so it fails
                    // the parse below.
                    if (!string.IsNullOrEmpty(txtLastIndexRecID.Text))
                    {
                        if (!int.TryParse(txtLastIndexRecID.Text, out lastIndexRecIdValue))
                        {
                            MessageManager.Show_Warning("Last IO7 Index Rec ID Imported must be a whole number.");
                            return;
                        }
                        // Reached only when the text parsed, so a typed 0 passes 0 rather than
                        // null.
                        lastIndexRecId = lastIndexRecIdValue;
                    }

                    // The preview is closed only after both IDs are valid, so a rejected ID leaves
                    // it open.
                    FormManager.CloseFormDockControlPreview();

                    // The preparation script run by the full import is not run again on resume.
                    // Only the permission option is passed here, not the merge option.
                    _manager.ResumeThreadAtDocumentRecId(
                        clientConnectionString,
                        lastRecId,
                        lastIndexRecId,
                        listBoxError,
                        isGiveAllFoldersAndDocumentsEveryonePermission: chkGiveAllDocumentsAndFoldersEveryonePermission.Checked
                       );
                }
            }
        }

        /// <summary>
        /// Lets the user pick the folder node that imported documents are added to.
        /// </summary>
        private void  btnChangeFolder_Click(object sender, EventArgs e)
        {
            // The selector is built with a null argument and the caption "Import to:".
            var folderSelector = new FolderSelectorView(null ) {Text = "Import to:"};

            // Only OK changes the target. Cancel keeps the previous folder and label.
            if (FormManager.OpenFormDialogInCenterOfMainForm(folderSelector) == DialogResult.OK)
            {
                // The new node is stored on the manager, which reads it when the import runs.
                _manager.NodeToAddImportTo = folderSelector.GetSelectedFolder();

                lblFolderToAddImportTo.Text = "Folder to add office docs to: " +
                                              CommonFunction.GetPelsaRioNodePath(_manager.NodeToAddImportTo);
            }

        }

        /// <summary>
        /// A user selection switches the form to connection-file mode. Choosing the new-file entry
        /// opens a file picker and adds the chosen files to the list.
        /// </summary>
        private void comboBoxConnectionFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Load fills the list and sets SelectedIndex, which raises this event. The Loading
            // flag keeps that from switching to connection-file mode or opening the file dialog
            // when the saved selection is the new-file entry.
            if (!_manager.Loading)
            {
                // Any selection does this, including the empty line.
                radioButton2.Checked = true;


                if (
                    comboBoxConnectionFile.Text == RegistryConnector.Default_New_Connection_File_Text
                    )
                {
                    // If the picker is cancelled, the new-file entry stays selected and the list
                    // is unchanged.
                    var result = FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1);
                    if (result == DialogResult.OK)
                    {
                        // InitConnectionFileList always binds a list at load, so this check only
                        // guards a DataSource cleared elsewhere.
                        if (comboBoxConnectionFile.DataSource != null)
                        {
                            // The cast relies on DataSource being the List of pairs that
                            // InitConnectionFileList and this handler assign.
                            var items = (List<KeyValuePair<string, string>>) comboBoxConnectionFile.DataSource;


                            // Example: the list [a, "", New] plus a picked file b becomes [a, "",
                            // b, New]. Picked files land after the empty line and before the
                            // new-file entry.
                            for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                            {
                                // Key holds the full path and Value only the file name. Two files
                                // with the same name in different folders therefore look identical
                                // in the list.
                                var val = new KeyValuePair<string, string>
                                
                                (
                                    openFileDialog1.FileNames[i],
                                    Path.GetFileName(openFileDialog1.FileNames[i])
                                );

                                // KeyValuePair compares both path and name, so picking an already
                                // listed file adds no duplicate.
                                if (!items.Contains(val))
                                    // inserted before the last entry.
                                    items.Insert(items.Count-1,val);
                            }

                            // Show the file name (Value) while the full path (Key) stays the
                            // item's identity.
                            comboBoxConnectionFile.DisplayMember = "Value";
                            // Clearing DataSource first makes the ComboBox rebind. Assigning the
                            // same list instance again would not refresh the items.
                            comboBoxConnectionFile.DataSource = null;
                            // Rebinding and setting SelectedIndex below raise this event again.
                            // The item then selected is a file or the first entry, not the
                            // new-file entry, so the picker does not reopen.
                            comboBoxConnectionFile.DataSource = items;

                            // The pair is built the same way as the inserted items, so IndexOf can
                            // match it by value.
                            var value = new KeyValuePair<string, string>
                                (
                                openFileDialog1.FileName,
                                Path.GetFileName(openFileDialog1.FileName)
                                );

                            // With several files picked, FileName is the first of them. If it is
                            // not found, the first item is selected.
                            var index = comboBoxConnectionFile.Items.IndexOf(value);
                            // Example: picking b into [a, "", b, New] finds index 2, and b is
                            // selected.
                            if (index >= 0)
                                comboBoxConnectionFile.SelectedIndex = index;
                            else
                                comboBoxConnectionFile.SelectedIndex = 0;
                        }


                    }
                }


            }

        }

        /// <summary>
        /// Only the Delete key acts. Other keys pass through with no effect.
        /// </summary>
        private void comboBoxConnectionFile_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes the selected connection file entry, after a confirmation.
            if (e.KeyCode == Keys.Delete)
                DeleteConnectionFile();
        }

        /// <summary>
        /// Builds the combo list from the registry's saved pairs plus two fixed entries, then
        /// selects the saved choice.
        /// </summary>
        internal void InitConnectionFileList()
        {
            // Each pair holds the full path as Key and the display name as Value.
            var connections = RegistryConnector.Connection_Connection_File_Pair_List;

            // A missing registry list becomes an empty one, so the two fixed entries are still
            // added.
            if (connections == null)
                connections = new List<KeyValuePair<string, string>>();

            // The list always ends with the empty line and then the new-file entry. The Insert at
            // Count-1 and the reselect rule in DeleteConnectionFile both rely on the new-file
            // entry staying last.
            connections.Add(new KeyValuePair<string, string>(string.Empty, string.Empty)); // ensure always a default empty line

            // The new-file entry uses the same text for Key and Value. DeleteConnectionFile tests
            // the Key and the selection handler tests the displayed Text against that text.
            connections.Add(new KeyValuePair<string, string>(RegistryConnector.Default_New_Connection_File_Text, RegistryConnector.Default_New_Connection_File_Text)); 

            // Showing the Value means a pair's file name is displayed while its full path stays in
            // the item.
            comboBoxConnectionFile.DisplayMember = "Value";
            // Clearing before assigning forces the ComboBox to rebind to the list.
            comboBoxConnectionFile.DataSource = null;
            comboBoxConnectionFile.DataSource = connections;


            // The saved choice is a whole pair, compared with the list items by value.
            var mySelectedItemPair = RegistryConnector.Connection_Selected_Connection_File_Name_Pair;

            // The saved selection is matched by both path and name. If it is no longer listed, the
            // first item is selected.
            var index = comboBoxConnectionFile.Items.IndexOf(mySelectedItemPair);
            // Example: a saved pair no longer in the list gives -1, so index 0 is selected.
            if (index >= 0)
                comboBoxConnectionFile.SelectedIndex = index;
            else
                comboBoxConnectionFile.SelectedIndex = 0;

        }

        /// <summary>
        /// Removes the selected connection-file entry from the bound list after a confirmation,
        /// then picks a neighbouring entry.
        /// </summary>
        internal void DeleteConnectionFile()
        {
            // With no list bound there is nothing to delete.
            if (comboBoxConnectionFile.DataSource != null)
            {
                // No selection means nothing to delete.
                if (comboBoxConnectionFile.SelectedItem != null)
                {
                    // This is the same list instance the ComboBox is bound to, so removing from it
                    // changes the source directly.
                    var connections = (List<KeyValuePair<string, string>>) comboBoxConnectionFile.DataSource;

                    // The pair is copied out before the selection is moved, because SelectedItem
                    // changes below.
                    var selectedItemPair = (KeyValuePair<string, string>) comboBoxConnectionFile.SelectedItem;

                    // The empty line and the new-file entry can never be deleted.
                    if (selectedItemPair.Key != string.Empty && selectedItemPair.Key != RegistryConnector.Default_New_Connection_File_Text)
                        if (
                            MessageManager.Show_Question_YesNo(MessageStrings.Question_DeleteConnectionFile_Confirm) ==
                            DialogResult.Yes)
                        {
                            // Move the selection away first, so the entry being removed is not the
                            // selected item while the list changes.
                            comboBoxConnectionFile.SelectedIndex = 0;

                            // Found by value equality, since the selection now points elsewhere.
                            var index = connections.IndexOf(selectedItemPair);
                            // If the pair is not found, the list is left as it was and the
                            // selection stays at index 0.
                            if (index != -1)
                            {
                                // After this the new-file entry is still last and the empty line
                                // is still just before it.
                                connections.RemoveAt(index);

                                // This rebind is needed for the removal to show in the ComboBox.
                                comboBoxConnectionFile.DisplayMember = "Value";
                                comboBoxConnectionFile.DataSource = null;
                                comboBoxConnectionFile.DataSource = connections;


                                // Never leave the new-file entry selected, since selecting it
                                // opens the file dialog. Example: [a, "", new1, New] with new1
                                // deleted at index 2 leaves Count 3. 2 < 2 is false, so index 1,
                                // the empty line, is selected.
                                if (index < connections.Count - 1)
                                {
                                    // Example: deleting a at index 0 from [a, b, "", New] leaves
                                    // Count 3. Since 0 < 2, index 0, now b, is selected.
                                    comboBoxConnectionFile.SelectedIndex = index;
                                }
                                else
                                {
                                    // Example: deleting at index 0 when that was the entry just
                                    // before the new-file entry could only give -1 here, so the
                                    // selection set earlier is kept.
                                    if (index - 1 >= 0)
                                        comboBoxConnectionFile.SelectedIndex = index - 1;
                                }
                            }
                        }
                }
            }
        }
    }
}
