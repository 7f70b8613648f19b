/*
 * Shows a dialog that creates a user group or edits an existing one through BLUserManager, using
 * the current desktop session. Setting SelectedGroup refills the text boxes. Save either inserts a
 * new active group or writes back the edited display name and description, and the dialog closes
 * with DialogResult.OK only when no warning stopped it.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserGroup.Entities;

namespace MeltaRex.Desktop.Ui.Views.UserManagement
{
    /// <summary>
    /// Adds a security group, or edits the display name and description of the one set in
    /// SelectedGroup. Users are put in groups from the user's own details.
    /// </summary>
    public partial class AddGroupView : MeltaRexDialogBox
    {
        /// <summary>
        /// Null means add mode, and both ShowGroup and btnSave_Click pick their branch from this
        /// test.
        /// </summary>
        private UserGroup _selectedGroup;

        public AddGroupView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            // Runs once with no group, so a freshly opened dialog starts empty in add mode.
            ShowGroup();
        }

        /// <summary>
        /// The group to edit; null adds a new group.
        /// </summary>
        internal UserGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                _selectedGroup = value;
                // Because the boxes are refilled here, the caller only has to assign a group after
                // construction to switch the dialog into edit mode.
                ShowGroup();
            }
        }

        private void ShowGroup()
        {
            var isNew = _selectedGroup == null;
            Text = isNew ? "Add Group" : "Edit Group";
            // The system name can be typed only for a new group; on edit it is shown but
            // btnSave_Click never writes it back.
            txtName.ReadOnly = !isNew;
            txtName.Text = isNew ? string.Empty : _selectedGroup.Group_System_Name;
            txtDisplayName.Text = isNew ? string.Empty : _selectedGroup.Group_Display_Name;
            txtDescription.Text = isNew ? string.Empty : _selectedGroup.Group_Description;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var session = DesktopContextBase.CurrentSession;
            var userManager = new BLUserManager(session);
            if (_selectedGroup == null)
            {
                // A name of only spaces counts as empty, because it is trimmed before the length
                // test.
                if (txtName.Text.Trim().Length == 0)
                {
                    MessageManager.Show_Warning("Enter a group name.");
                    return;
                }
                var group = new UserGroup(session)
                {
                    Group_System_Name = txtName.Text.Trim(),
                    Group_Display_Name = txtDisplayName.Text.Trim(),
                    Group_Description = txtDescription.Text.Trim(),
                    Group_Active = true
                };
                string errorMessage;
                // On failure the manager's message is shown and the dialog stays open with the
                // input kept.
                if (!userManager.Insert_User_Group(group, session.Current_Login_User, out errorMessage))
                {
                    MessageManager.Show_Warning(errorMessage);
                    return;
                }
            }
            else
            {
                _selectedGroup.Group_Display_Name = txtDisplayName.Text.Trim();
                _selectedGroup.Group_Description = txtDescription.Text.Trim();
                userManager.Update_User_Group(_selectedGroup);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
