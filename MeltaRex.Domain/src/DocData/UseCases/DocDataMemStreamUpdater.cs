/*
 * Replaces a document's stored data with the contents of a MemoryStream inside one transaction,
 * rolling back and rethrowing on any failure.
 */
using System.IO;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.DocData.UseCases
{
    /// <summary>
    ///     This takes care of updating of Documentfiles document from MemoryStream - w transaction
    /// </summary>
    public class DocDataMemStreamUpdater
    {
        /// <summary>
        ///     Document to work on
        /// </summary>
        private readonly int _docId;

        private readonly MemoryStream _stream;
        
        private SessionBase _session;

        public DocDataMemStreamUpdater(SessionBase session,  int docId, MemoryStream stream)
        {
            _session = session;
            _docId = docId;
            _stream = stream;
        }

        public void Execute()
        {
            var transaction = new Transaction(_session);
            var bl = new BLDocumentManager(transaction);
            transaction.Start_Transaction();
            try
            {
                bl.Update_Document_Data_FromMemoryStream(_docId, _stream, ConstsToRefactor.Default_Buffer_Size);
            }
            catch
            {
                transaction.RollBackTransaction();
                throw;
            }
            // The commit is reached only when the update returns normally.
            transaction.Commit_Transaction();
        }
    }
}
