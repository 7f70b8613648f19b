/*
 * Keeps one criteria line of a saved search as SqlTypes fields, exposed raw through X_ accessors
 * and converted through public properties. String properties read a null column as null, but
 * LineId, JoinOperation, Enabled, Property_Type_ID and Type_Category_ID throw
 * SqlNullValueException when unset, so code that may see a partial row should test the X_ value's
 * IsNull first. A new instance starts with every field null. Values are stored as given; no
 * property checks them against one another, such as Value against Property_Data_Type.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// One line of a saved search's criteria, holding the property searched, the operator and the
    /// value or values to compare against.
    /// </summary>
    public class DASearchCriteria : IDASearchCriteria
    {
        #region Private Member Variables

        /// <summary>
        /// SqlBoolean keeps three states, true, false and null; Enabled handles null by throwing.
        /// </summary>
        private SqlBoolean _Enabled;
        private SqlInt32 _JoinOperation;
        private SqlInt32 _LineId;
        private SqlString _Operator;
        private SqlString _ValueSearchBy;
        private SqlString _Property_Data_Type;
        private SqlString _Property_System_Name;
        private SqlInt16 _Property_Type_ID;
        /// <summary>
        /// The end operator and end value are stored apart from _Operator and _Value; either pair
        /// may be null without affecting the other.
        /// </summary>
        private SqlString _TextDateSearchEndOperator;
        private SqlString _TextDateSearchEndValue;
        private SqlString _Type;
        private SqlByte _Type_Category_ID;
        private SqlString _Value;

        #endregion

        #region Internal Property Access

        /// <summary>
        /// Test IsNull here before reading LineId, whose getter throws on null.
        /// </summary>
        internal SqlInt32 X_LineId
        {
            get { return this._LineId; }
            set { this._LineId = value; }
        }

        /// <summary>
        /// The raw join operation lets callers tell a missing value from zero, which JoinOperation
        /// cannot.
        /// </summary>
        internal SqlInt32 X_JoinOperation
        {
            get { return this._JoinOperation; }
            set { this._JoinOperation = value; }
        }

        internal SqlBoolean X_Enabled
        {
            get { return this._Enabled; }
            set { this._Enabled = value; }
        }
        
        internal SqlString X_TextDateSearchEndOperator
        {
            get { return this._TextDateSearchEndOperator; }
            set { this._TextDateSearchEndOperator = value; }
        }
        
        internal SqlString X_TextDateSearchEndValue
        {
            get { return this._TextDateSearchEndValue; }
            set { this._TextDateSearchEndValue = value; }
        }
        
        internal SqlString X_Operator
        {
            get { return this._Operator; }
            set { this._Operator = value; }
        }
        
        /// <summary>
        /// Public, unlike the other raw accessors, so this raw value is reachable from outside the
        /// assembly.
        /// </summary>
        public SqlString X_ValueSearchBy
        {
            get { return this._ValueSearchBy; }
            set { this._ValueSearchBy = value; }
        }
        
        internal SqlString X_Value
        {
            get { return this._Value; }
            set { this._Value = value; }
        }
        
        internal SqlInt16 X_Property_Type_ID
        {
            get { return this._Property_Type_ID; }
            set { this._Property_Type_ID = value; }
        }

        internal SqlString X_Property_Data_Type
        {
            get { return this._Property_Data_Type; }
            set { this._Property_Data_Type = value; }
        }
        
        internal SqlString X_Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }

        internal SqlString X_Property_System_Name
        {
            get { return this._Property_System_Name; }
            set { this._Property_System_Name = value; }
        }

        internal SqlByte X_Type_Category_ID
        {
            get { return this._Type_Category_ID; }
            set { this._Type_Category_ID = value; }
        }
        #endregion

        #region Public Property Access
        /// <summary>
        /// A null string assigned here is stored as SqlString.Null and read back as null.
        /// </summary>
        public string Type
        {
            get { return (string)this._Type; }
            set { this._Type = value; }
        }
        
        /// <summary>
        /// Reads and writes the same storage as X_LineId.
        /// </summary>
        public int LineId
        {
            get { return (int)this._LineId; }
            set { this._LineId = value; }
        }

        public int JoinOperation
        {
            // Throws SqlNullValueException if the join operation column is null.
            get { return (int)this._JoinOperation; }
            // Any int is accepted; nothing checks the join code against a set of known values.
            set { this._JoinOperation = value; }
        }

        public bool Enabled
        {
            // Throws SqlNullValueException when the column is null, while the string properties
            // read null as null.
            get { return (bool)this._Enabled; }
            // Assigning a bool always stores a non-null value, so the getter no longer throws.
            set { this._Enabled = value; }
        }

        public string Operator
        {
            get { return (string)this._Operator; }
            set { this._Operator = value; }
        }
        
        /// <summary>
        /// Shares its field with the public X_ValueSearchBy, so a write through either one is seen
        /// by the other.
        /// </summary>
        public string ValueSearchBy
        {
            get { return (string)this._ValueSearchBy; }
            set { this._ValueSearchBy = value; }
        }
        
        public string TextDateSearchEndOperator
        {
            get { return (string)this._TextDateSearchEndOperator; }
            set { this._TextDateSearchEndOperator = value; }
        }
        
        public string TextDateSearchEndValue
        {
            get { return (string)this._TextDateSearchEndValue; }
            set { this._TextDateSearchEndValue = value; }
        }

        /// <summary>
        /// Kept as text whatever Property_Data_Type says; nothing here converts it to a number or
        /// date.
        /// </summary>
        public string Value
        {
            get { return (string)this._Value; }
            set { this._Value = value; }
        }
        
        public short Property_Type_ID
        {
            // Throws SqlNullValueException when the property type id is null; values fit the
            // signed 16-bit range.
            get { return (short)this._Property_Type_ID; }
            set { this._Property_Type_ID = value; }
        }
        
        public string Property_Data_Type
        {
            // Stored as free text; no list of allowed data types is enforced here.
            get { return (string)this._Property_Data_Type; }
            set { this._Property_Data_Type = value; }
        }

        public string Property_System_Name
        {
            // Null in, null out, like the other string properties.
            get { return (string)this._Property_System_Name; } 
            set { this._Property_System_Name = value; }
        }

        public Byte Type_Category_ID
        {
            // Throws SqlNullValueException when the column is null; values are limited to 0
            // through 255.
            get { return (Byte)this._Type_Category_ID; }
            set { this._Type_Category_ID = value; }
        }
        #endregion
    }
}
