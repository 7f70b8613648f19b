/*
 * Checks out each document ID in turn, each in its own transaction. For each ID it reads the
 * document, checks edit access, builds a DocLock and passes it to DocLockInserter, then records
 * the holder's ID and display name on the document and saves its info properties before
 * committing. When the session has a UI controller, a progress dialog steps once per ID and can
 * cancel the run between documents. Without a UI controller, every dialog and message call is
 * skipped through the null-conditional operator.
 */
namespace MeltaRex.Domain.DocLocks
{
    using System;
    using System.Collections.Generic;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.ProgressBar;
    using MeltaRex.Domain.PropTypes;
    using MeltaRex.Domain.SecurityAccess.Entities;
    using MeltaRex.Domain.Transactions;
    using MeltaRex.Domain.UserInfo;

    /// <summary>
    /// Checks out documents by ID and shows a progress dialog. Each document has its own
    /// transaction.
    /// </summary>
    public class DocsLockerByIds
    {
        private readonly List<int> _docIds;

        private SessionBase _session;

        public DocsLockerByIds(SessionBase session, List<int> docIds)
        {
            _session = session;
            _docIds = docIds;
        }

        public void Execute()
        {
            var loadingDialog = _session.UiController?.CreateLoadingDialog();

            // A null ID list throws here, before the dialog is shown and outside the try.
            loadingDialog?.ShowLoadingDialog(_docIds.Count, "Checking out files..");

            try
            {
                foreach (var docId in _docIds)
                {
                    var securityMngr = new BLSecurityManager(_session);

                    var transaction = new Transaction(_session);

                    var domManager = new BLDocumentManager(transaction);

                    loadingDialog?.Step(string.Empty);
                    transaction.Start_Transaction();
                    try
                    {

                    // The read happens before the access check and inside the try, so a failure
                    // here rolls back this document and ends the run.
                    var doc = domManager.Read_Document_Info_ByID(docId);

                    // A denied document is skipped and the run goes on. Its transaction is
                    // closed before moving on.
                    if (!securityMngr.User_Has_Access_To_Document(_session.Current_User_ID, docId,
                                                                  SecurityAccess.EnumBitAccessMaskDocument.Edit))
                    {
                        _session.UiController?.ShowMessage(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document,
                                                                 docId));
                        transaction.Commit_Transaction();
                        continue;
                    }

                    //Make a lock

                    DocLock dl = new DocLock(_session);
                    dl.Document_ID = docId;
                    dl.Lock_Type = PropType.PropNames.TYPE_SYSTEM_NAME_FORMAT_INTERNAL;
                    dl.Locking_User_ID = _session.Current_User_ID;
                    dl.Time_Last_Activity = System.DateTime.Now;
                    dl.Time_Start = System.DateTime.Now;
                    // The idle timeout is converted through its string form, so it must format as
                    // a whole number, or this throws and rolls back.
                    dl.Time_Out_Second = Convert.ToInt32(_session.UserProfileSettings.Document_Lock_Idle_TimeOut.ToString());

                    DocLockInserter dli = new DocLockInserter(_session, dl);
                    // Runs on the session rather than this transaction. When a lock already
                    // exists, it sets dl.Locking_User_ID to the holder, so the name saved below is
                    // that user's, not the current user's.
                    dli.Execute();

                    //get the user
                    BLUserManager uMngr = new BLUserManager(transaction);
                    UserInfo user = uMngr.Read_User_Info_ByID_FromDb(dl.Locking_User_ID);


                    doc.Document_Locked_By_UserID = dl.Locking_User_ID;
                    doc.Document_Locked_By_DisplayName = user.Display_Name;
                    //Save the info
                    string msg3 = string.Empty;
                    domManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo);
                    }
                    catch
                    {
                        // Any failure rolls back this document and rethrows, ending the run.
                        // Documents committed before it stay checked out.
                        transaction.RollBackTransaction();
                        throw;
                    }

                    //commit
                    transaction.Commit_Transaction();

                    // Cancel is checked only after a document has been committed, so the document
                    // in progress is always finished.
                    if (loadingDialog?.Cancelled() == true) break;
                }
            }
            finally
            {
                // Closes the dialog even when an exception ends the loop.
                loadingDialog?.Close();
            }
        }
    }
}
