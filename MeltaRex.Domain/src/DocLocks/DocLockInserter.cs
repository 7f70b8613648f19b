/*
 * Puts a lock on one document unless one is already held, and logs a check-out. Execute reads the
 * document's current lock first. When one exists, it copies that lock's user into the caller's
 * DocLock and returns without inserting or logging, so callers read Locking_User_ID afterwards to
 * learn who holds the document.
 */
namespace MeltaRex.Domain.DocLocks
{
    using System;
    using ZendaRex.Helper;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.UserLog;
    using MeltaRex.NetTiers.Entities;

    
    public class DocLockInserter
    {
        private readonly SessionBase _session;

        private DocLock _docLock;

        public DocLockInserter(SessionBase session, DocLock docLock)
        {
            _docLock = docLock;
            _session = session;
        }


        public void Execute()
        {
            var documentManager = new BLDocumentManager(_session);
            var currentLock = documentManager.Read_Document_Lock_ByDocumentID(_docLock.Document_ID);
            //if there is  a lock, the caller's lock takes the user who holds it
            if (currentLock != null) { _docLock.Locking_User_ID = currentLock.Locking_User_ID; return; }
            // Only a newly inserted lock is logged; a failed insert throws before the log entry is
            // written.
            if (!documentManager._IO_Manager.Insert_Document_Lock(_docLock.X_Document_Lock))
                throw new Exception("Insert_Document_Lock");


            var userLog = new UserLogInserter(_session, _docLock.Document_ID,
                UserLogObjectTypeEnumList.Document,
                UserLogOperationTypeEnumList.ObjectCheckOut,
                _session.Current_User_ID);

            userLog.Execute();
        }
    }
}
