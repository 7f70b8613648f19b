/*
 * A WinForms login control that edits database connection settings, stores them in the
 * IConnectionSettings object the host supplies, and signs a user in against that database.
 * SetConnectionSettings must be called before the control loads, because the Load handler reads
 * _connectionSettings to size the form, fill the settings panel and login boxes, and possibly sign
 * in automatically. Panel edits stay in the controls until SaveConnectionSettings copies them into
 * _connectionSettings. Is_Connection_Setting_Changed compares the controls with the saved values
 * to enable Apply. LoginToDb saves the panel and tests the connection, then authenticates with the
 * application login or Active Directory. It then runs schema updates, creates a DesktopSession,
 * runs the licence and first-run steps, and finally sets the hosting form's DialogResult to OK.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain;
using MeltaRex.Domain.Connection;
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Managers.Settings;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls;
using System.Linq;
using System.Drawing;
using MeltaRex.Domain.DbConnections;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.Licensing;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.InvalidValue;
using ZendaRex.Helper.Conversion;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Domain.FullText;
using MeltaRex.Domain.Shortcuts;
using MeltaRex.Desktop.Ui.Managers;
using ZendaRex.Helper.Folder;
using MeltaRex.Domain.CustomUrlProtocol;
using System.Net.NetworkInformation;
using UserInfo = MeltaRex.Domain.UserInfo.UserInfo;

namespace MeltaRex.Desktop.Ui.Views.Login
{
  /// <summary>
  /// Login control that edits and saves IConnectionSettings and signs the user in, producing a
  /// DesktopSession.
  /// </summary>
  public class UcLogin : UserControl
  {
    //Back and border colours for Control
    readonly System.Drawing.Color BORDER_COLOUR = System.Drawing.Color.FromArgb(153, 153, 153);
    readonly System.Drawing.Color BACK_COLOUR = System.Drawing.Color.FromArgb(235, 235, 235);
    /// <summary>
    /// UpdateLogonTypeControls gives the selected logon type button this background and white text;
    /// the other button is shown white with black text.
    /// </summary>
    readonly System.Drawing.Color DARKGREY_COLOUR = System.Drawing.Color.FromArgb(117, 109,107);
    readonly System.Drawing.Color PURPLE_COLOUR = System.Drawing.Color.FromArgb(88, 51, 96);

    /// <summary>
    /// Holds both the saved connection values and the remembered login values.
    /// SetConnectionSettings assigns it, and the Load handler reads it without a null check, so it
    /// must be set before the control is shown.
    /// </summary>
    internal IConnectionSettings _connectionSettings;
    private Point _Mouse_Start_Location;
    /// <summary>
    /// LoginToDb assigns the new session here before the licence, iCare and EULA steps run. This
    /// field can therefore hold a session even when LoginToDb later returns null.
    /// </summary>
    internal DesktopSession _session;
    /// <summary>
    /// Passed unchanged to BLFactory and to DesktopContextBase.CreateSessionState by both the Login
    /// button and the automatic sign-in in the Load handler. The host assigns this public field
    /// directly.
    /// </summary>
    public string _factoryPath;
    /// <summary>
    /// UpdateLoginEnabledControls copies this flag to the Enabled state of the login labels, the
    /// two login text boxes and the remember-password check box.
    /// </summary>
    bool isIOLoginSelected = true;

    /// <summary>
    /// Pending logon type. Load_Connection_Settings loads it from UseActiveDirectory and the two
    /// logon buttons change it. Only SaveConnectionSettings writes it back, so LoginToDb, which
    /// reads the saved UseActiveDirectory, sees a button click only after that save.
    /// </summary>
    bool _isUseActiveDirectory;

    /// <summary>
    /// Form widths without and with the settings panel.
    /// </summary>
    private static int _Default_Main_Width { get { return 350; } }
    /// <summary>
    /// Change_Form_Size switches the hosting form between these two widths. The wider one leaves
    /// room for the settings panel beside the login panel.
    /// </summary>
    private static int _Default_Full_Width { get { return 750; } }

    public UcLogin()
    {
      // Only builds the child controls. All settings-dependent work waits for the Load handler, by
      // which time SetConnectionSettings must have run.
      InitializeComponent();
    }

    /// <summary>
    /// Stores the reference as given, so later saves write into the caller's own settings object.
    /// </summary>
    public void SetConnectionSettings(IConnectionSettings connectionSettings)
    {
      this._connectionSettings = connectionSettings;
    }

    /// <summary>
    /// Returns the same object SetConnectionSettings received, now holding whatever
    /// SaveConnectionSettings and SaveLoginSettings have written into it.
    /// </summary>
    public IConnectionSettings GetConnectionSettings()
    {
      return this._connectionSettings;
    }

    private void Form_Login_Load(object sender, EventArgs e)
    {
      // In the designer _connectionSettings is not set, so the loading code below runs only at run
      // time.
      if (!this.DesignMode)
      {
        // Order matters. Init_Form sizes the form from IsSettingConfigured,
        // Load_Connection_Settings fills the settings panel, and Load_Login_Settings fills the
        // login boxes that the automatic sign-in below reads.
        Init_Form();
        Load_Connection_Settings();
        Load_Login_Settings();

        this.Text = ConstsToRefactor.Form_Login_Title;

        // Auto sign-in uses the remembered credentials loaded just above, unless the host has set
        // IsBlockAutoSignIn.
        if (!this.IsBlockAutoSignIn)
          if (this._connectionSettings.IsSignInAutomatically)
          {
            try
            {
              // Only this path trims the user name; the Login button passes the box text as typed.
              var userName = this.txtLoginUserName.Text.Trim();
              var password = this.txtLoginPassword.Text;
              // The returned session is not used here. On success LoginToDb sets DialogResult on
              // the hosting form itself, and on failure it has already shown its message or label
              // text.
              LoginToDb(userName, password, this._factoryPath);
            }
            catch (LogonException ex)
            {
              MessageManager.Show_Warning(ex.Message);
            }
          }

      }
    }

    private void cmbServerName_DropDown(object sender, EventArgs e)
    {
      // Server enumeration runs only on the first drop-down; the list is kept afterwards.
      if (cmbServerName.DataSource == null)
        Init_Instance_List();
      // Opening the list enables Apply even if the selection does not change.
      this.btnSettingApply.Enabled = true;
    }

    private void cmbDatabaseName_DropDown(object sender, EventArgs e)
    {
      // Databases are re-read on every drop-down because the server may have changed.
      Init_Database_List();
      this.btnSettingApply.Enabled = true;
    }

    private void btnNewDatabase_Click(object sender, EventArgs e)
    {
      // The dialog is seeded with the current panel values, including the SQL credentials typed in
      // the panel, so it starts from the same server and authentication mode.
      var f = FormManager.OpenFormNewDatabase(this.comboBoxDatabaseType.Text, this.cmbServerName.Text, this.cmbDatabaseName.Text, this.txtConnectionUserName.Text, this.txtConnectionPassword.Text, this.chkUseWindowsAuthentication.Checked);
      // The new database name is taken only when the dialog returns OK.
      if (f.DialogResult == DialogResult.OK)
        this.cmbDatabaseName.Text = f.cmbDatabaseName.Text;
    }

    #region --- Form Events ---
    /// <summary>
    /// Builds a new list on each call holding the logo picture, the login panel and three of its
    /// inner panels.
    /// </summary>
    internal System.Collections.Generic.IEnumerable<Control> GetListOfDragableControls()
    {
      var moveableControls = new System.Collections.Generic.List<Control>();
      moveableControls.Add(panel6);
      moveableControls.Add(panel3);
      moveableControls.Add(pictureBox1);
      moveableControls.Add(panel5);
      moveableControls.Add(pnlLogin);
      return moveableControls;
    }

    /// <summary>
    /// No Click handler is attached to this button in this class; the host reaches it through this
    /// method.
    /// </summary>
    internal Button GetBtnClose()
    {
      return this.btnClose;
    }

    /// <summary>
    /// Read only by FirstTimeLogin. When false the EULA form is skipped, yet the first-use flag is
    /// still cleared.
    /// </summary>
    public bool _isShowEula = true;
    /// <summary>
    /// Set by either logon button and not reset anywhere in this class. Once set, every later read
    /// of Is_Connection_Setting_Changed returns true before any comparison runs.
    /// </summary>
    private bool _isLogonTypeChanged = false;

    /// <summary>
    /// The Settings button, both edge buttons and Cancel all call the same toggle, so each flips
    /// between the narrow and wide layout.
    /// </summary>
    private void btnSettings_Click(object sender, EventArgs e)
    {
      this.Change_Form_Size(!pnlSettings.Visible);
    }
    #endregion

    /// <summary>
    /// Unlike Apply, this writes only the LocalMachine properties. It neither sets
    /// IsSettingConfigured nor changes the Apply button.
    /// </summary>
    private void btnSetMachineDefaultSettings_Click(object sender, EventArgs e)
    {
      if (MessageManager.Show_Question_YesNo("This will set default settings for all users on this machine. User profile settings override these settings. You must be an administrator. Do you want to continue?") == DialogResult.No)
        return;
      // Writes only the machine-wide defaults and leaves the user's own settings unchanged.
      // Database type, timeout and logon type are not part of the machine defaults.
      this._connectionSettings.LocalMachineConnectionUseConnectionFile = !this.radUseConnectionDetails.Checked;
      // GetServerName resolves "(local)" through SMO and upper-cases the result, so machine
      // defaults store the server name in the same form SaveConnectionSettings does.
      this._connectionSettings.LocalMachineConnectionServerName = this.GetServerName();
      this._connectionSettings.LocalMachineConnectionDatabaseName = this.cmbDatabaseName.Text;
      this._connectionSettings.LocalMachineConnectionUseWindowsAuthentication = this.chkUseWindowsAuthentication.Checked;
      this._connectionSettings.LocalMachineConnectionUserName = this.txtConnectionUserName.Text;
      this._connectionSettings.LocalMachineConnectionPassword = this.txtConnectionPassword.Text;
      // The machine file list is rebuilt only when the combo box is bound; otherwise
      // LocalMachineConnectionConnectionFileList keeps its previous value.
      if (this.comboBoxConnectionFile.DataSource != null)
      {
        var dataSource = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)this.comboBoxConnectionFile.DataSource;
        System.Collections.Generic.List<string> connectionFileNames = new System.Collections.Generic.List<string>();
        for (int i = 0; i < dataSource.Count; i++)
        {
          // Only real file paths become machine defaults; the empty entry and the sentinel are
          // left out.
          if (dataSource[i].Key != string.Empty && dataSource[i].Key != this._connectionSettings.DefaultNewConnectionFileText && dataSource[i].Key != this._connectionSettings.DefaultNewConnectionFileText)
            connectionFileNames.Add(dataSource[i].Key);
        }
        this._connectionSettings.LocalMachineConnectionConnectionFileList = connectionFileNames.ToArray();
      }

      // The selected key is copied without filtering, so choosing the empty entry stores an empty
      // string as the machine default file.
      if (this.comboBoxConnectionFile.SelectedItem != null)
      {
        var selectedItem = (System.Collections.Generic.KeyValuePair<string, string>)this.comboBoxConnectionFile.SelectedItem;
        this._connectionSettings.LocalMachineConnectionSelectedConnectionFileName = selectedItem.Key;
      }
    }

    private void radUseActiveDirectory_Click(object sender, EventArgs e)
    {
   
    }

    private void radUseActiveDirectory_CheckedChanged(object sender, EventArgs e)
    {
      UpdateLoginEnabledControls();
    }

    private void radUsePelsaRioLogin_CheckedChanged(object sender, EventArgs e)
    {
      UpdateLoginEnabledControls();
    }

    /// <summary>
    /// UpdateLogonTypeControls also sets Enabled on the two login text boxes, so whichever of these
    /// two methods runs last decides their state.
    /// </summary>
    void UpdateLoginEnabledControls()
    {
      lblUsername.Enabled = isIOLoginSelected;
      lblPassword.Enabled = isIOLoginSelected;
      txtLoginUserName.Enabled = isIOLoginSelected;
      txtLoginPassword.Enabled = isIOLoginSelected;
      chkRememberMyPassword.Enabled = isIOLoginSelected;
    }

    /// <summary>
    /// Checked only once, in the Load handler, so it must be set before the control loads to have
    /// any effect.
    /// </summary>
    internal bool IsBlockAutoSignIn { get; set; }


    #region --- Private Methods ---
    /// <summary>
    /// Is_Connection_Setting_Changed is read first and may open the connection file dialog before
    /// the login starts. The user name is passed untrimmed.
    /// </summary>
    internal virtual void LoginClicked()
    {
      this.SaveSettingsIfChanged();
      this.LoginToDb(txtLoginUserName.Text, txtLoginPassword.Text, this._factoryPath);
    }

    private void btnShowSettings_Click(object sender, EventArgs e)
    {
      this.Change_Form_Size(!pnlSettings.Visible);
    }

    private void btnHideSettings_Click(object sender, EventArgs e)
    {
      this.Change_Form_Size(!pnlSettings.Visible);
    }

    private void btnLoginIn_Click(object sender, EventArgs e)
    {
      // Only LogonException is turned into a warning here. Any other exception from the login path
      // leaves this handler.
      try
      {
        this.LoginClicked();
      }
      catch (LogonException ex)
      {
        MessageManager.Show_Warning(ex.Message);
      }
    }

    /// <summary>
    /// Re-evaluates which connection controls are enabled for the chosen type, then enables Apply
    /// only when the panel differs from the saved settings.
    /// </summary>
    private void comboBoxDatabaseType_SelectedIndexChanged(object sender, EventArgs e)
    {
      Eval_Authentication_Mode_CheckBox();
      Eval_Connection_Login_Panel();
      this.btnSettingApply.Enabled = Is_Connection_Setting_Changed;
    }

    private void txtCommandTimeoutSecond_Enter(object sender, EventArgs e)
    {
      // The placeholder mask is cleared when the box gets focus; the comparison ignores case.
      if (this.txtCommandTimeoutSecond.Text.ToUpper() == this._connectionSettings.DefaultTextMask.ToUpper())
        this.txtCommandTimeoutSecond.Text = string.Empty;
    }

    /// <summary>
    /// Leaving the box lets Is_Connection_Setting_Changed either count a parsable timeout as a
    /// change or put the saved display text back into the box.
    /// </summary>
    private void txtCommandTimeoutSecond_Leave(object sender, EventArgs e)
    {
      this.btnSettingApply.Enabled = Is_Connection_Setting_Changed;
    }

    /// <summary>
    /// Wired only to the details radio button. The two radio buttons share groupBox1, so choosing
    /// file mode unchecks this one and fires this handler too, which covers both directions.
    /// </summary>
    private void radioButton1_CheckedChanged(object sender, EventArgs e)
    {
      Eval_Connection_Details_Panel();
      Eval_Connection_File_Panel();
      Eval_Authentication_Mode_CheckBox();
      Eval_Connection_Login_Panel();
      this.btnSettingApply.Enabled = Is_Connection_Setting_Changed;
    }

    /// <summary>
    /// Wired to the Windows authentication check box. Toggling it enables or disables the SQL
    /// username and password panel before the change check runs.
    /// </summary>
    private void checkBox4_CheckedChanged(object sender, EventArgs e)
    {
      Eval_Connection_Login_Panel();
      this.btnSettingApply.Enabled = Is_Connection_Setting_Changed;
    }

    /// <summary>
    /// Compared on Leave rather than on every keystroke, so Apply updates when focus moves away
    /// from the box.
    /// </summary>
    private void txtConnectionUserName_Leave(object sender, EventArgs e)
    {
      this.btnSettingApply.Enabled = Is_Connection_Setting_Changed;
    }

    private void txtConnectionPassword_Leave(object sender, EventArgs e)
    {
      this.btnSettingApply.Enabled = Is_Connection_Setting_Changed;
    }

    /// <summary>
    /// Selecting the sentinel makes Is_Connection_Setting_Changed open the file dialog. Its
    /// SelectedIndex assignment fires this handler again. By then the selection is a file or index
    /// 0, and index 0 is never the sentinel, so the dialog does not reopen.
    /// </summary>
    private void comboBoxConnectionFile_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.btnSettingApply.Enabled = Is_Connection_Setting_Changed;
    }

    private void btnTestConnection_Click(object sender, EventArgs e)
    {
      try
      {
        // This tests the settings last applied to _connectionSettings, not unapplied edits in the
        // panel.
        var factory = new BLFactory(string.Empty, EnumDatabaseType.MSSQL);
        // TestConnection throws LogonException both when no connection string can be built and
        // when the test itself fails; both cases reach the catch below.
        this.TestConnection(factory);
        MessageManager.Show_Information("Connection successful");
      }
      catch (Exception ex)
      {
        // Shows the inner exception's message when there is one, otherwise the exception's own
        // message.
        MessageManager.Show_Warning(String.Format(MessageStrings.Message_TestConnection_Failed, (ex.InnerException ?? ex).Message));
      }
    }

    /// <summary>
    /// Cancel only collapses the panel. Edited values stay in the controls and are not reverted to
    /// the saved settings.
    /// </summary>
    private void btnSettingCancel_Click(object sender, EventArgs e)
    {
      this.Change_Form_Size(!pnlSettings.Visible);
    }

    /// <summary>
    /// Saves without rechecking for changes; the change check only decides whether this button is
    /// enabled.
    /// </summary>
    private void btnSettingApply_Click(object sender, EventArgs e)
    {
      this.SaveConnectionSettings();
    }

    private void comboBoxConnectionFile_KeyUp(object sender, KeyEventArgs e)
    {
      // Only the Delete key acts; the entry is removed from the list and the file on disk is left
      // alone.
      if (e.KeyCode == Keys.Delete)
        this.Delete_Connection_File();
    }

    /// <summary>
    /// Reading this property has side effects. An unparsable or unchanged timeout is rewritten to
    /// the saved display text. In file mode with the "new connection file" entry selected, it opens
    /// the file dialog. Any Leave, SelectedIndexChanged or SaveSettingsIfChanged call can therefore
    /// show that dialog.
    /// </summary>
    private bool Is_Connection_Setting_Changed
    {
      get
      {
        // A logon type switch counts as a change so that SaveSettingsIfChanged stores
        // UseActiveDirectory.
        if (this._isLogonTypeChanged)
          return true;

        // The type is compared by enum name, the same text Init_Database_Type_List puts into the
        // combo box.
        bool isChanged = comboBoxDatabaseType.Text != this._connectionSettings.ConnectionDatabaseType.ToString();
        // A value that does not parse as Int32 comes back as InvalidValueInt32, which the test
        // below treats as "no timeout entered".
        int commandTimeoutSeconds = ConversionHelper.GetInt32FromObject(this.txtCommandTimeoutSecond.Text, InvalidValueConsts.InvalidValueInt32);
        // Only a parsable timeout is compared. "30" against a saved 20, or against no saved value,
        // counts as changed. "abc" is replaced by the saved display text and counts as unchanged.
        if (commandTimeoutSeconds != InvalidValueConsts.InvalidValueInt32 &&
            (commandTimeoutSeconds != this._connectionSettings.CommandTimeoutSeconds || !this._connectionSettings.CommandTimeoutSeconds.HasValue))
          isChanged = true;
        else this.txtCommandTimeoutSecond.Text = this._connectionSettings.CommandTimeoutDisplayText;

        // Equal values mean a mismatch, because UseConnectionFile is stored as the inverse of the
        // details radio button (see SaveConnectionSettings).
        if (this.radUseConnectionDetails.Checked == this._connectionSettings.UseConnectionFile)
          isChanged = true;
        // Each field is compared with the saved value exactly, so a change in letter case or
        // surrounding spaces also counts as a change.
        if (this.cmbServerName.Text != this._connectionSettings.ServerName)
          isChanged = true;
        if (this.cmbDatabaseName.Text != this._connectionSettings.Database)
          isChanged = true;
        if (this.chkUseWindowsAuthentication.Checked != this._connectionSettings.UseWindowsAuthentication)
          isChanged = true;
        if (this.txtConnectionUserName.Text != this._connectionSettings.UserName)
          isChanged = true;
        if (this.txtConnectionPassword.Text != this._connectionSettings.Password)
          isChanged = true;

        // The sentinel entry acts as a command: choosing it asks for files instead of selecting a
        // connection.
        if (this.comboBoxConnectionFile.Text == this._connectionSettings.DefaultNewConnectionFileText)
        {
          // Outside file mode the sentinel is ignored here and does not by itself mark anything as
          // changed.
          if (this.radUseConnectionFile.Checked)
          {
            var result = FormManager.OpenCommonDialogInCenterOfMainForm(this.openFileDialog1);
            // Cancelling the dialog leaves the sentinel selected, and this branch reports no
            // change.
            if (result == System.Windows.Forms.DialogResult.OK)
              if (this.comboBoxConnectionFile.DataSource != null)
              {
                // Each new file goes in at Count - 1, just before the sentinel, so the sentinel
                // stays last. For example, adding b to [a, "", sentinel] gives [a, "", b,
                // sentinel].
                var dataSource = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)this.comboBoxConnectionFile.DataSource;
                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                {
                  var kvp = new System.Collections.Generic.KeyValuePair<string, string>(openFileDialog1.FileNames[i], Path.GetFileName(openFileDialog1.FileNames[i]));
                  // KeyValuePair equality compares both path and file name, so a file already
                  // listed is not added twice.
                  if (!dataSource.Contains(kvp))
                    dataSource.Insert(dataSource.Count - 1, kvp);
                }
                this.comboBoxConnectionFile.DisplayMember = "Value";
                // Clearing DataSource before reassigning the same list makes the combo box rebuild
                // its items from the edited list.
                this.comboBoxConnectionFile.DataSource = null;
                this.comboBoxConnectionFile.DataSource = dataSource;
                // FileName is the first of the selected files. It is selected if found, otherwise
                // the first entry is selected.
                var kvpLast = new System.Collections.Generic.KeyValuePair<string, string>(openFileDialog1.FileName, Path.GetFileName(openFileDialog1.FileName));
                var index = this.comboBoxConnectionFile.Items.IndexOf(kvpLast);
                if (index >= 0)
                  this.comboBoxConnectionFile.SelectedIndex = index;
                else
                  this.comboBoxConnectionFile.SelectedIndex = 0;
                // A change is reported only when the dialog returned OK and the combo box was
                // bound; the new files are not yet saved.
                isChanged = true;
              }
          }
        }
        else
        {
          if (this.comboBoxConnectionFile.SelectedItem != null)
          {
            // Only the path key is compared; the displayed file name plays no part.
            if (((KeyValuePair<string, string>)this.comboBoxConnectionFile.SelectedItem).Key != this._connectionSettings.SelectedConnectionFileName)
              isChanged = true;
          }
        }

        return isChanged;
      }
    }

    private void Init_Form()
    {
      // The settings panel opens at full width when connection settings were never applied.
      Change_Form_Size(!this._connectionSettings.IsSettingConfigured);

      // Shows the client version in the login panel footer.
      this.lblClientVersion.Text = SessionBase.ClientVersion;
    }

    private void Load_Connection_Settings()
    {
      Init_Database_Type_List();
      this.txtCommandTimeoutSecond.Text = this._connectionSettings.CommandTimeoutDisplayText;
      if (this._connectionSettings.UseConnectionFile)
        this.radUseConnectionFile.Checked = true;
      else
        radUseConnectionDetails.Checked = true;
      this.cmbServerName.Text = this._connectionSettings.ServerName;
      this.cmbDatabaseName.Text = this._connectionSettings.Database;
      this.chkUseWindowsAuthentication.Checked = this._connectionSettings.UseWindowsAuthentication;
      this._isUseActiveDirectory = this._connectionSettings.UseActiveDirectory;
      // Colours the logon type buttons and sets the login boxes' Enabled state from the value just
      // loaded.
      UpdateLogonTypeControls();

      this.txtConnectionUserName.Text = this._connectionSettings.UserName;
      this.txtConnectionPassword.Text = this._connectionSettings.Password;
      // The file list is bound before the Eval calls and before Apply is reset below, so its
      // SelectedIndexChanged does not leave Apply enabled.
      this.Init_Connection_File_List();

      // Setting the values above fired handlers while the controls were only partly filled, so
      // every enable rule is evaluated once more with all values in place.
      this.Eval_Authentication_Mode_CheckBox();
      this.Eval_Connection_Details_Panel();
      this.Eval_Connection_File_Panel();
      this.Eval_Authentication_Mode_CheckBox();
      this.Eval_Connection_Login_Panel();
      // Loading the controls fires their change handlers, which may enable Apply. It is reset
      // because the user has changed nothing yet.
      this.btnSettingApply.Enabled = false;
      //if everyting equals empty check for default
      if (this.cmbServerName.Text == string.Empty && this.comboBoxConnectionFile.Text == string.Empty)
        for (int i = 0; i < this.cmbServerName.Items.Count; i++)
        {
          // When neither a server nor a file is configured, each listed server is selected in turn
          // and its databases are read. The loop stops at the first server that has the default
          // database name.
          this.cmbServerName.SelectedIndex = i;
          this.Init_Database_List();
          if (this.Select_Default_Database())
            return;
        }
    }

    private bool Select_Default_Database()
    {
      // Matches the name exactly and selects the first equal entry; an empty list returns false so
      // the caller tries the next server.
      foreach (string name in this.cmbDatabaseName.Items)
        if (name == ConstsToRefactor.Default_Database_Name)
        {
          this.cmbDatabaseName.SelectedItem = name;
          return true;
        }

      return false;
    }

    /// <summary>
    /// Fills the login boxes from the values SaveLoginSettings stored after the last successful
    /// login; a password not remembered was stored as an empty string.
    /// </summary>
    private void Load_Login_Settings()
    {
      this.chkRememberMyPassword.Checked = this._connectionSettings.IsRememberPassword;
      this.chkSignMeInAutomatically.Checked = this._connectionSettings.IsSignInAutomatically;
      this.txtLoginUserName.Text = this._connectionSettings.RememberedUserName;
      this.txtLoginPassword.Text = this._connectionSettings.RememberedPassword;
    }

    /// <summary>
    /// The SMO enumeration runs on the UI thread, so the form does not respond until it returns;
    /// the wait cursor signals this.
    /// </summary>
    private void Init_Instance_List()
    {
      this.cmbServerName.DisplayMember = "Name";
      this.Cursor = Cursors.WaitCursor;
      // Passing false asks for servers on the network, not only local ones. The result is a table
      // whose Name column is displayed.
      this.cmbServerName.DataSource = SmoApplication.EnumAvailableSqlServers(false);
      this.Cursor = Cursors.Default;
    }

    private void Init_Database_List()
    {
      // Cleared before the server is contacted, so names from a previously chosen server never
      // remain in the list.
      this.cmbDatabaseName.Items.Clear();
      this.Cursor = Cursors.WaitCursor;
      // The combo text is used, so a typed server name works as well as one picked from the list.
      var server = this.cmbServerName.Text;
      var srv = new Server(server);
      try
      {
        // Any failure to reach the server leaves the list empty. The cursor is restored either
        // way.
        foreach (Database db in srv.Databases)
          this.cmbDatabaseName.Items.Add(db.Name);
      }
      catch { }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Called once, from Load_Connection_Settings; items are appended to the list, not replaced.
    /// </summary>
    private void Init_Database_Type_List()
    {
      // Only SQL Server is offered. A saved type not in the list falls back to the first entry.
      this.comboBoxDatabaseType.Items.Add(EnumDatabaseType.MSSQL.ToString());
      if (this.comboBoxDatabaseType.Items.Count > 0)
      {
        var index = this.comboBoxDatabaseType.Items.IndexOf(this._connectionSettings.ConnectionDatabaseType.ToString());
        if (index >= 0)
          this.comboBoxDatabaseType.SelectedIndex = index;
        else
          this.comboBoxDatabaseType.SelectedIndex = 0;
      }
    }

    private void Init_Connection_File_List()
    {
      // A null list is replaced by an empty one, so the combo box always holds at least the empty
      // entry and the sentinel.
      var dataSource = this._connectionSettings.ConnectionFilePairList ?? new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
      // The list always ends with an empty entry and then the sentinel. Other code relies on the
      // sentinel being last and skips both entries when saving or deleting.
      dataSource.Add(new System.Collections.Generic.KeyValuePair<string, string>(string.Empty, string.Empty));
      dataSource.Add(new System.Collections.Generic.KeyValuePair<string, string>(this._connectionSettings.DefaultNewConnectionFileText, this._connectionSettings.DefaultNewConnectionFileText));
      this.comboBoxConnectionFile.DisplayMember = "Value";
      this.comboBoxConnectionFile.DataSource = null;
      this.comboBoxConnectionFile.DataSource = dataSource;
      // Falls back to the first entry when the saved selection is not in the list.
      var selectedIndex = this.comboBoxConnectionFile.Items.IndexOf(this._connectionSettings.SelectedConnectionFileNamePair);
      if (selectedIndex >= 0)
        this.comboBoxConnectionFile.SelectedIndex = selectedIndex;
      else
        this.comboBoxConnectionFile.SelectedIndex = 0;
    }

    /// <summary>
    /// Returns the new session on success, or null when a step stops the login after showing its
    /// message. A failed connection surfaces as LogonException, which both shown callers catch;
    /// other exceptions propagate.
    /// </summary>
    public DesktopSession LoginToDb(string loginName, string password, string factoryPath)
    {
      DesktopSession desktopSession = null;
      try
      {
        // The control stays disabled for the whole login; the finally block re-enables it on every
        // return and exception.
        this.Enabled = false;
        // Repaints at once so the disabled control is visible before the blocking connection and
        // login work starts.
        this.Refresh();

        // The database type is fixed to SQL Server here, whatever type the settings hold.
        var factory = new BLFactory(factoryPath, EnumDatabaseType.MSSQL);
        // TestConnection reads _connectionSettings, not the controls, so the panel values must be
        // saved first or the previously saved connection would be tested.
        SaveConnectionSettings();
        // TestConnection throws rather than returning an empty string, so this check only stops a
        // string made of whitespace.
        string connString = this.TestConnection(factory);
        if (string.IsNullOrWhiteSpace(connString))
          return null;
        // This one connection serves the authentication, the schema update and the creation of the
        // new session below.
        var tempConn = new DbConn(factory, connString, 0, 1, 1, "office");
        // Read from the settings saved a few lines above, so a logon button clicked before Login
        // is already reflected.
        var isIdUsernameLogon = this._connectionSettings.UseActiveDirectory == false;
        // Only application logins need a typed name, since Active Directory supplies it below.
        // This check runs after the connection test, so a bad connection is reported first.
        if (isIdUsernameLogon && loginName == string.Empty)
        {
          this.lblErrorMessage.Text = MessageStrings.Message_CheckLogin_UserNameEmpty;
          return null;
        }

        this.Refresh();
        UserInfo userInfo = null;
        if (this._connectionSettings.UseActiveDirectory)
        {
          // LoginWithActiveDirectory shows its own message boxes and does not write
          // lblErrorMessage, so the label keeps any older text.
          userInfo = LoginWithActiveDirectory(tempConn);
          if (userInfo == null) return null;
          // The session is created under the directory user's login name, not the typed one.
          loginName = userInfo.User_Login_Name;
        }
        else
        {
          // On failure StandardLogin writes the reason to lblErrorMessage and selects the field to
          // retry.
          userInfo = StandardLogin(tempConn, loginName, password);
          if (userInfo == null) return null;
        }

        // Schema updates run only after the user is authenticated, and before the session is
        // created against the database.
        var sqlManager = new SqlUpdateManager(tempConn);
        sqlManager.RunSqlUpdater(null);

        this.SaveConnectionSettings();
        // Login settings are saved only after authentication succeeds, so remembered credentials
        // always come from a successful login.
        this.SaveLoginSettings();

        var progress = new UiProgressBar();
        // The dialog is closed in the finally block, so an exception from CreateSessionState does
        // not leave it open.
        progress.ShowLoadingDialog(null, "Creating session...");
        try
        {

          // For Active Directory, loginName now holds the directory user's login name, so the
          // session belongs to that account.
          desktopSession = DesktopContextBase.CreateSessionState(loginName, tempConn, factoryPath, true);
          _session = desktopSession;
        }
        finally
        {
          progress.Close();
        }

        // Returning null leaves DialogResult unset, so the login form stays open.
        if (!this.CheckLicensingAndICare(desktopSession, userInfo))
          return null;

        // Only shows a reminder; unlike the licence check above, its outcome does not stop the
        // login.
        CheckICareExpired(desktopSession, userInfo.User_ID);

        // True means the EULA was declined and the application is exiting.
        if (this.FirstTimeLogin(desktopSession))
          return null;

        string exepath = FolderUtility.GetRunningExePath();
        var protocolInstaller = new CustomUrlProtocolInstaller("meltarex", true, exepath);
        // Registers the custom URL protocol for the running executable on every successful login,
        // before the first-run setup.
        protocolInstaller.Install();

        this.FirstTimeRunOnNewWindowsProfile(desktopSession);

        this.lblErrorMessage.Text = string.Empty;
        var form = this.FindForm();
        // Setting DialogResult closes the hosting form when it is shown modally. It is the last
        // step, so it happens only after every check has passed.
        form.DialogResult = DialogResult.OK;
      }
      finally
      {
        // Re-enabling also runs when DialogResult has already closed the form, and when an
        // exception is on its way to the caller.
        this.Enabled = true;
      }

      return desktopSession;
    }

    private void FirstTimeRunOnNewWindowsProfile(SessionBase session)
    {
      // Runs on the first start in a Windows profile after install. The XP key is added only on
      // Windows XP; the IE compatibility key is added on every version.
      if (_connectionSettings.IsFirstTimeRunOnWindowsProfileAfterInstall)
      {
        ShortcutsUtility.InstallShortcuts();
        if (ZendaRex.Helper.Environment.OperatingSystemHelper.IsWindowsVersionXP())
          CommonFunction.InstallWindowsXpOffice2007InternetExplorerPreviewerRegistryKeys(true);
        CommonFunction.InstallLatestIEPreviwerCompatibilityRegistryKey(true);
      }
    }

    /// <summary>
    /// Returns true only when the EULA was declined; first use with the EULA accepted or skipped,
    /// and every later login, return false.
    /// </summary>
    private bool FirstTimeLogin(SessionBase session)
    {
      // The flag is converted through Int32, so any non-zero value means first use.
      if (Convert.ToBoolean(Convert.ToInt32(session.UserProfileSettings.First_Time_IO_Opened)))
      {
        // Full-text setup runs only when it is installed on the server and its service can be
        // started; otherwise the login continues without it.
        if (session.DbConnSettings.SqlFullTextInstalled == ZendaRex.Helper.Sql.SqlEnums.EnumSqlInstalled.Installed)
          if (FullTextHelper.TryStartFullTextService())
            CommonFunction.InstallFullTextForPelsaRio(session, false, false);

        if (this._isShowEula)
          if (!FormManager.OpenFormEula())
          {
            // Exits the application before the first-use flag is cleared, so the next start asks
            // again.
            DesktopContext.Context.ExitApplication();
            return true;
          }

        // The flag is cleared only after the EULA is accepted or skipped, so declining shows it
        // again next time.
        session.UserProfileSettings.First_Time_IO_Opened = false;
      }

      return false;
    }

    /// <summary>
    /// Shows the iCare reminder at most about once a month, and only when the licence does not
    /// cover updates. A last display 35 days ago is earlier than one month ago, so the reminder
    /// shows again; one 20 days ago is not.
    /// </summary>
    private static void CheckICareExpired(SessionBase session, int userId)
    {
      var licensor = session.DomainGateway.Licensor;
      var userManager = new BLUserManager(session);
      var userProfile = userManager.Read_User_Profile_ByUserID(userId);
      // A user with no stored profile gets no reminder and no date update.
      if (userProfile == null) return;

      if (!licensor.IsLicenseValidForICareUpdates(session))
        if (Convert.ToDateTime(userProfile.UserProfileSettings.ICareExpiredLastDisplayed) < DateTime.Today.AddMonths(-1))
        {
          if (SessionBase.IsUsingLicensing)
          {
            FormManager.Open_FormICareExpiredForUpdates(session, userId);
            // Stored as an ISO 8601 date only, and updated only when the reminder was actually
            // shown.
            userProfile.UserProfileSettings.ICareExpiredLastDisplayed = DateTime.Today.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
          }
        }
    }

    /// <summary>
    /// Steps run in this order: try to fetch a new iCare key, claim a session licence, then install
    /// updates if the licence covers them. Only the session licence step can fail the login.
    /// </summary>
    private bool CheckLicensingAndICare(SessionBase session, UserInfo userInfo)
    {
      // Without licensing, login always passes this check.
      if (!SessionBase.IsUsingLicensing)
        return true;

      var remote = new LicenseRemoteUpdater(session);
      // The outcome of fetching a new key is not checked; the session licence request below
      // decides whether login continues.
      remote.TryGetNewICareLicenseKey();

      var licensor = session.DomainGateway.Licensor;
      if (!licensor.TryGiveUserASessionLicenseOnLogin())
      {
        // Auto sign-in is switched off and saved, so the next start does not repeat a login that
        // could not get a licence.
        this.chkSignMeInAutomatically.Checked = false;
        this.SaveLoginSettings();
        return false;
      }

      // Updates install only when the licence is valid for them, and the method returns true
      // either way.
      if (licensor.IsLicenseValidForICareUpdates(session))
      {
        var installer = new ClientUpdateManager();
        installer.InstallICareUpdates();
      }

      return true;
    }

    private UserInfo StandardLogin(DbConn tempConn, string loginName, string password)
    {
      Login_Status status;

      // Uses a short-lived session on tempConn, separate from the DesktopSession created later in
      // LoginToDb.
      var tempSession = new DbConnOnlyAdminSessionWithNoCache(tempConn);
      var userManager = new BLUserManager(tempSession);
      // The userInfo returned by Check_Login is passed on only when status is Success; every other
      // branch returns null.
      var userInfo = userManager.Check_Login(loginName, password, true, out status);

      // Each failure status sets the message label and selects the field to retry. A status not
      // listed falls to the generic error.
      if (status == Login_Status.Success)
      { }
      else if (status == Login_Status.Error_Pass_Must_Be_Encrypted)
      {
        this.txtLoginUserName.SelectAll();
        this.lblErrorMessage.Text = "Pass must be encrypted at the databae";
        return null;
      }
      else if (status == Login_Status.Error_Login_Name)
      {
        // A wrong name and a wrong password show the same message; only the field that gets
        // selected differs.
        this.txtLoginUserName.SelectAll();
        this.lblErrorMessage.Text = "Invalid user or pass";
        return null;
      }
      else if (status == Login_Status.Error_Password)
      {
        this.txtLoginPassword.SelectAll();
        this.lblErrorMessage.Text = "Invalid user or pass";
        return null;
      }
      else if (status == Login_Status.Error_Invalid_Database)
      {
        // Focus moves to the database box rather than the credentials, because the chosen database
        // is the problem.
        this.cmbDatabaseName.Select();
        this.lblErrorMessage.Text = "This is not a valid MeltaRex database";
        return null;
      }

      else
      {
        this.lblErrorMessage.Text = "Error logging in";
        return null;
      }

      return userInfo;
    }

    /// <summary>
    /// Returns null when the machine is not on a domain, the directory login fails, or no
    /// application account exists and none is created. Messages are shown here.
    /// </summary>
    static UserInfo LoginWithActiveDirectory(DbConn tempConn)
    {
      // This session reads the auto-create setting and existing users; a full DesktopSession is
      // built only when a user must be created.
      var tempSession = new DbConnOnlyAdminSessionWithNoCache(tempConn);
      UserInfo userInfo = null;

      if (!LoginActiveDirectory.IsOnDomain())
      {
        MessageManager.Show_Information("You cannot use active directory login as you are not connected to a domain.");
        return userInfo;
      }

      // A failed directory login returns null here without showing any message in this method.
      bool isActiveDirectoryLoginSuccessful = LoginActiveDirectory.IsActiveDirectoryLoginSuccessful(tempConn);
      if (!isActiveDirectoryLoginSuccessful)
        return userInfo;

      var activeDirectoryUser = LoginActiveDirectory.GetActiveDirectoryUser();
      // The application user is looked up by the directory account name, not by the display name
      // or email.
      var ioUser = LoginActiveDirectory.GetMeltaRexUserFromAdLoginName(activeDirectoryUser.AccountName);
      //PelsaRio User does not exist so create new one, if user has allowed this
      if (ioUser == null)
      {
        var systemInformationManager = new BLSystemInformationManager(tempSession);
        // A missing setting defaults to "False", so accounts are created automatically only when
        // the setting is explicitly enabled.
        var createUserAutomatically = Convert.ToBoolean(systemInformationManager.Read_System_Information_ByKey_FromDb(EnumSystemInformationKey.ActiveDirectoryAllowUsersToCreateNewAccounts, false.ToString()));
        if (createUserAutomatically)
        {
          // Even when creation is enabled, the user must confirm before an account is created.
          if (MessageManager.Show_Question_YesNo(string.Format("Active directory username: '{0}' does not exist in MeltaRex. Would you like to create a new pelsario account? WARNING: If you already have an pelsario account click no and consult your system administrator.", activeDirectoryUser.AccountName)) == DialogResult.No)
            return userInfo;

          var progress = new UiProgressBar();
          progress.ShowLoadingDialog(null, "Creating user...");

          // A separate DesktopSession on tempConn is built just for creating the user; LoginToDb
          // creates the real session afterwards.
          var desktopSession = new DesktopSession("office", tempConn, null, true);
          userInfo = LoginActiveDirectory.CreateNewUser(desktopSession, activeDirectoryUser.Firstname, activeDirectoryUser.Lastname, activeDirectoryUser.Email, activeDirectoryUser.DisplayName, activeDirectoryUser.AccountName);
          // The progress dialog is closed only after CreateNewUser returns.
          progress.Close();
        }
        else
        {
          MessageManager.Show_Information(string.Format("Active directory username: '{0}' does not exist in MeltaRex. Consult your system administrator to create this.", activeDirectoryUser.AccountName));
          return userInfo;
        }
      }
      else
      {
        var userManager = new BLUserManager(tempSession);
        // The full user record is reread by ID from the database rather than taken from the lookup
        // result.
        userInfo = userManager.Read_User_Info_ByID_FromDb(ioUser.UserId);
      }

      return userInfo;
    }

    /// <summary>
    /// Builds the connection string from the selected file or from the saved details, then tests
    /// it. An empty string throws LogonException with the builder's message. A test failure is
    /// rethrown as LogonException carrying the original message.
    /// </summary>
    private string TestConnection(BLFactory factory)
    {
      string connString = string.Empty;
      // Starts from the saved type; a connection file may replace it below.
      var dbType = (EnumDatabaseType)this._connectionSettings.ConnectionDatabaseType;
      string errMsg;
      if (this._connectionSettings.UseConnectionFile)
      {
        // A null file name gives the not-selected message. An empty key, saved when the empty
        // entry was selected, is passed on to the file reader instead.
        if (this._connectionSettings.SelectedConnectionFileName != null)
        {
          EnumDatabaseType dbTypeFromFile;
          connString = BLSystemInformationManager.Get_Connection_String_From_File(dbType, this._connectionSettings.SelectedConnectionFileName, out dbTypeFromFile, out errMsg);
          // The database type recorded in the file overrides the saved type.
          if (dbTypeFromFile != dbType)
            dbType = dbTypeFromFile;
        }
        else
        {
          connString = string.Empty;
          errMsg = MessageStrings.Message_TestConnection_ConnectionFileNotSelected;
        }
      }
      else
        connString = BLSystemInformationManager.Format_ConnectionString(dbType, this._connectionSettings.ServerName, this._connectionSettings.Database, this._connectionSettings.UseWindowsAuthentication, this._connectionSettings.UserName, this._connectionSettings.Password, out errMsg);

      if (connString != string.Empty)
      {
        try
        {
          // Failures of either the connection test or the FileStream permission test end up in the
          // catch below.
          this.TestConnection(factory, connString, this._connectionSettings.Database);
        }
        catch (Exception ex)
        {
          // Only the message is kept and the original exception is not attached as InnerException.
          // The Test Connection button's InnerException fallback therefore shows this message.
          throw new LogonException(ex.Message);
        }
      }
      else
        throw new LogonException(errMsg);

      return connString;
    }

    /// <summary>
    /// Save settings if they have changed
    /// </summary>
    internal void SaveSettingsIfChanged()
    {
      // Reading the property may open the file dialog before anything is saved.
      if (Is_Connection_Setting_Changed)
        this.SaveConnectionSettings();
    }

    /// <summary>
    /// Get connect time
    /// </summary>
    /// <returns></returns>
    private int GetConnectionTimeout()
    {
      return SettingsManager.GetConnectionTimeout(this.txtCommandTimeoutSecond.Text);
    }

    /// <summary>
    /// Test a connection with a connection string.
    /// </summary>
    /// <param name="factory"></param>
    /// <param name="connString"></param>
    /// <param name="dbGuid"></param>
    internal void TestConnection(BLFactory factory, string connString, string dbGuid)
    {
      // Failures from either test reach the caller as exceptions.
      var connection = new DbConn(factory, connString, 0, 1, 1, "office");
      // Each test builds its own DbConn and session; LoginToDb builds a fresh connection for the
      // real login afterwards.
      var session = new DbConnOnlyAdminSessionWithNoCache(connection);
      var systemInformationManager = new BLSystemInformationManager(session);
      systemInformationManager.Test_Connection(false);
      // A failing TestFileStreamPermission also fails the test, even when the connection itself
      // works.
      systemInformationManager.TestFileStreamPermission();
    }

    /// <summary>
    /// Save the login settings
    /// </summary>
    internal void SaveLoginSettings()
    {
      // The user name is always remembered. The password is kept only when the box is ticked,
      // otherwise it is cleared.
      this._connectionSettings.IsRememberUserName = true;
      // Automatic sign-in is stored separately from remembering the password. With it on and the
      // password not remembered, the next automatic sign-in sends the empty remembered password.
      this._connectionSettings.IsRememberPassword = this.chkRememberMyPassword.Checked;
      this._connectionSettings.IsSignInAutomatically = this.chkSignMeInAutomatically.Checked;
      if (this._connectionSettings.IsRememberUserName)
        this._connectionSettings.RememberedUserName = this.txtLoginUserName.Text;
      else
        this._connectionSettings.RememberedUserName = "";
      if (this._connectionSettings.IsRememberPassword)
        this._connectionSettings.RememberedPassword = this.txtLoginPassword.Text;
      else
        this._connectionSettings.RememberedPassword = "";
    }

    /// <summary>
    /// Change the size of the form. True = Larger (settings), False = Smaller (login).
    /// </summary>
    /// <param name="fullSize"></param>
    private void Change_Form_Size(bool fullSize)
    {
      Form form = this.FindForm();

      // Width grows before the settings panel appears, and shrinks only after the panel hides. The
      // control must sit on a form.
      if (fullSize)
      {
        form.Width = _Default_Full_Width;
        // panel7 holds the show-settings edge button, so it is hidden while the settings panel is
        // open and shown again when it closes.
        panel7.Visible = false;
        pnlSettings.Visible = true;
      }
      else
      {
        panel7.Visible = true;
        pnlSettings.Visible = false;
        form.Width = _Default_Main_Width;
      }
    }

    /// <summary>
    /// Enable or Disable the panel
    /// </summary>
    private void Eval_Connection_Details_Panel()
    {
      // The two radio buttons share groupBox1, so exactly one of the details and file panels is
      // enabled at a time.
      pnlConnectionDetails.Enabled = this.radUseConnectionDetails.Checked;
    }

    /// <summary>
    /// Enable or Disable the Panel
    /// </summary>
    private void Eval_Connection_File_Panel()
    {
      pnlConnectionFile.Enabled = this.radUseConnectionFile.Checked;
    }

    /// <summary>
    /// Init_Database_Type_List lists only MSSQL, so in details mode this check box ends up enabled.
    /// </summary>
    private void Eval_Authentication_Mode_CheckBox()
    {
      // In connection-file mode the check box's Enabled state is left unchanged.
      if (this.radUseConnectionDetails.Checked)
        if (this.comboBoxDatabaseType.Text == EnumDatabaseType.MSSQL.ToString())
          this.chkUseWindowsAuthentication.Enabled = true;
        else
          this.chkUseWindowsAuthentication.Enabled = false;
    }

    /// <summary>
    /// Enable or Disable the logon panel
    /// </summary>
    private void Eval_Connection_Login_Panel()
    {
      // For SQL Server, username and password apply only without Windows authentication.
      if (this.radUseConnectionDetails.Checked)
        if (this.comboBoxDatabaseType.Text == EnumDatabaseType.MSSQL.ToString())
          pnlConnectionLogin.Enabled = !this.chkUseWindowsAuthentication.Checked;
        else
          pnlConnectionLogin.Enabled = true;
    }

    /// <summary>
    /// Delete the connection file from the combobox but not the file itself
    /// </summary>
    private void Delete_Connection_File()
    {
      if (this.comboBoxConnectionFile.DataSource != null)
      {
        if (this.comboBoxConnectionFile.SelectedItem != null)
        {
          var dataSource = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)this.comboBoxConnectionFile.DataSource;
          var selectedItem = (System.Collections.Generic.KeyValuePair<string, string>)this.comboBoxConnectionFile.SelectedItem;
          // The empty entry and the sentinel cannot be removed.
          if (selectedItem.Key != string.Empty && selectedItem.Key != this._connectionSettings.DefaultNewConnectionFileText)
            if (MessageManager.Show_Question_YesNo(MessageStrings.Question_DeleteConnectionFile_Confirm) == DialogResult.Yes)
            {
              // Selection moves off the item before removal so the combo box never points at a
              // removed entry.
              this.comboBoxConnectionFile.SelectedIndex = 0;
              // IndexOf matches by value, so the entry is found by both path and name after the
              // selection has moved to index 0.
              int index = dataSource.IndexOf(selectedItem);
              if (index != -1)
              {
                dataSource.RemoveAt(index);
                this.comboBoxConnectionFile.DisplayMember = "Value";
                this.comboBoxConnectionFile.DataSource = null;
                // Rebinding the same edited list makes the combo box drop the removed entry.
                this.comboBoxConnectionFile.DataSource = dataSource;

                // Index Count - 1 is the sentinel, and selecting it would open the file dialog.
                // The next item is chosen only when it lies below that slot; otherwise the
                // previous one is chosen. Removing b from [a, b, "", sentinel] gives [a, "",
                // sentinel] and selects the empty entry at index 1.
                if (index < dataSource.Count - 1)
                {
                  comboBoxConnectionFile.SelectedIndex = index;
                  return;
                }

                // Reached only when the removed entry sat just before the sentinel. Removing b at
                // index 2 from [a, "", b, sentinel] gives [a, "", sentinel] and selects index 1,
                // the empty entry.
                if (index - 1 >= 0)
                  this.comboBoxConnectionFile.SelectedIndex = index - 1;
              }
            }
        }
      }
    }

    /// <summary>
    /// Copies every panel value into _connectionSettings. It is the only method here that writes
    /// ServerName, Database, UseActiveDirectory and the other non-machine connection properties,
    /// and LoginToDb calls it before testing.
    /// </summary>
    internal void SaveConnectionSettings()
    {
      // Stored as the combo text, which is an enum name filled in by Init_Database_Type_List.
      this._connectionSettings.ConnectionDatabaseTypeName = this.comboBoxDatabaseType.Text;
      // The box text is stored as it is, the same text Is_Connection_Setting_Changed later
      // compares and restores.
      this._connectionSettings.CommandTimeoutDisplayText = this.txtCommandTimeoutSecond.Text;
      this._connectionSettings.UseConnectionFile = !this.radUseConnectionDetails.Checked;
      this._connectionSettings.ServerName = this.GetServerName();
      this._connectionSettings.Database = this.cmbDatabaseName.Text;
      this._connectionSettings.UseWindowsAuthentication = this.chkUseWindowsAuthentication.Checked;
      // This is where a logon button click becomes the saved UseActiveDirectory that LoginToDb
      // reads.
      this._connectionSettings.UseActiveDirectory = this._isUseActiveDirectory;
      this._connectionSettings.UserName = this.txtConnectionUserName.Text;
      this._connectionSettings.Password = this.txtConnectionPassword.Text;
      if (this.comboBoxConnectionFile.DataSource != null)
      {
        var dataSource = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)this.comboBoxConnectionFile.DataSource;
        System.Collections.Generic.List<string> connectionFileNames = new System.Collections.Generic.List<string>();
        for (int i = 0; i < dataSource.Count; i++)
        {
          // The empty entry and the sentinel are not saved as connection files.
          if (dataSource[i].Key != string.Empty && dataSource[i].Key != this._connectionSettings.DefaultNewConnectionFileText && dataSource[i].Key != this._connectionSettings.DefaultNewConnectionFileText)
            connectionFileNames.Add(dataSource[i].Key);
        }
        // The list order of the combo box is kept, minus the empty entry and the sentinel.
        this._connectionSettings.ConnectionFileList = connectionFileNames.ToArray();
      }

      if (this.comboBoxConnectionFile.SelectedItem != null)
      {
        var selectedItem = (KeyValuePair<string, string>)this.comboBoxConnectionFile.SelectedItem;
        // Selecting the empty entry saves an empty string, not null, so TestConnection passes it
        // to the file reader rather than reporting that no file is selected.
        this._connectionSettings.SelectedConnectionFileName = selectedItem.Key;
      }

      //Say that the connection settings have changed so we don't keep trying for a default.
      this._connectionSettings.IsSettingConfigured = true;

      // Nothing is pending after saving, so Apply is disabled.
      this.btnSettingApply.Enabled = false;
    }

    /// <summary>
    /// Get the servername. If local it will find out the servername of the db.
    /// </summary>
    /// <returns></returns>
    private string GetServerName()
    {
      // Any name other than "(local)" is only upper-cased, without contacting the server.
      var serverName = this.cmbServerName.Text;
      // A "(local)" name, in any case, is replaced by the name SMO reports. The result is always
      // upper case; "myserver" becomes "MYSERVER".
      if (cmbServerName.Text.ToUpper() == "(LOCAL)")
      {
        var smoServer = new Server(cmbServerName.Text);
        serverName = smoServer.Name;
      }
      return serverName.ToUpper();
    }

    #region --- Logon User Type Events ---

    private void btnActiveDirectory_Click(object sender, EventArgs e)
    {
      // Marks the settings as changed so the logon type is saved on the next login.
      this._isLogonTypeChanged = true;
      // Neither logon button saves anything; the choice waits for SaveConnectionSettings, which
      // LoginToDb calls.
      this._isUseActiveDirectory = true;

      UpdateLogonTypeControls();
    }

    private void btnIOLogin_Click(object sender, EventArgs e)
    {
      this._isLogonTypeChanged = true;
      this._isUseActiveDirectory = false;

      UpdateLogonTypeControls();
    }

    /// <summary>
    /// Called after loading and on each logon button click; it changes only appearance and the two
    /// login boxes, not any stored setting.
    /// </summary>
    private void UpdateLogonTypeControls()
    {
      // Active Directory sign-in uses no typed credentials, so both boxes are disabled.
      if (_isUseActiveDirectory)
      {
        btnIOLogin.BackColor = Color.White;
        btnIOLogin.ForeColor = Color.Black;
        btnActiveDirectory.BackColor = DARKGREY_COLOUR;
        btnActiveDirectory.ForeColor = Color.White;
        txtLoginUserName.Enabled = false;
        txtLoginPassword.Enabled = false;
      }
      else
      {
        btnActiveDirectory.BackColor = Color.White;
        btnActiveDirectory.ForeColor = Color.Black;
        btnIOLogin.BackColor = DARKGREY_COLOUR;
        btnIOLogin.ForeColor = Color.White;
        txtLoginUserName.Enabled = true;
        txtLoginPassword.Enabled = true;
      }
    }

    #endregion
    #endregion

    #region --- Designer Code ---
    internal System.Windows.Forms.Button btnLoginIn;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnShowSettings;
    private System.Windows.Forms.Panel pnlLogin;
    private System.Windows.Forms.Panel pnlSettings;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label lblUsername;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.TextBox txtLoginUserName;
    private System.Windows.Forms.TextBox txtLoginPassword;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.CheckBox chkSignMeInAutomatically;
    private System.Windows.Forms.CheckBox chkRememberMyPassword;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Button btnHideSettings;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.Panel panel11;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Panel pnlConnectionFile;
    private System.Windows.Forms.RadioButton radUseConnectionFile;
    private System.Windows.Forms.Panel pnlConnectionDetails;
    private System.Windows.Forms.RadioButton radUseConnectionDetails;
    private System.Windows.Forms.Label label4;//IF REMOVE THESE REMOVE ALSO IN DESIGNER
    private System.Windows.Forms.Panel panel13;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.Panel panel14;
    private System.Windows.Forms.ComboBox comboBoxDatabaseType;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.CheckBox chkUseWindowsAuthentication;
    private System.Windows.Forms.Panel pnlConnectionLogin;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.TextBox txtConnectionPassword;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Panel panel15;
    private System.Windows.Forms.TextBox txtConnectionUserName;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    /// <summary>
    /// The designer hides this box and its two labels, so the user cannot edit the timeout; the box
    /// still holds the saved display text that is compared and saved.
    /// </summary>
    internal System.Windows.Forms.TextBox txtCommandTimeoutSecond;
    private System.Windows.Forms.Panel panel18;
    /// <summary>
    /// DropDownList style, so Text is the selected entry's Value. For the sentinel that equals
    /// DefaultNewConnectionFileText, because its key and value are the same text.
    /// </summary>
    private System.Windows.Forms.ComboBox comboBoxConnectionFile;
    /// <summary>
    /// Multiselect is on and the filter offers UDL and XML files, so several connection files can
    /// be added in one pass.
    /// </summary>
    private OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Panel panel19;
    private System.Windows.Forms.Panel panel20;
    /// <summary>
    /// Starts disabled in the designer and is enabled only by the drop-down handlers or a detected
    /// change.
    /// </summary>
    internal System.Windows.Forms.Button btnSettingApply;
    private System.Windows.Forms.Button btnSettingCancel;
    private System.Windows.Forms.Button btnTestConnection;
    private Panel panel21;
    private ComboBox cmbDatabaseName;
    /// <summary>
    /// Left in the editable drop-down style, so a server name can be typed as well as picked from
    /// the enumerated list.
    /// </summary>
    private ComboBox cmbServerName;
    private Button btnNewDatabase;
    private Label lblClientVersion;
    private Button btnSettings;
    private Button btnClose;
    private Button btnSetMachineDefaultSettings;
    private Label lblErrorMessage;
    private PictureBox pictureBox1;
    internal Button btnActiveDirectory;
    internal Button btnIOLogin;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds the tooltip created in InitializeComponent; the child controls are
      // disposed by the base class.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Created in InitializeComponent as the container that owns toolTip1.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcLogin));
      this.btnLoginIn = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.pnlLogin = new System.Windows.Forms.Panel();
      this.panel21 = new System.Windows.Forms.Panel();
      this.lblClientVersion = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.btnSettings = new System.Windows.Forms.Button();
      this.panel6 = new System.Windows.Forms.Panel();
      this.lblErrorMessage = new System.Windows.Forms.Label();
      this.chkSignMeInAutomatically = new System.Windows.Forms.CheckBox();
      this.chkRememberMyPassword = new System.Windows.Forms.CheckBox();
      this.lblUsername = new System.Windows.Forms.Label();
      this.txtLoginPassword = new System.Windows.Forms.TextBox();
      this.txtLoginUserName = new System.Windows.Forms.TextBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.panel3 = new System.Windows.Forms.Panel();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnActiveDirectory = new System.Windows.Forms.Button();
      this.btnIOLogin = new System.Windows.Forms.Button();
      this.panel7 = new System.Windows.Forms.Panel();
      this.btnShowSettings = new System.Windows.Forms.Button();
      this.pnlSettings = new System.Windows.Forms.Panel();
      this.panel9 = new System.Windows.Forms.Panel();
      this.panel10 = new System.Windows.Forms.Panel();
      this.panel11 = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.panel19 = new System.Windows.Forms.Panel();
      this.btnNewDatabase = new System.Windows.Forms.Button();
      this.btnTestConnection = new System.Windows.Forms.Button();
      this.pnlConnectionFile = new System.Windows.Forms.Panel();
      this.panel18 = new System.Windows.Forms.Panel();
      this.comboBoxConnectionFile = new System.Windows.Forms.ComboBox();
      this.radUseConnectionFile = new System.Windows.Forms.RadioButton();
      this.pnlConnectionDetails = new System.Windows.Forms.Panel();
      this.pnlConnectionLogin = new System.Windows.Forms.Panel();
      this.panel16 = new System.Windows.Forms.Panel();
      this.txtConnectionPassword = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.panel15 = new System.Windows.Forms.Panel();
      this.txtConnectionUserName = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.chkUseWindowsAuthentication = new System.Windows.Forms.CheckBox();
      this.panel13 = new System.Windows.Forms.Panel();
      this.cmbDatabaseName = new System.Windows.Forms.ComboBox();
      this.label5 = new System.Windows.Forms.Label();
      this.panel12 = new System.Windows.Forms.Panel();
      this.cmbServerName = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.radUseConnectionDetails = new System.Windows.Forms.RadioButton();
      this.panel17 = new System.Windows.Forms.Panel();
      this.label10 = new System.Windows.Forms.Label();
      this.txtCommandTimeoutSecond = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.panel14 = new System.Windows.Forms.Panel();
      this.comboBoxDatabaseType = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.panel20 = new System.Windows.Forms.Panel();
      this.btnSetMachineDefaultSettings = new System.Windows.Forms.Button();
      this.btnSettingApply = new System.Windows.Forms.Button();
      this.btnSettingCancel = new System.Windows.Forms.Button();
      this.panel8 = new System.Windows.Forms.Panel();
      this.btnHideSettings = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.panel1.SuspendLayout();
      this.pnlLogin.SuspendLayout();
      this.panel21.SuspendLayout();
      this.panel5.SuspendLayout();
      this.panel6.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel7.SuspendLayout();
      this.pnlSettings.SuspendLayout();
      this.panel9.SuspendLayout();
      this.panel10.SuspendLayout();
      this.panel11.SuspendLayout();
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
      this.panel17.SuspendLayout();
      this.panel14.SuspendLayout();
      this.panel20.SuspendLayout();
      this.panel8.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // btnLoginIn
      // 
      this.btnLoginIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(51)))), ((int)(((byte)(96)))));
      this.btnLoginIn.FlatAppearance.BorderSize = 0;
      this.btnLoginIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnLoginIn.Font = new System.Drawing.Font("Segoe UI", 14F);
      this.btnLoginIn.ForeColor = System.Drawing.Color.White;
      this.btnLoginIn.Location = new System.Drawing.Point(199, 7);
      this.btnLoginIn.Name = "btnLoginIn";
      this.btnLoginIn.Size = new System.Drawing.Size(101, 39);
      this.btnLoginIn.TabIndex = 6;
      this.btnLoginIn.Text = "Login";
      this.btnLoginIn.UseVisualStyleBackColor = false;
      this.btnLoginIn.Click += new System.EventHandler(this.btnLoginIn_Click);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Transparent;
      this.panel1.Controls.Add(this.pnlLogin);
      this.panel1.Controls.Add(this.pnlSettings);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(766, 481);
      this.panel1.TabIndex = 3;
      // 
      // pnlLogin
      // 
      this.pnlLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
      this.pnlLogin.Controls.Add(this.panel21);
      this.pnlLogin.Controls.Add(this.panel5);
      this.pnlLogin.Controls.Add(this.panel6);
      this.pnlLogin.Controls.Add(this.panel3);
      this.pnlLogin.Controls.Add(this.panel7);
      this.pnlLogin.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlLogin.Location = new System.Drawing.Point(400, 0);
      this.pnlLogin.Name = "pnlLogin";
      this.pnlLogin.Padding = new System.Windows.Forms.Padding(3, 6, 6, 6);
      this.pnlLogin.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.pnlLogin.Size = new System.Drawing.Size(366, 481);
      this.pnlLogin.TabIndex = 5;
      // 
      // panel21
      // 
      this.panel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.panel21.Controls.Add(this.lblClientVersion);
      this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel21.ForeColor = System.Drawing.Color.Red;
      this.panel21.Location = new System.Drawing.Point(9, 441);
      this.panel21.Name = "panel21";
      this.panel21.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.panel21.Size = new System.Drawing.Size(351, 34);
      this.panel21.TabIndex = 9;
      // 
      // lblClientVersion
      // 
      this.lblClientVersion.AutoSize = true;
      this.lblClientVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblClientVersion.ForeColor = System.Drawing.Color.Black;
      this.lblClientVersion.Location = new System.Drawing.Point(264, 2);
      this.lblClientVersion.Name = "lblClientVersion";
      this.lblClientVersion.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.lblClientVersion.Size = new System.Drawing.Size(84, 23);
      this.lblClientVersion.TabIndex = 6;
      this.lblClientVersion.Text = "[Client Version]";
      this.lblClientVersion.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.panel5.Controls.Add(this.btnSettings);
      this.panel5.Controls.Add(this.btnLoginIn);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel5.Location = new System.Drawing.Point(9, 391);
      this.panel5.Name = "panel5";
      this.panel5.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.panel5.Size = new System.Drawing.Size(351, 50);
      this.panel5.TabIndex = 7;
      // 
      // btnSettings
      // 
      this.btnSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
      this.btnSettings.FlatAppearance.BorderSize = 0;
      this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnSettings.Font = new System.Drawing.Font("Segoe UI", 14F);
      this.btnSettings.ForeColor = System.Drawing.Color.White;
      this.btnSettings.Location = new System.Drawing.Point(37, 6);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size(105, 41);
      this.btnSettings.TabIndex = 8;
      this.btnSettings.Text = "Settings";
      this.btnSettings.UseVisualStyleBackColor = false;
      this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
      // 
      // panel6
      // 
      this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.panel6.Controls.Add(this.lblErrorMessage);
      this.panel6.Controls.Add(this.chkSignMeInAutomatically);
      this.panel6.Controls.Add(this.chkRememberMyPassword);
      this.panel6.Controls.Add(this.lblUsername);
      this.panel6.Controls.Add(this.txtLoginPassword);
      this.panel6.Controls.Add(this.txtLoginUserName);
      this.panel6.Controls.Add(this.lblPassword);
      this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.panel6.Location = new System.Drawing.Point(9, 173);
      this.panel6.Name = "panel6";
      this.panel6.Padding = new System.Windows.Forms.Padding(30);
      this.panel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.panel6.Size = new System.Drawing.Size(351, 218);
      this.panel6.TabIndex = 6;
      // 
      // lblErrorMessage
      // 
      this.lblErrorMessage.AutoSize = true;
      this.lblErrorMessage.ForeColor = System.Drawing.Color.DarkRed;
      this.lblErrorMessage.Location = new System.Drawing.Point(41, 188);
      this.lblErrorMessage.Name = "lblErrorMessage";
      this.lblErrorMessage.Size = new System.Drawing.Size(0, 14);
      this.lblErrorMessage.TabIndex = 7;
      // 
      // chkSignMeInAutomatically
      // 
      this.chkSignMeInAutomatically.AutoSize = true;
      this.chkSignMeInAutomatically.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.chkSignMeInAutomatically.ForeColor = System.Drawing.Color.Black;
      this.chkSignMeInAutomatically.Location = new System.Drawing.Point(36, 161);
      this.chkSignMeInAutomatically.Name = "chkSignMeInAutomatically";
      this.chkSignMeInAutomatically.Size = new System.Drawing.Size(200, 25);
      this.chkSignMeInAutomatically.TabIndex = 5;
      this.chkSignMeInAutomatically.Text = "Sign me in automatically";
      this.chkSignMeInAutomatically.UseVisualStyleBackColor = true;
      // 
      // chkRememberMyPassword
      // 
      this.chkRememberMyPassword.AutoSize = true;
      this.chkRememberMyPassword.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.chkRememberMyPassword.ForeColor = System.Drawing.Color.Black;
      this.chkRememberMyPassword.Location = new System.Drawing.Point(37, 134);
      this.chkRememberMyPassword.Name = "chkRememberMyPassword";
      this.chkRememberMyPassword.Size = new System.Drawing.Size(203, 25);
      this.chkRememberMyPassword.TabIndex = 4;
      this.chkRememberMyPassword.Text = "Remember my password";
      this.chkRememberMyPassword.UseVisualStyleBackColor = true;
      // 
      // lblUsername
      // 
      this.lblUsername.AutoSize = true;
      this.lblUsername.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.lblUsername.ForeColor = System.Drawing.Color.Black;
      this.lblUsername.Location = new System.Drawing.Point(40, 13);
      this.lblUsername.Name = "lblUsername";
      this.lblUsername.Size = new System.Drawing.Size(92, 21);
      this.lblUsername.TabIndex = 0;
      this.lblUsername.Text = "USERNAME";
      // 
      // txtLoginPassword
      // 
      this.txtLoginPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.txtLoginPassword.Location = new System.Drawing.Point(41, 98);
      this.txtLoginPassword.Name = "txtLoginPassword";
      this.txtLoginPassword.PasswordChar = '*';
      this.txtLoginPassword.Size = new System.Drawing.Size(247, 25);
      this.txtLoginPassword.TabIndex = 2;
      this.txtLoginPassword.UseSystemPasswordChar = true;
      // 
      // txtLoginUserName
      // 
      this.txtLoginUserName.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.txtLoginUserName.Location = new System.Drawing.Point(40, 41);
      this.txtLoginUserName.Name = "txtLoginUserName";
      this.txtLoginUserName.Size = new System.Drawing.Size(247, 25);
      this.txtLoginUserName.TabIndex = 1;
      // 
      // lblPassword
      // 
      this.lblPassword.AutoSize = true;
      this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.lblPassword.ForeColor = System.Drawing.Color.Black;
      this.lblPassword.Location = new System.Drawing.Point(41, 72);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(94, 21);
      this.lblPassword.TabIndex = 2;
      this.lblPassword.Text = "PASSWORD";
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.panel3.Controls.Add(this.btnClose);
      this.panel3.Controls.Add(this.btnActiveDirectory);
      this.panel3.Controls.Add(this.btnIOLogin);
      this.panel3.Controls.Add(this.pictureBox1);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(9, 6);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(351, 167);
      this.panel3.TabIndex = 4;
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.FlatAppearance.BorderSize = 0;
      this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnClose.ForeColor = System.Drawing.Color.White;
      this.btnClose.Image = global::MeltaRex.Desktop.Ui.Properties.Resources.loginclosenormal;
      this.btnClose.Location = new System.Drawing.Point(319, 3);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(26, 26);
      this.btnClose.TabIndex = 10;
      this.btnClose.UseVisualStyleBackColor = true;
      // 
      // btnActiveDirectory
      // 
      this.btnActiveDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
      this.btnActiveDirectory.FlatAppearance.BorderSize = 0;
      this.btnActiveDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnActiveDirectory.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.btnActiveDirectory.ForeColor = System.Drawing.Color.White;
      this.btnActiveDirectory.Location = new System.Drawing.Point(38, 125);
      this.btnActiveDirectory.Name = "btnActiveDirectory";
      this.btnActiveDirectory.Size = new System.Drawing.Size(129, 30);
      this.btnActiveDirectory.TabIndex = 13;
      this.btnActiveDirectory.Text = "Active Directory";
      this.btnActiveDirectory.UseVisualStyleBackColor = false;
      this.btnActiveDirectory.Click += new System.EventHandler(this.btnActiveDirectory_Click);
      // 
      // btnIOLogin
      // 
      this.btnIOLogin.BackColor = System.Drawing.Color.White;
      this.btnIOLogin.FlatAppearance.BorderSize = 0;
      this.btnIOLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnIOLogin.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.btnIOLogin.Location = new System.Drawing.Point(165, 125);
      this.btnIOLogin.Name = "btnIOLogin";
      this.btnIOLogin.Size = new System.Drawing.Size(120, 30);
      this.btnIOLogin.TabIndex = 12;
      this.btnIOLogin.Text = "IO Login";
      this.btnIOLogin.UseVisualStyleBackColor = false;
      this.btnIOLogin.Click += new System.EventHandler(this.btnIOLogin_Click);
      // 
      // panel7
      // 
      this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.panel7.Controls.Add(this.btnShowSettings);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel7.Location = new System.Drawing.Point(3, 6);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(6, 469);
      this.panel7.TabIndex = 8;
      // 
      // btnShowSettings
      // 
      this.btnShowSettings.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnShowSettings.FlatAppearance.BorderSize = 0;
      this.btnShowSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnShowSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnShowSettings.Image")));
      this.btnShowSettings.Location = new System.Drawing.Point(0, 0);
      this.btnShowSettings.Name = "btnShowSettings";
      this.btnShowSettings.Size = new System.Drawing.Size(10, 469);
      this.btnShowSettings.TabIndex = 3;
      this.toolTip1.SetToolTip(this.btnShowSettings, "Show Settings");
      this.btnShowSettings.UseVisualStyleBackColor = true;
      this.btnShowSettings.Click += new System.EventHandler(this.btnShowSettings_Click);
      // 
      // pnlSettings
      // 
      this.pnlSettings.Controls.Add(this.panel9);
      this.pnlSettings.Controls.Add(this.panel8);
      this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlSettings.Location = new System.Drawing.Point(0, 0);
      this.pnlSettings.Name = "pnlSettings";
      this.pnlSettings.Size = new System.Drawing.Size(400, 481);
      this.pnlSettings.TabIndex = 4;
      this.pnlSettings.Visible = false;
      // 
      // panel9
      // 
      this.panel9.Controls.Add(this.panel10);
      this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel9.Location = new System.Drawing.Point(0, 0);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(394, 481);
      this.panel9.TabIndex = 11;
      // 
      // panel10
      // 
      this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
      this.panel10.Controls.Add(this.panel11);
      this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel10.Location = new System.Drawing.Point(0, 0);
      this.panel10.Name = "panel10";
      this.panel10.Padding = new System.Windows.Forms.Padding(1);
      this.panel10.Size = new System.Drawing.Size(394, 481);
      this.panel10.TabIndex = 0;
      // 
      // panel11
      // 
      this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.panel11.Controls.Add(this.panel20);
      this.panel11.Controls.Add(this.groupBox1);
      this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel11.Location = new System.Drawing.Point(1, 1);
      this.panel11.Name = "panel11";
      this.panel11.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
      this.panel11.Size = new System.Drawing.Size(392, 479);
      this.panel11.TabIndex = 0;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.panel19);
      this.groupBox1.Controls.Add(this.pnlConnectionFile);
      this.groupBox1.Controls.Add(this.radUseConnectionFile);
      this.groupBox1.Controls.Add(this.pnlConnectionDetails);
      this.groupBox1.Controls.Add(this.radUseConnectionDetails);
      this.groupBox1.Controls.Add(this.panel17);
      this.groupBox1.Controls.Add(this.panel14);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.groupBox1.Location = new System.Drawing.Point(10, 10);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(382, 337);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Database Connection";
      // 
      // panel19
      // 
      this.panel19.Controls.Add(this.btnNewDatabase);
      this.panel19.Controls.Add(this.btnTestConnection);
      this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel19.Location = new System.Drawing.Point(3, 296);
      this.panel19.Name = "panel19";
      this.panel19.Size = new System.Drawing.Size(376, 27);
      this.panel19.TabIndex = 6;
      // 
      // btnNewDatabase
      // 
      this.btnNewDatabase.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnNewDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnNewDatabase.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnNewDatabase.Location = new System.Drawing.Point(278, 0);
      this.btnNewDatabase.Name = "btnNewDatabase";
      this.btnNewDatabase.Size = new System.Drawing.Size(98, 27);
      this.btnNewDatabase.TabIndex = 1;
      this.btnNewDatabase.Text = "New Database";
      this.btnNewDatabase.UseVisualStyleBackColor = true;
      this.btnNewDatabase.Click += new System.EventHandler(this.btnNewDatabase_Click);
      // 
      // btnTestConnection
      // 
      this.btnTestConnection.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnTestConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnTestConnection.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnTestConnection.Location = new System.Drawing.Point(0, 0);
      this.btnTestConnection.Name = "btnTestConnection";
      this.btnTestConnection.Size = new System.Drawing.Size(98, 27);
      this.btnTestConnection.TabIndex = 0;
      this.btnTestConnection.Text = "Test Connection";
      this.btnTestConnection.UseVisualStyleBackColor = true;
      this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
      // 
      // pnlConnectionFile
      // 
      this.pnlConnectionFile.Controls.Add(this.panel18);
      this.pnlConnectionFile.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlConnectionFile.Location = new System.Drawing.Point(3, 240);
      this.pnlConnectionFile.Name = "pnlConnectionFile";
      this.pnlConnectionFile.Padding = new System.Windows.Forms.Padding(10);
      this.pnlConnectionFile.Size = new System.Drawing.Size(376, 56);
      this.pnlConnectionFile.TabIndex = 3;
      // 
      // panel18
      // 
      this.panel18.Controls.Add(this.comboBoxConnectionFile);
      this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel18.Location = new System.Drawing.Point(10, 10);
      this.panel18.Name = "panel18";
      this.panel18.Size = new System.Drawing.Size(356, 25);
      this.panel18.TabIndex = 4;
      // 
      // comboBoxConnectionFile
      // 
      this.comboBoxConnectionFile.Dock = System.Windows.Forms.DockStyle.Top;
      this.comboBoxConnectionFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxConnectionFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.comboBoxConnectionFile.FormattingEnabled = true;
      this.comboBoxConnectionFile.Location = new System.Drawing.Point(0, 0);
      this.comboBoxConnectionFile.Name = "comboBoxConnectionFile";
      this.comboBoxConnectionFile.Size = new System.Drawing.Size(356, 21);
      this.comboBoxConnectionFile.TabIndex = 0;
      this.comboBoxConnectionFile.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnectionFile_SelectedIndexChanged);
      this.comboBoxConnectionFile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxConnectionFile_KeyUp);
      // 
      // radUseConnectionFile
      // 
      this.radUseConnectionFile.AutoSize = true;
      this.radUseConnectionFile.Dock = System.Windows.Forms.DockStyle.Top;
      this.radUseConnectionFile.Location = new System.Drawing.Point(3, 223);
      this.radUseConnectionFile.Name = "radUseConnectionFile";
      this.radUseConnectionFile.Size = new System.Drawing.Size(376, 17);
      this.radUseConnectionFile.TabIndex = 2;
      this.radUseConnectionFile.Text = "Connection File";
      this.radUseConnectionFile.UseVisualStyleBackColor = true;
      // 
      // pnlConnectionDetails
      // 
      this.pnlConnectionDetails.Controls.Add(this.pnlConnectionLogin);
      this.pnlConnectionDetails.Controls.Add(this.chkUseWindowsAuthentication);
      this.pnlConnectionDetails.Controls.Add(this.panel13);
      this.pnlConnectionDetails.Controls.Add(this.panel12);
      this.pnlConnectionDetails.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlConnectionDetails.Location = new System.Drawing.Point(3, 85);
      this.pnlConnectionDetails.Name = "pnlConnectionDetails";
      this.pnlConnectionDetails.Padding = new System.Windows.Forms.Padding(10);
      this.pnlConnectionDetails.Size = new System.Drawing.Size(376, 138);
      this.pnlConnectionDetails.TabIndex = 1;
      // 
      // pnlConnectionLogin
      // 
      this.pnlConnectionLogin.Controls.Add(this.panel16);
      this.pnlConnectionLogin.Controls.Add(this.panel15);
      this.pnlConnectionLogin.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlConnectionLogin.Location = new System.Drawing.Point(10, 77);
      this.pnlConnectionLogin.Name = "pnlConnectionLogin";
      this.pnlConnectionLogin.Size = new System.Drawing.Size(356, 50);
      this.pnlConnectionLogin.TabIndex = 5;
      // 
      // panel16
      // 
      this.panel16.Controls.Add(this.txtConnectionPassword);
      this.panel16.Controls.Add(this.label8);
      this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel16.Location = new System.Drawing.Point(0, 25);
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(356, 25);
      this.panel16.TabIndex = 5;
      // 
      // txtConnectionPassword
      // 
      this.txtConnectionPassword.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtConnectionPassword.Location = new System.Drawing.Point(100, 0);
      this.txtConnectionPassword.Name = "txtConnectionPassword";
      this.txtConnectionPassword.Size = new System.Drawing.Size(256, 22);
      this.txtConnectionPassword.TabIndex = 1;
      this.txtConnectionPassword.UseSystemPasswordChar = true;
      this.txtConnectionPassword.Leave += new System.EventHandler(this.txtConnectionPassword_Leave);
      // 
      // label8
      // 
      this.label8.Dock = System.Windows.Forms.DockStyle.Left;
      this.label8.Font = new System.Drawing.Font("Segoe UI", 8.25F);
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
      this.panel15.Size = new System.Drawing.Size(356, 25);
      this.panel15.TabIndex = 4;
      // 
      // txtConnectionUserName
      // 
      this.txtConnectionUserName.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtConnectionUserName.Location = new System.Drawing.Point(100, 0);
      this.txtConnectionUserName.Name = "txtConnectionUserName";
      this.txtConnectionUserName.Size = new System.Drawing.Size(256, 22);
      this.txtConnectionUserName.TabIndex = 1;
      this.txtConnectionUserName.Leave += new System.EventHandler(this.txtConnectionUserName_Leave);
      // 
      // label7
      // 
      this.label7.Dock = System.Windows.Forms.DockStyle.Left;
      this.label7.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label7.Location = new System.Drawing.Point(0, 0);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(100, 25);
      this.label7.TabIndex = 0;
      this.label7.Text = "Username";
      // 
      // chkUseWindowsAuthentication
      // 
      this.chkUseWindowsAuthentication.AutoSize = true;
      this.chkUseWindowsAuthentication.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkUseWindowsAuthentication.Location = new System.Drawing.Point(10, 60);
      this.chkUseWindowsAuthentication.Name = "chkUseWindowsAuthentication";
      this.chkUseWindowsAuthentication.Size = new System.Drawing.Size(356, 17);
      this.chkUseWindowsAuthentication.TabIndex = 4;
      this.chkUseWindowsAuthentication.Text = "Use Windows Authentication";
      this.chkUseWindowsAuthentication.UseVisualStyleBackColor = true;
      this.chkUseWindowsAuthentication.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
      // 
      // panel13
      // 
      this.panel13.Controls.Add(this.cmbDatabaseName);
      this.panel13.Controls.Add(this.label5);
      this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel13.Location = new System.Drawing.Point(10, 35);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(356, 25);
      this.panel13.TabIndex = 3;
      // 
      // cmbDatabaseName
      // 
      this.cmbDatabaseName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmbDatabaseName.FormattingEnabled = true;
      this.cmbDatabaseName.Location = new System.Drawing.Point(100, 0);
      this.cmbDatabaseName.Name = "cmbDatabaseName";
      this.cmbDatabaseName.Size = new System.Drawing.Size(223, 21);
      this.cmbDatabaseName.TabIndex = 2;
      this.cmbDatabaseName.DropDown += new System.EventHandler(this.cmbDatabaseName_DropDown);
      // 
      // label5
      // 
      this.label5.Dock = System.Windows.Forms.DockStyle.Left;
      this.label5.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label5.Location = new System.Drawing.Point(0, 0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(100, 25);
      this.label5.TabIndex = 0;
      this.label5.Text = "Database Name";
      // 
      // panel12
      // 
      this.panel12.Controls.Add(this.cmbServerName);
      this.panel12.Controls.Add(this.label4);
      this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel12.Location = new System.Drawing.Point(10, 10);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(356, 25);
      this.panel12.TabIndex = 2;
      // 
      // cmbServerName
      // 
      this.cmbServerName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmbServerName.FormattingEnabled = true;
      this.cmbServerName.Location = new System.Drawing.Point(100, 0);
      this.cmbServerName.Name = "cmbServerName";
      this.cmbServerName.Size = new System.Drawing.Size(223, 21);
      this.cmbServerName.TabIndex = 1;
      this.cmbServerName.DropDown += new System.EventHandler(this.cmbServerName_DropDown);
      // 
      // label4
      // 
      this.label4.Dock = System.Windows.Forms.DockStyle.Left;
      this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label4.Location = new System.Drawing.Point(0, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(100, 25);
      this.label4.TabIndex = 0;
      this.label4.Text = "Server Name";
      // 
      // radUseConnectionDetails
      // 
      this.radUseConnectionDetails.AutoSize = true;
      this.radUseConnectionDetails.Checked = true;
      this.radUseConnectionDetails.Dock = System.Windows.Forms.DockStyle.Top;
      this.radUseConnectionDetails.Location = new System.Drawing.Point(3, 68);
      this.radUseConnectionDetails.Name = "radUseConnectionDetails";
      this.radUseConnectionDetails.Size = new System.Drawing.Size(376, 17);
      this.radUseConnectionDetails.TabIndex = 0;
      this.radUseConnectionDetails.TabStop = true;
      this.radUseConnectionDetails.Text = "Connection Details";
      this.radUseConnectionDetails.UseVisualStyleBackColor = true;
      this.radUseConnectionDetails.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
      // 
      // panel17
      // 
      this.panel17.Controls.Add(this.label10);
      this.panel17.Controls.Add(this.txtCommandTimeoutSecond);
      this.panel17.Controls.Add(this.label9);
      this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel17.Location = new System.Drawing.Point(3, 43);
      this.panel17.Name = "panel17";
      this.panel17.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.panel17.Size = new System.Drawing.Size(376, 25);
      this.panel17.TabIndex = 6;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Dock = System.Windows.Forms.DockStyle.Left;
      this.label10.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label10.Location = new System.Drawing.Point(210, 0);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(55, 13);
      this.label10.TabIndex = 2;
      this.label10.Text = "(seconds)";
      this.label10.Visible = false;
      // 
      // txtCommandTimeoutSecond
      // 
      this.txtCommandTimeoutSecond.Dock = System.Windows.Forms.DockStyle.Left;
      this.txtCommandTimeoutSecond.Location = new System.Drawing.Point(110, 0);
      this.txtCommandTimeoutSecond.Name = "txtCommandTimeoutSecond";
      this.txtCommandTimeoutSecond.Size = new System.Drawing.Size(100, 22);
      this.txtCommandTimeoutSecond.TabIndex = 1;
      this.txtCommandTimeoutSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtCommandTimeoutSecond.Visible = false;
      this.txtCommandTimeoutSecond.Enter += new System.EventHandler(this.txtCommandTimeoutSecond_Enter);
      this.txtCommandTimeoutSecond.Leave += new System.EventHandler(this.txtCommandTimeoutSecond_Leave);
      // 
      // label9
      // 
      this.label9.Dock = System.Windows.Forms.DockStyle.Left;
      this.label9.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label9.Location = new System.Drawing.Point(10, 0);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(100, 25);
      this.label9.TabIndex = 0;
      this.label9.Text = "Command Timeout";
      this.label9.Visible = false;
      // 
      // panel14
      // 
      this.panel14.Controls.Add(this.comboBoxDatabaseType);
      this.panel14.Controls.Add(this.label6);
      this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel14.Location = new System.Drawing.Point(3, 18);
      this.panel14.Name = "panel14";
      this.panel14.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.panel14.Size = new System.Drawing.Size(376, 25);
      this.panel14.TabIndex = 5;
      // 
      // comboBoxDatabaseType
      // 
      this.comboBoxDatabaseType.Dock = System.Windows.Forms.DockStyle.Left;
      this.comboBoxDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDatabaseType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.comboBoxDatabaseType.FormattingEnabled = true;
      this.comboBoxDatabaseType.Location = new System.Drawing.Point(110, 0);
      this.comboBoxDatabaseType.Name = "comboBoxDatabaseType";
      this.comboBoxDatabaseType.Size = new System.Drawing.Size(150, 21);
      this.comboBoxDatabaseType.TabIndex = 4;
      this.comboBoxDatabaseType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDatabaseType_SelectedIndexChanged);
      // 
      // label6
      // 
      this.label6.Dock = System.Windows.Forms.DockStyle.Left;
      this.label6.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label6.Location = new System.Drawing.Point(10, 0);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(100, 25);
      this.label6.TabIndex = 5;
      this.label6.Text = "Database Type";
      // 
      // panel20
      // 
      this.panel20.Controls.Add(this.btnSetMachineDefaultSettings);
      this.panel20.Controls.Add(this.btnSettingApply);
      this.panel20.Controls.Add(this.btnSettingCancel);
      this.panel20.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel20.Location = new System.Drawing.Point(10, 444);
      this.panel20.Name = "panel20";
      this.panel20.Size = new System.Drawing.Size(382, 25);
      this.panel20.TabIndex = 1;
      // 
      // btnSetMachineDefaultSettings
      // 
      this.btnSetMachineDefaultSettings.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnSetMachineDefaultSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnSetMachineDefaultSettings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnSetMachineDefaultSettings.Location = new System.Drawing.Point(0, 0);
      this.btnSetMachineDefaultSettings.Name = "btnSetMachineDefaultSettings";
      this.btnSetMachineDefaultSettings.Size = new System.Drawing.Size(131, 25);
      this.btnSetMachineDefaultSettings.TabIndex = 3;
      this.btnSetMachineDefaultSettings.Text = "Set Machine Default";
      this.btnSetMachineDefaultSettings.UseVisualStyleBackColor = true;
      this.btnSetMachineDefaultSettings.Click += new System.EventHandler(this.btnSetMachineDefaultSettings_Click);
      // 
      // btnSettingApply
      // 
      this.btnSettingApply.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSettingApply.Enabled = false;
      this.btnSettingApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnSettingApply.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnSettingApply.Location = new System.Drawing.Point(232, 0);
      this.btnSettingApply.Name = "btnSettingApply";
      this.btnSettingApply.Size = new System.Drawing.Size(75, 25);
      this.btnSettingApply.TabIndex = 0;
      this.btnSettingApply.Text = "Apply";
      this.btnSettingApply.UseVisualStyleBackColor = true;
      this.btnSettingApply.Click += new System.EventHandler(this.btnSettingApply_Click);
      // 
      // btnSettingCancel
      // 
      this.btnSettingCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSettingCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnSettingCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnSettingCancel.Location = new System.Drawing.Point(307, 0);
      this.btnSettingCancel.Name = "btnSettingCancel";
      this.btnSettingCancel.Size = new System.Drawing.Size(75, 25);
      this.btnSettingCancel.TabIndex = 0;
      this.btnSettingCancel.Text = "Cancel";
      this.btnSettingCancel.UseVisualStyleBackColor = true;
      this.btnSettingCancel.Click += new System.EventHandler(this.btnSettingCancel_Click);
      // 
      // panel8
      // 
      this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.panel8.Controls.Add(this.btnHideSettings);
      this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel8.Location = new System.Drawing.Point(394, 0);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(6, 481);
      this.panel8.TabIndex = 9;
      // 
      // btnHideSettings
      // 
      this.btnHideSettings.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnHideSettings.FlatAppearance.BorderSize = 0;
      this.btnHideSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnHideSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnHideSettings.Image")));
      this.btnHideSettings.Location = new System.Drawing.Point(-4, 0);
      this.btnHideSettings.Name = "btnHideSettings";
      this.btnHideSettings.Size = new System.Drawing.Size(10, 481);
      this.btnHideSettings.TabIndex = 3;
      this.toolTip1.SetToolTip(this.btnHideSettings, "Hide Settings");
      this.btnHideSettings.UseVisualStyleBackColor = true;
      this.btnHideSettings.Click += new System.EventHandler(this.btnHideSettings_Click);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.Filter = "Connection Files(*.UDL,*.XML)|*.UDL;*.XML|All Files(*.*)|*.*";
      this.openFileDialog1.Multiselect = true;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(30, 14);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(270, 85);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // UcLogin
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.Controls.Add(this.panel1);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "UcLogin";
      this.Size = new System.Drawing.Size(766, 481);
      this.Load += new System.EventHandler(this.Form_Login_Load);
      this.panel1.ResumeLayout(false);
      this.pnlLogin.ResumeLayout(false);
      this.panel21.ResumeLayout(false);
      this.panel21.PerformLayout();
      this.panel5.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.panel6.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.pnlSettings.ResumeLayout(false);
      this.panel9.ResumeLayout(false);
      this.panel10.ResumeLayout(false);
      this.panel11.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panel19.ResumeLayout(false);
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
      this.panel12.ResumeLayout(false);
      this.panel17.ResumeLayout(false);
      this.panel17.PerformLayout();
      this.panel14.ResumeLayout(false);
      this.panel20.ResumeLayout(false);
      this.panel8.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    #endregion
  }
}
