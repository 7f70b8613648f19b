using System;
using System.ComponentModel;
using System.Data;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Encapsulates the 'dbo.WorkflowActionOptionOrdering' table
	/// </summary>
	[DataObject,CLSCompliant(true)]
	public class WorkflowActionOptionOrderingServiceBase : ServiceBase<WorkflowActionOptionOrdering, WorkflowActionOptionOrderingKey>
	{
		#region Exception Policy
		/// <summary>
		/// This name must match a policy defined in the Enterprise Library exception handling
		/// configuration. Every catch block in this class routes through it.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";		
		#endregion
	
		#region Default ServiceBase Settings
		/// <summary>
		/// With false, each operation asks ConnectionScope to ensure a transaction exists, and
		/// reads also take part in one.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		public WorkflowActionOptionOrderingServiceBase()
		{
		}
		
		#endregion
		
		#region factory method CreateWorkflowActionOptionOrdering
		
		/// <summary>
		///		Creates a new <see cref="WorkflowActionOptionOrdering"/> instance.
		/// </summary>
		public static WorkflowActionOptionOrdering CreateWorkflowActionOptionOrdering(System.Int16 _workflowActionOptionId, System.Int16 _ordering)
		{
			// This only builds the object in memory. Nothing is written until Insert or Save is
			// called with it.
			WorkflowActionOptionOrdering newInstance = new WorkflowActionOptionOrdering();
			newInstance.WorkflowActionOptionId = _workflowActionOptionId;
			newInstance.Ordering = _ordering;
			
			return newInstance;
		}
		
		#endregion CreateWorkflowActionOptionOrdering method


		#region SecurityContext

		
		/// <summary>
		/// This single static context is shared by every instance of the service and every thread.
		/// Each operation passes its own name to IsAuthorized, such as "Insert" or "Find".
		/// </summary>
		private static SecurityContext<WorkflowActionOptionOrdering> securityContext = new SecurityContext<WorkflowActionOptionOrdering>();
		
		public static SecurityContext<WorkflowActionOptionOrdering> SecurityContext
		{
			get { return securityContext; }
		}
		
		#endregion SecurityContext

		#region GetByWorkflowActionOptionId
		
		/// <summary>
		/// 	Gets a <see cref="WorkflowActionOptionOrdering"/> object from the DataSource based on its primary key.
		/// </summary>
        /// <param name="key"></param>
        /// <returns>Returns WorkflowActionOptionOrdering object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowActionOptionOrdering Get(WorkflowActionOptionOrderingKey key)
		{
			// The key's WorkflowActionOptionId alone identifies the row.
			return GetByWorkflowActionOptionId(key.WorkflowActionOptionId);
		}
		
		/// <summary>
		/// 	Gets a <see cref="WorkflowActionOptionOrdering"/> object from the DataSource based on its primary key.
		/// </summary>
        /// <param name="_workflowActionOptionId"></param>
        /// <returns>Returns WorkflowActionOptionOrdering object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionOrdering GetByWorkflowActionOptionId(System.Int16 _workflowActionOptionId)
		{
			// Security Check
			SecurityContext.IsAuthorized("GetByWorkflowActionOptionId");

			WorkflowActionOptionOrdering item = null;
			bool _noTran = noTranByDefault;

			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
								
				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;
				
				// Call Select method from Data Access Layer
				item = provider.WorkflowActionOptionOrderingProvider.GetByWorkflowActionOptionId(tm, _workflowActionOptionId);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				// Errors go through the configured exception policy. When it returns true, a bare
				// throw rethrows and keeps the original stack trace. When it returns false, the
				// exception is swallowed, and the method returns null for the item.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return item;
		}

		/// <summary>
		/// 	Gets a <see cref="WorkflowActionOptionOrdering"/> object from the DataSource based on its primary key.
		/// </summary>
        /// <param name="_workflowActionOptionId"></param>
        /// <param name="start">The record starting index of the page</param>
        /// <param name="pageLength">Number of rows to output in the page</param>
        /// <param name="totalCount">Output parameter filled in with total item count, valid only when list is returned.</param>
        /// <returns>Returns WorkflowActionOptionOrdering object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionOrdering GetByWorkflowActionOptionId(System.Int16 _workflowActionOptionId, int start, int pageLength, out int totalCount)
		{
			// Security Check
			SecurityContext.IsAuthorized("GetByWorkflowActionOptionId");

			// -1 marks a count that was never filled. It stays -1 if the data layer throws and the
			// policy swallows the exception.
			totalCount = -1;
			WorkflowActionOptionOrdering item = null;
			bool _noTran = noTranByDefault;
			
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				
				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;
				
				// Call Select method from Data Access Layer
				item = provider.WorkflowActionOptionOrderingProvider.GetByWorkflowActionOptionId(tm, _workflowActionOptionId, start, pageLength, out totalCount);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				// When the policy returns true, the exception is rethrown. Otherwise the method
				// returns null and totalCount keeps whatever value it had when the failure
				// happened.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return item;
		}
		
		#endregion GetByWorkflowActionOptionId


		#region GetAll
		/// <summary>
		/// 	Gets All WorkflowActionOptionOrdering objects from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public override TList<WorkflowActionOptionOrdering> GetAll()
		{
			// Security Check
			SecurityContext.IsAuthorized("GetAll");

			TList<WorkflowActionOptionOrdering> list = null;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);

				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;

				// Call Select method from Data Access Layer
				list = provider.WorkflowActionOptionOrderingProvider.GetAll(tm);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}

		/// <summary>
		/// 	Gets All WorkflowActionOptionOrdering objects from the DataSource.
		/// </summary>
		/// <param name="start">The record starting index of the page</param>
        /// <param name="pageLength">Number of rows to output in the page</param>
        /// <param name="totalCount">Output parameter filled in with total item count, valid only when list is returned.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> GetAll(int start, int pageLength, out int totalCount)
		{
			// Security Check
			SecurityContext.IsAuthorized("GetAll");

			// -1 marks a count that the data layer never set.
			totalCount = -1;
			TList<WorkflowActionOptionOrdering> list = null;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);

				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;

				// Call Select method from Data Access Layer
				list = provider.WorkflowActionOptionOrderingProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		#endregion GetAll

		#region GetPaged
		
		/// <summary>
		/// 	Gets All WorkflowActionOptionOrdering objects from the DataSource.
        /// </summary>
        /// <param name="totalCount">Output parameter filled in with total item count, valid only when list is returned.</param>
        /// <remarks>
        ///     Internally, this method makes a call into the ADO.NET pager.  This can be slower than using a pure paged stored procedure approach in SQL Server.
        ///     The advantage of this method is that you can configure your application to be vendor-agnostic.
        /// </remarks>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue puts every row in a single page. Null
			// where and order clauses leave the rows unfiltered and in the data layer's default
			// order.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of WorkflowActionOptionOrdering objects from the DataSource.
        /// </summary>
        /// <param name="start">The record starting index of the page</param>
        /// <param name="pageLength">Number of rows to output in the page</param>
        /// <param name="totalCount">Output parameter filled in with total item count, valid only when list is returned.</param>
        /// <remarks>
        ///     Internally, this method makes a call into the ADO.NET pager.  This can be slower than using a pure paged stored procedure approach in SQL Server.
        ///     The advantage of this method is that you can configure your application to be vendor-agnostic.
        /// </remarks>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order clauses give an unfiltered page in the data layer's default
			// order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
        
		///<summary>
		///	Gets a page of WorkflowActionOptionOrdering objects from the DataSource.
		///</summary>
		///<param name="whereClause">The SQL where clause to use, does not include the 'WHERE' keyword.</param>
		///<param name="orderBy">The SQL order by clause to use, do not include the 'ORDER BY' keywords.</param>
		///<param name="totalCount">Output parameter filled in with total item count, valid only when list is returned.</param>
		/// <remarks>
		///     Internally, this method makes a call into the ADO.NET pager.  This can be slower than using a pure paged stored procedure approach in SQL Server.
		///     The advantage of this method is that you can configure your application to be vendor-agnostic.
		/// </remarks>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public override TList<WorkflowActionOptionOrdering> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)		
		{
			// Security Check
			SecurityContext.IsAuthorized("GetPaged");

			// The count stays -1 if the call fails and the policy swallows the error.
			totalCount = -1;
			TList<WorkflowActionOptionOrdering> list = null;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);

				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;

				// Call Select method from Data Access Layer
				list = provider.WorkflowActionOptionOrderingProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
	
		/// <summary>
		/// 	Gets the total items count without retrieving the items using the paging built-in into the SELECT statement.  If where clause is null or
		/// 	empty string, DataRepository.GetTotalItems() is called.
		/// </summary>
		/// <param name="whereClause">The SQL where clause to use, does not include the 'WHERE' keyword.</param>
		/// <param name="totalCount">Output parameter filled in with total item count, valid only when list is returned.</param>
		/// <returns>The total item count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count is produced by fetching every matching row in one page and discarding the
			// list, so the cost grows with the number of matching rows. With a null or empty where
			// clause, all rows are counted.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;	
		}
		
		#endregion GetPaged

		#region Find

		/// <summary>
		/// 	Finds WorkflowActionOptionOrdering objects from the DataSource using the Find method
		/// 	See http://www.nettiers.com/NewDocumentation/Find.ashx for more info.
		/// </summary>
		/// <param name="whereClause">Additional where clause parameters.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> Find(string whereClause)
		{
			// Security Check
			SecurityContext.IsAuthorized("Find");

			TList<WorkflowActionOptionOrdering> list = null;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			NetTiersProvider provider = null;

			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);

				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;

				// Call Select method from Data Access Layer
				list = provider.WorkflowActionOptionOrderingProvider.Find(tm, whereClause);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}

		/// <summary>
		/// 	Finds WorkflowActionOptionOrdering objects from the DataSource using the Find method
		/// 	See http://www.nettiers.com/NewDocumentation/Find.ashx for more info.
		///		This overload also supports paging and result count.
		/// </summary>
		/// <param name="whereClause">Additional where clause parameters.</param>
		/// <param name="start">The first row of the page</param>
		/// <param name="pageLength">Number of rows to output in the page</param>
		/// <param name="totalCount">Output parameter filled in with total item count, valid only when list is returned.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>		
		public override TList<WorkflowActionOptionOrdering> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Security Check
			SecurityContext.IsAuthorized("Find");

			// -1 remains if the data layer throws and the policy swallows the exception.
			totalCount = -1;
			TList<WorkflowActionOptionOrdering> list = null;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);

				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;

				// Call Select method from Data Access Layer
				list = provider.WorkflowActionOptionOrderingProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}

		/// <summary>
		/// 	Finds WorkflowActionOptionOrdering objects from the DataSource using the Find method
		/// 	See http://www.nettiers.com/NewDocumentation/Find.ashx for more info.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters to filter by.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> Find(IFilterParameterCollection parameters)
		{
			// The cast to string chooses the orderBy overload. A bare null would be ambiguous
			// between the string and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// 	Finds WorkflowActionOptionOrdering objects from the DataSource using the Find method
		/// 	See http://www.nettiers.com/NewDocumentation/Find.ashx for more info.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters to filter by. Can be NULL.</param>
		/// <param name="sortColumns">ISortColumnCollection of sortColumns to sort by. Can be NULL.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// The sort collection's text form is passed as the order-by clause. A null sortColumns
			// gives a null clause, which means no explicit sort.
			return Find(parameters, sortColumns != null ? sortColumns.ToString() : null);
		}

		/// <summary>
		/// 	Finds WorkflowActionOptionOrdering objects from the DataSource using the Find method
		/// 	See http://www.nettiers.com/NewDocumentation/Find.ashx for more info.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters to filter by.</param>
		/// <param name="orderBy">A text string indicating how to sort the data.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// Security Check
			SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<WorkflowActionOptionOrdering> list = null;
			bool _noTran = noTranByDefault;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);

				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;

				// Call Select method from Data Access Layer
				list = provider.WorkflowActionOptionOrderingProvider.Find(tm, parameters, orderBy);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		
		/// <summary>
		/// 	Finds WorkflowActionOptionOrdering objects from the DataSource using the Find method
		/// 	See http://www.nettiers.com/NewDocumentation/Find.ashx for more info.
		///		This overload also supports paging and result count.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters to filter by. Can be NULL.</param>
		/// <param name="sortColumns">ISortColumnCollection of sortColumns to sort by. Can be NULL.</param>
		/// <param name="start">The first row of the page</param>
		/// <param name="pageLength">Number of rows to output in the page</param>
		/// <param name="count">Output parameter filled in with total item count, valid only when list is returned.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As in the non-paged overload, a null sortColumns becomes a null order-by clause.
			return Find(parameters, sortColumns != null ? sortColumns.ToString() : null, start, pageLength, out count);
		}

		/// <summary>
		/// 	Finds WorkflowActionOptionOrdering objects from the DataSource using the Find method
		/// 	See http://www.nettiers.com/NewDocumentation/Find.ashx for more info.
		///		This overload also supports paging and result count.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters to filter by. Can be NULL.</param>
		/// <param name="orderBy">A text string indicating how to sort the data.</param>
		/// <param name="start">The first row of the page</param>
		/// <param name="pageLength">Number of rows to output in the page</param>
		/// <param name="count">Output parameter filled in with total item count, valid only when list is returned.</param>
		/// <returns>Returns a typed collection of WorkflowActionOptionOrdering objects.</returns>
		public virtual TList<WorkflowActionOptionOrdering> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Security Check
			SecurityContext.IsAuthorized("Find");

			// The count stays -1 when an error is swallowed by the policy.
			count = -1;
			TList<WorkflowActionOptionOrdering> list = null;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				// Ensure there is an active Transaction in progress if not set to false by default by developer
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);

				// Get a reference to the Provider that should be used according to the Connection and Command Properties
				provider = ConnectionScope.Current.DataProvider;

				// Call Select method from Data Access Layer
				list = provider.WorkflowActionOptionOrderingProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex) 
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		#endregion Find

		#region Save

		/// <summary>
		/// 	Saves the entity to the DataSource.
		/// </summary>
		/// <param name="entity">Saves the entity to the DataSource</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowActionOptionOrdering entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException straight to the caller without touching the database, and
			// that exception never passes through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			bool success = false;
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			
			try
			{
				// Capture whether a transaction already existed before ValidateOrCreateTransaction
				// runs. Afterwards there is always one, so this flag is the only way to tell
				// whether this call created it. A transaction that this call created is committed
				// here. A transaction the caller opened is left for the caller to commit.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				success = provider.WorkflowActionOptionOrderingProvider.Insert(tm, entity);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex) 
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();

				// Any exception that isn't rethrown is swallowed, and success stays false. The
				// same applies in Update and Delete: false can mean either that the data layer
				// reported no change or that the exception policy absorbed an error.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		
		/// <summary>
		/// 	Inserts the specified entities.
		/// </summary>
		/// <param name="entityCollection">The WorkflowActionOptionOrdering objects to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowActionOptionOrdering> Insert(TList<WorkflowActionOptionOrdering> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Insert");

			// One invalid entity rejects the whole collection, so nothing is inserted. The message
			// combines the errors of all failing items.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The inserts share one transaction, so a failure on any entity rolls back the
				// earlier ones.
				provider.WorkflowActionOptionOrderingProvider.Insert(tm, entityCollection);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The same collection instance that was passed in is returned. It is also returned
			// when an error was swallowed by the policy, so returning it does not prove the insert
			// succeeded.
			return entityCollection;
		}
		
		/// <summary>
		/// 	Updates the specified entity.
		/// </summary>
		/// <param name="entity">The WorkflowActionOptionOrdering object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(WorkflowActionOptionOrdering entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Update");

			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool success = false;
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				success = provider.WorkflowActionOptionOrderingProvider.Update(tm, entity);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex) 
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		
		/// <summary>
		/// 	Updates the specified entity.
		/// </summary>
		/// <param name="entity">The WorkflowActionOptionOrdering object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionOptionOrdering> Update(TList<WorkflowActionOptionOrdering> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The updates in the collection share one transaction, and an error rolls back all
				// of them.
				provider.WorkflowActionOptionOrderingProvider.Update(tm, entityCollection);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The passed-in collection is returned even if the policy swallowed an update error.
			return entityCollection;
		}
		
		/// <summary>
		/// 	Inserts or Updates depending on the state of the object.
		/// </summary>
		/// <param name="entity">The WorkflowActionOptionOrdering object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowActionOptionOrdering Save(WorkflowActionOptionOrdering entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
				
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The data layer decides between insert and update from the entity's state. This
				// layer only checks validity and manages the transaction.
				provider.WorkflowActionOptionOrderingProvider.Save(tm, entity);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex) 
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The passed-in entity is returned as is, and the caller gets it back after a
			// swallowed failure too. Any state changes made by the data layer's Save show up on
			// this same instance.
			return entity;
		}
		
		/// <summary>
		/// 	Inserts or Updates depending on the state of the object.
		/// </summary>
		/// <param name="entity">The WorkflowActionOptionOrdering object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionOptionOrdering> Save(TList<WorkflowActionOptionOrdering> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.WorkflowActionOptionOrderingProvider.Save(tm, entityCollection);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The same collection instance is returned regardless of whether the save succeeded.
			return entityCollection;
		}
		#endregion Save

		#region Delete
		
		/// <summary>
		/// 	Deletes the specified entity.
		/// </summary>
		/// <param name="entity">The WorkflowActionOptionOrdering object to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowActionOptionOrdering entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Delete");

			// Even a delete requires the entity to pass validation, so an entity that fails its
			// rules cannot be deleted through this overload. Delete by key has no such check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			bool success = false;
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				success = provider.WorkflowActionOptionOrderingProvider.Delete(tm, entity);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex) 
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		
		/// <summary>
		/// 	Deletes the specified entity.
		/// </summary>
		/// <param name="entity">The WorkflowActionOptionOrdering object to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowActionOptionOrdering> Delete(TList<WorkflowActionOptionOrdering> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			bool _noTran = noTranByDefault;
			TransactionManager tm = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTran);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// All deletes share this one transaction, so a failure partway through undoes the
				// earlier deletes too.
				provider.WorkflowActionOptionOrderingProvider.Delete(tm, entityCollection);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The argument collection is returned whether or not the rows were actually removed.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes an item from the DataSource by its primary key.
		/// </summary>
        /// <param name="key"></param>
        public bool Delete(WorkflowActionOptionOrderingKey key)
		{
			// Only the WorkflowActionOptionId part of the key is used to find the row.
			return Delete(key.WorkflowActionOptionId);
		}
		
		/// <summary>
		/// Deletes an item from the DataSource by its primary key.
		/// </summary>
        /// <param name="_workflowActionOptionId"></param>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _workflowActionOptionId)
		{
			// Security Check
			SecurityContext.IsAuthorized("Delete");

			// This overload works from the key alone, so no entity validation takes place before
			// the delete.
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless ValidateOrCreateTransaction rather than passing
				// noTranByDefault like the entity-based overloads.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				success = provider.WorkflowActionOptionOrderingProvider.Delete(tm, _workflowActionOptionId);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex) 
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		#endregion Delete
		
		#region DeepLoad By Key

		/// <summary>
		/// 	Gets a object from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_workflowActionOptionId"></param>
		/// <param name="deep">Indicates if children should also be loaded.</param>
		/// <param name="deepLoadType">Enumeration indicating whether to include or exlcude the types specified in the second parameter.</param>
		/// <param name="childTypes">Type array indicating which child types to load (or to exclude if <c>deepLoadType</c> set to <see cref="DeepLoadType.ExcludeChildren"/>).</param>
		/// <returns>Returns a WorkflowActionOptionOrdering object.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionOrdering DeepLoadByWorkflowActionOptionId(System.Int16 _workflowActionOptionId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepLoadByWorkflowActionOptionId");

			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByWorkflowActionOptionId runs its own "GetByWorkflowActionOptionId" authorization
			// check and its own transaction handling. A caller therefore needs both that
			// permission and "DeepLoadByWorkflowActionOptionId".
			WorkflowActionOptionOrdering item = GetByWorkflowActionOptionId(_workflowActionOptionId);
			
			// When no row matches, the deep load is skipped and null is returned.
			if(item != null)
				DeepLoad( item, deep, deepLoadType, childTypes );
				
			return item;
		}
		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOptionOrdering"/> object.
		/// </summary>
        /// <param name="entity"><see cref="WorkflowActionOptionOrdering"/> object to load.</param>       
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOptionOrdering entity)
		{
			// deep is false and the type filter is empty. The call still passes through the
			// four-argument overload, so the "DeepLoad" permission applies.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOptionOrdering"/> object.
		/// </summary>
        /// <param name="entity"><see cref="WorkflowActionOptionOrdering"/> object to load.</param>
        /// <param name="deep">Indicates if children should also be loaded.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOptionOrdering entity, bool deep)
		{
			// The empty type array combined with IncludeChildren is forwarded unchanged to the
			// data layer, which interprets it.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOptionOrdering"/> object up to 1 level of children.
		/// </summary>
        /// <param name="entity"><see cref="WorkflowActionOptionOrdering"/> object to load.</param>
        /// <param name="deep">Indicates if children should also be loaded.</param>
		/// <param name="deepLoadType">Indicates if children should also be loaded.</param>
		/// <param name="childTypes">Type array indicating which child types to load (or to exclude if <c>deepLoadType</c> set to <see cref="Data.DeepLoadType.ExcludeChildren"/>).</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOptionOrdering entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			NetTiersProvider provider = null;
			try
			{
				// Deep loads neither commit nor track whether they created the transaction. They
				// only roll it back on failure.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				provider.WorkflowActionOptionOrderingProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Loads a collection of <see cref="WorkflowActionOptionOrdering"/> objects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOptionOrdering> entityCollection)
		{
			// deep is false with an empty type filter, matching the single-entity overload.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads a collection of <see cref="WorkflowActionOptionOrdering"/> objects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOptionOrdering> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a collection of <see cref="WorkflowActionOptionOrdering"/> objects.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowActionOptionOrdering"/> objects to load</param>
		/// <param name="deep">Indicates if children should also be loaded.</param>
		/// <param name="deepLoadType">Indicates if children should also be loaded.</param>
		/// <param name="childTypes">Type array indicating which child types to load (or to exclude if <c>deepLoadType</c> set to <see cref="Data.DeepLoadType.ExcludeChildren"/>).</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowActionOptionOrdering> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			NetTiersProvider provider = null;
			try
			{
				// This uses the same transaction rule as the single-entity deep load. A failure on
				// any item rolls back the open transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				provider.WorkflowActionOptionOrderingProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// Rollback transaction
				if ( tm != null && tm.IsOpen ) 
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}		

		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the WorkflowActionOptionOrdering object.
		/// </summary>
		/// <param name="entity">WorkflowActionOptionOrdering instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionOptionOrdering entity)
		{
			// IncludeChildren with an empty type array is forwarded unchanged to the data layer,
			// which decides what to save.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the WorkflowActionOptionOrdering object with criteria based of a Generic Type.
		/// </summary>
		/// <param name="entity">WorkflowActionOptionOrdering instance</param>
		/// <param name="deepSaveType">Enumeration indicating whether to include or exlcude the types specified in the second parameter.</param>
		/// <param name="childTypes">Type Array of Generic Types used as a filter.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionOptionOrdering entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepSave");

			if (!entity.IsValid)
			{
				// Unlike Insert, Update and Save, no error text is passed, so the exception
				// carries only the entity and the operation name.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// DeepSave saves the entity and the selected child types in one transaction. If
				// any part fails, the rollback below undoes the whole graph.
				tm = ConnectionScope.ValidateOrCreateTransaction();				
				provider = ConnectionScope.Current.DataProvider;
				// The return value comes from the data layer. It stays false if the policy
				// swallowed an exception.
				success = provider.WorkflowActionOptionOrderingProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex) 
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="WorkflowActionOptionOrdering"/> objects in the collection.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="WorkflowActionOptionOrdering"/> object to operate on.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowActionOptionOrdering> entityCollection)
		{
			// IncludeChildren with an empty type array is forwarded unchanged to the data layer.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="WorkflowActionOptionOrdering"/> objects in the collection.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="WorkflowActionOptionOrdering"/> object to operate on.</param>
		/// <param name="deepSaveType">Enumeration indicating whether to include or exlcude the types specified in the second parameter.</param>
		/// <param name="childTypes">Type Array of Generic Types used as a filter.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowActionOptionOrdering> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepSave");

			if (!entityCollection.IsValid)
			{
				// The collection is checked as a whole. One invalid item stops the deep save
				// before any transaction is opened.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();				
				provider = ConnectionScope.Current.DataProvider;
				// The entire collection and its children are saved under one transaction. A
				// failure on any item rolls back the items already saved in this call.
				success = provider.WorkflowActionOptionOrderingProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				// Commit transaction if we created it
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception ex) 
			{
				// Rollback transaction
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		
		#endregion		
	} // end class
} // end namespace
