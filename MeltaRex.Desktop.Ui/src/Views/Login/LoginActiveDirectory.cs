/*
 * Static helpers let the login view check the current Windows domain user, look them up through
 * the default Active Directory provider, and create an application user for them.
 * IsActiveDirectoryLoginSuccessful checks authentication first. It then reads the required group
 * name from system information over the supplied connection, and at the first failed check it
 * shows a message and returns false. Every method builds its own provider from
 * ActiveDirectoryApi.CreateDefaultProvider, so no state is shared between calls. CreateNewUser
 * saves a new user and then reads it back by login name.
 */
using System.Xml.Serialization;

using MeltaRex.Domain.UserInfo;
using NetTiersServices = MeltaRex.NetTiers.Services;
using NetTiersEntities = MeltaRex.NetTiers.Entities;
using MeltaRex.Domain;
using MeltaRex.Domain.ActiveDirectory;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Context;

namespace MeltaRex.Desktop.Ui.Views.Login
{
    public class LoginActiveDirectory
    {
        /// <summary>
        /// Returns true only when the current user is authenticated with the domain and is in the
        /// configured logon group. Authentication is checked first, so the database is not read for
        /// a user who is not authenticated.
        /// </summary>
        internal static bool IsActiveDirectoryLoginSuccessful(MeltaRex.Domain.DbConnections.DbConn tempConn)
        {
            ActiveDirectoryFactory dl = ActiveDirectoryApi.CreateDefaultProvider();

            if (!dl.IsCurrentUserAuthenticated())
            {
                MessageManager.Show_Information("Current active directory user is not authenticated with the domain.");

                return false;
            }

            // Wraps the supplied connection in an admin-only session with no cache just to read
            // the group-name setting.
            BLSystemInformationManager _SystemInformationManager = new BLSystemInformationManager(new DbConnOnlyAdminSessionWithNoCache(tempConn));
            // The second argument is the settings default for the Active Directory logon group
            // name, passed alongside the key being read.
            string requiredGroupName = _SystemInformationManager.Read_System_Information_ByKey_FromDb(Domain.SystemInfo.EnumSystemInformationKey.ActiveDirectoryLogonGroupName, Managers.Settings.SettingsManager.DefaultActiveDirectoryLogonGroupName);

            // The group name comes from the read above, so a changed setting changes which members
            // may log in.
            if (!dl.IsCurrentUserInActiveDirectoryGroup(requiredGroupName))
            {
                MessageManager.Show_Information(string.Format("Login failed because you are not a member of the active directory group: '{0}'. Consult your system administrator", requiredGroupName));
                return false;
            }
          
            return true;
        }

        internal static string GetCurrentUser()
        {
            ActiveDirectoryFactory dl = ActiveDirectoryApi.CreateDefaultProvider();

            return dl.GetCurrentUser();
        }


        internal static NetTiersEntities.UserInfo GetMeltaRexUserFromAdLoginName(string adUser)
        {
            ActiveDirectoryFactory dl = ActiveDirectoryApi.CreateDefaultProvider();

            return dl.GetMeltaRexUserFromAdLoginName(adUser);
        }

        internal static MeltaRex.Domain.ActiveDirectory.DefaultProvider.ActiveDirectoryUser GetActiveDirectoryUser()
        {
            ActiveDirectoryFactory dl = ActiveDirectoryApi.CreateDefaultProvider();

            return dl.GetActiveDirectoryUser();
        }

        /// <summary>
        /// Saves a new user that can log in and is marked as an AD user, with loginName passed in
        /// two places. The password is a freshly generated short GUID rather than a value from the
        /// caller.
        /// </summary>
        internal static UserInfo CreateNewUser(MeltaRex.Domain.Context.SessionBase tempSession, string firstName, string lastName, string email, string displayName, string loginName)
        {
            BLUserManager _BLUserManager = new BLUserManager(tempSession);

            string errorMessage = string.Empty;
            if (_BLUserManager.SaveUserAndSubscribedGroups(false, true, false,
                                                           null, // user groups
                                                           null, // dont pass a user info object because that will make it update
                                                           string.Empty, // title
                                                           firstName,
                                                           string.Empty, // middle name
                                                           lastName,
                                                           email,
                                                           true, // canLogin
                                                           loginName,
                                                           ZendaRex.Helper.Guids.ShortGuid.NewGuid(), // login password
                                                           loginName,
                                                           true, // is AD user
                                                           out errorMessage) == false)
            {
                // When the save fails, its error message is shown and null is returned, so callers
                // must check for null before using the user.
                MessageManager.Show_Information(errorMessage);
                return null;
            }

            // re-read so we have the user info
            return _BLUserManager.Read_User_Info_ByLogin_FromDb(loginName);
     
        }

        /// <summary>
        /// Unlike IsActiveDirectoryLoginSuccessful, this check shows no message and leaves the
        /// response to the caller.
        /// </summary>
        internal static bool IsOnDomain()
        {
            ActiveDirectoryFactory dl = ActiveDirectoryApi.CreateDefaultProvider();

            return dl.IsOnDomain();
        }
    }
}
