/*
 * Keeps one saved search as SqlTypes fields, each reached two ways: an internal X_ accessor that
 * passes the Sql value with its null state, and a public property that converts it to a CLR type.
 * Default SqlTypes values report IsNull, so a new instance has every column null until something
 * assigns it. Public setters use implicit conversions, so assigning a number always stores a
 * non-null value, while assigning a null string stores SqlString.Null. The three validation flags
 * accept any state.
 */
using System;
using System.Data.SqlClient;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// A saved search with its display name, creator, XML criteria and column layout, and sort
    /// settings.
    /// </summary>
    public class DASearch : IDASearch
    {
        #region Private Member Variables

        /// <summary>
        /// Each column sits in its own SqlTypes struct, so a database null is kept until a getter
        /// converts it.
        /// </summary>
        private System.Data.SqlTypes.SqlString _Search_Columns_XML_Text;
        private System.Data.SqlTypes.SqlString _Search_Data_XML_Text;
        private System.Data.SqlTypes.SqlString _Search_Display_Name;
        /// <summary>
        /// SqlInt16 limits search ids to -32768 through 32767.
        /// </summary>
        private System.Data.SqlTypes.SqlInt16 _Search_ID;
        private System.Data.SqlTypes.SqlInt16 _Search_Sort_Column_Id;
        private System.Data.SqlTypes.SqlByte _Search_Sort_Order;
        private System.Data.SqlTypes.SqlString _Search_Summary;
        private System.Data.SqlTypes.SqlInt16 _User_ID_Creator;

        #endregion

        #region Internal Property Access

        /// <summary>
        /// Test X_Search_ID.IsNull here before reading Search_ID, whose getter throws on null.
        /// </summary>
        internal System.Data.SqlTypes.SqlInt16 X_Search_ID
        {
            get { return this._Search_ID; }
            set { this._Search_ID = value; }
        }
        internal System.Data.SqlTypes.SqlString X_Search_Display_Name
        {
            get { return this._Search_Display_Name; }
            set { this._Search_Display_Name = value; }
        }
        internal System.Data.SqlTypes.SqlInt16 X_User_ID_Creator
        {
            get { return this._User_ID_Creator; }
            set { this._User_ID_Creator = value; }
        }
        internal System.Data.SqlTypes.SqlString X_Search_Summary
        {
            get { return this._Search_Summary; }
            set { this._Search_Summary = value; }
        }
        internal System.Data.SqlTypes.SqlString X_Search_Data_XML_Text
        {
            get { return this._Search_Data_XML_Text; }
            set { this._Search_Data_XML_Text = value; }
        }
        /// <summary>
        /// The columns XML has its own field beside the criteria XML, so setting one never touches
        /// the other.
        /// </summary>
        internal System.Data.SqlTypes.SqlString X_Search_Columns_XML_Text
        {
            get { return this._Search_Columns_XML_Text; }
            set { this._Search_Columns_XML_Text = value; }
        }
        internal System.Data.SqlTypes.SqlInt16 X_Search_Sort_Column_Id
        {
            get { return this._Search_Sort_Column_Id; }
            set { this._Search_Sort_Column_Id = value; }
        }
        internal System.Data.SqlTypes.SqlByte X_Search_Sort_Order
        {
            get { return this._Search_Sort_Order; }
            set { this._Search_Sort_Order = value; }
        }
        #endregion

        #region Validation Method
        /// <summary>
        /// Saved searches impose no field checks for read, insert or update; each of these always
        /// returns true.
        /// </summary>
        internal bool IsValid_Read
        {
            get
            {
                return true;
            }
        }


        internal bool IsValid_Insert
        {
            get
            {
                return true;
            }
        }

        internal bool IsValid_Update
        {
            get
            {
                return true;
            }
        }
        #endregion


        #region Public Property Access

        /// <summary>
        /// Assigning any short makes the field non-null, so the getter stops throwing after the
        /// first set.
        /// </summary>
        public Int16 Search_ID
        {
            // Every numeric getter here throws SqlNullValueException if its column is null.
            get { return (Int16)this._Search_ID; }
            set { this._Search_ID = value; } 
        }

        /// <summary>
        /// A null string assigned here becomes SqlString.Null, so null round-trips through this
        /// pair.
        /// </summary>
        public string Search_Display_Name
        {
            // The string getters use the explicit cast, which returns null for SqlString.Null, so
            // a null column reads as null.
            get { return (string)this._Search_Display_Name; }
            set { this._Search_Display_Name = value; } 
        }

        public Int16 User_ID_Creator
        {
            get { return (Int16)this._User_ID_Creator; }
            set { this._User_ID_Creator = value; } 
        }

        public string Search_Summary
        {
            get { return (string)this._Search_Summary; }
            set { this._Search_Summary = value; }
        }

        /// <summary>
        /// The XML is kept as plain text; nothing in this class parses or checks it.
        /// </summary>
        public string Search_Data_XML_Text
        {
            get { return (string)this._Search_Data_XML_Text; }
            set { this._Search_Data_XML_Text = value; } 
        }

        public string Search_Columns_XML_Text
        {
            get { return (string)this._Search_Columns_XML_Text; }
            set { this._Search_Columns_XML_Text = value; }
        }

        /// <summary>
        /// Throws when no sort column is stored; check X_Search_Sort_Column_Id.IsNull first.
        /// </summary>
        public Int16 Search_Sort_Column_Id
        {
            get { return (Int16)this._Search_Sort_Column_Id; }
            set { this._Search_Sort_Column_Id = value; } 
        }

        /// <summary>
        /// Byte, so the stored sort order is limited to 0 through 255.
        /// </summary>
        public Byte Search_Sort_Order
        {
            // The explicit SqlByte cast throws SqlNullValueException if no sort order was stored.
            get { return (Byte)this._Search_Sort_Order; }
            set { this._Search_Sort_Order = value; } 
        }
        #endregion
    }
}
