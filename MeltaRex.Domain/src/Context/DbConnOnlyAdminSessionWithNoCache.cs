/*
 * Builds a session on the given DbConn and presets its current login user to user ID 1, with the
 * display name "Office".
 */
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserProfile;

namespace MeltaRex.Domain.Context
{
    public class DbConnOnlyAdminSessionWithNoCache : SessionBase
    {

        public  DbConnOnlyAdminSessionWithNoCache(DbConn conn)
        {
            this.DbConnSettings = conn;
            var userManager = new BLUserManager(this);
            this.Current_Login_User = new UserInfo.UserInfo(this);
            this.Current_Login_User.User_ID = 1;
            this.Current_Login_User.Display_Name = "Office";

        }



    }
}
