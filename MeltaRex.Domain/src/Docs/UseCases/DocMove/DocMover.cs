/*
 * Moves one document to another node inside a transaction. The manager is bound to the
 * transaction, an optional move-permission check runs, and then the document's node record is
 * updated. The move commits only if nothing threw. Any exception rolls back and is rethrown
 * unchanged, so a caller looping over documents sees the first failure.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;
using System.ComponentModel;

namespace MeltaRex.Domain.Docs.UseCases.DocMove
{ 
    public class DocMover
    {       
        private int _currentUserId;
        private int _documentId;
        private bool _isSecurityEnabled;
        private int _nodeId;
        private bool _replaceSecurity;
        private SessionBase _session;

        /// <summary>
        /// The parameter order differs from the field order: the node id comes before
        /// replaceSecurity and the document id. When isSecurityEnabled is false, no permission
        /// check runs at all.
        /// </summary>
        public DocMover(SessionBase session, int nodeID, bool replaceSecurity,int documentId, bool isSecurityEnabled , int currentUserId)
        {           
            _currentUserId = currentUserId;
            _isSecurityEnabled = isSecurityEnabled;
            _documentId = documentId;
            _replaceSecurity = replaceSecurity;
            _nodeId = nodeID;
            _session = session;
        }

        public void Execute()
        {
            Transaction transaction = new Transaction(_session);
            BLDocumentManager bManager = new BLDocumentManager(transaction);
            transaction.Start_Transaction();
            try
            {
                BLSecurityManager blSecurityManager = new BLSecurityManager( _session);

                // The permission check runs after the transaction has started and outside it, and a
                // denial throws, and rolls the transaction back, before anything is written.
                if (_isSecurityEnabled && !blSecurityManager.User_Has_Access_To_Document(_currentUserId, _documentId, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.Move))
                    throw new WarningException(string.Format(MessageStrings.Message_Access_Denied_Cannot_Move_Document, _documentId));

                string errorMessage = string.Empty;
                // The update sets no error message: a failed store throws, and is rolled back below.
                bManager.Update_Document_Group_Node_Document_Record_ByDocumentID(_documentId, _nodeId, _replaceSecurity, out errorMessage);
            }
            catch
            {
                transaction.RollBackTransaction();
                throw;
            }
            // Reached only when the try block finished without throwing, so a denied or failed
            // move never commits.
            transaction.Commit_Transaction();
        }
    }
}
