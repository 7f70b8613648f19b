/*
 * Holds one user row (login, password fields, names, contact details, demographic data, active
 * flag and last login time) as SqlTypes fields that can each be SQL NULL. Data-access code moves
 * raw values in and out through the internal X_ properties, and callers use the public CLR
 * properties over the same fields. IsValid_Read, IsValid_Insert and IsValid_Update report whether
 * the columns each operation requires are non-null. DOB and Login_Time each translate between SQL
 * NULL and CLR values in their own way.
 */
using System;
using System.Data.SqlTypes;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Data Access Object for UserInfo
    /// </summary>
    public class DAUserInfo : IDAUserInfo
    {
        #region Declarations

        /// <summary>
        /// Every field is a SqlTypes struct whose default is SQL NULL, so an unassigned column
        /// fails any IsValid check that covers it.
        /// </summary>
        private SqlDateTime _DOB;
        private SqlString _Display_Name;
        private SqlString _AdLoginName;
        private SqlString _First_Name;
        private SqlString _Gender;
        private SqlBoolean _Is_Password_Encrypted;
        private SqlString _Last_Name;
        private SqlString _EmailAddress;
        private SqlDateTime _Login_Time;
        private SqlString _Middle_Name;
        private SqlString _Title;
        private SqlBoolean _User_Active;
        private SqlInt16 _User_ID;
        private SqlString _User_Login_Name;
        private SqlString _User_Password;
        private SqlString _Salt;

        #endregion Declarations
        
        #region Mapping

        internal SqlInt16 X_User_ID
        {
            get { return _User_ID; }
            set { _User_ID = value; }
        }

        internal SqlString X_User_Login_Name
        {
            get { return _User_Login_Name; }
            set { _User_Login_Name = value; }
        }

        internal SqlString X_User_Password
        {
            get { return _User_Password; }
            set { _User_Password = value; }
        }

        internal SqlString X_Salt
        {
            get { return _Salt; }
            set { _Salt = value; }
        }

        internal SqlString X_First_Name
        {
            get { return _First_Name; }
            set { _First_Name = value; }
        }

        internal SqlString X_Middle_Name
        {
            get { return _Middle_Name; }
            set { _Middle_Name = value; }
        }

        internal SqlString X_Last_Name
        {
            get { return _Last_Name; }
            set { _Last_Name = value; }
        }

        internal SqlString X_EmailAddress
        {
            get { return _EmailAddress; }
            set { _EmailAddress = value; }
        }

        internal SqlString X_Display_Name
        {
            get { return _Display_Name; }
            set { _Display_Name = value; }
        }

        internal SqlString X_AdLoginName
        {
            get { return _AdLoginName; }
            set { _AdLoginName = value; }
        }

        internal SqlString X_Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        internal SqlString X_Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }

        internal SqlDateTime X_DOB
        {
            get { return _DOB; }
            set { _DOB = value; }
        }

        internal SqlBoolean X_Is_Password_Encrypted
        {
            get { return _Is_Password_Encrypted; }
            set { _Is_Password_Encrypted = value; }
        }

        internal SqlBoolean X_User_Active
        {
            get { return _User_Active; }
            set { _User_Active = value; }
        }

        internal SqlDateTime X_Login_Time
        {
            get { return _Login_Time; }
            set { _Login_Time = value; }
        }

        /// <summary>
        /// A read requires eleven non-null columns: the ID, login name, password, the three name
        /// parts, display name, title, gender, DOB and the active flag. Salt, e-mail, AD login
        /// name, the encryption flag and login time are not checked and may be SQL NULL.
        /// </summary>
        internal bool IsValid_Read //DataAccessInfo
        {
            get
            {

                if (X_User_ID.IsNull)
                {
                    return false;
                }

                if (X_User_Login_Name.IsNull)
                {
                    return false;
                }

                if (X_User_Password.IsNull)
                {
                    return false;
                }

                if (X_First_Name.IsNull)
                {
                    return false;
                }

                // The middle name must be non-null even when it is blank. An empty string converts
                // to a non-null SqlString and passes, while a null string fails.
                if (X_Middle_Name.IsNull)
                {
                    return false;
                }

                if (X_Last_Name.IsNull)
                {
                    return false;
                }

                if (X_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Title.IsNull)
                {
                    return false;
                }

                if (X_Gender.IsNull)
                {
                    return false;
                }

                // DOB is SQL NULL both when it was never set and when the DOB setter received a
                // date outside the SQL range, and either case fails this check.
                if (X_DOB.IsNull)
                {
                    return false;
                }

                if (X_User_Active.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Insert checks the same columns as a read except the ID, which is not required, leaving
        /// ten.
        /// </summary>
        internal bool IsValid_Insert //DataAccessInfo
        {
            get
            {

                if (X_User_Login_Name.IsNull)
                {
                    return false;
                }

                if (X_User_Password.IsNull)
                {
                    return false;
                }

                if (X_First_Name.IsNull)
                {
                    return false;
                }

                if (X_Middle_Name.IsNull)
                {
                    return false;
                }

                if (X_Last_Name.IsNull)
                {
                    return false;
                }

                if (X_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Title.IsNull)
                {
                    return false;
                }

                if (X_Gender.IsNull)
                {
                    return false;
                }

                if (X_DOB.IsNull)
                {
                    return false;
                }

                if (X_User_Active.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Update checks the same eleven columns as a read, including the ID.
        /// </summary>
        internal bool IsValid_Update //DataAccessInfo
        {
            get 
            {
                if (X_User_ID.IsNull) 
                { 
                    return false;
                }

                if (X_User_Login_Name.IsNull) 
                { 
                    return false;
                }

                if (X_User_Password.IsNull) 
                { 
                    return false;
                }

                if (X_First_Name.IsNull) 
                { 
                    return false;
                }

                if (X_Middle_Name.IsNull) 
                { 
                    return false;
                }

                if (X_Last_Name.IsNull) 
                { 
                    return false;
                }

                if (X_Display_Name.IsNull) 
                { 
                    return false;
                }

                if (X_Title.IsNull) 
                { 
                    return false;
                }

                if (X_Gender.IsNull) 
                { 
                    return false;
                }

                if (X_DOB.IsNull) 
                { 
                    return false;
                }

                if (X_User_Active.IsNull) 
                { 
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Throws SqlNullValueException while the ID is SQL NULL, as it is before the row is
        /// inserted.
        /// </summary>
        public short User_ID
        {
            get { return _User_ID.Value; }
            set { _User_ID = value; }
        }

        /// <summary>
        /// String properties return null for SQL NULL and store SqlString.Null when given null, so
        /// a null read and a null write match.
        /// </summary>
        public string User_Login_Name
        {
            get { return _User_Login_Name.IsNull ? null : _User_Login_Name.Value; }
            set { _User_Login_Name = value; }
        }

        public string User_Password
        {
            get { return _User_Password.IsNull ? null : _User_Password.Value; }
            set { _User_Password = value; }
        }

        /// <summary>
        /// Salt appears in no IsValid check, so it may be null on read, insert or update alike.
        /// </summary>
        public string Salt
        {
            get { return _Salt.IsNull ? null : _Salt.Value; }
            set { _Salt = value; }
        }

        public string First_Name
        {
            get { return _First_Name.IsNull ? null : _First_Name.Value; }
            set { _First_Name = value; }
        }

        public string Middle_Name
        {
            get { return _Middle_Name.IsNull ? null : _Middle_Name.Value; }
            set { _Middle_Name = value; }
        }

        public string Last_Name
        {
            get { return _Last_Name.IsNull ? null : _Last_Name.Value; }
            set { _Last_Name = value; }
        }

        public string EmailAddress
        {
            get { return _EmailAddress.IsNull ? null : _EmailAddress.Value; }
            set { _EmailAddress = value; }
        }

        public string Display_Name
        {
            get { return _Display_Name.IsNull ? null : _Display_Name.Value; }
            set { _Display_Name = value; }
        }

        public string AdLoginName
        {
            get { return _AdLoginName.IsNull ? null : _AdLoginName.Value; }
            set { _AdLoginName = value; }
        }

        public string Title
        {
            get { return _Title.IsNull ? null : _Title.Value; }
            set { _Title = value; }
        }

        public string Gender
        {
            get { return _Gender.IsNull ? null : _Gender.Value; }
            set { _Gender = value; }
        }

        /// <summary>
        /// Maps SQL NULL to DateTime.MinValue on read, because the property is not nullable.
        /// Setting DateTime.MinValue also stores SQL NULL, since it lies below the SQL range, so it
        /// reads back unchanged.
        /// </summary>
        public DateTime DOB
        {
            get { return _DOB.IsNull ? DateTime.MinValue : _DOB.Value; }
            set
            {
                // Dates outside SqlDateTime's range are stored as SQL NULL instead of being
                // converted, because the conversion would throw SqlTypeException. For example,
                // default(DateTime), in year 1, becomes SQL NULL, reads back as DateTime.MinValue
                // and makes IsValid_Insert return false.
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                {
                    _DOB = SqlDateTime.Null;
                }
                else
                {
                    _DOB = value;
                }
            }
        }

        /// <summary>
        /// This has no null guard and no IsValid check covers it, so reading it while it is SQL
        /// NULL throws SqlNullValueException.
        /// </summary>
        public bool Is_Password_Encrypted
        {
            get { return _Is_Password_Encrypted.Value; }
            set { _Is_Password_Encrypted = value; }
        }

        /// <summary>
        /// Throws on SQL NULL, but all three IsValid checks require this flag, so it can be read
        /// without throwing once any of them returns true.
        /// </summary>
        public bool User_Active
        {
            get { return _User_Active.Value; }
            set { _User_Active = value; }
        }

        /// <summary>
        /// A nullable CLR value maps directly to SQL NULL and back. A non-null value outside
        /// SqlDateTime's range is not filtered as it is in DOB, so the explicit conversion throws
        /// SqlTypeException.
        /// </summary>
        public DateTime? Login_Time
        {
            get { return _Login_Time.IsNull ? (DateTime?)null : _Login_Time.Value; }
            set { _Login_Time = value.HasValue ? (SqlDateTime)value.Value : SqlDateTime.Null; }
        }

        #endregion Mapping
    }
}
