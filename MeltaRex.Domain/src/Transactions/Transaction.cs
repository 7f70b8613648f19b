using System.Data;

namespace MeltaRex.Domain.Transactions
{
    /// <summary>
    /// Wraps one IO manager built from the session's formatted connection string. All work sharing
    /// a transaction must use the same instance.
    /// </summary>
    public class Transaction
    {
        readonly BLFactory _Factory;
        readonly DataInterface.Managers.IDAManager _IO_Manager;
        Context.SessionBase _session;

        public Transaction(Context.SessionBase session)
        {
            _session = session;
            _IO_Manager = session.Factory.Create_Instance_IDA_IO_Manager(session.FormattedConnectionString);
        }
        #region Properties and Property Access Methods
        /// <summary>
        /// Never assigned in the shown code, so this returns null.
        /// </summary>
        internal BLFactory Factory { get { return _Factory; } }
        internal MeltaRex.DataInterface.Managers.IDAManager IO_Manager { get { return _IO_Manager; } }
        #endregion

        #region Methods
        public DbConnections.DbConn GetConnSettings()
        {
            return _session.DbConnSettings;
        }

        public Context.SessionBase GetSession()
        {
            return _session;
        }

        /// <summary>
        /// Start, commit and rollback are passed straight to the IO manager. Callers pair each
        /// Start with exactly one Commit or Rollback.
        /// </summary>
        public void Start_Transaction()
        {
            this._IO_Manager.Start_Transaction();
        }

        public void Start_Transaction(IsolationLevel isolationLevel)
        {
            this._IO_Manager.Start_Transaction(isolationLevel);
        }

        public void Commit_Transaction()
        {
            this._IO_Manager.Commit_Transaction();
        }

        public void RollBackTransaction()
        {
            this._IO_Manager.Rollback_Transaction();
        }

        /// <summary>
        /// Rolls back for a caller that is already handling an error. A rollback that fails, as
        /// when none was started or the server already ended it, is ignored, so the caller's error
        /// is the one that is judged.
        /// </summary>
        public void RollBackTransaction_IgnoringFailure()
        {
            try { RollBackTransaction(); } catch { }
        }
        #endregion Methods
    }
}
