using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// A ServiceBase component for a SQL styled Database Architecture
	/// This version does not include an Object Oriented model with relationships between entities.
	/// </summary>
	/// <example>
	/// Provides you with strong typed methods like methods to select, insert, update, delete and other features. Typed method for foreign keys are also included.
	/// </example>
	[DataObject, CLSCompliant(true)]
	public class WorkflowActionTypeEnumServiceBase : ServiceBase<WorkflowActionTypeEnum, WorkflowActionTypeEnumKey>
	{	
	
		/// <summary>
		/// Create a new <see cref="WorkflowActionTypeEnum"/> instance from the specified properties. 
		/// This does not save the entity into the datasource, you will have to call the <see cref="WorkflowActionTypeEnumService.Save(WorkflowActionTypeEnum)"/> method to persist the <see cref="WorkflowActionTypeEnum"/> Entity into the datasource.
		/// </summary>
		public static WorkflowActionTypeEnum CreateWorkflowActionTypeEnum(System.Int16 _actionTypeEnumId, System.String _name)
		{
			// The entity is only built in memory. It is not validated or saved until Insert or
			// Save is called.
			WorkflowActionTypeEnum entity = new WorkflowActionTypeEnum();
			entity.ActionTypeEnumId = _actionTypeEnumId;
			entity.Name = _name;
			return entity;
		}
	
		#region SecurityContext
		
		/// <summary>
		/// Provides a security context for the current methods
		/// </summary>		
		public static SecurityContext<WorkflowActionTypeEnum> SecurityContext
		{
			get { return WorkflowActionTypeEnumServiceBase.securityContext; }
		}
		/// <summary>
		/// There is one shared instance for all service instances and threads, because the field is
		/// static.
		/// </summary>
		private static SecurityContext<WorkflowActionTypeEnum> securityContext = new SecurityContext<WorkflowActionTypeEnum>();	
		
		#endregion

		/// <summary>
		/// This names the exception-handling policy applied in every catch block of this class. The
		/// name must match a policy set up in configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods. Several methods call the overload
		/// without this argument instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		#region Get methods
		
		#region GetByKey methods
		/// <summary>	
		/// 	Gets an WorkflowActionTypeEnum object from the DataSource by its Key fields. If not found, returns null.
		/// </summary>
		/// <remarks>
		///	<seealso cref="WorkflowActionTypeEnum"/>	
		///	<seealso cref="WorkflowActionTypeEnumKey"/>	
		/// </remarks>
		/// <param name="key">A <see cref="WorkflowActionTypeEnumKey"/>.</param>
		/// <returns>An instance of <see cref="WorkflowActionTypeEnum"/> if found, otherwise null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowActionTypeEnum Get(WorkflowActionTypeEnumKey key)
		{
			// A null key throws NullReferenceException here, before any permission check.
			return GetByActionTypeEnumId(key.ActionTypeEnumId);
		}
		
		/// <summary>	
		/// 	Gets an WorkflowActionTypeEnum object from the DataSource by ActionTypeEnumId index.
		/// </summary>
		/// <param name="_actionTypeEnumId"></param>
		/// <returns>An instance of <see cref="WorkflowActionTypeEnum"/> if found, otherwise null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionTypeEnum GetByActionTypeEnumId(System.Int16 _actionTypeEnumId)
		{
			// Permission is checked before the try block, so a denied call is not passed through
			// the exception policy.
			SecurityContext.IsAuthorized("GetByActionTypeEnumId");
			
			WorkflowActionTypeEnum _tmpRet = null;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try 
			{
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				dataProvider = ConnectionScope.Current.DataProvider;
				// Get an Entity from its key
				
				// Invokes method GetByActionTypeEnumId.
				_tmpRet = dataProvider.WorkflowActionTypeEnumProvider.GetByActionTypeEnumId(transactionManager, _actionTypeEnumId);
				
				return _tmpRet; 
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
								
				// True means the policy asks for a rethrow. False swallows the exception, and null
				// is returned, which callers cannot tell apart from a missing row.
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
					
				return null; 
			}
		}			
		#endregion
		
		#region GetByActionTypeEnumId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionTypeEnumId index.
		/// </summary>
		/// <remarks>
		/// <para>This method uses <see cref="DataRepository.WorkflowActionTypeEnumProvider.GetByActionTypeEnumId(TransactionManager, System.Int16, Int32, Int32, Out Int32)"/> method implemented by <see cref="DataRepository.WorkflowActionTypeEnumProvider"/>.</para>
		/// 
		/// <para> Use this method overload when retrieving data for a page whenever there can be more than <c>int32.MaxValue</c> number
		/// of rows that can be returned by the query.</para>
		/// </remarks>
		/// <param name="_actionTypeEnumId">Requested index value</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows of the query.</param>
		/// <returns>An instance of <see cref="WorkflowActionTypeEnum"/> if found, otherwise null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionTypeEnum GetByActionTypeEnumId(System.Int16 _actionTypeEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionTypeEnumId");
			
			// -1 marks a count that was never filled. It stays -1 when the provider throws and the
			// policy swallows the exception.
			totalCount = -1;
	
			WorkflowActionTypeEnum _tmpRet = null;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try 
			{
				//// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				dataProvider = ConnectionScope.Current.DataProvider;
				// Get an Entity from its key
				
				// Invokes method GetByActionTypeEnumId.
				_tmpRet = dataProvider.WorkflowActionTypeEnumProvider.GetByActionTypeEnumId(transactionManager, _actionTypeEnumId, start, pageLength, out totalCount);
				
				return _tmpRet; 
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
				
				return null; 
			}
		}
		#endregion
		
		#region Get（ALL）
		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowActionTypeEnum objects.</returns>
		public override TList<WorkflowActionTypeEnum> GetAll()
		{
			// Reads open a transaction through ValidateOrCreateTransaction but never commit it,
			// and roll it back only on failure.
			SecurityContext.IsAuthorized("GetAll");
			
			TList<WorkflowActionTypeEnum> _tmpRet = null;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try 
			{
				//// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// This returns every row unpaged, so the result size grows with the table.
				_tmpRet = dataProvider.WorkflowActionTypeEnumProvider.GetAll(transactionManager);
				
				return _tmpRet;
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
				
				// null, not an empty list, signals a swallowed failure. An empty table gives an
				// empty list from the provider.
				return null;
			}
		}
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <remarks>
		/// <para>This method uses <see cref="DataRepository.WorkflowActionTypeEnumProvider.GetAll(TransactionManager, Int32, Int32, Out Int32)"/> method implemented by <see cref="DataRepository.WorkflowActionTypeEnumProvider"/>.</para>
		/// 
		/// <para> Use this method overload when retrieving data for a page whenever there can be more than <c>int32.MaxValue</c> number
		/// of rows that can be returned by the query.</para>
		/// </remarks>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows of the query.</param>
		/// <returns>Returns a LIST of <c>WorkflowActionTypeEnum</c> class.</returns>
		public virtual TList<WorkflowActionTypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// Left at -1 if the call fails and the exception is swallowed. Otherwise the provider
			// sets it to the full row count, not the page size.
			totalCount = -1;
			TList<WorkflowActionTypeEnum> _tmpRet = null;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try 
			{
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				dataProvider = ConnectionScope.Current.DataProvider;
				
				_tmpRet = dataProvider.WorkflowActionTypeEnumProvider.GetAll(transactionManager, start, pageLength, out totalCount);
				
				return _tmpRet; 
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
				
				return null;
			}
		}
				
		#endregion
		
		/// <summary>
		/// <p>Gets all rows from the datasource and page.</p>
		/// </summary>
		/// <param name="totalCount">out・number of records</param>
		/// <returns></returns>
		public virtual TList<WorkflowActionTypeEnum> GetPaged(out int totalCount)
		{
			// Start 0 with a length of Int32.MaxValue means one page holding every row, with no
			// filter or sort.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// <p>Gets all rows from the datasource and page.</p>
		/// </summary>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out・number of records</param>
		/// <returns></returns>
		public virtual TList<WorkflowActionTypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null filter and null sort, so only the paging arguments apply.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// <p>Gets all rows from the datasource and page</p>
		/// </summary>
		/// <param name="whereClause">WHERE clause (Do not enter WHERE sllyWork)</param>
		/// <param name="orderBy">ORDER BY clause（Do not enter ORDER BY sllyWork)</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out・number of records</param>
		/// <returns></returns>
		public override TList<WorkflowActionTypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("GetPaged");
			
			// Stays -1 when the provider fails and the policy swallows the exception.
			totalCount = -1;
			TList<WorkflowActionTypeEnum> recordset = null;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			try
			{
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				dataProvider = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy are passed on as raw SQL fragments, without their
				// keywords, so their text goes into the query as given.
				recordset = dataProvider.WorkflowActionTypeEnumProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
			}

			// Null when a failure was swallowed, since recordset keeps its initial value.
			return recordset;
		}
		
		/// <summary>
		/// <p>Gets all rows from the datasource and page and return the total number of records in 'totalCount' variables.</p>
		/// </summary>
		/// <remarks>This method uses GetPaged()</remarks>
		/// <param name="whereClause">WHERE clause (Do not enter WHERE sllyWork)</param>
		/// <param name="totalCount">out・number of records</param>
		/// <returns>int number of records</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count is taken by fetching every matching row as a single page of Int32.MaxValue
			// rows, so the cost grows with the number of matches. The rows themselves are
			// discarded.
			this.GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// This is -1 when the fetch failed and the policy swallowed the exception.
			return totalCount;
		}
		#endregion
		
		#region Find methods
        /// <summary>
		/// <p>Find matching rows from the datasource.</p>
		/// </summary>
		/// <param name="whereClause">WHERE path (Do not enter WHERE sllyWork)</param>
		/// <returns>List of <c>WorkflowActionTypeEnum</c> in <see cref="TList"/></returns>
		public virtual TList<WorkflowActionTypeEnum> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<WorkflowActionTypeEnum> _TmpRet = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Find.
				_TmpRet = dataProvider.WorkflowActionTypeEnumProvider.Find(transactionManager, whereClause);
				
				return _TmpRet;
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
				
				// Null marks a swallowed failure. No match gives whatever the provider returns.
				return null;
			}
		}
		
		/// <summary>
		/// <p>Find matching rows from the datasource.</p>
		/// </summary>
		/// <remarks>
		/// <para>This method uses <see cref="DataRepository.WorkflowActionTypeEnumProvider.Find(TransactionManager, String, Int32, Int32, Out Int32)"/> method implemented by <see cref="DataRepository.WorkflowActionTypeEnumProvider"/>.</para>
		/// <para> Use this method overload when retrieving data for a page whenever there can be more than <c>Int32.MaxValue</c> number
		/// of rows that can be returned by the query.</para>
		/// </remarks>
		/// <param name="whereClause">WHERE path (Do not enter WHERE sllyWork)</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows of the query.</param>
		/// <returns>List of <c>WorkflowActionTypeEnum</c> in <see cref="TList"/></returns>
		public override TList<WorkflowActionTypeEnum>  Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Left at -1 if the provider throws and the exception is swallowed.
			totalCount = -1;
			TList<WorkflowActionTypeEnum> _TmpRet = null;
			TransactionManager transactionManager = null;
					
			NetTiersProvider dataProvider = null;
			
			try 
			{
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Find.
				_TmpRet = dataProvider.WorkflowActionTypeEnumProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
				
				return _TmpRet;
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
				
				return null;
			}
		}

		/// <summary>
		/// <p>Find matching rows from the datasource.</p>
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection</param>
		/// <returns>List of <c>WorkflowActionTypeEnum</c> in <see cref="TList"/></returns>
		public virtual TList<WorkflowActionTypeEnum> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload rather than the ISortColumnCollection
			// one, because a bare null would be ambiguous between them.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// <p>Find matching rows from the datasource.</p>
		/// </summary>
		///  <remarks>First it creates WHERE phrase from IFilterParameterCollection</remarks>
		/// <param name="parameters">IFilterParameterCollection</param>
		/// <param name="sortColumns">ISortColumnCollection</param>
		/// <returns>List of <c>WorkflowActionTypeEnum</c> in <see cref="TList"/></returns>
		public virtual TList<WorkflowActionTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. Calling ToString on null throws before the permission
			// check in the overload it calls.
			return Find(parameters, sortColumns.ToString());
		}		
		
		/// <summary>
		/// <p>Find matching rows from the datasource.</p>
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection</param>
		/// <param name="orderBy">ORDER BY clause（Do not enter ORDER BY sllyWork)</param>
		/// <returns>List of <c>WorkflowActionTypeEnum</c> in <see cref="TList"/></returns>
		public virtual TList<WorkflowActionTypeEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<WorkflowActionTypeEnum> _TmpRet = null;
			
			NetTiersProvider dataProvider = null;
			
			try 
			{
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// Invokes method Find.
				_TmpRet = dataProvider.WorkflowActionTypeEnumProvider.Find(transactionManager, parameters, orderBy);
				
				return _TmpRet;
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
				
				return null;
			}
		}
		
		/// <summary>
		/// <p>Find matching rows from the datasource.</p>
		/// </summary>
		/// <remarks>
		/// <para>This method uses <see cref="DataRepository.WorkflowActionTypeEnumProvider.Find(TransactionManager, IFilterParameterCollection, String, Int32, Int32, Out Int32)"/> method implemented by <see cref="DataRepository.WorkflowActionTypeEnumProvider"/>.</para>
		/// <para> Use this method overload when retrieving data for a page whenever there can be more than <c>Int32.MaxValue</c> number
		/// of rows that can be returned by the query.</para>
		/// </remarks>
		/// <param name="parameters">IFilterParameterCollection</param>
		/// <param name="sortColumns">ISortColumnCollection</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows of the query.</param>
		/// <returns>List of <c>WorkflowActionTypeEnum</c> in <see cref="TList"/></returns>
		public virtual TList<WorkflowActionTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, as ToString is called on it before delegating.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}		
		
		/// <summary>
		/// <p>Find matching rows from the datasource.</p>
		/// </summary>
		/// <remarks>
		/// <para>This method uses <see cref="DataRepository.WorkflowActionTypeEnumProvider.Find(TransactionManager, IFilterParameterCollection, String, Int32, Int32, Out Int32)"/> method implemented by <see cref="DataRepository.WorkflowActionTypeEnumProvider"/>.</para>	
		/// <para> Use this method overload when retrieving data for a page whenever there can be more than <c>Int32.MaxValue</c> number
		/// of rows that can be returned by the query.</para>
		/// </remarks>		
		/// <param name="parameters">IFilterParameterCollection</param>
		/// <param name="orderBy">ORDER BY clause（Do not enter ORDER BY sllyWord)</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out・the total number of records of the query.</param>
		/// <returns>List of <c>WorkflowActionTypeEnum</c> in <see cref="TList"/></returns>
		public virtual TList<WorkflowActionTypeEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{			
			SecurityContext.IsAuthorized("Find");
			// Stays -1 if the call fails and the policy swallows the exception.
			count = -1;

			TransactionManager transactionManager = null;
			TList<WorkflowActionTypeEnum> _TmpRet = null;
			
			NetTiersProvider dataProvider = null;
			
			try 
			{
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Find.
				_TmpRet = dataProvider.WorkflowActionTypeEnumProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
				
				return _TmpRet;
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))   
					throw;
				
				return null;
			}
		}
		#endregion
		
		#region Insert methods
		
		/// <summary>
		/// 	Inserts a WorkflowActionTypeEnum object into the datasource using a SQL INSERT procedure.
		/// </summary>
		/// <remarks>
		/// 	The primary key property is populated with the autogenerated key upon return.
		///	<seealso cref="WorkflowActionTypeEnum"/>
		/// </remarks>  
		/// <param name="entity">Source object to insert.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowActionTypeEnum entity)
		{
			// Validation follows the permission check, so an unauthorized caller learns nothing
			// about whether the entity was valid.
			SecurityContext.IsAuthorized("Insert");
			
			// Validates if the Entity can be persisted
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool returnResult = false;
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Insert.
				returnResult =  dataProvider.WorkflowActionTypeEnumProvider.Insert(transactionManager, entity);
					
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}					
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// If the policy swallows the exception, returnResult keeps its initial false, so
				// callers must check the return value rather than rely on an exception.
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
			}
			
			// This holds the provider's result on success, and false when a swallowed exception
			// skipped the provider call or the commit.
			return returnResult;
		}
		
		/// <summary>
		/// 	Persists a collection of WorkflowActionTypeEnum objects into the datasource using SQL INSERT procedure.
		/// </summary>
		/// <remarks>
		///	<seealso cref="WorkflowActionTypeEnum"/>
		///	<seealso cref="TList`WorkflowActionTypeEnum`"/>
		/// </remarks>  
		/// <param name="entityCollection">Object to save</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowActionTypeEnum> Insert(TList<WorkflowActionTypeEnum> entityCollection)
		{
			// The whole collection must be valid. One bad entity rejects the batch before any row
			// is written.
			SecurityContext.IsAuthorized("Insert");
			
			// Validates if the Entity can be persisted
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Insert.
				dataProvider.WorkflowActionTypeEnumProvider.Insert(transactionManager, entityCollection);
					
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
			
			// The input collection is returned even when the policy swallowed a failure. The
			// return value alone does not show whether the insert succeeded.
			return entityCollection;
		}
		#endregion

		#region Update methods
		
		/// <summary>
		/// 	Persists changes made to a WorkflowActionTypeEnum object into the datasource using a SQL UPDATE procedure.
		/// </summary>
		/// <remarks>
		///	<seealso cref="WorkflowActionTypeEnum"/>
		/// </remarks>  
		/// <param name="entity">Object to save</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(WorkflowActionTypeEnum entity)
		{
			// Permission is checked first, then validity, and both happen before a transaction
			// exists, so neither failure needs a rollback.
			SecurityContext.IsAuthorized("Update");
			// Validates if the Entity can be persisted
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool returnResult = false;
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Update.
				returnResult =  dataProvider.WorkflowActionTypeEnumProvider.Update(transactionManager, entity);
				
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}					
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// On a swallowed exception the method returns false, so an update that failed
				// looks the same as one that affected no row.
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
			
			return returnResult;
		}
		
		
		/// <summary>
		/// 	Persists a collection of WorkflowActionTypeEnum objects into the datasource using SQL UPDATE procedure.
		/// </summary>
		/// <remarks>
		///	<seealso cref="WorkflowActionTypeEnum"/>
		///	<seealso cref="TList`WorkflowActionTypeEnum`"/>
		/// </remarks>  
		/// <param name="entityCollection">Object to save</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionTypeEnum> Update(TList<WorkflowActionTypeEnum> entityCollection)
		{
			// One invalid entity rejects the whole batch update before any transaction is opened.
			SecurityContext.IsAuthorized("Update");
			
			// Validates if the Entity can be persisted
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

				
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Update.
				dataProvider.WorkflowActionTypeEnumProvider.Update(transactionManager, entityCollection);
					
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
			
			// The collection passed in is returned whether or not the update succeeded, when the
			// policy swallows the error.
			return entityCollection;
		}
		#endregion
			
		#region Save methods
		/// <summary>
		/// <p>Inserts or Updates a WorkflowActionTypeEnum object into the datasource depending of the Transaction State of the current Entity.</p>
		/// </summary>
		/// <remarks>
		/// <para>Based on it's transaction state, this method calls one of the following method :
		/// <see cref="Update(WorkflowActionTypeEnum)"/>	or
		/// <see cref="Insert(WorkflowActionTypeEnum)"/>.</para>
		/// </remarks>
		/// <param name="entity">Source object to Save.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowActionTypeEnum Save(WorkflowActionTypeEnum entity)
		{
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException straight to the caller. It never reaches the exception
			// policy and nothing is rolled back.
			SecurityContext.IsAuthorized("Save");
			
			// Validates if the Entity can be persisted
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Save.
				dataProvider.WorkflowActionTypeEnumProvider.Save(transactionManager, entity);
				
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				// Rollback runs only while the transaction is still open. A failure thrown by
				// Commit itself may leave it closed, and then there is nothing to roll back.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// HandleException returns true when the configured policy wants the exception
				// rethrown. When it returns false the exception is swallowed, and the entity is
				// returned as passed in, with no sign that the save failed.
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
			
			// The same instance that was passed in is returned, carrying any changes the provider
			// made to it during the save.
			return entity;
		}
		
		/// <summary>
		/// 	Persits a collection of WorkflowActionTypeEnum objects into the datasource using SQL UPDATE procedure.
		/// </summary>
		///	<remarks>
		///	<seealso cref="WorkflowActionTypeEnum"/>
		///	<seealso cref="TList`WorkflowActionTypeEnum`"/>
		/// </remarks>  
		/// <param name="entityCollection">Object to save</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionTypeEnum> Save(TList<WorkflowActionTypeEnum> entityCollection)
		{
			// Permission is checked outside the try block, so a denied call is never routed
			// through the layer exception policy.
			SecurityContext.IsAuthorized("Save");
			
			// Validates if the Entity can be persisted
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
				
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Save.
				dataProvider.WorkflowActionTypeEnumProvider.Save(transactionManager, entityCollection);
					
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
			
			// Returned even if the policy swallowed an exception, so success cannot be inferred
			// from this value.
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// <p>Deletes a row from the DataSource.</p>
		/// </summary>
		/// <param name="entity">Entity you want to delete</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowActionTypeEnum entity)
		{
			// An entity must pass validation even to be deleted. An invalid one is rejected before
			// any database work.
			SecurityContext.IsAuthorized("Delete");
			
			// Validates if the Entity can be persisted
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool returnResult = false;
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Delete.
				returnResult =  dataProvider.WorkflowActionTypeEnumProvider.Delete(transactionManager, entity);
					
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}					
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
			
			// False either when the provider reports nothing deleted or when an exception was
			// swallowed by the policy.
			return returnResult;
		}
		
		/// <summary>
		/// <p>Deletes a list of <c>WorkflowActionTypeEnum</c> objects from the datasource</p>
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowActionTypeEnum"/> entityCollection to Delete</param> 
		/// <returns>Returns true if the operation is successful</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowActionTypeEnum> Delete(TList<WorkflowActionTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid entity anywhere in the collection rejects the whole batch before any row
			// is deleted.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

			
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Delete.
				dataProvider.WorkflowActionTypeEnumProvider.Delete(transactionManager, entityCollection);
					
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	This method overload takes an <see cref="WorkflowActionTypeEnumKey"/> instead of an <see cref="WorkflowActionTypeEnum"/>.
		/// </remarks>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <seealso cref="WorkflowActionTypeEnumKey"/>
		public bool Delete(WorkflowActionTypeEnumKey key)
		{
			// A null key throws NullReferenceException here, before any permission check runs.
			return Delete(key.ActionTypeEnumId);
		}
		
		/// <summary>
		/// <p>Deletes a row from the DataSource.</p>
		/// </summary>
		/// <param name="_actionTypeEnumId"></param>	
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _actionTypeEnumId)
		{
			// Deleting by id skips entity validation, because only the key value is needed.
			SecurityContext.IsAuthorized("Delete");
			
			
			bool returnResult = false;
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Check if an instance of TransactionManager already exists in the 
				// current context (e.g.: another Service performed in the service layer called us).
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Invokes method Delete.
				returnResult =  dataProvider.WorkflowActionTypeEnumProvider.Delete(transactionManager, _actionTypeEnumId);
					
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
				
			}
		
			// Stays false when the policy swallows an exception, as well as when the provider
			// reports failure.
			return returnResult;
		}	
		#endregion
		

#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IWorkflowActionTypeEnum"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load an entity and all it's property collections star schema style. For example, if Customer has a list of Addresses and a list 
		/// of Orders, you could load the Customer with the Orders but not the Addresses.
		/// </remarks>
		/// <param name="_actionTypeEnumId">Requested index value</param>
		///	<param name="deep">Tells if we want to continue deep loading the hierarchy. If false, only the first level of association is deep loaded.</param>
		/// <param name="deepLoadType">Type of <see cref="DeepLoadType"/> : Includes all child properties, Includes all child properties execpt the specified type collection, Includes only the specified type collection</param>
		/// <param name="childTypes"><see cref="Type"/>[] Array of Types that are child properties contained in the DeepLoadType</param>
		/// <returns>An instance of <see cref="WorkflowActionTypeEnum"/> if found, otherwise null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionTypeEnum DeepLoadByActionTypeEnumId(System.Int16 _actionTypeEnumId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByActionTypeEnumId");
			
			WorkflowActionTypeEnum entity = null;
			
			// This flag is read but not used below. The load goes through GetByActionTypeEnumId
			// and DeepLoad, which each handle their own transaction.
			bool mustCommit = ConnectionScope.Current.HasTransaction;
			
			// Gets the entity from it's key
			entity = GetByActionTypeEnumId(_actionTypeEnumId);
		
			// For an id with no row, the method returns null without calling DeepLoad.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}

		/// <summary>
		/// Deep Loads the <see cref="IWorkflowActionTypeEnum"/> object based on the <see cref="DeepLoadType.IncludeChildren"/> option. 
		/// </summary>
		/// <remarks>
		/// Use this method to load an entity and all it's property collections star schema style. For example, if Customer has a list of Addresses and a list 
		/// of Orders, you could load the Customer with the Orders but not the Addresses using this method.
		/// <remarks>
		/// <param name="entity"><see cref="WorkflowActionTypeEnum"/> instance</param>
		///	<param name="deep">Tells if we want to continue deep loading the hierarchy. If false, only the first level of association is deep loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionTypeEnum entity)
		{
			// The defaults are no recursion past the first level, all child types, and an empty
			// type list, since the childTypes array is passed on as is.
			DeepLoad(entity, false, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IWorkflowActionTypeEnum"/> object based on the <see cref="DeepLoadType.IncludeChildren"/> option. 
		/// <remarks>
		/// Use this method to load an entity and all it's property collections star schema style. For example, if Customer has a list of Addresses and a list 
		/// of Orders, you could load the Customer with the Orders but not the Addresses using this method.
		/// <remarks>
		/// <param name="entity"><see cref="WorkflowActionTypeEnum"/> instance</param>
		///	<param name="deep">Tells if we want to continue deep loading the hierarchy. If false, only the first level of association is deep loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionTypeEnum entity, bool deep)
		{
			DeepLoad(entity, deep, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///	<summary>
		/// Deep Loads the <see cref="IWorkflowActionTypeEnum"/> object based on the <see cref="DeepLoadType"/> specified and it's related child properties.
		/// Intended for use when the goal is to load only n-level deep.
		/// <remarks>
		/// Use this method to load an entity and all it's property collections star schema style. For example, if Customer has a list of Addresses and a list 
		/// of Orders, you could load the Customer with the Orders but not the Addresses using this method.
		/// <remarks>
		/// <param name="entity"><see cref="WorkflowActionTypeEnum"/> instance</param>
		///	<param name="deep">Tells if we want to continue deep loading the hierarchy. If false, only the first level of association is deep loaded.</param>
		///	<param name="deepLoadType">Determines whether the <paramref name="childTypes"/> are to be included or excluded in the entity's deep loading.</param>
		///	<param name="childTypes">Represents the type of sub-types of properties to include or exclude. Must not be null.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionTypeEnum entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			// get an instance of TransactionManager related to the current transaction (if any).
			TransactionManager transactionManager = null;

			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Deep loads only read, so no commit follows. A transaction created here is rolled
				// back only on failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Performs the DeepLoad operation.
				dataProvider.WorkflowActionTypeEnumProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// When the policy swallows the exception, the entity may be left partly loaded
				// with no sign of failure.
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Loads the <see cref="IList&lt;WorkflowActionTypeEnum&gt;"/> object based on the <see cref="DeepLoadType.IncludeChildren"/> option. 
		/// </summary>
		/// <remarks>
		/// Use this method to load an entity and all it's property collections star schema style. For example, if Customer has a list of Addresses and a list 
		/// of Orders, you could load the Customer with the Orders but not the Addresses using this method.
		/// <remarks>
		/// <param name="entityCollection"><see cref="WorkflowActionTypeEnum"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionTypeEnum> entityCollection)
		{
			DeepLoad(entityCollection, false, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		}

		/// <summary>
		/// Deep Loads the <see cref="IList&lt;WorkflowActionTypeEnum&gt;"/> object based on the <see cref="DeepLoadType.IncludeChildren"/> option. 
		/// </summary>
		/// <remarks>
		/// Use this method to load an entity and all it's property collections star schema style. For example, if Customer has a list of Addresses and a list 
		/// of Orders, you could load the Customer with the Orders but not the Addresses using this method.
		/// <remarks>
		/// <param name="entityCollection"><see cref="WorkflowActionTypeEnum"/> instance</param>
		///	<param name="deep">Tells if we want to continue deep loading the hierarchy. If false, only the first level of association is deep loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionTypeEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		}

		/// <summary>
		/// Deep Loads the <see cref="IList&lt;WorkflowActionTypeEnum&gt;"/> object based on the <see cref="DeepLoadType"/> specified and it's related child properties.
		/// Intended for use when the goal is to load only n-level deep.
		/// <remarks>
		/// Use this method to load an entity and all it's property collections star schema style. For example, if Customer has a list of Addresses and a list 
		/// of Orders, you could load the Customer with the Orders but not the Addresses using this method.
		/// <remarks>
		/// <param name="entityCollection"><see cref="WorkflowActionTypeEnum"/> instance</param>
		///	<param name="deep">Tells if we want to continue deep loading the hierarchy. If false, only the first level of association is deep loaded.</param>
		///	<param name="deepLoadType">Determines whether the <paramref name="childTypes"/> are to be included or excluded in the entity's deep loading.</param>
		///	<param name="childTypes"><see cref="Type"/>[] Array of Types that are child properties contained in the DeepLoadType</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowActionTypeEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			// get an instance of TransactionManager related to the current transaction (if any).
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Reads only, so nothing is committed here, and the transaction is touched only to
				// roll back after a failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Performs the DeepLoad operation.
				dataProvider.WorkflowActionTypeEnumProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// When the exception is swallowed, some entities in the collection may be loaded
				// and others not.
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
			}
		}	
#endregion


#region DeepSave Methods

		///	<summary>
		/// <p>Deep Save the <see cref="WorkflowActionTypeEnum"/> object and all child properties that are modified or new records.</p>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionTypeEnum entity)
		{
			// This overload passes DeepSaveType.ExcludeChildren with an empty type list to the
			// full overload.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		///	<summary>
		/// <p>Deep Save the <see cref="WorkflowActionTypeEnum"/> object and all child properties that are modified or new records.</p>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionTypeEnum entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Unlike Save, this exception carries no error text from the entity.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Validates if the Entity can be persisted
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool returnResult = false;
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Read before ValidateOrCreateTransaction so that an outer transaction is not
				// committed here.
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();		
				dataProvider = ConnectionScope.Current.DataProvider;
				// Related records are saved in the same transaction as the entity, so a failure in
				// any of them rolls back the whole deep save.
				returnResult = dataProvider.WorkflowActionTypeEnumProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
			
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
			}
			// False on a swallowed exception. Otherwise this is the provider's result.
			return returnResult;
		}
		
		///	<summary>
		/// <p>Deep Save the <see cref="List(of WorkflowActionTypeEnum)"/> object and all child properties that are modified or new records.</p>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowActionTypeEnum> entityCollection)
		{
			// This overload passes DeepSaveType.ExcludeChildren with an empty type list to the
			// full overload.
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		///	<summary>
		/// <p>Deep Save the <see cref="TList(of WorkflowActionTypeEnum)"/> object and all child properties that are modified or are new records.</p>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowActionTypeEnum> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// One invalid entity rejects the whole deep save before any transaction is opened.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Validates if the Entity can be persisted
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool returnResult = false;
			bool alreadyHasTransaction = false;
			TransactionManager transactionManager = null;
			
			NetTiersProvider dataProvider = null;
			
			try	
			{
				// Captured before a transaction may be created, so the commit below applies only
				// to a transaction owned by this call.
				alreadyHasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get Transaction if any or create new if no TransactionScope is set.
				// If the Application sets background transactions, this method will use it. Background transactions must be enabled using the TransactionScope class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();		
				dataProvider = ConnectionScope.Current.DataProvider;
				returnResult = dataProvider.WorkflowActionTypeEnumProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
			
				// Commit the transaction if this instance of transactionManager was create localy, otherwise the transaction will be
				// pushed back in TransactionScope instance by calling TransactionManagerBase.Dispose()
				// Mark transaction as complete to inform other services that no other operations are 
				// needed outside the scope of the current operation.
				if (!alreadyHasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}				
			}
			catch (System.Exception exptr)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exptr, layerExceptionPolicy))
					throw;
			}
			
			// False when the policy swallows an exception. Otherwise this is the provider's
			// result.
			return returnResult;
		}	
		#endregion
	}
}
