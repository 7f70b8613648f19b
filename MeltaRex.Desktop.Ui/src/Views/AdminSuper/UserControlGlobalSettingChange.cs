/*
 * Lets an administrator give one profile setting the same value for every user at once. The
 * constructor fills the setting list by reflection. It takes the writable text, flag and
 * whole-number properties of UserProfileXml, sorted by name. The apply handler looks the chosen
 * name up again and converts the typed text to that property's type. After a confirmation, it
 * writes the value into each user's stored profile and then into the running session's profile.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserProfile;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    /// <summary>
    /// Sets one user setting to the same value in every user's profile.
    /// </summary>
    public partial class UserControlGlobalSettingChange : UserControl
    {
        public UserControlGlobalSettingChange()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            // Only settings held as plain text, flags or numbers can be typed in.
            foreach (var property in typeof(UserProfileXml).GetProperties().Where(IsEditable).OrderBy(val => val.Name))
                cmbSetting.Items.Add(property.Name);
        }

        /// <summary>
        /// Keeps only properties that have a setter and whose type is string, bool, int or long,
        /// the types that Convert.ChangeType in the apply handler can build from the typed text.
        /// </summary>
        private static bool IsEditable(System.Reflection.PropertyInfo property)
        {
            return property.CanWrite && (property.PropertyType == typeof(string) || property.PropertyType == typeof(bool) ||
                                         property.PropertyType == typeof(int) || property.PropertyType == typeof(long));
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (cmbSetting.SelectedItem == null) return;
            // The combo box holds property names, so the property is found again by name; only
            // names that passed IsEditable are in the list.
            var property = typeof(UserProfileXml).GetProperty((string)cmbSetting.SelectedItem);
            object value;
            try
            {
                // Invariant culture keeps the parse independent of the machine's locale: "true"
                // becomes a bool and "1500" an int or long, while "abc" for an int raises
                // FormatException and ends with the warning below.
                value = Convert.ChangeType(txtValue.Text, property.PropertyType, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                MessageManager.Show_Warning(txtValue.Text + " is not a value for " + property.Name + ".");
                return;
            }
            // Answering No returns before any profile is read or changed.
            if (MessageManager.Show_Question_YesNo("Set " + property.Name + " to " + txtValue.Text + " for every user?") == DialogResult.No) return;

            var session = DesktopContextBase.CurrentSession;
            var userManager = new BLUserManager(session);
            // ALL lists active and inactive users alike, so inactive accounts get the value too.
            var users = userManager.Select_User_Info_List(UserInfo.IsActive_Enum.ALL);
            foreach (var user in users)
            {
                // A user with no stored profile gets a new one for their ID, which is saved below
                // with the value set, so after the loop every listed user has a stored profile.
                var profile = userManager.Read_User_Profile_ByUserID(user.User_ID) ?? new UserProfile(session, user.User_ID);
                property.SetValue(profile.UserProfileSettings, value, null);
                // Each profile is saved on its own as the loop goes, so users earlier in the list
                // are already written when a later save throws.
                UserProfile.SaveSpecificUserProfile(session, profile);
            }
            // The running session's profile is saved again at log off, so it takes the value too.
            property.SetValue(session.UserProfileSettings, value, null);
            // The count covers every listed user, including those whose profile was newly created.
            MessageManager.Show_Information(property.Name + " changed for " + users.Count + " users.");
        }
    }
}
