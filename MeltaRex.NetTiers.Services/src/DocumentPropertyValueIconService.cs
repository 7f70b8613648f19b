#region Using Directives
using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;


using System.Security.Principal;
#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// Provides the service methods for the 'DocumentPropertyValueIcon' table.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueIconService : DocumentPropertyValueIconServiceBase
	{
	
		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentPropertyValueIconService"/> class.
		/// </summary>
		public DocumentPropertyValueIconService()
		{
		}
		
		/// <summary>
		///		Deletes the icon of the given property value inside a transaction.
		/// </summary>
		/// <param name="valueId">The id of the property value.</param>
		public void DeleteWithTransaction(System.Int32 valueId)
		{

			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				// The transaction must begin before the delete so that the delete is enlisted in
				// it.
				transactionManager.BeginTransaction();
				// The delete takes the same transaction manager, so it runs inside the transaction
				// opened above rather than on its own connection.
				DataRepository.Provider.DocumentPropertyValueIconProvider.Delete(transactionManager, valueId);
				// Commit is reached only when the delete returns without throwing; an exception
				// skips it, and the using block still disposes the manager.
				transactionManager.Commit();
			}
		}
	}
}
