/*
 * Lets the user create, pick, edit, test and delete bulk email profiles, each holding SMTP host,
 * port, SSL, credentials, and sender, recipient and cc choices. The owner calls InitalizeControls
 * to fill the property selector, the profile list and the datasource combo. Picking a profile
 * copies the selected BulkEmailProfile entity into the controls. Save copies the controls back
 * into that same entity and writes it through BulkEmailProfileService. The test button builds a
 * BulkEmailer from the current session and sends one message from the control values, and the
 * Update methods recompute which controls are enabled after each change.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

#endregion


namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Settings page for bulk email profiles. The settings panel is enabled only while a profile is
    /// selected, and edits stay in the controls until Save writes them back. Radio buttons have
    /// AutoCheck turned off, so the click handlers keep each group consistent.
    /// </summary>
    public class UcSmtpSettings : UserControl
    {
        /// <summary>
        /// Holds every per-profile setting. Its Enabled flag is what blocks editing when no profile
        /// is chosen: the designer starts it false, RefreshProfileList sets it false, and only a
        /// non-null selection in listViewProfiles sets it true.
        /// </summary>
        private TableLayoutPanel pnlSettings;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label5;
        private TextBox txtHostAddress;
        private TextBox txtPort;
        private TextBox txtUsername;
        private TextBox txtSendersEmail;
        private CheckBox chkUseSsl;
        private Label label8;
        private Button btnTest;
        private CheckBox chkSendCcEmail;
        private TextBox txtCcEmail;
        private RadioButton radRecipientUseProperty;
        private RadioButton radRecipientUseExternalDatasource;
        private CheckBox chkUseGmail;
        private RadioButton radUseLoggedInUserAsCcEmail;
        private RadioButton radCcEmail;
        private Label label3;
        private RadioButton radUseLoggedInUserAsSendersEmail;
        private RadioButton radSenderUseEmail;
        private Button btnCreateExternalDatasource;
        private Label label6;
        private RadioButton radCredentialsWindowsAuth;
        private RadioButton radCredentialsCustom;
        private TextBox txtPassword;
        private Label label7;
        private TextBox txtCreateProfile;
        private Button btnCreateProfile;
        private Label label9;
        private RadioButton radRecipientUseEmail;
        private TextBox txtRecipientEmail;
        private Button btnRemoveProfile;
        /// <summary>
        /// The items are BulkEmailProfile entities themselves, not copies or ids, so the selected
        /// item is the very object that SaveProfile overwrites and saves.
        /// </summary>
        private ListBox listViewProfiles;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Holds ExternalDataSource entities. A profile keeps only the datasource Name, so every
        /// match between a profile and this combo is done by that name.
        /// </summary>
        private ComboBox cmbExternalDatasource;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the check in Dispose skips
        /// it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Recipient property-type picker. It must be initialised through InitalizeControls before
        /// a profile is loaded into it, and UpdateRecipientControls enables it only while the
        /// property recipient option is checked.
        /// </summary>
        private Views.SelectPropertyAndDetailType.UcSelectPropertyAndDetailType _ucSelectPropertyAndDetailType1;

        public UcSmtpSettings()
        {
            // Every control field is null until this runs, so the theme call and the DisplayMember
            // settings below must come after it.
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            // DisplayMember and ValueMember are property names looked up at run time. Renaming
            // those entity properties causes no compile error.
            listViewProfiles.DisplayMember = "Name";
            listViewProfiles.ValueMember = "Id";
            cmbExternalDatasource.DisplayMember = "Name";
            cmbExternalDatasource.ValueMember = "Id";
        }

        /// <summary>
        /// The data is not loaded here. The owner has to call InitalizeControls, or the list and
        /// combo stay empty.
        /// </summary>
        private void UserControlSmtpSettings_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The datasource combo must be filled before a profile is shown, because loading a profile
        /// looks its datasource up by name in the combo items. RefreshProfileList leaves nothing
        /// selected, so this order holds.
        /// </summary>
        internal void InitalizeControls()
        {
            // This comes first because loading any profile later calls SetSelectedType on this
            // selector.
            _ucSelectPropertyAndDetailType1.InitalizeControl();
            RefreshProfileList();
            LoadEmailProfileDropdown();


        }

        private void ClearExternalDatasourceDropdown()
        {
            cmbExternalDatasource.Items.Clear();
        }

        private void SelectExternaldatasourceInDropDown(string name)
        {
            // The index comes from the search below, so it is either a valid item position or -1,
            // and -1 leaves the combo with nothing selected. Example: with items Alpha, Beta,
            // Gamma and the name Beta, the index is 1.
            cmbExternalDatasource.SelectedIndex = FindExternaldatasouceInList(name);
        }

        /// <summary>
        /// Returns the position, in Items order, of the first datasource whose Name matches exactly
        /// (ordinal, case-sensitive). Returns -1 when none matches, which clears the combo
        /// selection.
        /// </summary>
        private int FindExternaldatasouceInList(string name)
        {
            // Worked example: with items Alpha and Beta, the name Beta fails at i = 0 and matches
            // at i = 1, so 1 is returned, while beta falls through to -1. A null name matches the
            // first item whose Name is also null.
            var i = 0;

            // Each item is cast to ExternalDataSource. This holds because LoadEmailProfileDropdown
            // is the only code shown that adds items.
            foreach (ExternalDataSource externaldatasource in cmbExternalDatasource.Items)
            {
                if (externaldatasource.Name == name)
                    return i;
                i++;
            }

            return -1;
        }

        /// <summary>
        /// Replaces the combo contents with all external datasources, which drops any current
        /// selection.
        /// </summary>
        private void LoadEmailProfileDropdown()
        {
            cmbExternalDatasource.Items.Clear();
            cmbExternalDatasource.Items.AddRange(GetExternalDatasourceList().ToArray());
        }

        private TList<ExternalDataSource> GetExternalDatasourceList()
        {
            // A new service is made on each call and nothing is cached in this control, so each
            // reload of the combo reads the datasources again.
            var eDSService = new ExternalDataSourceService();

            var plist = eDSService.GetAllWithTransaction();

            return plist;
        }


        private TList<BulkEmailProfile> GetEmailProfileList()
        {
            var bulkEmailProfileService = new BulkEmailProfileService();

            var plist = bulkEmailProfileService.GetAllWithTransaction();

            return plist;
        }

        /// <summary>
        /// Writes the form values to the selected profile. Nothing is saved when zero or several
        /// profiles are selected, or when Gmail is on and the username has no "@". suppressMessage
        /// hides only the confirmation, not the validation message.
        /// </summary>
        internal void Save(bool suppressMessage)
        {
            // The profile is the list's own instance. SaveProfile sets its properties before
            // calling the service, so if that call throws, the entity in the list still holds the
            // unsaved values.
            BulkEmailProfile profile = GetSelectedProfile();
            if (profile == null) return;

            if (chkUseGmail.Checked)
            {
                // Presence of an at-sign is the only test. A bare account name is rejected, and
                // any text containing the character, even the character alone, passes.
                // TextBox.Text is never null, so Contains cannot throw here.
                if (!txtUsername.Text.Contains("@"))
                {
                    MessageManager.Show_Information("Username for gmail must be full email address");
                    return;
                }
            }

            SaveProfile(profile);

            if (!suppressMessage) MessageManager.Show_Information("Email profile saved.");
        }

        /// <summary>
        /// Sends one test message from the values currently in the controls, not the stored
        /// profile, so unsaved edits are tested too. Cancelling the address dialog sends nothing.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            var form = new SelectTestEmailAddressView();
            if (FormManager.OpenFormDialogInCenterOfMainForm(form) == DialogResult.OK)
            {
                var emaiAddress = form.GetEmailAddress();



                var dispFileName = Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);

                var bulkEmailer = new BulkEmailer(DesktopContextBase.CurrentSession, DesktopContextBase.CurrentSession.Current_User_ID,
                                                  DesktopContextBase.CurrentSession.DateTime_Format,
                                                  DesktopContextBase.CurrentSession.Current_User_Login_Name, dispFileName);
                
                // The username and password fields are passed to SendEmail whatever this flag
                // says.
                var windowsAuth = radCredentialsWindowsAuth.Checked;
                var senderEmail = txtSendersEmail.Text;

                // The logged-in user's address is read from the database on each test.
                if (radUseLoggedInUserAsSendersEmail.Checked)
                {
                    var userMan = new BLUserManager(DesktopContextBase.CurrentSession);
                    senderEmail = userMan.Read_User_Info_ByID_FromDb(DesktopContextBase.CurrentSession.Current_User_ID).EmailAddress;
                }
                else
                {
                    senderEmail = txtSendersEmail.Text;
                }

                // With Gmail on, the sender is always the account username, which overrides both
                // sender options above. The same "@" check as Save applies.
                if (chkUseGmail.Checked)
                {
                    if (!txtUsername.Text.Contains("@"))
                    {
                        MessageManager.Show_Information("Username for gmail must be full email address");
                        return;
                    }
                    // The Gmail username replaces whichever sender address was chosen above,
                    // including one read from the database.
                    senderEmail = txtUsername.Text;
                }

                // The port goes through as the raw text typed. Nothing in this control parses it
                // or checks that it is a number.
                bulkEmailer.SendEmail(false, txtHostAddress.Text, txtPort.Text, senderEmail, new List<string> { emaiAddress },
                                      DesktopContextBase.CurrentSession.Current_User_Login_Name, "Test email",
                                      "Test email from MeltaRex", windowsAuth, txtUsername.Text,
                                      txtPassword.Text, chkUseSsl.Checked, null, true, false, null, null);
            }
        }
     
        /// <summary>
        /// Gmail locks the host, port, SSL, Windows credentials and sender's email.
        /// </summary>
        private void UpdateGmailLockedControls()
        {
            txtHostAddress.Enabled = !chkUseGmail.Checked;
            txtPort.Enabled = !chkUseGmail.Checked;
            chkUseSsl.Enabled = !chkUseGmail.Checked;

            // Only the Windows button is locked. The custom credentials button stays clickable.
            radCredentialsWindowsAuth.Enabled = !chkUseGmail.Checked;

            // Likewise only the typed-email sender option is locked. The logged-in user option
            // stays enabled.
            radSenderUseEmail.Enabled = !chkUseGmail.Checked;
            txtSendersEmail.Enabled = !chkUseGmail.Checked;
        }

        /// <summary>
        /// Handled on Click rather than CheckedChanged, so setting Checked while loading a profile
        /// does not overwrite its stored host, port or username. When Click fires, Checked already
        /// holds the new state.
        /// </summary>
        private void chkUseGmail_Click(object sender, EventArgs e)
        {
            UpdateGmailLockedControls();

            // Gmail forces SSL, custom credentials and the logged-in user as sender, and locks
            // those controls.
            if (chkUseGmail.Checked)
            {
                // Inside this branch Gmail is checked, so these lines set fixed values: SSL on,
                // Windows off, custom on, typed sender off, logged-in sender on. Setting both
                // buttons of each pair leaves exactly one checked, which is what the flip handlers
                // need later.
                chkUseSsl.Checked = chkUseGmail.Checked;
                radCredentialsWindowsAuth.Checked = !chkUseGmail.Checked;

                radCredentialsCustom.Checked = chkUseGmail.Checked;
                radSenderUseEmail.Checked = !chkUseGmail.Checked;
                radUseLoggedInUserAsSendersEmail.Checked = chkUseGmail.Checked;

                // These overwrite whatever host and port were typed before Gmail was ticked.
                txtHostAddress.Text = @"smtp.gmail.com";
                txtPort.Text = @"587";
                // The typed sender is cleared because, with Gmail on, the test uses the username
                // as the sender.
                txtSendersEmail.Text = string.Empty;
            }
            else
            {
                // Unticking resets only host, port and username. SSL, the password and the radio
                // states keep the values Gmail forced until the user changes them.
                txtHostAddress.Text = String.Empty;
                txtPort.Text = @"25";
                txtUsername.Text = String.Empty;
            }

            // Setting Checked in code above runs none of the click handlers, so the enabled states
            // are recomputed here.
            UpdateSendCcEmailControls();
            UpdateSenderEmailControls();
            UpdateCcControls();
            UpdateRecipientControls();
            UpdateCredentialControls();
        }

        /// <summary>
        /// This checkbox uses CheckedChanged, unlike Gmail, so it also runs when
        /// LoadSettingsFromProflie sets Checked. That is harmless because it only changes Enabled
        /// flags.
        /// </summary>
        private void chkSendCcEmail_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSendCcEmailControls();
        }

        private void UpdateSendCcEmailControls()
        {
            txtCcEmail.Enabled = chkSendCcEmail.Checked;

            radUseLoggedInUserAsCcEmail.Enabled = chkSendCcEmail.Checked;
            radCcEmail.Enabled = chkSendCcEmail.Checked;
        }

        private void radUseLoggedInUserAsSendersEmail_Click(object sender, EventArgs e)
        {
            ChangeSenderEmailControls();
            UpdateSenderEmailControls();
        }

        /// <summary>
        /// Flips both buttons of the pair. This keeps exactly one checked only if exactly one was
        /// checked before the click.
        /// </summary>
        private void ChangeSenderEmailControls()
        {
            // Clicking either button swaps the pair, even clicking the one already checked. For
            // example, logged-in on and typed off becomes logged-in off and typed on.
            radUseLoggedInUserAsSendersEmail.Checked = !radUseLoggedInUserAsSendersEmail.Checked;
            radSenderUseEmail.Checked = !radSenderUseEmail.Checked;
        }

        private void UpdateSenderEmailControls()
        {
            // The text box is usable only when the typed-address option is in force.
            txtSendersEmail.Enabled = !radUseLoggedInUserAsSendersEmail.Checked;
        }

        private void radSenderUseEmail_Click(object sender, EventArgs e)
        {
            ChangeSenderEmailControls();
            UpdateSenderEmailControls();
        }

        private void radUseLoggedInUserAsCcEmail_Click(object sender, EventArgs e)
        {
            ChangeCcControls();
            UpdateCcControls();
        }

        private void radCcEmail_Click(object sender, EventArgs e)
        {
            ChangeCcControls();
            UpdateCcControls();
        }

        /// <summary>
        /// Same precondition as ChangeSenderEmailControls: exactly one of the pair must already be
        /// checked.
        /// </summary>
        private void ChangeCcControls()
        {
            radUseLoggedInUserAsCcEmail.Checked = !radUseLoggedInUserAsCcEmail.Checked;
            radCcEmail.Checked = !radCcEmail.Checked;
        }

        private void UpdateCcControls()
        {
            txtCcEmail.Enabled = !radUseLoggedInUserAsCcEmail.Checked;
        }

        /// <summary>
        /// The three recipient options are set outright instead of flipped, so exactly one is
        /// checked after any click, whatever the state before.
        /// </summary>
        private void radRecipientUseProperty_Click(object sender, EventArgs e)
        {
            radRecipientUseProperty.Checked = true;
            radRecipientUseExternalDatasource.Checked = false;
            radRecipientUseEmail.Checked = false;

            UpdateRecipientControls();
        }

        private void radRecipientUseWorflow_Click(object sender, EventArgs e)
        {
            radRecipientUseProperty.Checked = false;
            radRecipientUseExternalDatasource.Checked = true;
            radRecipientUseEmail.Checked = false;


            UpdateRecipientControls();
        }

        private void radRecipientUseEmail_Click(object sender, EventArgs e)
        {
            radRecipientUseProperty.Checked = false;
            radRecipientUseExternalDatasource.Checked = false;
            radRecipientUseEmail.Checked = true;


            UpdateRecipientControls();
        }

        /// <summary>
        /// The datasource combo and its Edit button are not handled here, so they stay usable
        /// whichever recipient option is checked.
        /// </summary>
        private void UpdateRecipientControls()
        {
            _ucSelectPropertyAndDetailType1.Enabled = radRecipientUseProperty.Checked;
            // Only the option that owns an input control enables it. With the datasource option
            // checked, both the selector and the address box are disabled.
            txtRecipientEmail.Enabled = radRecipientUseEmail.Checked;
        }


        /// <summary>
        /// Stores only the datasource name on the selected profile, in its own transaction. Other
        /// edits in the panel are not written. The combo is reloaded and the new name selected, so a
        /// later Save, which writes ExternalDatasourceName from the combo selection, keeps it.
        /// </summary>
        private void btnSetExternalDatasource_Click(object sender, EventArgs e)
        {
            // With no single profile selected the button silently does nothing.
            var profile = GetSelectedProfile();
            if (profile == null) return;

            // The dialog is seeded with the stored name, so an unchanged OK rewrites the same
            // value.
            var form = new FormSetExternalDatasource(profile.ExternalDatasourceName);

            if (FormManager.OpenFormDialogInCenterOfMainForm(form, false) == DialogResult.OK)
            {
                // This changes the entity held by the profile list before it is written, so the
                // list item already reflects the new name.
                profile.ExternalDatasourceName = form.ExternalDatasourceName;

                // Commit runs only if Save returns. An exception leaves the using block without
                // reaching Commit.
                using (var _transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
                {
                    _transactionManager.BeginTransaction();

                    DesktopContextBase.CurrentDbConn.GetNetTiersProvider().BulkEmailProfileProvider.Save(profile);

                    _transactionManager.Commit();
                }

                // The reload clears the combo selection. If the returned name matches no
                // datasource, the index is -1 and the combo is left blank.
                LoadEmailProfileDropdown();
                SelectExternaldatasourceInDropDown(profile.ExternalDatasourceName);
            }
        }

        /// <summary>
        /// Returns null unless exactly one item is selected. The result is the instance held by the
        /// list itself.
        /// </summary>
        private BulkEmailProfile GetSelectedProfile()
        {
            // The designer leaves SelectionMode at its default of One, so this count is only ever
            // 0 or 1 in practice.
            if (listViewProfiles.SelectedItems.Count != 1) return null;
            return (BulkEmailProfile) listViewProfiles.SelectedItem;
        }

        private void radCredentialsWindowsAuth_Click(object sender, EventArgs e)
        {
            ChangeCredentialControls();
            UpdateCredentialControls();
        }

        /// <summary>
        /// Same precondition as ChangeSenderEmailControls: exactly one of the pair must already be
        /// checked.
        /// </summary>
        private void ChangeCredentialControls()
        {
            radCredentialsWindowsAuth.Checked = !radCredentialsWindowsAuth.Checked;
            radCredentialsCustom.Checked = !radCredentialsCustom.Checked;
        }

        private void UpdateCredentialControls()
        {
            // Gmail forces custom credentials, so with Gmail on these two boxes stay enabled for
            // the account details.
            txtUsername.Enabled = radCredentialsCustom.Checked;
            txtPassword.Enabled = radCredentialsCustom.Checked;
        }

        private void radCredentialsCustom_Click(object sender, EventArgs e)
        {
            ChangeCredentialControls();
            UpdateCredentialControls();
        }

        /// <summary>
        /// New profiles default to Windows credentials, the logged-in user as sender and cc, and a
        /// typed recipient address. These match the fallbacks in LoadSettingsFromProflie.
        /// </summary>
        private void btnCreateProfile_Click(object sender, EventArgs e)
        {
            // Only blank or whitespace-only names are refused. The name is stored exactly as
            // typed, with any leading or trailing spaces kept.
            if (String.IsNullOrWhiteSpace(txtCreateProfile.Text))
            {
                MessageManager.Show_Information("You must add a name for the new profile.");
                return;
            }

            var bulkEmailProfileService = new BulkEmailProfileService();
            // The duplicate test uses the untrimmed text, and how names are compared is left to
            // the service.
            if (bulkEmailProfileService.CheckIfNameAlreadyExistsWithTransaction(txtCreateProfile.Text))
            {
                MessageManager.Show_Information("Name already exists");
                return;
            }

            // Every flag is set explicitly, so the new profile never relies on the
            // GetValueOrDefault fallbacks when loaded. ExternalDatasourceName is not assigned
            // here.
            var profile = new BulkEmailProfile();
            profile.Name = txtCreateProfile.Text;
            profile.UseGmail = false;
            profile.Host = String.Empty;
            profile.Port = String.Empty;
            profile.UseSsl = false;
            profile.UseWindowsAuth = true;
            profile.UseCustomAuth = false;
            profile.CustomAuthUsername = String.Empty;
            profile.CustomAuthPassword = String.Empty;
            profile.UseLoggedInUserAsSendersEmail = true;
            profile.UseEmailForSendersEmail = false;
            profile.SendersEmail = String.Empty;
            profile.UseEmailForRecipientEmail = true;
            profile.RecipientEmail = String.Empty;
            profile.UsePropertyForReciptentEmail = false;
            // Type id 0 is stored rather than null, so loading this profile looks up property type
            // 0.
            profile.ReciptentEmailTypeId = 0;
            profile.UseExternalDatasourceForReciptentEmail = false;
            profile.IncludeCc = false;
            profile.UseLoggedInUserAsCcEmail = true;
            profile.UseEmailForCcEmail = false;
            profile.CcEmail = String.Empty;

            // The profile is inserted before the list reload so that the reload can return it.
            bulkEmailProfileService.InsertWithTransaction(profile);

            // The reload clears the selection and disables the panel. The assignment below then
            // raises SelectedIndexChanged, which enables the panel and loads the new profile.
            RefreshProfileList();
            txtCreateProfile.Text = String.Empty;
            // Assumes the service returns the new profile last. Selecting it enables the panel
            // through SelectedIndexChanged.
            listViewProfiles.SelectedItem = listViewProfiles.Items[listViewProfiles.Items.Count - 1];
        }

        /// <summary>
        /// Reloads all profiles with nothing selected, so the panel stays disabled until a profile
        /// is picked.
        /// </summary>
        private void RefreshProfileList()
        {
            var bulkEmailProfileService = new BulkEmailProfileService();

            // Items come back in the order the service returns them, and the create handler
            // depends on that order.
            var profiles = bulkEmailProfileService.GetAllWithTransaction();

            listViewProfiles.Items.Clear();
            listViewProfiles.Items.AddRange(profiles.ToArray());

            // Disabled explicitly so the panel is off after the reload whether or not clearing the
            // list raised SelectedIndexChanged.
            pnlSettings.Enabled = false;
        }

        /// <summary>
        /// After deletion the list is reloaded with nothing selected, which leaves the panel
        /// disabled.
        /// </summary>
        private void btnRemoveProfile_Click(object sender, EventArgs e)
        {
            // This reads SelectedItem directly rather than calling GetSelectedProfile, which gives
            // the same result in single-selection mode.
            if (listViewProfiles.SelectedItem == null) return;
            var profile = (BulkEmailProfile) listViewProfiles.SelectedItem;
            // Only an explicit No cancels. Any other dialog result goes on to delete.
            if (MessageManager.Show_Question_YesNo("Are you sure you want to delete profile: " + profile.Name + "?") ==
                DialogResult.No) return;

            var bulkEmailProfileService = new BulkEmailProfileService();
            // Deletion uses only the Id, and the entity itself is thrown away by the reload that
            // follows.
            bulkEmailProfileService.DeleteWithTransaction(profile.Id);
            RefreshProfileList();
        }

        /// <summary>
        /// This also runs for selections made in code, such as the create handler selecting the new
        /// profile. It loads from the in-memory entity, not from the database.
        /// </summary>
        private void listViewProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewProfiles.SelectedItem != null)
            {
                pnlSettings.Enabled = true;

                // Values come from the list's entity, so after a save they are the values this
                // control wrote.
                LoadSettingsFromProflie((BulkEmailProfile) listViewProfiles.SelectedItem);
            }
            else
            {
                pnlSettings.Enabled = false;
            }
        }

        /// <summary>
        /// Each GetValueOrDefault fallback matches the default given to a new profile. Setting
        /// Checked here runs none of the click handlers, so the Gmail handler does not reset the
        /// stored host and port.
        /// </summary>
        private void LoadSettingsFromProflie(BulkEmailProfile profile)
        {
            chkUseGmail.Checked = profile.UseGmail.GetValueOrDefault(false);

            txtHostAddress.Text = profile.Host;
            txtPort.Text = profile.Port;

            chkUseSsl.Checked = profile.UseSsl.GetValueOrDefault(false);

            // Each button reads its own stored flag, so the pair shows whatever combination was
            // stored. Nothing here forces exactly one of them to be checked.
            radCredentialsWindowsAuth.Checked = profile.UseWindowsAuth.GetValueOrDefault(true);
            radCredentialsCustom.Checked = profile.UseCustomAuth.GetValueOrDefault(false);

            txtUsername.Text = profile.CustomAuthUsername;
            txtPassword.Text = profile.CustomAuthPassword;

            radUseLoggedInUserAsSendersEmail.Checked = profile.UseLoggedInUserAsSendersEmail.GetValueOrDefault(true);
            radSenderUseEmail.Checked = profile.UseEmailForSendersEmail.GetValueOrDefault(false);
            txtSendersEmail.Text = profile.SendersEmail;

            // The three recipient options are loaded the same way, with fallbacks of typed email
            // on and property and datasource off.
            radRecipientUseEmail.Checked = profile.UseEmailForRecipientEmail.GetValueOrDefault(true);
            txtRecipientEmail.Text = profile.RecipientEmail;

            radRecipientUseProperty.Checked = profile.UsePropertyForReciptentEmail.GetValueOrDefault(false);

            // When the id is null or no type is found, the selector keeps what it showed for the
            // previously loaded profile.
            if (profile.ReciptentEmailTypeId.HasValue)
            {
                var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);
                var propType = docMan.Read_Document_Property_Type_ByID((int) profile.ReciptentEmailTypeId.Value);
                if (propType != null)
                    _ucSelectPropertyAndDetailType1.SetSelectedType(propType);
            }

            radRecipientUseExternalDatasource.Checked = profile.UseExternalDatasourceForReciptentEmail.GetValueOrDefault(false);

            // Setting Checked here raises chkSendCcEmail_CheckedChanged, and the same update runs
            // again at the end of this method.
            chkSendCcEmail.Checked = profile.IncludeCc.GetValueOrDefault(false);
            radUseLoggedInUserAsCcEmail.Checked = profile.UseLoggedInUserAsCcEmail.GetValueOrDefault(true);
            radCcEmail.Checked = profile.UseEmailForCcEmail.GetValueOrDefault(false);
            txtCcEmail.Text = profile.CcEmail;

            // A name that matches no combo item leaves no datasource selected, and saving then
            // stores null for ExternalDatasourceName.
            SelectExternaldatasourceInDropDown(profile.ExternalDatasourceName);

            // Enabled states follow the loaded values, including the Gmail lock.
            UpdateGmailLockedControls();
            // The Gmail lock runs first, and the later update methods can change the Enabled flag
            // of controls it has already set.
            UpdateSendCcEmailControls();
            UpdateSenderEmailControls();
            UpdateCcControls();
            UpdateRecipientControls();
            UpdateCredentialControls();
        }

        /// <summary>
        /// Copies every control into the profile and saves it. Callers do the validation first.
        /// </summary>
        private void SaveProfile(BulkEmailProfile profile)
        {
            // Both buttons of each radio pair are written separately, so the stored flags mirror
            // exactly what the controls show.
            profile.UseGmail = chkUseGmail.Checked;

            // Host and port are saved even while Gmail locks them, and then hold the values the
            // Gmail click filled in.
            profile.Host = txtHostAddress.Text;
            profile.Port = txtPort.Text;

            profile.UseSsl = chkUseSsl.Checked;

            profile.UseWindowsAuth = radCredentialsWindowsAuth.Checked;
            profile.UseCustomAuth = radCredentialsCustom.Checked;

            // The username and password are copied as typed, even when Windows credentials are
            // selected.
            profile.CustomAuthUsername = txtUsername.Text;
            profile.CustomAuthPassword = txtPassword.Text;

            profile.UseLoggedInUserAsSendersEmail = radUseLoggedInUserAsSendersEmail.Checked;
            profile.UseEmailForSendersEmail = radSenderUseEmail.Checked;
            profile.SendersEmail = txtSendersEmail.Text;

            profile.UseEmailForRecipientEmail = radRecipientUseEmail.Checked;
            profile.RecipientEmail = txtRecipientEmail.Text;

            profile.UsePropertyForReciptentEmail = radRecipientUseProperty.Checked;
            // When no detail type is selected, null is stored rather than 0.
            var propType = _ucSelectPropertyAndDetailType1.GetSelectedDetailType();
            if (propType == null)
                profile.ReciptentEmailTypeId = null;
            else profile.ReciptentEmailTypeId = propType.Type_ID;

            profile.UseExternalDatasourceForReciptentEmail = radRecipientUseExternalDatasource.Checked;

            profile.IncludeCc = chkSendCcEmail.Checked;

            profile.UseLoggedInUserAsCcEmail = radUseLoggedInUserAsCcEmail.Checked;
            profile.UseEmailForCcEmail = radCcEmail.Checked;
            profile.CcEmail = txtCcEmail.Text;

            // The profile refers to its datasource only by Name, and FindExternaldatasouceInList
            // uses that name to restore the selection on load.
            if (cmbExternalDatasource.SelectedItem != null)
                profile.ExternalDatasourceName = ((ExternalDataSource) cmbExternalDatasource.SelectedItem).Name;
            else profile.ExternalDatasourceName = null;

            var bulkEmailProfileService = new BulkEmailProfileService();
            // This is the only write. If it throws, the exception reaches Save and the
            // confirmation message is never shown.
            bulkEmailProfileService.SaveWithTransaction(profile);
        }

        private void pnlSettings_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The base Dispose also disposes the child controls in Controls, which includes both
        /// layout panels and everything in them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tables. tableLayoutPanel2 is docked Top at 100 pixels and holds the create
        /// box, the profile list and the remove button. pnlSettings is docked Fill with 23 rows and
        /// starts disabled. Because docking is laid out from the last-added control back to the
        /// first, the top table is placed first and the settings table takes the remaining height.
        /// All radio buttons have AutoCheck off, Gmail is wired to Click while Include Cc is wired
        /// to CheckedChanged, and the credential, sender and cc inputs start disabled until a
        /// profile is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            pnlSettings = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            txtSendersEmail = new TextBox();
            chkUseSsl = new CheckBox();
            chkUseGmail = new CheckBox();
            chkSendCcEmail = new CheckBox();
            txtCcEmail = new TextBox();
            txtHostAddress = new TextBox();
            txtPort = new TextBox();
            radRecipientUseProperty = new RadioButton();
            radRecipientUseExternalDatasource = new RadioButton();
            radUseLoggedInUserAsCcEmail = new RadioButton();
            radCcEmail = new RadioButton();
            label3 = new Label();
            radUseLoggedInUserAsSendersEmail = new RadioButton();
            label8 = new Label();
            radSenderUseEmail = new RadioButton();
            label6 = new Label();
            radCredentialsWindowsAuth = new RadioButton();
            radCredentialsCustom = new RadioButton();
            label4 = new Label();
            txtPassword = new TextBox();
            label5 = new Label();
            txtUsername = new TextBox();
            radRecipientUseEmail = new RadioButton();
            txtRecipientEmail = new TextBox();
            btnCreateExternalDatasource = new Button();
            cmbExternalDatasource = new ComboBox();
            btnTest = new Button();
            tableLayoutPanel2 = new TableLayoutPanel();
            label7 = new Label();
            btnCreateProfile = new Button();
            btnRemoveProfile = new Button();
            label9 = new Label();
            listViewProfiles = new ListBox();
            txtCreateProfile = new TextBox();
            _ucSelectPropertyAndDetailType1 = new Views.SelectPropertyAndDetailType.UcSelectPropertyAndDetailType();
            pnlSettings.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // pnlSettings
            // 
            pnlSettings.AutoScroll = true;
            pnlSettings.ColumnCount = 5;
            pnlSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 109F));
            pnlSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 102F));
            pnlSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            pnlSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            pnlSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            pnlSettings.Controls.Add(label1, 0, 1);
            pnlSettings.Controls.Add(label2, 0, 2);
            pnlSettings.Controls.Add(txtSendersEmail, 2, 11);
            pnlSettings.Controls.Add(chkUseSsl, 0, 3);
            pnlSettings.Controls.Add(chkUseGmail, 0, 0);
            pnlSettings.Controls.Add(chkSendCcEmail, 0, 18);
            pnlSettings.Controls.Add(txtCcEmail, 2, 20);
            pnlSettings.Controls.Add(txtHostAddress, 1, 1);
            pnlSettings.Controls.Add(txtPort, 1, 2);
            pnlSettings.Controls.Add(radRecipientUseProperty, 1, 14);
            pnlSettings.Controls.Add(radRecipientUseExternalDatasource, 1, 17);
            pnlSettings.Controls.Add(radUseLoggedInUserAsCcEmail, 1, 19);
            pnlSettings.Controls.Add(radCcEmail, 1, 20);
            pnlSettings.Controls.Add(label3, 0, 9);
            pnlSettings.Controls.Add(radUseLoggedInUserAsSendersEmail, 1, 10);
            pnlSettings.Controls.Add(label8, 0, 12);
            pnlSettings.Controls.Add(radSenderUseEmail, 1, 11);
            pnlSettings.Controls.Add(label6, 0, 4);
            pnlSettings.Controls.Add(radCredentialsWindowsAuth, 1, 5);
            pnlSettings.Controls.Add(radCredentialsCustom, 1, 6);
            pnlSettings.Controls.Add(label4, 2, 7);
            pnlSettings.Controls.Add(txtPassword, 3, 8);
            pnlSettings.Controls.Add(label5, 2, 8);
            pnlSettings.Controls.Add(txtUsername, 3, 7);
            pnlSettings.Controls.Add(radRecipientUseEmail, 1, 13);
            pnlSettings.Controls.Add(txtRecipientEmail, 2, 13);
            pnlSettings.Controls.Add(btnCreateExternalDatasource, 4, 17);
            pnlSettings.Controls.Add(cmbExternalDatasource, 3, 17);
            pnlSettings.Controls.Add(_ucSelectPropertyAndDetailType1, 2, 14);
            pnlSettings.Controls.Add(btnTest, 0, 21);
            pnlSettings.Dock = DockStyle.Fill;
            pnlSettings.Enabled = false;
            pnlSettings.Location = new System.Drawing.Point(0, 100);
            pnlSettings.Name = "pnlSettings";
            pnlSettings.RowCount = 23;
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            pnlSettings.Size = new System.Drawing.Size(528, 604);
            pnlSettings.TabIndex = 1;
            pnlSettings.Paint += pnlSettings_Paint;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 38);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(32, 13);
            label1.TabIndex = 0;
            label1.Text = "Host:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 68);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 13);
            label2.TabIndex = 1;
            label2.Text = "Port:";
            // 
            // txtSendersEmail
            // 
            pnlSettings.SetColumnSpan(txtSendersEmail, 2);
            txtSendersEmail.Dock = DockStyle.Fill;
            txtSendersEmail.Enabled = false;
            txtSendersEmail.Location = new System.Drawing.Point(214, 333);
            txtSendersEmail.Name = "txtSendersEmail";
            txtSendersEmail.Size = new System.Drawing.Size(227, 20);
            txtSendersEmail.TabIndex = 15;
            // 
            // chkUseSsl
            // 
            chkUseSsl.Anchor = AnchorStyles.Left;
            chkUseSsl.AutoSize = true;
            pnlSettings.SetColumnSpan(chkUseSsl, 2);
            chkUseSsl.Location = new System.Drawing.Point(3, 96);
            chkUseSsl.Name = "chkUseSsl";
            chkUseSsl.Size = new System.Drawing.Size(60, 17);
            chkUseSsl.TabIndex = 8;
            chkUseSsl.Text = "Use ssl";
            chkUseSsl.UseVisualStyleBackColor = true;
            // 
            // chkUseGmail
            // 
            chkUseGmail.Anchor = AnchorStyles.Left;
            chkUseGmail.AutoSize = true;
            pnlSettings.SetColumnSpan(chkUseGmail, 2);
            chkUseGmail.Location = new System.Drawing.Point(3, 6);
            chkUseGmail.Name = "chkUseGmail";
            chkUseGmail.Size = new System.Drawing.Size(72, 17);
            chkUseGmail.TabIndex = 5;
            chkUseGmail.Text = "Use gmail";
            chkUseGmail.UseVisualStyleBackColor = true;
            chkUseGmail.Click += chkUseGmail_Click;
            // 
            // chkSendCcEmail
            // 
            chkSendCcEmail.Anchor = AnchorStyles.Left;
            chkSendCcEmail.AutoSize = true;
            pnlSettings.SetColumnSpan(chkSendCcEmail, 2);
            chkSendCcEmail.Location = new System.Drawing.Point(3, 551);
            chkSendCcEmail.Name = "chkSendCcEmail";
            chkSendCcEmail.Size = new System.Drawing.Size(77, 17);
            chkSendCcEmail.TabIndex = 22;
            chkSendCcEmail.Text = "Include Cc";
            chkSendCcEmail.UseVisualStyleBackColor = true;
            chkSendCcEmail.CheckedChanged += chkSendCcEmail_CheckedChanged;
            // 
            // txtCcEmail
            // 
            pnlSettings.SetColumnSpan(txtCcEmail, 2);
            txtCcEmail.Dock = DockStyle.Fill;
            txtCcEmail.Enabled = false;
            txtCcEmail.Location = new System.Drawing.Point(214, 608);
            txtCcEmail.Name = "txtCcEmail";
            txtCcEmail.Size = new System.Drawing.Size(227, 20);
            txtCcEmail.TabIndex = 25;
            // 
            // txtHostAddress
            // 
            pnlSettings.SetColumnSpan(txtHostAddress, 3);
            txtHostAddress.Dock = DockStyle.Fill;
            txtHostAddress.Location = new System.Drawing.Point(112, 33);
            txtHostAddress.Name = "txtHostAddress";
            txtHostAddress.Size = new System.Drawing.Size(329, 20);
            txtHostAddress.TabIndex = 6;
            // 
            // txtPort
            // 
            pnlSettings.SetColumnSpan(txtPort, 3);
            txtPort.Dock = DockStyle.Fill;
            txtPort.Location = new System.Drawing.Point(112, 63);
            txtPort.Name = "txtPort";
            txtPort.Size = new System.Drawing.Size(329, 20);
            txtPort.TabIndex = 7;
            // 
            // radRecipientUseProperty
            // 
            radRecipientUseProperty.AutoCheck = false;
            radRecipientUseProperty.AutoSize = true;
            radRecipientUseProperty.Location = new System.Drawing.Point(112, 423);
            radRecipientUseProperty.Name = "radRecipientUseProperty";
            radRecipientUseProperty.Size = new System.Drawing.Size(88, 17);
            radRecipientUseProperty.TabIndex = 18;
            radRecipientUseProperty.TabStop = true;
            radRecipientUseProperty.Text = "Use property:";
            radRecipientUseProperty.UseVisualStyleBackColor = true;
            radRecipientUseProperty.Click += radRecipientUseProperty_Click;
            // 
            // radRecipientUseExternalDatasource
            // 
            radRecipientUseExternalDatasource.AutoCheck = false;
            radRecipientUseExternalDatasource.AutoSize = true;
            pnlSettings.SetColumnSpan(radRecipientUseExternalDatasource, 2);
            radRecipientUseExternalDatasource.Location = new System.Drawing.Point(112, 518);
            radRecipientUseExternalDatasource.Name = "radRecipientUseExternalDatasource";
            radRecipientUseExternalDatasource.Size = new System.Drawing.Size(140, 17);
            radRecipientUseExternalDatasource.TabIndex = 21;
            radRecipientUseExternalDatasource.TabStop = true;
            radRecipientUseExternalDatasource.Text = "Use external datasource";
            radRecipientUseExternalDatasource.UseVisualStyleBackColor = true;
            radRecipientUseExternalDatasource.Click += radRecipientUseWorflow_Click;
            // 
            // radUseLoggedInUserAsCcEmail
            // 
            radUseLoggedInUserAsCcEmail.AutoCheck = false;
            radUseLoggedInUserAsCcEmail.AutoSize = true;
            pnlSettings.SetColumnSpan(radUseLoggedInUserAsCcEmail, 2);
            radUseLoggedInUserAsCcEmail.Enabled = false;
            radUseLoggedInUserAsCcEmail.Location = new System.Drawing.Point(112, 578);
            radUseLoggedInUserAsCcEmail.Name = "radUseLoggedInUserAsCcEmail";
            radUseLoggedInUserAsCcEmail.Size = new System.Drawing.Size(169, 17);
            radUseLoggedInUserAsCcEmail.TabIndex = 23;
            radUseLoggedInUserAsCcEmail.TabStop = true;
            radUseLoggedInUserAsCcEmail.Text = "Use logged in user as cc email";
            radUseLoggedInUserAsCcEmail.UseVisualStyleBackColor = true;
            radUseLoggedInUserAsCcEmail.Click += radUseLoggedInUserAsCcEmail_Click;
            // 
            // radCcEmail
            // 
            radCcEmail.AutoCheck = false;
            radCcEmail.AutoSize = true;
            radCcEmail.Enabled = false;
            radCcEmail.Location = new System.Drawing.Point(112, 608);
            radCcEmail.Name = "radCcEmail";
            radCcEmail.Size = new System.Drawing.Size(68, 17);
            radCcEmail.TabIndex = 24;
            radCcEmail.TabStop = true;
            radCcEmail.Text = "Cc email:";
            radCcEmail.UseVisualStyleBackColor = true;
            radCcEmail.Click += radCcEmail_Click;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 278);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(71, 13);
            label3.TabIndex = 99;
            label3.Text = "Sender email:";
            // 
            // radUseLoggedInUserAsSendersEmail
            // 
            radUseLoggedInUserAsSendersEmail.AutoCheck = false;
            radUseLoggedInUserAsSendersEmail.AutoSize = true;
            pnlSettings.SetColumnSpan(radUseLoggedInUserAsSendersEmail, 2);
            radUseLoggedInUserAsSendersEmail.Location = new System.Drawing.Point(112, 303);
            radUseLoggedInUserAsSendersEmail.Name = "radUseLoggedInUserAsSendersEmail";
            radUseLoggedInUserAsSendersEmail.Size = new System.Drawing.Size(189, 17);
            radUseLoggedInUserAsSendersEmail.TabIndex = 13;
            radUseLoggedInUserAsSendersEmail.TabStop = true;
            radUseLoggedInUserAsSendersEmail.Text = "Use logged in user as sender email";
            radUseLoggedInUserAsSendersEmail.UseVisualStyleBackColor = true;
            radUseLoggedInUserAsSendersEmail.Click += radUseLoggedInUserAsSendersEmail_Click;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(3, 368);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(82, 13);
            label8.TabIndex = 85;
            label8.Text = "Recipient email:";
            // 
            // radSenderUseEmail
            // 
            radSenderUseEmail.AutoCheck = false;
            radSenderUseEmail.AutoSize = true;
            radSenderUseEmail.Location = new System.Drawing.Point(112, 333);
            radSenderUseEmail.Name = "radSenderUseEmail";
            radSenderUseEmail.Size = new System.Drawing.Size(74, 17);
            radSenderUseEmail.TabIndex = 14;
            radSenderUseEmail.TabStop = true;
            radSenderUseEmail.Text = "Use email:";
            radSenderUseEmail.UseVisualStyleBackColor = true;
            radSenderUseEmail.Click += radSenderUseEmail_Click;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(3, 128);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(62, 13);
            label6.TabIndex = 102;
            label6.Text = "Credentials:";
            // 
            // radCredentialsWindowsAuth
            // 
            radCredentialsWindowsAuth.AutoCheck = false;
            radCredentialsWindowsAuth.AutoSize = true;
            pnlSettings.SetColumnSpan(radCredentialsWindowsAuth, 2);
            radCredentialsWindowsAuth.Location = new System.Drawing.Point(112, 153);
            radCredentialsWindowsAuth.Name = "radCredentialsWindowsAuth";
            radCredentialsWindowsAuth.Size = new System.Drawing.Size(139, 17);
            radCredentialsWindowsAuth.TabIndex = 9;
            radCredentialsWindowsAuth.TabStop = true;
            radCredentialsWindowsAuth.Text = "Windows authentication";
            radCredentialsWindowsAuth.UseVisualStyleBackColor = true;
            radCredentialsWindowsAuth.Click += radCredentialsWindowsAuth_Click;
            // 
            // radCredentialsCustom
            // 
            radCredentialsCustom.AutoCheck = false;
            radCredentialsCustom.AutoSize = true;
            radCredentialsCustom.Location = new System.Drawing.Point(112, 183);
            radCredentialsCustom.Name = "radCredentialsCustom";
            radCredentialsCustom.Size = new System.Drawing.Size(63, 17);
            radCredentialsCustom.TabIndex = 10;
            radCredentialsCustom.TabStop = true;
            radCredentialsCustom.Text = "Custom:";
            radCredentialsCustom.UseVisualStyleBackColor = true;
            radCredentialsCustom.Click += radCredentialsCustom_Click;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(214, 218);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(58, 13);
            label4.TabIndex = 3;
            label4.Text = "Username:";
            // 
            // txtPassword
            // 
            txtPassword.Dock = DockStyle.Fill;
            txtPassword.Enabled = false;
            txtPassword.Location = new System.Drawing.Point(314, 243);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new System.Drawing.Size(127, 20);
            txtPassword.TabIndex = 12;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(214, 248);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 13);
            label5.TabIndex = 4;
            label5.Text = "Password:";
            // 
            // txtUsername
            // 
            txtUsername.Dock = DockStyle.Fill;
            txtUsername.Enabled = false;
            txtUsername.Location = new System.Drawing.Point(314, 213);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new System.Drawing.Size(127, 20);
            txtUsername.TabIndex = 11;
            // 
            // radRecipientUseEmail
            // 
            radRecipientUseEmail.AutoCheck = false;
            radRecipientUseEmail.AutoSize = true;
            radRecipientUseEmail.Location = new System.Drawing.Point(112, 393);
            radRecipientUseEmail.Name = "radRecipientUseEmail";
            radRecipientUseEmail.Size = new System.Drawing.Size(74, 17);
            radRecipientUseEmail.TabIndex = 16;
            radRecipientUseEmail.TabStop = true;
            radRecipientUseEmail.Text = "Use email:";
            radRecipientUseEmail.UseVisualStyleBackColor = true;
            radRecipientUseEmail.Click += radRecipientUseEmail_Click;
            // 
            // txtRecipientEmail
            // 
            pnlSettings.SetColumnSpan(txtRecipientEmail, 2);
            txtRecipientEmail.Dock = DockStyle.Fill;
            txtRecipientEmail.Location = new System.Drawing.Point(214, 393);
            txtRecipientEmail.Name = "txtRecipientEmail";
            txtRecipientEmail.Size = new System.Drawing.Size(227, 20);
            txtRecipientEmail.TabIndex = 17;
            // 
            // btnCreateExternalDatasource
            // 
            btnCreateExternalDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCreateExternalDatasource.BackgroundImageLayout = ImageLayout.Stretch;
            btnCreateExternalDatasource.FlatStyle = FlatStyle.Flat;
            btnCreateExternalDatasource.ForeColor = System.Drawing.SystemColors.ControlText;
            btnCreateExternalDatasource.Location = new System.Drawing.Point(447, 518);
            btnCreateExternalDatasource.Name = "btnCreateExternalDatasource";
            btnCreateExternalDatasource.Size = new System.Drawing.Size(78, 21);
            btnCreateExternalDatasource.TabIndex = 101;
            btnCreateExternalDatasource.Text = "Edit";
            btnCreateExternalDatasource.UseVisualStyleBackColor = true;
            btnCreateExternalDatasource.Click += btnSetExternalDatasource_Click;
            // 
            // cmbExternalDatasource
            // 
            cmbExternalDatasource.Dock = DockStyle.Fill;
            cmbExternalDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbExternalDatasource.FormattingEnabled = true;
            cmbExternalDatasource.Location = new System.Drawing.Point(314, 518);
            cmbExternalDatasource.Name = "cmbExternalDatasource";
            cmbExternalDatasource.Size = new System.Drawing.Size(127, 21);
            cmbExternalDatasource.TabIndex = 103;
            // 
            // btnTest
            // 
            btnTest.BackgroundImageLayout = ImageLayout.Stretch;
            btnTest.FlatStyle = FlatStyle.Flat;
            btnTest.ForeColor = System.Drawing.SystemColors.ControlText;
            btnTest.Location = new System.Drawing.Point(3, 638);
            btnTest.Name = "btnTest";
            btnTest.Size = new System.Drawing.Size(100, 24);
            btnTest.TabIndex = 81;
            btnTest.Text = "Send test email";
            btnTest.UseVisualStyleBackColor = true;
            btnTest.Click += btnTest_Click;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoScroll = true;
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 109F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 108F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            tableLayoutPanel2.Controls.Add(label7, 0, 0);
            tableLayoutPanel2.Controls.Add(btnCreateProfile, 4, 0);
            tableLayoutPanel2.Controls.Add(btnRemoveProfile, 4, 1);
            tableLayoutPanel2.Controls.Add(label9, 0, 1);
            tableLayoutPanel2.Controls.Add(listViewProfiles, 1, 1);
            tableLayoutPanel2.Controls.Add(txtCreateProfile, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Top;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(528, 100);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label7.ForeColor = System.Drawing.SystemColors.ControlText;
            label7.Location = new System.Drawing.Point(3, 8);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(86, 14);
            label7.TabIndex = 106;
            label7.Text = "Create Profile:";
            // 
            // btnCreateProfile
            // 
            btnCreateProfile.BackgroundImageLayout = ImageLayout.Stretch;
            btnCreateProfile.Dock = DockStyle.Fill;
            btnCreateProfile.FlatStyle = FlatStyle.Flat;
            btnCreateProfile.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            btnCreateProfile.Location = new System.Drawing.Point(448, 3);
            btnCreateProfile.Name = "btnCreateProfile";
            btnCreateProfile.Size = new System.Drawing.Size(77, 24);
            btnCreateProfile.TabIndex = 108;
            btnCreateProfile.Text = "Create";
            btnCreateProfile.UseVisualStyleBackColor = true;
            btnCreateProfile.Click += btnCreateProfile_Click;
            // 
            // btnRemoveProfile
            // 
            btnRemoveProfile.BackgroundImageLayout = ImageLayout.Stretch;
            btnRemoveProfile.Dock = DockStyle.Top;
            btnRemoveProfile.FlatStyle = FlatStyle.Flat;
            btnRemoveProfile.ForeColor = System.Drawing.Color.FromArgb(32, 65, 106);
            btnRemoveProfile.Location = new System.Drawing.Point(448, 33);
            btnRemoveProfile.Name = "btnRemoveProfile";
            btnRemoveProfile.Size = new System.Drawing.Size(77, 23);
            btnRemoveProfile.TabIndex = 113;
            btnRemoveProfile.Text = "Remove";
            btnRemoveProfile.UseVisualStyleBackColor = true;
            btnRemoveProfile.Click += btnRemoveProfile_Click;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label9.ForeColor = System.Drawing.SystemColors.ControlText;
            label9.Location = new System.Drawing.Point(3, 58);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(83, 14);
            label9.TabIndex = 109;
            label9.Text = "Select Profile:";
            // 
            // listViewProfiles
            // 
            tableLayoutPanel2.SetColumnSpan(listViewProfiles, 3);
            listViewProfiles.Dock = DockStyle.Fill;
            listViewProfiles.FormattingEnabled = true;
            listViewProfiles.Location = new System.Drawing.Point(112, 33);
            listViewProfiles.Name = "listViewProfiles";
            listViewProfiles.Size = new System.Drawing.Size(330, 64);
            listViewProfiles.TabIndex = 114;
            listViewProfiles.SelectedIndexChanged += listViewProfiles_SelectedIndexChanged;
            // 
            // txtCreateProfile
            // 
            tableLayoutPanel2.SetColumnSpan(txtCreateProfile, 3);
            txtCreateProfile.Dock = DockStyle.Fill;
            txtCreateProfile.Location = new System.Drawing.Point(112, 3);
            txtCreateProfile.Name = "txtCreateProfile";
            txtCreateProfile.Size = new System.Drawing.Size(330, 20);
            txtCreateProfile.TabIndex = 107;
            // 
            // _ucSelectPropertyAndDetailType1
            // 
            _ucSelectPropertyAndDetailType1.BackColor = System.Drawing.Color.FromArgb(245, 249, 254);
            pnlSettings.SetColumnSpan(_ucSelectPropertyAndDetailType1, 2);
            _ucSelectPropertyAndDetailType1.Dock = DockStyle.Fill;
            _ucSelectPropertyAndDetailType1.Font = new System.Drawing.Font("Segoe UI", 8F);
            _ucSelectPropertyAndDetailType1.Location = new System.Drawing.Point(214, 423);
            _ucSelectPropertyAndDetailType1.Name = "_ucSelectPropertyAndDetailType1";
            pnlSettings.SetRowSpan(_ucSelectPropertyAndDetailType1, 3);
            _ucSelectPropertyAndDetailType1.Size = new System.Drawing.Size(227, 89);
            _ucSelectPropertyAndDetailType1.TabIndex = 104;
            // 
            // UcSmtpSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlSettings);
            Controls.Add(tableLayoutPanel2);
            Name = "UcSmtpSettings";
            Size = new System.Drawing.Size(528, 704);
            Load += UserControlSmtpSettings_Load;
            pnlSettings.ResumeLayout(false);
            pnlSettings.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
