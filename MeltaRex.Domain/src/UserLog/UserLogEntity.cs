/*
 * Wraps a user log record from the session factory, and every property reads and writes straight
 * through it. Entity and operation types are stored as text and parsed back to enums on read.
 * Entries sort by Log_DateTime. Compute_Checksum hashes an entry's fields together with the hex of
 * the previous checksum, so each checksum depends on the entry before it.
 */
using System;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.UserLog
{
    public class UserLogEntity : IComparable<UserLogEntity>
    {
        /// <summary>
        /// Holds all of the entity's state, and X_User_Log can swap it for another record.
        /// </summary>
        private IDAUserLog _User_Log;

        public UserLogEntity(SessionBase session)
        {
            _User_Log = session.Factory.Create_Instance_IDA_User_Log();

            // Starts with invalid markers, so a record nobody filled in fails the IsValid checks.
            User_ID = InvalidValueConsts.InvalidValueInt16;
            Log_DateTime = DateTime.MinValue;
            Entity_ID = InvalidValueConsts.InvalidValueInt64;
        }

        /// <summary>
        /// Adopts an existing record as it is, without setting any defaults.
        /// </summary>
        internal UserLogEntity(IDAUserLog UserLog)
        {
            _User_Log = UserLog;
        }

        public UserLogEntity(SessionBase session, int userID, DateTime dateTime, int entityID, String entityType, String operationType, String valueFrom, String valueTo)
        {
            _User_Log = session.Factory.Create_Instance_IDA_User_Log();

            // The Int16 cast wraps out-of-range ids in an unchecked context; for example, 40000
            // becomes -25536.
            User_ID = (Int16)userID;
            Log_DateTime = dateTime;
            Entity_ID = entityID;
            // The raw strings are stored without a check, so text that names no enum member makes
            // the Entity_Type and Operation_Type getters throw later.
            _User_Log.Entity_Type = entityType;
            _User_Log.Operation_Type = operationType;
            Value_From = valueFrom;
            Value_To = valueTo;
        }

        internal IDAUserLog X_User_Log
        {
            get { return _User_Log; }
            set { _User_Log = value; }
        }

        public string User_Login_Name
        {
            get { return _User_Log.User_Login_Name; }
            set { _User_Log.User_Login_Name = value; }
        }

        public Int16 User_ID
        {
            get { return _User_Log.User_ID; }
            set { _User_Log.User_ID = value; }
        }

        public DateTime Log_DateTime
        {
            get { return _User_Log.Log_DateTime; }
            set { _User_Log.Log_DateTime = value; }
        }

        public int Entity_ID
        {
            get { return _User_Log.Entity_ID; }
            set { _User_Log.Entity_ID = value; }
        }

        public UserLogObjectTypeEnumList Entity_Type
        {
            // Enum.Parse is case-sensitive and throws on null or an unknown name.
            get { return (UserLogObjectTypeEnumList)System.Enum.Parse(typeof(UserLogObjectTypeEnumList), _User_Log.Entity_Type); }
            set { _User_Log.Entity_Type = value.ToString(); }
        }

        public UserLogOperationTypeEnumList Operation_Type
        {
            get { return (UserLogOperationTypeEnumList)System.Enum.Parse(typeof(UserLogOperationTypeEnumList), _User_Log.Operation_Type); }
            set { _User_Log.Operation_Type = value.ToString(); }
        }

        public String Value_From
        {
            get { return _User_Log.Value_From; }
            set { _User_Log.Value_From = value; }
        }

        public String Value_To
        {
            get { return _User_Log.Value_To; }
            set { _User_Log.Value_To = value; }
        }

        public String Details
        {
            get { return _User_Log.Details; }
            set { _User_Log.Details = value; }
        }

        public bool IsValid_Read
        {
            get
            {
                // User_ID is the only field checked.
                if (!InvalidValueConsts.IsValid_ID_Int64(User_ID))
                    return false;

                return true;
            }
        }

        public bool IsValid_Insert
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int64(User_ID))
                    return false;

                return true;
            }
        }

        public int CompareTo(UserLogEntity other)
        {
            // Orders entries oldest first; a null argument throws.
            return Log_DateTime.CompareTo(other.Log_DateTime);
        }

        public byte[] Compute_Checksum(byte[] previousChecksum)
        {
            // BitConverter gives hex pairs joined by dashes; for example, bytes 0A FF give
            // "0A-FF". The date is cut to milliseconds, and the enum getters turn the two types
            // into member names.
            if (previousChecksum != null && previousChecksum.Length != 0)
                return BLSecurityManager.MD5_Checksum(string.Format("{0}{1}{2:yyyy-MM-dd HH:mm:ss.fff}{3}{4}{5}{6}{7}", BitConverter.ToString(previousChecksum), User_ID, Log_DateTime, Entity_ID, Entity_Type, Operation_Type, Value_From, Value_To));

            // A null or empty previous checksum takes this first-entry form without a prefix.
            return BLSecurityManager.MD5_Checksum(string.Format("{0}{1:yyyy-MM-dd HH:mm:ss.fff}{2}{3}{4}{5}{6}", User_ID, Log_DateTime, Entity_ID, Entity_Type, Operation_Type, Value_From, Value_To));
        }
    }
}
