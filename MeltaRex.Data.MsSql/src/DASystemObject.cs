/*
 * Holds one system-object row in SqlTypes fields, so that each column can carry SQL NULL, and
 * exposes that row in two ways: internal X_ properties pass the raw Sql values to and from
 * data-access code, and public properties convert the same fields to CLR types. IsValid_Read,
 * IsValid_Insert and IsValid_Update report whether every column that operation requires is
 * non-null; they only read state and never throw. Unassigned SqlTypes struct fields start as SQL
 * NULL, so a new instance fails all three checks until the needed columns are set.
 */
using System;
using System.Data.SqlTypes;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Data Access Object for SystemObject
    /// </summary>
    public class DASystemObject : IDASystemObject
    {
        #region Declarations

        private SqlInt64 _Access_Mask;
        private SqlString _Object_Description;
        private SqlString _Object_Display_Name;
        private SqlGuid _Object_GUID;
        private SqlInt64 _Object_ID;
        private SqlString _Object_Operation;
        private SqlString _Object_System_Name;
        private SqlInt32 _Object_Type_ID;

        #endregion Declarations
        
        #region Mapping

        internal SqlInt64 X_Object_ID
        {
            get { return _Object_ID; }
            set { _Object_ID = value; }
        }

        internal SqlInt32 X_Object_Type_ID
        {
            get { return _Object_Type_ID; }
            set { _Object_Type_ID = value; }
        }

        internal SqlString X_Object_System_Name
        {
            get { return _Object_System_Name; }
            set { _Object_System_Name = value; }
        }

        internal SqlString X_Object_Display_Name
        {
            get { return _Object_Display_Name; }
            set { _Object_Display_Name = value; }
        }

        internal SqlString X_Object_Description
        {
            get { return _Object_Description; }
            set { _Object_Description = value; }
        }

        internal SqlString X_Object_Operation
        {
            get { return _Object_Operation; }
            set { _Object_Operation = value; }
        }

        internal SqlInt64 X_Access_Mask
        {
            get { return _Access_Mask; }
            set { _Access_Mask = value; }
        }

        /// <summary>
        /// Public Access_Mask sits among the X_ members but is the CLR view of the same field. Its
        /// getter throws SqlNullValueException while the mask is SQL NULL, and the setter's
        /// implicit conversion from long always stores a non-null value.
        /// </summary>
        public long Access_Mask
        {
            get { return _Access_Mask.Value; }
            set { _Access_Mask = value; }
        }

        internal SqlGuid X_Object_GUID
        {
            get { return _Object_GUID; }
            set { _Object_GUID = value; }
        }

        /// <summary>
        /// A read requires all eight columns to be non-null. Each check returns on the first null
        /// column, so the order of the checks never changes the result.
        /// </summary>
        internal bool IsValid_Read //DataAccessInfo
        {
            get
            {

                if (X_Object_ID.IsNull)
                {
                    return false;
                }

                if (X_Object_Type_ID.IsNull)
                {
                    return false;
                }

                if (X_Object_System_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Description.IsNull)
                {
                    return false;
                }

                if (X_Object_Operation.IsNull)
                {
                    return false;
                }

                if (X_Access_Mask.IsNull)
                {
                    return false;
                }

                if (X_Object_GUID.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Insert does not check the ID or the GUID, so both may still be SQL NULL; the other six
        /// columns must be set.
        /// </summary>
        internal bool IsValid_Insert //DataAccessInfo
        {
            get
            {

                if (X_Object_Type_ID.IsNull)
                {
                    return false;
                }

                if (X_Object_System_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Description.IsNull)
                {
                    return false;
                }

                if (X_Object_Operation.IsNull)
                {
                    return false;
                }

                if (X_Access_Mask.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Update requires the ID, both names, the description, the operation and the mask.
        /// Object_Type_ID and the GUID are not checked, so an instance with those two still null
        /// passes.
        /// </summary>
        internal bool IsValid_Update //DataAccessInfo
        {
            get
            {

                if (X_Object_ID.IsNull)
                {
                    return false;
                }

                if (X_Object_System_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Display_Name.IsNull)
                {
                    return false;
                }

                if (X_Object_Description.IsNull)
                {
                    return false;
                }

                if (X_Object_Operation.IsNull)
                {
                    return false;
                }

                if (X_Access_Mask.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Reading this on an instance whose ID was never set throws SqlNullValueException, so test
        /// X_Object_ID.IsNull or IsValid_Read first.
        /// </summary>
        public long Object_ID
        {
            get { return _Object_ID.Value; }
            set { _Object_ID = value; }
        }

        public int Object_Type_ID
        {
            get { return _Object_Type_ID.Value; }
            set { _Object_Type_ID = value; }
        }

        /// <summary>
        /// String properties map SQL NULL to a null string on read. A null string assigned here
        /// converts back to SqlString.Null, so null round-trips in both directions.
        /// </summary>
        public string Object_System_Name
        {
            get { return _Object_System_Name.IsNull ? null : _Object_System_Name.Value; }
            set { _Object_System_Name = value; }
        }

        public string Object_Display_Name
        {
            get { return _Object_Display_Name.IsNull ? null : _Object_Display_Name.Value; }
            set { _Object_Display_Name = value; }
        }

        public string Object_Description
        {
            get { return _Object_Description.IsNull ? null : _Object_Description.Value; }
            set { _Object_Description = value; }
        }

        public string Object_Operation
        {
            get { return _Object_Operation.IsNull ? null : _Object_Operation.Value; }
            set { _Object_Operation = value; }
        }

        /// <summary>
        /// The GUID getter has no null guard, unlike the string properties. An instance built for
        /// insert, where the GUID is not required, throws here until X_Object_GUID is filled.
        /// </summary>
        public Guid Object_GUID
        {
            get { return _Object_GUID.Value; }
            set { _Object_GUID = value; }
        }

        #endregion Mapping
    }
}
