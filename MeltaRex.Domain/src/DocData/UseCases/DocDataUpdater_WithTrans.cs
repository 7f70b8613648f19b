/*
 * Updates a document's stored data from a file on disk inside one transaction. It passes the given
 * time, Doc, path, buffer size and the two update flags to the manager, along with the session's
 * file-description property types.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.DocData.UseCases
{
    public class DocDataUpdater_WithTrans
    {
        private readonly SessionBase _session;
        private int default_Buffer_Size;
        private Doc docInfo;
        private string filePath;
        private DateTime now;
        private bool updateFileMetaData;
        private bool updateOriginalFileName;

        public DocDataUpdater_WithTrans(
            SessionBase session,
            DateTime now,
            Doc docInfo,
            string filePath,
            int default_Buffer_Size,
            bool updateOriginalFileName,
            bool updateFileMetaData
            )
        {
            this._session = session;
            this.now = now;
            this.docInfo = docInfo;
            this.filePath = filePath;
            this.default_Buffer_Size = default_Buffer_Size;
            this.updateOriginalFileName = updateOriginalFileName;
            this.updateFileMetaData = updateFileMetaData;
        }

        public void Execute()
        {
           // The transaction is built inside Execute, so each retry below gets a new one.
           var transaction = new Transaction(_session);
            try
            {
                transaction.Start_Transaction();
                var tdManager = new BLDocumentManager(transaction);
                tdManager.UpdateDocumentDataFromDisk(now, docInfo, filePath,
                                                                      default_Buffer_Size, updateOriginalFileName,
                                                                      updateFileMetaData, _session.File_Description_PropTypes);
                transaction.Commit_Transaction();

            }
            catch (Exception ex)
            {
                // Deadlocks and timeouts rerun the whole Execute with the stored values; other
                // exceptions propagate unchanged.
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                    Execute();
                else
                    throw;
            }
        }

    } //   class
} //   namespace
