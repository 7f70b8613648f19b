/*
 * Carries one system-object-type row in SqlTypes fields. Internal X_ properties serve data-access
 * code, and public CLR properties sit over the same fields. Checks report whether the columns
 * needed for a read, an insert or an update are non-null.
 */
using System;
using System.Data.SqlTypes;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Data Access Object for SystemObjectType
    /// </summary>
    public class DASystemObjectType : IDASystemObjectType
    {
        #region Declarations

        private SqlInt32 _Object_Type_ID;
        private SqlString _Object_Type_System_Name;
        private SqlString _Object_Type_Display_Name;
        private SqlGuid _Object_Type_GUID;

        #endregion Declarations

        #region Mapping

        internal SqlInt32 X_Object_Type_ID
        {
            get { return _Object_Type_ID; }
            set { _Object_Type_ID = value; }
        }

        internal SqlString X_Object_Type_System_Name
        {
            get { return _Object_Type_System_Name; }
            set { _Object_Type_System_Name = value; }
        }

        internal SqlString X_Object_Type_Display_Name
        {
            get { return _Object_Type_Display_Name; }
            set { _Object_Type_Display_Name = value; }
        }

        internal SqlGuid X_Object_Type_GUID
        {
            get { return _Object_Type_GUID; }
            set { _Object_Type_GUID = value; }
        }

        /// <summary>
        /// A read result is valid only when all four columns are set; the checks return false at
        /// the first null column.
        /// </summary>
        internal bool IsValid_Read //DataAccessInfo
        {
            get
            {

                if (X_Object_Type_ID.IsNull)
                {
                    return false;
                }

                if (X_Object_Type_System_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Type_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Type_GUID.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Insert needs only the two names. The ID and the GUID are not checked, so they may stay
        /// SQL NULL on a new instance.
        /// </summary>
        internal bool IsValid_Insert //DataAccessInfo
        {
            get
            {

                if (X_Object_Type_System_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Type_Display_Name.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Update needs the ID and both names but not the GUID. For example, an instance with ID 5,
        /// both names set and no GUID passes.
        /// </summary>
        internal bool IsValid_Update //DataAccessInfo
        {
            get 
            {
                if (X_Object_Type_ID.IsNull) 
                { 
                    return false;
                }

                if (X_Object_Type_System_Name.IsNull) 
                { 
                    return false;
                }

                if (X_Object_Type_Display_Name.IsNull) 
                { 
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Throws SqlNullValueException when the ID is SQL NULL, as it is on an instance prepared
        /// for insert.
        /// </summary>
        public int Object_Type_ID
        {
            get { return _Object_Type_ID.Value; }
            set { _Object_Type_ID = value; }
        }

        /// <summary>
        /// A null string converts to SqlString.Null on set, and SQL NULL reads back as null.
        /// </summary>
        public string Object_Type_System_Name
        {
            get { return _Object_Type_System_Name.IsNull ? null : _Object_Type_System_Name.Value; }
            set { _Object_Type_System_Name = value; }
        }

        public string Object_Type_Display_Name
        {
            get { return _Object_Type_Display_Name.IsNull ? null : _Object_Type_Display_Name.Value; }
            set { _Object_Type_Display_Name = value; }
        }

        /// <summary>
        /// There is no null guard, so reading this before X_Object_Type_GUID is filled throws
        /// SqlNullValueException.
        /// </summary>
        public Guid Object_Type_GUID
        {
            get { return _Object_Type_GUID.Value; }
            set { _Object_Type_GUID = value; }
        }


        #endregion Mapping
    }
}
