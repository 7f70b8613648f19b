/*
 * Shows a dialog that creates a user or edits an existing one through BLUserManager with the
 * current desktop session, covering names, logins, password, role and group membership. The
 * administrator, user and guest role groups are kept out of the checklist and are chosen with
 * radio buttons, while every other active group is offered as a checkbox. ShowUser fills the
 * controls from SelectedUserInfo, and Save passes every field plus the checked groups to
 * SaveUserAndSubscribedGroups in one call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;

namespace MeltaRex.Desktop.Ui.Views.UserManagement
{
    /// <summary>
    /// Adds a user, or edits the one set in SelectedUserInfo: names, e-mail, logins, password, the
    /// user's role (administrator, user or guest) and the other groups the user belongs to.
    /// </summary>
    public partial class AddUserView : MeltaRexDialogBox
    {
        private UserInfo _selectedUserInfo;

        public AddUserView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            // LoadGroups must run before ShowUser, because ShowUser ticks list items by matching
            // Group_ID and finds nothing to tick in an empty list.
            LoadGroups();
            ShowUser();
        }

        /// <summary>
        /// The user to edit; null adds a new user.
        /// </summary>
        internal UserInfo SelectedUserInfo
        {
            get { return _selectedUserInfo; }
            set
            {
                _selectedUserInfo = value;
                ShowUser();
            }
        }

        /// <summary>
        /// Compares the system name with the three role-group constants; matching groups are left
        /// out of lstGroups, so a role can only be set through the radio buttons.
        /// </summary>
        private static bool IsRoleGroup(UserGroup group)
        {
            return group.Group_System_Name == ConstsToRefactor.String_Group_Administrators ||
                   group.Group_System_Name == ConstsToRefactor.String_Group_Users ||
                   group.Group_System_Name == ConstsToRefactor.string_Group_Guests;
        }

        private void LoadGroups()
        {
            lstGroups.Items.Clear();
            foreach (var group in new BLUserManager(DesktopContextBase.CurrentSession).Select_User_Group_List(UserGroup.IsActive_Enum.ACTIVE))
                if (!IsRoleGroup(group)) lstGroups.Items.Add(group, false);
        }

        private void ShowUser()
        {
            var user = _selectedUserInfo;
            var isNew = user == null;
            Text = isNew ? "Add User" : "Edit User";
            txtLoginName.ReadOnly = !isNew;
            chkChangePassword.Visible = !isNew;
            // Setting Checked raises CheckedChanged when the value changes. This enables the
            // password boxes for a new user, whose checkbox is hidden but checked, and disables
            // them when an existing user is shown.
            chkChangePassword.Checked = isNew;
            txtLoginName.Text = isNew ? string.Empty : user.User_Login_Name;
            txtTitle.Text = isNew ? string.Empty : user.Title;
            txtFirstName.Text = isNew ? string.Empty : user.First_Name;
            txtMiddleName.Text = isNew ? string.Empty : user.Middle_Name;
            txtLastName.Text = isNew ? string.Empty : user.Last_Name;
            txtEmailAddress.Text = isNew ? string.Empty : user.EmailAddress;
            txtAdLoginName.Text = isNew ? string.Empty : user.AdLoginName;
            txtPassword.Text = string.Empty;
            txtConfirmPassword.Text = string.Empty;
            // User is the default role, and a membership read below can switch it to Administrator
            // or Guest.
            radUser.Checked = true;
            for (var i = 0; i < lstGroups.Items.Count; i++) lstGroups.SetItemChecked(i, false);
            if (isNew) return;

            // The groups are stored again on Save, so they are read as they are now.
            user.Read_User_Group_List(new BLUserManager(DesktopContextBase.CurrentSession));
            foreach (var group in user.User_Group_List)
            {
                // The radio buttons share one group box, so they exclude each other; if the list
                // holds both the administrators and the guests group, whichever comes later wins.
                if (group.Group_System_Name == ConstsToRefactor.String_Group_Administrators) radAdministrator.Checked = true;
                else if (group.Group_System_Name == ConstsToRefactor.string_Group_Guests) radGuest.Checked = true;
                for (var i = 0; i < lstGroups.Items.Count; i++)
                    if (((UserGroup)lstGroups.Items[i]).Group_ID == group.Group_ID) lstGroups.SetItemChecked(i, true);
            }
        }

        private void chkChangePassword_CheckedChanged(object sender, EventArgs e)
        {
            txtPassword.Enabled = chkChangePassword.Checked;
            txtConfirmPassword.Enabled = chkChangePassword.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var isNew = _selectedUserInfo == null;
            if (isNew && txtLoginName.Text.Trim().Length == 0)
            {
                MessageManager.Show_Warning("Enter a login name.");
                return;
            }
            var isChangePassword = chkChangePassword.Checked;
            // The match check runs only when a password change is requested, so for an edit with
            // the box unchecked it is skipped.
            if (isChangePassword && txtPassword.Text != txtConfirmPassword.Text)
            {
                MessageManager.Show_Warning("The passwords do not match.");
                return;
            }

            var otherGroups = new List<UserGroup>();
            // Only the checked non-role groups are collected here; the role is passed separately
            // as the three radio flags.
            foreach (UserGroup group in lstGroups.CheckedItems) otherGroups.Add(group);

            string errorMessage;
            var saved = new BLUserManager(DesktopContextBase.CurrentSession).SaveUserAndSubscribedGroups(
                radAdministrator.Checked, radUser.Checked, radGuest.Checked, otherGroups, _selectedUserInfo,
                txtTitle.Text.Trim(), txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim(), txtEmailAddress.Text.Trim(),
                true, txtLoginName.Text.Trim(), txtPassword.Text, txtAdLoginName.Text.Trim(), isChangePassword, out errorMessage);
            // When the save fails, the dialog stays open with the entered values so they can be
            // corrected.
            if (!saved)
            {
                MessageManager.Show_Warning(errorMessage);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
