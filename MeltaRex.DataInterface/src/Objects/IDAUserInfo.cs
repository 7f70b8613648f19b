/*
 * Describes a user account: login name, password with salt and an encrypted flag, first, middle
 * and last names, email, display name, AdLoginName, title, gender, birth date, active flag and
 * login time.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDAUserInfo
    {
        short User_ID { get; set; }

        string User_Login_Name { get; set; }

        string User_Password { get; set; }

        string Salt { get; set; }

        bool Is_Password_Encrypted { get; set; }

        string First_Name { get; set; }

        string Middle_Name { get; set; }

        string Last_Name { get; set; }

        string EmailAddress { get; set; }
        string Display_Name { get; set; }
        string AdLoginName { get; set; }

        string Title { get; set; }

        string Gender { get; set; }

        DateTime DOB { get; set; }

        bool User_Active { get; set; }

        /// <summary>
        /// Login_Time is nullable while DOB is not, so only the login time can be absent.
        /// </summary>
        DateTime? Login_Time { get; set; }
    }
}
