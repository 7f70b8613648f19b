/*
 * Replaces a document's stored data with a file from disk, found by document id, inside one
 * transaction. The write time, path, flag v and display-name type list are passed straight to the
 * manager, and the origin it returns is discarded.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.DocData.UseCases
{
    public class DocDataUpdater_ById
    {
        private SessionBase _session;
        private int default_Buffer_Size;
       	private System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<short, short>> display_Name_Type_List;
       	private Doc docInfo;
        private int document_ID;
        private System.Nullable<System.DateTime> fileOnDiskWriteTime;
        private string filePath;
        private string fullPath;
        private System.DateTime now;
        private bool updateFileMetaData;
        private bool updateOriginalFileName;
        private bool v;


        public DocDataUpdater_ById(SessionBase currentSession, DateTime? fileOnDiskWriteTime, int document_ID, string fullPath, int default_Buffer_Size, bool v, List<KeyValuePair<short, short>> display_Name_Type_List)
        {
            this._session = currentSession;
            this.fileOnDiskWriteTime = fileOnDiskWriteTime;
            this.document_ID = document_ID;
            this.fullPath = fullPath;
            this.default_Buffer_Size = default_Buffer_Size;
            this.v = v;
            this.display_Name_Type_List = display_Name_Type_List;
        }

        public void Execute()
        {
            // Each call makes a new Transaction, so a retry starts over with a fresh one.
            var transaction = new Transaction(_session);
            try
            {
                transaction.Start_Transaction();
                var origin = System.String.Empty;
                var tdManager = new BLDocumentManager(transaction);
                // origin is only an out target the call requires; its value is not used
                // afterwards.
                tdManager.Update_Document_Data_FromDisk_WithDocumentID(fileOnDiskWriteTime, document_ID, fullPath, ConstsToRefactor.Default_Buffer_Size, v, out origin, display_Name_Type_List);
                transaction.Commit_Transaction();
            }
            catch (Exception ex)
            {
                // A deadlock or timeout runs Execute again with the same arguments, with no limit
                // on attempts; any other exception is rethrown.
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                    Execute();
                else
                    throw;
            }
        }
    }
}
