/*
 * Removes the lock on one document and records a check-in in the user log. Execute checks the id,
 * reads the current lock through BLDocumentManager and returns true at once when there is none.
 * Otherwise it deletes the lock and writes the log entry. Failures throw instead of returning
 * false, so a returned true does not tell whether a lock existed.
 */
namespace MeltaRex.Domain.DocLocks
{
    using System;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.UserLog;
    using MeltaRex.NetTiers.Entities;
    using MeltaRex.Domain.InvalidValue;

    public class DocLockDeleter
    {
        private int _documentId;

        private SessionBase _session;

        public DocLockDeleter(SessionBase session, int documentID)
        {
            _documentId = documentID;
            _session = session;
        }

        public bool Execute()
        {
            var documentManager = new BLDocumentManager(_session);

            // An invalid id throws before anything is read, and the message is only the name of
            // the check.
            if (!InvalidValueConsts.IsValid_ID_Int64(_documentId))
                throw new Exception("IsValid_ID_Int64");

            var currentLock = documentManager.Read_Document_Lock_ByDocumentID(_documentId);

            if (currentLock == null)
                return true;

            // The check-in entry is logged only after the delete succeeds; a failed delete throws
            // and no log entry is written.
            if (!documentManager._IO_Manager.Delete_Document_Lock(_documentId))
                throw new Exception("Delete_Document_Lock");

            var userLog = new UserLogInserter(
                    _session,
                    _documentId,
                    UserLogObjectTypeEnumList.Document,
                    UserLogOperationTypeEnumList.ObjectCheckIn,
                    _session.Current_User_ID
                );

            userLog.Execute();

            return true;
        }
    }
}
