/*
 * Checks in each document ID in turn, each in its own transaction. For each ID it reads the
 * document, checks edit access, removes the lock through DocLockDeleter, then marks the document
 * as not locked and saves its info properties before committing. A progress dialog steps once per
 * ID and can cancel between documents. A denial or an exception stops the whole run.
 */
namespace MeltaRex.Domain.DocLocks
{
    using System.Collections.Generic;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.ProgressBar;
    using MeltaRex.Domain.PropTypes;
    using MeltaRex.Domain.SecurityAccess.Entities;
    using MeltaRex.Domain.Transactions;

    /// <summary>
    /// Checks documents back in by ID, removing the lock on each and clearing its locked-by fields.
    /// </summary>
    public class DocsUnlockerByIds
    {
        private readonly List<int> _documentIdList;

        private SessionBase _session;

        public DocsUnlockerByIds(SessionBase session, List<int> documentIdList)
        {
            _session = session;
            _documentIdList = documentIdList;
        }

        public void Execute()
        {
            var loadingDialog = _session.UiController?.CreateLoadingDialog();

            loadingDialog?.ShowLoadingDialog(_documentIdList.Count, "Checking in files..");

            try
            {
                foreach (int documentId in _documentIdList)
                {
                    // Widened to long for Read_Document_Info_ByID. The security check and the
                    // deleter use doc.Document_ID instead.
                    long docId = documentId;
                    var securityMngr = new BLSecurityManager(_session);

                    Transaction transaction = new Transaction(_session);

                    var domManager = new BLDocumentManager(transaction);

                    loadingDialog?.Step(string.Empty);
                    transaction.Start_Transaction();
                    try
                    {

                    // The document is read before the check, so an unknown ID fails on
                    // doc.Document_ID.
                    var doc = domManager.Read_Document_Info_ByID(docId);

                    if (!securityMngr.User_Has_Access_To_Document(_session.Current_User_ID, doc.Document_ID,
                                                                  SecurityAccess.EnumBitAccessMaskDocument.Edit))
                    {
                        _session.UiController?.ShowMessage(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document,
                                                                 doc.Document_ID));
                        // A denial stops the whole run. Documents already processed stay unlocked.
                        transaction.RollBackTransaction();
                        // Returning from inside the try still runs the finally block, so the
                        // dialog is closed.
                        return;
                    }

                    //delete the lock

                    DocLockDeleter dli = new DocLockDeleter(_session, doc.Document_ID);
                    // The lock is removed before the document's fields are cleared. An exception
                    // from either step rolls back this document's transaction.
                    dli.Execute();

                    // Null user ID plus the invalid-string marker together mean "not locked".
                    doc.Document_Locked_By_UserID = null;
                    doc.Document_Locked_By_DisplayName = InvalidValue.InvalidValueConsts.InvalidValueString;
                    //Save the info
                    domManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo);
                    }
                    catch
                    {
                        // Rethrows after the rollback, so documents checked in earlier stay
                        // committed and later IDs are not processed.
                        transaction.RollBackTransaction();
                        throw;
                    }

                    //commit
                    transaction.Commit_Transaction();

                    // Checked only after the commit, so a cancel takes effect from the next ID.
                    if (loadingDialog?.Cancelled() == true) break;
                }
            }
            finally
            {
                // Runs on a normal end, a cancel, a denial and an exception alike.
                loadingDialog?.Close();
            }
        }
    }
}
