namespace MeltaRex.NetTiers.Services
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using MeltaRex.NetTiers;
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data;

	using MeltaRex.NetTiers.Data.Bases;
	#endregion

	/// <summary>
	///	The base service implementation of the <see cref="MeltaRex.NetTiers.Services.WorkflowOrderingService"/> class.
	///	Provides a basic implementation for <see cref="MeltaRex.NetTiers.Services.WorkflowOrderingServiceBase"/>
	///	methods.
	///</summary>
	[DataObject, CLSCompliant(true)]	
	public class WorkflowOrderingServiceBase : ServiceBase<WorkflowOrdering, WorkflowOrderingKey>
	{

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingServiceBase"/> class.
		/// </summary>		
		public WorkflowOrderingServiceBase()
		{
		}
		#endregion
		
		
		#region Factory Methods
		/// <summary>
		///	Factory method to create a new instance of the <see cref="WorkflowOrdering"/> class.
		/// </summary>	
		/// <returns>A new instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		public static WorkflowOrdering CreateWorkflowOrdering(short _workflowId, short _ordering)
		{
			// Builds the entity in memory only; nothing is written to the datasource until Insert,
			// Save or DeepSave is called with it.
			WorkflowOrdering entity = new WorkflowOrdering();
			entity.WorkflowId = _workflowId;
			entity.Ordering = _ordering;
			return entity;
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// One security context is shared by every instance of this service and its subclasses,
		/// because the field is static and created once with the type.
		/// </summary>
		private static SecurityContext<WorkflowOrdering> securityContext = new SecurityContext<WorkflowOrdering>();

		/// <summary>
		///	This property provides access to the <see cref="SecurityContext" /> class which establishes the security
		///	context for the service in the business tier.
		/// </summary>
		public static SecurityContext<WorkflowOrdering> SecurityContext
		{
			get { return WorkflowOrderingServiceBase.securityContext; }
		}
		#endregion
		
		#region Get By Index Methods

		/// <summary>
		/// 	Gets a record from the datasource using a key as the primary key constraint. 
		/// </summary>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		/// <remarks>Use this method instead of <see cref="GetByWorkflowId(short)"/> if you dont want superuser to bypass security</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowOrdering Get(WorkflowOrderingKey key)
		{
			// Only the WorkflowId part of the key is used, so the key acts as a single-column
			// primary key here. A null key throws before any security check runs.
			return GetByWorkflowId(key.WorkflowId);
		}

		
		/// <summary>
		///	Gets rows from the datasource based on the WorkflowId index.
		/// </summary>
		/// <remarks>Use <see cref="SearchByWorkflowId"/> instead if you need to bypass security or if you have to set or consider the query timeout value</remarks>
		/// <param name="_workflowId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowOrdering GetByWorkflowId(System.Int16 _workflowId)
		{
			// security checks
			SecurityContext.IsAuthorized("GetByWorkflowId");

			// These start as null so the catch block can tell whether the transaction was obtained
			// before the failure. If the exception policy swallows the error, null is what the
			// caller receives.
			WorkflowOrdering entity = null;			
			TransactionManager transactionManager = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;

			try
			{
				// Reads never commit. A transaction opened here stays open for the enclosing
				// connection scope to finish, and is rolled back only in the catch block.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 			

				entity = dataProvider.GetByWorkflowId(transactionManager, _workflowId);
			}
			catch (Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				// The configured policy decides whether the caller sees the exception. When it
				// returns false, the method carries on and returns whatever was assigned before
				// the failure.
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			
			return entity;
		}


		
		/// <summary>
		///	Gets rows from the datasource based on the WorkflowId index.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method changes the State of the Bussiness Object. Use <see cref="SearchByWorkflowId"/> if you want to keep State unchanged</remarks>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowOrdering GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength, out int totalCount)
		{
			// security checks
			SecurityContext.IsAuthorized("GetByWorkflowId");

			// An out parameter must be assigned on every path. Starting at -1 means a caller whose
			// error was swallowed by the policy sees -1 rather than a count of zero.
			totalCount = -1;
			WorkflowOrdering entity = null;			
			TransactionManager transactionManager = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 			

				entity = dataProvider.GetByWorkflowId(transactionManager, _workflowId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			
			return entity;
		}

		#endregion
		
		#region Find / GetAll Methods
		
		/// <summary>
		/// 	Gets all rows from the datasource. 
		/// </summary>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		/// <remarks>This method changes the State of the Bussiness Object. Use <see cref="SearchAll"/> if you want to keep State unchanged</remarks>
		public override TList<WorkflowOrdering> GetAll()
		{
			// security checks
			SecurityContext.IsAuthorized("GetAll");
		
			// Stays null if the provider call fails and the policy swallows the exception, so
			// callers must allow for a null list as well as an empty one.
			TList<WorkflowOrdering> entity = null;			
			TransactionManager transactionManager = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;
				
			try
			{
				// Uses the same transaction setting as every other read, so a paged read and a
				// full read behave alike inside an ambient transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 					

				entity = dataProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			
			return entity;			
		}
		
		/// <summary>
		/// 	Gets all rows from the datasource using the given index. 
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out paramter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		/// <remarks>This method changes the State of the Bussiness Object. Use <see cref="SearchAll"/> if you want to keep State unchanged</remarks>
		public virtual TList<WorkflowOrdering> GetAll(int start, int pageLength, out int totalCount)
		{
			// security checks
			SecurityContext.IsAuthorized("GetAll");
			
			// Preset for the same reason as the other paged reads: -1 marks a count that was never
			// filled in because of a swallowed error.
			totalCount = -1;
			TList<WorkflowOrdering> entity = null;				
			TransactionManager transactionManager = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;
				
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider;					 			

				entity = dataProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			
			return entity;		
		}

		/// <summary>
		///  Gets a page of data from the table.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns></returns>
		public virtual TList<WorkflowOrdering> GetPaged(out int totalCount)
		{
			// A null filter and null order, starting at row 0 with int.MaxValue as the page
			// length, ask for every row as one page. The count still comes back through
			// totalCount.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns></returns>
		public virtual TList<WorkflowOrdering> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Passes null for both the filter and the order, so the page boundaries rest on
			// whatever order the provider applies by default.
			return GetPaged(null, null, start, pageLength,out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the table.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public override TList<WorkflowOrdering> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// security checks
			SecurityContext.IsAuthorized("GetPaged");

			// Preset to -1 so a failed call that the policy does not rethrow leaves an out value
			// that cannot be mistaken for a real count.
			totalCount = -1;
			TList<WorkflowOrdering> entity = null;			
			TransactionManager transactionManager = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;
						
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 			
 			
				// The where and order strings are handed to the provider as given; this layer
				// neither checks nor alters them.
				entity = dataProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();							

			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return entity;
		}

		/// <summary>
		/// 	Gets a page of rows from the table.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns Count of the Entity Based on a WhereClause.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches every matching row only to read the count; the rows are thrown away. If the
			// policy swallows an error, the result is -1.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}

		/// <summary>
		///	Finds rows in the datasource that satisfies the specifed <i>SQL-like</i> filter
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <remarks>For more information go to <c>SELECT 2</c> Reference at www.sql-ref.com</remarks>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public virtual TList<WorkflowOrdering> Find(string whereClause)
		{
			// security checks
			SecurityContext.IsAuthorized("Find");
			
			
			// Null until the provider answers, so a swallowed error yields null rather than an
			// empty list.
			TList<WorkflowOrdering> entity = null;				
			TransactionManager transactionManager = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;				
						
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 			
	 			 			
				entity = dataProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();									
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return entity;
		}
	
		/// <summary>
		///	Finds rows in the datasource that satisfies the specifed <i>SQL-like</i> filter
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount"></param>
		/// <remarks>For more information go to <c>SELECT 2</c> Reference at www.sql-ref.com</remarks>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public override TList<WorkflowOrdering> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// security checks
			SecurityContext.IsAuthorized("Find");
			
			
			// Assigned before the try block so the out parameter has a value even when the
			// provider throws before setting it.
			totalCount = -1;
			TList<WorkflowOrdering> entity = null;	
			TransactionManager transactionManager = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;				
						
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 			
	 			
	 			 							
				entity = dataProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return entity;
		}
		
		

		/// <summary>
		///	Finds rows in the datasource that satisfies the specifed <i>SQL-like</i> filter and sort expression
		/// </summary>
		/// <param name="parameters">Specifies the WHERE condition for the rows returned.</param>
		/// <remarks>For more information go to <see cref="MeltaRex.NetTiers.Data.SqlClient.WorkflowOrderingProviderBase.BuildParameterList(FilterParameterCollection)"/>.</remarks>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public virtual TList<WorkflowOrdering> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The cast chooses the string overload, since a bare null would match both the string
			// and the sort-collection overloads. A null order means no explicit sort.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///	Finds rows in the datasource that satisfies the specifed <i>SQL-like</i> filter and sort expression
		/// </summary>
		/// <param name="parameters">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="sortColumns">Specifies the sort expression for the rows returned.</param>
		/// <remarks>For more information go to <see cref="MeltaRex.NetTiers.Data.SqlClient.WorkflowOrderingProviderBase.BuildParameterList(FilterParameterCollection)"/>.</remarks>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public virtual TList<WorkflowOrdering> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// ToString turns the sort collection into the order string the provider expects. A
			// null collection throws here, before the security check in the called overload.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		///	Finds rows in the datasource that satisfies the specifed <i>SQL-like</i> filter and sort expression
		/// </summary>
		/// <param name="parameters">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="orderBy">Specifies the sort expression for the rows returned.</param>
		/// <remarks>For more information go to <see cref="MeltaRex.NetTiers.Data.SqlClient.WorkflowOrderingProviderBase.BuildParameterList(FilterParameterCollection)"/>.</remarks>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public  virtual TList<WorkflowOrdering> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			// security checks
			SecurityContext.IsAuthorized("Find");

			// Declared outside the try block so the catch block can roll back a transaction that
			// was opened before the failure.
			TransactionManager transactionManager = null;	
			TList<WorkflowOrdering> entity = null;			
			WorkflowOrderingProviderBaseCore dataProvider = null;
						
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 			
 			
				// The filter collection and the order string go to the provider together; this
				// layer does not validate either one.
				entity = dataProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			
			return entity;
		}
		
		
		/// <summary>
		///	Finds rows in the datasource that satisfies the specifed <i>SQL-like</i> filter and sort expression
		/// </summary>
		/// <param name="parameters">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="sortColumns">Specifies the sort expression for the rows returned.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out paramter to get total records for query</param>
		/// <remarks>For more information go to <see cref="MeltaRex.NetTiers.Data.SqlClient.WorkflowOrderingProviderBase.BuildParameterList(FilterParameterCollection)"/>.</remarks>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public virtual TList<WorkflowOrdering> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// The sort collection is turned into a string before the call, so a null collection
			// fails here with a NullReferenceException that the exception policy never sees.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		///	Finds rows in the datasource that satisfies the specifed <i>SQL-like</i> filter and sort expression
		/// </summary>
		/// <param name="parameters">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="orderBy">Specifies the sort expression for the rows returned.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out paramter to get total records for query</param>
		/// <remarks>For more information go to <see cref="MeltaRex.NetTiers.Data.SqlClient.WorkflowOrderingProviderBase.BuildParameterList(FilterParameterCollection)"/>.</remarks>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.WorkflowOrdering</c> objects.</returns>
		public virtual TList<WorkflowOrdering> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// security checks
			SecurityContext.IsAuthorized("Find");

			// The out value starts at -1 so a swallowed provider error is visible to the caller as
			// an unknown count.
			count = -1;
			TransactionManager transactionManager = null;
			TList<WorkflowOrdering> entity = null;
			WorkflowOrderingProviderBaseCore dataProvider = null; 			
						
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider.WorkflowOrderingProvider; 			
 			
				entity = dataProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			
			return entity;

		}
		
		#endregion
		
		#region Insert Methods
		
		///<summary>
		///	Creates a new <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance and inserts the values in the datasource
		///</summary>
		///<param name="entity">An instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]		
		public override bool Insert(WorkflowOrdering entity)		
		{
			// security checks
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs after the security check but before any transaction is opened, so an
			// invalid entity never touches the connection. This exception is thrown outside the
			// try block and so bypasses the exception policy.
			if(!entity.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entity, "Insert", entity.Error);

		
			// Stays false when the policy swallows an error, so false can mean either a rejected
			// insert or a failure that was handled.
			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before ValidateOrCreateTransaction. After that call a transaction always
				// appears to exist, so only this earlier value shows whether this method opened it
				// and therefore owns the commit.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The entity is passed by reference, so any values the provider sets on it, such
				// as generated keys or state, are visible to the caller afterwards.
				returnResult = dataProvider.WorkflowOrderingProvider.Insert(transactionManager, entity);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			                     
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			
			
				// Rollback has already run at this point, so even when the policy does not
				// rethrow, no partial insert is left in the transaction.
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return returnResult;
		}
		


		/// <summary>
		///	Creates a new instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance and inserts given values in the datasource as multiple 
		/// </summary>
		/// <remarks>
		///	This method executes within a transaction context.
		/// </remarks>
		/// <param name="entityCollection">An <see cref="MeltaRex.NetTiers.Entities.TList{WorkflowOrdering}"/> instance of entities.</param>
		///<returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowOrdering> Insert(TList<WorkflowOrdering> entityCollection)
		{
			// security checks
			SecurityContext.IsAuthorized("Insert");

			// The whole list is checked up front. If any entity is invalid, nothing is inserted,
			// and the exception carries the combined errors gathered from the list.
			if(!entityCollection.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<WorkflowOrdering>(entityCollection));

			// Same ownership rule as the single insert: the commit below happens only when no
			// transaction existed before this call.
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Every entity in the list is inserted under one transaction, so a failure
				// part-way through rolls back the rows already inserted in this call.
				dataProvider.WorkflowOrderingProvider.Insert(transactionManager, entityCollection);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			

				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			// Returns the same list instance that was passed in, not a copy. It is returned even
			// when an error was swallowed, so the return value does not show success.
			return entityCollection;
		}
		
		#endregion

		#region Update Methods

        ///<summary>
		///	Updates an existing <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance */
		///</summary>
		///<param name="entity">An instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</param>
	    ///<returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]		
		public override bool Update(WorkflowOrdering entity)
		{
			// security checks
			SecurityContext.IsAuthorized("Update");

			// An invalid entity is rejected before a transaction is opened. Because the exception
			// is thrown outside the try block, the exception policy does not handle it.
			if(!entity.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entity, "Update", entity.Error);

		
			// False if the provider reports no update or if a handled error occurred; callers
			// cannot tell the two apart from this value alone.
			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Captured first so that a transaction supplied by the caller is left for the
				// caller to commit, and only one created here is committed here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnResult = dataProvider.WorkflowOrderingProvider.Update(transactionManager, entity);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();										
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return returnResult;
		}
        
				
		///<summary>
		///	Updates multiple records to the datasource. <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance in the data source with the given <see cref="MeltaRex.NetTiers.Entities.TList{WorkflowOrdering}"/> instance
		///</summary>
		///<param name="entityCollection">An instance of the <see cref="MeltaRex.NetTiers.Entities.TList{WorkflowOrdering}"/> class.</param>
	    ///<returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowOrdering> Update(TList<WorkflowOrdering> entityCollection)
		{
			// security checks
			SecurityContext.IsAuthorized("Update");
			
			// One invalid entity blocks the whole batch, and nothing is sent to the provider.
			if(!entityCollection.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<WorkflowOrdering>(entityCollection));

			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// Checked before the transaction is created, for the same commit-ownership reason
				// as the single update.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is not kept. Success is inferred from the absence of an
				// exception, and the input list is returned either way.
				dataProvider.WorkflowOrderingProvider.Update(transactionManager, entityCollection);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					

			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Save
		
		///<summary>
		///	Updates an existing <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance if it exists, otherwise creates the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance */
		///</summary>
		///<param name="entity">An instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</param>
	    ///<returns>Returns saved <c>entity</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowOrdering Save(WorkflowOrdering entity)
		{
			// security checks
			SecurityContext.IsAuthorized("Save");

			// Save checks validity just as Insert and Update do, so an invalid entity is never
			// saved by either path.
			if(!entity.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entity, "Save", entity.Error);

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before ValidateOrCreateTransaction so the method commits only a transaction
				// it opened itself.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider decides between insert and update. The same entity instance is
				// returned, whatever changes the provider made to it.
				dataProvider.WorkflowOrderingProvider.Save(transactionManager, entity);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();									
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return entity;
        }
		
				
		///<summary>
		///	Updates multiple <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance if it exists, otherwise creates the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance
		///</summary>
		///<param name="entityCollection">An instance of the <see cref="MeltaRex.NetTiers.Entities.TList{WorkflowOrdering}"/> class.</param>
	    ///<returns>Returns saved <c>entityCollection</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowOrdering> Save(TList<WorkflowOrdering> entityCollection)
		{
			// security checks
			SecurityContext.IsAuthorized("Save");
			
			// Validation covers the whole list, and any invalid entity stops the entire save.
			if(!entityCollection.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<WorkflowOrdering>(entityCollection));

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// Same ownership check as the other writes: an outer transaction is never
				// committed here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowOrderingProvider.Save(transactionManager, entityCollection);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();										
			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return entityCollection;
		}

		#endregion
	
		#region Delete Methods
		
		///<summary>
		///	Deletes the instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class from the data source.
		///</summary>
		///<param name="entity">An instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]		
		public override bool Delete(WorkflowOrdering entity)
		{
			// security checks
			SecurityContext.IsAuthorized("Delete");

			{
				// Even a delete requires a valid entity, so an entity that fails its own rules
				// cannot be deleted through this overload. Use the key overloads for that.
				if(!entity.IsValid)
					// throws rule not satisfied with detailed information
					throw new EntityNotValidException(entity, "Delete", entity.Error);
			} 

		
			// Stays false if the provider finds no row to delete or if a handled error occurred.
			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Captured before the transaction is created so that the commit below applies only
				// to a transaction opened by this call.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnResult = dataProvider.WorkflowOrderingProvider.Delete(transactionManager, entity);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();			

				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return returnResult;
		}
		
		
		///<summary>
		///	Deletes multiple records from the data source. <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance in the data source with the given <see cref="MeltaRex.NetTiers.Entities.TList{WorkflowOrdering}"/> instance
		///</summary>
		///<param name="entityCollection">An instance of the <see cref="MeltaRex.NetTiers.Entities.TList{WorkflowOrdering}"/> class.</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowOrdering> Delete(TList<WorkflowOrdering> entityCollection)
		{
			// security checks
			SecurityContext.IsAuthorized("Delete");

			{
				// The whole list must be valid before any row is deleted.
				if(!entityCollection.IsValid)
					// throws rule not satisfied with detailed information
					throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<WorkflowOrdering>(entityCollection));
			} 

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// Same rule as the other writes: commit only when this call created the
				// transaction.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WorkflowOrderingProvider.Delete(transactionManager, entityCollection);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();									

				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return entityCollection;
		}
		
        /// <summary>
        /// 	Deletes a row from the DataSource.
        /// </summary>
		/// <param name="key">A <see cref="WorkflowOrderingKey"/> instance that points to the row to delete.</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c>.</returns>
		public bool Delete(MeltaRex.NetTiers.Entities.WorkflowOrderingKey key)
		{
			// Only WorkflowId is taken from the key. A null key throws before the security check
			// in the called overload runs.
			return Delete(key.WorkflowId);
		}


		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="_workflowId">. Primary Key.</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _workflowId)
		{
			// security checks
			SecurityContext.IsAuthorized("Delete");

			// The delete by key skips entity validation, since only the key value is known here.
			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before the transaction call so an outer transaction is never committed
				// here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This call passes no argument, unlike the other writes in this class, which pass
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnResult = dataProvider.WorkflowOrderingProvider.Delete(transactionManager, _workflowId);
				//it must be commited here if the connection does not have a transaction
				// if commited is false it will be rolled back on destruction by transaction scope. 
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();																	
				
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return returnResult;
		}

		#endregion

		#region Custom Methods

		#region DeepLoad By Pk

		/// <summary>
		///	Gets a row from the datasource using WorkflowId constraint. 
		/// We need to put here because needs to be proceded before DeepLoad and its Generic Version.
		///</summary>
		///<param name="_workflowId"></param>
		///<param name="deep"><c>true</c> to load the entity's associations and complex properties, <c>false</c> to only load the entity's first level properties.</param>
		///<param name="deepLoadType">Type of deepload method that will be used.</param>
		///<param name="childTypes">Types of <see cref="IEntity"/> that will be peristed.</param>
		///<returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowOrdering DeepLoadByWorkflowId(System.Int16 _workflowId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// security checks
			SecurityContext.IsAuthorized("DeepLoadByWorkflowId");

			// Records whether a transaction already existed before the load began.
			bool hasChildTransaction = ConnectionScope.Current.HasTransaction;
			// This call makes its own GetByWorkflowId security check, so a deep load by id passes
			// through three authorization names: DeepLoadByWorkflowId, GetByWorkflowId and
			// DeepLoad.
			WorkflowOrdering _WorkflowOrdering = GetByWorkflowId(_workflowId);
			// A missing row returns null without attempting a deep load, so callers must check for
			// null.
			if (_WorkflowOrdering != null)
				DeepLoad(_WorkflowOrdering, deep, deepLoadType, childTypes);
			return _WorkflowOrdering;
		}
		
		#endregion		
		
		#region DeepLoad Custom Methods

		
	
		#endregion

		#region DeepLoad Methods (Single Entity)

		/// <summary>
		///	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance, <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	as well as all the associations <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		/// </summary>
		///<param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowOrdering entity)
		{
			// Loads only the first level (deep is false) with no child types given.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance, <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		//	as well as all the associations <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		/// </summary>
		///<param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance</param>
		///<param name="deep">Loads the complex type properties and sets them to null if the value is associated with a foreign key by default.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowOrdering entity, bool deep)
		{
			// Includes children, but with an empty type list, so how far it goes depends on deep
			// and on the provider's rules for IncludeChildren.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> object based on the specified <see cref="DeepLoadType"/> and possibly a  collection of child types
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance</param>
		/// <param name="deep">A boolean indicating whether or not to load child types when it finds a complex type.</param>
		/// <param name="deepLoadType">Specifies the method for deep loading an entity and its chidren</param>
		/// <param name="childTypes">Child types that should be loaded when DeepLoadType.Excludes is used</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowOrdering entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{		
			// security checks
			SecurityContext.IsAuthorized("DeepLoad");

			// Declared outside the try block so the catch block can roll back a transaction opened
			// before the failure.
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The entity is filled in place; nothing is returned. On a handled error it may be
				// left partly loaded.
				dataProvider.WorkflowOrderingProvider.DeepLoad(transactionManager, entity, deep , deepLoadType, childTypes);
			}                
			catch(Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();							

				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
	            
			}
		}
		#endregion
		
		#region DeepLoad Methods (Collections)
		
		/// <summary>
		///	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection, 
		///	<see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/> as well as all the associations <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		/// </summary>
		///<param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowOrdering> entityCollection)
		{
			// Defaults to a shallow load, with deep set to false and no child types, just as the
			// single-entity overload does.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection, 
		///	<see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/> as well as all the associations <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		/// </summary>
		///<param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection</param>
		///<param name="deep">Loads the complex type properties and sets them to null if the value is associated with a foreign key by default.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowOrdering> entityCollection, bool deep)
		{
			// Child loading is left to the deep flag and the provider; no child types are given.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> object based on the specified <see cref="DeepLoadType"/> and possibly a  collection of child types
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection</param>
		/// <param name="deep">A boolean indicating whether or not to load child types when it finds a complex type.</param>
		/// <param name="deepLoadType">Specifies the method for deep loading an entity and its chidren</param>
		/// <param name="childTypes">Child types that should be loaded when DeepLoadType.Excludes is used</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowOrdering> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{	
			// security checks
			SecurityContext.IsAuthorized("DeepLoad");

			// Kept outside the try block so that a rollback is possible whether the failure
			// happens in obtaining the transaction or in loading.
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Entities in the list are filled in place under one transaction. A handled error
				// can leave some of them loaded and others not.
				dataProvider.WorkflowOrderingProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}                
			catch(Exception ex)
			{
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					

			
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
		}
		
		#endregion
		
		
		#region DeepSave Methods
		
		/// <summary>
		///	Deep Save  the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance,
		///	<see cref="SaveDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/> as well as all the associations
		///	<see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> of the specified <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance
		///	as well as all the associations <see cref="SaveDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		///	
		///	In the "Parent" property of the child Entity are not assigned the parent Entity because can have a type not hard-typed.
		///	In order to have a Deep Save working properly you MUST Implements the child entity getter property "Parent" and assigned correctly
		///	to the corresponding child propertie in the child collection.
		/// </summary>
		///<param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowOrdering entity)
		{
			// Saves the entity along with all its child types, with no restriction on which types
			// are included.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		

		/// <summary>
		///	Deep Save  the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance based on the specified <see cref="DeepSaveType"/>
		///	as well as all the associations <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		/// </summary>
		///<param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance</param>
		///<param name="deepSaveType">Deep Save Type to Use when Saving the Entities</param>
		///<param name="childTypes">Types of <see cref="IEntity"/> that will be saved.</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowOrdering entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// security checks
			SecurityContext.IsAuthorized("DeepSave");

			// The exception here is built without entity.Error, unlike Insert, Update and Save, so
			// it carries no detailed rule message.
			if(!entity.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entity, "DeepSave");
		
			// Reports the provider's result. It stays false if an error was handled by the policy
			// rather than rethrown.
			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// Captured before the transaction call so that a caller's outer transaction spans
				// the whole deep save and is committed only by that caller.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				//Begin Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The parent and every saved child go through the same transaction manager, so a
				// failure anywhere rolls back the whole graph that this call opened.
				dataProvider = ConnectionScope.Current.DataProvider;

				//DeepSave Entity
				returnResult = dataProvider.WorkflowOrderingProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				// A transaction supplied by an outer caller is left open here; that caller owns
				// the commit.
				if((!hasTransaction) && (transactionManager != null) && transactionManager.IsOpen)
				{
					//Commit Transaction
					transactionManager.Commit();
				}
					
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();												

				// Rollback has already run by this point, so a swallowed error leaves none of the
				// graph saved in this transaction.
				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return returnResult;
		}
		

		/// <summary>
		///	Deep Save multiple <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instances,
		///	<see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/> as well as all the associations
		///	<see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> of the specified <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection
		///	as well as all the associations <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		///	
		///	In the "Parent" property of the child Entity are not assigned the parent Entity because can have a type not hard-typed.
		///	In order to have a Deep Save working properly you MUST Implements the child entity getter property "Parent" and assigned correctly
		///	to the corresponding child propertie in the child collection.
		/// </summary>
		///<param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowOrdering> entityCollection)
		{
			// Saves every entity in the list with all its child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Save  the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> collection based on the specified <see cref="DeepSaveType"/> 
		///	as well as all the associations <see cref="ReadDeep.MeltaRex.NetTiers.Entities.WorkflowOrdering"/>
		///	of the reached depth level.
		/// </summary>
		///<param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> instance</param>
		///<param name="deepSaveType">Deep Save Type to Use when Saving the Entities</param>
		///<param name="childTypes">Types of <see cref="IEntity"/> that will be saved.</param>
		/// <returns>Returns <c>true</c> if operation suceeded otherwise <c>false</c></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowOrdering> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// security checks
			SecurityContext.IsAuthorized("DeepSave");

			// If any entity in the list is invalid, nothing in the list is deep-saved.
			if(!entityCollection.IsValid)
				// throws rule not satisfied with detailed information
				throw new EntityNotValidException(entityCollection, "DeepSave");
					
			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// Read before the transaction is created so that only a transaction opened by this
				// call gets committed here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				//Begin Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;

				//DeepSave Entity
				returnResult = dataProvider.WorkflowOrderingProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				// The commit is skipped when an outer transaction exists, leaving it to the
				// caller.
				if((!hasTransaction) && (transactionManager != null) && transactionManager.IsOpen)
				{
					//Commit Transaction
					transactionManager.Commit();
				}
					
			}                
			catch(Exception ex)
			{			
				//if layer has a transaction and a fatal error ocurred then roolback
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();																	

				bool rethrow = DomainUtil.HandleException(ex, layerExceptionPolicy);
				if (rethrow) throw;
			}
			return returnResult;
		}
		
		#endregion
		
		#endregion

		#region Extended Properties
		
		/// <summary>
		/// This name must match an exception policy in the Enterprise Library configuration.
		/// DomainUtil.HandleException applies that policy in every catch block in this class.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
        		
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every call here that takes an argument, so
		/// changing it changes how every such read and write obtains its transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion
	}
}
