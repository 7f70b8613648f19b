namespace MeltaRex.Domain.DocLocks
{
    using System.Collections.Generic;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Docs.Entities;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.Managers.Vers;
    using MeltaRex.Domain.PropTypes;
    using MeltaRex.Domain.SecurityAccess.Entities;
    using MeltaRex.Domain.Transactions;
    using MeltaRex.Domain.UserInfo;
    using MeltaRex.NetTiers.Entities;

    
    /// <summary>
    /// Checks out documents by putting a lock on each one. Each document has its own transaction.
    /// </summary>
    public class DocsLocker
    {
        private List<Doc> _docs;

        private SessionBase _session;

        public DocsLocker(SessionBase session, List<Doc> docs)
        {
            _session = session;
            _docs = docs;
        }

        public void Execute()
        {
            if (_docs == null || _docs.Count == 0)
                return;

            string formReferenceKey = null;
            var sbRemarkList = new List<KeyValuePair<UserLogObjectTypeEnumList, int>>();

            // In change-history mode the user must enter change details first. An empty key means
            // they cancelled, and nothing is locked.
            if (_session.IsVersCompliant)
            {
                formReferenceKey = _session.UiController?.OpenFormChangeDetailsHistory();
                if (string.IsNullOrWhiteSpace(formReferenceKey))
                    return;
            }

            foreach (var doc in _docs)
            {
                // The security manager is built from the session rather than the transaction.
                var securityMngr = new BLSecurityManager(_session);

                Transaction transaction = new Transaction(_session);

                var domManager = new BLDocumentManager(transaction);
                transaction.Start_Transaction();

                
                // The document is added to the history list before its access check, and is taken
                // off again if access is denied.
                sbRemarkList.Add(new KeyValuePair<UserLogObjectTypeEnumList, int>(UserLogObjectTypeEnumList.Document,
                        doc.Document_ID));

                if (!securityMngr.HasEditSecurity(doc))
                {
                    _session.UiController?.ShowMessage(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document,
                        doc.Document_ID));

                    // A denied document rolls back its own transaction and ends the whole run.
                    // Earlier documents stay locked, and their change history is still saved below.
                    transaction.RollBackTransaction();
                    sbRemarkList.RemoveAt(sbRemarkList.Count - 1);
                    break;
                }

                try
                {
                //Make a lock
                DocLock dl = new DocLock(_session);
                dl.Document_ID = doc.Document_ID;
                dl.Lock_Type = PropType.PropNames.TYPE_SYSTEM_NAME_FORMAT_INTERNAL;
                dl.Locking_User_ID = _session.Current_User_ID;
                dl.Time_Last_Activity = System.DateTime.Now;
                dl.Time_Start = System.DateTime.Now;
                // The idle timeout is converted through its string form, so it must format as a
                // whole number.
                dl.Time_Out_Second = System.Convert.ToInt32(_session.UserProfileSettings.Document_Lock_Idle_TimeOut.ToString());

                // The inserter uses the session, not this transaction, so the lock row is not part
                // of the rollback. If a lock already exists, its user is written as the locker.
                DocLockInserter dli = new DocLockInserter(_session, dl);
                dli.Execute();

                //get the user
                BLUserManager uMngr = new BLUserManager(transaction);
                MeltaRex.Domain.UserInfo.UserInfo user = uMngr.Read_User_Info_ByID_FromDb(dl.Locking_User_ID);

                doc.Document_Locked_By_UserID = dl.Locking_User_ID;
                doc.Document_Locked_By_DisplayName = user.Display_Name;
                //Save the info
                domManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo);
                }
                catch
                {
                    transaction.RollBackTransaction();
                    throw;
                }

                //commit
                transaction.Commit_Transaction();
            }

            // Runs for every document that was locked, including those before a denial.
            if (_session.IsVersCompliant && sbRemarkList.Count > 0)
            {
                var versMngr = new VersManager();
                versMngr.SaveChangeDetailsHistoryToObjectList(sbRemarkList, formReferenceKey,
                        UserLogOperationTypeEnumList.ObjectLock);
            }
        }
    }
}
