#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provides base service interface to data methods in the underlying data layer.
	/// </summary>
	/// <remarks>
	/// One Service class derives from a ServiceBase class.  
	/// Each ServiceBase class handles one business entity <c>WorkflowActionEnumXactionOptionEnum</c> adapting it to the underlying data layer.
	/// This service class can be used to directly in a web/window presentation layer and returns <c>WorkflowActionEnumXactionOptionEnum</c> object(s).  
	/// </remarks>
	[DataObject, CLSCompliant(true)]
	public class WorkflowActionEnumXactionOptionEnumServiceBase : ServiceBase<WorkflowActionEnumXactionOptionEnum, WorkflowActionEnumXactionOptionEnumKey>
	{
		/// <summary>
		/// Create a new service base instance.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumServiceBase() : base() { }
		
		///<summary>
		/// Creates a new instance of the <see cref="WorkflowActionEnumXactionOptionEnum"/> class.
		///</summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="_required"></param>
		/// <returns></returns>
		public static WorkflowActionEnumXactionOptionEnum CreateWorkflowActionEnumXactionOptionEnum(System.Int16 _actionEnumId, System.Int16 _actionOptionEnumId, System.Boolean _required)
		{
			// Only the two key parts and Required are set; the entity is only created in memory
			// and nothing is saved until Insert or Save is called.
			WorkflowActionEnumXactionOptionEnum newEntity = new WorkflowActionEnumXactionOptionEnum();
			
			newEntity.ActionEnumId = _actionEnumId;
			newEntity.ActionOptionEnumId = _actionOptionEnumId;
			newEntity.Required = _required;

			return newEntity;
		}
		
		/// <summary>
		/// Gets the service security context.  
		/// </summary>
		public static SecurityContext<WorkflowActionEnumXactionOptionEnum> SecurityContext
		{
			// Static, so authorization rules set through this property apply to every instance of
			// the service in the application domain.
			get { return securityContext; }
		}

		#region Get By Index Functions

		/// <summary>
		/// Gets a list of <see cref="WorkflowActionEnumXactionOptionEnum"/>s based on <see cref="WorkflowActionEnumXactionOptionEnum.ActionEnumId"/>.
		/// </summary>
		/// <param name="_actionEnumId">Input value for WorkflowActionEnumXactionOptionEnum.ActionEnumId field.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(System.Int16 _actionEnumId)
		{
			// IsAuthorized is called for its checking side effect and the bool it returns is
			// discarded, so what happens on a denied caller depends on how SecurityContext reports
			// it.
			SecurityContext.IsAuthorized("GetByActionEnumId");
			
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = new TList<WorkflowActionEnumXactionOptionEnum>(dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetByActionEnumId(transactionManager, _actionEnumId));
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// HandleException applies the shared service-layer policy; a true result means the
				// policy wants the original exception rethrown with its stack trace kept,
				// otherwise the error is absorbed and the method returns null.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Gets a page of <see cref="WorkflowActionEnumXactionOptionEnum"/>s based on <see cref="WorkflowActionEnumXactionOptionEnum.ActionEnumId"/>.
		/// </summary>
		/// <param name="_actionEnumId">Input value for WorkflowActionEnumXactionOptionEnum.ActionEnumId field.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(System.Int16 _actionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionEnumId");
			
			// totalCount starts at -1 so that when the provider call fails and the policy absorbs
			// the error, callers can tell "no count obtained" from a real count of zero.
			totalCount = -1;
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = new TList<WorkflowActionEnumXactionOptionEnum>(dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetByActionEnumId(transactionManager, _actionEnumId, start, pageLength, out totalCount));
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		
		
		/// <summary>
		/// Gets a list of <see cref="WorkflowActionEnumXactionOptionEnum"/>s based on <see cref="WorkflowActionEnumXactionOptionEnum.ActionOptionEnumId"/>.
		/// </summary>
		/// <param name="_actionOptionEnumId">Input value for WorkflowActionEnumXactionOptionEnum.ActionOptionEnumId field.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(System.Int16 _actionOptionEnumId)
		{
			SecurityContext.IsAuthorized("GetByActionOptionEnumId");
			
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = new TList<WorkflowActionEnumXactionOptionEnum>(dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetByActionOptionEnumId(transactionManager, _actionOptionEnumId));
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Gets a page of <see cref="WorkflowActionEnumXactionOptionEnum"/>s based on <see cref="WorkflowActionEnumXactionOptionEnum.ActionOptionEnumId"/>.
		/// </summary>
		/// <param name="_actionOptionEnumId">Input value for WorkflowActionEnumXactionOptionEnum.ActionOptionEnumId field.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(System.Int16 _actionOptionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionOptionEnumId");
			
			totalCount = -1;
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = new TList<WorkflowActionEnumXactionOptionEnum>(dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, start, pageLength, out totalCount));
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		
		
				
				
		
		/// <summary>
		///		Retrieves a row from the Entity's table using the composite key.
		/// </summary>
		/// <param name="key">The composite key of the row.</param>
		/// <returns>An entity instance</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public override WorkflowActionEnumXactionOptionEnum Get(WorkflowActionEnumXactionOptionEnumKey key)
		{
			// A lookup by composite key goes through GetByActionEnumIdActionOptionEnumId, so its
			// authorization check runs under that method's name, not under "Get".
			return GetByActionEnumIdActionOptionEnumId(key.ActionEnumId, key.ActionOptionEnumId);
		}
		
		
		/// <summary>
		/// Gets rows from the datasource based on the ActionEnumIdActionOptionEnumId index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <returns>Returns an instance of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(System.Int16 _actionEnumId, System.Int16 _actionOptionEnumId)
		{
			SecurityContext.IsAuthorized("GetByActionEnumIdActionOptionEnumId");
			
			WorkflowActionEnumXactionOptionEnum returnValue = null;
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetByActionEnumIdActionOptionEnumId(transactionManager, _actionEnumId, _actionOptionEnumId);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
				
		/// <summary>
		/// Gets rows from the datasource based on the ActionEnumIdActionOptionEnumId index.
		/// </summary>
		/// <param name="start">The paging start index.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <returns>Returns an instance of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(System.Int16 _actionEnumId, System.Int16 _actionOptionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionEnumIdActionOptionEnumId");
			
			totalCount = -1;

			WorkflowActionEnumXactionOptionEnum returnValue = null;
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The paged overload still returns a single entity; start, pageLength and
				// totalCount are only passed through to the provider.
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetByActionEnumIdActionOptionEnumId(transactionManager, _actionEnumId, _actionOptionEnumId, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		#endregion
		
		#region ServiceBase GetAll Functions

		/// <summary>
		/// Gets all <see cref="WorkflowActionEnumXactionOptionEnum"/> objects.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		public override TList<WorkflowActionEnumXactionOptionEnum> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetAll(transactionManager);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Gets a page of <see cref="WorkflowActionEnumXactionOptionEnum"/> objects.
		/// </summary>
		/// <param name="start">The paging start index.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			totalCount = -1;
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetAll(transactionManager, start, pageLength,out totalCount);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		#endregion
		
		#region Paged Get Functions

		
		/// <summary>
		/// Gets <see cref="WorkflowActionEnumXactionOptionEnum"/> objects.
		/// </summary>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> GetPaged(out int totalCount)
		{
			// Starting at 0 with int.MaxValue rows asks for the whole table in one page, with no
			// filter or ordering; totalCount is still filled in by the provider.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);			
		}
		
		/// <summary>
		/// Gets a page of <see cref="WorkflowActionEnumXactionOptionEnum"/> objects.
		/// </summary>
		///<param name="start">The paging start index.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of <see cref="WorkflowActionEnumXactionOptionEnum"/> objects.
		/// </summary>
		/// <param name="whereClause">The entity's filtering string for the criteria.</param>
		/// <param name="orderBy">Name of the column to sort by.</param>
		/// <param name="start">The paging start index.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnumXactionOptionEnum objects.</returns>
		public override TList<WorkflowActionEnumXactionOptionEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
			
		/// <summary>
		/// Gets the total items in a dataset.
		/// </summary>
		/// <param name="whereClause">The entity's filtering string for the criteria.</param>
		/// <param name="totalCount">out parameter, total number of rows that will result from this.</param>
		/// <returns>Returns total number of rows from a custom query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// calls GetPaged() method to return the totalCount
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			
			// return the total count
			return totalCount;
		}					
		
		#endregion

		#region Find Functions with SqlFilterParameter arrays

		///<summary>
		/// Finds rows in the datasource that satisfies the specified SQL where clause filter.
		///</summary>
		///<param name="whereClause">Specifies the SQL where clause filter to run against the query datasource. This parameter value is specified as a normal SQL where clause without the 'WHERE' keyword.</param>
		///<returns>Returns a typed collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause is passed to the provider as raw SQL text without the WHERE keyword,
				// so callers must not build it from unchecked user input.
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Find(transactionManager, whereClause);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		
		
		/// <summary>
		/// Finds rows in the datasource that satisfies the specified SQL where clause filter, specifying a paging for the results.
		///</summary>
		///<param name="whereClause">Specifies the SQL where clause filter to run against the query datasource. This parameter value is specified as a normal SQL where clause without the 'WHERE' keyword.</param>
		///<param name="start"><c>integer</c> value that specifies the starting index of the paging.</param>
		///<param name="pageLength"><c>integer</c> value that specifies how many rows to be returned from this query.</param>
		///<param name="totalCount"><c>out integer</c> total number of rows that this method returns.</param>
		///<returns>Returns a typed collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public override TList<WorkflowActionEnumXactionOptionEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			totalCount = -1;
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		#endregion

		#region Find By FilterParameterCollection
		///<summary>
		/// Finds rows in the datasource that satisfies the specified SQL where clause filter.
		///</summary>
		///<param name="parameters">
		///An IFilterParameterCollection object that specifies the filter parameters to be used for a parameterized query. 
		///This parameter will auto-generate the SQL where clause filter to run against the query datasource. 
		///</param>
		///<returns>Returns a typed collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload, because a bare null would match both
			// the string and ISortColumnCollection overloads.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Finds rows in the datasource that satisfies the specified SQL where clause filter.
		///</summary>
		/// <param name="parameters">
		/// An IFilterParameterCollection object that specifies the filter parameters to be used for a parameterized query. 
		/// This parameter will auto-generate the SQL where clause filter to run against the query datasource. 
		///</param>
		///<param name="sortColumns">An IOrderByParameterCollection object that specifies the sort direction filter to be used.
		///The related column name in this object will be used to generate the SQL order by syntax.
		/// This parameter will auto-generate the SQL sort direction filter to run against the query datasource.
		/// </param>
		///<returns>Returns a typed collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it before the authorized
			// Find runs.
			return Find(parameters, sortColumns.ToString());
		}

		///<summary>
		/// Finds rows in the datasource that satisfies the specified SQL where clause filter.
		///</summary>
		/// <param name="parameters">
		///An IFilterParameterCollection object that specifies the filter parameters to be used for a parameterized query. 
		///This parameter will auto-generate the SQL where clause filter to run against the query datasource. 
		///</param>
		///<param name="orderBy">
		///<c>string</c> ORDER BY column name filter to be used for querying against the datasource. (ex. colname1 ASC,colname2 DESC)
		///</param>
		///<returns>Returns a typed collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Find(transactionManager,parameters, orderBy);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}

		
		///<summary>
		/// Finds rows in the datasource that satisfies the specified SQL where clause filter, specifying a paging for the results.
		///</summary>
		/// <param name="parameters">
		///An IFilterParameterCollection object that specifies the filter parameters to be used for a parameterized query. 
		///This parameter will auto-generate the SQL where clause filter to run against the query datasource. 
		///</param>
		/// <param name="sortColumns">An IOrderByParameterCollection object that specifies the sort direction filter to be used.
		///The related column name in this object will be used to generate the SQL order by syntax.
		/// This parameter will auto-generate the SQL sort direction filter to run against the query datasource.
		/// </param>
		/// <param name="start"><c>integer</c> value that specifies the start index of the paging.</param>
		/// <param name="pageLength"><c>integer</c> value that specifies how many rows to be returned from this query.</param>
		/// <param name="count"><c>out integer</c> total number of rows that this method returns.</param>
		///<returns>Returns a typed collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		///<summary>
		/// Finds rows in the datasource that satisfies the specified SQL where clause filter, specifying a paging for the results.
		///</summary>
		/// <param name="parameters">
		/// An IFilterParameterCollection object that specifies the filter parameters to be used for a parameterized query. 
		/// This parameter will auto-generate the SQL where clause filter to run against the query datasource. 
		///</param>
		///<param name="orderBy">
		///<c>string</c> ORDER BY column name filter to be used for querying against the datasource. (ex. colname1 ASC,colname2 DESC)
		///</param>
		///<param name="start"><c>integer</c> value that specifies the start index of the paging.</param>
		///<param name="pageLength"><c>integer</c> value that specifies how many rows to be returned from this query.</param>
		///<param name="count"><c>out integer</c> total number of rows that this method returns.</param>
		///<returns>Returns a typed collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			count = -1;
			
			TransactionManager transactionManager = null;
			
			TList<WorkflowActionEnumXactionOptionEnum> returnValue = null;
			
			// Get values
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Find(transactionManager,parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		
		#endregion

		#region ServiceBase Insert Methods

		/// <summary>
		/// Inserts a <see cref="WorkflowActionEnumXactionOptionEnum"/> object.
		/// </summary>
		/// <param name="entity">WorkflowActionEnumXactionOptionEnum object to insert.</param>
		/// <returns>Returns a boolean value indicating the operation success/false.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert, false)]
		public override bool Insert(WorkflowActionEnumXactionOptionEnum entity)
		{
			SecurityContext.IsAuthorized("Insert");	
			
			// Validation runs before any connection or transaction is opened, so an invalid entity
			// throws EntityNotValidException straight to the caller without passing through the
			// exception policy.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool returnValue = false;
			bool hasTransaction = false;	
			// Get values
			TransactionManager transactionManager = null;
			
			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction, because after
				// that call the scope may hold a transaction this method just opened, and the
				// commit test below could no longer tell the two apart.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Insert(transactionManager, entity);
				
				// Commit only a transaction this call owns; if the caller already had one open,
				// committing here would end the caller's unit of work early.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			return returnValue;
		}


		/// <summary>
		/// Inserts a collection of WorkflowActionEnumXactionOptionEnum objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowActionEnumXactionOptionEnum&gt; collection of objects to insert.</param>
		/// <returns>Returns the inserted collection.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Insert(TList<WorkflowActionEnumXactionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			if(!entityCollection.IsValid) 
			{
      			// Errors from every invalid item in the list are gathered into one exception; no
      			// row is written when any item fails validation.
      			throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Insert(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			// The same collection instance is returned even when the insert failed and the policy
			// absorbed the error, so getting a list back does not prove the rows were saved.
			return entityCollection;
		}		

		#endregion

		#region UpdateMethods

		/// <summary>
		/// Updates a <see cref="WorkflowActionEnumXactionOptionEnum"/> object.
		/// </summary>
		/// <param name="entity">WorkflowActionEnumXactionOptionEnum object to update.</param>
		/// <returns>Returns a boolean value indicating the operation success/false.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]								
		public override bool Update(WorkflowActionEnumXactionOptionEnum entity)
		{
			SecurityContext.IsAuthorized("Update");	
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool returnValue = false;
			bool hasTransaction = false;	
			// Get values
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Update(transactionManager, entity);
				
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			return returnValue;
		}
		
		/// <summary>
		/// Updates a collection of WorkflowActionEnumXactionOptionEnum objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowActionEnumXactionOptionEnum&gt; collection of objects to update.</param>
		/// <returns>Returns the updated collection.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Update(TList<WorkflowActionEnumXactionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if(!entityCollection.IsValid) 
			{
      			throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Update(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return entityCollection;
		}
	
		#endregion	

		#region SaveMethods

		/// <summary>
		/// Saves the specified <see cref="WorkflowActionEnumXactionOptionEnum"/>object.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionEnumXactionOptionEnum"/> object to save.</param>
		/// <returns>The current <see cref="WorkflowActionEnumXactionOptionEnum"/> object updated with changes made in the backend.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]		
		public override WorkflowActionEnumXactionOptionEnum Save(WorkflowActionEnumXactionOptionEnum entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Save(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// The entity is returned whether or not the save succeeded, after the provider has
			// applied any changes made in the backend to it.
			return entity;
		}
		
		/// <summary>
		/// Save a collection of <see cref="WorkflowActionEnumXactionOptionEnum"/> objects.
		/// </summary>
		/// <param name="entityCollection">List&lt;WorkflowActionEnumXactionOptionEnum&gt; collection to save.</param>
		/// <returns>List&lt;WorkflowActionEnumXactionOptionEnum&gt;. List of saved entities.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Save(TList<WorkflowActionEnumXactionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entityCollection.IsValid) 
			{
      			throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;	
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Save(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return entityCollection;
		}
		#endregion
		
		#region DeleteMethods

		/// <summary>
		/// Deletes a <see cref="WorkflowActionEnumXactionOptionEnum"/> object.
		/// </summary>
		/// <param name="entity">WorkflowActionEnumXactionOptionEnum object to delete.</param>
		/// <returns>Returns a boolean value indicating the operation success/false.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]						
		public override bool Delete(WorkflowActionEnumXactionOptionEnum entity)
		{
			SecurityContext.IsAuthorized("Delete");			
			
			// Even a delete requires a valid entity, so one that fails its validation rules cannot
			// be deleted by entity; Delete by key avoids this check.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool returnValue = false;
			
			// Get values
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Delete(transactionManager, entity);
				
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			return returnValue;
		}
		
		/// <summary>
		/// Deletes a collection of WorkflowActionEnumXactionOptionEnum objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowActionEnumXactionOptionEnum&gt; collection of objects to delete.</param>
		/// <returns>Returns the deleted collection.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> Delete(TList<WorkflowActionEnumXactionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if(!entityCollection.IsValid) 
			{
      			throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Delete(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// Provides an override to delete the object given the composite key.
		/// </summary>
		/// <param name="key">The PK of the TList&lt;WorkflowActionEnumXactionOptionEnum&gt;.</param>
		/// <returns>Boolean value indicating success/failure of the operation.</returns>
		public bool Delete(WorkflowActionEnumXactionOptionEnumKey key)
		{	
			// This overload has no authorization check of its own; the check runs in Delete(short,
			// short) under the name "Delete".
			return Delete(key.ActionEnumId, key.ActionOptionEnumId);
		}

		/// <summary>
		///	Deletes a row from the Entity's table using the following composite keys.
		///	</summary>
		///	<param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int16 _actionEnumId, System.Int16 _actionOptionEnumId)
		{
			SecurityContext.IsAuthorized("Delete");
			bool returnValue = false;
			
			// Get values
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike the other write methods, this calls ValidateOrCreateTransaction without
				// noTranByDefault, so the delete by key may open its own transaction where the
				// entity-based delete does not.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.Delete(transactionManager, _actionEnumId, _actionOptionEnumId);
				
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			
			return returnValue;
		}
		#endregion			
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads an object.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="deep">Boolean: Is deep or not</param>
		/// <param name="deepLoadType"><see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> enumeration values</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to filter loading operations.</param>
		/// <returns>Returns the loaded entity, or null if it was not found.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual WorkflowActionEnumXactionOptionEnum DeepLoadByActionEnumIdActionOptionEnumId(System.Int16 _actionEnumId, System.Int16 _actionOptionEnumId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByActionEnumIdActionOptionEnumId");
		
			// hasTransaction is read but not used, since reads here never commit.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			WorkflowActionEnumXactionOptionEnum entity = GetByActionEnumIdActionOptionEnumId(_actionEnumId, _actionOptionEnumId);
			
			// A null from the lookup, either no matching row or an error absorbed by the policy,
			// skips the deep load and is returned to the caller as null.
			if ( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);	
			return entity;
		}


		///<summary>
		/// Deep Loads the <see cref="WorkflowActionEnumXactionOptionEnum"/> object using the default DeepLoadType - EXCLUDE all child types.
		///</summary>
		///<param name="entity"><see cref="WorkflowActionEnumXactionOptionEnum"/> instance</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionEnumXactionOptionEnum entity)
		{
			// ExcludeChildren with an empty type list leaves nothing excluded, which with deep false loads
			// only the directly related entities.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		///<summary>
		/// Deep Loads the <see cref="WorkflowActionEnumXactionOptionEnum"/> object using the default DeepLoadType.
		///</summary>
		///<param name="entity"><see cref="WorkflowActionEnumXactionOptionEnum"/> instance</param>
		///<param name="deep">If True deep load all child objects of the entity. If False, only directly half-level associated FK entities are deep loaded.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionEnumXactionOptionEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionEnumXactionOptionEnum"/> object default.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionEnumXactionOptionEnum"/> entity</param>
		/// <param name="deep">Boolean: Is deep or not</param>
		/// <param name="deepLoadType"><see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> enumeration values</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to filter loading operations.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionEnumXactionOptionEnum entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
										
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowActionEnumXactionOptionEnumProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionEnumXactionOptionEnum"/> object using DeepLoadType.ExcludeChildren and excluding all child types.
		///</summary>
		///<param name="entityCollection"><see cref="WorkflowActionEnumXactionOptionEnum"/> collection</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionEnumXactionOptionEnum> entityCollection)
		{
			// Calls the override below, which does the authorization check and opens
			// the transaction.
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		///<summary>
		/// Deep Loads the <see cref="WorkflowActionEnumXactionOptionEnum"/> object using the specified deep flag and excluding all child types.
		///</summary>
		///<param name="entityCollection"><see cref="WorkflowActionEnumXactionOptionEnum"/> collection</param>
		///<param name="deep">If True deep load all child objects of the entity. If False, only directly half-level associated FK entities are deep loaded.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionEnumXactionOptionEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="WorkflowActionEnumXactionOptionEnum"/> object.
		///</summary>
		///<param name="entityCollection"><see cref="WorkflowActionEnumXactionOptionEnum"/> collection</param>
		///<param name="deep">If True deep load all child objects of the entity. If False, only directly half-level associated FK entities are deep loaded.</param>
		/// <param name="deepLoadType"><see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> enumeration values</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to filter loading operations.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowActionEnumXactionOptionEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
						
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowActionEnumXactionOptionEnumProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
		}

		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Saves the <see cref="WorkflowActionEnumXactionOptionEnum"/> object using DeepSaveType.IncludeChildren and no child type filter.
		///</summary>
		///<param name="entity"><see cref="WorkflowActionEnumXactionOptionEnum"/> instance</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionEnumXactionOptionEnum entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="WorkflowActionEnumXactionOptionEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionEnumXactionOptionEnum"/> entity</param>
		/// <param name="deepSaveType"><see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> enumeration values</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to filter savings operations.</param>
		/// <returns>Boolean - whether the save operation was successfull or not</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionEnumXactionOptionEnum entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool hasTransaction = false;
			bool returnResult = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// DeepSave also calls ValidateOrCreateTransaction without noTranByDefault, so the
				// entity and its saved children can be written inside one transaction that is
				// committed only when this call opened it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				returnResult = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
			
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			return returnResult;
		}
		
		/// <summary>
		/// Deep Save the <see cref="TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> collection using DeepSaveType.IncludeChildren and no child type filter.
		///</summary>
		///<param name="entityCollection"><see cref="WorkflowActionEnumXactionOptionEnum"/> array</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowActionEnumXactionOptionEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</param>
		/// <returns>Boolean - whether the save operation was successfull or not</returns>
		/// <param name="deepSaveType"><see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> enumeration values</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to filter savings operations.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<WorkflowActionEnumXactionOptionEnum> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if(!entityCollection.IsValid) 
			{
      			throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool hasTransaction = false;
			bool returnResult = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Same as the single-entity DeepSave: the collection and its children share one
				// transaction, committed below only when no outer transaction existed on entry.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				returnResult = dataProvider.WorkflowActionEnumXactionOptionEnumProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
			
				// hasTransaction was read before ValidateOrCreateTransaction ran, so it reflects
				// the caller's scope; when an outer transaction exists, committing is left to
				// whoever opened it.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    	transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// Rollback in case of error
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
				{
					throw;
				}			
			}
			return returnResult;
		}	
		#endregion

		/// <summary>
		/// The default layer exception policy
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		/// One SecurityContext is shared by all instances of this service, and every method checks
		/// its rule name against it.
		/// </summary>
		private static SecurityContext<WorkflowActionEnumXactionOptionEnum> securityContext = new SecurityContext<WorkflowActionEnumXactionOptionEnum>();
		
		/// <summary>
		/// False is passed to ValidateOrCreateTransaction by most methods here; the DeepSave and
		/// key-based Delete overloads call it without this flag.
		/// </summary>
		private static readonly bool noTranByDefault = false;
	}//End Class	
} // End namespace
