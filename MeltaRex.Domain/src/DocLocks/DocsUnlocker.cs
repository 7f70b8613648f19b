/*
 * Releases the locks on a list of documents one at a time and clears the lock details saved on
 * each. For every document it checks edit access, deletes the lock through DocLockDeleter, resets
 * the locked-by fields and saves the document-info properties, with no transaction around these
 * steps.
 */
namespace MeltaRex.Domain.DocLocks
{
    using System.Collections.Generic;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Docs.Entities;
    using MeltaRex.Domain.InvalidValue;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.ProgressBar;
    using MeltaRex.Domain.PropTypes;
    using MeltaRex.Domain.SecurityAccess.Entities;
    using MeltaRex.Domain.UserInfo;

    public class DocsUnlocker
    {
        private readonly List<Doc> _docs;

        private SessionBase _session;

        public DocsUnlocker(SessionBase session, List<Doc> docs)
        {
            _session = session;
            _docs = docs;
        }

        public void Execute()
        {
            foreach (var doc in _docs)
            {
                var securityMngr = new BLSecurityManager(_session);

                var domManager = new BLDocumentManager(_session);

                if (!securityMngr.User_Has_Access_To_Document(_session.Current_User_ID, doc.Document_ID,
                                                              SecurityAccess.EnumBitAccessMaskDocument.Edit))
                {
                    _session.UiController?.ShowMessage(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document,
                                                             doc.Document_ID));
                    // A denied document shows a message and ends the whole run. Documents earlier
                    // in the list are already unlocked and saved, and later ones keep their locks.
                    return;
                }

                //delete the lock
                DocLockDeleter dli = new DocLockDeleter(_session, doc.Document_ID);
                dli.Execute();

                // The locked-by fields are reset to null and the invalid-value string, so the
                // saved document info shows no holder. This also runs when DocLockDeleter found no
                // lock to delete.
                doc.Document_Locked_By_UserID = null;
                doc.Document_Locked_By_DisplayName = InvalidValueConsts.InvalidValueString;
                //Save the info
                domManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo);
            }
        }
    }
}
