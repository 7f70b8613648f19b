using System;
using System.Data.SqlClient;
using System.Security.Permissions;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using TransactionManager = MeltaRex.NetTiers.Data.TransactionManager;
namespace MeltaRex.NetTiers.Data.Bases
{
	#region CacheAuditDocumentPropertyValueProviderBase
	///<summary>
	/// This class is the base class for any <see cref="CacheAuditDocumentPropertyValue"/> provider implementation.
	///</summary>
	public abstract class CacheAuditDocumentPropertyValueProviderBase : CacheAuditDocumentPropertyValueProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueProviderBase class.
		/// </summary>
		protected CacheAuditDocumentPropertyValueProviderBase() {}
	}
	#endregion

#if false // a repeat: CacheAuditDocumentPropertyValueProviderBaseCore.cs is the copy built
	///<summary>
	/// This class is the base class for any <see cref="CacheAuditDocumentPropertyValueProviderBase"/> implementation.
	/// It exposes methods for manipulating entities of type <see cref="CacheAuditDocumentPropertyValue"/>.
	///</summary>
	#region CacheAuditDocumentPropertyValueProviderBaseCore
	public abstract class CacheAuditDocumentPropertyValueProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValueKey>
	
	{		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key"><see cref="CacheAuditDocumentPropertyValueKey"/> key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValueKey key)
		{
			// The key must be non-null, since key.Id is read first. This calls the Guid-based
			// overload.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Guid _id)
		{
			// No transaction manager is passed. What that means is left to the implementing
			// override.
			return Delete(null, _id);
		}
		
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="_id"></param>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Guid _id);
		#endregion Delete Methods

		#region Get By Index Functions
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key"><see cref="CacheAuditDocumentPropertyValueKey"/> key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets rows based on primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValueKey key, int start, int pageLength)
		{
			// This reads one page by the key's Guid Id. The total-row count is dropped.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(System.Guid _id)
		{
			// The -1 only initialises the variable. The out argument below always overwrites it.
			int count = -1;
			// Start 0 with int.MaxValue as page length means reading from the first row with no
			// page limit.
			return GetById(null, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(System.Guid _id, int start, int pageLength)
		{
			// The caller's start and pageLength pass through unchanged. Only the count is
			// discarded.
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(TransactionManager transactionManager, System.Guid _id)
		{
			int count = -1;
			// This is the same unlimited read as the overload without a transaction manager, but
			// inside the given transaction manager.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(TransactionManager transactionManager, System.Guid _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>		
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(TransactionManager transactionManager, System.Guid _id, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(System.Guid _id, int start, int pageLength, out int count)
		{
			// A null transaction manager is passed here. The out count is returned to the caller
			// as is.
			return GetById(null, _id, start, pageLength, out count);
		}
		#endregion Get By Methods
	}//End Class
	#endregion
#endif
}//End namespace
