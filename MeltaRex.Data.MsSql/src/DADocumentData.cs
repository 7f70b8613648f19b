/*
 * Holds one document's id, raw bytes and optional type. The id and type are kept as SqlTypes so a
 * missing value stays SQL null instead of a CLR default. Data-access code fills an instance
 * through the internal X_ properties and checks the IsValid_ flags before reading, inserting or
 * updating. Callers then read converted values through the public properties.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;


using ZendaRex.Helper;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;

using MeltaRex.DataInterface;

namespace MeltaRex.Data.MsSql
{
    public class DADocumentData : IDADocumentData
    {
        #region Private Member Variables

        private byte[] _Document_Data;
        private SqlInt64 _Document_ID;
        /// <summary>
        /// The first two constructors leave this unset, so it keeps its default SQL null there.
        /// </summary>
        private SqlString _Document_Type;
        #endregion

        /// <summary>
        /// Id and data start null, so every IsValid_ check fails until X_Document_ID and
        /// X_Document_Data are assigned.
        /// </summary>
        public DADocumentData()
        {
            _Document_ID = SqlInt64.Null;
            _Document_Data = null;
        }

        public DADocumentData(long documentID, byte[] documentData)
        {
            _Document_ID = (SqlInt64)documentID;
            _Document_Data = documentData;
        }

        public DADocumentData(long documentID, byte[] documentData, string documentType)
        {
            _Document_ID = (SqlInt64)documentID;
            _Document_Data = documentData;
            _Document_Type = (SqlString)documentType;
        }


        #region Internal Property Access

        internal SqlInt64 X_Document_ID
        {
            get { return this._Document_ID; }
            set { this._Document_ID = value; }
        }

        /// <summary>
        /// Write-only: a C# null and a SqlBytes holding SQL null both store null, so either empty
        /// case looks the same to the IsValid_ checks and to Document_Data.
        /// </summary>
        internal SqlBytes X_Document_Data
        {
            set
            {
                if (value == null)
                {
                    this._Document_Data = null;
                }
                else if (value.IsNull)
                { 
                    this._Document_Data = null;
                }
                else
                {
                    _Document_Data = value.Value;
                }
            }
        }

        internal SqlString X_Document_Type
        {
            get { return this._Document_Type; }
            set { this._Document_Type = value; }
        }

        #endregion

        #region Validation Method
        /// <summary>
        /// True only when an id is present and the data holds at least one byte; a zero-length
        /// array fails the same as null. IsValid_Insert and IsValid_Update apply the identical
        /// test.
        /// </summary>
        internal bool IsValid_Read
        {
            get
            {
                if (this._Document_ID.IsNull) return false;
                if ((this._Document_Data == null) || (this._Document_Data.Length == 0)) return false;
                else return true;
            }
        }


        internal bool IsValid_Insert
        {
            get
            {
                if (this._Document_ID.IsNull) return false;
                if ((this._Document_Data == null) || (this._Document_Data.Length == 0)) return false;
                else return true;
            }
        }

        internal bool IsValid_Update
        {
            get
            {
                if (this._Document_ID.IsNull) return false;
                if ((this._Document_Data == null) || (this._Document_Data.Length == 0)) return false;
                else return true;
            }
        }

        #endregion

        #region Public Property Access

        /// <summary>
        /// A null id yields InvalidValueConsts.InvalidValueInt64 rather than throwing.
        /// </summary>
        public Int64 Document_ID
        {
            get
            {
                if (this._Document_ID.IsNull) return InvalidValueConsts.InvalidValueInt64;
                else return this._Document_ID.Value;
            }
        }
        
        public byte[] Document_Data
        {
            get
            {
                return this._Document_Data;
            }
        }

        /// <summary>
        /// Reading SqlString.Value throws SqlNullValueException while the type is SQL null, so set
        /// it through the three-argument constructor or X_Document_Type before reading.
        /// </summary>
        public string Document_Type
        {
            get
            {
                return this._Document_Type.Value;
            }
        }
        #endregion
    }
}
