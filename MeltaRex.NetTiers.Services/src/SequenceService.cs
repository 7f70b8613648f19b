namespace MeltaRex.NetTiers.Services
{
	#region Using Directives

	using System;
	using System.Web; 
	using System.Data.SqlClient;
	
	

	using MeltaRex.NetTiers.Entities;	
	using MeltaRex.NetTiers.Data;
	
	using MeltaRex.NetTiers.Entities.Validation; 

	#endregion	
	
	/// <summary>
	/// This class is the 'Service facade'.
	/// invokes the DataAccessLayer to get/set data.
	/// The service facade is the primary interface to the domain model since it contains the public methods
	/// It handles transactions (commit/rollback) and exception wrapping.
	/// It allows to set the domain model behavior
	/// The CRUD method like the one who instantiate entities are in superclass
	/// </summary>
	[System.CLSCompliant(true)] 
	public class SequenceService : SequenceServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SequenceService"/> class
		/// </summary>
		public SequenceService()
		{
		}
		#endregion Constructors
		
		#region Save/Delete using transaction

		/// <summary>
		/// save a Sequence
		/// the insert is done within a transaction
		/// </summary>
		/// <param name="documentId">the document the sequence belongs to</param>
		/// <param name="sequence">the sequence text</param>
		public void SaveSequenceForDocumentIdWithTransaction(int documentId, string sequence)
		{
			using(TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				// The entity is built before BeginTransaction, so a failure in CreateSequence
				// throws before any transaction is opened.
				Sequence sequenceTemp =  CreateSequence(documentId, sequence);
				transactionManager.BeginTransaction();
				DataRepository.Provider.SequenceProvider.Save(transactionManager, sequenceTemp);
				// Commit is the last step inside the using block, so if Save throws, Commit never
				// runs and the transaction is left uncommitted when the manager is disposed.
				transactionManager.Commit();
			}
		}

		#endregion
		
		#region DeleteByPk
		
		/// <summary>
		/// delete a Sequence based on its primary key
		/// the delete is done within a transaction
		/// </summary>
		public void DeleteByDocumentIdWithTransaction(int documentId)
		{
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				// Delete is passed only documentId as the key, so the row removed is the sequence
				// for that document.
				DataRepository.Provider.SequenceProvider.Delete(transactionManager, documentId);
				transactionManager.Commit();
				// The transaction commits only when Delete returns without throwing; an exception
				// skips Commit.
				return;
			}
		}
		#endregion
		
		
	}

}
