/*
 * Holds one user-group row in SqlTypes fields. Internal X_ properties give data-access code the
 * raw Sql values, public properties give CLR values over the same fields, and non-null checks
 * cover read, insert and update. Group_Active is not part of any check, so it may stay SQL NULL
 * while all three checks pass.
 */
using System;
using System.Data.SqlTypes;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Data Access Object for UserGroup
    /// </summary>
    public class DAUserGroup : IDAUserGroup
    {
        #region Declarations

        private SqlBoolean _Group_Active;
        private SqlString _Group_Description;
        private SqlString _Group_Display_Name;
        /// <summary>
        /// The ID is a 16-bit SqlInt16, so it cannot hold values above 32767, and public Group_ID
        /// is a short to match.
        /// </summary>
        private SqlInt16 _Group_ID;
        private SqlString _Group_System_Name;

        #endregion Declarations
        
        #region Mapping

        internal SqlInt16 X_Group_ID
        {
            get { return _Group_ID; }
            set { _Group_ID = value; }
        }

        internal SqlString X_Group_System_Name
        {
            get { return _Group_System_Name; }
            set { _Group_System_Name = value; }
        }

        internal SqlString X_Group_Display_Name
        {
            get { return _Group_Display_Name; }
            set { _Group_Display_Name = value; }
        }

        internal SqlString X_Group_Description
        {
            get { return _Group_Description; }
            set { _Group_Description = value; }
        }

        internal SqlBoolean X_Group_Active
        {
            get { return _Group_Active; }
            set { _Group_Active = value; }
        }

        /// <summary>
        /// Read, insert and update all require the system name, the display name and the
        /// description. Read and update also require the ID; insert does not.
        /// </summary>
        internal bool IsValid_Read //DataAccessInfo
        {
            get
            {

                if (X_Group_ID.IsNull)
                {
                    return false;
                }

                if (X_Group_System_Name.IsNull)
                {
                    return false;
                }

                if (X_Group_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Group_Description.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        internal bool IsValid_Insert //DataAccessInfo
        {
            get
            {

                if (X_Group_System_Name.IsNull)
                {
                    return false;
                }

                if (X_Group_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Group_Description.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        internal bool IsValid_Update //DataAccessInfo
        {
            get 
            {
                if (X_Group_ID.IsNull) 
                { 
                    return false;
                }

                if (X_Group_System_Name.IsNull) 
                { 
                    return false;
                }

                if (X_Group_Display_Name.IsNull) 
                { 
                    return false;
                }

                if (X_Group_Description.IsNull) 
                { 
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Throws SqlNullValueException on SQL NULL, as on an instance prepared for insert, where
        /// the ID is not required.
        /// </summary>
        public short Group_ID
        {
            get { return _Group_ID.Value; }
            set { _Group_ID = value; }
        }

        /// <summary>
        /// These string getters read .Value directly, unlike the string properties of the other
        /// data-access classes here. A SQL NULL name or description therefore throws
        /// SqlNullValueException instead of returning null, while setting null still stores
        /// SqlString.Null.
        /// </summary>
        public string Group_System_Name
        {
            get { return _Group_System_Name.Value; }
            set { _Group_System_Name = value; }
        }

        public string Group_Display_Name
        {
            get { return _Group_Display_Name.Value; }
            set { _Group_Display_Name = value; }
        }

        public string Group_Description
        {
            get { return _Group_Description.Value; }
            set { _Group_Description = value; }
        }

        /// <summary>
        /// Throws SqlNullValueException while the flag is SQL NULL, which none of the IsValid
        /// checks rules out.
        /// </summary>
        public bool Group_Active
        {
            get { return _Group_Active.Value; }
            set { _Group_Active = value; }
        }


        #endregion Mapping
    }
}
