using MeltaRex.DataInterface.Helpers;
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.DocData.UseCases
{
    //VALIDATED-OK
    /// <summary>
    ///     Writes to Disk Path the File given by doc.Document_ID
    /// </summary>
    public class DocDataReader_ToDiskById
    {
        /// <summary>
        /// Only _docId, _tempFileName, _bufferSize, _session and _status are set by the
        /// constructor; the remaining fields keep their defaults.
        /// </summary>
        private readonly int _bufferSize;
        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> _displayNames;
        /// <summary>
        ///     Document to work on
        /// </summary>
        private readonly int _docId;

        private readonly System.Nullable<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnumList> _operationType;
        private readonly SessionBase _session;
        private readonly MeltaRex.DataInterface.IUserControlStatus _status;
        private string _tempFileName;
        private int default_Buffer_Size;
        private string filePath;
        private System.DateTime now;
        private bool updateFileMetaData;
        private bool updateOriginalFileName;

        /// <summary>
        ///     Constructor for TempDoc with UserControlStatus
        /// </summary>
        /// <param name="session">Db session wrapper </param>
        /// <param name="docId"></param>
        /// <param name="tempFileName">File that will be created on disk</param>
        /// <param name="bufferSize"></param>
        /// <param name="status">State of control that displays messages, progressbar</param>
        public DocDataReader_ToDiskById(SessionBase session, int docId, string tempFileName, int bufferSize, MeltaRex.DataInterface.IUserControlStatus status
            )
           
        {
            _session = session;
            _docId = docId;
            _tempFileName = tempFileName;
            _bufferSize = bufferSize;
            _status = status;
        }

        /// <summary>
        ///     Run from a transaction
        ///     Takes care transaction-begin and transaction-commit
        /// </summary>
        public void Execute()
        {
            var transaction = new Transaction(_session);
            try
           {
                transaction.Start_Transaction();
                var tdManager = new BLDocumentManager(transaction);
                // The path actually written is stored back in _tempFileName, so it may differ from
                // the one passed in.
                _tempFileName = tdManager.Read_Document_Data_ByID_ToDisk(_docId, _tempFileName, _bufferSize, _status);
                transaction.Commit_Transaction();

            }
            catch (Exception ex)
            {
                // The started transaction is rolled back first, so ex is what is judged.
                transaction.RollBackTransaction_IgnoringFailure();
                // A deadlock or timeout reruns Execute with a new transaction, without limit;
                // other exceptions are rethrown.
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                    Execute();
                else
                    throw;
            }
        }
    }
}
