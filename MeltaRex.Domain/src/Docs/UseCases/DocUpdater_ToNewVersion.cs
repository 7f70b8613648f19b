/*
 * Stores a file from disk as the next version of an existing document, in the same node as that
 * document. Exectue builds the document manager either on a new transaction or on the session and
 * reads the old document's node. It then passes the old id, with EnumVersionToAdd.Next, to the
 * manager's insert. With a transaction, a failure rolls back and rethrows, and success commits.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;
using System.Collections.Generic;

namespace MeltaRex.Domain.Docs.UseCases
{ 
    public class DocUpdater_ToNewVersion
    {
        private int _bufferSize;
        private readonly List<KeyValuePair<short, short>> _displayNameTypeList;
        private Doc _docInfo;
        private bool _isUseTransaction;
        private int _oldDocId;
        private SessionBase _session;
        private string _tempPath;
        private bool _updateFileMetadata;

        public DocUpdater_ToNewVersion(SessionBase session, int oldDocId, Doc docInfo, string tempPath, int bufferSize,
            bool updateFileMetadata, bool isUseTransaction, List<KeyValuePair<short, short>> display_Name_Type_List)
        {
            _session = session;
            _oldDocId = oldDocId;
            _docInfo = docInfo;
            _tempPath = tempPath;
            _bufferSize = bufferSize;
            _updateFileMetadata = updateFileMetadata;
            _isUseTransaction = isUseTransaction;
            _displayNameTypeList = display_Name_Type_List;
        }


        public void Exectue()
        {
            Transaction transaction = null;
            BLDocumentManager manager;
            // When this is false, nothing here rolls back on failure.
            if (_isUseTransaction)
            {
                transaction = new Transaction(_session);
                manager = new BLDocumentManager(transaction);
                transaction.Start_Transaction();
            }
            else
            {
                manager = new BLDocumentManager(_session);
            }

            try
            {
                string errorMsg = string.Empty;

                var documentGroupNode = manager.Read_Document_Group_Node_ByDocumentID(_oldDocId);
                // The transaction flag is passed on as isUseTransaction. updateFileMetadata, the
                // original file name and the display list come from the constructor. errorMsg is
                // filled in but never read here.
                manager.InsertDocumentFromDiskWithTransaction(_docInfo, _tempPath, documentGroupNode.Node_ID, _bufferSize,
                    false, out errorMsg, false, BLDocumentManager.EnumVersionToAdd.Next, _oldDocId, updateFileMetadata: _updateFileMetadata, isUseTransaction: _isUseTransaction, original_file_name: _docInfo.Original_File_Name,
                    DisplayNameTypeList: _displayNameTypeList);
            }
            catch
            {
                // A read or insert that throws rolls the started transaction back.
                if (_isUseTransaction) transaction.RollBackTransaction();
                throw;
            }

            // Runs only after the insert has returned, so a rolled-back transaction is never
            // committed.
            if (_isUseTransaction) transaction.Commit_Transaction();
        }
    }
}
