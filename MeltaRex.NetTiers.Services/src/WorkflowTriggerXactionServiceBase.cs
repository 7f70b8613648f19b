using System;
using System.Data;
using System.ComponentModel;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	This service wraps the WorkflowTriggerXactionProvider object and provides
	/// a Transaction maangement around the methods.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class WorkflowTriggerXactionServiceBase : ServiceBase<WorkflowTriggerXaction, WorkflowTriggerXactionKey>
	{
		#region Security properties and functions

		/// <summary>
		/// One security context is shared by every instance and thread of this service, because the
		/// field is static. Each method asks it about an operation name such as "Find" or "Delete",
		/// so those names have to match whatever rules the context is set up with.
		/// </summary>
		private static SecurityContext<WorkflowTriggerXaction> securityContext = new SecurityContext<WorkflowTriggerXaction>();

		/// <summary>
		/// This must match an exception policy name in the Enterprise Library configuration.
		/// DomainUtil.HandleException applies that policy to every error caught in this class.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here. The Delete-by-key and
		/// DeepSave methods call the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		///<summary>
		/// Gets the workflow trigger xaction security context.
		///</summary>
		public static SecurityContext<WorkflowTriggerXaction> SecurityContext
		{
			// Returns the same static instance every time, so anything set on it applies to all
			// callers.
			get {return securityContext;}
		}
		#endregion
		
		#region Factory create methods
		
		///<summary>
		///  Creates a new <see cref="WorkflowTriggerXaction"/> object.
		///</summary>
		public static WorkflowTriggerXaction CreateWorkflowTriggerXaction(short _triggerEnumId, short _actionEnumId)
		{
			// Only the two key columns are set here. Both fields together form the
			// WorkflowTriggerXactionKey, so the same pair names the same record.
			WorkflowTriggerXaction entity = new WorkflowTriggerXaction();
			entity.TriggerEnumId = _triggerEnumId;
			entity.ActionEnumId = _actionEnumId;
			return entity;
		}

		#endregion

		#region Get By Index Functions

		/// <summary>
		///	This method wraps the 'GetByTriggerEnumId' stored procedure. 
		/// </summary>
		/// <param name="_triggerEnumId"> A <c>System.Int16</c> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<WorkflowTriggerXaction> GetByTriggerEnumId(System.Int16 _triggerEnumId)
		{
			// Authorization runs before any connection or transaction work, so an exception from
			// it leaves nothing to roll back.
			SecurityContext.IsAuthorized("GetByTriggerEnumId");	
			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Reuses the transaction already in ConnectionScope if there is one, otherwise
				// opens one. Read methods never commit, and they roll back only on failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// The provider result is copied into a new TList, so the caller gets a list that
				// is separate from the provider's own.
				returnValue = new TList<WorkflowTriggerXaction>(currentProvider.WorkflowTriggerXactionProvider.GetByTriggerEnumId(transactionManager, _triggerEnumId));	
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				// A true result means the policy wants the exception rethrown. With false the
				// exception is swallowed and the method returns null.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// This is null when the exception policy swallowed a failure, so callers must not take
			// null to mean "no rows" only.
			return returnValue;
		} // end GetByTriggerEnumId

		/// <summary>
		/// 	Gets a page of 'WorkflowTriggerXaction' objects from the data source using the
		///     the foreign key value and other parameters.
		/// </summary>
		/// <param name="_triggerEnumId">A <c>System.Int16</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerXaction&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<WorkflowTriggerXaction> GetByTriggerEnumId(System.Int16 _triggerEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTriggerEnumId");	
			// Preset to -1 so that, if the policy swallows a failure, the caller can tell a failed
			// count apart from a real count of zero.
			totalCount = -1;

			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// The provider fills totalCount with the number of matching rows for this trigger,
				// not the length of the returned page.
				returnValue = new TList<WorkflowTriggerXaction>(currentProvider.WorkflowTriggerXactionProvider.GetByTriggerEnumId(transactionManager, _triggerEnumId, start, pageLength, out totalCount));	
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				// If the policy swallows the error, totalCount keeps the -1 set above unless the
				// provider had already assigned it before failing.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		
			return returnValue;
		} // end GetByTriggerEnumId

				

		/// <summary>
		///	This method wraps the 'GetByActionEnumId' stored procedure. 
		/// </summary>
		/// <param name="_actionEnumId"> A <c>System.Int16</c> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<WorkflowTriggerXaction> GetByActionEnumId(System.Int16 _actionEnumId)
		{
			// Checked under the operation name "GetByActionEnumId", separately from the trigger
			// lookups.
			SecurityContext.IsAuthorized("GetByActionEnumId");	
			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// Copied into a new TList, just as in the trigger lookup.
				returnValue = new TList<WorkflowTriggerXaction>(currentProvider.WorkflowTriggerXactionProvider.GetByActionEnumId(transactionManager, _actionEnumId));	
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end GetByActionEnumId

		/// <summary>
		/// 	Gets a page of 'WorkflowTriggerXaction' objects from the data source using the
		///     the foreign key value and other parameters.
		/// </summary>
		/// <param name="_actionEnumId">A <c>System.Int16</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerXaction&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<WorkflowTriggerXaction> GetByActionEnumId(System.Int16 _actionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionEnumId");	
			// -1 marks a failed or never-completed count, as in the other paged methods.
			totalCount = -1;

			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// totalCount is the full number of rows for this action, independent of start and
				// pageLength.
				returnValue = new TList<WorkflowTriggerXaction>(currentProvider.WorkflowTriggerXactionProvider.GetByActionEnumId(transactionManager, _actionEnumId, start, pageLength, out totalCount));	
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		
			return returnValue;
		} // end GetByActionEnumId

				
		/// <summary>
		/// 	Gets a <see cref="WorkflowTriggerXaction"/> instance from the data source by primary key.
		/// </summary>
		/// <param name="key">A <see cref="WorkflowTriggerXactionKey"/> instance that contains the primary key to get a <see cref="WorkflowTriggerXaction"/> instance for.</param>
		/// <returns>A <see cref="WorkflowTriggerXaction"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override WorkflowTriggerXaction Get(WorkflowTriggerXactionKey key)
		{
			// No authorization is checked here. The call below checks it under
			// "GetByTriggerEnumIdActionEnumId", so a rule for "Get" has no effect.
			return GetByTriggerEnumIdActionEnumId(key.TriggerEnumId, key.ActionEnumId);
		}

		/// <summary>
		///	This method wraps the 'GetByTriggerEnumIdActionEnumId' stored procedure. 
		/// </summary>
		/// <param name="_triggerEnumId"> A <c>System.Int16</c> instance.</param>
		/// <param name="_actionEnumId"> A <c>System.Int16</c> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			// The two IDs together are the primary key, so at most one record matches.
			SecurityContext.IsAuthorized("GetByTriggerEnumIdActionEnumId");	
			WorkflowTriggerXaction returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// Returns null when no row has this trigger and action pair, as well as when the
				// policy swallows an error.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.GetByTriggerEnumIdActionEnumId(transactionManager, _triggerEnumId, _actionEnumId);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end GetByTriggerEnumIdActionEnumId

		/// <summary>
		///	This method wraps the 'GetByTriggerEnumIdActionEnumId' stored procedure. 
		/// </summary>
		/// <param name="_triggerEnumId"> A <c>System.Int16</c> instance.</param>
		/// <param name="_actionEnumId"> A <c>System.Int16</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(System.Int16 _triggerEnumId, System.Int16 _actionEnumId, int start, int pageLength, out int totalCount)
		{
			// The paged form of the key lookup still returns a single entity. start and pageLength
			// only pass through to the provider.
			SecurityContext.IsAuthorized("GetByTriggerEnumIdActionEnumId");	
			// -1 until the provider sets it.
			totalCount = -1;
			WorkflowTriggerXaction returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// totalCount comes from the provider. For a key lookup it can only be 0 or 1 when
				// the call succeeds.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.GetByTriggerEnumIdActionEnumId(transactionManager, _triggerEnumId, _actionEnumId, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end GetByTriggerEnumIdActionEnumId
		#endregion Get By Index Functions
		
		#region Get All Functions
		///<summary>
		/// Returns the complete set of workflow trigger xaction objects.
		///</summary>
		public override TList<WorkflowTriggerXaction> GetAll() 
		{ 
			// The unpaged GetAll returns every row in one list. On large tables, use the paged
			// overload.
			SecurityContext.IsAuthorized("GetAll");	
			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// Unlike the index lookups, the provider's list is returned as is, without being
				// copied into a new TList.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.GetAll(transactionManager);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Get All

		/// <summary>
		/// 	Gets All <see cref="WorkflowTriggerXaction"/> objects
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of workflow trigger xaction objects of this type.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerXaction&gt;"/> instance.</returns>
		public virtual TList<WorkflowTriggerXaction> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");	
			// -1 stays if the policy swallows a failure.
			totalCount = -1;

			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// totalCount is the total row count of the table, not the page size.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		
			return returnValue;
		}
		#endregion Get All Functions

		#region Paged Get By Functions
		/// <summary>
		///		Gets a page of 'WorkflowTriggerXaction' objects from the data source taking into account any foreign key values.
		///</summary>
		/// <param name="totalCount">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerXaction&gt;"/> instance.</returns>
		public virtual TList<WorkflowTriggerXaction> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length asks for every row. The null filter
			// and null order mean no WHERE and no ORDER BY are supplied.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}


		/// <summary>
		/// 	Gets a page of <see cref="WorkflowTriggerXaction"/> objects from the data source taking into account any foreign key values.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of workflow trigger xaction objects of this type.</param>
		public virtual TList<WorkflowTriggerXaction> GetPaged(int start, int pageLength, out int totalCount)
		{
			// A null filter and a null order, so only start and pageLength limit the rows.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of <see cref="WorkflowTriggerXaction"/> objects from the data source using a filter.
		/// </summary>
		/// <param name="whereClause">Contains the parameterized Where clause SQL statement to filter results on.</param>
		/// <param name="orderBy">Contains the Order By clause SQL statement which forces the results to be sorted in a particular order, i.e. 'LastName DESC, FirstName ASC'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		public override TList<WorkflowTriggerXaction> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Every GetPaged overload ends here, so "GetPaged" is the one operation name checked
			// for all of them.
			SecurityContext.IsAuthorized("GetPaged");	
			totalCount = -1;

			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy go to the provider as SQL text, so they have to be valid
				// for the data source.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		
			// Null if the policy swallowed a failure, with totalCount still at -1.
			return returnValue;
		} // end GetPaged

		/// <summary>
		///		Gets the total number of <see cref="WorkflowTriggerXaction"/> objects using a filter.
		///</summary>
		///<param name="whereClause">The filter to use when searching for workflow trigger xaction objects.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This loads every matching row only to read the count, so its cost grows with the
			// size of the result. The list returned is discarded.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// The same number is both returned and written to the out parameter. It is -1 if the
			// policy swallowed a failure.
			return totalCount;
		}

		#endregion Paged Get By Functions

		#region Find Functions
		
		/// <summary>
		/// Find Method. 
		/// <br/>
		/// Finds 'WorkflowTriggerXaction' objects using a <c>Where</c> clause.
		/// </summary>
		/// <param name="whereClause">Contains the parameterized Where clause SQL statement to filter results on.</param>
		public virtual TList<WorkflowTriggerXaction> Find(string whereClause)
		{
			// All Find overloads check the single operation name "Find".
			SecurityContext.IsAuthorized("Find");	
			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// whereClause is passed to the provider unchanged.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.Find(transactionManager, whereClause);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Find Method
		
		/// <summary>
		/// Find Method. 
		/// <br/>
		/// Finds 'WorkflowTriggerXaction' objects using a <c>Where</c> clause.
		/// </summary>
		/// <param name="whereClause">Contains the parameterized Where clause SQL statement to filter results on.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		public override TList<WorkflowTriggerXaction> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");	
			// -1 means no count was produced.
			totalCount = -1;
			TList<WorkflowTriggerXaction> returnValue = null;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// totalCount counts every row matching whereClause, not only this page.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Find Method

				
		/// <summary>
		/// Finds 'WorkflowTriggerXaction' objects using a collection of <see cref="IFilterParameter"/> instances.
		/// </summary>
		/// <param name="parameters">The <c>IFilterParameter</c> objects used to find workflow trigger xaction objects.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerXaction&gt;"/> instance with the results.</returns>
		public virtual TList<WorkflowTriggerXaction> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string overload. Without it, a null literal would match both the
			// string and the ISortColumnCollection overloads and would not compile.
			return Find(parameters, (string) null);
		}
				
		/// <summary>
		/// Finds 'WorkflowTriggerXaction' objects using a collection of <see cref="IFilterParameter"/> instances.
		/// </summary>
		/// <param name="parameters">The <c>IFilterParameter</c> objects used to find workflow trigger xaction objects.</param>
		/// <param name="sortColumns"> Determines the sort order of the returned rows. </param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerXaction&gt;"/> instance with the results.</returns>
		public virtual TList<WorkflowTriggerXaction> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it directly, which would
			// throw NullReferenceException. Its text becomes the ORDER BY.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Finds 'WorkflowTriggerXaction' objects using a collection of <see cref="IFilterParameter"/> instances.
		/// </summary>
		/// <param name="parameters">The <c>IFilterParameter</c> objects used to find workflow trigger xaction objects.</param>
		/// <param name="orderBy"> Determines the sort order of the returned rows. </param>
		public virtual TList<WorkflowTriggerXaction> Find(IFilterParameterCollection parameters, string orderBy )
		{
			// The filter collection is handed to the provider, which builds the query from it.
			SecurityContext.IsAuthorized("Find");	
			TransactionManager transactionManager = null;
			TList<WorkflowTriggerXaction> returnValue = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// attempts to open a new transaction if not already within a 
				// with the scope of a transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// A null orderBy leaves the order to the data source.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Find Method

		/// <summary>
		/// Finds 'WorkflowTriggerXaction' objects using a collection of <see cref="IFilterParameter"/> instances.
		/// </summary>
		/// <param name="parameters">The <c>IFilterParameter</c> objects used to find workflow trigger xaction objects.</param>
		/// <param name="sortColumns"> Determines the sort order of the returned rows. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerXaction&gt;"/> instance.</returns>
		public virtual TList<WorkflowTriggerXaction> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As above, sortColumns must not be null. Its ToString text is used as the ORDER BY
			// for the paged query.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Finds 'WorkflowTriggerXaction' objects using a collection of <see cref="IFilterParameter"/> instances.
		/// </summary>
		/// <param name="parameters">The <c>IFilterParameter</c> objects used to find workflow trigger xaction objects.</param>
		/// <param name="orderBy"> Determines the sort order of the returned rows. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of 'WorkflowTriggerXaction' objects of this type.</param>
		public virtual TList<WorkflowTriggerXaction> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");	
			// This overload names its out parameter count but follows the same -1 convention as
			// totalCount.
			count = -1;
			TransactionManager transactionManager = null;
			TList<WorkflowTriggerXaction> returnValue = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// attempts to open a new transaction if not already within a 
				// with the scope of a transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// count is the number of rows matching the filter across all pages.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Find Method

		#endregion Find Functions
		
		#region Insert Methods
		
		///<summary>
		/// Inserts a workflow trigger xaction into the data source.
		///</summary>
		/// <param name="entity"><see cref="WorkflowTriggerXaction"/> instance.</param>
		/// <remarks>After insertion, the <see cref="WorkflowTriggerXaction"/> instance becomes the IEntity instance returned from the service provider.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(WorkflowTriggerXaction entity)
		{
			// Authorization comes first, then validation. An unauthorized caller never reaches the
			// validity check.
			SecurityContext.IsAuthorized("Insert");	
			// Validation happens outside the try block. EntityNotValidException therefore skips
			// the exception policy and is thrown before any transaction exists.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			bool returnValue = false;
			// Records whether the caller already owns a transaction. Only a transaction this
			// method opened may be committed here.
			bool isBorrowedTransaction = false;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;

			try
			{
				// Must be read before ValidateOrCreateTransaction. Afterwards a transaction always
				// exists, and this method could no longer tell whether it opened it.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// The provider may update the entity passed in, for example with values produced
				// by the data source.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.Insert(transactionManager, entity);

				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				// When the policy swallows the error, false is returned and the caller's
				// transaction, if any, has already been rolled back.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Insert


		
		///<summary>
		/// Inserts a workflow trigger xaction into the data source using a collection of <see cref="WorkflowTriggerXaction"/> instances.
		///</summary>
		/// <param name="entityCollection"><see cref="WorkflowTriggerXaction"/> collection.</param>
		/// <returns>The processed collection.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<WorkflowTriggerXaction> Insert(TList<WorkflowTriggerXaction> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");	
			
			// Validity of the whole list is checked up front, so one invalid item stops the insert
			// before any row is written.
			if (!entityCollection.IsValid)
			{
				// The message collects the errors of every invalid item in the list.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Captured before the transaction call, for the same reason as in the single
				// Insert.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.WorkflowTriggerXactionProvider.Insert(transactionManager, entityCollection);

				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The same list passed in is returned, whether the insert succeeded or the policy
			// swallowed a failure. The return value says nothing about success.
			return entityCollection;
		} // end Insert

		#endregion Inserts
		
		#region Update methods
		
		///<summary>
		/// Updates an existing workflow trigger xaction.
		///</summary>
		/// <param name="entity"><see cref="WorkflowTriggerXaction"/> instance.</param>
		/// <returns>Returns true if update succeeds.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(WorkflowTriggerXaction entity)
		{
			SecurityContext.IsAuthorized("Update");	
			// An invalid entity throws before any transaction is opened and is not passed through
			// the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool returnValue = false;
			bool isBorrowedTransaction = false;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;

			try
			{
				// Read before the transaction call so the commit below only happens when this
				// method opened the transaction.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// The result is the provider's success flag. It stays false if the policy swallows
				// an error.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.Update(transactionManager, entity);

				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Update


		///<summary>
		/// Updates a list of existing <see cref="WorkflowTriggerXaction"/> instances.
		///</summary>
		/// <param name="entityCollection"><see cref="WorkflowTriggerXaction"/> collection.</param>
		/// <returns>The processed collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<WorkflowTriggerXaction> Update(TList<WorkflowTriggerXaction> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");	

			// One invalid item rejects the whole update.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Captured before the transaction call, for the same reason as above.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.WorkflowTriggerXactionProvider.Update(transactionManager, entityCollection);
					
				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The same list is returned whatever the outcome.
			return entityCollection;
		} // end Update
		
		#endregion Update methods
	
	
		#region Save methods
		///<summary>
		/// Saves a single instance of a <see cref="WorkflowTriggerXaction"/> using the current Connection and Transaction in the <see cref="ConnectionScope"/>.
		///</summary>
		/// <param name="entity"><see cref="WorkflowTriggerXaction"/> instance.</param>
		/// <returns>Returns the saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override WorkflowTriggerXaction Save(WorkflowTriggerXaction entity)
		{
			SecurityContext.IsAuthorized("Save");	
			// Checked under "Save", separately from "Insert" and "Update", even though the
			// provider decides which of those to perform.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;

			try
			{
				// Captured before the transaction call, for the same reason as above.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

        		// The provider's return value is ignored. The method returns the entity it was
        		// given.
        		currentProvider.WorkflowTriggerXactionProvider.Save(transactionManager, entity);
				
				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// Returned even when the save failed and the policy swallowed the error, so a returned
			// entity does not prove it was saved.
			return entity;
		} // end Save

		///<summary>
		/// Saves a list of <see cref="WorkflowTriggerXaction"/> instances inside a data source transaction.
		///</summary>
		/// <param name="entityCollection"><see cref="WorkflowTriggerXaction"/> collection.</param>
		/// <returns>The processed collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<WorkflowTriggerXaction> Save(TList<WorkflowTriggerXaction> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");	

			// One invalid item rejects the whole save.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Captured before the transaction call, for the same reason as above.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.WorkflowTriggerXactionProvider.Save(transactionManager, entityCollection);

				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The same list is returned whatever the outcome.
			return entityCollection;
		} // end Save
		#endregion Save methods

		#region Delete Methods

		///<summary>
		/// Deletes a <see cref="WorkflowTriggerXaction"/> from the data source.
		///</summary>
		/// <param name="entity"><see cref="WorkflowTriggerXaction"/> instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(WorkflowTriggerXaction entity)
		{
			SecurityContext.IsAuthorized("Delete");	
			// Deleting an entity requires it to pass validation. Deleting by key does not.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool returnValue = false;
			bool isBorrowedTransaction = false;
			
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;

			try
			{
				// Captured before the transaction call, for the same reason as above.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				returnValue = currentProvider.WorkflowTriggerXactionProvider.Delete(transactionManager, entity);

				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		} // end Delete
		
		/// <summary>
		/// 	Deletes a list of <see cref="WorkflowTriggerXaction"/> instances from the data source.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowTriggerXaction"/> collection.</param>
		/// <returns>The processed collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<WorkflowTriggerXaction> Delete(TList<WorkflowTriggerXaction> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");	

			// One invalid item blocks deletion of the whole list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Captured before the transaction call, for the same reason as above.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.WorkflowTriggerXactionProvider.Delete(transactionManager, entityCollection);

				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The same list is returned whatever the outcome.
			return entityCollection;
		} // end Delete
		
		
		/// <summary>
		/// 	Deletes a <see cref="WorkflowTriggerXaction"/> from the data source by primary key.
		/// </summary>
		/// <param name="key">A <see cref="WorkflowTriggerXactionKey"/> instance that contains the primary key to delete a <see cref="WorkflowTriggerXaction"/> instance for.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(WorkflowTriggerXactionKey key)
		{
			// Unpacks the composite key. Authorization happens in the overload it calls.
			return Delete(key.TriggerEnumId, key.ActionEnumId);
		}

		/// <summary>
		/// 	Deletes a <see cref="WorkflowTriggerXaction"/> from the data source by primary key.
		/// </summary>
		/// <param name="_triggerEnumId">. Primary Key.</param>
		/// <param name="_actionEnumId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			// Checked under the same "Delete" name as entity deletes. No entity validation
			// applies.
			SecurityContext.IsAuthorized("Delete");	

			bool returnValue = false;
			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;

			try
			{
				// Captured before the transaction call, for the same reason as above.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				// This call uses the overload of ValidateOrCreateTransaction without
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// Returns the provider's flag for whether a row with this key was removed.
				returnValue = currentProvider.WorkflowTriggerXactionProvider.Delete(transactionManager, _triggerEnumId, _actionEnumId);
				
				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}

		
		#endregion Delete Methods

		#region DeepLoad methods

		/// <summary>
		/// Deep Loads by Key.
		/// </summary>
		/// <param name="_triggerEnumId"></param> 
		/// <param name="_actionEnumId"></param>
		/// <param name="deep"></param>
		/// <param name="deepLoadType">Type of deep load method to use.</param>
		/// <param name="childTypes">Type array of child types to deep load. Tyoes not included will be excluded.</param>
		/// <returns>returns the entity, deep loaded if it was found</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual WorkflowTriggerXaction DeepLoadByTriggerEnumIdActionEnumId(System.Int16 _triggerEnumId, System.Int16 _actionEnumId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Both "DeepLoadByTriggerEnumIdActionEnumId" and the "GetByTriggerEnumIdActionEnumId"
			// and "DeepLoad" checks in the calls below must pass. The fetch and the deep load run
			// as two separate service calls.
			SecurityContext.IsAuthorized("DeepLoadByTriggerEnumIdActionEnumId");	
			// determines whether we are already inside a transaction
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
		
			// gets the entity
			WorkflowTriggerXaction entity = GetByTriggerEnumIdActionEnumId(_triggerEnumId, _actionEnumId);
		
			// if the entity was found, deep load it
			if( entity != null ) DeepLoad(entity, deep, deepLoadType, childTypes);
		
			// return the entity
			return entity;
		} // end DeepLoadByTriggerEnumIdActionEnumId
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowTriggerXactionServiceBase.DeepLoad(WorkflowTriggerXaction, System.Boolean, DeepLoadType, Type[])"/> method with the specified optional parameters.
        /// </summary>
		/// <param name="entity">The <see cref="WorkflowTriggerXaction"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(WorkflowTriggerXaction entity)
		{
			// A shallow load, with ExcludeChildren and no child types.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowTriggerXactionServiceBase.DeepLoad(WorkflowTriggerXaction, System.Boolean, DeepLoadType, Type[])"/> method with the specified optional parameters.
        /// </summary>
		/// <param name="entity">The <see cref="WorkflowTriggerXaction"/> object to load.</param>
		/// <param name="deep">Boolean. True = Deeply load nested entities (E.g. Load child objects, load into hashtables).  False = Only get the specific object and do not load any nested entities (Sql Deep Load method called DeepLoad()).</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(WorkflowTriggerXaction entity, bool deep)
		{
			// Child types are still excluded. Only the deep flag is passed through.
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Final Deep load method.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerXaction"/></param>
		/// <param name="deep">True will conduct a deep load, false will conduct a shallow load.</param>
		/// <param name="deepLoadType">Type of deep load method to use.</param>
		/// <param name="childTypes">Type array of child types to deep load. Tyoes not included will be excluded.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(WorkflowTriggerXaction entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The entity is filled in place, and nothing is returned. Failures that the policy
			// swallows leave it partly or not at all loaded.
			SecurityContext.IsAuthorized("DeepLoad");	
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Like the reads, this never commits. It only rolls back on failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.WorkflowTriggerXactionProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);	
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		} // end DeepLoad

        /// <summary>
        /// 	Deep Loads a collection of <see cref="WorkflowTriggerXaction"/> children objects from the data source
        /// </summary>
        /// <param name="entityCollection">Workflow trigger xaction objects to load child objects for.</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual void DeepLoad(TList<WorkflowTriggerXaction> entityCollection)
        {
            // The collection defaults match the single-entity DeepLoad defaults.
            DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
        }
		
        /// <summary>
        /// 	Deep Loads a collection of <see cref="WorkflowTriggerXaction"/> children objects from the data source
        /// </summary>
        /// <param name="entityCollection">Workflow trigger xaction objects to load child objects for.</param>
        /// <param name="deep">Boolean. True = Deeply load nested entities (E.g. Load child objects, load into hashtables)   False = Only get the specific object and do not load any nested entities (Sql Deep Load method called DeepLoad())</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual void DeepLoad(TList<WorkflowTriggerXaction> entityCollection, bool deep)
        {
            DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
        }

		/// <summary>
		/// 	Deep Loads a collection of <see cref="WorkflowTriggerXaction"/> children objects from the data source
		/// </summary>
		/// <param name="entityCollection">Workflow trigger xaction objects to load child objects for.</param>
		/// <param name="deep">Boolean. True = Deeply load nested entities (E.g. Load child objects, load into hashtables)   False = Only get the specific object and do not load any nested entities (Sql Deep Load method called DeepLoad()).</param>
		/// <param name="deepLoadType"></param>
		/// <param name="childTypes"></param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowTriggerXaction> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Each entity in the list is loaded in place inside one transaction scope.
			SecurityContext.IsAuthorized("DeepLoad");	
			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.WorkflowTriggerXactionProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		} // end DeepLoad
		
		#endregion

		#region DeepSave methods

		/// <summary>
		/// Deep Save the entire object graph of the WorkflowTriggerXaction object with criteria based of a WorkflowTriggerXaction object
		/// </summary>
		/// <param name="entity">WorkflowTriggerXaction instance</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(WorkflowTriggerXaction entity)
		{		
			// With ExcludeChildren and no types, only this entity's own graph level is saved.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the WorkflowTriggerXaction object with criteria based of a WorkflowTriggerXaction object
		/// </summary>
		/// <param name="entity">WorkflowTriggerXaction instance</param>
		/// <param name="deepSaveType">Type of deep load method to use.</param>
		/// <param name="childTypes">Type array of child types to deep save. Types not included will be excluded.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(WorkflowTriggerXaction entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{			
			SecurityContext.IsAuthorized("DeepSave");	
			// Unlike Insert and Update, the exception carries no error text.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
		
			bool result = false;
			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Captured before the transaction call, for the same reason as above.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the overload without noTranByDefault, as Delete by key does.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;

				result = currentProvider.WorkflowTriggerXactionProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}

			// False both when the provider reports failure and when the policy swallows an error.
			return result;
		}

		/// <summary>
		/// Deep Save the entire object graph of the WorkflowTriggerXaction object with criteria based on a TList&lt;WorkflowTriggerXaction&gt; object
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowTriggerXaction&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<WorkflowTriggerXaction> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the WorkflowTriggerXaction object with criteria based on a TList&lt;WorkflowTriggerXaction&gt; object
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowTriggerXaction&gt; instance</param>
		/// <param name="deepSaveType">Type of deep load method to use.</param>
		/// <param name="childTypes">Type array of child types to deep save. Types not included will be excluded.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<WorkflowTriggerXaction> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");	
			// The whole list must be valid before any part of the graph is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			bool isBorrowedTransaction = false;

			// attempts to open a new transaction if not already within a 
			// with the scope of a transaction
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Captured before the transaction call, so only a transaction opened here gets
				// committed.
				isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;

				result = currentProvider.WorkflowTriggerXactionProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				// if this method began a transaction, commit it
				if( !isBorrowedTransaction && (transactionManager != null) && (transactionManager.IsOpen) ) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();

				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}

			// False both when the provider reports failure and when the policy swallows an error.
			return result;
		}
		
		#endregion
	}
	
} // end namespace
