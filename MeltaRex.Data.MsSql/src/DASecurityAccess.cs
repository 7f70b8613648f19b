/*
 * Keeps one access grant as six SqlTypes fields: the object's id and type, the entity's id and
 * type, and two 64-bit masks. Internal X_ accessors carry the raw values with their null state,
 * while every public property converts to a value type and so throws SqlNullValueException on
 * null. Three validation flags tell the data layer which operations an instance may be used for. A
 * new instance starts with every field null.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;


using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Access granted to one entity on one object, stored as 64-bit bit masks.
    /// </summary>
    public class DASecurityAccess : IDASecurityAccess
    {
        #region Private Member Variables

        /// <summary>
        /// The masks are signed 64-bit, so a value with bit 63 set reads as negative; test bits
        /// with bitwise operators rather than comparing magnitudes.
        /// </summary>
        private SqlInt64 _Bit_Access_Mask;
        private SqlInt64 _Bit_Change_Access_Mask;
        private SqlInt32 _Entity_ID;
        /// <summary>
        /// Entity and object types are byte codes, 0 through 255.
        /// </summary>
        private SqlByte _Entity_Type;
        private SqlInt32 _Object_ID;
        private SqlByte _Object_Type;
        #endregion
        
        #region Internal Property Access

        /// <summary>
        /// Test IsNull on the X_ values before reading the public properties when a row may be
        /// incomplete.
        /// </summary>
        internal SqlInt32 X_Object_ID
        {
            get { return this._Object_ID; }
            set { this._Object_ID = value; }
        }

        internal SqlByte X_Object_Type
        {
            get { return this._Object_Type; }
            set { this._Object_Type = value; }
        }

        internal SqlInt32 X_Entity_ID
        {
            get { return this._Entity_ID; }
            set { this._Entity_ID = value; }
        }

        internal SqlByte X_Entity_Type
        {
            get { return this._Entity_Type; }
            set { this._Entity_Type = value; }
        }

        internal SqlInt64 X_Bit_Access_Mask
        {
            get { return this._Bit_Access_Mask; }
            set { this._Bit_Access_Mask = value; }
        }

        internal SqlInt64 X_Bit_Change_Access_Mask
        {
            get { return this._Bit_Change_Access_Mask; }
            set { this._Bit_Change_Access_Mask = value; }
        }
        #endregion

        #region Validation Method
        /// <summary>
        /// The checks run in field order and stop at the first null; for example, an instance with
        /// only the object id and type set fails at the entity id.
        /// </summary>
        internal bool IsValid_Read
        {
            get
            {
                // Reading requires all identifying fields and the access mask; the change mask may
                // be null.
                if (this._Object_ID.IsNull) return false;
                else if (this._Object_Type.IsNull) return false;
                else if (this._Entity_ID.IsNull) return false;
                else if (this._Entity_Type.IsNull) return false;
                else if (this._Bit_Access_Mask.IsNull) return false;
                else return true;
            }
        }


        internal bool IsValid_Insert
        {
            get
            {
                // Insert skips every check and always reports valid, and update is never allowed.
                return true;
            }
        }

        internal bool IsValid_Update
        {
            get
            {
                return false;
            } 
        }
        #endregion

        #region Public Property Access

        public Int32 Object_ID
        {
            get { return (Int32)this._Object_ID; }
            set { this._Object_ID = value; } 
        }

        public Byte Object_Type
        {
            get { return (Byte)this._Object_Type; }
            set { this._Object_Type = value; } 
        }

        public Int32 Entity_ID
        {
            get { return (Int32)this._Entity_ID; }
            set { this._Entity_ID = value; }
        }

        public Byte Entity_Type
        {
            get { return (Byte)this._Entity_Type; }
            set { this._Entity_Type = value; }
        }

        /// <summary>
        /// Any long is stored, including negatives; for example, a mask with bits 0 and 2 set reads
        /// back as 5.
        /// </summary>
        public Int64 Bit_Access_Mask
        {
            get { return (Int64)this._Bit_Access_Mask; }
            set { this._Bit_Access_Mask = value; }
        }

        /// <summary>
        /// The public name differs from its backing field: this reads and writes
        /// _Bit_Change_Access_Mask.
        /// </summary>
        public Int64 Bit_Is_Set_Access_Mask
        {
            // Throws SqlNullValueException when the change mask is null, even though IsValid_Read
            // accepts that state.
            get { return (Int64)this._Bit_Change_Access_Mask; }
            set { this._Bit_Change_Access_Mask = value; }
        }
        #endregion
    }
}
