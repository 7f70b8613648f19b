/*
 * Provides a dockable user-management screen: a left-hand strip lists user groups plus three
 * pseudo-groups, and the grid beside it shows the members of the picked entry or the deactivated
 * groups. Picking a strip button stores the group in _selectedGroup and rebuilds the grid. Mouse
 * handlers on the strip and the grid fill _selectedGroup and _selectedUserInfo, which the edit,
 * activate and deactivate commands then read, so those commands depend on a prior click. Clicks on
 * grid cells change user licensing and per-user upload-folder settings at once and save the user
 * profile. A CSV or tab-delimited import creates users in bulk, and opening the user form can
 * first offer a database re-index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Domain;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Licensing;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserProfile;
using System.Globalization;
using ZendaRex.Helper.Csv;
using MeltaRex.Desktop.Ui.Views.FileManagement;
using MeltaRex.Desktop.Ui.Controls;
using MeltaRex.Desktop.Ui.Properties;

namespace MeltaRex.Desktop.Ui.Views.UserManagement
{
    /// <summary>
    /// Docked view whose grid rows carry their UserInfo or UserGroup in Row.Tag. The handlers read
    /// these tags rather than the cell text.
    /// </summary>
    public class UserManagementView : MeltaRexDockableView
    {
        //member variables
        internal static UserManagementView CurrentInstance;

        //control generated variables
        private Panel panel1;
        /// <summary>
        /// Vertical strip with one ToolStripButton per group. Each button's Tag holds a UserGroup,
        /// which may be a real group or one of the pseudo-groups built in Init_Group_List.
        /// </summary>
        private ToolStripEx toolStripUserGroupList;
        /// <summary>
        /// Refresh_User_List rebuilds the columns on every refresh. The column indices used in
        /// UpdateDataGridRowData match the user layout built there.
        /// </summary>
        private DataGridView dataGridUserList;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        public ColumnHeader columnHeader1;
        private ToolStripEx toolStrip1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemEditGroup;
        private ToolStripMenuItem toolStripMenuItemDeactivateGroup;
        private ToolStripButton btnToolStripAddUser;
        private ToolStripButton btnToolStripAddGroup;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItemEditUser;
        private ToolStripMenuItem toolStripMenuItemDeactivateUser;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemActivateUser;
        private ToolStripMenuItem toolStripMenuItemActivateGroup;
        private ToolStripMenuItem toolStripMenuItemEditGroup2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripBtnImportFromCsv;
        private OpenFileDialog openFileDialog1;
        private ToolStripButton btnEditUser;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnEditGroup;
        private ToolStripSeparator toolStripSeparator4;
        private StatusStrip statusStrip1;
        /// <summary>
        /// Rewritten with the licence count after each list refresh and after each handled cell
        /// click.
        /// </summary>
        private ToolStripStatusLabel licencesUsed;

        //private member variables
        private UserGroup _selectedGroup = null;
        /// <summary>
        /// User targeted by the edit, deactivate and activate commands. The grid mouse and
        /// double-click handlers set it.
        /// </summary>
        private UserInfo _selectedUserInfo = null;

        /// <summary>
        /// Sentinel Group_ID for the in-memory "Everyone" entry. It differs from the -1 and -2
        /// values of Deactivated_Type_Enum, so Refresh_User_List can tell the three pseudo-groups
        /// apart. Its type is short because it is assigned straight to Group_ID.
        /// </summary>
        public short EVERYONE
        {
            get { return -3; }
        }

        /// <summary>
        /// InitializeComponent runs before the theme call, so the designer controls already exist
        /// when the theme is applied to the form.
        /// </summary>
        public UserManagementView()
        {
            CurrentInstance = this;
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        /// <summary>
        /// Sentinel Group_IDs for the two pseudo-groups at the bottom of the strip. They are cast
        /// to short when stored in Group_ID.
        /// </summary>
        private enum Deactivated_Type_Enum
        {
            USERS = -1,
            GROUPS = -2
        }

        /// <summary>
        /// Passing null asks the group details form for a new group. The list is rebuilt once that
        /// call returns.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            FormManager.Open_User_Group_Details_Form(null);
            Refresh_View();
        }

        /// <summary>
        /// Prompts system administrators to re-index when the stored LastReIndexDate is 7 or more
        /// whole days old. It returns quietly when no such record exists, and it does nothing for
        /// users without admin access.
        /// </summary>
        private void checkReindexDate()
        {
            SystemInfo reindexDateSysInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.LastReIndexDate);

            if (reindexDateSysInfo == null)
            {
                return;
            }
            // The stored value must match "yyyy/MM/dd" exactly, otherwise ParseExact throws
            // FormatException. The result is midnight of that day.
            DateTime lastQueued = DateTime.ParseExact(reindexDateSysInfo.Information_Value, "yyyy/MM/dd",
                                                                       CultureInfo.InvariantCulture);

            DateTime now = DateTime.Now;
            // TimeSpan.Days truncates, and now includes the time of day. A gap of 6 days 23 hours
            // gives 6 and does not prompt, while 7 days 1 hour gives 7 and does.
            int difInDays = (now- lastQueued).Days;

            if (DesktopContextBase.CurrentSession.has_SysAdmin_Access.Value)
            {
                if (difInDays > 6)
                {
                    if (MessageManager.Show_Question_YesNo("Database re-indexing has not been run for 7 days and could create issues on user creation, do you want to run indexing before continiuing to user maintenance?")==DialogResult.Yes)
                    {
                        // Runs the ReindexDatabase.sql script through the session's script runner.
                        var sqlScriptRunner = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
                        sqlScriptRunner.Execute(new SqlScriptRunnerRequest(DesktopContextBase.CurrentSession,
                                          "ReindexDatabase.sql",
                                          null,
                                          DesktopContextBase.CurrentSession.UiController));

                        // Once Execute returns, the record is rewritten with today's date in the
                        // same format, so the next check counts from today.
                        var bLSysInfo = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
                        reindexDateSysInfo.Information_Value = DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        bLSysInfo.Save_System_Information(reindexDateSysInfo);
                    }
                }
            }
        }

        /// <summary>
        /// The re-index check runs before the new-user form opens, because the prompt warns about
        /// user creation.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            checkReindexDate();
            FormManager.Open_User_Details_Form(null);
            Refresh_View();
        }

        private void edToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open_Edit_Group();
        }

        /// <summary>
        /// Does nothing when no group is selected. Otherwise it opens the existing group for
        /// editing and then reloads both lists.
        /// </summary>
        private void Open_Edit_Group()
        {
            if (_selectedGroup != null)
            {
                FormManager.Open_User_Group_Details_Form(_selectedGroup);
                Refresh_View();
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Open_Edit_User();
        }

        /// <summary>
        /// Shares the re-index check with the New User button before opening the existing user's
        /// details.
        /// </summary>
        private void Open_Edit_User()
        {
            if (_selectedUserInfo != null)
            {
                checkReindexDate();
                FormManager.Open_User_Details_Form(_selectedUserInfo);
                Refresh_View();
            }
        }

        /// <summary>
        /// Selects the row under the pointer and works out which context-menu items apply. A click
        /// on the header or on empty space returns before the selection fields are reset, so the
        /// previous selection is kept.
        /// </summary>
        private void listViewUserList_MouseDown(object sender, MouseEventArgs e)
        {
            dataGridUserList.ClearSelection();

            //select the row the mouse was over
            DataGridView.HitTestInfo hitTest = dataGridUserList.HitTest(e.X, e.Y);
            if (hitTest == null || hitTest.RowIndex < 0)
                return;

            // MultiSelect is off in the designer, so this row becomes the only selected row.
            dataGridUserList.Rows[hitTest.RowIndex].Selected = true;

            // Resets the menu to the default for an active user: Edit User and Deactivate User. A
            // left click leaves both selection fields null, so the Opening handler cancels the
            // menu.
            _selectedUserInfo = null;
            _selectedGroup = null;
            toolStripMenuItemActivateUser.Visible = false;
            toolStripMenuItemDeactivateUser.Visible = true;
            toolStripMenuItemActivateUser.Visible = false;
            toolStripMenuItemEditGroup2.Visible = false;
            toolStripMenuItemEditUser.Visible = true;
            toolStripMenuItemActivateGroup.Visible = false;

            // Only a right-click records the row's object, because this press is about to open the
            // grid's context menu.
            if (e.Button == MouseButtons.Right)
            {
                DataGridViewRow row = dataGridUserList.SelectedRows[0];

                if (row.Tag is UserInfo)
                {
                    _selectedUserInfo = (UserInfo)row.Tag;
                    // An inactive user swaps Deactivate User for Activate User.
                    if (_selectedUserInfo.User_Active == false)
                    {
                        toolStripMenuItemActivateUser.Visible = true;
                        toolStripMenuItemDeactivateUser.Visible = false;
                    }
                }
                else if (row.Tag is UserGroup)
                {
                    _selectedGroup = (UserGroup)row.Tag;
                    // A deactivated group row shows only Edit Group and Activate Group.
                    if (_selectedGroup.Group_Active == false)
                    {
                        toolStripMenuItemDeactivateUser.Visible = false;
                        toolStripMenuItemEditUser.Visible = false;
                        toolStripMenuItemEditGroup2.Visible = true;
                        toolStripMenuItemActivateGroup.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the grid's context menu from opening when MouseDown picked neither a user nor a
        /// group.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_selectedUserInfo == null && _selectedGroup == null)
                e.Cancel = true;
        }

        /// <summary>
        /// Deactivates the single selected user row. Group rows and multiple or empty selections
        /// are ignored.
        /// </summary>
        private void deleteUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _selectedUserInfo = null;
            if (dataGridUserList.SelectedRows.Count != 1)
                return;
            _selectedUserInfo = dataGridUserList.SelectedRows[0].Tag as UserInfo;
            if (_selectedUserInfo == null)
                return;

            // The built-in account is refused by either test: a login of "office" or a User_ID of
            // 1.
            if (_selectedUserInfo.User_Login_Name == "office" || _selectedUserInfo.User_ID == 1)
            {
                MessageManager.Show_Information("You cannot deactivate the builtin Office account.");
                return;
            }

            var blUser = new BLUserManager(DesktopContextBase.CurrentSession);
            blUser.Deactivate_User(DesktopContextBase.CurrentSession, _selectedUserInfo);
            Refresh_View();
            // After the user list is rebuilt, the folder view is also asked to refresh, since user
            // state changed.
            FormManager.RefreshFolderView(false);
        }

        /// <summary>
        /// Edits whatever group was last stored in _selectedGroup. This is null when nothing has
        /// been clicked.
        /// </summary>
        private void toolStripUserGroupList_DoubleClick(object sender, EventArgs e)
        {
            Open_Edit_Group();
        }

        /// <summary>
        /// The grid MouseDown handler runs first and clears both fields, so they are set again here
        /// from the row's Tag before the matching edit method runs.
        /// </summary>
        private void listViewUserList_DoubleClick(object sender, EventArgs e)
        {
            _selectedUserInfo = null;
            if (dataGridUserList.SelectedRows.Count != 1)
                return;
            if (dataGridUserList.SelectedRows[0].Tag is UserGroup)
            {
                _selectedGroup = (UserGroup)dataGridUserList.SelectedRows[0].Tag;
                Open_Edit_Group();
            }
            else if (dataGridUserList.SelectedRows[0].Tag is UserInfo)
            {
                _selectedUserInfo = (UserInfo)dataGridUserList.SelectedRows[0].Tag;
                Open_Edit_User();
            }
        }

        /// <summary>
        /// Casts the Tag straight to UserInfo. The Activate User item is only made visible on
        /// inactive user rows.
        /// </summary>
        private void reactivateUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _selectedUserInfo = null;
            if (dataGridUserList.SelectedRows.Count != 1)
                return;
            _selectedUserInfo = (UserInfo)dataGridUserList.SelectedRows[0].Tag;
            var blUser = new BLUserManager(DesktopContextBase.CurrentSession);
            blUser.Reactivate_User(_selectedUserInfo);
            Refresh_View();
            FormManager.RefreshFolderView(false);
        }

        /// <summary>
        /// Acts on _selectedGroup as set by a right-click in btn_MouseDown. That handler hides this
        /// item for the three built-in group names and for the two deactivated pseudo-groups.
        /// </summary>
        private void deactivateGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var blUser = new BLUserManager(DesktopContextBase.CurrentSession);
            blUser.Deactivate_Group(DesktopContextBase.CurrentSession, _selectedGroup);
            Refresh_View();
            FormManager.RefreshFolderView(false);
        }

        /// <summary>
        /// Reached from the grid's Activate Group item, which is shown only on deactivated group
        /// rows, so the Tag cast expects a UserGroup.
        /// </summary>
        private void reactivateGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _selectedGroup = null;
            if (dataGridUserList.SelectedRows.Count != 1)
                return;
            _selectedGroup = (UserGroup)dataGridUserList.SelectedRows[0].Tag;
            var blUser = new BLUserManager(DesktopContextBase.CurrentSession);
            blUser.Reactivate_Group(_selectedGroup);
            Refresh_View();
            FormManager.RefreshFolderView(false);
        }

        private void editGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open_Edit_Group();
        }

        private void Form_DockContent_UserManagement_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CellContentClick fires for clicks on checkbox and button content, which are the cells
        /// whose changes must be saved.
        /// </summary>
        private void dataGridUserList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            UpdateDataGridRowData(e);
        }

        /// <summary>
        /// Applies a click on a user row's Licensed, default-folder, custom-folder or Select cell,
        /// saves the user's profile, then refreshes the licence count. Header clicks (row -1) and
        /// rows without a UserInfo tag are ignored. EndEdit commits the pending checkbox state, so
        /// the cell Value read below already reflects this click.
        /// </summary>
        private void UpdateDataGridRowData(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            dataGridUserList.EndEdit();
            var blUser = new BLUserManager(DesktopContextBase.CurrentSession);
            var selectedUserInfo = dataGridUserList.Rows[e.RowIndex].Tag as UserInfo;
            if (selectedUserInfo == null)
                return;

            // The profile is read for every handled column and saved at the end, even when the
            // click was on a plain text column.
            UserProfile userProfile = blUser.Read_User_Profile_ByUserID((int)selectedUserInfo.User_ID);
            //Checkbox for license
            if (e.ColumnIndex == dataGridUserList.Columns[1].Index)
            {
                // Checking the box registers the login with the licensor. If that fails, the box
                // is reset to unchecked and a message is shown. Unchecking removes the
                // registration, and if that fails the box is quietly set back to checked.
                var val = Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridUserList.Rows[e.RowIndex].Cells[1]).Value);
                if (val)
                {
                    //license user
                    if(!DesktopContextBase.CurrentSession.DomainGateway.Licensor.TryRegisterUserWithLicense(selectedUserInfo.User_Login_Name))
                    {
                        ((DataGridViewCheckBoxCell)dataGridUserList.Rows[e.RowIndex].Cells[1]).Value = false;
                        MessageManager.Show_Information("Cannot license user");
                    }
                }
                else
                {
                    //remove license
                    if (!DesktopContextBase.CurrentSession.DomainGateway.Licensor.RemoveRegisteredLicenseForUser(selectedUserInfo.User_Login_Name))
                    {
                        ((DataGridViewCheckBoxCell)dataGridUserList.Rows[e.RowIndex].Cells[1]).Value = true;
                    }
                }
            }
            //add files to defualt
            else if (e.ColumnIndex == dataGridUserList.Columns[5].Index)
            {
                // Cells 5 and 6 use TrueValue 1 and FalseValue 0, so a checked cell holds 1 and
                // Convert.ToBoolean gives true. Checking "default" clears "custom" and disables
                // the Select button, so at most one of the two flags is set. Unchecking leaves
                // both off. Refresh repaints the button in its new state.
                var val = Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridUserList.Rows[e.RowIndex].Cells[5]).Value);
                userProfile.UserProfileSettings.IsAddFilesToDefaultFolder = val;
                //uncheck default checkbox if custom is checked and checkbox container
                if (val)
                {
                    ((DataGridViewCheckBoxCell)dataGridUserList.Rows[e.RowIndex].Cells[6]).Value = Convert.ToInt32(false);
                    userProfile.UserProfileSettings.IsAddFilesToCustomFolder = false;
                    ((DataGridViewDisableButtonCell)dataGridUserList.Rows[e.RowIndex].Cells[7]).Enabled = false;
                    dataGridUserList.Refresh();
                }
            }
            //add files to custom
            else if (e.ColumnIndex == dataGridUserList.Columns[6].Index)
            {
                // Mirror of the default-folder case. Checking "custom" clears "default" and
                // enables the Select button.
                var val = Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridUserList.Rows[e.RowIndex].Cells[6]).Value);
                userProfile.UserProfileSettings.IsAddFilesToCustomFolder = val;
                if (val)
                {
                    ((DataGridViewCheckBoxCell)dataGridUserList.Rows[e.RowIndex].Cells[5]).Value = Convert.ToInt32(false);
                    userProfile.UserProfileSettings.IsAddFilesToDefaultFolder = false;
                    ((DataGridViewDisableButtonCell)dataGridUserList.Rows[e.RowIndex].Cells[7]).Enabled = true;
                    dataGridUserList.Refresh();
                }
            }
            //folder select button for add files to custom
            else if (e.ColumnIndex == dataGridUserList.Columns[7].Index)
            {
                // A disabled Select button still raises the event, so the Enabled check ignores
                // the click.
                if (!((DataGridViewDisableButtonCell)dataGridUserList.Rows[e.RowIndex].Cells[7]).Enabled)
                    return;
                long CUSTOM_UPLOAD_FOLDER = 19L;
                // The profile's stored custom folder id is read as a long and used to preselect
                // that folder in the picker.
                CUSTOM_UPLOAD_FOLDER = Convert.ToInt64(userProfile.UserProfileSettings.AddFilesToCustomFolderId);
                var blDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                DocNode selectedFolder = blDocManager.Read_Document_Group_Node_ByID(CUSTOM_UPLOAD_FOLDER);
                var folderSelector = new FolderSelectorView(new FolderSelectorArgs { SelectedTreeObject = selectedFolder });
                folderSelector.Text = "Custom folder:";
                // Only OK stores the newly chosen folder id. A cancel keeps the previous id.
                if (FormManager.OpenFormDialogInCenterOfMainForm(folderSelector) == DialogResult.OK)
                    userProfile.UserProfileSettings.AddFilesToCustomFolderId = folderSelector.GetSelectedFolder().Node_ID;

            }
            // Saves every flag or folder change made above in a single write.
            UserProfile.SaveSpecificUserProfile(DesktopContextBase.CurrentSession, userProfile);

            //update amount of licenses used
            var licensorRegisteredUsersChecker = new LicensorRegisteredUsersChecker(DesktopContextBase.CurrentSession);
            // Licensing changes in column 1 can change this count, so it is recomputed after each
            // click.
            licencesUsed.Text = "Licenses Used: " + licensorRegisteredUsersChecker.GetNumberOfLicenesUsedAsString();
            

        }
        
        /// <summary>
        /// Creates users from a file with no header row. Columns 0 to 5 are username, password,
        /// first, middle and last name, and email, and any further columns are ignored. Rows with a
        /// blank username are skipped. A failed row shows its error and the loop continues, and
        /// each successful row gets a user profile if it lacks one.
        /// </summary>
        private void toolStripBtnImportFromCsv_Click(object sender, EventArgs e)
        {
            if (MessageManager.Show_Question_YesNo("This will load users from a csv file (do not use headings for first row). 1st column = username, 2nd column = password, 3rd column = first name, 4th column = middle name, 5th column = last name, 6th column = email address. All users will be added to the user group. Do you want to continue?") == DialogResult.No)
                return;

            // A fresh dialog is used here, so FileName and Filter are set on every import.
            var openFileDialog2 = new OpenFileDialog();
            openFileDialog2.FileName = string.Empty;
            openFileDialog2.Filter = "Comma Delimited Files (*.csv)|*.csv|Tab Delimited Files (*.txt)|*.txt";
            if (FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog2) != DialogResult.OK)
                return;

            var csvImportManager = new CsvImportManager();
            DataTable table = new DataTable();

            // The extension is upper-cased, so ".csv" and ".CSV" both match. Any other extension
            // ends the import without a message.
            if (System.IO.Path.GetExtension(openFileDialog2.FileName).ToUpper() == ".CSV")
            {
                table = csvImportManager.ReadCsvFileToDataTable(openFileDialog2.FileName, false);
            }
            else if (System.IO.Path.GetExtension(openFileDialog2.FileName).ToUpper() == ".TXT")
            {
                table = csvImportManager.ReadTabDelimitedFileToDataTable(openFileDialog2.FileName);
            }
            else
            {
                return;
            }
            
            // Fewer than six columns, or no rows, ends the import silently, before any user is
            // saved.
            if (table == null || table.Rows.Count == 0 || table.Columns.Count < 6)
                return;

            var blUserManage = new BLUserManager(DesktopContextBase.CurrentSession);
            foreach (DataRow row in table.Rows)
            {
                // For a null cell, DBNull.ToString() gives an empty string, so an empty username
                // cell counts as blank and its row is skipped.
                string username = row[0].ToString().Trim();
                if (string.IsNullOrWhiteSpace(username))
                    continue;
                string password = row[1].ToString().Trim();
                string firstName = row[2].ToString().Trim();
                string middleName = row[3].ToString().Trim();
                string lastName = row[4].ToString().Trim();
                string email = row[5].ToString().Trim();
                string error = string.Empty;
                if(!blUserManage.SaveUserAndSubscribedGroups(false,
                                   true,
                                   false,
                                   new List<UserGroup>(),
                                   null,
                                   string.Empty,
                                   firstName,
                                   middleName,
                                   lastName,
                                   email,
                                   true,
                                   username,
                                   password,
                                   string.Empty,
                                   true,
                                   out error
                                   ))
                {
                    // Shows the error text filled in by the failed save, then moves on to the next
                    // row.
                    MessageManager.Show_Information(error);
                }
                else
                {
                    //create user profile if one does not exist for this user
                    UserInfo addedUser = blUserManage.Read_User_Info_ByLogin_FromDb(username);
                    // The user is read back by login to get the User_ID just assigned, which is
                    // needed to look up or create the profile.
                    UserProfile userProfile = blUserManage.Read_User_Profile_ByUserID((int)addedUser.User_ID);
                    if (userProfile == null)
                    {
                        userProfile = new UserProfile(DesktopContextBase.CurrentSession, addedUser.User_ID);
                        UserProfile.SaveSpecificUserProfile(DesktopContextBase.CurrentSession,userProfile);
                    }


                }
                
            }
            // Shown once the loop ends, whether or not some rows failed.
            MessageManager.Show_Information("User import complete");
            Refresh_View();
        }


        /// <summary>
        /// Edits the first selected row only when it holds a user. Group rows are ignored.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dataGridUserList.SelectedRows.Count == 0)
                return;

            DataGridViewRow row = dataGridUserList.SelectedRows[0];
            if (row.Tag is UserInfo)
            {
                _selectedUserInfo = (UserInfo)row.Tag;
                Open_Edit_User();
            }
        }

        /// <summary>
        /// Uses the group last stored from the strip, so it does nothing until a strip button has
        /// been clicked.
        /// </summary>
        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            if (_selectedGroup != null)
                Open_Edit_Group();
        }

        /// <summary>
        /// Fills both lists when the view first loads.
        /// </summary>
        private void Form_DockContent_UserGroupView_Load(object sender, EventArgs e)
        {
            Refresh_View();
        }

        /// <summary>
        /// The strip is rebuilt first. _selectedGroup keeps its old object, so the grid reloads for
        /// the same Group_ID.
        /// </summary>
        private void Refresh_View()
        {
            Init_Group_List();
            Refresh_User_List();
        }

        /// <summary>
        /// Separators also raise ItemClicked, so only ToolStripButtons, whose Tag is a UserGroup,
        /// change the selection.
        /// </summary>
        private void toolStripUserGroupList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.GetType() != typeof(ToolStripButton))
                return;
            _selectedGroup = (UserGroup)e.ClickedItem.Tag;
            Refresh_User_List();
        }

        /// <summary>
        /// Rebuilds the grid columns and rows for _selectedGroup. With no group, the rows are
        /// cleared and everything else is left as it was. Group_ID -2 gives a list of deactivated
        /// groups. Any other ID gives users: -1 for deactivated users, EVERYONE for all active
        /// users, otherwise the active members of that group.
        /// </summary>
        private void Refresh_User_List()
        {
            var blUser = new BLUserManager(DesktopContextBase.CurrentSession);
            dataGridUserList.Rows.Clear();
            if(_selectedGroup == null)
                return;

            //get the amount of licenese used
            var licensorRegisteredUsersChecker = new LicensorRegisteredUsersChecker(DesktopContextBase.CurrentSession);
            licencesUsed.Text = "Licenses Used: " + licensorRegisteredUsersChecker.GetNumberOfLicenesUsedAsString();

            // -2 is the value of Deactivated_Type_Enum.GROUPS given to the "Deactivated groups"
            // button.
            if (_selectedGroup.Group_ID == -2)
            {
                dataGridUserList.Columns.Clear();
                DataGridViewImageColumn imageColumn;
                imageColumn = new DataGridViewImageColumn();
                imageColumn.Image = Properties.Resources.GroupSmall;
                dataGridUserList.Columns.Add(imageColumn);
                dataGridUserList.Columns.Add("Group Display Name", "Group Display Name");
                dataGridUserList.Columns.Add("Group Id", "Group Id");
                dataGridUserList.Columns.Add("Unique Name", "Unique Name");
                // A null list returns with the columns built but no rows, and it skips the column
                // auto-resize.
                var list = blUser.Select_User_Group_List(UserGroup.IsActive_Enum.NON_ACTIVE);
                if (list == null)
                    return;
                list.Sort((x, y) => x.Group_Display_Name.CompareTo(y.Group_Display_Name)); 
            
                foreach (UserGroup group in list)
                {
                    var row = new DataGridViewRow();
                    int rowInt = dataGridUserList.Rows.Add(row);
                    // The null first value lets the image column fall back to its own Image, the
                    // group icon.
                    dataGridUserList.Rows[rowInt].SetValues(null,
                        group.Group_Display_Name,
                        group.Group_ID.ToString(),
                        group.Group_System_Name);
                    // The group on the row's Tag is what the double-click and Activate Group
                    // handlers read.
                    dataGridUserList.Rows[rowInt].Tag = group;
                }
            }
            else
            {
                // User layout by index: 0 icon, 1 Licensed, 2 display name, 3 id, 4 login, 5
                // default folder, 6 custom folder, 7 Select button. UpdateDataGridRowData
                // addresses cells by these numbers, so any reorder must change both places.
                dataGridUserList.Columns.Clear();
                DataGridViewImageColumn imageColumn;
                imageColumn = new DataGridViewImageColumn();
                imageColumn.Image = Properties.Resources.UserSmall;
                dataGridUserList.Columns.Add(imageColumn);

                DataGridViewCheckBoxColumn chkbx = new DataGridViewCheckBoxColumn();
                chkbx.Name = "Licensed";
                chkbx.HeaderText = "Licensed";
                dataGridUserList.Columns.Add(chkbx);

                var textboxColumn = new DataGridViewTextBoxColumn();
                textboxColumn.ReadOnly = true;
                textboxColumn.Name = "User Display Name";
                textboxColumn.HeaderText = "User Display Name";
                dataGridUserList.Columns.Add(textboxColumn);

                textboxColumn = new DataGridViewTextBoxColumn();
                textboxColumn.ReadOnly = true;
                textboxColumn.Name = "User Id";
                textboxColumn.HeaderText = "User Id";
                dataGridUserList.Columns.Add(textboxColumn);

                textboxColumn = new DataGridViewTextBoxColumn();
                textboxColumn.ReadOnly = true;
                textboxColumn.Name = "User Login";
                textboxColumn.HeaderText = "User Login";
                dataGridUserList.Columns.Add(textboxColumn);

                DataGridViewCheckBoxColumn chkbxAddFilesToDefaultFolder = new DataGridViewCheckBoxColumn();
                chkbxAddFilesToDefaultFolder.Name = "Add files to default folder";
                chkbxAddFilesToDefaultFolder.HeaderText = "Add files to default folder";
                dataGridUserList.Columns.Add(chkbxAddFilesToDefaultFolder);

                chkbxAddFilesToDefaultFolder = new DataGridViewCheckBoxColumn();
                chkbxAddFilesToDefaultFolder.Name = "Add files to custom folder";
                chkbxAddFilesToDefaultFolder.HeaderText = "Add files to custom folder";
                dataGridUserList.Columns.Add(chkbxAddFilesToDefaultFolder);

                // Select button whose Enabled flag lets UpdateDataGridRowData ignore clicks while
                // the custom-folder option is off.
                var cmd2 = new DataGridViewDisableButtonColumn();
                cmd2.Text = "Select";
                cmd2.UseColumnTextForButtonValue = true;
                dataGridUserList.Columns.Add(cmd2);

                // -1 asks for users with IsActive_Enum.NON_ACTIVE, EVERYONE asks for active users only,
                // and any other ID asks for active members of that group.
                var userInfoList = _selectedGroup.Group_ID == -1
                    ? blUser.Select_User_Info_List(UserInfo.IsActive_Enum.NON_ACTIVE)
                    : _selectedGroup.Group_ID == EVERYONE
                        ? blUser.Select_User_Info_List(UserInfo.IsActive_Enum.ACTIVE)
                        : blUser.Select_User_Info_List_ByGroupID((int)_selectedGroup.Group_ID, UserInfo.IsActive_Enum.ACTIVE);

                if (userInfoList == null)
                    return;
                // Sorted by display name with string.CompareTo before the rows are added.
                userInfoList.Sort((UserInfo x, UserInfo y) => x.Display_Name.CompareTo(y.Display_Name));
            

                foreach (UserInfo info in userInfoList)
                {
                    // The built-in office account row is added only when the current session is
                    // logged in as that account or as the built-in super user. Every other user is
                    // always added.
                    var drawPanel = true;
                    //dont add builtin user
                    if (info.User_Login_Name ==
                        ConstsToRefactor.BuiltInOfficeAccount)
                    {
                        if (DesktopContextBase.CurrentSession.Current_User_Login_Name ==
                            ConstsToRefactor.BuiltInOfficeAccount
                            || DesktopContextBase.CurrentSession.Current_User_Login_Name ==
                            ConstsToRefactor.BuiltInSuperUserLoginName)
                        {
                            drawPanel = true;
                        }
                        else
                        {
                            //don't draw
                            drawPanel = false;
                        }
                    }


                    if (drawPanel)
                    {
                        //display rows
                        var row = new DataGridViewRow();
                        // The row is added empty, and its cells are filled by index afterwards.
                        int rowInt = dataGridUserList.Rows.Add(row);

                        //user profile settings for controlling where their uploads go
                        UserProfile userProfile = blUser.Read_User_Profile_ByUserID((int)info.User_ID);
                        if (userProfile == null)
                        {
                            userProfile = new UserProfile(DesktopContextBase.CurrentSession, info.User_ID);
                            UserProfile.SaveSpecificUserProfile(DesktopContextBase.CurrentSession, userProfile);
                        }

                        bool AddFilesToDefaultProfileVal = false;
                        AddFilesToDefaultProfileVal =
                            Convert.ToBoolean(userProfile.UserProfileSettings.IsAddFilesToDefaultFolder);
                        bool AddFilesToCustomProfileVal = false;
                        AddFilesToCustomProfileVal =
                            Convert.ToBoolean(userProfile.UserProfileSettings.IsAddFilesToCustomFolder);

                        // A null value shows the column's user icon.
                        dataGridUserList.Rows[rowInt].Cells[0].Value = null;
                        // The built-in office account always shows as licensed. Its checkbox is
                        // read-only and the row is tinted light blue.
                        if (info.User_Login_Name == ConstsToRefactor.BuiltInOfficeAccount)
                        {
                            dataGridUserList.Rows[rowInt].Cells[1].Value = true;
                            dataGridUserList.Rows[rowInt].Cells[1].ReadOnly = true;
                            dataGridUserList.Rows[rowInt].DefaultCellStyle.BackColor = Color.LightBlue;
                        }
                        else
                        {
                            // Other users show whether the licensor holds a registration for their
                            // id.
                            dataGridUserList.Rows[rowInt].Cells[1].Value =
                                licensorRegisteredUsersChecker.IsUserIdRegistered((int) info.User_ID);
                        }
                        dataGridUserList.Rows[rowInt].Cells[2].Value = info.Display_Name;
                        dataGridUserList.Rows[rowInt].Cells[3].Value = info.User_ID.ToString();
                        // After the login cell, columns 5 and 6 are set to store ints 1 and 0
                        // rather than bools, which is why the click handler writes
                        // Convert.ToInt32(false). The Select button is enabled only when the
                        // custom-folder flag is set.
                        dataGridUserList.Rows[rowInt].Cells[4].Value = info.User_Login_Name;
                        ((DataGridViewCheckBoxCell) dataGridUserList.Rows[rowInt].Cells[5]).TrueValue = 1;
                        ((DataGridViewCheckBoxCell) dataGridUserList.Rows[rowInt].Cells[5]).FalseValue = 0;
                        ((DataGridViewCheckBoxCell) dataGridUserList.Rows[rowInt].Cells[5]).Value =
                            Convert.ToInt32(AddFilesToDefaultProfileVal);
                        ((DataGridViewCheckBoxCell) dataGridUserList.Rows[rowInt].Cells[6]).TrueValue = 1;
                        ((DataGridViewCheckBoxCell) dataGridUserList.Rows[rowInt].Cells[6]).FalseValue = 0;
                        ((DataGridViewCheckBoxCell) dataGridUserList.Rows[rowInt].Cells[6]).Value =
                            Convert.ToInt32(AddFilesToCustomProfileVal);
                        ((DataGridViewDisableButtonCell) dataGridUserList.Rows[rowInt].Cells[7]).Enabled =
                            AddFilesToCustomProfileVal;
                        ((DataGridViewButtonCell) dataGridUserList.Rows[rowInt].Cells[7]).Tag = userProfile;


                        // The user on the row's Tag is what the mouse, double-click and edit
                        // handlers read.
                        dataGridUserList.Rows[rowInt].Tag = info;
                    }
                }
            }
            // Sizes the columns to their contents after either layout is filled.
            dataGridUserList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Rebuilds the strip in this order: "Everyone", then the active groups sorted by display
        /// name with a separator after each, then "Deactivated users" and "Deactivated groups". The
        /// three pseudo-groups exist only in memory and are told apart by their sentinel Group_IDs.
        /// </summary>
        private void Init_Group_List()
        {
            var blUser = new BLUserManager(DesktopContextBase.CurrentSession);
            toolStripUserGroupList.Items.Clear();
            toolStripUserGroupList.ImageList = SettingsManager.Current_Theme_ImageList;

            var groupList = new List<UserGroup>();
            // AddRange throws ArgumentNullException if the group list comes back null.
            groupList.AddRange(blUser.Select_User_Group_List(UserGroup.IsActive_Enum.ACTIVE));

            groupList.Sort((x, y) => x.Group_Display_Name.CompareTo(y.Group_Display_Name));

            var everyone = new UserGroup(DesktopContextBase.CurrentSession);
            everyone.Group_Display_Name = "Everyone";
            everyone.Group_System_Name = "Everyone";
            // The EVERYONE sentinel (-3) makes Refresh_User_List load all active users.
            everyone.Group_ID = EVERYONE;
            var btn1 = new ToolStripButton(everyone.Group_Display_Name);
            btn1.Image = Properties.Resources.GroupSmall;
            btn1.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn1.ImageAlign = ContentAlignment.MiddleLeft;
            btn1.TextAlign = ContentAlignment.MiddleLeft;
            btn1.BackColor = Color.LightGray;
            btn1.Tag = everyone;
            btn1.MouseDown += btn_MouseDown;

            toolStripUserGroupList.Items.Add(btn1);

            foreach (UserGroup group in groupList)
            {
                var btn = new ToolStripButton(group.Group_Display_Name);
                btn.Image = Properties.Resources.GroupSmall;
                btn.TextImageRelation = TextImageRelation.ImageBeforeText;
                btn.ImageAlign = ContentAlignment.MiddleLeft;
                btn.TextAlign = ContentAlignment.MiddleLeft;
                btn.Tag = group;
                btn.MouseDown += btn_MouseDown;
                toolStripUserGroupList.Items.Add(btn);

                var toolStripSeparator = new ToolStripSeparator();
                toolStripUserGroupList.Items.Add(toolStripSeparator);
            }
            var deactivatedUsers = new UserGroup(DesktopContextBase.CurrentSession);
            deactivatedUsers.Group_Display_Name = "Deactivated users";
            deactivatedUsers.Group_System_Name = "Deactivated users";
            // -1 makes Refresh_User_List load users marked non-active.
            deactivatedUsers.Group_ID = (short) Deactivated_Type_Enum.USERS;
            var btn2 = new ToolStripButton(deactivatedUsers.Group_Display_Name);
            btn2.Image = Properties.Resources.GroupSmall;
            btn2.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn2.ImageAlign = ContentAlignment.MiddleLeft;
            btn2.TextAlign = ContentAlignment.MiddleLeft;
            btn2.BackColor = Color.DarkGray;
            btn2.Tag = deactivatedUsers;
            btn2.MouseDown += btn_MouseDown;
            toolStripUserGroupList.Items.Add(btn2);

            var deactivatedGroups = new UserGroup(DesktopContextBase.CurrentSession);
            deactivatedGroups.Group_Display_Name = "Deactivated groups";
            deactivatedGroups.Group_System_Name = "Deactivated groups";
            // -2 switches Refresh_User_List to the group layout with non-active groups.
            deactivatedGroups.Group_ID = (short)Deactivated_Type_Enum.GROUPS;
            var btn3 = new ToolStripButton(deactivatedGroups.Group_Display_Name);
            btn3.Image = Properties.Resources.GroupSmall;
            btn3.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn3.ImageAlign = ContentAlignment.MiddleLeft;
            btn3.TextAlign = ContentAlignment.MiddleLeft;
            btn3.BackColor = Color.DarkGray;
            btn3.Tag = deactivatedGroups;
            btn3.MouseDown += btn_MouseDown;
            toolStripUserGroupList.Items.Add(btn3);
        }

        /// <summary>
        /// Every press on a strip button clears _selectedGroup. A left click gets it back from
        /// ItemClicked, which fires after the press. A right-click stores the button's group and
        /// shows Deactivate group only for groups that are not built in or deactivated
        /// pseudo-groups.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            _selectedGroup = null;
            if (e.Button == MouseButtons.Right)
            {
                var item = (ToolStripItem)sender;
                if (item.Tag is UserGroup)
                {
                    _selectedGroup = (UserGroup)item.Tag;
                    if (_selectedGroup.Group_System_Name !=
                        ConstsToRefactor.String_Group_Administrators
                        && _selectedGroup.Group_System_Name != ConstsToRefactor.String_Group_Users
                        && _selectedGroup.Group_System_Name != ConstsToRefactor.string_Group_Guests
                        && _selectedGroup.Group_ID != (int)Deactivated_Type_Enum.USERS
                        && _selectedGroup.Group_ID != (int)Deactivated_Type_Enum.GROUPS)
                        toolStripMenuItemDeactivateGroup.Visible = true;
                    else
                        toolStripMenuItemDeactivateGroup.Visible = false;

                }
            }
        }


        /// <summary>
        /// Disposes the designer's component container, which owns the two context menus, then the
        /// base view.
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
        /// Container given to the two context menus, so Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout and event wiring. The strip uses contextMenuStrip1 (Edit group and
        /// Deactivate group), and the grid uses contextMenuStrip2, whose Opening handler cancels it
        /// when nothing is selected. Load triggers the first Refresh_View.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (UserManagementView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripUserGroupList = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeactivateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridUserList = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEditUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditGroup2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeactivateUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemActivateUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemActivateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.btnToolStripAddUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripAddGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnImportFromCsv = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.licencesUsed = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUserList)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel1.Controls.Add(this.toolStripUserGroupList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 472);
            this.panel1.TabIndex = 0;
            this.toolStripUserGroupList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(224)))), ((int)(((byte)(254)))));
            this.toolStripUserGroupList.ClickThrough = false;
            this.toolStripUserGroupList.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripUserGroupList.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripUserGroupList.Location = new System.Drawing.Point(0, 0);
            this.toolStripUserGroupList.Name = "toolStripUserGroupList";
            this.toolStripUserGroupList.Size = new System.Drawing.Size(229, 111);
            this.toolStripUserGroupList.SuppressHighlighting = true;
            this.toolStripUserGroupList.TabIndex = 0;
            this.toolStripUserGroupList.Text = "toolStrip1";
            this.toolStripUserGroupList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripUserGroupList_ItemClicked);
            this.toolStripUserGroupList.DoubleClick += new System.EventHandler(this.toolStripUserGroupList_DoubleClick);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEditGroup,
            this.toolStripMenuItemDeactivateGroup});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(165, 48);
            this.toolStripMenuItemEditGroup.Name = "toolStripMenuItemEditGroup";
            this.toolStripMenuItemEditGroup.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItemEditGroup.Text = "Edit group";
            this.toolStripMenuItemEditGroup.Click += new System.EventHandler(this.edToolStripMenuItem_Click);
            this.toolStripMenuItemDeactivateGroup.Name = "toolStripMenuItemDeactivateGroup";
            this.toolStripMenuItemDeactivateGroup.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItemDeactivateGroup.Text = "Deactivate group";
            this.toolStripMenuItemDeactivateGroup.Click += new System.EventHandler(this.deactivateGroupToolStripMenuItem_Click);
            this.dataGridUserList.AllowUserToAddRows = false;
            this.dataGridUserList.AllowUserToDeleteRows = false;
            this.dataGridUserList.AllowUserToResizeRows = false;
            this.dataGridUserList.ContextMenuStrip = this.contextMenuStrip2;
            this.dataGridUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridUserList.EnableHeadersVisualStyles = false;
            this.dataGridUserList.Location = new System.Drawing.Point(229, 25);
            this.dataGridUserList.MultiSelect = false;
            this.dataGridUserList.Name = "dataGridUserList";
            this.dataGridUserList.Size = new System.Drawing.Size(718, 450);
            this.dataGridUserList.TabIndex = 0;
            this.dataGridUserList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridUserList_CellContentClick);
            this.dataGridUserList.DoubleClick += new System.EventHandler(this.listViewUserList_DoubleClick);
            this.dataGridUserList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewUserList_MouseDown);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEditUser,
            this.toolStripMenuItemEditGroup2,
            this.toolStripMenuItemDeactivateUser,
            this.toolStripMenuItemActivateUser,
            this.toolStripMenuItemActivateGroup});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(156, 114);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            this.toolStripMenuItemEditUser.Name = "toolStripMenuItemEditUser";
            this.toolStripMenuItemEditUser.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItemEditUser.Text = "Edit User";
            this.toolStripMenuItemEditUser.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripMenuItemEditGroup2.Name = "toolStripMenuItemEditGroup2";
            this.toolStripMenuItemEditGroup2.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItemEditGroup2.Text = "Edit Group";
            this.toolStripMenuItemEditGroup2.Click += new System.EventHandler(this.editGroupToolStripMenuItem_Click);
            this.toolStripMenuItemDeactivateUser.Name = "toolStripMenuItemDeactivateUser";
            this.toolStripMenuItemDeactivateUser.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItemDeactivateUser.Text = "Deactivate User";
            this.toolStripMenuItemDeactivateUser.Click += new System.EventHandler(this.deleteUserToolStripMenuItem_Click);
            this.toolStripMenuItemActivateUser.Name = "toolStripMenuItemActivateUser";
            this.toolStripMenuItemActivateUser.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItemActivateUser.Text = "Activate User";
            this.toolStripMenuItemActivateUser.Click += new System.EventHandler(this.reactivateUserToolStripMenuItem_Click);
            this.toolStripMenuItemActivateGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.toolStripMenuItemActivateGroup.Name = "toolStripMenuItemActivateGroup";
            this.toolStripMenuItemActivateGroup.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItemActivateGroup.Text = "Activate Group";
            this.toolStripMenuItemActivateGroup.Click += new System.EventHandler(this.reactivateGroupToolStripMenuItem_Click);
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 200;
            this.columnHeader2.Text = "User Id";
            this.columnHeader3.Text = "Login Name";
            this.columnHeader3.Width = 200;
            this.openFileDialog1.FileName = "openFileDialog1";
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolStripAddUser,
            this.toolStripSeparator1,
            this.btnToolStripAddGroup,
            this.toolStripSeparator3,
            this.btnEditUser,
            this.toolStripSeparator2,
            this.btnEditGroup,
            this.toolStripSeparator4,
            this.toolStripBtnImportFromCsv});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(947, 25);
            this.toolStrip1.SuppressHighlighting = true;
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            this.btnToolStripAddUser.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripAddUser.Image")));
            this.btnToolStripAddUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripAddUser.Name = "btnToolStripAddUser";
            this.btnToolStripAddUser.Size = new System.Drawing.Size(77, 22);
            this.btnToolStripAddUser.Text = "New User";
            this.btnToolStripAddUser.Click += new System.EventHandler(this.toolStripButton4_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.btnToolStripAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripAddGroup.Image")));
            this.btnToolStripAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripAddGroup.Name = "btnToolStripAddGroup";
            this.btnToolStripAddGroup.Size = new System.Drawing.Size(87, 22);
            this.btnToolStripAddGroup.Text = "New Group";
            this.btnToolStripAddGroup.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.btnEditUser.Image = ((System.Drawing.Image)(resources.GetObject("btnEditUser.Image")));
            this.btnEditUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditUser.Name = "btnEditUser";
            this.btnEditUser.Size = new System.Drawing.Size(73, 22);
            this.btnEditUser.Text = "Edit User";
            this.btnEditUser.Click += new System.EventHandler(this.btnEdit_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.btnEditGroup.Image = global::MeltaRex.Desktop.Ui.Properties.Resources.GroupSmall;
            this.btnEditGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(83, 22);
            this.btnEditGroup.Text = "Edit Group";
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            this.toolStripBtnImportFromCsv.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnImportFromCsv.Image")));
            this.toolStripBtnImportFromCsv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnImportFromCsv.Name = "toolStripBtnImportFromCsv";
            this.toolStripBtnImportFromCsv.Size = new System.Drawing.Size(116, 22);
            this.toolStripBtnImportFromCsv.Text = "Import from CSV";
            this.toolStripBtnImportFromCsv.Click += new System.EventHandler(this.toolStripBtnImportFromCsv_Click);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licencesUsed});
            this.statusStrip1.Location = new System.Drawing.Point(229, 475);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(718, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            this.licencesUsed.Name = "licencesUsed";
            this.licencesUsed.Size = new System.Drawing.Size(80, 17);
            this.licencesUsed.Text = "Licenses Used";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.ClientSize = new System.Drawing.Size(947, 497);
            this.Controls.Add(this.dataGridUserList);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserManagementView";
            this.TabText = "User Management";
            this.Text = "User Management";
            this.Load += new System.EventHandler(this.Form_DockContent_UserGroupView_Load);
            this.Enter += new System.EventHandler(this.Form_DockContent_UserManagement_Enter);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUserList)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
