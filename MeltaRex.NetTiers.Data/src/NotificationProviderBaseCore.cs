/*
 * Provides the shared data-access layer for Notification rows. The public Delete, GetById and
 * GetBy... overloads only fill in defaults (a null transaction manager, start 0 with a page length
 * of int.MaxValue, a discarded row count) and funnel into abstract methods that a concrete
 * provider implements. Fill and the two RefreshEntity methods copy reader or DataSet rows into
 * Notification objects; Fill also follows the global provider's entity-factory, tracking and
 * load-policy settings. DeepLoad resolves the Search and two UserInfo references, preferring
 * already-tracked entities, while DeepSave saves those references first and copies their keys back
 * before saving the notification. Three small builder classes bind the generic filter, parameter
 * and sort builders to NotificationColumn.
 */
#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// An component part of the BaseProvider class which 
	/// provides the base implementation of the Data Access Logic for the Notification entity.
	///</summary>
	public abstract class NotificationProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.Notification, MeltaRex.NetTiers.Entities.NotificationKey>
	{
		#region Get By Index Functions
		
		#region Delete
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.NotificationKey key)
		{
			// The key object is reduced to its single Id value, so every delete path ends in the
			// abstract Delete(TransactionManager, Int16) that the concrete provider supplies.
			return Delete(transactionManager, key.Id);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="_id"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _id)
		{
			// A null transaction manager is handed on. How the delete runs without one is decided
			// entirely by the derived class's implementation of the abstract overload.
			return Delete(null, _id);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);
		
		#endregion
		
				
		#region GetBySavedSearchId
		
		///<summary>
		///	Gets values from the datasource using the .GetBySavedSearchId Stored Procedures.
		///</summary>
		///<remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		///<param name="_savedSearchId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySavedSearchId(System.Nullable<System.Int16> _savedSearchId, int start, int pageLength)
		{
		    // The -1 is only a starting value. The abstract overload must assign its out
		    // parameter, so this value is always overwritten, and the total is then dropped
		    // because this overload returns only the list.
		    int count = -1;
		    // This goes through the no-transaction-manager overload with an out count, which in
		    // turn passes null as the transaction manager. So every GetBySavedSearchId variant
		    // reaches the same abstract method.
		    return GetBySavedSearchId(_savedSearchId, start, pageLength,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySavedSearchId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="_savedSearchId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySavedSearchId(System.Nullable<System.Int16> _savedSearchId)
		{
		    // The count is discarded here as well. Callers who need the total must use the
		    // overload with an out parameter.
		    int count = -1;
		    // Start 0 with a page length of int.MaxValue asks for every matching row. In Fill's
		    // loop, that page length means reading until the reader runs out of rows.
		    return GetBySavedSearchId(_savedSearchId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySavedSearchId Stored Procedures.
		///	 Call this method to get the count of rows returned
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="_savedSearchId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySavedSearchId(System.Nullable<System.Int16> _savedSearchId, int start, int pageLength, out int count)
		{
			// A null _savedSearchId is passed through unchanged. Whether it matches rows with a
			// NULL SavedSearchId or nothing at all depends on the concrete implementation.
			return GetBySavedSearchId(null, _savedSearchId, start, pageLength, out count);
		}
		
			
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySavedSearchId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_savedSearchId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySavedSearchId(TransactionManager transactionManager, System.Nullable<System.Int16> _savedSearchId)
		{
		    // This is the same unpaged default (0, int.MaxValue) as the overload without a
		    // transaction manager, but the caller's transaction manager is kept so the query can
		    // run inside an open transaction.
		    int count = -1;
		    // Control reaches the abstract five-argument overload directly, skipping the other
		    // wrappers.
		    return GetBySavedSearchId(transactionManager, _savedSearchId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySavedSearchId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_savedSearchId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySavedSearchId(TransactionManager transactionManager, System.Nullable<System.Int16> _savedSearchId, int start, int pageLength)
		{
		    // This is a paged call inside a transaction; the total row count is requested from the
		    // abstract method but not returned to the caller.
		    int count = -1;
		    // For example, start 20 and pageLength 10 ask for the third page of ten. Any row
		    // skipping done through Fill would drop rows 0 to 19 and keep at most rows 20 to 29.
		    return GetBySavedSearchId(transactionManager, _savedSearchId, start, pageLength, out count);
		}
		
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySavedSearchId Stored Procedures.
		///	 Call this method to get the count of rows returned
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_savedSearchId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<Notification> GetBySavedSearchId(TransactionManager transactionManager, System.Nullable<System.Int16> _savedSearchId, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetBySentToUserId
		
		///<summary>
		///	Gets values from the datasource using the .GetBySentToUserId Stored Procedures.
		///</summary>
		///<remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		///<param name="_sentToUserId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentToUserId(System.Nullable<System.Int16> _sentToUserId, int start, int pageLength)
		{
		    // This follows the same wrapper pattern as GetBySavedSearchId, keyed instead on the
		    // user the notification was sent to. The count starts at -1 and is always overwritten
		    // by the out call.
		    int count = -1;
		    // This delegates to the overload with an out count, which supplies a null transaction
		    // manager.
		    return GetBySentToUserId(_sentToUserId, start, pageLength,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentToUserId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="_sentToUserId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentToUserId(System.Nullable<System.Int16> _sentToUserId)
		{
		    // The count is discarded; only the list reaches the caller.
		    int count = -1;
		    // Start 0 and int.MaxValue request all rows for this recipient.
		    return GetBySentToUserId(_sentToUserId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentToUserId Stored Procedures.
		///	 Call this method to get the count of rows returned
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="_sentToUserId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentToUserId(System.Nullable<System.Int16> _sentToUserId, int start, int pageLength, out int count)
		{
			// Null is passed as the transaction manager, and a null _sentToUserId is passed on
			// unchanged for the concrete provider to interpret.
			return GetBySentToUserId(null, _sentToUserId, start, pageLength, out count);
		}
		
			
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentToUserId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentToUserId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentToUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _sentToUserId)
		{
		    // The caller's transaction manager is kept while the full, unpaged result set is
		    // requested.
		    int count = -1;
		    // This is the unpaged call inside a transaction; it ends in the abstract method like
		    // every other GetBySentToUserId variant.
		    return GetBySentToUserId(transactionManager, _sentToUserId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentToUserId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentToUserId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentToUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _sentToUserId, int start, int pageLength)
		{
		    // For a paged call inside a transaction the total count is computed by the
		    // implementation but dropped here.
		    int count = -1;
		    // Arguments pass straight through, so start and pageLength keep the caller's values.
		    return GetBySentToUserId(transactionManager, _sentToUserId, start, pageLength, out count);
		}
		
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentToUserId Stored Procedures.
		///	 Call this method to get the count of rows returned
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentToUserId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<Notification> GetBySentToUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _sentToUserId, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetBySentByUserId
		
		///<summary>
		///	Gets values from the datasource using the .GetBySentByUserId Stored Procedures.
		///</summary>
		///<remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		///<param name="_sentByUserId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentByUserId(System.Nullable<System.Int16> _sentByUserId, int start, int pageLength)
		{
		    // This follows the same wrapper chain, keyed on the sending user. The -1 never reaches
		    // the caller because the out argument is always reassigned.
		    int count = -1;
		    // This delegates to the out-count overload, which supplies a null transaction manager.
		    return GetBySentByUserId(_sentByUserId, start, pageLength,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentByUserId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="_sentByUserId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentByUserId(System.Nullable<System.Int16> _sentByUserId)
		{
		    // The count is discarded; only the list is returned.
		    int count = -1;
		    // Start 0 and int.MaxValue fetch every notification this user sent.
		    return GetBySentByUserId(_sentByUserId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentByUserId Stored Procedures.
		///	 Call this method to get the count of rows returned
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="_sentByUserId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentByUserId(System.Nullable<System.Int16> _sentByUserId, int start, int pageLength, out int count)
		{
			// Null is passed as the transaction manager, and a null _sentByUserId is passed on
			// unchanged.
			return GetBySentByUserId(null, _sentByUserId, start, pageLength, out count);
		}
		
			
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentByUserId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentByUserId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentByUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _sentByUserId)
		{
		    // The transaction manager is kept while the unpaged range is requested.
		    int count = -1;
		    // This forwards to the abstract method with the full range 0 to int.MaxValue.
		    return GetBySentByUserId(transactionManager, _sentByUserId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentByUserId Stored Procedures.
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentByUserId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<Notification> GetBySentByUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _sentByUserId, int start, int pageLength)
		{
		    // This is a paged call within a transaction; the total count from the abstract method
		    // is not exposed.
		    int count = -1;
		    // All of the caller's arguments pass through to the abstract implementation unchanged.
		    return GetBySentByUserId(transactionManager, _sentByUserId, start, pageLength, out count);
		}
		
		
		/// <summary>
		/// 	Gets values from the datasource using the .GetBySentByUserId Stored Procedures.
		///	 Call this method to get the count of rows returned
		/// </summary>
		/// <remarks>Based off the list of Stored Procedure args, the <see cref="MeltaRex.NetTiers.Entities.TList&lt;Notification&gt;"/> instance is retrieved</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentByUserId"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.Notification objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<Notification> GetBySentByUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _sentByUserId, int start, int pageLength, out int count);
		
		#endregion
		
			
		#region GetById
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.Notification object from the DataSource based on its primary key values.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.Notification object.</returns>
		public override MeltaRex.NetTiers.Entities.Notification Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.NotificationKey key, int start, int pageLength)
		{
			// This override lets the generic Get-by-key path of EntityProviderBase reach this
			// entity. It unwraps NotificationKey to its Id and forwards start and pageLength, and
			// the row count is dropped inside the GetById overload it calls.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets MeltaRex.NetTiers.Entities.Notification objects from the DataSource based on its foreign key columns.
		/// </summary>
		/// <param name="_id"></param>
		/// <remarks></remarks>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.Notification object.</returns>
		public MeltaRex.NetTiers.Entities.Notification GetById(System.Int16 _id)
		{
			// GetById returns a single Notification, yet it still carries start, pageLength and
			// count so that it shares the signature shape of the list lookups.
			int count = -1;
			// Passing null, 0 and int.MaxValue means no transaction and no paging limit. The
			// abstract method decides which single row comes back.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets MeltaRex.NetTiers.Entities.Notification objects from the DataSource based on its foreign key columns.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <remarks></remarks>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.Notification object.</returns>
		public MeltaRex.NetTiers.Entities.Notification GetById(System.Int16 _id, int start, int pageLength)
		{
			// The count placeholder is overwritten by the out call and then discarded.
			int count = -1;
			// Only the transaction manager is defaulted to null; the paging values come from the
			// caller.
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.Notification object from the DataSource based on its primary key values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.Notification object.</returns>
		public MeltaRex.NetTiers.Entities.Notification GetById(TransactionManager transactionManager, System.Int16 _id)
		{
			// This is the transactional form without paging. The count is not returned.
			int count = -1;
			// Start 0 and int.MaxValue mean the implementation's lookup is not limited by paging.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.Notification object from the DataSource based on its primary key values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.Notification object.</returns>
		public MeltaRex.NetTiers.Entities.Notification GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{
			// The caller's transaction manager and paging values are kept; the count is discarded.
			int count = -1;
			// This forwards to the abstract five-argument GetById, which every GetById overload
			// eventually reaches.
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		
		/// <summary>
		///		Gets MeltaRex.NetTiers.Entities.Notification objects from the DataSource based on its foreign key columns.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.Notification object.</returns>
		public MeltaRex.NetTiers.Entities.Notification GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			// This is the only non-abstract GetById that exposes the count, and it does so with no
			// transaction manager.
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.Notification object from the DataSource based on its primary key values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">The row number to begin retrieving values into the collection.</param>
		/// <param name="pageLength">The amount of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.Notification object.</returns>
		public abstract MeltaRex.NetTiers.Entities.Notification GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);
						
		#endregion
		
		#endregion
		
		#region Fill Collection
		/// <summary>
		/// Populates a <see cref="Notification"/> object from an IDataReader.
		/// </summary>
		/// <param name="reader">An IDataReader object which represents a row within the database.</param>
		/// <param name="rows">A TList of Notification objects.</param>
		/// <param name="start">The row number within the database to start reading.</param>
		/// <param name="pageLength">The number of rows to read.</param>
		/// <returns></returns>
		public static TList<Notification> Fill(IDataReader reader, TList<Notification> rows, int start, int pageLength)
		{
			// The provider settings are read once, before any rows are consumed, so every row in
			// this call is built under the same factory, tracking and load-policy choices.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				// The reader is advanced one row per iteration to skip rows before start. For
				// example, start 20 on a reader holding 15 rows fails on the 16th Read, and the
				// rows list comes back exactly as it was passed in.
				if ( !reader.Read() )
					return rows; // not enough rows, just return
			}
		
			// At most pageLength rows are read after the skipped ones. The caller's list is
			// appended to, not cleared, so any rows it already held stay at the front.
			for ( int i = 0; i < pageLength; i++ )
			{
				// Running out of rows ends the page early without error. For example, start 20
				// with pageLength 10 over 25 rows adds only 5 entities.
				if ( !reader.Read() )
				{
					break; // we are done
				}
				
				// The key stays null when the entity factory is off. In that case
				// EntityTrackingKey is later set to null as well.
				string key = null;
				
				Notification c = null;
				// With the factory on, the entity comes from EntityManager, which may hand back an
				// instance that already exists in its tracking store instead of a new one.
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the Id, so a row with Id 7
					// gives "Notification|7". The reader ordinal is the NotificationColumn value
					// minus 1, so the code treats those enum values as one-based.
					key = new System.Text.StringBuilder("Notification")
					.Append("|").Append((System.Int16)reader[((int)NotificationColumn.Id - 1)])
					.ToString();
					// LocateOrCreate receives the tracking key, the creational type name, the
					// factory type and the tracking flag, all taken from the provider settings
					// read before the loop.
					c = EntityManager.LocateOrCreate<Notification>(
					key.ToString(), // EntityTrackingKey
					"Notification",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Should track entity?
				}
				else
					c = new Notification();
				
				
				// This decides whether the row's values are copied onto the entity. They are
				// copied when tracking is off, when the entity's state is Added, when the policy
				// is PreserveChanges and the entity is Unchanged, or when the policy is
				// DiscardChanges and the entity is not Unchanged. For example, with tracking on,
				// PreserveChanges and an entity that was edited in memory, the fields are left as
				// they are, but the entity is still added to rows below.
				if (!enableEntityTracking ||
				((enableEntityTracking && c.EntityState == EntityState.Added) || 
				(enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Entity events are suppressed while the nine properties are set, so that
					// loading a row does not raise per-property notifications.
					c.SuppressEntityEvents = true;
					// Id, IsRead and IsOpened are cast without a DBNull check, so the reader must
					// supply non-null values in those columns or the cast throws.
					c.Id = (System.Int16)reader[((int)NotificationColumn.Id - 1)];
					// Nullable columns such as Message turn DBNull into a C# null instead of
					// attempting the cast.
					c.Message = (reader.IsDBNull(((int)NotificationColumn.Message - 1)))?null:(System.String)reader[((int)NotificationColumn.Message - 1)];
					c.IsRead = (System.Boolean)reader[((int)NotificationColumn.IsRead - 1)];
					c.IsOpened = (System.Boolean)reader[((int)NotificationColumn.IsOpened - 1)];
					// The three foreign-key columns are read as nullable Int16. These are the same
					// values that DeepLoad later uses to find the related Search and UserInfo
					// entities.
					c.SentByUserId = (reader.IsDBNull(((int)NotificationColumn.SentByUserId - 1)))?null:(System.Int16?)reader[((int)NotificationColumn.SentByUserId - 1)];
					c.SentToUserId = (reader.IsDBNull(((int)NotificationColumn.SentToUserId - 1)))?null:(System.Int16?)reader[((int)NotificationColumn.SentToUserId - 1)];
					c.SavedSearchId = (reader.IsDBNull(((int)NotificationColumn.SavedSearchId - 1)))?null:(System.Int16?)reader[((int)NotificationColumn.SavedSearchId - 1)];
					// SentOn and RecievedOn map DBNull to a null DateTime?.
					c.SentOn = (reader.IsDBNull(((int)NotificationColumn.SentOn - 1)))?null:(System.DateTime?)reader[((int)NotificationColumn.SentOn - 1)];
					c.RecievedOn = (reader.IsDBNull(((int)NotificationColumn.RecievedOn - 1)))?null:(System.DateTime?)reader[((int)NotificationColumn.RecievedOn - 1)];
					// The tracking key built above, or null when the factory is off, is stored on
					// the entity.
					c.EntityTrackingKey = key;
					// AcceptChanges runs only after every column has been assigned, so it applies
					// to the fully loaded set of values.
					c.AcceptChanges();
					// Events are turned back on only after AcceptChanges, so the acceptance step
					// also runs with events suppressed.
					c.SuppressEntityEvents = false;
				}
				// Every row read is added to the list, whether or not its values were copied; an
				// entity skipped by the load-policy test keeps its in-memory values.
				rows.Add(c);
			}
			// The same list instance that was passed in is returned, now holding any newly
			// appended entities.
			return rows;
		}
		#endregion
		
		#region RefreshEntity
		/// <summary>
		/// Refreshes the <see cref="Notification"/> object from an IDataReader.
		/// </summary>
		/// <param name="reader">An IDataReader object which represents a serialized entity</param>
		public static void RefreshEntity(IDataReader reader, Notification entity)
		{	
			// Only the first row of the reader is used. If the reader has no rows, the entity is
			// left untouched and no error is raised.
			if ( !reader.Read() ) return;
			// Unlike Fill, this method checks neither entity tracking nor the load policy: every
			// field is overwritten unconditionally from the row.
			entity.Id = (System.Int16)reader[((int)NotificationColumn.Id - 1)];
			// Columns are located by ordinal, using the NotificationColumn value minus 1, the same
			// as in Fill. Nullable columns map DBNull to null.
			entity.Message = (reader.IsDBNull(((int)NotificationColumn.Message - 1)))?null:(System.String)reader[((int)NotificationColumn.Message - 1)];
			entity.IsRead = (System.Boolean)reader[((int)NotificationColumn.IsRead - 1)];
			entity.IsOpened = (System.Boolean)reader[((int)NotificationColumn.IsOpened - 1)];
			// The foreign-key columns are refreshed as nullable Int16, so a NULL in the database
			// clears the entity's reference id.
			entity.SentByUserId = (reader.IsDBNull(((int)NotificationColumn.SentByUserId - 1)))?null:(System.Int16?)reader[((int)NotificationColumn.SentByUserId - 1)];
			entity.SentToUserId = (reader.IsDBNull(((int)NotificationColumn.SentToUserId - 1)))?null:(System.Int16?)reader[((int)NotificationColumn.SentToUserId - 1)];
			entity.SavedSearchId = (reader.IsDBNull(((int)NotificationColumn.SavedSearchId - 1)))?null:(System.Int16?)reader[((int)NotificationColumn.SavedSearchId - 1)];
			entity.SentOn = (reader.IsDBNull(((int)NotificationColumn.SentOn - 1)))?null:(System.DateTime?)reader[((int)NotificationColumn.SentOn - 1)];
			entity.RecievedOn = (reader.IsDBNull(((int)NotificationColumn.RecievedOn - 1)))?null:(System.DateTime?)reader[((int)NotificationColumn.RecievedOn - 1)];
			// AcceptChanges is called once all nine fields are set. Entity events are not
			// suppressed here, unlike in Fill.
			entity.AcceptChanges();
		}
		#endregion
		
		#region RefreshEntity
		/// <summary>
		/// Refreshes the <see cref="Notification"/> object from an DataSet.
		/// </summary>
		/// <param name="dataSet">A DataSet object which contains 1 DataTable.</param>
		public static void RefreshEntity(DataSet dataSet, Notification entity)
		{
			// Only the first row of the first table is read. If the DataSet has no table, or that
			// table has no row, this indexing throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			// This version finds columns by name rather than by ordinal, so the DataSet's column
			// names must match these strings exactly. Id, IsRead and IsOpened are cast with no
			// DBNull check.
			entity.Id = (System.Int16)dataRow["Id"];
			// Convert.IsDBNull turns a database NULL into a C# null for each nullable column.
			entity.Message = Convert.IsDBNull(dataRow["Message"]) ? null : (System.String)dataRow["Message"];
			entity.IsRead = (System.Boolean)dataRow["IsRead"];
			entity.IsOpened = (System.Boolean)dataRow["IsOpened"];
			// The three foreign-key columns are copied as nullable Int16, in the same way as in
			// the reader-based refresh.
			entity.SentByUserId = Convert.IsDBNull(dataRow["SentByUserId"]) ? null : (System.Int16?)dataRow["SentByUserId"];
			entity.SentToUserId = Convert.IsDBNull(dataRow["SentToUserId"]) ? null : (System.Int16?)dataRow["SentToUserId"];
			entity.SavedSearchId = Convert.IsDBNull(dataRow["SavedSearchId"]) ? null : (System.Int16?)dataRow["SavedSearchId"];
			entity.SentOn = Convert.IsDBNull(dataRow["SentOn"]) ? null : (System.DateTime?)dataRow["SentOn"];
			entity.RecievedOn = Convert.IsDBNull(dataRow["RecievedOn"]) ? null : (System.DateTime?)dataRow["RecievedOn"];
			// AcceptChanges is the final step, after every named column has been copied.
			entity.AcceptChanges();
		}
		#endregion
	
		#region DeepLoad
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on DeepLoadType.<br/>
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections in this <see cref="IEntity"/> that are based off a 
		/// foreign key relationship. This deep load signature will provide the default functionality of loading child 
		/// collections on the type specified. DeepLoadType.IncludeChildren will be used. 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.Notification object to load.</param>
		/// <param name="deep">
		/// Represents how you want a deep load to behave ie <see cref="DeepLoad(TransactionManager,Entity,bool,DeepLoadType,params Type[])">DeepLoad(transactionManager, entity, deep, type)</see> call.<br/>
		/// Set to <c>true</c> to force the <c>DeepLoad</c> to load all levels of all child property collections. This will override the deepLoadType behavior.<br/>
		/// Otherwise, set to <c>false</c> to have the <c>DeepLoad</c> behavior determined by the h <paramref name="deepLoadType"/>.
		/// </param>
		/// <param name="deepLoadType">
		/// DeepLoadType.IncludeChildren: Represents a deep load signature that limits the entire object graph that will be loaded (ie passed to children, even if children support deep loading).<br/>
		/// DeepLoadType.ExcludeChildren: Represents a deep load signature that excludes the entire object graph that will be loaded (ie not passed to children, even if children don't support deep loading).<br/>
		/// </param>
		/// <param name="childTypes">Not used. Pass in null or do not specify.</param>
        /// <remarks>
        /// This method is available at class level as well. This method is just a wrapper/simplified version of 
        /// the other <c>DeepLoad</c> method signatures.
        /// </remarks>
		public override void DeepLoad(TransactionManager transactionManager, Notification entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity ends the deep load at once, with nothing loaded and no error raised.
			if (entity == null)
			{
				return;
			}
			
			#region Search
			// RelationshipType.Association
			if (CanDeepLoad(entity, "Search|SavedSearchIdSource", deepLoadType, innerList) && entity.SavedSearchIdSource == null)
			{
				// A one-element primary-key array is built for the key lookup. When SavedSearchId
				// is null, both the cache lookup and the fallback query use 0.
				object[] pkItems = new object[1];
				pkItems[0] = entity.SavedSearchId ?? (short)0;
				// EntityManager's tracked entity is preferred; SearchProvider.GetBySearchId is
				// called only when no tracked Search matches the key.
				Search tmpEntity = EntityManager.LocateEntity<Search>(EntityLocator.ConstructKeyFromPkItems(typeof(Search), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.SavedSearchIdSource = tmpEntity;
				else
					entity.SavedSearchIdSource = DataRepository.SearchProvider.GetBySearchId(transactionManager, (entity.SavedSearchId ?? (short)0));	
				
				// deep load child collections  - Look for shortcuts (over HasOne/HasManyThrough relationships)
				if (deep && entity.SavedSearchIdSource != null)
				{
					// Managing Recursion
					// we set a marker on the innerList to prevent recursion in the case
					//  where we set the child equal to our parent.		
					innerList.SkipChildren = true;
					
					// The same transaction manager, flags, child types and DeepSession are passed
					// on, so nested loads share one session while SkipChildren is set around the
					// call.
					DataRepository.SearchProvider.DeepLoad(transactionManager, entity.SavedSearchIdSource, deep, deepLoadType, childTypes, innerList);
					
					// un-mark this 
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region UserInfo
			// RelationshipType.Association
			if (CanDeepLoad(entity, "UserInfo|SentToUserIdSource", deepLoadType, innerList) && entity.SentToUserIdSource == null)
			{
				// The key is built from SentToUserId, with 0 substituted when it is null, just as
				// for the Search reference.
				object[] pkItems = new object[1];
				pkItems[0] = entity.SentToUserId ?? (short)0;
				// The tracked UserInfo is tried first; UserInfoProvider.GetByUserId runs only when
				// none is found.
				UserInfo tmpEntity = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.SentToUserIdSource = tmpEntity;
				else
					entity.SentToUserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, (entity.SentToUserId ?? (short)0));	
				
				// deep load child collections  - Look for shortcuts (over HasOne/HasManyThrough relationships)
				if (deep && entity.SentToUserIdSource != null)
				{
					// Managing Recursion
					// we set a marker on the innerList to prevent recursion in the case
					//  where we set the child equal to our parent.		
					innerList.SkipChildren = true;
					
					// This recurses into the recipient's own references through UserInfoProvider,
					// with the same DeepSession and flags.
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.SentToUserIdSource, deep, deepLoadType, childTypes, innerList);
					
					// un-mark this 
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region UserInfo
			// RelationshipType.Association
			if (CanDeepLoad(entity, "UserInfo|SentByUserIdSource", deepLoadType, innerList) && entity.SentByUserIdSource == null)
			{
				// When SentByUserId is null, the lookup key is 0.
				object[] pkItems = new object[1];
				pkItems[0] = entity.SentByUserId ?? (short)0;
				// If both ids are equal, this cache lookup can return the same UserInfo instance
				// that was already assigned as the recipient.
				UserInfo tmpEntity = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.SentByUserIdSource = tmpEntity;
				else
					entity.SentByUserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, (entity.SentByUserId ?? (short)0));	
				
				// deep load child collections  - Look for shortcuts (over HasOne/HasManyThrough relationships)
				if (deep && entity.SentByUserIdSource != null)
				{
					// Managing Recursion
					// we set a marker on the innerList to prevent recursion in the case
					//  where we set the child equal to our parent.		
					innerList.SkipChildren = true;
					
					// This recurses into the sender's references, again sharing innerList.
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.SentByUserIdSource, deep, deepLoadType, childTypes, innerList);
					
					// un-mark this 
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// invoke the queued deep load handles
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		
		#endregion
		
		#region DeepSave
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on DeepSaveType. <br/>
		/// Child Types that can be Deep Saved (Composite Parent Property Type) includes : 
		/// <list type="bullet">
		///		<item>Search</item>
		///		<item>UserInfo</item>
		///		<item>UserInfo</item>
		/// </list>
		///	</summary>
		/// <remarks>
		/// Use this method to Deep Save the <see cref="IEntity"/> object and all child property collections that are based off a 
		/// foreign key relationship.
		/// This deep load signature will provide the default functionality of loading child 
		/// collections on the type specified. DeepSaveType.IncludeChildren will be used. 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.Notification object to save.</param>
		/// <param name="deepSaveType">
		/// Represents how you want a deep save to behave ie <see cref="DeepSave(TransactionManager,Entity,DeepSaveType,params Type[])">DeepSave(transactionManager, entity, deepSaveType, childTypes)</see> call.<br/>
		/// Set to DeepSaveType.IncludeChildren to have this object and all the child levels of all child property collections saved; Passed to children.<br/>
		/// Otherwise, set to DeepSaveType.ExcludeChildren to have the <c>DeepSave</c> save only child property collections one level down. This objects child levels of all child property collection <b>will not</b> be saved; Not passed to children.<br/>
		/// </param>
		/// <param name="childTypes">Not used. Pass in null or do not specify.</param>
		public override bool DeepSave(TransactionManager transactionManager, Notification entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity makes DeepSave return false without saving anything.
			if (entity == null)
				return false;
			
			#region Search
			// The referenced Search is saved before the notification, and only when CanDeepSave
			// allows it and the reference object is set.
			if (CanDeepSave(entity, "Search|SavedSearchIdSource", deepSaveType, innerList) && entity.SavedSearchIdSource != null)
			{
				DataRepository.SearchProvider.Save(transactionManager, entity.SavedSearchIdSource);
				// The Search's key is copied back after its save, so a Search inserted just now
				// has its key written into SavedSearchId before the notification row itself is
				// saved.
				entity.SavedSearchId = entity.SavedSearchIdSource.SearchId;
			}
			#endregion 
			
			#region UserInfo
			// The recipient UserInfo is saved first, for the same reason: so that its key is
			// current before the notification is written.
			if (CanDeepSave(entity, "UserInfo|SentToUserIdSource", deepSaveType, innerList) && entity.SentToUserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.SentToUserIdSource);
				// The saved recipient's UserId becomes the notification's SentToUserId.
				entity.SentToUserId = entity.SentToUserIdSource.UserId;
			}
			#endregion 
			
			#region UserInfo
			// The sender UserInfo is saved and its key is copied back in the same way.
			if (CanDeepSave(entity, "UserInfo|SentByUserIdSource", deepSaveType, innerList) && entity.SentByUserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.SentByUserIdSource);
				// After this line, all three foreign-key fields reflect the saved related
				// entities, and the notification's own save can follow.
				entity.SentByUserId = entity.SentByUserIdSource.UserId;
			}
			#endregion 
			
			//Save top level
			
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// The top-level save straddles this block. An entity not marked deleted was saved just
			// above, and a deleted one is saved only below it, so a delete is always the last
			// write in this method.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// invoke the queued deep save handles
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// Save top level
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			deepHandles = null;
			// True is returned for any non-null entity; the values returned by the Save calls are
			// not consulted.
			return true;
		}
		#endregion
	} // end class
	
	#region NotificationFilterBuilder

	///<summary>
	///An instance of this class can be used to build filters for the 'Select' functions.
	///</summary>
	[System.CLSCompliant(true)]
	public class NotificationFilterBuilder : SqlFilterBuilder<NotificationColumn>
	{
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="NotificationFilterBuilder"/> class.
		///</summary>
		public NotificationFilterBuilder() : base()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="NotificationFilterBuilder"/> class.
		///</summary>
		public NotificationFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		///<summary>
		/// Initializes a new instance of the <see cref="NotificationFilterBuilder"/> class.
		///</summary>
		public NotificationFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion
	}
	#endregion

	#region NotificationParameterBuilder
	///<summary>
	///An instance of this class can be used to build filters for parameterized 'Select' functions.
	///</summary>
	[System.CLSCompliant(true)]
	public class NotificationParameterBuilder : ParameterizedSqlFilterBuilder<NotificationColumn>
	{
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="NotificationParameterBuilder"/> class.
		///</summary>
		public NotificationParameterBuilder() : base()
		{}

		///<summary>
		///Initializes a new instance of the <see cref="NotificationParameterBuilder"/> class.
		///</summary>
		public NotificationParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{}
		
		///<summary>
		///Initializes a new instance of the <see cref="NotificationParameterBuilder"/> class.
		///</summary>
		public NotificationParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{}
		#endregion
	}
	#endregion

	#region NotificationSortBuilder
	
	///<summary>
	///An instance of this class can be passed in to have the rows returned sorted 
	///according to the specified column(s) and direction(s).
	///</summary>
	[System.CLSCompliant(true)]
	public class NotificationSortBuilder : SqlSortBuilder<NotificationColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationSortBuilder"/> class.
		/// </summary>
		public NotificationSortBuilder() : base() {}

		#endregion Constructors

	}
	#endregion Sort Builder
} // end namespace
