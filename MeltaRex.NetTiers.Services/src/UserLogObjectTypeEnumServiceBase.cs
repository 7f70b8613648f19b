#region Namespace

using System;
using System.Data;
using System.ComponentModel;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Services
{	
	/// <summary>
	/// This class is the base class for any service that works on top of <see cref="UserLogObjectTypeEnumProviderBase"/>.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumServiceBase : ServiceBase<UserLogObjectTypeEnum, UserLogObjectTypeEnumKey>
	{	
		#region Variable Declarations
		
		// Log re-throw exceptions on service layer
		private static readonly string layerExceptionPolicy = @"ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed as the argument to ValidateOrCreateTransaction by most methods here.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Static, so one authorization context is shared by every instance of this service and
		/// every thread.
		/// </summary>
		private static SecurityContext<UserLogObjectTypeEnum> securityContext = new SecurityContext<UserLogObjectTypeEnum>();
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogObjectTypeEnumServiceBase"/> class.
		/// </summary>
		public UserLogObjectTypeEnumServiceBase()
		{
		}
		
		#endregion Constructors
		
		#region Static Factory methods

		/// <summary>
		/// Creates a new <see cref="UserLogObjectTypeEnum"/> instance.
		/// </summary>
		public static UserLogObjectTypeEnum CreateUserLogObjectTypeEnum(System.String _name, System.String _description)
		{
			UserLogObjectTypeEnum entity = new UserLogObjectTypeEnum();
	
			entity.Name = _name;
			entity.Description = _description;
			return entity;
		}

		#endregion
		
		/// <summary>
		/// Gets the current security context.
		/// </summary>
		/// <value>An object which describe the current security context.</value>
		public static SecurityContext<UserLogObjectTypeEnum> SecurityContext
		{
			get {return securityContext;}
		}


		#region Get By Index Functions
		
		/// <summary>
		///		Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// </summary>
		/// <param name="key">The key for the instance to retrieve.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override UserLogObjectTypeEnum Get(UserLogObjectTypeEnumKey key)
		{
			// Only the Id part of the key is used to look the entity up.
			return GetById(key.Id);
		}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// 	Loads an entity via the IX_UserLogObjectTypeEnum_Id index.
		/// </summary>
		/// <param name="_id"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnum GetById(System.Byte _id)
		{
			SecurityContext.IsAuthorized("GetById");
			
			UserLogObjectTypeEnum entity = null;			
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entity = currentProvider.UserLogObjectTypeEnumProvider.GetById(tm, _id);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen ) tm.Rollback();
				// When the exception policy swallows the error, entity stays null, so the caller
				// gets the same result as for an id that matches no row.
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// 	Loads an entity via the IX_UserLogObjectTypeEnum_Id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows in the result set.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnum GetById(System.Byte _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
			
			// Starts at -1 so that a failure swallowed by the exception policy leaves a value that
			// no real row count can have.
			totalCount = -1;
			UserLogObjectTypeEnum entity = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entity = currentProvider.UserLogObjectTypeEnumProvider.GetById(tm, _id, start, pageLength, out totalCount);

			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			return entity;
		}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// 	Loads an entity via the IX_UserLogObjectTypeEnum_Name index.
		/// </summary>
		/// <param name="_name"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnum GetByName(System.String _name)
		{
			SecurityContext.IsAuthorized("GetByName");
			
			UserLogObjectTypeEnum entity = null;			
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entity = currentProvider.UserLogObjectTypeEnumProvider.GetByName(tm, _name);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// 	Loads an entity via the IX_UserLogObjectTypeEnum_Name index.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows in the result set.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnum GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByName");
			
			// -1 marks that no count was produced, for example when the exception policy swallows
			// a failure.
			totalCount = -1;
			UserLogObjectTypeEnum entity = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entity = currentProvider.UserLogObjectTypeEnumProvider.GetByName(tm, _name, start, pageLength, out totalCount);

			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			return entity;
		}
		#endregion
		
		#region Collection Getters
		public override TList<UserLogObjectTypeEnum> GetAll()
		{		
			SecurityContext.IsAuthorized("GetAll");
			
			TList<UserLogObjectTypeEnum> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entityCollection = currentProvider.UserLogObjectTypeEnumProvider.GetAll(tm);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		///		Gets All <see cref="UserLogObjectTypeEnum"/> objects.
		/// </summary>
		/// <param name = "start">Row number at which to start reading.</param>
		/// <param name = "pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows in the result set.</param>
		public virtual TList<UserLogObjectTypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// -1 is left in place when the provider call fails and the policy does not rethrow.
			totalCount = -1;
			TList<UserLogObjectTypeEnum> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entityCollection = currentProvider.UserLogObjectTypeEnumProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entityCollection;
		}
		
		#endregion
		
		#region GetPaged
		///<summary>
		///	Gets All <see cref="UserLogObjectTypeEnum"/> objects using paging.
		///</summary>
		/// <param name="totalCount">total number of rows in the result set.</param>
		public virtual TList<UserLogObjectTypeEnum> GetPaged(out int totalCount)
		{
			// A null where clause and a null order by with start 0 and length int.MaxValue mean
			// one page that holds every row.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		///<summary>
		///	Gets All <see cref="UserLogObjectTypeEnum"/> objects using paging.
		///</summary>
		///<param remarks="start">Row number at which to start reading.</param>
		///<param remarks="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows in the result set.</param>
		public virtual TList<UserLogObjectTypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order by clauses mean no filter and the provider's default order;
			// only start and pageLength narrow the result.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		///<summary>
		///	Gets All <see cref="UserLogObjectTypeEnum"/> objects using paging.
		///</summary>
		///<param remarks="whereClause">A 'where' clause or null (gets all recoreds)</param>
		///<param remarks="orderBy">An 'order by' clause or null (gets all recoreds)</param>
		///<param remarks="start">Row number at which to start reading.</param>
		///<param remarks="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows in the result set.</param>
		public override TList<UserLogObjectTypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetPaged");
			
			// totalCount is -1 when the query fails and the error is swallowed, so callers can
			// tell this apart from an empty result with a count of 0.
			totalCount = -1;
			TList<UserLogObjectTypeEnum> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entityCollection = currentProvider.UserLogObjectTypeEnumProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Returns the total number of <see cref="UserLogObjectTypeEnum"/> objects.
		/// </summary>
		/// <param name="whereClause">A 'where' clause or null (gets all recoreds)</param>
		/// <param name="totalCount">total number of rows in the result set.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Reads from row 0 with a page length of int.MaxValue, so every matching row is loaded
			// only to get the count; the list that comes back is thrown away.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			
			// On a swallowed failure this returns -1 rather than 0.
			return totalCount;
		}
		#endregion
	
		#region Find
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer, using the specified
		///		where clause.
		/// </summary>
		/// <remarks>
		///		Operators must be uppercase. See inline documentation for more information
		///		concerning the whereClause language.
		/// </remarks>
		/// <param name="whereClause">
		///		A row filter defining the objects to be retrieved.
		/// </param>
		/// See inline documentation for more information
		///	concerning the whereClause language.
		public virtual TList<UserLogObjectTypeEnum> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<UserLogObjectTypeEnum> entities = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// The where clause goes to the provider as given; the operators in it must be
				// uppercase, as the summary states.
				entities = currentProvider.UserLogObjectTypeEnumProvider.Find(tm, whereClause);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entities;
		}
		
		/// <summary>
		/// 	Gets a record from the MPUser_UserLogObjectTypeEnum table from the persistence layer, using the specified
		///		where clause.
		/// </summary>
		/// <remarks>
		///		Operators must be uppercase. See inline documentation for more information
		///		concerning the whereClause language.
		/// </remarks>
		/// <param name="whereClause">
		///		A row filter defining the objects to be retrieved.
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows in the result set.</param> 
		/// 
		/// See inline documentation for more information
		///	concerning the whereClause language.
		public override TList<UserLogObjectTypeEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			// -1 stays in totalCount if the query fails and the exception policy swallows the
			// error.
			totalCount = -1;
			TList<UserLogObjectTypeEnum> entities = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entities = currentProvider.UserLogObjectTypeEnumProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			return entities;
		}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer, using the
		///		specified parameter collection.
		/// </summary>
		/// <param name="parameters">
		/// A <see cref="IFilterParameterCollection"/> defining the query parameters.
		/// </param>
		public virtual TList<UserLogObjectTypeEnum> Find(IFilterParameterCollection parameters)
		{	return Find(parameters, (string) null);	}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer,
		///		using the specified parameter collection and the specified column sortings.
		/// </summary>
		/// <param name="parameters">
		/// 	A <see cref="IFilterParameterCollection"/> defining the query parameters.
		/// </param>
		/// <param name="sortColumns">
		/// 	<para>Describes in what order columns are sorted and whether the column is sorted
		///		in ascending or descending fashion.</para>
		///		<list type="number">
		///			<item>
		///				<term>Employees</term>
		///					<description>
		///						<list type="bullet">
		///							<list type="bullet">
		///								<item>
		///									<term>LastName</term>
		///									<description>Ascending</description>
		///								</item>
		///								<item>
		///									<term>FirstName</term>
		///									<description>Descending</description>
		///								</item>
		///							</list>
		///						</list>
		///					</description>
		///			</item>
		///		</list>
		/// </param>
		public virtual TList<UserLogObjectTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{	return Find(parameters, sortColumns.ToString());	}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer,
		///		using the specified parameter collection and the specified column sortings.
		/// </summary>
		/// <param name="parameters">
		/// 	A <see cref="IFilterParameterCollection"/> defining the query parameters.
		/// </param>
		/// <param name="orderBy">
		///		A string that contains the information as to which Field(s) to order by and
		///		in what order (ASC/DESC).
		/// </param>
		public virtual TList<UserLogObjectTypeEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager tm = null;
			TList<UserLogObjectTypeEnum> entities = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entities = currentProvider.UserLogObjectTypeEnumProvider.Find(tm, parameters, orderBy);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entities;
		}

		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer,
		///		using the specified parameter collection and the specified column sortings.
		/// </summary>
		/// <param name="parameters">
		/// 	A <see cref="IFilterParameterCollection"/> defining the query parameters.
		/// </param>
		/// <param name="sortColumns">
		/// 	<para>Describes in what order columns are sorted and whether the column is sorted
		///		in ascending or descending fashion.</para>
		///		<list type="number">
		///			<item>
		///				<term>Employees</term>
		///					<description>
		///						<list type="bullet">
		///							<list type="bullet">
		///								<item>
		///									<term>LastName</term>
		///									<description>Ascending</description>
		///								</item>
		///								<item>
		///									<term>FirstName</term>
		///									<description>Descending</description>
		///								</item>
		///							</list>
		///						</list>
		///					</description>
		///			</item>
		///		</list>
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">total number of rows in the result set.</param>
		public virtual TList<UserLogObjectTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{	return Find(parameters, sortColumns.ToString(), start, pageLength, out count);	}
				
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer,
		///		using the specified parameter collection and the specified column sortings.
		/// </summary>
		/// <param name="parameters">
		/// 	A <see cref="IFilterParameterCollection"/> defining the query parameters.
		/// </param>
		/// <param name="orderBy">
		///		A string that contains the information as to which Field(s) to order by and
		///		in what order (ASC/DESC).
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">total number of rows in the result set.</param>
		public virtual TList<UserLogObjectTypeEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			// count is -1 when the provider call fails and the error is swallowed.
			count = -1;
			TransactionManager tm = null;
			TList<UserLogObjectTypeEnum> entities = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entities = currentProvider.UserLogObjectTypeEnumProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entities;
		}

		#endregion 
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="UserLogObjectTypeEnum"/> instance into the persistence layer.
		/// </summary>
		/// <param name="entity"><see cref="UserLogObjectTypeEnum"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(UserLogObjectTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, so an invalid entity throws
			// without touching the database, and that exception is not passed through the service
			// policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, @"Insert", entity.Error);
			}
			
			bool retval = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				// Whether a transaction already existed is read before ValidateOrCreateTransaction
				// runs; taken afterwards it would see the one just created, and the commit below
				// would never run.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				retval = currentProvider.UserLogObjectTypeEnumProvider.Insert(tm, entity);

				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				// A failure rolls back the shared transaction too, even when the caller opened it,
				// so the caller's earlier work in that scope is undone as well.
				if( tm != null && tm.IsOpen ) tm.Rollback();
				// HandleException applies the service layer policy; the exception is rethrown only
				// when that policy asks for it, and otherwise the method returns its default
				// result (false here).
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			// retval is false both when the provider reports that nothing was inserted and when a
			// failure was swallowed.
			return retval;
		}
		
		/// <summary>
		/// 	Inserts a collection of <see cref="UserLogObjectTypeEnum"/> instances into the persistence layer.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="UserLogObjectTypeEnum"/> instances to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<UserLogObjectTypeEnum> Insert(TList<UserLogObjectTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole list is checked first, so a single invalid entity stops the batch before
			// any row is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, @"Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
				
			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.UserLogObjectTypeEnumProvider.Insert(tm, entityCollection);
				
				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			// The same list instance is returned whether or not the insert succeeded; a swallowed
			// failure is not visible from the return value.
			return entityCollection;
		}
		
		#endregion
			
		#region Update Methods
		
		/// <summary>
		/// 	Updates an existing <see cref="UserLogObjectTypeEnum"/> instance in the persistence layer.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnum"/> instance to Update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(UserLogObjectTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// An invalid entity throws before any database work, and not through the exception
			// policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, @"Update", entity.Error);
			}
			
			bool retval = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				retval = currentProvider.UserLogObjectTypeEnumProvider.Update(tm, entity);
				
				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			return retval;
		}
		
		/// <summary>
		/// 	Updates a list of existing <see cref="UserLogObjectTypeEnum"/> instances in the persistence layer.
		/// </summary>
		/// <param name="entityCollection">The list of <see cref="UserLogObjectTypeEnum"/> instances to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserLogObjectTypeEnum> Update(TList<UserLogObjectTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				// One invalid item rejects the whole batch before any row is updated.
				throw new EntityNotValidException(entityCollection, @"Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.UserLogObjectTypeEnumProvider.Update(tm, entityCollection);
				
				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			// The input list is returned even if the update failed and the error was swallowed.
			return entityCollection;
		}
		#endregion UpdateMethods

		#region Save Methods
		/// <summary>
		/// 	Saves the specified entity within the persistence layer.
		/// 	The entity will either be inserted, or updated, depending on
		/// 	whether or not it is a new entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override UserLogObjectTypeEnum Save(UserLogObjectTypeEnum entity)
		{
			// Save is authorized under its own name, so a caller allowed to Insert or Update still
			// needs the Save right.
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, @"Save", entity.Error);
			}

			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.UserLogObjectTypeEnumProvider.Save(tm, entity);
				
				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			// The same instance is returned; the provider's Save works on this object, and the
			// caller's reference is the result.
			return entity;
		}

		/// <summary>
		/// 	Saves a list of existing <see cref="UserLogObjectTypeEnum"/> instances in the persistence layer.
		/// </summary>
		/// <param name="entityCollection">The list of <see cref="UserLogObjectTypeEnum"/> instances to save.</param>
		/// <returns>returns the saved list</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserLogObjectTypeEnum> Save(TList<UserLogObjectTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				// One invalid item rejects the whole save before any database work.
				throw new EntityNotValidException(entityCollection, @"Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.UserLogObjectTypeEnumProvider.Save(tm, entityCollection);
				
				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			return entityCollection;
		}

		#endregion
	
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a specified <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnum"/> instance to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(UserLogObjectTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// The entity must also pass validation to be deleted, so a row whose loaded state
			// fails the entity's rules cannot be removed through this overload.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, @"Delete", entity.Error);
			}
			
			bool retval = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				retval = currentProvider.UserLogObjectTypeEnumProvider.Delete(tm, entity);
				
				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return retval;
		}
		
		/// <summary>
		/// 	Deletes a list of specified <see cref="UserLogObjectTypeEnum"/> instances from the persistence layer.
		/// </summary>
		/// <param name="entityCollection">The list of <see cref="UserLogObjectTypeEnum"/> instances to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<UserLogObjectTypeEnum> Delete(TList<UserLogObjectTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				// One invalid item blocks the whole delete batch before any row is removed.
				throw new EntityNotValidException(entityCollection, @"Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				currentProvider.UserLogObjectTypeEnumProvider.Delete(tm, entityCollection);
				
				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entityCollection;
		}

		
		/// <summary>
		/// 	Deletes a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		///     You must pass a valid key in order for delete to succeed.
		/// </summary>
		/// <param name="key">unique key for the entity to be deleted.</param>
		public bool Delete(UserLogObjectTypeEnumKey key)
		{
			// Goes through the byte-key overload, so the authorization check and the transaction
			// handling happen there.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// 	Deletes a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		///     You must pass valid parameters in order for delete to succeed.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Byte _id)
		{			
			// Deleting by key runs no entity validation, unlike deleting by entity.
			SecurityContext.IsAuthorized("Delete");
			
			bool retval = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
						
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike the other writes, this passes no argument to ValidateOrCreateTransaction,
				// so whether a transaction is opened here depends on that method's default rather
				// than on noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				retval = currentProvider.UserLogObjectTypeEnumProvider.Delete(tm, _id);

				// The service had to create a transaction, 
				// so it should commit it too.
				if( !hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			// false covers both a key that matched no row and a failure swallowed by the policy.
			return retval;
		}		
		#endregion
		
		#region Custom Methods

		/// <summary>
		///	Gets a list of <see cref="UserLogObjectTypeEnum"/> instances
		///	from MPUser table via the FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum_1
		///	foreign key.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="UserLogObjectTypeEnum"/> objects.</returns>
		/// <param name="_operationTypeEnumId">.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(System.Byte _operationTypeEnumId)
		{
			// The authorization name is the full method name, so permissions must be set under
			// that exact string.
			SecurityContext.IsAuthorized("GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum");

			TList<UserLogObjectTypeEnum> entities = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entities = currentProvider.UserLogObjectTypeEnumProvider.GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(tm, _operationTypeEnumId);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entities;
		}
		
		/// <summary>
		///	Gets a list of <see cref="UserLogObjectTypeEnum"/> instances
		///	from MPUser table via the FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum_1
		///	foreign key.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="UserLogObjectTypeEnum"/> objects.</returns>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows in the result set.</param>
		/// <param name="_operationTypeEnumId">.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(System.Byte _operationTypeEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum");

			// -1 is kept if the lookup fails and the policy swallows the error.
			totalCount = -1;
			TList<UserLogObjectTypeEnum> entities = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				entities = currentProvider.UserLogObjectTypeEnumProvider.GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(tm, _operationTypeEnumId, start, pageLength, out totalCount);

			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			
			return entities;
		}
		#endregion
		
		#region DeepLoad Methods

		#region DeepLoadByIndex

		/// <summary>
		///		Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnum DeepLoadById(System.Byte _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");

			// Read here but never used afterwards; GetById and DeepLoad each handle their own
			// transaction.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// This goes through GetById, so the caller must also pass the "GetById" check, and
			// then "DeepLoad", as well as "DeepLoadById".
			UserLogObjectTypeEnum entity = GetById(_id);
			// A missing row, or a swallowed load failure, returns null without any deep loading.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}			
			return entity;
		}
		
		/// <summary>
		///		Gets a <see cref="UserLogObjectTypeEnum"/> instance from the persistence layer.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnum DeepLoadByName(System.String _name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByName");

			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// The caller needs the "GetByName" and "DeepLoad" rights as well as "DeepLoadByName".
			UserLogObjectTypeEnum entity = GetByName(_name);
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}			
			return entity;
		}
		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnum"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLogObjectTypeEnum entity)
		{
			// The defaults are not recursive, include children, and pass an empty type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnum"/> instance.</param>
		/// <param name="deep">Boolean flag to recursively DeepLoad child hierarchies</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLogObjectTypeEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnum"/> instance.</param>
		/// <param name="deep">Boolean flag to recursively DeepLoad child hierarchies</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method used to load child hierarchies not of the EntityId type.</param>
		/// <param name="childTypes">List of child Types to include when recursively loading child hierarchies.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLogObjectTypeEnum entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The read transaction is never committed here; like the other reads, only
				// failures are handled, with a rollback.
				currentProvider.UserLogObjectTypeEnumProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnum"/> object using the natural navigation properties for a collection.
		/// </summary>
		/// <param name="entityCollection">List of <see cref="UserLogObjectTypeEnum"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserLogObjectTypeEnum> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnum"/> object using the natural navigation properties for a collection.
		/// </summary>
		/// <param name="entityCollection">List of <see cref="UserLogObjectTypeEnum"/> instances.</param>
		/// <param name="deep">Boolean flag to recursively DeepLoad child hierarchies</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserLogObjectTypeEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnum"/> object using the natural navigation properties for a collection.
		/// </summary>
		/// <param name="entityCollection">List of <see cref="UserLogObjectTypeEnum"/> instances.</param>
		/// <param name="deep">Boolean flag to recursively DeepLoad child hierarchies</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method used to load child hierarchies not of the EntityId type.</param>
		/// <param name="childTypes">List of child Types to include when recursively loading child hierarchies.</param>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override  void DeepLoad(TList<UserLogObjectTypeEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Loads the related data for every entity in the list within one provider call and
				// one transaction.
				currentProvider.UserLogObjectTypeEnumProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
		}
			
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserLogObjectTypeEnum"/> object with patterns including.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnum"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserLogObjectTypeEnum entity)
		{
			// The defaults are to include children and pass no child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserLogObjectTypeEnum"/> object with patterns including
		/// parameter.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnum"/> instance.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method used to save child hierarchies not of the EntityId type.</param>
		/// <param name="childTypes">List of child Types to include when recursively saving child hierarchies.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserLogObjectTypeEnum entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike Save, no error text is passed to the exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retval = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider currentProvider;			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Like the byte-key Delete, this calls ValidateOrCreateTransaction with no
				// argument, so whether a transaction is opened depends on that method's default
				// and not on noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.UserLogObjectTypeEnumProvider.DeepSave(tm, entity, deepSaveType, childTypes);

				// The commit only happens when the transaction was created by this call.
				if ( !hasTransaction && tm != null && tm.IsOpen ) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}
			return retval;
		}
		
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserLogObjectTypeEnum"/> collection with patterns including.
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="UserLogObjectTypeEnum"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<UserLogObjectTypeEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserLogObjectTypeEnum"/> object with patterns including
		///  parameter.
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="UserLogObjectTypeEnum"/> instances.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method used to save child hierarchies not of the EntityId type.</param>
		/// <param name="childTypes">List of child Types to include when recursively saving child hierarchies.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<UserLogObjectTypeEnum> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// The whole graph save is refused if any top-level item in the list is invalid.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retval = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider currentProvider;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Calls ValidateOrCreateTransaction with no argument, as the single-entity
				// DeepSave does, so noTranByDefault has no effect on this path.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.UserLogObjectTypeEnumProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);

				if ( !hasTransaction && tm != null && tm.IsOpen ) tm.Commit();
			}
			catch(Exception e)
			{
				if( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(e, layerExceptionPolicy) ) throw;
			}

			// false means the provider reported failure or an exception was swallowed by the
			// policy.
			return retval;
		}
		
		#endregion
		#endregion DeepLoad Methods
	}
} // End namespace
