/*
 * Looks up a user by ID from the database through a new user manager built on the given session,
 * and returns that user's email address.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Domain.User 
{
    public class EmailAddress
    {
        public static string GetLoggedInUsersEmailAddress(SessionBase session, short userId)
        {
            BLUserManager blUserManager = new BLUserManager(session);
            UserInfo.UserInfo userInfo = blUserManager.Read_User_Info_ByID_FromDb(userId);

            return userInfo.EmailAddress;
        }
    }
}
