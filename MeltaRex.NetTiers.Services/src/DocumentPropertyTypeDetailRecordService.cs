#region Using Directives
using System;
using System.Diagnostics.CodeAnalysis;

using MeltaRex.NetTiers.Data;

using Entities = MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	///CLSCompliant class that implements the 'DocumentPropertyTypeDetailRecord' table service object.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeDetailRecordService : DocumentPropertyTypeDetailRecordServiceBase
	{
		#region Constructors

		///<summary>
		///	Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordService"/> class.
		///</summary>
		public DocumentPropertyTypeDetailRecordService() : base()
		{
		}

		#endregion

		/// <summary>
        /// 	Deletes the rows from the datasource that belong to the given Type ID, within a transaction.
        /// </summary>		
		/// <param name="typeID">The ID of the document property type whose detail records are deleted.</param>
		public void DeleteByTypeIdWithTransaction(short typeID)
		{
			// The provider is cast to NetTiersProviderBase to reach CreateTransaction. The using
			// block disposes the manager even when the delete throws.
			using(TransactionManager transactionManager = ((MeltaRex.NetTiers.Data.Bases.NetTiersProviderBase)DataRepository.Provider).CreateTransaction())
			{
				transactionManager.BeginTransaction();
				// The short ID widens to a nullable int without loss, so every typeID fits and the
				// value passed is never null.
				DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.DeleteByTypeID(transactionManager, (System.Nullable<int>)typeID);
				// Commit runs only after DeleteByTypeID returns; an exception skips it.
				transactionManager.Commit();
			}
		}
	} // End Class
} // End Namespace
