using MeltaRex.Domain.ActiveDirectory.DefaultProvider;

namespace MeltaRex.Domain.ActiveDirectory
{
    /// <summary>
    /// What the login asks of the Windows domain that the current user signed in to.
    /// </summary>
    public abstract class ActiveDirectoryFactory
    {
        public abstract bool IsOnDomain();

        public abstract bool IsCurrentUserAuthenticated();

        public abstract bool IsCurrentUserInActiveDirectoryGroup(string groupName);

        public abstract string GetCurrentUser();

        public abstract ActiveDirectoryUser GetActiveDirectoryUser();

        public abstract MeltaRex.NetTiers.Entities.UserInfo GetMeltaRexUserFromAdLoginName(string adLoginName);
    }
}
