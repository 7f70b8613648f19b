/*
 * Creates a new database on a SQL Server instance from embedded SQL scripts, asking the user to
 * confirm along the way. The constructor fills the connection fields from a NewDatabaseViewArgs
 * object. The create button then checks the folder and derives a trial licence key from the
 * upper-cased server name and the database name. It then calls TryCreateDatabase, which runs the
 * database script against master and afterwards the tables-and-data script against the new
 * database. Both scripts go through TryRunScriptOnSqlServer, which builds a fresh connection from
 * the current dialog fields and the _factory field on each call. The filestream checkbox picks
 * which pair of scripts is used.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.FullText;
using MeltaRex.Domain.Licensing;
using MeltaRex.Domain.Managers;
using Microsoft.SqlServer.Management.Smo;

namespace MeltaRex.Desktop.Ui.Views.NewDatabase
{
    /// <summary>
    /// Dialog that creates a database on the chosen server and then its tables and trial licence
    /// data. It closes with DialogResult.OK on success.
    /// </summary>
    public class NewDatabaseView : MeltaRexDialogBox
    {
        /// <summary>
        /// Taken from the args in the constructor and handed to every DbConn built in
        /// TryRunScriptOnSqlServer.
        /// </summary>
        BLFactory _factory;
        /// <summary>
        /// Read only inside the constructor, to seed the controls.
        /// </summary>
        NewDatabaseViewArgs _newDatabaseViewArgs;

        /// <summary>
        /// args must be a NewDatabaseViewArgs; any other non-null type throws an
        /// InvalidCastException at the cast below.
        /// </summary>
        public NewDatabaseView(Object args)
        {
            this.InitializeComponent();
            // With null args no field is filled, the type list stays empty and _factory stays
            // null.
            if (args != null)
            {
                _newDatabaseViewArgs = (NewDatabaseViewArgs)args;

                // The combo is bound to the enum member names as strings. TryRunScriptOnSqlServer
                // and Test_Connection therefore turn its Text back into an EnumDatabaseType with
                // Enum.Parse.
                this.cmbDatabaseType.DataSource = Enum.GetNames(typeof(EnumDatabaseType));
                // Selection only takes effect when the string exactly matches one of the enum
                // names bound above.
                this.cmbDatabaseType.SelectedItem = _newDatabaseViewArgs.DatabaseType;
                this.cmbServerName.Text = _newDatabaseViewArgs.DatabaseInstanceName;
                this.cmbDatabaseName.Text = _newDatabaseViewArgs.DatabaseName;
                this.txtConnectionUserName.Text = _newDatabaseViewArgs.UserName;
                this.txtConnectionPassword.Text = _newDatabaseViewArgs.Password;
                this.chkUseWindowsAuthentication.Checked = _newDatabaseViewArgs.UseWindowsAuthentication;
                // With Windows authentication the user name and password boxes are disabled. The
                // click handler below keeps the same rule.
                this.txtConnectionUserName.Enabled = !chkUseWindowsAuthentication.Checked;
                this.txtConnectionPassword.Enabled = !chkUseWindowsAuthentication.Checked;
                _factory = _newDatabaseViewArgs.Factory;
            }
        }

        /// <summary>
        /// The folder box changes only when the dialog returns OK, so cancelling keeps the previous
        /// path.
        /// </summary>
        private void btnChooseDatabasePath_Click(object sender, EventArgs e)
        {
            if (Managers.FormManagement.FormManager.OpenCommonDialogInCenterOfMainForm(this.folderBrowserDialog1) == DialogResult.OK)
            {
                txtDatabasePath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            // Confirm create database message if domain select.
            if (this.chkUseFileStream.Checked)
            {
                // Answering No aborts before any folder is created or any script is run.
                if (DialogResult.No == MessageManager.Show_Question_YesNo("The'use filestream' option is selected. This is only valid for domains or single user environments. This does not support workgroups. Do you wish to continue?"))
                {
                    // Leaves the dialog open so the user can clear the option and try again.
                    return;
                }
            }

            // The existence check and folder creation happen on the machine running this dialog,
            // while the path itself is handed to the database scripts.
            if (!Directory.Exists(txtDatabasePath.Text))
            {
                if (DialogResult.Yes == MessageManager.Show_Question_YesNo("Database folder does not exist. Would you like to create it?"))
                {
                    // CreateDirectory also creates any missing parent folders, so c:\A\B is made
                    // in one call even when c:\A does not exist.
                    Directory.CreateDirectory(txtDatabasePath.Text);
                }
                else
                {
                    // Declining leaves the dialog open with nothing created on disk or on the
                    // server.
                    return;
                }
            }

            // The SMO Server object is used here only to read back its Name for the key.
            var server = new Server(this.cmbServerName.Text);
            // The trial key is derived from the upper-cased instance name, so typing the server
            // name in a different case yields the same key.
            string instanceName = server.Name.ToUpper();

            // The database name is passed exactly as typed, without upper-casing.
            string trialLicenseKey = TrialLicenseGenerator.GenerateTrialLicenseKey(instanceName, this.cmbDatabaseName.Text);
            // A null or empty key shows a message, sets DialogResult to OK and closes the form.
            if (string.IsNullOrEmpty(trialLicenseKey))
            {
                MessageManager.Show_Information("Problem generating trial license key.");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            // If the user has a '\' at the end of their path we must remove it, as it is necessary.
            if (this.txtDatabasePath.Text.EndsWith(@"\") && this.txtDatabasePath.Text.Split('\\').Length > 1)
                this.txtDatabasePath.Text = this.txtDatabasePath.Text.Remove(this.txtDatabasePath.Text.Length - 1);

            // Try and create database.
            if (this.TryCreateDatabase(_factory, this.chkUseFileStream.Checked, trialLicenseKey, instanceName, true, this.txtDatabasePath.Text))
            {
                // Reached only when both the database and table scripts have completed without an
                // exception.
                MessageManager.Show_Information("Database created successfully.");

                // Setting DialogResult before Close makes a modal ShowDialog call return OK to the
                // code that opened this dialog.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Returns false as soon as the user declines a prompt or either script fails; errors have
        /// already been shown by then.
        /// </summary>
        internal bool TryCreateDatabase(BLFactory factory, bool useFileStream, string trialLicenseKey, string instanceName, bool tryInstallFullText, string databasePath)
        {
            // A missing full-text service only triggers a warning; answering Yes continues without
            // it.
            if (tryInstallFullText && !FullTextHelper.DoesFullTextServiceExist())
                if (DialogResult.No == MessageManager.Show_Question_YesNo("FullText component for sql server is not installed. We recommend installing this before creating databases. Do you wish to continue?"))
                    return false;

            // Order matters: the tables script connects to the new database by name, so it can
            // only run after the create script has succeeded.
            if (!TryRunCreateDatabaseScriptOnServer(useFileStream, databasePath, this.cmbDatabaseName.Text))
                return false;

            // Nothing here drops the database made by the previous step, so a failure at this
            // point leaves that database on the server.
            if (!TryRunCreateTablesAndDataScriptOnServer(useFileStream, trialLicenseKey))
                return false;
            
            return true;
        }

        /// <summary>
        /// Picks the filestream or standard tables script and fills in the folder, database name
        /// and trial licence key before running it.
        /// </summary>
        internal bool TryRunCreateTablesAndDataScriptOnServer(bool useFileStream, string trialLicenseKey)
        {
            // Built in a StringBuilder so each placeholder can be replaced in place before the
            // text is split into batches.
            var script = new StringBuilder();
            // The choice matches the database script's, because TryCreateDatabase passes the same
            // checkbox value to both steps.
            if (useFileStream)
                script.Append(ResourceGetter.GetSqlCreateDatabaseResource("CreateSQL2008FilestreamTablesAndData.sql"));
            else
                script.Append(ResourceGetter.GetSqlCreateDatabaseResource("CreateStandardTablesAndData.sql"));

            // If the user has a '\' at the end of their path we must remove it, as it is necessary.
            if (this.txtDatabasePath.Text.EndsWith(@"\"))
                this.txtDatabasePath.Text = this.txtDatabasePath.Text.Remove(this.txtDatabasePath.Text.Length - 1);

            // By now any trailing backslash has been removed, so "c:\Data\" is substituted as
            // "c:\Data". StringBuilder.Replace substitutes every occurrence of each placeholder.
            script.Replace("-DATABASE_DIRECTORY-", this.txtDatabasePath.Text);
            // The database name is inserted verbatim from the combo text.
            script.Replace("-DATABASE_NAME-", this.cmbDatabaseName.Text);
            // Only this script receives the licence key; the database script has no such
            // placeholder filled.
            script.Replace("-TRIAL_LICENSE_KEY-", trialLicenseKey);

            // Connects to the newly created database, not master, so the table script runs inside
            // it.
            if (!this.TryRunScriptOnSqlServer(script.ToString(), this.cmbDatabaseName.Text))
                return false;

            return true;
        }

        /// <summary>
        /// Picks the filestream or standard database script, fills in the folder and database name,
        /// and runs it on master.
        /// </summary>
        internal bool TryRunCreateDatabaseScriptOnServer(bool useFileStream, string databasePath, string databaseName)
        {
            // Same pattern as the tables script: load the resource text, then substitute
            // placeholders.
            var script = new StringBuilder();
            if (useFileStream)
                script.Append(ResourceGetter.GetSqlCreateDatabaseResource("CreateSQL2008FilestreamDatabase.sql"));
            else
                script.Append(ResourceGetter.GetSqlCreateDatabaseResource("CreateStandardDatabase.sql"));

            // The path arrives already trimmed of a trailing backslash by the create button
            // handler.
            script.Replace("-DATABASE_DIRECTORY-", databasePath);
            // Every occurrence is replaced, so a script that names the database in several
            // statements gets the same value in each.
            script.Replace("-DATABASE_NAME-", databaseName);

            // Runs against master because the target database does not exist until this script has
            // finished.
            if (!this.TryRunScriptOnSqlServer(script.ToString(), "master"))
                return false;

            return true;
        }

        /// <summary>
        /// Builds a connection from the current dialog fields for the given database. A connection
        /// string error is shown and the script is never run.
        /// </summary>
        private bool TryRunScriptOnSqlServer(string scriptToRun, string database)
        {
            // Every connection field is read fresh from the controls on each call, so both script
            // runs use what the dialog shows at that moment.
            var dbTypeText = this.cmbDatabaseType.Text;
            // Falls back to MSSQL when the text is empty or is not an exact,
            // case-sensitive name of EnumDatabaseType, for example when the list was never filled.
            EnumDatabaseType chosenDbType = dbTypeText != null && dbTypeText != string.Empty && Enum.IsDefined(typeof (EnumDatabaseType), dbTypeText) ? (EnumDatabaseType) Enum.Parse(typeof (EnumDatabaseType), dbTypeText) : EnumDatabaseType.MSSQL;
            
            // Format_ConnectionString reports problems through this out value, and an empty value
            // means the string can be used.
            string error = string.Empty;
            var connectionString = BLSystemInformationManager.Format_ConnectionString(chosenDbType, this.cmbServerName.Text, database, this.chkUseWindowsAuthentication.Checked, this.txtConnectionUserName.Text, this.txtConnectionPassword.Text, out error);

            if (!string.IsNullOrEmpty(error))
            {
                MessageManager.Show_Error(error);
                return false;
            }

            // A new connection, session context and document manager are built for each script
            // run.
            var connection = new DbConn(_factory, connectionString, 0, 1, 1, "office");
            var context = new DbConnOnlyAdminSessionWithNoCache(connection);
            var manager = new BLDocumentManager(context);

            // The wait cursor is restored in the finally block, so it is reset on both success and
            // failure.
            this.Cursor = Cursors.WaitCursor;
            // For a script "A\r\nGO\r\nB" the batches are "A" and "\r\nB". The line break after GO
            // stays at the start of the next batch.
            try
            {
                // Each piece between "\r\nGO" separators is sent as its own batch with no
                // transaction. A GO preceded only by "\n" is not split off. Blank pieces are
                // dropped, and batches already run stay applied if a later one throws.
                foreach (var command in scriptToRun.Split(new string[] { "\r\nGO" }, StringSplitOptions.RemoveEmptyEntries))
                    manager.ExecuteSqlScript_withNoTrans(command);
            }
            catch (Exception e)
            {
                // The outer and inner messages are joined with " | " so the server's own error
                // text is not lost behind a wrapper exception.
                string message = e.Message;
                if (e.InnerException != null)
                {
                    message += " | " + e.InnerException.Message;
                }
                MessageManager.Show_Error("Cannot create database error: " + message);
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Reached only when every batch ran without an exception.
            return true;
        }

        /// <summary>
        /// The test button is created hidden in InitializeComponent.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // Test_Connection catches failures of the test call itself. This outer catch
                // handles anything thrown outside that inner try, such as while formatting the
                // string or building the manager.
                Test_Connection();
            }
            catch (Exception exp)
            {
                MessageManager.Show_Warning(string.Format(MessageStrings.Message_TestConnection_Failed, exp.InnerException.Message));
            }
        }

        /// <summary>
        /// Formats a connection string against master from the dialog fields, while the test call
        /// itself goes through a BLSystemInformationManager built on
        /// DesktopContextBase.CurrentSession.
        /// </summary>
        private bool Test_Connection()
        {
            var dbTypeText = this.cmbDatabaseType.Text;
            EnumDatabaseType chosenDbType = dbTypeText != null && dbTypeText != string.Empty && Enum.IsDefined(typeof(EnumDatabaseType), dbTypeText) ? (EnumDatabaseType)Enum.Parse(typeof(EnumDatabaseType), dbTypeText) : EnumDatabaseType.MSSQL;

            string error;
            var connectionString = BLSystemInformationManager.Format_ConnectionString(chosenDbType, this.cmbServerName.Text, "master", this.chkUseWindowsAuthentication.Checked, this.txtConnectionUserName.Text, this.txtConnectionPassword.Text, out error);
            var infoManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            // An empty connection string means formatting failed, and the error text is shown
            // instead.
            if (connectionString != string.Empty)
            {
                try
                {
                    infoManager.Test_Connection(false);
                    MessageManager.Show_Information(MessageStrings.Message_TestConnection_Success);
                }
                catch (Exception e)
                {
                    MessageManager.Show_Warning(string.Format(MessageStrings.Message_TestConnection_Failed, e.InnerException.Message));
                    return false;
                }
            }
            else MessageManager.Show_Warning(error);
            
            // Returns false only when the test call throws; a formatting error still returns true
            // after its warning.
            return true;
        }

        /// <summary>
        /// Runs on Click, when a CheckBox with AutoCheck has already toggled Checked, so the boxes
        /// follow the new state. Keyboard toggling with the space bar also raises Click.
        /// </summary>
        private void chkUseWindowsAuthentication_Click(object sender, EventArgs e)
        {
            this.txtConnectionUserName.Enabled = !this.chkUseWindowsAuthentication.Checked;
            this.txtConnectionPassword.Enabled = !this.chkUseWindowsAuthentication.Checked;
        }

        /// <summary>
        /// Releases the designer container's components when disposing from code, then lets the
        /// base form dispose its controls.
        /// </summary>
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (NewDatabaseView));
            this.groupBox1 = new GroupBox();
            this.btnTestConnection = new Button();
            this.btnCreateDatabase = new Button();
            this.pnlConnectionDetails = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.txtDatabasePath = new TextBox();
            this.btnChooseDatabasePath = new Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new Panel();
            this.chkUseFileStream = new CheckBox();
            this.pnlConnectionLogin = new Panel();
            this.panel16 = new Panel();
            this.txtConnectionPassword = new TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel15 = new Panel();
            this.txtConnectionUserName = new TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkUseWindowsAuthentication = new CheckBox();
            this.panel13 = new Panel();
            this.cmbDatabaseName = new ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel12 = new Panel();
            this.cmbServerName = new ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton1 = new RadioButton();
            this.panel14 = new Panel();
            this.cmbDatabaseType = new ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.pnlConnectionDetails.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlConnectionLogin.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTestConnection);
            this.groupBox1.Controls.Add(this.btnCreateDatabase);
            this.groupBox1.Controls.Add(this.pnlConnectionDetails);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.panel14);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(456, 315);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Database Connection";
            this.groupBox1.TabStop = false;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnTestConnection.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTestConnection.Location = new System.Drawing.Point(6, 276);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(98, 27);
            this.btnTestConnection.TabIndex = 7;
            this.btnTestConnection.Text = "Test connection";
            this.btnTestConnection.UseVisualStyleBackColor = false;
            this.btnTestConnection.Visible = false;
            this.btnTestConnection.Click += new EventHandler(this.btnTestConnection_Click);
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCreateDatabase.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCreateDatabase.Location = new System.Drawing.Point(344, 275);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.Size = new System.Drawing.Size(106, 28);
            this.btnCreateDatabase.TabIndex = 6;
            this.btnCreateDatabase.Text = "Create Database";
            this.btnCreateDatabase.UseVisualStyleBackColor = false;
            this.btnCreateDatabase.Click += new EventHandler(this.btnCreateDatabase_Click);
            // 
            // pnlConnectionDetails
            // 
            this.pnlConnectionDetails.Controls.Add(this.panel3);
            this.pnlConnectionDetails.Controls.Add(this.pnlConnectionLogin);
            this.pnlConnectionDetails.Controls.Add(this.chkUseWindowsAuthentication);
            this.pnlConnectionDetails.Controls.Add(this.panel13);
            this.pnlConnectionDetails.Controls.Add(this.panel12);
            this.pnlConnectionDetails.Dock = DockStyle.Top;
            this.pnlConnectionDetails.Location = new System.Drawing.Point(3, 59);
            this.pnlConnectionDetails.Name = "pnlConnectionDetails";
            this.pnlConnectionDetails.Padding = new Padding(10);
            this.pnlConnectionDetails.Size = new System.Drawing.Size(450, 207);
            this.pnlConnectionDetails.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 128);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(430, 66);
            this.panel3.TabIndex = 6;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtDatabasePath);
            this.panel4.Controls.Add(this.btnChooseDatabasePath);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(430, 25);
            this.panel4.TabIndex = 5;
            // 
            // txtDatabasePath
            // 
            this.txtDatabasePath.Location = new System.Drawing.Point(100, 0);
            this.txtDatabasePath.Name = "txtDatabasePath";
            this.txtDatabasePath.Size = new System.Drawing.Size(296, 20);
            this.txtDatabasePath.TabIndex = 3;
            this.txtDatabasePath.Text = @"c:\MeltaRexDataFiles";
            // 
            // btnChooseDatabasePath
            // 
            this.btnChooseDatabasePath.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnChooseDatabasePath.Location = new System.Drawing.Point(396, 0);
            this.btnChooseDatabasePath.Name = "btnChooseDatabasePath";
            this.btnChooseDatabasePath.Size = new System.Drawing.Size(31, 25);
            this.btnChooseDatabasePath.TabIndex = 4;
            this.btnChooseDatabasePath.Text = "...";
            this.btnChooseDatabasePath.UseVisualStyleBackColor = false;
            this.btnChooseDatabasePath.Click += new EventHandler(this.btnChooseDatabasePath_Click);
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 25);
            this.label3.TabIndex = 2;
            this.label3.Text = "Database Folder:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.chkUseFileStream);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(430, 28);
            this.panel5.TabIndex = 4;
            // 
            // chkUseFileStream
            // 
            this.chkUseFileStream.AutoSize = true;
            this.chkUseFileStream.Checked = true;
            this.chkUseFileStream.CheckState = CheckState.Checked;
            this.chkUseFileStream.Location = new System.Drawing.Point(0, 1);
            this.chkUseFileStream.Name = "chkUseFileStream";
            this.chkUseFileStream.Size = new System.Drawing.Size(325, 18);
            this.chkUseFileStream.TabIndex = 0;
            this.chkUseFileStream.Text = "Use filestream (Domain environment && MSSQL 2008 required )";
            this.chkUseFileStream.UseVisualStyleBackColor = true;
            // 
            // pnlConnectionLogin
            // 
            this.pnlConnectionLogin.Controls.Add(this.panel16);
            this.pnlConnectionLogin.Controls.Add(this.panel15);
            this.pnlConnectionLogin.Dock = DockStyle.Top;
            this.pnlConnectionLogin.Location = new System.Drawing.Point(10, 78);
            this.pnlConnectionLogin.Name = "pnlConnectionLogin";
            this.pnlConnectionLogin.Size = new System.Drawing.Size(430, 50);
            this.pnlConnectionLogin.TabIndex = 5;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.txtConnectionPassword);
            this.panel16.Controls.Add(this.label8);
            this.panel16.Dock = DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(0, 25);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(430, 25);
            this.panel16.TabIndex = 5;
            // 
            // txtConnectionPassword
            // 
            this.txtConnectionPassword.Location = new System.Drawing.Point(100, 0);
            this.txtConnectionPassword.Name = "txtConnectionPassword";
            this.txtConnectionPassword.UseSystemPasswordChar = true;
            this.txtConnectionPassword.Size = new System.Drawing.Size(327, 20);
            this.txtConnectionPassword.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Dock = DockStyle.Left;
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
            this.panel15.Dock = DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(430, 25);
            this.panel15.TabIndex = 4;
            // 
            // txtConnectionUserName
            // 
            this.txtConnectionUserName.Location = new System.Drawing.Point(100, 0);
            this.txtConnectionUserName.Name = "txtConnectionUserName";
            this.txtConnectionUserName.Size = new System.Drawing.Size(327, 20);
            this.txtConnectionUserName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Dock = DockStyle.Left;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 25);
            this.label7.TabIndex = 0;
            this.label7.Text = "User name";
            // 
            // chkUseWindowsAuthentication
            // 
            this.chkUseWindowsAuthentication.AutoSize = true;
            this.chkUseWindowsAuthentication.Dock = DockStyle.Top;
            this.chkUseWindowsAuthentication.Location = new System.Drawing.Point(10, 60);
            this.chkUseWindowsAuthentication.Name = "chkUseWindowsAuthentication";
            this.chkUseWindowsAuthentication.Size = new System.Drawing.Size(430, 18);
            this.chkUseWindowsAuthentication.TabIndex = 4;
            this.chkUseWindowsAuthentication.Text = "Use Windows Authentication";
            this.chkUseWindowsAuthentication.UseVisualStyleBackColor = true;
            this.chkUseWindowsAuthentication.Click += new EventHandler(this.chkUseWindowsAuthentication_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.cmbDatabaseName);
            this.panel13.Controls.Add(this.label5);
            this.panel13.Dock = DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(10, 35);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(430, 25);
            this.panel13.TabIndex = 3;
            // 
            // cmbDatabaseName
            // 
            this.cmbDatabaseName.FormattingEnabled = true;
            this.cmbDatabaseName.Location = new System.Drawing.Point(100, 0);
            this.cmbDatabaseName.Name = "cmbDatabaseName";
            this.cmbDatabaseName.Size = new System.Drawing.Size(324, 22);
            this.cmbDatabaseName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Dock = DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 25);
            this.label5.TabIndex = 0;
            this.label5.Text = "Database name";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.cmbServerName);
            this.panel12.Controls.Add(this.label4);
            this.panel12.Dock = DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(10, 10);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(430, 25);
            this.panel12.TabIndex = 2;
            // 
            // cmbServerName
            // 
            this.cmbServerName.FormattingEnabled = true;
            this.cmbServerName.Location = new System.Drawing.Point(100, 0);
            this.cmbServerName.Name = "cmbServerName";
            this.cmbServerName.Size = new System.Drawing.Size(324, 22);
            this.cmbServerName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Dock = DockStyle.Left;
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
            this.radioButton1.Dock = DockStyle.Top;
            this.radioButton1.Location = new System.Drawing.Point(3, 41);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(450, 18);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Connection Details";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.cmbDatabaseType);
            this.panel14.Controls.Add(this.label6);
            this.panel14.Dock = DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(3, 16);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new Padding(10, 0, 0, 0);
            this.panel14.Size = new System.Drawing.Size(450, 25);
            this.panel14.TabIndex = 5;
            // 
            // cmbDatabaseType
            // 
            this.cmbDatabaseType.Dock = DockStyle.Left;
            this.cmbDatabaseType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDatabaseType.FormattingEnabled = true;
            this.cmbDatabaseType.Location = new System.Drawing.Point(110, 0);
            this.cmbDatabaseType.Name = "cmbDatabaseType";
            this.cmbDatabaseType.Size = new System.Drawing.Size(150, 22);
            this.cmbDatabaseType.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Dock = DockStyle.Left;
            this.label6.Location = new System.Drawing.Point(10, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 25);
            this.label6.TabIndex = 5;
            this.label6.Text = "Database Type";
            // 
            // NewDatabaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 246, 250);
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(456, 315);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "FormNewDatabase";
            this.Text = "MeltaRex - Create Database";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlConnectionDetails.ResumeLayout(false);
            this.pnlConnectionDetails.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlConnectionLogin.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Internal rather than private, so other types in the assembly can read or set the
        /// database name box.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbDatabaseName;
        /// <summary>
        /// InitializeComponent never assigns it, so the null check in Dispose skips it for this
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its text is both the server used for connections and the source of the instance name for
        /// the trial key.
        /// </summary>
        internal ComboBox cmbServerName;

        #region Private Members

        private GroupBox groupBox1;
        private Button btnCreateDatabase;
        private Panel pnlConnectionDetails;
        private Panel panel3;
        private Panel panel4;
        /// <summary>
        /// Starts with a default folder from InitializeComponent. A trailing backslash may be
        /// trimmed by both the create handler and TryRunCreateTablesAndDataScriptOnServer.
        /// </summary>
        private TextBox txtDatabasePath;
        private Button btnChooseDatabasePath;
        private System.Windows.Forms.Label label3;
        private Panel panel5;
        private Panel pnlConnectionLogin;
        private Panel panel16;
        private TextBox txtConnectionPassword;
        private System.Windows.Forms.Label label8;
        private Panel panel15;
        private TextBox txtConnectionUserName;
        private System.Windows.Forms.Label label7;
        private CheckBox chkUseWindowsAuthentication;
        private Panel panel13;
        private System.Windows.Forms.Label label5;
        private Panel panel12;
        private System.Windows.Forms.Label label4;
        private RadioButton radioButton1;
        private Panel panel14;

        /// <summary>
        /// Filled only when the constructor gets args. With the DropDownList style its Text is
        /// either one of the bound names or empty.
        /// </summary>
        private ComboBox cmbDatabaseType;
        private System.Windows.Forms.Label label6;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Starts checked, so the filestream scripts and the confirmation prompt are the default
        /// path.
        /// </summary>
        private CheckBox chkUseFileStream;
        private Button btnTestConnection;

        #endregion
    }

    
    // args object for the new database creation view.
    public class NewDatabaseViewArgs
    {
        /// <summary>
        /// Every value is fixed at construction and only read through the getters below; none is
        /// checked for null.
        /// </summary>
        private readonly string _databaseInstanceName;
        private readonly string _databaseName;
        /// <summary>
        /// Kept as text rather than EnumDatabaseType and used directly as the combo's SelectedItem.
        /// </summary>
        private readonly string _databaseType;
        /// <summary>
        /// Becomes the view's _factory, which reaches every script connection.
        /// </summary>
        private readonly BLFactory _factory;
        /// <summary>
        /// Held as plain text and copied into the password box.
        /// </summary>
        private readonly string _password;
        private readonly string _userName;
        private readonly bool _useWindowsAuthentication;

        /// <summary>
        /// Stores each argument as given, including nulls.
        /// </summary>
        public NewDatabaseViewArgs(string databaseType, string databaseInstanceName, string databaseName,
            string userName, string password, bool useWindowsAuthentication, BLFactory factory)
        {
            _databaseType = databaseType;
            _databaseInstanceName = databaseInstanceName;
            _databaseName = databaseName;
            _userName = userName;
            _password = password;
            _useWindowsAuthentication = useWindowsAuthentication;
            _factory = factory;
        }

        public string DatabaseType
        {
            get { return _databaseType; }
        }

        public string DatabaseInstanceName
        {
            get { return _databaseInstanceName; }
        }

        public string DatabaseName
        {
            get { return _databaseName; }
        }

        public string UserName
        {
            get { return _userName; }
        }

        public string Password
        {
            get { return _password; }
        }

        /// <summary>
        /// Also decides whether the view enables the user name and password boxes at start-up.
        /// </summary>
        public bool UseWindowsAuthentication
        {
            get { return _useWindowsAuthentication; }
        }

        public BLFactory Factory
        {
            get { return _factory; }
        }
    }
}
