/*
 * Sets one named UserProfileSettings property for all users or for a given list. For each user,
 * the profile is read or created, the property is found by reflection, boolean values are
 * converted, and the profile is saved.
 */
using System.Reflection;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserProfile;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers
{
    internal class UserManagementManager
    {


        /// <summary>
        /// Applies one setting to every user, active or not. A null
        /// property name does nothing.
        /// </summary>
        internal static void ChangeProfileSettingForAllUsers(string propertyName, object value)
        {

                if (propertyName == null)
                    return;

                var manager = new BLUserManager(DesktopContextBase.CurrentSession);
                List<UserInfo> userList = manager.Select_User_Info_List(UserInfo.IsActive_Enum.ALL);

                foreach(UserInfo ui in userList)
                {
                    UpdateSetting(propertyName, value, manager, ui);
                }

        }

        /// <summary>
        /// GetProperty matches only a public property with the exact, case-sensitive name. A
        /// missing profile is created and saved first, then saved again after the change.
        /// </summary>
        private static void UpdateSetting(string propertyName, object value, BLUserManager uManager, UserInfo userInfo)
        {
            UserProfile profile = uManager.Read_User_Profile_ByUserID(userInfo.User_ID);

            if (profile == null)
            {
                profile = new UserProfile(DesktopContextBase.CurrentSession, userInfo.User_ID);
                UserProfile.SaveSpecificUserProfile(DesktopContextBase.CurrentSession, profile);
            }
           
            var type = profile.UserProfileSettings.GetType();

            PropertyInfo prop = type.GetProperty(propertyName);

            // For a boolean setting, the value's text goes through bool.Parse: "True" or "false"
            // work, while "1" throws FormatException. For any other type, the value must already
            // match, or SetValue throws ArgumentException.
            if (prop.PropertyType.Name == "Boolean" )
            {
                value = bool.Parse(value.ToString());
            }

            prop.SetValue(profile.UserProfileSettings, value, null);

            UserProfile.SaveSpecificUserProfile(DesktopContextBase.CurrentSession, profile);
        }


        /// <summary>
        /// The value arrives as a string, so boolean settings are parsed while other settings
        /// receive the string unchanged.
        /// </summary>
        internal static void ChangeProfileSettingForSelectedUsers(string propertyName, string value, List<UserInfo> userList)
        {

            if (propertyName == null)
                return;

            var manager = new BLUserManager(DesktopContextBase.CurrentSession);


            foreach (UserInfo ui in userList)
            {
                UpdateSetting(propertyName, value, manager, ui);
            }
        }

    }
}
