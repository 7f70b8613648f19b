/*
 * Holds one document lock: who holds it, its type, when it started, its last activity and its idle
 * timeout in seconds. The lockers in this namespace fill one through the public constructor and
 * hand it to DocLockInserter. The inserter either inserts the wrapped record through
 * X_Document_Lock or, when the document is already locked, replaces Locking_User_ID with the
 * holder's ID.
 */
namespace MeltaRex.Domain.DocLocks
{
    using System;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.InvalidValue;

    /// <summary>
    /// Wraps a data-layer lock record. Every property reads and writes straight through to it.
    /// </summary>
    public class DocLock
    {
        /// <summary>
        /// Never null-checked, so every property throws if this is null, whether it came through
        /// the internal constructor or X_Document_Lock.
        /// </summary>
        private DataInterface.Objects.IDADocumentLock _documentLock;

        public DocLock(SessionBase session)
        {
            // The lock object comes from the session's factory, so it matches that session's data
            // layer.
            _documentLock = session.Factory.Create_Instance_IDA_Document_Lock();
        }

        /// <summary>
        /// Keeps a reference to the given record, so writes through this wrapper change that same
        /// record.
        /// </summary>
        internal DocLock(DataInterface.Objects.IDADocumentLock documentLock)
        {
            _documentLock = documentLock;
        }

        /// <summary>
        /// DocLockInserter passes this record to Insert_Document_Lock, so every value must be set
        /// through the properties before that call.
        /// </summary>
        internal DataInterface.Objects.IDADocumentLock X_Document_Lock
        {
            get { return _documentLock; }
            set { _documentLock = value; }
        }


        public int Document_ID
        {
            get
            {
                return _documentLock.Document_ID;
            }
            set
            {
                _documentLock.Document_ID = value;
            }
        }

        /// <summary>
        /// Primary_Checkout
        /// View_Only
        /// </summary>
        public string Lock_Type
        {
            get
            {
                return _documentLock.Lock_Type;
            }
            set
            {
                _documentLock.Lock_Type = value;
            }
        }

        /// <summary>
        /// DocLockInserter overwrites this with the holder's ID when the document already has a
        /// lock, so callers read it back afterwards to learn who holds it.
        /// </summary>
        public short Locking_User_ID
        {
            get
            {
                return _documentLock.Locking_User_ID;
            }
            set
            {
                _documentLock.Locking_User_ID = value;
            }
        }

        public DateTime Time_Start
        {
            get
            {
                return _documentLock.Time_Start;
            }
            set
            {
                _documentLock.Time_Start = value;
            }
        }

        /// <summary>
        /// Seconds
        /// </summary>
        public int Time_Out_Second
        {
            get
            {
                return _documentLock.Time_Out_Second;
            }
            set
            {
                _documentLock.Time_Out_Second = value;
            }
        }

        /// <summary>
        /// The lockers set this and Time_Start from separate local DateTime.Now reads.
        /// </summary>
        public DateTime Time_Last_Activity
        {
            get
            {
                return _documentLock.Time_Last_Activity;
            }
            set
            {
                _documentLock.Time_Last_Activity = value;
            }
        }
    }
}
