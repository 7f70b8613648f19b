using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="WorkflowTriggerOptionEnumProviderBase"/> implementation.
	/// It exposes public methods to access the underlying data source and is a , 
	///  thus supports ORM (Object Relational Mapping).
	///</summary>
	public abstract class WorkflowTriggerOptionEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnum, MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumKey>
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="WorkflowTriggerOptionEnumProviderBaseCore"/> instance.
		/// </summary>
		protected WorkflowTriggerOptionEnumProviderBaseCore()
		{
		}

		#endregion Constructors

		#region Get functions

		#region GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource based on the _triggerEnumId key
		///	defined in the filter: WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId = _triggerEnumId. 
		///	Paged results. 
		///	Operation Conditions: 
		///	<para>- You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.</para>
		///	<para>- Only items that satisfy the conditions in the configured filters are returned.</para>
		///	<para>- Paging options of the source are applied to the query and only the requested page of records is returned.</para>
		/// 	/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field to filter WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId search.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// </remarks>
		public abstract TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count);
		
		/// <summary>
		///	Gets WowkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerEnumId key
		///	defined in the filter: WorkflowTriggerOptionEnumXtriggerEnum_.TriggerEnumId = _triggerEnumId
		///	and property filter: WorkflowTriggerOptionEnumXtriggerEnum_.TriggerEnumId = _triggerEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field to filter WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId search. </param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerEnumId)
		{
			// The total count is discarded here; callers that need it use the overload with an out
			// parameter.
			int totalCount = -1;
			// Start 0 with int.MaxValue as page length asks for every matching row in one page,
			// and null lets the call run outside any specific transaction.
			return GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(null, _triggerEnumId, 0, int.MaxValue, out totalCount);
		}
				
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerEnumId key
		///	defined in the filter: WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId = _triggerEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field to filter WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerEnumId, int start, int pageLength)
		{
			// The count filled in by the paged call is not returned to the caller.
			int totalCount = -1;
			// A null transaction manager means no specific transaction is joined for this paged
			// read.
			return GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(null, _triggerEnumId, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerEnumId key
		///	defined in the filter: WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId = _triggerEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field to filter WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId search. </param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(TransactionManager transactionManager, System.Int16 _triggerEnumId)
		{
			// The sentinel -1 is overwritten by the abstract call and then dropped.
			int totalCount = -1;
			// Reads all rows inside the given transaction by using start 0 and int.MaxValue as
			// page length.
			return GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(transactionManager, _triggerEnumId, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerEnumId key
		///	defined in the filter: WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId = _triggerEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field to filter WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength)
		{
			// The count is thrown away; use the five-argument overload to receive it.
			int totalCount = -1;
			return GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(transactionManager, _triggerEnumId, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerEnumId key
		///	defined in the filter: WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId = _triggerEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="_triggerEnumId">Key field to filter WorkflowTriggerEnumXtriggerOptionEnum_.TriggerEnumId search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			// Passes the caller's out variable straight through so the total comes back unchanged.
			return GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(null, _triggerEnumId, start, pageLength, out count);
		}
		
		#endregion
		#endregion
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to be deleted.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, WorkflowTriggerOptionEnumKey key)
		{
			// The key object is reduced to its single id column, so a composite key would need a
			// change here and in the abstract overload.
			return Delete(transactionManager, key.TriggerOptionEnumId);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="_triggerOptionEnumId">Key field of the WorkflowTriggerOptionEnum_ table.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _triggerOptionEnumId)
		{
			// Deletes outside any specific transaction by passing null for the transaction
			// manager.
			return Delete(null, _triggerOptionEnumId);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="_triggerOptionEnumId">Key field of the WorkflowTriggerOptionEnum_ table.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId);
		
		#endregion

		#region Get By Index Functions

		/// <summary>
		/// Get <see cref="WorkflowTriggerOptionEnum"/> object from the datasource using the <see cref="WorkflowTriggerOptionEnumKey"/>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method if the database should be accessed only in the current transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		/// 
		/// </remarks>		
		/// <returns>
		/// Returns the <see cref="WorkflowTriggerOptionEnum"/> object retrieved from the datasource based on the primary keys.
		/// This method returns an instance of <see cref="WorkflowTriggerOptionEnum"/> with up-to-date data.
		/// </returns>
		public override MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnum Get(TransactionManager transactionManager, WorkflowTriggerOptionEnumKey key, int start, int pageLength)
		{
			// A primary-key get maps onto the id lookup, so paging arguments apply to at most one
			// row.
			return GetByTriggerOptionEnumId(transactionManager, key.TriggerOptionEnumId, start, pageLength);
		}
		
		#region GetByTriggerOptionEnumId
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource based on the _triggerOptionEnumId key
		///	defined in the filter: TriggerOptionEnumId = _triggerOptionEnumId. 
		///	Paged results. 
		///	Operation Conditions: 
		///	<para>- You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.</para>
		///	<para>- Only items that satisfy the conditions in the configured filters are returned.</para>
		///	<para>- Paging options of the source are applied to the query and only the requested page of records is returned.</para>
		/// 	/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">Key field to filter TriggerOptionEnumId search.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// </remarks>
		public abstract WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count);
		
		/// <summary>
		///	Gets WowkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerOptionEnumId key
		///	defined in the filter: WorkflowTriggerOptionEnum_.TriggerOptionEnumId = _triggerOptionEnumId
		///	and property filter: WorkflowTriggerOptionEnum_.TriggerOptionEnumId = _triggerOptionEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">Key field to filter WorkflowTriggerOptionEnum_.TriggerOptionEnumId search. </param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId)
		{
			// Requests the whole result with start 0 and int.MaxValue; the lookup returns a single
			// entity, not a list.
			int totalCount = -1;
			// Null transaction manager means the read runs without a specific transaction.
			return GetByTriggerOptionEnumId(null, _triggerOptionEnumId, 0, int.MaxValue, out totalCount);
		}
				
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerOptionEnumId key
		///	defined in the filter: WorkflowTriggerOptionEnum_.TriggerOptionEnumId = _triggerOptionEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">Key field to filter WorkflowTriggerOptionEnum_.TriggerOptionEnumId search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			// The total count is discarded after the paged call.
			int totalCount = -1;
			// Paging still applies even though the id lookup yields at most one entity.
			return GetByTriggerOptionEnumId(null, _triggerOptionEnumId, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerOptionEnumId key
		///	defined in the filter: WorkflowTriggerOptionEnum_.TriggerOptionEnumId = _triggerOptionEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">Key field to filter WorkflowTriggerOptionEnum_.TriggerOptionEnumId search. </param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId)
		{
			// Sentinel -1 is replaced by the abstract call and not returned.
			int totalCount = -1;
			// Reads within the supplied transaction with no paging limit.
			return GetByTriggerOptionEnumId(transactionManager, _triggerOptionEnumId, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerOptionEnumId key
		///	defined in the filter: WorkflowTriggerOptionEnum_.TriggerOptionEnumId = _triggerOptionEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">Key field to filter WorkflowTriggerOptionEnum_.TriggerOptionEnumId search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			// The count filled by the paged call is dropped.
			int totalCount = -1;
			return GetByTriggerOptionEnumId(transactionManager, _triggerOptionEnumId, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _triggerOptionEnumId key
		///	defined in the filter: WorkflowTriggerOptionEnum_.TriggerOptionEnumId = _triggerOptionEnumId
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="_triggerOptionEnumId">Key field to filter WorkflowTriggerOptionEnum_.TriggerOptionEnumId search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count)
		{
			// The caller's out variable receives the total directly.
			return GetByTriggerOptionEnumId(null, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		#endregion
		
		#region GetByName
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource based on the _name key
		///	defined in the filter: Name = _name. 
		///	Paged results. 
		///	Operation Conditions: 
		///	<para>- You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.</para>
		///	<para>- Only items that satisfy the conditions in the configured filters are returned.</para>
		///	<para>- Paging options of the source are applied to the query and only the requested page of records is returned.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name">Key field to filter Name search.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public abstract WorkflowTriggerOptionEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _name key
		///	defined in the filter: WorkflowTriggerOptionEnum_.Name = _name
		///	and property filter: WorkflowTriggerOptionEnum_.Name = _name
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name">Key field to filter WorkflowTriggerOptionEnum_.Name search. </param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public WorkflowTriggerOptionEnum GetByName(System.String _name)
		{
			// A name lookup returns one entity, so the name is treated as a unique key.
			int totalCount = -1;
			// Start 0 and int.MaxValue page length read without paging; null means no specific
			// transaction.
			return GetByName(null, _name, 0, int.MaxValue, out totalCount);
		}
				
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _name key
		///	defined in the filter: WorkflowTriggerOptionEnum_.Name = _name
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name">Key field to filter WorkflowTriggerOptionEnum_.Name search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public WorkflowTriggerOptionEnum GetByName(System.String _name, int start, int pageLength)
		{
			// The total count is not surfaced by this overload.
			int totalCount = -1;
			// Null transaction manager with the caller's paging window.
			return GetByName(null, _name, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _name key
		///	defined in the filter: WorkflowTriggerOptionEnum_.Name = _name
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name">Key field to filter WorkflowTriggerOptionEnum_.Name search. </param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public WorkflowTriggerOptionEnum GetByName(TransactionManager transactionManager, System.String _name)
		{
			// The count result is discarded.
			int totalCount = -1;
			// Reads every match inside the given transaction.
			return GetByName(transactionManager, _name, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _name key
		///	defined in the filter: WorkflowTriggerOptionEnum_.Name = _name
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name">Key field to filter WorkflowTriggerOptionEnum_.Name search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public WorkflowTriggerOptionEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			// Paged read in the given transaction; the total is dropped.
			int totalCount = -1;
			return GetByName(transactionManager, _name, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///	Gets WorkflowTriggerOptionEnum rows from the datasource
		///	based on the _name key
		///	defined in the filter: WorkflowTriggerOptionEnum_.Name = _name
		///
		/// Operation Conditions: 
		/// 
		/// - You can pass null for this method is the database should be accessed only in the currennt transaction context and no specific transaction object was already passed.
		/// - Only items that satisfy the conditions in the configured filters are returned.
		/// - Paging options of the source are applied to the query and only the requested page of records is returned.
		///
		/// </summary>
		/// <param name="_name">Key field to filter WorkflowTriggerOptionEnum_.Name search. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// </remarks>
		/// <returns>
		/// A<see cref="WorkflowTriggerOptionEnum"/> class object.
		/// </returns>
        /// <remarks>This method is overloaded.</remarks>		
		public WorkflowTriggerOptionEnum GetByName(System.String _name, int start, int pageLength, out int count)
		{
			// Passes the out count straight through from the abstract lookup.
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		#endregion
		
		#endregion
		
		#region Fill Collection
		
		/// <summary>
		/// Fill a TList&lt;WorkflowTriggerOptionEnum&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader" /> to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/></returns>
		public static TList<WorkflowTriggerOptionEnum> Fill(IDataReader reader, TList<WorkflowTriggerOptionEnum> rows, int start, int pageLength)
		{
		    // get the NetTiersProvider
		    NetTiersProvider provider = DataRepository.Provider;
		    // Provider settings are read once before the loop so every row in this fill uses the
		    // same factory, tracking and load policy.
		    bool useEntityFactory = provider.UseEntityFactory;
		    bool enableEntityTracking = provider.EnableEntityTracking;
		    // The load policy decides below whether a tracked entity that already exists is
		    // overwritten by the row.
		    LoadPolicy currentLoadPolicy = provider.CurrentLoadPolicy;
		    System.Type entityCreationFactoryType = provider.EntityCreationalFactoryType;
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows; if the reader runs out first, the collection comes
				// back as it was, with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// Reads at most pageLength rows; with start 2 and pageLength 3, rows 3 to 5 are added.
			for (int i = 0; i < pageLength; i++)
			{
				// A reader with fewer rows than the page ends the loop early, not with an error.
				if (!reader.Read())
					break; // we are done
				
				// The key stays null when the entity factory is off, so such entities get no
				// tracking key.
				string key = null;
				WorkflowTriggerOptionEnum entity = null;
				
				// With the factory on, the same id always resolves to the same tracked instance
				// instead of a new object.
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the id, so id 7 gives the key
					// "WorkflowTriggerOptionEnum|7".
					key = new System.Text.StringBuilder("WorkflowTriggerOptionEnum")
					.Append("|").Append((System.Int16)reader[((int)WorkflowTriggerOptionEnumColumn.TriggerOptionEnumId - 1)]).ToString();
					entity = EntityManager.LocateOrCreate<WorkflowTriggerOptionEnum>(
					key.ToString(), // EntityTrackingKey
					"WorkflowTriggerOptionEnum",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // PropertyChanged and PropertyChanging are enabled/disabled?
				}
				else
				{
					// Without the factory every row yields a fresh, untracked instance.
					entity = new WorkflowTriggerOptionEnum();
				}
				
				// Row values are copied when tracking is off, when the entity is newly added, when
				// PreserveChanges meets an unchanged entity, or when DiscardChanges meets a
				// changed one; otherwise the existing entity is added to the list untouched.
				if (!enableEntityTracking ||
					entity.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						(
							(currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged) ||
							(currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged)
						)
					))
				{
					// Events stay suppressed while the row is copied so property setters raise no
					// change events for the load.
					entity.SuppressEntityEvents = true;
					entity.TriggerOptionEnumId = (System.Int16)reader[((int)WorkflowTriggerOptionEnumColumn.TriggerOptionEnumId - 1)];
					// The original id is kept so a later update can still find the row if the id
					// is changed.
					entity.OriginalTriggerOptionEnumId = entity.TriggerOptionEnumId;
					// Name is the only column mapped as nullable; the casts on the other columns
					// throw if the database returns NULL.
					entity.Name = (reader.IsDBNull(((int)WorkflowTriggerOptionEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowTriggerOptionEnumColumn.Name - 1)];
					entity.TriggerEnumId = (System.Int16)reader[((int)WorkflowTriggerOptionEnumColumn.TriggerEnumId - 1)];
					entity.Required = (System.Boolean)reader[((int)WorkflowTriggerOptionEnumColumn.Required - 1)];
					// Storing the key ties this instance to the entry the entity manager located
					// it by.
					entity.EntityTrackingKey = key;
					// Marks the loaded values as the unchanged baseline before events are turned
					// back on.
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
				}
				// The entity is added whether or not its values were refreshed from this row.
				rows.Add(entity);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="WorkflowTriggerOptionEnum"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read.</param>
		/// <param name="entity">The <see cref="WorkflowTriggerOptionEnum"/> object.</param>
		public static void RefreshEntity(IDataReader reader, WorkflowTriggerOptionEnum entity)
		{
			// An empty reader leaves the entity unchanged and raises no error.
			if (!reader.Read())
				return;
			
			// Only the first row is read; further rows are ignored.
			entity.TriggerOptionEnumId = (System.Int16)reader[((int)WorkflowTriggerOptionEnumColumn.TriggerOptionEnumId - 1)];
			// The original id is read by column name here and by ordinal elsewhere; both need to
			// name the same column.
			entity.OriginalTriggerOptionEnumId = (System.Int16)reader["TriggerOptionEnumId"];
			// A database NULL in Name becomes null; the other columns are cast directly and must
			// be non-null.
			entity.Name = (reader.IsDBNull(((int)WorkflowTriggerOptionEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowTriggerOptionEnumColumn.Name - 1)];
			entity.TriggerEnumId = (System.Int16)reader[((int)WorkflowTriggerOptionEnumColumn.TriggerEnumId - 1)];
			entity.Required = (System.Boolean)reader[((int)WorkflowTriggerOptionEnumColumn.Required - 1)];
			// Marks the refreshed values as unchanged so they are not saved back.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="WorkflowTriggerOptionEnum"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="WorkflowTriggerOptionEnum"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, WorkflowTriggerOptionEnum entity)
		{
			// Only the first row of the first table is used; an empty table throws on this index.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.TriggerOptionEnumId = (System.Int16)dataRow["TriggerOptionEnumId"];
			entity.OriginalTriggerOptionEnumId = (System.Int16)dataRow["TriggerOptionEnumId"];
			// Convert.IsDBNull catches a DBNull Name, which the direct cast to string would
			// reject.
			entity.Name = Convert.IsDBNull(dataRow["Name"]) ? null : (System.String)dataRow["Name"];
			entity.TriggerEnumId = (System.Int16)dataRow["TriggerEnumId"];
			entity.Required = (System.Boolean)dataRow["Required"];
			// The refreshed entity counts as unchanged after this call.
			entity.AcceptChanges();
		}
		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N-Level deep.
		/// Code Customization: 
		/// 
		/// - This method can be called from BLL layer to load an entity based on a collection contained within it at the specified load level
		/// - Recursion is controlled based on DeepLoad LoadDepth value and type of Join clause
		/// - Type specific information can be sent using the last generic type
		///
		/// </summary>
		/// <param name="entity">The <see cref="IEntity"/> object to load.</param>
		/// <param name="deep">Boolean not currently used</param>
		/// <param name="deepLoadType">Type of <see cref="DeepLoadType"/> object.</param>
		/// <param name="childTypes">the types of child types to delay</param>
		/// <param name="innerList">A collection (<see cref="DeepSession.InnerList"/>) of all entities instantiated while deep loading.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored instead of throwing.
			if (entity == null)
				return;
			
			#region List<WorkflowTriggerEnum>
			// Child loads are queued here and run after all three collections are assigned, so a
			// nested load sees the whole parent first.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// CanDeepLoad checks the requested child types and the session list, which keeps a
			// relation from being loaded again in a cycle.
			if (CanDeepLoad(entity, "List<WorkflowTriggerEnum>|TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum", deepLoadType, innerList)) 
			{			
				// Triggers are reached through the link table, by this option's id.
				entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = DataRepository.WorkflowTriggerEnumProvider.GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(transactionManager, entity.TriggerOptionEnumId);
				
				// Deep recursion runs only when requested and the collection is not null; an empty
				// collection is still queued.
				if (deep && entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum != null)
				{
					deepHandles.Add("TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowTriggerEnum >) DataRepository.WorkflowTriggerEnumProvider.DeepLoad,
					new object[] { transactionManager, entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<WorkflowTriggerOption>
			// RelationshipType.OneToMany
			if (CanDeepLoad(entity, "List<WorkflowTriggerOption>|WorkflowTriggerOptionCollection", deepLoadType, innerList)) 
			{
				// Options are loaded directly by this option's id.
				entity.WorkflowTriggerOptionCollection = DataRepository.WorkflowTriggerOptionProvider.GetByTriggerOptionEnumId(transactionManager, entity.TriggerOptionEnumId);

				// Unlike the link-table relation, empty collections are skipped here; a null
				// collection would throw on Count.
				if (deep && entity.WorkflowTriggerOptionCollection.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerOptionCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowTriggerOption >) DataRepository.WorkflowTriggerOptionProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowTriggerOptionCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<WorkflowTriggerEnumXtriggerOptionEnum>
			// RelationshipType.OneToMany
			if (CanDeepLoad(entity, "List<WorkflowTriggerEnumXtriggerOptionEnum>|WorkflowTriggerEnumXtriggerOptionEnumCollection", deepLoadType, innerList)) 
			{
				// Link rows that point at this option are loaded by its id.
				entity.WorkflowTriggerEnumXtriggerOptionEnumCollection = DataRepository.WorkflowTriggerEnumXtriggerOptionEnumProvider.GetByTriggerOptionEnumId(transactionManager, entity.TriggerOptionEnumId);

				if (deep && entity.WorkflowTriggerEnumXtriggerOptionEnumCollection.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerEnumXtriggerOptionEnumCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowTriggerEnumXtriggerOptionEnum >) DataRepository.WorkflowTriggerEnumXtriggerOptionEnumProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowTriggerEnumXtriggerOptionEnumCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// Call the delegate methods that need to be deep loaded.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
			    // Each queued array matches the DeepLoad delegate signature in order: transaction,
			    // collection, deep flag, load type, child types, session.
			    pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;			
		}
		#endregion
        #region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the WorkflowTriggerOptionEnum object with criteria based of the child 
		/// property collections only N-Level deep using a TransactionManager.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="WorkflowTriggerOptionEnum"/> instance</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> enumeration values.</param>
		/// <param name="childTypes">System.Type[] Array which contains the types to Save</param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Data.DeepSession"/> instance that is used to hold a list of objects in the 
		/// object graph that have been saved.</param>
		/// <remarks>
		/// </remarks>
		public override bool DeepSave(TransactionManager transactionManager, WorkflowTriggerOptionEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity reports false without saving anything.
			if (entity == null)
				return false;
			
			// We call the Save method in the base class
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Child saves are queued so the root insert or update happens first and children can
			// take its id.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region Child Types
			
		 	#region List<WorkflowTriggerEnum>
			// The trigger collection is saved directly before being queued for a deep save, unlike
			// the other two collections.
			if (CanDeepSave(entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, "List<WorkflowTriggerEnum>|TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum", deepSaveType, innerList)) 
			{
				// Deep Save Property Collection
				if (entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum.Count > 0 || entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum.DeletedItems.Count > 0)
				{
					DataRepository.WorkflowTriggerEnumProvider.Save(transactionManager, entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum);
					deepHandles.Add("TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerEnum >) DataRepository.WorkflowTriggerEnumProvider.DeepSave,
					new object[] { transactionManager, entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion

			#region List<WorkflowTriggerOption>
			// Child ids are set before queuing so inserted children point at the root id assigned
			// by the save above.
			if (CanDeepSave(entity.WorkflowTriggerOptionCollection, "List<WorkflowTriggerOption>|WorkflowTriggerOptionCollection", deepSaveType, innerList)) 
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (WorkflowTriggerOption child in entity.WorkflowTriggerOptionCollection)
				{
					// A linked source object wins over the root, so a child attached to another
					// option keeps that option's id.
					if (child.TriggerOptionEnumIdSource != null)
					{
						child.TriggerOptionEnumId = child.TriggerOptionEnumIdSource.TriggerOptionEnumId;
					}
					else
					{
						// Without a source the child takes the root's id, which matters after an
						// insert that assigned a new id.
						child.TriggerOptionEnumId = entity.TriggerOptionEnumId;
					}
				}

				// Deep Save Property Collection
				if (entity.WorkflowTriggerOptionCollection.Count > 0 || entity.WorkflowTriggerOptionCollection.DeletedItems.Count > 0)
				{
					// Collections with only deleted items are still queued so the deletions reach
					// the database.
					deepHandles.Add("WorkflowTriggerOptionCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerOption >) DataRepository.WorkflowTriggerOptionProvider.DeepSave,
					new object[] { transactionManager, entity.WorkflowTriggerOptionCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion

			#region List<WorkflowTriggerEnumXtriggerOptionEnum>
			// Link rows take both ids from their source objects when present, and keep their own
			// values otherwise.
			if (CanDeepSave(entity.WorkflowTriggerEnumXtriggerOptionEnumCollection, "List<WorkflowTriggerEnumXtriggerOptionEnum>|WorkflowTriggerEnumXtriggerOptionEnumCollection", deepSaveType, innerList)) 
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (WorkflowTriggerEnumXtriggerOptionEnum child in entity.WorkflowTriggerEnumXtriggerOptionEnumCollection)
				{
					// The link row is not forced onto the root id; a row with no source keeps
					// whatever id it holds.
					if (child.TriggerOptionEnumIdSource != null)
					{
						child.TriggerOptionEnumId = child.TriggerOptionEnumIdSource.TriggerOptionEnumId;
					}

					if (child.TriggerEnumIdSource != null)
					{
						child.TriggerEnumId = child.TriggerEnumIdSource.TriggerEnumId;
					}
				}

				// Deep Save Property Collection
				if (entity.WorkflowTriggerEnumXtriggerOptionEnumCollection.Count > 0 || entity.WorkflowTriggerEnumXtriggerOptionEnumCollection.DeletedItems.Count > 0)
				{
					// Queued last, so link rows are saved after the triggers and options that have
					// already been saved.
					deepHandles.Add("WorkflowTriggerEnumXtriggerOptionEnumCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerEnumXtriggerOptionEnum >) DataRepository.WorkflowTriggerEnumXtriggerOptionEnumProvider.DeepSave,
					new object[] { transactionManager, entity.WorkflowTriggerEnumXtriggerOptionEnumCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			#endregion Child Types

			// Call the delegate methods that need to be deep saved.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
			    // Runs queued child saves in order of insertion; the array order must match the
			    // DeepSave delegate signature.
			    pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			// Save Root Entity through Provider, delta child items
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			// A deleted root is saved only after its children so rows that reference it are
			// handled first.
			deepHandles = null;

			// Returns true once every step has run; failures surface as exceptions, not as false.
			return true;
		}
		#endregion DeepSave Methods
		
        #region Custom Methods
        #endregion
        #region SPROCS
        #endregion SPROCS
    } // end class
} // end namespace
