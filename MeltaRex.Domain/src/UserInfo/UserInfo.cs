/*
 * Wraps a data-access user record (IDAUserInfo) so that every property reads and writes straight
 * through to it, adding password encryption, validity checks, display-name formatting and an
 * in-memory group list. The public constructor asks the session's factory for a fresh record and
 * fills in defaults, while the internal one adopts an existing record untouched. Legacy_Password
 * encrypts or decrypts through BLSecurityManager depending on Is_Password_Encrypted, whereas
 * User_Password exposes the stored value raw. The group list stays null until Read_User_Group_List
 * fills it from BLUserManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserGroup.Entities;

namespace MeltaRex.Domain.UserInfo
{
    [DataContract]
    public class UserInfo
    {
        /// <summary>
        /// Null until Read_User_Group_List runs and not part of the wrapped record, so Clone copies
        /// only the reference and both copies share one list.
        /// </summary>
        private List<UserGroup.Entities.UserGroup> _User_Group_List;

        /// <summary>
        /// Backing record for nearly every property, so replacing it through X_User_Info swaps all
        /// values at once.
        /// </summary>
        private IDAUserInfo _User_Info;

        public UserInfo(SessionBase conn)
        {
            // The record must exist before the assignments below, since each of them writes
            // through to it.
            _User_Info = conn.Factory.Create_Instance_IDA_User_Info();

            // Starts the ID at the shared invalid marker from InvalidValueConsts, which the
            // validity checks test against.
            User_ID = InvalidValueConsts.InvalidValueInt16;
            DOB = DateTime.MinValue;
            User_Active = false;
            Login_Time = null;
            // New users default to encrypted storage, so Legacy_Password encrypts on set unless
            // this flag is turned off before the password is assigned.
            Is_Password_Encrypted = true;
        }

        /// <summary>
        /// Adopts an existing record as it is, and none of the defaults from the public constructor
        /// are applied.
        /// </summary>
        internal UserInfo(IDAUserInfo userInfo)
        {
            _User_Info = userInfo;
        }

        /// <summary>
        /// Plain-text limit that Legacy_Password applies before encrypting, so longer input is cut
        /// to its first 50 characters.
        /// </summary>
        public static int Max_Password_Length
        {
            get { return 50; }
        }

        internal IDAUserInfo X_User_Info
        {
            get { return _User_Info; }
            set { _User_Info = value; }
        }

        public Int16 User_ID
        {
            internal set { _User_Info.User_ID = value; }
            get { return _User_Info.User_ID; }
        }

        public String User_Login_Name
        {
            get { return _User_Info.User_Login_Name; }
            set { _User_Info.User_Login_Name = value; }
        }

        public String Legacy_Password
        {
            get
            {
                // The flag is read from the record at call time, so the stored value is decoded
                // only when it is marked encrypted, and null padding characters are stripped from
                // both ends of the decrypted text.
                if (_User_Info.Is_Password_Encrypted)
                    return BLSecurityManager.RijndaelDecryptionFromByteStringToString(_User_Info.User_Password).Trim('\0');
                else
                    return _User_Info.User_Password;
            }

            set
            {
                if (_User_Info.Is_Password_Encrypted)
                {
                    // Example: a 60-character value is cut to its first 50 characters before
                    // encryption, while an unencrypted value is stored at full length.
                    if (value.Length > Max_Password_Length)
                        _User_Info.User_Password = BLSecurityManager.RijndaelEncryptionFromStringToByteString(value.Substring(0, Max_Password_Length));
                    else
                        _User_Info.User_Password = BLSecurityManager.RijndaelEncryptionFromStringToByteString(value);
                }
                else
                    _User_Info.User_Password = value;
            }
        }

        public String Salt
        {
            get { return _User_Info.Salt; }
            set { _User_Info.Salt = value; }
        }

        /// <summary>
        /// Raw access to the stored password, encrypted or not, without Legacy_Password's
        /// conversion.
        /// </summary>
        public String User_Password
        {
            get { return _User_Info.User_Password; }
            set { _User_Info.User_Password = value; }
        }

        public bool Is_Password_Encrypted
        {
            get { return _User_Info.Is_Password_Encrypted; }
            set { _User_Info.Is_Password_Encrypted = value; }
        }

        public String First_Name
        {
            get { return _User_Info.First_Name; }
            set { _User_Info.First_Name = value; }
        }

        public String Middle_Name
        {
            get { return _User_Info.Middle_Name; }
            set { _User_Info.Middle_Name = value; }
        }

        public String Last_Name
        {
            get { return _User_Info.Last_Name; }
            set { _User_Info.Last_Name = value; }
        }

        public String EmailAddress
        {
            get { return _User_Info.EmailAddress; }
            set { _User_Info.EmailAddress = value; }
        }

        public String Display_Name
        {
            get { return _User_Info.Display_Name; }
            set { _User_Info.Display_Name = value; }
        }

        public String AdLoginName
        {
            get { return _User_Info.AdLoginName; }
            set { _User_Info.AdLoginName = value; }
        }

        public String Title
        {
            get { return _User_Info.Title; }
            set { _User_Info.Title = value; }
        }

        public String Gender
        {
            get { return _User_Info.Gender; }
            set { _User_Info.Gender = value; }
        }

        public DateTime DOB
        {
            get { return _User_Info.DOB; }
            set { _User_Info.DOB = value; }
        }

        public bool User_Active
        {
            get { return _User_Info.User_Active; }
            set { _User_Info.User_Active = value; }
        }

        public DateTime? Login_Time
        {
            get { return _User_Info.Login_Time; }
            set
            {
                _User_Info.Login_Time = value;
            }
        }
        // In memory not saved info
        // manage this array from outside the function

        public List<UserGroup.Entities.UserGroup> User_Group_List
        {
            get { return _User_Group_List; }
        }

        /// <summary>
        /// Checks only the ID, through InvalidValueConsts.IsValid_ID_Int32, and the Int16 ID widens
        /// to int for that call.
        /// </summary>
        public bool IsValid_Read
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Although it is a getter, it writes empty strings into the record in place of null name,
        /// title, display name and gender fields, and it always returns true.
        /// </summary>
        public bool IsValid_Insert
        {
            get
            {
                if (First_Name == null)
                {
                    First_Name = string.Empty;
                }

                if (Middle_Name == null)
                {
                    Middle_Name = string.Empty;
                }

                if (Last_Name == null)
                {
                    Last_Name = string.Empty;
                }

                if (Title == null)
                {
                    Title = string.Empty;
                }

                if (Display_Name == null)
                {
                    Display_Name = string.Empty;
                }

                if (Gender == null)
                {
                    Gender = string.Empty;
                }

                return true;
            }
        }

        public bool IsValid_Update
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Builds "First Last" from trimmed parts and falls back to the trimmed login name when
        /// both are blank; for example, First " Ann " and a null Last give "Ann " and then the
        /// outer trim gives "Ann". Null first or last names are written back as empty strings.
        /// </summary>
        public void Format_Display_Name()
        {
            if (First_Name == null) First_Name = String.Empty;
            if (Last_Name == null) Last_Name = String.Empty;

            Display_Name = First_Name.Trim() + " " + Last_Name.Trim();
            Display_Name = Display_Name.Trim();
            if (String.IsNullOrWhiteSpace(Display_Name))
                Display_Name = User_Login_Name.Trim();
        }

        public enum IsActive_Enum
        {
            NON_ACTIVE = 0,
            ACTIVE = 1,
            ALL = 2
        }

        /// <summary>
        /// Asks the manager for this user's active groups only and stores the result; a null reply
        /// leaves the list null and returns false, while an empty list still counts as success.
        /// </summary>
        public bool Read_User_Group_List(BLUserManager userManager)
        {
            _User_Group_List = userManager.Select_User_Group_List_ByUserID(User_ID, UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);

            if (_User_Group_List == null)
                return false;

            return true;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same IDAUserInfo record and group list, so setting a
        /// property on either one changes both.
        /// </summary>
        internal UserInfo Clone()
        {
            return (UserInfo)MemberwiseClone();
        }
    }
}
