/*
 * Keeps one template row as SqlTypes fields, passed raw through internal X_ accessors and
 * converted through public properties. The name getter turns null into null and the date getter
 * into DateTime.MinValue, while the two id getters throw SqlNullValueException. The date setter is
 * the one place that filters input, keeping out values SQL datetime cannot hold. A new instance
 * starts with every field null, so it fails IsValid_Read and IsValid_Insert until assigned.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// A document template row: id, type, name, active flag and date.
    /// </summary>
    public class DATemplate : IDATemplate
    {
        #region Private Member Variables

        private SqlBoolean _Template_Active;
        private SqlDateTime _Template_Date;
        /// <summary>
        /// The template id is 64-bit while the type id is 32-bit; each getter casts to its own
        /// width.
        /// </summary>
        private SqlInt64 _Template_ID;
        private SqlString _Template_Name;
        private SqlInt32 _Template_Type_ID;
        
        #endregion

        #region Internal Property Access

        /// <summary>
        /// Test IsNull here before reading Template_ID, whose getter throws on null.
        /// </summary>
        internal SqlInt64 X_Template_ID
        {
            get { return this._Template_ID; }
            set { this._Template_ID = value; }
        }

        internal SqlInt32 X_Template_Type_ID
        {
            get { return this._Template_Type_ID; }
            set { this._Template_Type_ID = value; }
        }

        internal SqlString X_Template_Name
        {
            get { return this._Template_Name; }
            set { this._Template_Name = value; }
        }

        internal SqlBoolean X_Template_Active
        {
            get { return this._Template_Active; }
            set { this._Template_Active = value; }
        }

        internal SqlDateTime X_Template_Date
        {
            get { return this._Template_Date; }
            set { this._Template_Date = value; }
        }
        #endregion

        #region Validation Method
        /// <summary>
        /// For example, a template with id 7 and type 2 but no date fails at the third check.
        /// </summary>
        internal bool IsValid_Read
        {
            get
            {
                // Read and insert use the same rule: id, type and date are required, while the
                // name and active flag may be null.
                if (this._Template_ID.IsNull) return false;
                if (this._Template_Type_ID.IsNull) return false;
                if (this._Template_Date.IsNull) return false;
                return true;
            }
        }

        /// <summary>
        /// Repeats IsValid_Read's three checks; a change to one is not carried to the other.
        /// </summary>
        internal bool IsValid_Insert
        {
            get
            {
                if (this._Template_ID.IsNull) return false;
                if (this._Template_Type_ID.IsNull) return false;
                if (this._Template_Date.IsNull) return false;
                return true;
            }
        }

        internal bool IsValid_Update
        {
            get
            {
                // Templates are never updated through this object.
                return false;
            }
        }
        #endregion


        #region Public Property Access

        public Int64 Template_ID
        {
            get { return (Int64)this._Template_ID; }
            set { this._Template_ID = value; } 
        }

        public Int32 Template_Type_ID
        {
            get { return (Int32)this._Template_Type_ID; }
            set { this._Template_Type_ID = value; } 
        }

        public string Template_Name
        {
            get 
            {
                // The guard returns the same null the cast would, so null round-trips through this
                // property.
                if (this._Template_Name.IsNull) return null;
                return (string)this._Template_Name; 
            }
            set { this._Template_Name = value; } 
        }

        public bool Template_Active
        {
            get 
            {
                // A null active flag reads as inactive.
                if (this._Template_Active.IsNull) return false;
                return (bool)this._Template_Active; 
            }
            set { this._Template_Active = value; }
        }

        public DateTime Template_Date
        {
            get 
            {
                // DateTime.MinValue lies before SqlDateTime.MinValue, so it cannot collide with a
                // stored date.
                if (this._Template_Date.IsNull) return DateTime.MinValue;
                else return _Template_Date.Value;
            }
            // For example, assigning a date before 1753 stores null and the getter then gives
            // DateTime.MinValue; an in-range value is rounded by SqlDateTime to its 1/300-second
            // resolution, so milliseconds may change on the way back.
            set 
            {
                // Dates outside the SQL datetime range, 1753 to 9999, are stored as null, and that
                // null then fails both IsValid checks.
                if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    this._Template_Date = SqlDateTime.Null;
                else this._Template_Date = (SqlDateTime)value;
            }
        }
        #endregion
    }
}
