using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
    /// <summary>
    /// This class exposes all methods of the DocumentNoteService in a strongly typed manner.
    /// </summary>
    [CLSCompliant(true)]
	public class DocumentNoteService : DocumentNoteServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentNoteService"/> class.
		/// </summary>
		public DocumentNoteService()
		{
        }

        /// <summary>
        /// Records one note against a document inside its own transaction, stamped with the local
        /// time of the call. The insert and the commit happen together or not at all.
        /// </summary>
        public void AddNote(int documentId, short userId, string noteRtf, string noteRawText)
        {
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();

                DocumentNote documentNote = CreateDocumentNote(documentId, userId, DateTime.Now, noteRtf, noteRawText);
                DataRepository.Provider.DocumentNoteProvider.Insert(transactionManager, documentNote);
                // If Insert throws, Commit is skipped and leaving the using block disposes the
                // manager without committing.
                transactionManager.Commit();
            }
        }

        public void TestThrowingNetTiersError()
        {
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                // The transaction is opened and then disposed without a commit.
                transactionManager.BeginTransaction();
            }
        }
    }
}
