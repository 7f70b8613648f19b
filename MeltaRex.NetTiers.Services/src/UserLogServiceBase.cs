using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

#region Custom Usings

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for implementations of the <see cref="UserLogService"/> class.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class UserLogServiceBase : ServiceBase<UserLog, UserLogKey>
	{
		#region Custom Members
		/// <summary>
		/// Shared by every instance and thread, since it is static. Each public operation checks
		/// authorization against it with its own operation name, for example "GetByLogId" or
		/// "Delete".
		/// </summary>
		private static SecurityContext<UserLog> securityContext = new SecurityContext<UserLog>();
		// Name of the ExceptionPolicy class defined in web.config
		static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here. Delete by id and DeepSave
		/// call the overload with no argument, so they may take a different default.
		/// </summary>
		static readonly bool noTranByDefault = false;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogServiceBase"/> class.
		/// </summary>		
		public UserLogServiceBase() : base() { }
		
		#endregion

		#region Custom Methods
		/// <summary>
		/// Builds an entity in memory only. Nothing is saved and no authorization is checked; pass
		/// the result to Insert or Save to persist it. LogId is not set here, so the key comes from
		/// the data layer.
		/// </summary>
		public static UserLog CreateUserLog(short _userId, DateTime? _logDateTime, int? _objectId, string _objectType, string _operationType, string _valueFrom, string _valueTo, byte? _operationTypeEnumId, byte? _objectTypeEnumId)
		{
			UserLog entity = new UserLog();
			entity.UserId = _userId;
			entity.LogDateTime = _logDateTime;
			entity.ObjectId = _objectId;
			entity.ObjectType = _objectType;
			entity.OperationType = _operationType;
			entity.ValueFrom = _valueFrom;
			entity.ValueTo = _valueTo;
			entity.OperationTypeEnumId = _operationTypeEnumId;
			entity.ObjectTypeEnumId = _objectTypeEnumId;
			return entity;
		}
		#endregion
		#region Security Context 
		/// <summary>
		/// Exposes the service SecurityContext for the UserLog type.
		/// </summary>
		public static SecurityContext<UserLog> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion
		
		#region Find By methods

		#region GetByObjectTypeEnumId
		/// <summary>
		/// 	Gets UserLog objects from the datasource by ObjectTypeEnumId index.
		/// </summary>
		/// <param name="_objectTypeEnumId">Specifies the value of the 'ObjectTypeEnumId' field.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserLog> GetByObjectTypeEnumId(System.Byte? _objectTypeEnumId)
		{
			// Runs outside the try, so whatever it throws reaches the caller directly without
			// going through the exception policy or any rollback.
			SecurityContext.IsAuthorized("GetByObjectTypeEnumId");
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				// Read methods never commit. Any transaction opened here is left to the connection
				// scope to close.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so the caller gets a separate
				// list object.
				results = new TList<UserLog>(currentProvider.UserLogProvider.GetByObjectTypeEnumId(transactionManager, _objectTypeEnumId));
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					// The catch rolls back any open transaction, including one the caller started,
					// before the exception policy runs. The rethrow only happens when the policy
					// asks for it; otherwise the method returns whatever result it had, which is
					// null here.
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		/// <summary>
		/// 	Gets UserLog objects from the datasource by ObjectTypeEnumId index.
		/// </summary>
		/// <param name="_objectTypeEnumId">Specifies the value of the 'ObjectTypeEnumId' field.</param>
		/// <param name="start">Specifies the zero-based index of the first record to retrieve.</param>
		/// <param name="pageLength">Specifies the number of items contained in the results index.</param>
		/// <param name="totalCount">Returns the total number of results.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserLog> GetByObjectTypeEnumId(System.Byte? _objectTypeEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByObjectTypeEnumId");
			// totalCount stays -1 when the provider call fails and the policy swallows the
			// exception. Callers can use that to tell a failure apart from an empty result, which
			// gives 0.
			totalCount = -1;
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = new TList<UserLog>(currentProvider.UserLogProvider.GetByObjectTypeEnumId(transactionManager, _objectTypeEnumId, start, pageLength, out totalCount));
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		#endregion
		
		#region GetByOperationTypeEnumId
		/// <summary>
		/// 	Gets UserLog objects from the datasource by OperationTypeEnumId index.
		/// </summary>
		/// <param name="_operationTypeEnumId">Specifies the value of the 'OperationTypeEnumId' field.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserLog> GetByOperationTypeEnumId(System.Byte? _operationTypeEnumId)
		{
			SecurityContext.IsAuthorized("GetByOperationTypeEnumId");
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = new TList<UserLog>(currentProvider.UserLogProvider.GetByOperationTypeEnumId(transactionManager, _operationTypeEnumId));
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		/// <summary>
		/// 	Gets UserLog objects from the datasource by OperationTypeEnumId index.
		/// </summary>
		/// <param name="_operationTypeEnumId">Specifies the value of the 'OperationTypeEnumId' field.</param>
		/// <param name="start">Specifies the zero-based index of the first record to retrieve.</param>
		/// <param name="pageLength">Specifies the number of items contained in the results index.</param>
		/// <param name="totalCount">Returns the total number of results.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserLog> GetByOperationTypeEnumId(System.Byte? _operationTypeEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByOperationTypeEnumId");
			totalCount = -1;
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = new TList<UserLog>(currentProvider.UserLogProvider.GetByOperationTypeEnumId(transactionManager, _operationTypeEnumId, start, pageLength, out totalCount));
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region GetByLogId
		/// <summary>
		/// 	Gets a UserLog object from the datasource by its primary key.
		/// </summary>
		/// <param name="key">UserLogKey key</param>
		/// <returns>Returns a UserLog object containing the results, or null if not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override UserLog Get(UserLogKey key)
		{
			// Only the LogId from the key is used. A null key throws a NullReferenceException
			// here, before any authorization check.
			return GetByLogId(key.LogId);
		}
		
		/// <summary>
		/// 	Gets a UserLog object from the datasource by LogId index.
		/// </summary>
		/// <param name="_logId">Specifies the value of the 'LogId' field. This property cannot be a value of null.</param>
		/// <returns>Returns a UserLog object containing the results, or null ff not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLog GetByLogId(System.Int32 _logId)
		{
			SecurityContext.IsAuthorized("GetByLogId");
			UserLog results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = currentProvider.UserLogProvider.GetByLogId(transactionManager, _logId);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		/// <summary>
		/// 	Gets a UserLog object from the datasource by LogId index.
		/// </summary>
		/// <param name="_logId">Specifies the value of the 'LogId' field. This property cannot be a value of null.</param>
		/// <param name="start">Specifies the zero-based index of the first record to retrieve.</param>
		/// <param name="pageLength">Specifies the number of items contained in the results index.</param>
		/// <param name="totalCount">Returns the total number of results.</param>
		/// <returns>Returns a UserLog object containing the results, or null ff not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual UserLog GetByLogId(System.Int32 _logId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByLogId");
			totalCount = -1;
			UserLog results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// A lookup by primary key returns at most one row, so the paging arguments mainly
				// feed totalCount.
				results = currentProvider.UserLogProvider.GetByLogId(transactionManager, _logId, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		#endregion
		
		#region Get By Index Functions

		#endregion

		#endregion
		
		#region Find Paged Functions
		
		#region GetAll
		/// <summary>
		/// 	Gets all UserLog objects.
		/// </summary>
		/// <returns>
		/// Returns a typed collection of UserLog objects.
		/// </returns>
		public override TList<UserLog> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = currentProvider.UserLogProvider.GetAll(transactionManager);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		#region Architecture Members
		/// <summary>
		/// Gets all UserLog objects.
		/// </summary>
		/// <param name="start">Specifies the zero-based index of the first record to retrieve.</param>
		/// <param name="pageLength">Specifies the number of items contained in the results index.</param>
		/// <param name="totalCount">Returns the total number of results.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public virtual TList<UserLog> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = currentProvider.UserLogProvider.GetAll(transactionManager, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		/// <summary>
		/// 	Returns all UserLog objects.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for selecte query</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`1"/> instance containing the results.</returns>
		public virtual TList<UserLog> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length means one page holding every row.
			// null for both the where clause and the order means no filter and no sort.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}

				
		/// <summary>
		/// 	Returns all UserLog objects.
		/// </summary>
		/// <param name="start">Specifies the zero based offset of the row from which to start</param>
		/// <param name="pageLength">Specifies number of records starting from offset</param>
		/// <param name="totalCount">out parameter to get total records for selecte query</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`1"/> instance containing the results.</returns>
		public virtual TList<UserLog> GetPaged(int start, int pageLength, out int totalCount)
		{		
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		#endregion
		
		#region Get Paged with clause
		/// <summary>
		/// 	Returns a page of UserLog objects.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE clause for the SQL statement or stored procedure. Pass null or empty string if no parameter</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Pass null or empty string if no parameter</param>
		/// <param name="start">Specifies the zero based offset of the row from which to start</param>
		/// <param name="pageLength">Specifies number of records starting from offset</param>
		/// <param name="totalCount">out parameter to get total records for selecte query</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`1"/> instance containing the results.</returns>
		public override TList<UserLog> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = currentProvider.UserLogProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		/// <summary>
		/// 	Gets the total itmes on paged search.
		/// </summary>
		/// <param name="whereClause">WHERE clause to be used for search</param>
		/// <param name="totalCount">out parameter to get total records for selecte query</param>
		/// <returns>Total number of items</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads every matching row just to get the count, and throws the rows away. On a large
			// log table this costs as much as reading the whole result.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion
		
		#region GetPaged with multiple where clause
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the UserLog table.
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause for the SQL statement or stored procedure</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`1"/> instance containing the results.</returns>
		public virtual TList<UserLog> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// whereClause is passed through as SQL text, so it has to be built from trusted
				// values and not from raw user input.
				results = currentProvider.UserLogProvider.Find(transactionManager, whereClause);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		/// <summary>
		/// Returns rows meeting the whereClause condition from the UserLog table.
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause for the SQL statement or stored procedure</param>
		/// <param name="start">Specifies the zero-based index of the first record to retrieve.</param>
		/// <param name="pageLength">Specifies the number of items contained in the results index.</param>
		/// <param name="totalCount">Returns the total number of results.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public override TList<UserLog> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<UserLog> results = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = currentProvider.UserLogProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the UserLog table.
		/// </summary>
		/// <param name="parameters"><see cref="MeltaRex.NetTiers.Data.SqlClient.SqlFilterParameterCollection"/> instance containing the columns and values to filter on</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`1"/> instance containing the results.</returns>
		public virtual TList<UserLog> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the UserLog table.
		/// </summary>
		/// <param name="parameters"><see cref="MeltaRex.NetTiers.Data.SqlClient.SqlFilterParameterCollection"/> instance containing the columns and values to filter on</param>
		/// <param name="sortColumns">Specifies the sort criteria for the rows in the result set.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`1"/> instance containing the results.</returns>
		public virtual TList<UserLog> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// A null sort collection becomes a null orderBy, which means no ordering. Otherwise
			// the collection's ToString output is used as the ORDER BY text.
			return Find(parameters, sortColumns == null ? null : sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the UserLog table.
		/// </summary>
		/// <param name="parameters"><see cref="MeltaRex.NetTiers.Data.SqlClient.SqlFilterParameterCollection"/> instance containing the columns and values to filter on</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Pass null or string empty if no parameter</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`1"/> instance containing the results.</returns>
		public virtual TList<UserLog> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<UserLog> results = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = currentProvider.UserLogProvider.Find(transactionManager, parameters, orderBy);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the UserLog table.
		/// </summary>
		/// <param name="parameters"><see cref="MeltaRex.NetTiers.Data.SqlClient.SqlFilterParameterCollection"/> instance containing the columns and values to filter on</param>
		/// <param name="sortColumns">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Specifies the zero-based index of the first record to retrieve.</param>
		/// <param name="pageLength">Specifies the number of items contained in the results index.</param>
		/// <param name="count">Returns the total number of results.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public virtual TList<UserLog> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			return Find(parameters, sortColumns == null ? null : sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the UserLog table.
		/// </summary>
		/// <param name="parameters"><see cref="MeltaRex.NetTiers.Data.SqlClient.SqlFilterParameterCollection"/> instance containing the columns and values to filter on</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Pass null or string empty if no parameter</param>
		/// <param name="start">Specifies the zero-based index of the first record to retrieve.</param>
		/// <param name="pageLength">Specifies the number of items contained in the results index.</param>
		/// <param name="count">Returns the total number of results.</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public virtual TList<UserLog> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// This overload names its out parameter count rather than totalCount, but it works the
			// same way: -1 until the provider fills it.
			count = -1;
			TransactionManager transactionManager = null;
			TList<UserLog> results = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				results = currentProvider.UserLogProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return results;
		}
		
		#endregion

		#endregion	
		
		#region Insert

		/// <summary>
		/// 	Inserts a UserLog object.
		/// </summary>
		/// <param name="entity">Represents a record of the 'dbo.UserLog' table.</param>
		/// <returns>True if operation is successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(UserLog entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException straight to the caller. It does not go through the exception
			// policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			bool result = false;
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// The transaction state has to be read before ValidateOrCreateTransaction runs,
				// because after that call a transaction always exists and the commit check below
				// could no longer tell a caller's transaction from one made here.
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				result = currentProvider.UserLogProvider.Insert(transactionManager, entity);
				
				// Commit only when this call started the transaction. If the caller already had
				// one open on the connection scope, it stays open so the caller decides whether to
				// commit or roll back the whole unit of work.
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			// Returns false when the provider reports failure, and also when an exception is
			// swallowed by the policy.
			return result;
		}
		
		/// <summary>
		/// 	Inserts a collection of UserLog objects.
		/// </summary>
		/// <param name="entityCollection">List of <c>UserLog</c> objects to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<UserLog> Insert(TList<UserLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is checked first. One invalid entity rejects the entire batch,
			// and nothing is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<UserLog>(entityCollection));
			}
			
			bool transactedOperation = false;
			TransactionManager transactionManager = null;

			try
			{
				
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.UserLogProvider.Insert(transactionManager, entityCollection);
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
			
			// Returns the same collection that was passed in, whether or not the write succeeded.
			// Any values the provider set on the entities are visible through it.
			return entityCollection;
		}
		#endregion
		
		#region Update
		
		/// <summary>
		/// 	Updates an existing UserLog object.
		/// </summary>
		/// <param name="entity">Represents a record of the 'dbo.UserLog' table.</param>
		/// <returns>True if operation is successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(UserLog entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool result = false;
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				result = currentProvider.UserLogProvider.Update(transactionManager, entity);
				
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return result;
		}
		
		/// <summary>
		/// 	Updates a collection of UserLog objects.
		/// </summary>
		/// <param name="entityCollection">List of <c>UserLog</c> objects to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserLog> Update(TList<UserLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<UserLog>(entityCollection));
			}
			
			bool transactedOperation = false;
			TransactionManager transactionManager = null;

			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.UserLogProvider.Update(transactionManager, entityCollection);
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Save
		
		/// <summary>
		/// 	Saves an existing UserLog object.
		/// </summary>
		/// <param name="entity">Represents a record of the 'dbo.UserLog' table.</param>
		/// <returns>Returns saved UserLog object.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override UserLog Save(UserLog entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
				
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.UserLogProvider.Save(transactionManager, entity);
				
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			// Returns the argument itself. The provider's Save works on this same instance.
			return entity;
		}
		
		/// <summary>
		/// 	Saves a collection of UserLog objects.
		/// </summary>
		/// <param name="entityCollection">List of UserLog objects to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserLog> Save(TList<UserLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<UserLog>(entityCollection));
			}
			
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.UserLogProvider.Save(transactionManager, entityCollection);
				
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
			
			return entityCollection;
		}
		#endregion	
		
		#region Delete

		/// <summary>
		/// 	Deletes a UserLog object.
		/// </summary>
		/// <param name="entity">Represents a record of the 'dbo.UserLog' table.</param>
		/// <returns>True if operation is successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(UserLog entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Deleting also requires a valid entity, so a record that fails validation cannot be
			// removed through this overload. Use Delete by LogId instead.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			bool result = false; // default to false				
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				result = currentProvider.UserLogProvider.Delete(transactionManager, entity);
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return result;
		}
		
		/// <summary>
		/// 	Deletes a collection of UserLog objects.
		/// </summary>
		/// <param name="entityCollection">List of UserLog objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<UserLog> Delete(TList<UserLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<UserLog>(entityCollection));
			}
			
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.UserLogProvider.Delete(transactionManager, entityCollection);
				
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
			
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a UserLog object from the datasource by LogId index.
		/// </summary>
		/// <param name="key">UserLogKey key</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(UserLogKey key)
		{
			// A null key throws a NullReferenceException here, before authorization. Authorization
			// is then checked under "Delete" inside the id overload.
			return this.Delete(key.LogId);
		}

		/// <summary>
		/// 	Deletes a UserLog object from the datasource by LogId index.
		/// </summary>
		/// <param name="_logId">Specifies the value of the 'LogId' field. This property cannot be a value of null.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _logId)
		{
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				// This call uses the overload with no argument, unlike most methods here, which
				// pass noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				result = currentProvider.UserLogProvider.Delete(transactionManager, _logId);
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}

			return result;
		}
		
		#endregion	

		#region DeepLoad

		#region GetByLogId
		/// <summary>
		/// 	Gets a UserLog object from the datasource by LogId index.
		/// 	In addition to requested object, a list of related child items in OTM, and/or MTM relations are populated to the specified depth.
		/// </summary>
		/// <param name="_logId">Specifies the value of the 'LogId' field. This property cannot be a value of null.</param>
		/// <param name="deep">Indicates to populate linked objects to the specified depth. Typed child collections not populated when set to False.</param>
		/// <param name="deepLoadType">Specifies the method and types used to deep load child objects.</param>
		/// <param name="childTypes">
		/// Used only for 'INCLUDE_CHILDREN' deep load method.
		/// Identify the types of the typed collections property found on the requested objects.
		/// If empty, no deep loading will occur.
		/// <remarks>Excluded properties that you specified are not deeply loaded. Pay attention to the case.</remarks>
		/// </param>
		/// <returns>Returns a UserLog object containing the results, or null ff not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual UserLog DeepLoadByLogId(System.Int32 _logId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByLogId");
			// This value is never used. GetByLogId and DeepLoad each open or join a transaction on
			// their own.
			bool transactedOperation = ConnectionScope.Current.HasTransaction;
			// The fetch and the deep load run as two separate calls, so authorization is checked
			// three times: "DeepLoadByLogId", "GetByLogId" and "DeepLoad". A caller needs all
			// three permissions.
			UserLog entity =  this.GetByLogId(_logId);
			// When no row matches, null is returned and no deep load is attempted.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion
		
		#region DeepLoad Type

		/// <summary>
		/// Deep Loads the <see cref="UserLog"/> object
		/// </summary>
		/// <param name="entity">The <see cref="UserLog"/> instance to load</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLog entity)
		{
			// An empty child type list with deep set to false means no related collections are
			// loaded.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="UserLog"/> object
		/// </summary>
		/// <param name="entity">The <see cref="UserLog"/> instance to load</param>
		/// <param name="deep">Indicates to populate linked objects to the specified depth. This needs to be typed</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLog entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="UserLog"/> object
		/// </summary>
		/// <param name="entity">The <see cref="UserLog"/> instance to load.</param>
		/// <param name="deep">Indicates to populate linked objects to the specified depth. This needs to be typed</param>
		/// <param name="deepLoadType">The Load type.</param>
		/// <param name="childTypes">Used only for 'INCLUDE_CHILDREN' deep load method.
		///	Child Types include: </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(UserLog entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.UserLogProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);			
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
		}
		
		#endregion
		
		#region Collection DeepLoad By TList<UserLog>

        /// <summary>
        /// Deep Loads the <see cref="TList&lt;UserLog&gt;"/> collection of 'UserLog' objects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserLog> entityCollection)
		{
            // Calls the override below, so
            // the same authorization and transaction handling apply.
            DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, new Type[]{});
		}
				
		/// <summary>
		/// Deep Loads the <see cref="TList&lt;UserLog&gt;"/> collection of 'UserLog' objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;UserLog&gt;</param>
		/// <param name="deep">Indicates to populate the FK/PK of the retrieved item, if needed.
		/// <para>When deep is set to false, typed child collections are not populated.</para></param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserLog> entityCollection, bool deep)
		{
            DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

        /// <summary>
		/// Deep Loads the <see cref="TList&lt;UserLog&gt;"/> collection of 'UserLog' objects.
		/// </summary>
		/// <param name="entityCollection">The Collection to load.</param>
        /// <param name="deep">Indicates to populate the FK/PK of the retrieved item, if needed.
		/// <para>When deep is set to false, typed child collections are not populated.</para></param>
		/// <param name="deepLoadType">The DeepLoad Method used for children</param>
		/// <param name="childTypes">Used only for 'INCLUDE_CHILDREN' deep load method.
		///	Child Types include: </param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserLog> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.UserLogProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
		}
		#endregion
		
		#endregion

		#region DeepSave

		/// <summary>
		/// Deep Save <see cref="UserLog"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="UserLog"/> instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(UserLog entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Save <see cref="UserLog"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="UserLog"/> instance to save.</param>
		/// <param name="deepSaveType">The Save method type.</param>
		/// <param name="childTypes">Used only for 'INCLUDE_CHILDREN' deep save method.
		///	Child Types include: </param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(UserLog entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entity.IsValid)
			{
				// Unlike Insert and Save, this exception does not include the entity's error text.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider decides, from deepSaveType and childTypes, which related objects
				// get saved along with the entity. Everything runs inside one transaction, so a
				// failure rolls back the whole graph.
				result = currentProvider.UserLogProvider.DeepSave(
					transactionManager,
					entity,
					deepSaveType,
					childTypes
				);
				
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
  			  	if (transactionManager != null && transactionManager.IsOpen)
				  	transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
			
			// Reports the provider's result. It is false when the save fails and the policy does
			// not rethrow.
			return result;
		}
		#endregion

		#region DeepSave <code>TList&lt;UserLog&gt;</code>

		/// <summary>
		/// Deep Saves the <see cref="TList&lt;UserLog&gt;"/> collection of 'UserLog' objects.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;UserLog&gt;"/> collection to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<UserLog> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Saves the <see cref="TList&lt;UserLog&gt;"/> collection of 'UserLog' objects.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;UserLog&gt;"/> collection to save.</param>
		/// <param name="deepSaveType">The Save method type.</param>
		/// <param name="childTypes">Used only for 'INCLUDE_CHILDREN' deep save method.
		///	Child Types include: </param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<UserLog> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			bool transactedOperation = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactedOperation = ConnectionScope.Current.HasTransaction;
				// The overload with no argument is used here, as in Delete by id.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				result = currentProvider.UserLogProvider.DeepSave(
					transactionManager,
					entityCollection,
					deepSaveType,
					childTypes
				);
				
				if (!transactedOperation && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, UserLogServiceBase.layerExceptionPolicy))
						throw; // should not reach this point
			}
			
			return result;
		}

		#endregion

		#endregion	
	}
}
