/*
 * Collects SQL Server connection settings, either as a typed server, database and credentials or
 * as a chosen connection file, and hands them to ToDatabaseManager for a test. Both radio buttons
 * and the Windows authentication box route through Option_Changed to UpdateControls, so only the
 * inputs of the active mode stay enabled. Browse stores the chosen file for a later Test click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.DataInterface.Helpers;

namespace MeltaRex.Desktop.Ui.Views.ToDatabase
{
    /// <summary>
    /// Connection details of a SQL Server database, by server and database or by a connection
    /// file, and a test of the connection.
    /// </summary>
    public partial class ToDatabaseView : MeltaRexDialogBox
    {
        private readonly ToDatabaseManager _manager = new ToDatabaseManager();
        /// <summary>
        /// Stays null until Browse succeeds, then holds a KeyValuePair of full path and bare file
        /// name.
        /// </summary>
        private object _connectionFileItem;

        public ToDatabaseView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            // The designer sets radConnectionDetails.Checked before wiring CheckedChanged, so the
            // starting enabled state is applied here.
            UpdateControls();
        }

        private void UpdateControls()
        {
            var useFile = radConnectionFile.Checked;
            txtConnectionFile.Enabled = useFile;
            btnBrowse.Enabled = useFile;
            txtServer.Enabled = !useFile;
            txtDatabase.Enabled = !useFile;
            chkWindowsAuthentication.Enabled = !useFile;
            // Credentials are editable only in details mode with Windows authentication off;
            // details mode with the box checked disables both.
            txtUserName.Enabled = !useFile && !chkWindowsAuthentication.Checked;
            txtPassword.Enabled = !useFile && !chkWindowsAuthentication.Checked;
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1) != DialogResult.OK) return;
            _connectionFileItem = new KeyValuePair<string, string>(openFileDialog1.FileName, Path.GetFileName(openFileDialog1.FileName));
            txtConnectionFile.Text = openFileDialog1.FileName;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Every field is sent whatever the mode; all text is trimmed except the password.
            _manager.TestConnection(radConnectionFile.Checked, _connectionFileItem, EnumDatabaseType.MSSQL, txtServer.Text.Trim(), txtDatabase.Text.Trim(),
                chkWindowsAuthentication.Checked, txtUserName.Text.Trim(), txtPassword.Text, chkTestFileStream.Checked);
        }
    }
}
