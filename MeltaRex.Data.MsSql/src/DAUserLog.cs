/*
 * Holds one user log entry: who acted, which operation, on which entity, the values before and
 * after, free-text details, and when. Values are stored as SqlTypes so database nulls survive.
 * Data-access code moves raw values through the internal X_ properties and tests IsValid_Read or
 * IsValid_Insert. Callers use the public properties, which map SQL null to null for strings and to
 * DateTime.MinValue for the timestamp, while the integer getters cast directly and do not absorb
 * nulls.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;


using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    public class DAUserLog : IDAUserLog
    {
        #region Private Member Variables

        private SqlInt32 _Entity_ID;
        private SqlString _Entity_Type;
        private SqlDateTime _Log_DateTime;
        private SqlString _Operation_Type;
        private SqlInt16 _User_ID;
        private SqlString _User_Login_Name;
        private SqlString _Value_From;
        private SqlString _Value_To;
        private SqlString _Details;


        #endregion

        #region Internal Property Access

        internal SqlInt16 X_User_ID
        {
            get { return this._User_ID; }
            set { this._User_ID = value; }
        }

        internal SqlString X_Operation_Type
        {
            get { return this._Operation_Type; }
            set { this._Operation_Type = value; }
        }

        internal SqlString X_User_Login_Name
        {
            get { return this._User_Login_Name; }
            set { this._User_Login_Name = value; }
        }

        internal SqlDateTime X_Log_DateTime
        {
            get { return this._Log_DateTime; }
            set { this._Log_DateTime = value; }
        }

        internal SqlInt32 X_Entity_ID
        {
            get { return this._Entity_ID; }
            set { this._Entity_ID = value; }
        }

        internal SqlString X_Entity_Type
        {
            get { return this._Entity_Type; }
            set { this._Entity_Type = value; }
        }

        internal SqlString X_Value_From
        {
            get { return this._Value_From; }
            set { this._Value_From = value; }
        }

        internal SqlString X_Value_To
        {
            get { return this._Value_To; }
            set { this._Value_To = value; }
        }

        internal SqlString X_Details
        {
            get { return this._Details; }
            set { this._Details = value; }
        }
        #endregion

        #region Validation Method
        /// <summary>
        /// An entry counts as complete once it has a user id and an operation type; every other
        /// field may stay SQL null. IsValid_Insert uses the same rule.
        /// </summary>
        internal bool IsValid_Read
        {
            get
            {
                if (this._User_ID.IsNull) return false;
                else if(this._Operation_Type.IsNull) return false;
                else return true;
            }
        }

        internal bool IsValid_Insert
        {
            get
            {
                if (this._User_ID.IsNull) return false;
                else if (this._Operation_Type.IsNull) return false;
                else return true;
            }
        }

        /// <summary>
        /// Always false, so no state of an entry passes the update check.
        /// </summary>
        internal bool IsValid_Update
        {
            get
            {
                return false;
            }
        }
        #endregion


        #region Public Property Access
        /// <summary>
        /// The explicit SqlInt16 cast throws SqlNullValueException when the id is SQL null, so
        /// check IsValid_Read before reading it.
        /// </summary>
        public short User_ID
        {
            get
            {
                return (short)this._User_ID;
            }
            set
            {
                this._User_ID = value;
            }
        }

        /// <summary>
        /// A null string assigned here becomes SQL null and reads back as null, which also makes
        /// IsValid_Read and IsValid_Insert fail.
        /// </summary>
        public string Operation_Type
        {
            get
            {
                if (this._Operation_Type.IsNull) return null;
                else return (string)this._Operation_Type;
            }
            set
            {
                this._Operation_Type = value;
            }
        }

        public string User_Login_Name
        {
            get
            {
                if (this._User_Login_Name.IsNull) return null;
                else return (string)this._User_Login_Name;
            }
            set
            {
                this._User_Login_Name = value;
            }
        }

        /// <summary>
        /// SQL null reads back as DateTime.MinValue.
        /// </summary>
        public DateTime Log_DateTime
        {
            get
            {
                if (this._Log_DateTime.IsNull) return DateTime.MinValue;
                else return _Log_DateTime.Value;
            }
            // Values outside the SqlDateTime range are stored as SQL null instead of reaching a
            // cast that would throw. Example: assigning DateTime.MinValue falls below
            // SqlDateTime.MinValue and is stored as null, and the getter then returns
            // DateTime.MinValue again, so that value round-trips unchanged.
            set
            {
                if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    this._Log_DateTime = SqlDateTime.Null;
                else this._Log_DateTime = (SqlDateTime)value;
            }
        }

        /// <summary>
        /// Like User_ID, the cast throws SqlNullValueException when the id is SQL null; nothing
        /// here checks for null first.
        /// </summary>
        public Int32 Entity_ID
        {
            get
            {
                return (Int32)this._Entity_ID;
            }
            set
            {
                this._Entity_ID = value;
            }
        }

        /// <summary>
        /// This and the string properties after it convert the same way: assigning null stores SQL
        /// null, and SQL null reads back as null.
        /// </summary>
        public string Entity_Type
        {
            get
            {
                if (this._Entity_Type.IsNull) return null;
                else return (string)this._Entity_Type;
            }
            set
            {
                this._Entity_Type = value;
            }
        }

        public string Value_From
        {
            get
            {
                if (this._Value_From.IsNull) return null;
                else return (string)this._Value_From;
            }
            set
            {
                this._Value_From = value;
            }
        }

        public string Value_To
        {
            get
            {
                if (this._Value_To.IsNull) return null;
                else return (string)this._Value_To;
            }
            set
            {
                this._Value_To = value;
            }
        }

        public string Details
        {
            get
            {
                if (this._Details.IsNull) return null;
                else return (string)this._Details;
            }
            set
            {
                this._Details = value;
            }
        }

        #endregion
    }
}
