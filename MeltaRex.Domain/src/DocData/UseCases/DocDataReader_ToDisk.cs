using MeltaRex.DataInterface.Helpers;
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.DocData.UseCases
{
    //VALIDATED-OK
    /// <summary>
    ///     This takes care of saving data from MemoryStream
    /// </summary>
    public class DocDataReader_ToDisk
    {
        private readonly int _bufferSize;
        private readonly List<KeyValuePair<int, string>> _displayNames;

        /// <summary>
        ///     Document to work on
        /// </summary>
        private readonly Doc _docInfo;


        /// <summary>
        /// The constructor never sets this field, so it keeps the enum's default value.
        /// </summary>
        private readonly UserLogOperationTypeEnumList _operationType;

        private readonly SessionBase _session;
        private readonly MeltaRex.DataInterface.IUserControlStatus _status;
        private string _tempFileName;
        private int default_Buffer_Size;
        private string filePath;
        private DateTime now;
        private bool updateFileMetaData;
        private bool updateOriginalFileName;


        /// <summary>
        ///     Constructor for TempDoc with UserControlStatus
        /// </summary>
        /// <param name="session">Db session wrapper </param>
        /// <param name="docInfo"> document on work</param>
        /// <param name="tempFileName">File that will be created on disk</param>
        /// <param name="bufferSize"></param>
        /// <param name="status">State of control that displays messages, progressbar</param>
        public DocDataReader_ToDisk(
            SessionBase session,
            Doc docInfo,
            string tempFileName,
            int bufferSize,
            MeltaRex.DataInterface.IUserControlStatus status, List<KeyValuePair<int, string>> displayNames)
        {
            _session = session;
            _docInfo = docInfo;
            _tempFileName = tempFileName;
            _bufferSize = bufferSize;
            _status = status;
            _displayNames = displayNames;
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
                // This read accepts template documents and applies the given display names; the
                // path it returns replaces _tempFileName.
                _tempFileName = tdManager.Read_Document_Data_ToDisk_AcceptsTemplates(_docInfo, _tempFileName, _bufferSize,
                                                                                     _status, _displayNames);
                transaction.Commit_Transaction();
            }
            catch (Exception ex)
            {
                // The started transaction is rolled back first, so ex is what is judged.
                transaction.RollBackTransaction_IgnoringFailure();
                // A deadlock or timeout repeats the read with a new transaction, without limit;
                // anything else is rethrown.
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                    Execute();
                else
                    throw;
            }
        }
    }
}
