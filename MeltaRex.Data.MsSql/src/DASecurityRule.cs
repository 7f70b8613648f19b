/*
 * Keeps one security rule as SqlTypes fields: a priority, entity and object types held as strings
 * rather than the byte codes DASecurityAccess uses, two flags, an access level name and a 64-bit
 * mask. Internal X_ accessors pass raw values with their null state; public properties convert
 * them, reading a null flag as false while the priority and mask throw. Only an update check is
 * defined.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// A security rule that maps entity and object types to an access level and mask, evaluated by
    /// priority order.
    /// </summary>
    public class DASecurityRule : IDASecurityRule
    {
        #region Private Member Variables

        private SqlString _Access_Level;
        private SqlBoolean _Active;
        /// <summary>
        /// Signed 64-bit, so a mask with bit 63 set reads as negative; compare with bitwise
        /// operators.
        /// </summary>
        private SqlInt64 _Bit_Access_Mask;
        private SqlString _Entity_Type;
        private SqlBoolean _Has_Access;
        private SqlString _Object_Type;
        /// <summary>
        /// Only stored and returned; nothing in this class sorts or compares rules by it.
        /// </summary>
        private SqlInt32 _Priority_Order;

        #endregion

        #region Internal Property Access

        /// <summary>
        /// Test IsNull here before reading Priority_Order.
        /// </summary>
        internal SqlInt32 X_Priority_Order
        {
            get { return this._Priority_Order; }
            set { this._Priority_Order = value; }
        }

        /// <summary>
        /// Entity and object types are free text here; no list of allowed values is enforced.
        /// </summary>
        internal SqlString X_Entity_Type
        {
            get { return this._Entity_Type; }
            set { this._Entity_Type = value; }
        }

        internal SqlString X_Object_Type
        {
            get { return this._Object_Type; }
            set { this._Object_Type = value; }
        }

        /// <summary>
        /// Unlike Active, the raw value keeps null apart from false; the same holds for
        /// X_Has_Access.
        /// </summary>
        internal SqlBoolean X_Active
        {
            get { return this._Active; }
            set { this._Active = value; }
        }

        internal SqlBoolean X_Has_Access
        {
            get { return this._Has_Access; }
            set { this._Has_Access = value; }
        }

        internal SqlString X_Access_Level
        {
            get { return this._Access_Level; }
            set { this._Access_Level = value; }
        }

        internal SqlInt64 X_Bit_Access_Mask
        {
            get { return this._Bit_Access_Mask; }
            set { this._Bit_Access_Mask = value; }
        }
        #endregion
                
        #region Validation Method

        internal bool IsValid_Update
        {
            get
            {
                // Rules are never updated through this object, so this always returns false.
                return false;
            }
        }
        #endregion

        #region Public Property Access
        public Int32 Priority_Order
        {
            // Throws SqlNullValueException if the priority is null.
            get { return (Int32)this._Priority_Order; }
            set { this._Priority_Order = value; }
        }

        public string Entity_Type
        {
            get { return (string)this._Entity_Type; }
            set { this._Entity_Type = value; }
        }

        public string Object_Type
        {
            get { return (string)this._Object_Type; }
            set { this._Object_Type = value; }
        }

        public bool Active
        {
            get
            {
                // A null flag reads as false, so a missing Active or Has_Access value denies
                // rather than grants.
                if (this._Active.IsNull) return false;
                else return (bool)this._Active;
            }
            // Assigning a bool always stores a non-null value.
            set { this._Active = value; }
        }

        public bool Has_Access
        {
            get
            {
                if (this._Has_Access.IsNull) return false;
                else return (bool)this._Has_Access;
            }
            set { this._Has_Access = value; }
        }

        public string Access_Level
        {
            // Null in, null out; the level name is not checked against Bit_Access_Mask.
            get { return (string)this._Access_Level; }
            set { this._Access_Level = value; }
        }

        public Int64 Bit_Access_Mask
        {
            // Throws SqlNullValueException if the mask is null.
            get { return (Int64)this._Bit_Access_Mask; }
            set { this._Bit_Access_Mask = value; }
        }
        #endregion
    }
}
