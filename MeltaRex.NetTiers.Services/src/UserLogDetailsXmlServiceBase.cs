#region Using Directives

using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using System.ComponentModel;
using System.Data;
using System.Linq;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The base implementation of the <see cref="UserLogDetailsXmlService"/> class.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class UserLogDetailsXmlServiceBase : ServiceBase<MeltaRex.NetTiers.Entities.UserLogDetailsXml, MeltaRex.NetTiers.Entities.UserLogDetailsXmlKey>
	{	
		
		/// <summary>
		/// One security context is shared by every instance of this service and by all threads,
		/// because the field is static. Each public operation asks it about its own action name,
		/// such as "Find" or "DeepSave".
		/// </summary>
		static SecurityContext<MeltaRex.NetTiers.Entities.UserLogDetailsXml> securityContext = new SecurityContext<MeltaRex.NetTiers.Entities.UserLogDetailsXml>();
		/// <summary>
		/// This is the name of the Exception Handling policy that every catch block passes to
		/// DomainUtil.HandleException. Renaming it here changes which configured policy handles
		/// failures in every method.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This value is passed to ConnectionScope.ValidateOrCreateTransaction throughout the
		/// class. Changing it changes how every method that passes it opens its scope.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#region Constructors

		///<summary>
		/// Creates a new <see cref="UserLogDetailsXmlServiceBase"/> instance.
		///</summary>		
		public UserLogDetailsXmlServiceBase()
		{
		}
		#endregion Constructors
		
		#region Custom Methods
		
		///<summary>
		/// Create a new <c>UserLogDetailsXml</c>
		///</summary>
		///	<returns>
		///	An instance of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.
		///</returns>		
		public static MeltaRex.NetTiers.Entities.UserLogDetailsXml CreateUserLogDetailsXml(int _logId, string _xml)
		{
			// This only builds the entity in memory. It makes no authorization call and touches no
			// database, so nothing is stored until Insert or Save is called.
			MeltaRex.NetTiers.Entities.UserLogDetailsXml entity = new MeltaRex.NetTiers.Entities.UserLogDetailsXml();
			
			entity.LogId = _logId;
			entity.Xml = _xml;

			return entity;
		}
		
		/// <summary>
		/// This repository lets you work with SecurityContext.
		/// </summary>
		/// <value>The SecurityContext.</value>
		public static SecurityContext<MeltaRex.NetTiers.Entities.UserLogDetailsXml> SecurityContext
		{
			get{ return securityContext;}
		}
		
	
		#region GetByLogId
	
		/// <summary>
		///	Gets a UserLogDetailsXml record from the datasource.
		/// </summary>
		/// <param name="_logId"></param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override MeltaRex.NetTiers.Entities.UserLogDetailsXml Get(MeltaRex.NetTiers.Entities.UserLogDetailsXmlKey key)
		{
			// Delegates to the single-key lookup. A null key throws a NullReferenceException here,
			// before any authorization call runs.
			return GetByLogId(key.LogId);
		}
		
		/// <summary>
		///	Gets a UserLogDetailsXml record from the datasource.
		/// </summary>
		/// <param name="_logId"></param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(System.Int32 _logId)
		{
			// The authorization call comes first, so no connection or transaction is opened for an
			// action it is asked about.
			SecurityContext.IsAuthorized("GetByLogId");
			MeltaRex.NetTiers.Entities.UserLogDetailsXml entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// A read never commits here. It only joins or creates the scope, and on failure it
				// rolls back whatever is still open.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.UserLogDetailsXmlProvider.GetByLogId(tm, _logId);
			}
			catch (Exception ex)
			{
				// Rolling back before calling the policy means any work in the shared scope is
				// undone even when the policy chooses to swallow the exception.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// The exception is rethrown only when the policy returns true. Otherwise it is
				// swallowed and the method falls through to return null, so callers cannot tell a
				// failure from a missing row.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return entity;
		}

		/// <summary>
		///	Gets UserLogDetailsXml records from the datasource according to specified filter options.
		/// </summary>
		/// <param name="_logId"></param>
		/// <param name="start">
		///		The index of the record that is to be regarded as first among those selected.
		///		For the query outlined above it refers to the resulting paged list.
		///	</param>		
		/// <param name="pageLength">
		///		The number of rows to return using the given filter options.
		///		The rows are a subset of the resulting paged list, starting at the <i>start</i> index.
		/// </param>
		/// <param name="totalCount">
		///		The number of total items selected. This value can be different
		///		from the count of items returned by the method if a value for <i>pageLength</i>
		///		is used.
		/// </param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(System.Int32 _logId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByLogId");
			// The out value is set to -1 before the try so that it stays -1 if the provider throws
			// and the policy swallows the exception. A caller can treat -1 as "no count obtained".
			totalCount = -1;
			MeltaRex.NetTiers.Entities.UserLogDetailsXml entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				  		
				entity = dataProvider.UserLogDetailsXmlProvider.GetByLogId(tm, _logId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return entity;
		}			
		#endregion GetByLogId
		#endregion Custom Methods
		
		#region Generated Methods
		
		
		#region GetAll
		///<summary>
		/// Gets a list of all UserLogDetailsXml records using the specified filter options.
		///</summary>
		///	<returns>
		///	An instance of the <see cref="TList"/> class containing the selected <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.
		///</returns>
		public override TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entities = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				entities = dataProvider.UserLogDetailsXmlProvider.GetAll(tm);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}
			return entities;
		}
		
		///<summary>
		/// Gets a list of all UserLogDetailsXml records using the specified filter options.
		///</summary>
		///	<param name="start">
		///		The index of the record that is to be regarded as first among those selected.
		///		For the query outlined above it refers to the resulting paged list.
		///	</param>		
		/// <param name="pageLength">
		///		The number of rows to return using the given filter options.
		///		The rows are a subset of the resulting paged list, starting at the <i>start</i> index.
		/// </param>
		/// <param name="totalCount">
		///		The number of total items selected. This value can be different
		///		from the count of items returned by the method if a value for <i>pageLength</i>
		///		is used.
		/// </param>
		/// <returns>
		///	An instance of the <see cref="TList"/> class containing the selected <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.
		///</returns>
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entities = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			// get data by parameter 
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get a reference to the datasource		  		
				dataProvider = ConnectionScope.Current.DataProvider;
				  		
				// retrieve data
				entities = dataProvider.UserLogDetailsXmlProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return entities;
		}	
		#endregion GetAll
		
		#region GetPaged
		
		/// <summary>
		/// 	Gets a list of UserLogDetailsXml records using the specified paging and filtering options.
		/// </summary>
		/// <param name="totalCount">
		/// 	The number of total items selected.
		/// </param>
		/// <returns>A <see cref="TList"/> of <c>UserLogDetailsXml</c> Entities.</returns>
		public virtual TList<UserLogDetailsXml> GetPaged(out int totalCount)
		{
			// Start 0 and a page length of Int32.MaxValue ask for the whole unfiltered, unsorted
			// set as a single page. totalCount then matches the number of rows returned.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets the total items.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This pages over the whole filtered set only to read the count, and discards the
			// returned list. With whereClause "LogId > 10" and 7 matching rows, both the return
			// value and totalCount are 7. If the failure is swallowed, both are -1.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		/// <summary>
		/// 	Gets a list of UserLogDetailsXml records using the specified
		///		paging and filtering options.
		/// </summary>
		/// <param name="start">
		///		The index of the record that is to be regarded as first among those selected.
		///		For the query outlined above it refers to the resulting paged list.
		///	</param>		
		/// <param name="pageLength">
		///		The number of rows to return using the given filter options.
		///		The rows are a subset of the resulting paged list, starting at the <i>start</i> index.
		/// </param>
		/// <param name="totalCount">
		///		The number of total items selected. This value can be different
		///		from the count of items returned by the method if a value for <i>pageLength</i>
		///		is used.
		/// </param>
		/// <returns>A <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.</returns>
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		/// <summary>
		/// 	Gets a list of <c>UserLogDetailsXml</c> records using the specified
		///		paging and filtering options.
		/// </summary>
		/// <param name="whereClause">
		///		The <i>where</i> query parameter (without the 'WHERE' keyword), specifying the criteria 
		///		to narrow the rows selected. 
		/// </param>
		///	<param name="orderBy">
		///		The <i>order by</i> parameter, an expression that represents the desired 
		///		ordering of the result.
		/// </param>
		/// <param name="start">
		///		The index of the record that is to be regarded as first among those selected.
		///		For the query outlined above it refers to the resulting paged list.
		///	</param>		
		/// <param name="pageLength">
		///		The number of rows to return using the given filter options.
		///		The rows are a subset of the resulting paged list, starting at the <i>start</i> index.
		/// </param>
		/// <param name="totalCount">
		///		The number of total items selected. This value can be different
		///		from the count of items returned by the method if a value for <i>pageLength</i>
		///		is used.
		/// </param>
		/// <returns>A <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.</returns>
		public override TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// This stays -1 when the provider call fails and the policy swallows the exception,
			// because the out value is overwritten only on success.
			totalCount = -1;
			TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entities = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			// get data by parameter 
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get a reference to the datasource		  		
				dataProvider = ConnectionScope.Current.DataProvider;
				  		
				// retrieve data
				entities = dataProvider.UserLogDetailsXmlProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return entities;
		}
		
		#endregion
		
		#region Find
		
		/// <summary>
		/// 	Gets a list of <c>UserLogDetailsXml</c> records using the specified
		///		paging and filtering options.
		/// </summary>
		/// <param name="whereClause">
		///		The <i>where</i> query parameter (without the 'WHERE' keyword), specifying the criteria 
		///		to narrow the rows selected. 
		/// </param>
		/// <returns>An <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.</returns>
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entities = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			// get data by parameter 
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get a reference to the datasource		  		
				dataProvider = ConnectionScope.Current.DataProvider;
				  		
				// retrieve data
				entities = dataProvider.UserLogDetailsXmlProvider.Find(tm, whereClause);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}							
			return entities;
		}
		
		///<summary>
		/// Gets a list of UserLogDetailsXml records using the specified filter options.
		///</summary>
		///	<param name="whereClause">
		///		The <i>where</i> query parameter (without the 'WHERE' keyword), specifying the criteria 
		///		to narrow the rows selected. 
		/// </param>
		///	<param name="start">
		///		The index of the record that is to be regarded as first among those selected.
		///		For the query outlined above it refers to the resulting paged list.
		///	</param>		
		/// <param name="pageLength">
		///		The number of rows to return using the given filter options.
		///		The rows are a subset of the resulting paged list, starting at the <i>start</i> index.
		/// </param>
		/// <param name="totalCount">
		///		The number of total items selected. This value can be different
		///		from the count of items returned by the method if a value for <i>pageLength</i>
		///		is used.
		/// </param>
		/// <returns>
		///	An instance of the <see cref="TList"/> class containing the selected <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.
		///</returns>
		public override TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entities = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			// get data by parameter 
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get a reference to the datasource		  		
				dataProvider = ConnectionScope.Current.DataProvider;
				  		
				// retrieve data
				entities = dataProvider.UserLogDetailsXmlProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return entities;
		}			
		
		/// <summary>
		/// 	Gets a list of UserLogDetailsXml records using the specified filtering options.
		/// </summary>
		///	<param name="parameters">
		///		The <see cref="IFilterParameterCollection"/> of <see cref="SqlFilterParameter"/> objects used to filter the results.
		/// </param>
		/// <returns>An <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.</returns>
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the overload that takes orderBy, rather than the one taking
			// ISortColumnCollection. A null orderBy means no explicit ordering is requested.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// 	Gets a list of UserLogDetailsXml records using the specified filtering and sorting options.
		/// </summary>
		///	<param name="parameters">
		///		The <see cref="IFilterParameterCollection"/> of <see cref="SqlFilterParameter"/> objects used to filter the results.
		/// </param>
		///	<param name="sortColumns">
		///		The <see cref="ISortColumnCollection"/> of <see cref="SqlSortParameter"/> objects used to sort the results.
		/// </param>
		/// <returns>An <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.</returns>
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. ToString runs before the target overload, so a null
			// collection throws here, ahead of the authorization call.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Gets a list of <c>UserLogDetailsXml</c> records using the specified
		///		paging and filtering options.
		/// </summary>
		/// <param name="parameters">
		/// 	The <see cref="IFilterParameterCollection"/> of <see cref="SqlFilterParameter"/> objects used to filter the results.
		/// </param>
		///	<param name="orderBy">
		///		The <i>order by</i> parameter, an expression that represents the desired
		///		ordering of the result.
		/// </param>
		/// <returns>
		///		An <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.
		///</returns>		
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entities = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				entities = dataProvider.UserLogDetailsXmlProvider.Find(tm, parameters, orderBy);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return entities;
		}
		
		/// <summary>
		/// 	Gets a list of UserLogDetailsXml records using the specified filtering and sorting options.
		/// </summary>
		///	<param name="parameters">
		///		The <see cref="IFilterParameterCollection"/> of <see cref="SqlFilterParameter"/> objects used to filter the results.
		/// </param>
		///	<param name="sortColumns">
		///		The <see cref="ISortColumnCollection"/> of <see cref="SqlSortParameter"/> objects used to sort the results.
		/// </param>
		///	<param name="start">
		///		The index of the record that is to be regarded as first among those selected.
		///		For the query outlined above it refers to the resulting paged list.
		///	</param>		
		/// <param name="pageLength">
		///		The number of rows to return using the given filter options.
		///		The rows are a subset of the resulting paged list, starting at the <i>start</i> index.
		/// </param>
		/// <param name="count">
		///		The out <see cref="System.Int32"/> parameter used to store value that represents 
		///		the number of total items selected. This value can be different
		///		from the count of items returned by the method if a value for <i>pageLength</i>
		///		is used.
		/// </param>
		/// <returns>An <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.</returns>
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// This has the same rule as the unpaged form: a null sortColumns throws before
			// authorization. The count out value comes from the overload it calls.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a list of UserLogDetailsXml records using the specified filtering and sorting options.
		/// </summary>
		///	<param name="parameters">
		///		The <see cref="IFilterParameterCollection"/> of <see cref="SqlFilterParameter"/> objects used to filter the results.
		/// </param>
		///	<param name="orderBy">
		///		The <i>order by</i> parameter, an expression that represents the desired
		///		ordering of the result.
		/// </param>
		///	<param name="start">
		///		The index of the record that is to be regarded as first among those selected.
		///		For the query outlined above it refers to the resulting paged list.
		///	</param>		
		/// <param name="pageLength">
		///		The number of rows to return using the given filter options.
		///		The rows are a subset of the resulting paged list, starting at the <i>start</i> index.
		/// </param>
		/// <param name="count">
		///		The out <see cref="System.Int32"/> parameter used to store value that represents 
		///		the number of total items selected. This value can be different
		///		from the count of items returned by the method if a value for <i>pageLength</i>
		///		is used.
		/// </param>
		/// <returns>An <see cref="TList"/> of <see cref="UserLogDetailsXml"/> Entities.</returns>
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// This is -1 when the find fails and the exception is swallowed.
			count = -1;
			TransactionManager tm = null;
			TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entities = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				entities = dataProvider.UserLogDetailsXmlProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return entities;
		}
		
		#endregion
		
		#region Insert
		///<summary>
		/// Inserts a UserLogDetailsXml record.  
		///</summary>
		///<remarks>
		///	After being successfull, the <c>LogId</c> 
		///	property of the provided entity will be populated with the value that has been set to any field
		///	with an identity specification.
		/// </remarks>
		///	<returns>A boolean true value indicating success or a false value if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override System.Boolean Insert(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{
			// The authorization call comes before validation. A validation failure throws
			// EntityNotValidException directly and is never routed through the exception policy,
			// because no transaction exists yet.
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any scope is opened, so a rejected entity leaves no open
			// transaction behind.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool result = false;
			
			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				// initialize transaction
				localTran = ConnectionScope.Current.HasTransaction;
				// HasTransaction must be read before this call. Afterwards a transaction always
				// exists, and the method would think the caller owned it and would never commit
				// its own work.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get a reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				result = dataProvider.UserLogDetailsXmlProvider.Insert(tm, entity);
				
				// The commit happens only when this method opened the transaction. When the caller
				// already had one, that caller stays responsible for committing or rolling it
				// back. On success the provider may set LogId on the entity passed in.
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				// If the policy swallows the exception, the method returns false after the
				// rollback. That rollback also undoes any earlier work in a transaction the caller
				// owned.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}			
			return result;
		}
		
		/// <summary>
		/// 	Inserts a <see cref="TList{T}"/> collection of UserLogDetailsXml records.  
		/// </summary>
		/// <param name="entityCollection">
		///		The <see cref="TList{T}"/> collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> records to insert.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Insert(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validity is checked for the whole collection. If any item fails, nothing is
			// inserted, and the errors from every item are gathered into one exception.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<MeltaRex.NetTiers.Entities.UserLogDetailsXml>(entityCollection));
			}			
			
			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				// initialize transaction
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get a reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.UserLogDetailsXmlProvider.Insert(tm, entityCollection);
				
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}					
			// The same collection instance is returned whether the insert succeeded or the failure
			// was swallowed. Its contents therefore do not show whether the rows were written.
			return entityCollection;
		}		
		
		#endregion Insert
		
		#region Update				
		/// <summary>
		/// Update an existing UserLogDetailsXml record. 
		/// </summary>
		///	<returns>A boolean true value indicating success or a false value if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override System.Boolean Update(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{
			SecurityContext.IsAuthorized("Update");

			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool result = false;
			
			// initialize transaction
			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				// This is read before the transaction is created, for the same ownership reason as
				// in Insert.
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// get a reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				// The boolean returned by the provider is passed back to the caller unchanged.
				result = dataProvider.UserLogDetailsXmlProvider.Update(tm, entity);
				
				// close explicitly opened transaction
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			// false here means either that the provider reported no update or that the exception
			// was swallowed.
			return result;
		}
		
		/// <summary>
		/// 	Update a collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> records.
		/// </summary>
		///	<param name="entityCollection">
		///		The collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> records to update.
		///</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Update(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<MeltaRex.NetTiers.Entities.UserLogDetailsXml>(entityCollection));
			}			
			
			// initialize transaction
			bool localTran = false;
			TransactionManager tm = null;
			
			try
			{
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get a reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.UserLogDetailsXmlProvider.Update(tm, entityCollection);
				
				// close explicitly opened transaction
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}					
			// The collection is returned as given. Whether it was written can only be judged by
			// the absence of an exception.
			return entityCollection;
		}
		#endregion
		
		#region Save
		///<summary>
		/// Saves the specified UserLogDetailsXml record. 
		///</summary>
		/// <remarks>
		///		The Save behavior is to call the <c>Update()</c> for existing UserLogDetailsXml entities
		///	with their <see cref="EntityState"/> set to <c>Changed</c> or <c>New</c>
		///	and to call <c>Delete()</c> for UserLogDetailsXml entities with their <see cref="EntityState"/> set
		///    to <c>Deleted</c> or to call <c>Update()</c> if the <see cref="EntityState"/> is <c>Changed</c>
		///    or for records that are not dirty (IsDirty = false) as to ensure that concurrency checks are always performed.
		///	If the entity was set to <c>New</c> after being loaded or created via the 
		///	<see cref="Load(TransactionManager, object[])"/> or the <see cref="CreateUserLogDetailsXml"/> methods
		///	the entity will be inserted instead of updated.
		/// </remarks>		
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override MeltaRex.NetTiers.Entities.UserLogDetailsXml Save(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{
			// Save leaves the choice between insert, update and delete to the provider, based on
			// the entity's state. This method only wraps that call in authorization, validation
			// and the transaction.
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				// initialize transaction
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.UserLogDetailsXmlProvider.Save(tm, entity);
				
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}
			// The same entity reference is returned, including any changes the provider made to
			// it. If a failure was swallowed, it comes back with whatever partial state it
			// reached.
			return entity;
		}
		
		/// <summary>
		/// 	Saves the <see cref="TList{T}"/> of specified <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> record. 
		/// </summary>
		///	<param name="entityCollection">
		///		The <see cref="TList&lt;T>"/> collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> records to save.
		///</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Save(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<MeltaRex.NetTiers.Entities.UserLogDetailsXml>(entityCollection));
			}
			bool localTran = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.UserLogDetailsXmlProvider.Save(tm, entityCollection);
				
				
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}
			
			
			// This returns the same collection instance whatever the outcome.
			return entityCollection;
		}
		#endregion
		
		#region Delete
		///<summary>
		/// Delete a UserLogDetailsXml record using the specified Entity.
		///</summary>
		///	<returns>A boolean true value indicating success or a false value if not.</returns>	
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override System.Boolean Delete(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation, so an entity in an invalid
			// state cannot be deleted through this overload. Delete by LogId skips that check.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool result = false;
			
			// initialize transaction
			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// get a reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				result = dataProvider.UserLogDetailsXmlProvider.Delete(tm, entity);

				// close explicitly opened transaction
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			return result;
		}
		
		/// <summary>
		/// 	Delete a collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> records.
		/// </summary>
		///	<param name="entityCollection">
		///		The collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> records to delete.
		///</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Delete(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<MeltaRex.NetTiers.Entities.UserLogDetailsXml>(entityCollection));
			}			
			
			// initialize transaction
			bool localTran = false;
			TransactionManager tm = null;
			
			try
			{
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// get a reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.UserLogDetailsXmlProvider.Delete(tm, entityCollection);
				
				// close explicitly opened transaction
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}					
			return entityCollection;
		}		
		
		/// <summary>
		/// 	Delete a UserLogDetailsXml record using its key.
		/// </summary>
		///	<param name="key">The unique identifier of the entity to delete.</param>
		///	<returns>A boolean true value indicating success or a false value if not.</returns>
		public System.Boolean Delete(MeltaRex.NetTiers.Entities.UserLogDetailsXmlKey key)
		{
			// Forwards to the delete by LogId, which does no entity validation. A null key throws
			// a NullReferenceException before authorization.
			return Delete(key.LogId);
		}

				
		/// <summary>
		/// 	Deletes a <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> record from the datasource.
		/// </summary>
		/// <param name="_logId"></param>
		/// <returns>
		///		A boolean true value indicating success or a false value if not.
		///</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual System.Boolean Delete(System.Int32 _logId)
		{
			// No entity exists here to validate, so the only precondition checked is the
			// authorization call.
			SecurityContext.IsAuthorized("Delete");
			bool result = false;

			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				// This is read before the scope is validated or created, so that only a
				// transaction opened here gets committed below.
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// get a reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				result = dataProvider.UserLogDetailsXmlProvider.Delete(tm, _logId);

				// close explicitly opened transaction
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			// false means either that no row was deleted or that a failure was swallowed by the
			// policy.
			return result;
		}
		#endregion

		#region Custom Delete Methods
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// 	Deep Loads by Key a single instance of the <see cref="UserLogDetailsXml"/> class.
		/// </summary>
		///	<param name="_logId"></param>
		/// <remarks>
		///		Deep Loads by Key method means that not only the entity will be fetched, but all its first level
		///		relationships will be loaded in memory.
		///	 </remarks>
		/// <param name="deep">
		/// 	If true, any <see cref="UserLogDetailsXml"/> objects hierarchy
		/// 	which may exist in memory will be cleared in order to avoid <c>StackOverflowException</c>.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.UserLogDetailsXml DeepLoadByLogId(System.Int32 _logId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This overload asks about "DeepLoadByLogId", and the GetByLogId and DeepLoad calls
			// below ask about their own names too. A caller therefore goes through three
			// authorization calls.
			SecurityContext.IsAuthorized("DeepLoadByLogId");
			
			bool tmpBool = ConnectionScope.Current.HasTransaction;
			
			// If the record is not found, or a read failure is swallowed, this is null.
			MeltaRex.NetTiers.Entities.UserLogDetailsXml entity = GetByLogId(_logId);
			
			// When the entity is null the deep load is skipped and null is returned, instead of
			// passing null to the provider.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;			
		}			
		
		/// <summary>
		/// 	Deep Loads the specified <see cref="UserLogDetailsXml"/> instance.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{				
			// Type.EmptyTypes together with IncludeChildren passes an empty child list. How an
			// empty list is read is left to the provider.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the specified <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> instance.
		/// </summary>
		/// <param name="deep">
		/// 	If true, any <see cref="UserLogDetailsXml"/> objects hierarchy
		/// 	which may exist in memory will be cleared in order to avoid <c>StackOverflowException</c>.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity, bool deep)
		{				
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		///	<summary>
		/// 	Deep Loads the specified <see cref="UserLogDetailsXml"/> instance with the specifed lazy loading properties.
		///	</summary>
		///	<remarks>
		///		Use this method to load a entity's relationship in a more granular way.
		///		If we wanted to load every relationships, we would use <see cref="DeepLoad(MeltaRex.NetTiers.Entities.UserLogDetailsXml)"/> which by default is <c>DeepLoadType.IncludeChildren</c>.
		///		If we wanted only one specific relationship, we would use this method passing <see cref="DeepLoadType.IncludeChildren"/> and the <see cref="System.Type"/> of the relationships we want to load.
		///		Another scenario would be to exclude only one relationship to be loaded. So we would be using the same method passing <see cref="DeepLoadType.ExcludeChildren"/> and the <see cref="System.Type"/> of the relationship we want to exclude.
		///		Obviously you would have to know which relationships your entity has in order to deep load them using this method.
		///	</remarks>
		///	<param name="entity">
		/// 	A persistent <see cref="UserLogDetailsXml"/> instance.
		///	</param>		
		/// <param name="deep">
		/// 	If true, any <see cref="UserLogDetailsXml"/> objects hierarchy
		/// 	which may exist in memory will be cleared in order to avoid <c>StackOverflowException</c>.
		/// </param>
		/// <param name="deepLoadType">
		///		Specified if the selected properties (childTypes in that context) should be included or excluded from the Deep Load.
		///	</param>
		/// <param name="childTypes">
		///		Array of <see cref="System.Type"/> objects (the expected types of the propertyNames parameters).
		///	</param>	
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// A deep load only reads, so it never commits. On failure it rolls back and leaves the
			// entity partly loaded if the policy swallows the exception.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider fills the entity passed in, in place. Nothing is returned, so the
				// caller keeps using its own reference.
				dataProvider.UserLogDetailsXmlProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}
		}

		#region DeepLoad Properties - By Collection
		
		/// <summary>
		/// 	Deep Loads a <see cref="TList`1"><c>TList&lt;UserLogDetailsXml&gt;</c></see> instance.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList`1"><c>TList&lt;UserLogDetailsXml&gt;</c></see> instance to deep load.</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads a <see cref="TList`1"><c>TList&lt;UserLogDetailsXml&gt;</c></see> instance.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList`1"><c>TList&lt;UserLogDetailsXml&gt;</c></see> instance to deep load.</param>
		/// <param name="deep">
		/// 	If true, any <see cref="UserLogDetailsXml"/> objects hierarchy
		/// 	which may exist in memory will be cleared in order to avoid <c>StackOverflowException</c>.
		/// </param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}		
		#endregion
		
		/// <summary>
		/// 	Deep Loads a <see cref="TList`1"><c>TList&lt;UserLogDetailsXml&gt;</c></see> instance and its child property5 types specified.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList`1"><c>TList&lt;UserLogDetailsXml&gt;</c></see> instance to deep load.</param>
		/// <param name="deep">
		/// 	If true, any <see cref="UserLogDetailsXml"/> objects hierarchy
		/// 	which may exist in memory will be cleared in order to avoid <c>StackOverflowException</c>.
		/// </param>
		/// <param name="deepLoadType">
		///		Specified if the selected properties (childTypes in that context) should be included or excluded from the Deep Load.
		///	</param>
		/// <param name="childTypes">
		///		Array of <see cref="System.Type"/> objects (the expected types of the propertyNames parameters).
		///	</param>		
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				// The collection is filled in place. A swallowed failure can leave some items
				// loaded and others not.
				dataProvider.UserLogDetailsXmlProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}
		}
		#endregion DeepLoad Methods

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the specified 'UserLogDetailsXml' object.
		/// </summary>
		///	<param name="entity">Reference to the object you want to deep save.</param>
		/// <returns>Returns true if succeeded. Otherwise, false.</returns>
		/// <remarks>This method may run into an infinite loop if your relations have a circular reference.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{
			// The child list is empty and the type is IncludeChildren. How the provider expands
			// that is not decided here.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the specified 'UserLogDetailsXml' object using the specified <see cref="DeepSaveType"/>.
		/// </summary>
		///	<param name="entity">Reference to the object you want to deep save.</param>
		/// <param name="childTypes">.NET Types of each property to load using Deep Save. This list is mandatory when using DeepSaveType.Excludes.</param>
		/// <param name="deepSaveType">Instance of <see cref="DeepSaveType"/> Enumeration. When this property is set to IncludeChildren, deep save the list of childTypes passed to this method. When set to ExcludeChildren, deep save every property excepted the childs list.</param>
		/// <returns>Returns true if succeeded. Otherwise, false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.UserLogDetailsXml entity, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if(!entity.IsValid)
			{
				// Unlike Insert and Save, this rejection carries no error text from the entity.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			
			// initialize transaction
			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				localTran = ConnectionScope.Current.HasTransaction;
				// HasTransaction is read before this call, so that a transaction the caller
				// already owned is left for the caller to commit.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// get reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				// The whole graph is written inside one transaction. A failure at any depth rolls
				// back every part written so far in that transaction.
				result = dataProvider.UserLogDetailsXmlProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				// close explicitly opened transaction
				if(!localTran && tm != null && tm.IsOpen)
				{
					// The commit happens only when this method opened the transaction, after the
					// provider has finished the whole graph.
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			// false means either that the provider reported failure or that the exception was
			// swallowed after the rollback.
			return result;
		}				
		
		/// <summary>
		/// Deep Save the <see cref="TList{T}"/> containing all the specified <see cref="UserLogDetailsXml"/> objects and their children from the datasource.
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> items containing the hierarchical relationship information</param>		
		/// <returns>Returns true if succeeded. Otherwise, false.</returns>	
		/// <remarks>This method may run into an infinite loop if your relations have a circular reference.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the specified '<see cref="UserLogDetailsXml"/>' using the specified <see cref="DeepSaveType"/>.
		/// </summary>
		///	<param name="entityCollection">Reference to collection of <see cref="UserLogDetailsXml"/> instances you want to deep save.</param>
		/// <param name="childTypes">.NET Types of each property to load using Deep Save. This list is mandatory when using DeepSaveType.Excludes.</param>
		/// <param name="deepSaveType">Instance of <see cref="DeepSaveType"/> Enumeration. When this property is set to IncludeChildren, deep save the list of childTypes passed to this method. When set to ExcludeChildren, deep save every property excepted the childs list.</param>
		/// <returns>Returns true if succeeded. Otherwise, false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> entityCollection, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{			
			SecurityContext.IsAuthorized("DeepSave");
			
			if(!entityCollection.IsValid)
			{
				// Validity is checked for the whole collection before any transaction starts. If
				// one item fails, nothing is saved, and no error text is attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			
			// initialize transaction
			bool localTran = false;
			TransactionManager tm = null;
			try
			{
				localTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// get reference to the datasource		  		
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				// Every entity in the collection and its children are saved inside the same
				// transaction, so they succeed or roll back together.
				result = dataProvider.UserLogDetailsXmlProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
								
				// close explicitly opened transaction
				if(!localTran && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))throw;
			}				
			// false means either that the provider reported failure or that the exception was
			// swallowed by the policy.
			return result;
		}
		#endregion DeepSave Methods
		#endregion Generated Methods
	}
}
