/*
 * Answers the login's domain questions from the current Windows identity and the domain's
 * principals, while the lookup of an application user by login name goes to the UserInfo database
 * service instead.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Security.Principal;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.ActiveDirectory.DefaultProvider
{
    /// <summary>
    /// Asks the domain of the signed-in Windows user through System.DirectoryServices. Off a
    /// domain, IsOnDomain is false and the login offers no domain sign-in.
    /// </summary>
    public class ActiveDirectoryDefaultProvider : ActiveDirectoryFactory
    {
        public override bool IsOnDomain()
        {
            try
            {
                // Only whether this call throws matters: any failure to find the computer's
                // domain, including not being joined to one, is read as being off the domain.
                System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool IsCurrentUserAuthenticated()
        {
            return WindowsIdentity.GetCurrent().IsAuthenticated;
        }

        public override bool IsCurrentUserInActiveDirectoryGroup(string groupName)
        {
            // The domain context is disposed after the single membership check, and groupName is
            // matched against the group's name.
            using (var context = new PrincipalContext(ContextType.Domain))
                return UserPrincipal.Current.IsMemberOf(context, IdentityType.Name, groupName);
        }

        public override string GetCurrentUser()
        {
            return WindowsIdentity.GetCurrent().Name;
        }

        public override ActiveDirectoryUser GetActiveDirectoryUser()
        {
            // The principal is read once, so all five fields come from the same object; a field is
            // null where the directory holds no value for it.
            var user = UserPrincipal.Current;
            return new ActiveDirectoryUser
            {
                AccountName = user.SamAccountName,
                Firstname = user.GivenName,
                Lastname = user.Surname,
                Email = user.EmailAddress,
                DisplayName = user.DisplayName
            };
        }

        public override MeltaRex.NetTiers.Entities.UserInfo GetMeltaRexUserFromAdLoginName(string adLoginName)
        {
            return new UserInfoService().GetByUserLoginName(adLoginName);
        }
    }
}
