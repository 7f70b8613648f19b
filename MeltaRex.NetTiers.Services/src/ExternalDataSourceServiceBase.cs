#region Using Directives
using System;
using System.Data;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The ExternalDataSourceServiceBase class is an base class that implements the IExternalDataSourceService interface
	///	and provides the base realization of service methods for the ExternalDataSource domain object of type <see cref="ExternalDataSource"/>.
	/// </summary>
	/// <remarks>
	/// This class is meant to defines all the business rules to apply on data entities
    /// before and after add/update/delete operation. If needed it allows to apply cross
	/// domain objects business logic. For example, each time a User has been added in a domain,
	/// I have to ensure he has been also added in another domain (e.g. : Intranet and Extranet).		
	/// Each method contains a pre generated code that indicates where the programmer can
	/// customized his code. The other part of the code should not be touched if the programmer
	/// doesn't want to customize methods's behavior, to avoid breaking compatibility while
	/// re-generating the file.
	/// All methods in this class are using access control to validate if the user that is accessing
	/// the service is authorized. Authorization can be accomplished either by role or user name.
	///
	/// <p>This class is also CLS-compliant.</p>
	/// </remarks>
	[DataObject]
	[CLSCompliant(true)]
	public class ExternalDataSourceServiceBase : ServiceBase<ExternalDataSource, ExternalDataSourceKey>
	{
	#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceServiceBase"/> class.
		/// </summary>
        public ExternalDataSourceServiceBase() : base(){ }
	#endregion
	
	#region Few ExternalDataSource Factory methods


        /// <summary>
        /// Creates a new instance of the <see cref="ExternalDataSource"/> entity with the minimum fields set.
        /// Returns the new created instance without saving in database. To save it see <see cref="IExternalDataSourceService.Save"/> method
        /// To get instance of entity from database, see <see cref="IExternalDataSourceService.GetById"/> method.
        /// </summary>
        /// <param name="_name">Name value for the field <see cref="ExternalDataSource.Name"/>.</param>
        /// <param name="_udlConnectionString">UdlConnectionString value for the field <see cref="ExternalDataSource.UdlConnectionString"/>.</param>
        /// <param name="_sqlCommandText">SqlCommandText value for the field <see cref="ExternalDataSource.SqlCommandText"/>.</param>
        /// <param name="_searchParamPropTypesXml">SearchParamPropTypesXml value for the field <see cref="ExternalDataSource.SearchParamPropTypesXml"/>.</param>
        /// <param name="_typeId">TypeId value for the field <see cref="ExternalDataSource.TypeId"/>.</param>
        /// <param name="_url">Url value for the field <see cref="ExternalDataSource.Url"/>.</param>
        /// <returns>Initializes an Instance of <see cref="ExternalDataSource"/></returns>
        public static ExternalDataSource CreateExternalDataSource(System.String _name, System.String _udlConnectionString, System.String _sqlCommandText, System.String _searchParamPropTypesXml, System.Int16 _typeId, System.String _url){
		    // The entity is only built in memory and nothing is written to the database; Id is
		    // left unset, so the entity is stored only when passed to Save or Insert.
		    ExternalDataSource entity = new ExternalDataSource();
            entity.Name = _name;
			entity.UdlConnectionString = _udlConnectionString;
			entity.SqlCommandText = _sqlCommandText;
			entity.SearchParamPropTypesXml = _searchParamPropTypesXml;
			entity.TypeId = _typeId;
			entity.Url = _url;
		    return entity;
		}
		
	#endregion Few ExternalDataSource Factory methods

		#region SecurityContext
		
		/// <summary>
		/// Define security context through policies for each service methods.
		/// This context is used to determine if the user that is accessing
		/// the service is authorized.
		/// </summary>	
		public static SecurityContext<ExternalDataSource> SecurityContext
		{
			// Every public operation below checks against this context by operation name, e.g.
			// "GetById" or "Delete", so policies must be registered under those exact strings.
			get {return securityContext;}
		}
		
		/// <summary>
		/// This one static instance is shared by every service instance and thread, so policies
		/// registered on it apply to all callers of this class.
		/// </summary>
		private static SecurityContext<ExternalDataSource> securityContext = new SecurityContext<ExternalDataSource>();
		
		#endregion
	
		#region LayerExceptionHandling
	
		/// <summary>
		/// The Exception Policy Name to use to handle exception raised by dynamic get methods for find operations.
		/// </summary>
		/// <remarks>
		/// If you want to handle certain type of exceptions differently throughout the layers 
		/// specify the name of your policy here.
		/// </remarks>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		#endregion

		#region Transactions preference
		
		/// <summary>
		/// Indicating if by default the service methods must run within a transaction. If true, all methods
		/// will run within a transaction even if developer doesn't provide one. If false, a transaction should
		/// be provided in order to have one used, otherwise it will create/dispose a transaction within the method scope.
		/// </summary>
		/// <remarks>Service methods developer needs to define this property to indicate his preference, true or false.</remarks>
		private static readonly bool noTranByDefault = false;
		
		#endregion	
		
		#region Predefined partial methods
		
		#region ExternalDataSourceGetByTypeId

		/// <summary>
		///	Gets a list of ExternalDataSource objects by typeId column. 
		/// </summary>
		/// <param name="_typeId">typeId value.</param>
		/// <returns>A list of ExternalDataSource objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ExternalDataSource> GetByTypeId(System.Int16 _typeId)
		{
		    // Authorization comes before any connection or transaction work, so a refused caller
		    // never opens a transaction; its return value is not used here.
		    SecurityContext.IsAuthorized("GetByTypeId");

			TList<ExternalDataSource> list = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                // With noTranByDefault false, this joins the caller's transaction if one exists;
                // read methods never commit, so a transaction created here stays open for the
                // scope to finish.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                // The provider result is copied into a new TList, so changes to the returned list
                // do not touch the provider's collection.
                list = new TList<ExternalDataSource>(dataProvider.ExternalDataSourceProvider.GetByTypeId(transactionManager, _typeId));
			}
			catch(Exception ex)
			{
                // A rollback here also undoes work done earlier in a transaction the caller
                // opened, not just this read.
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// The policy decides whether to rethrow; when it returns false the exception is
				// swallowed and the method returns null, so callers must treat null as "not found
				// or failed".
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return list;
		}

		/// <summary>
		///	Gets a list of ExternalDataSource objects by _typeId column with paging. 
		/// </summary>
		/// <param name="_typeId">typeId value.</param>
		/// <param name="start">Record number from where to start the items retrieval.</param>
		/// <param name="pageLength">Number of items to retrieve.</param>
		/// <param name="totalCount">Indicates the total number of items in datasource.</param>
		/// <returns>A list of ExternalDataSource objects with lazy properties loaded.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ExternalDataSource> GetByTypeId(System.Int16 _typeId, int start, int pageLength, out int totalCount)
		{
            // Set before the authorization check so totalCount stays -1 whenever the lookup fails
            // and the policy swallows the exception, letting callers tell failure from an empty
            // result of 0.
            totalCount = -1;
            SecurityContext.IsAuthorized("GetByTypeId");

			TList<ExternalDataSource> list = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                list = new TList<ExternalDataSource>(dataProvider.ExternalDataSourceProvider.GetByTypeId(transactionManager, _typeId, start, pageLength, out totalCount));
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return list;
		}

		#endregion

		#region ExternalDataSourceGetById

		/// <summary>
		///	Gets a <see cref="ExternalDataSource"/> object by its primary key.
		/// </summary>
		/// <param name="key">The primary key of the ExternalDataSource object to retrieve.</param>
		/// <returns>The requested <see cref="ExternalDataSource"/> instance; or null if not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override ExternalDataSource Get(ExternalDataSourceKey key)
		{
			// Delegates to GetById so the "GetById" policy, not a separate "Get" policy, governs
			// this call; a null key throws before any authorization check.
			return GetById(key.Id);
		}

		/// <summary>
		///	Gets a <see cref="ExternalDataSource"/> object by id column. 
		/// </summary>
		/// <param name="_id">id value.</param>
		/// <returns>The requested <see cref="ExternalDataSource"/> instance; or null if not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ExternalDataSource GetById(System.Int16 _id)
		{
		    SecurityContext.IsAuthorized("GetById");

			ExternalDataSource entity = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                // Returns null both when no row matches and when a swallowed exception occurs.
                entity = dataProvider.ExternalDataSourceProvider.GetById(transactionManager, _id);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}

		/// <summary>
		///	Gets a <see cref="ExternalDataSource"/> object by _id column. 
		/// </summary>
		/// <param name="_id">id value.</param>
		/// <param name="start">Record number from where to start the items retrieval.</param>
		/// <param name="pageLength">Number of items to retrieve.</param>
		/// <param name="totalCount">Indicates the total number of items in datasource.</param>
		/// <returns>The requested <see cref="ExternalDataSource"/> instance with lazy properties loaded; or null if not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ExternalDataSource GetById(System.Int16 _id, int start, int pageLength, out int totalCount)
		{
            // -1 marks "no count obtained"; the provider overwrites it through the out argument
            // only when the call succeeds.
            totalCount = -1;
            SecurityContext.IsAuthorized("GetById");

			ExternalDataSource entity = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                entity = dataProvider.ExternalDataSourceProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}

		#endregion

		#region ExternalDataSourceGetByName

		/// <summary>
		///	Gets a <see cref="ExternalDataSource"/> object by name column. 
		/// </summary>
		/// <param name="_name">name value.</param>
		/// <returns>The requested <see cref="ExternalDataSource"/> instance; or null if not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ExternalDataSource GetByName(System.String _name)
		{
		    SecurityContext.IsAuthorized("GetByName");

			ExternalDataSource entity = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                // A null name is passed straight to the provider; the service adds no check of its
                // own.
                entity = dataProvider.ExternalDataSourceProvider.GetByName(transactionManager, _name);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}

		/// <summary>
		///	Gets a <see cref="ExternalDataSource"/> object by _name column. 
		/// </summary>
		/// <param name="_name">name value.</param>
		/// <param name="start">Record number from where to start the items retrieval.</param>
		/// <param name="pageLength">Number of items to retrieve.</param>
		/// <param name="totalCount">Indicates the total number of items in datasource.</param>
		/// <returns>The requested <see cref="ExternalDataSource"/> instance with lazy properties loaded; or null if not found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ExternalDataSource GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{
            totalCount = -1;
            SecurityContext.IsAuthorized("GetByName");

			ExternalDataSource entity = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                entity = dataProvider.ExternalDataSourceProvider.GetByName(transactionManager, _name, start, pageLength, out totalCount);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}

		#endregion
		
		#region ExternalDataSourceGetAll

		/// <summary>
		///	Gets all ExternalDataSource objects. 
		/// </summary>
		/// <returns>A list of all ExternalDataSource objects.</returns>
		/// <remarks>
		///	GetAll methods are not recommended for a large amount of data. When your table will get 
		///	large, avoid calling these methods and use Find methods with paging instead.
		/// </remarks>
		public override TList<ExternalDataSource> GetAll()
		{
		    SecurityContext.IsAuthorized("GetAll");

			TList<ExternalDataSource> list = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                // Unlike GetByTypeId, the provider list is returned as is, not copied into a new
                // TList.
                list = dataProvider.ExternalDataSourceProvider.GetAll(transactionManager);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		/// <summary>
		///	Gets all ExternalDataSource objects. With paging.
		/// </summary>
		/// <param name="start">Record number from where to start the items retrieval.</param>
		/// <param name="pageLength">Number of items to retrieve.</param>
		/// <param name="totalCount">Indicates the total number of items in datasource.</param>
		/// <returns>A list of ExternalDataSource objects.</returns>
		/// <remarks>
		/// GetAll methods are recommended for a large amount of data. Try to use this method to avoid
		/// performance issue when getting all items from a large table and consider using find methods
		/// with paging parameters to avoid getting all table items at once in memory.
		/// </remarks>
		public virtual TList<ExternalDataSource> GetAll(int start, int pageLength, out int totalCount)
		{
            // Initialised first because an out parameter must be assigned on every path that
            // returns, including the swallowed-exception path.
            totalCount = -1;
		    SecurityContext.IsAuthorized("GetAll");

			TList<ExternalDataSource> list = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                list = dataProvider.ExternalDataSourceProvider.GetAll(transactionManager, start, pageLength, out totalCount);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return list;
		}

		#endregion

		#region ExternalDataSourceGetPaged

		/// <summary>
		/// Gets all ExternalDataSource objects as a single page.
		/// </summary>
		/// <param name="totalCount">Number of results in the entire query.</param>
		/// <returns>A list of ExternalDataSource objects.</returns>
		public virtual TList<ExternalDataSource> GetPaged(out int totalCount)
		{
			// Start 0 and Int32.MaxValue as page length fetch every row as one page, so this reads
			// the whole table while still reporting the total count.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets a page of ExternalDataSource objects without filtering or sorting.
		/// </summary>
		///	<param name="start">Row number of the first record to retrieve.</param>
		///	<param name="pageLength">Number of rows to retrieve.</param>
		///	<param name="totalCount">Number of results in the entire query.</param>
		/// <returns>A paged list of ExternalDataSource objects.</returns>
		public virtual TList<ExternalDataSource> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where clause and null order by mean no filtering and no sorting.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets a page of ExternalDataSource objects.
        /// Gets the total of items if needed.
		/// </summary>
		/// <param name="whereClause">
        /// A <see cref="System.String"/> instance that contains the WHERE clause conditions to include in the SELECT operation.
        /// Resulting in a parameterized query like = SELECT * FROM [Table] WHERE (Column1, Column2 ...) = (@Value1, @Value2 ...) OR ...
        /// When @whereClause is null this method call the corresponding <c>Get(...)</c> method.
        /// </param> 
		/// <param name="orderBy">
        /// A <see cref="System.String"/> instance that contains the column names to sort the result by, separated by a comma.
        /// Resulting in a parameterized query like = SELECT * FROM [Table] ORDER BY Column1, Column2 ...
        /// </param>
		///	<param name="start">Row number of the first record to retrieve. First row has number 1.</param>
		///	<param name="pageLength">Number of rows to retrieve.</param>
		///	<param name="totalCount">Number of results in the entire query.</param>	
		/// <returns>A paged list of ExternalDataSource objects.</returns>
		/// <remarks>
		///	The <c>GetPaged</c> method method retrieves paged items from an implicitly 
		///	joined query based on the parameter and comparisons you pass in. E.g. you
		///	have a "Table" and you pass in
		///		<code>
        ///			string whereClause = "ColumnName = '@criteria1' and ColumnName2 = '@criteria2'";
        ///			string orderBy "ColumnName";
        ///			int start = 0;
        ///			int pageLength = 10;
        ///			int totalCount = -1;
        ///			TList&lt;ExternalDataSource&gt; tList = DataRepository.ExternalDataSourceService.GetPaged(whereClause, orderBy, start, pageLength, out totalCount);
		///		</code>		      
		/// </remarks>
		public override TList<ExternalDataSource> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
            // Stays -1 if the provider call throws and the policy swallows it.
            totalCount = -1;
            SecurityContext.IsAuthorized("GetPaged");

			TList<ExternalDataSource> list = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                // whereClause and orderBy are handed to the provider as strings; any value built
                // from user input must be made into a valid clause before reaching this call.
                list = dataProvider.ExternalDataSourceProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return list;
		}

		/// <summary>
		/// Gets the total created items for a given query.
		/// This method works great with Find queries and it
		/// doesn't return any data, only the count number.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
        /// <param name="totalCount">The total count.</param>
		/// <returns>An Int32 value that represents the total</returns>
		/// <remarks>The method gets the total of field Id. Field Id must not be nullable for COUNT T-SQL function to work.</remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count comes from a GetPaged call over the full range, so the "GetPaged" policy,
			// not a policy of its own, governs this method, and the fetched rows are discarded.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// Returns the same value written to totalCount, so both carry -1 when the query failed
			// and the exception was swallowed.
			return totalCount;
		}
		
		#endregion

		#region ExternalDataSourceFind
			
		/// <summary>
		/// Finds ExternalDataSource objects using a <c>whereClause</c>.
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		/// <returns>An collection of ExternalDataSource objects.</returns>
		/// <remarks>
		/// It's expecting the param whereClause to receive a valid SQL92 Query with some extended parameters.
		/// Usage Example: string.Format("Column1 = '{0}' And Column2 = '{1}'", param1, param2)
		/// Note: This method is very slow as comparing to the overloaded method that takes the "IFilterParameterCollection" parameter.
		/// It's recommended to use the method that takes the "IFilterParameterCollection" parameter.
		/// </remarks>
		public virtual TList<ExternalDataSource> Find(string whereClause)
		{
		    SecurityContext.IsAuthorized("Find");

			TList<ExternalDataSource> list = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                // The whereClause text goes to the provider unchanged; the service layer does not
                // parse or escape it.
                list = dataProvider.ExternalDataSourceProvider.Find(transactionManager, whereClause);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		/// <summary>
		/// Finds ExternalDataSource objects using a whereClause. Paged results.
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		/// <param name="start">Row number of the first record to retrieve. First row has number 1.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <param name="totalCount">Number of results in the entire query.</param>
		/// <returns>An collection of ExternalDataSource objects.</returns>
		/// <remarks>
        /// It's expecting the param whereClause to receive a valid SQL92 Query with some extended parameters.
        /// Usage Example: string.Format("Column1 = '{0}' And Column2 = '{1}'", param1, param2)
		/// Note: This method is very slow as comparing to the overloaded method that takes the "IFilterParameterCollection" parameter.
		/// It's recommended to use the method that takes the "IFilterParameterCollection" parameter.
		/// </remarks>
		public override TList<ExternalDataSource> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
            // Assigned before authorization so the out value is defined on every non-throwing
            // path.
            totalCount = -1;
		    SecurityContext.IsAuthorized("Find");

			TList<ExternalDataSource> list = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                list = dataProvider.ExternalDataSourceProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
 			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return list;
		} 

		/// <summary>
		/// Finds ExternalDataSource objects using a DataParameterCollection.
		/// </summary>
		/// <param name="parameters">A DataParameterCollection for all operators used in parameterized query.</param>
		/// <returns>An collection of ExternalDataSource objects.</returns>
		/// <remarks>
		/// This Find method needs a collection that is populated with all table 
		/// column names with their related operator and value to match your	
		/// query results. This find method is very useful because it has a dynamic
		/// parameterized where clause containing those parameters. 
		/// <br/>
		/// Usage Example: 	
		/// <code>
		/// FilterParameterCollection filters = new FilterParameterCollection();
		///	filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName, "Value1");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName2, "Value2");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName3, "Value3");
		/// 
		/// EntityCollection&lt;ExternalDataSource&gt; ExternalDataSources = DataRepository.ExternalDataSourceProvider.Find(filters);
		/// foreach (Entity entity in ExternalDataSources)
		/// {
		///		// your leverage your time !!!	
		/// }	
		/// </code>
		/// </remarks>		
		public virtual TList<ExternalDataSource> Find(IFilterParameterCollection parameters)
		{
			// The cast to string selects the Find(IFilterParameterCollection, string) overload;
			// without it the null would be ambiguous with the ISortColumnCollection overload.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Finds ExternalDataSource objects using a DataParameterCollection.
		/// </summary>
		/// <param name="parameters">A DataParameterCollection for all operators used in parameterized query.</param>
		/// <param name="sortColumns">The sort columns.</param>
		/// <returns>An collection of ExternalDataSource objects.</returns>
		/// <remarks>
		/// This Find method needs a collection that is populated with all table 
		/// column names with their related operator and value to match your	
		/// query results. This find method is very useful because it has a dynamic
		/// parameterized where clause containing those parameters. 
		/// <br/>
		/// Usage Example: 	
		/// <code>
		/// FilterParameterCollection filters = new FilterParameterCollection();
		///	filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName, "Value1");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName2, "Value2");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName3, "Value3");
		/// 
		/// EntityCollection&lt;ExternalDataSource&gt; ExternalDataSources = DataRepository.ExternalDataSourceProvider.Find(filters);
		/// foreach (Entity entity in ExternalDataSources)
		/// {
		///		// your leverage your time !!!	
		/// }	
		/// </code>
		/// </remarks>		
		public virtual TList<ExternalDataSource> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, since ToString is called on it before authorization or
			// any data access.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Finds ExternalDataSource objects using a DataParameterCollection.
		/// </summary>
		/// <param name="parameters">A DataParameterCollection for all operators used in parameterized query.</param>
		/// <param name="orderBy">A SqlFilterOperator code surrounded by % that contains the columns to order by and direction (ASC or DESC)-- Name %ASC, StatusID %DESC, etc.</param>
		/// <returns>An collection of ExternalDataSource objects.</returns>
		/// <remarks>
		/// This Find method needs a collection that is populated with all table 
		/// column names with their related operator and value to match your	
		/// query results. This find method is very useful because it has a dynamic
		/// parameterized where clause containing those parameters. 
		/// <br/>
		/// Usage Example: 	
		/// <code>
		/// FilterParameterCollection filters = new FilterParameterCollection();
		///	filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName, "Value1");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName2, "Value2");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName3, "Value3");
		/// 
		///	string sortColumn = "Column1 %DESC";
		/// EntityCollection&lt;ExternalDataSource&gt; ExternalDataSources = DataRepository.ExternalDataSourceProvider.Find(filters, sortColumn);
		/// foreach (Entity entity in ExternalDataSources)
		/// {
		///		// your leverage your time !!!	
		/// }	
		/// </code>
		/// </remarks>		
		public virtual TList<ExternalDataSource> Find(IFilterParameterCollection parameters, string orderBy)
		{
		    // This is the only overload that runs the "Find" check for the unpaged filter
		    // searches; the two overloads above reach it by delegation.
		    SecurityContext.IsAuthorized("Find");
		    
            TransactionManager transactionManager = null; 
            TList<ExternalDataSource> list = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                // A null orderBy leaves the result unsorted.
                list = dataProvider.ExternalDataSourceProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			
			return list;
		}
		
		/// <summary>
		/// Finds ExternalDataSource objects using a DataParameterCollection. Paged results.
		/// </summary>
		/// <param name="parameters">A DataParameterCollection for all operators used in parameterized query.</param>
		/// <param name="sortColumns">The sort columns.</param>
		/// <param name="start">Row number of the first record to retrieve. First row has number 1.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <param name="count">Number of results in the entire query.</param>
		/// <returns>An collection of ExternalDataSource objects.</returns>
		/// <remarks>
		/// This Find method needs a collection that is populated with all table 
		/// column names with their related operator and value to match your	
		/// query results. This find method is very useful because it has a dynamic
		/// parameterized where clause containing those parameters. 
		/// <br/>
		/// Usage Example: 	
		/// <code>
		/// FilterParameterCollection filters = new FilterParameterCollection();
		///	filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName, "Value1");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName2, "Value2");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName3, "Value3");
		/// 
		/// int totalRowCount = -1;
		/// foreach (Entity entity in (EntityCollectionBase)DataRepository.ExternalDataSourceProvider.Find(filters, "LastName %ASC", 0, 10, out totalRowCount))
		/// {
		///		// your leverage your time !!!
		/// }
		/// </code>
		/// </remarks>
		public virtual TList<ExternalDataSource> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// A null sortColumns throws here, before the "Find" authorization in the overload it
			// calls.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Finds ExternalDataSource objects using a DataParameterCollection. Paged results.
		/// </summary>
		/// <param name="parameters">A DataParameterCollection for all operators used in parameterized query.</param>
		/// <param name="orderBy">A SqlFilterOperator code surrounded by % that contains the columns to order by and direction (ASC or DESC)-- Name %ASC, StatusID %DESC, etc.</param>
		/// <param name="start">Row number of the first record to retrieve. First row has number 1.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <param name="count">Number of results in the entire query.</param>
		/// <returns>An collection of ExternalDataSource objects.</returns>
		/// <remarks>
		/// This Find method needs a collection that is populated with all table 
		/// column names with their related operator and value to match your	
		/// query results. This find method is very useful because it has a dynamic
		/// parameterized where clause containing those parameters. 
		/// <br/>
		/// Usage Example: 	
		/// <code>
		/// FilterParameterCollection filters = new FilterParameterCollection();
		///	filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName, "Value1");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName2, "Value2");
		/// filters.Add(new FilterParameterBase(ExternalDataSourceColumn.ColumnName3, "Value3");
		/// 
		/// int totalRowCount = -1;
		///	string sortColumn = "Column1 %DESC";
		/// foreach (Entity entity in (EntityCollectionBase)DataRepository.ExternalDataSourceProvider.Find(filters, sortColumn, 0, 10, out totalRowCount))
		/// {
		///		// your leverage your time !!!
		/// }
		/// </code>
		/// </remarks>
		public virtual TList<ExternalDataSource> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    // Here authorization runs before count is set, so a refused caller leaves with an
		    // exception rather than a count of -1.
		    SecurityContext.IsAuthorized("Find");
		    
			// Stays -1 if the provider throws and the exception is swallowed by the policy.
			count = -1;
            TransactionManager transactionManager = null; 
            TList<ExternalDataSource> list = null;
            NetTiersProvider dataProvider = null;
		
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                
                list = dataProvider.ExternalDataSourceProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			
			return list;
		}
		
		#endregion


		#region ExternalDataSourceInsert
		
		/// <summary>
		///	Creates a new <see cref="ExternalDataSource"/> instance in the database.	
		/// </summary>
		/// <param name="entity"><see cref="ExternalDataSource"/> instance to insert..</param>
		/// <remarks>		
		///	The values for attributes using database DEFAULT constraint (or flagged as No Nulls and identity or Computed) need to be provided in entity before calling Insert(entity).
		/// After insert operation, newly inserted attributes value will be updated in this value
		///	For insert Methods, you cannot pass in an object that was retrieved through a <c>GetByColumn</c> method due to the concurrency violation check.
		///	Also, it is illegal to pass in objects created by the new keyword inside of NetTiers without the required fields. 
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(ExternalDataSource entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			bool retVal = false;
			
		    // Validation runs before any transaction is opened, so an invalid entity throws
		    // EntityNotValidException directly and never goes through the exception policy.
		    if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
		    
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			
            try
            {
                // This must be read before ValidateOrCreateTransaction; afterwards a transaction
                // always exists and the value would always be true. True means the caller owns the
                // transaction and must commit it.
                mustCommit = ConnectionScope.Current.HasTransaction;
                // Creates a transaction only when none is active; when one exists the insert joins
                // it.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
               
		        // Newly generated values, such as identity columns, are written back into the
		        // passed entity.
		        retVal = dataProvider.ExternalDataSourceProvider.Insert(transactionManager, entity);     
                
                // Commits only a transaction opened by this method; a caller's transaction is left
                // open for the caller to commit.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch(Exception ex)
            {  
                // Rolls back whichever transaction is open, including one the caller started, so
                // the caller's earlier work in it is lost too.
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// If the policy swallows the exception, retVal stays false and the caller gets
				// false instead of an exception.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }

			return retVal;
		}
		
		/// <summary>
		///	Creates a new list of <see cref="ExternalDataSource"/> instances in the database.	
		/// </summary>
		/// <param name="entityCollection"><see cref="ExternalDataSource"/> instance list to insert.</param>
		/// <remarks>
		///	The values for attributes using database DEFAULT constraint (or flagged as No Nulls and identity or Computed) need to be provided in entity before calling Insert(entity).
		/// After insert operation, newly inserted attributes value will be updated in the collection
		/// For the underlying database insert methodology, it is more efficient to call Insert once for the
		/// entire collection. This method will check the IsDirty flag of each entity and insert
		/// the entity if and only if it has been flagged as dirty. 
		///	For insert Methods, you cannot pass in an object that was retrieved through a <c>GetByColumn</c> method due to the concurrency violation check.
		///	Also, it is illegal to pass in objects created by the new keyword inside of NetTiers without the required fields. 
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<ExternalDataSource> Insert(TList<ExternalDataSource> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
		    // The whole list is validated up front; one invalid entity rejects the whole batch
		    // before anything is written.
		    if (!entityCollection.IsValid) 
		    {	
		    	// The error text gathers the errors of every invalid entity in the list into one
		    	// message.
		    	throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
		    }
		    
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			
            try
            {
                // Read before the transaction is created, for the same ownership reason as in the
                // single-entity Insert.
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			    		    
                // All entities are inserted in one transaction, so a failure part way through
                // rolls back the earlier inserts of this call.
                dataProvider.ExternalDataSourceProvider.Insert(transactionManager, entityCollection);
                
                // Only a transaction created here is committed; within a caller's transaction the
                // inserts stay uncommitted.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
            catch(Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
			
			// The same list instance is returned, carrying any values the provider wrote back; on
			// a swallowed failure it is returned as well, with nothing committed.
			return entityCollection;
		}
		
		#endregion
		
		#region ExternalDataSourceUpdate
		
		/// <summary>
		///	Updates an existing <see cref="ExternalDataSource"/> instance in the database.	
		/// </summary>
		/// <param name="entity"></param>
		/// <remarks>
		///	Updates a record if (and only if) the entity is flagged as dirty. If the entity is new,
		/// a new record will be created. If the entity has been flagged as not dirty,
		/// no operation will be performed. The <see cref="ExternalDataSource"/> instance will be saved to the database.
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(ExternalDataSource entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			bool retVal = false;
			
		    // An invalid entity is rejected before any transaction exists, so nothing is rolled
		    // back or passed to the policy.
		    if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);
		    
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			
            try
            {
                // Must precede ValidateOrCreateTransaction; true leaves the commit to the caller
                // who opened the transaction.
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		        NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

                // The provider's result is passed through unchanged as the return value.
                retVal = dataProvider.ExternalDataSourceProvider.Update(transactionManager, entity);
                
                // Commits only when this method created the transaction.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch(Exception ex)
            {
                // The rollback also covers a caller's transaction, undoing all of its work, not
                // only this update.
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
			return retVal;
		}
		
		/// <summary>
		///	Updates a list of existing <see cref="ExternalDataSource"/> instances in the database.	
		/// </summary>
		/// <param name="entityCollection"></param>
		/// <remarks>
		///	For each entity in the collection, the entity will be updated if (and only if) the entity is flagged as dirty.
		/// If an entity is new, a new record will be created. If an entity has been flagged as not dirty,
		/// no operation will be performed for that entity.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ExternalDataSource> Update(TList<ExternalDataSource> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
		    // Any single invalid entity blocks the whole update before any row is touched.
		    if (!entityCollection.IsValid) 
		    {
		    	throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
		    }
		    
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			
            try
            {
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			    
                // All updates share one transaction, so they commit or roll back together.
                dataProvider.ExternalDataSourceProvider.Update(transactionManager, entityCollection);
				
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Returns the input list itself; a swallowed failure gives no sign here apart from the
			// rollback.
			return entityCollection;
		}
		
		#endregion

		#region ExternalDataSourceSave
		
		/// <summary>
		/// Saves the specified <see cref="ExternalDataSource"/> instance in the database.
		/// If the <c>Id</c> field is null, it will be inserted else it will be updated.
		/// If the value of hasIdentity parameters is false, it will be updated else it will be inserted.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <remarks>
		/// Updates a record if (and only if) the entity is flagged as dirty. If the entity is new,
		/// a new record will be created. If the entity has been flagged as not dirty,
		/// no operation will be performed. The <see cref="ExternalDataSource"/> instance will be saved to the database.
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override ExternalDataSource Save(ExternalDataSource entity)
		{
			SecurityContext.IsAuthorized("Save");
			
		    // Validation comes first, so an invalid entity reaches neither the provider nor the
		    // exception policy.
		    if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
		    
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			
            try
            {
                // Read before creating the transaction so a caller-owned transaction is detected
                // and left uncommitted.
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			    
	            // The provider's result is ignored; the entity passed in is what gets returned.
	            dataProvider.ExternalDataSourceProvider.Save(transactionManager, entity);

                // A transaction opened here is committed here; otherwise the caller must commit.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Returned even when a failure was swallowed, so a returned entity does not prove that
			// the save took place.
			return entity;
		}
		
		/// <summary>
		/// Saves the specified list of <see cref="ExternalDataSource"/> instance in the database.
		/// If the <c>Id</c> field is null, it will be inserted else it will be updated.
		/// If the value of hasIdentity parameters is false, it will be updated else it will be inserted.
		/// </summary>
		/// <param name="entityCollection">The list of entities.</param>
		/// <remarks>
		///	For each entity in the collection, the entity will be updated if (and only if) the entity is flagged as dirty.
		/// If an entity is new, a new record will be created. If an entity has been flagged as not dirty,
		/// no operation will be performed for that entity.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<ExternalDataSource> Save(TList<ExternalDataSource> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
		    // One invalid entity rejects the whole list before anything is saved.
		    if (!entityCollection.IsValid) 
		    {
		    	throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
		    }
		    
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
            try
            {
                // Ownership check; it must happen before ValidateOrCreateTransaction.
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    dataProvider = ConnectionScope.Current.DataProvider;
			    
                // Every entity is saved in the same transaction, so a later failure also rolls
                // back entities saved earlier in this call.
                dataProvider.ExternalDataSourceProvider.Save(transactionManager, entityCollection);

                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Same list instance; the caller cannot tell a swallowed failure from success by the
			// return value.
			return entityCollection;
		}
		
		#endregion

		#region ExternalDataSourceDelete
		
		/// <summary>
		///	Deletes an existing <see cref="ExternalDataSource"/> instance in the database.	
		/// </summary>
		/// <param name="entity"></param>
		/// <remarks>
		/// Deletes the record.
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(ExternalDataSource entity)
		{
			SecurityContext.IsAuthorized("Delete");

    		// Even a delete requires a valid entity; an entity that fails validation cannot be
    		// deleted through this overload.
    		if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool retVal = false;
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			
            try
            {
                // Read before the transaction is created so a caller-owned transaction is not
                // committed here.
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

                // The provider result becomes the return value; it stays false if an exception is
                // swallowed.
                retVal = dataProvider.ExternalDataSourceProvider.Delete(transactionManager, entity);

                // Commits only a transaction that this method created.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch(Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
			return retVal;
		}
		
		/// <summary>
		///	Deletes a list of existing <see cref="ExternalDataSource"/> instances in the database.	
		/// </summary>
		/// <param name="entityCollection"></param>
		/// <remarks>
		/// For each entity in the collection, the entity will be deleted.
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<ExternalDataSource> Delete(TList<ExternalDataSource> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

		    // The list is validated as a whole; one invalid entity blocks every delete in it.
		    if (!entityCollection.IsValid) 
		    {	
		    	throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
		    }

			bool mustCommit = false;
			TransactionManager transactionManager = null;
			
            try
            {
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                                
                // All deletes run in one transaction, so they are applied or rolled back together.
                dataProvider.ExternalDataSourceProvider.Delete(transactionManager, entityCollection);

                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			// The input list is returned whether or not the deletes were committed.
			return entityCollection;
		}
	
        /// <summary>
        ///	Deletes an existing <see cref="ExternalDataSource"/> instance in the database by primary key.	
        /// </summary>
        /// <param name="key">The unique identifier of the ExternalDataSource object to delete.</param>
        /// <remarks>
        /// Deletes a ExternalDataSource record.
        ///	</remarks>
        public bool Delete(ExternalDataSourceKey key)
        {
            // A null key throws before the "Delete" authorization check runs.
            return Delete(key.Id);
        }
		
		/// <summary>
		///	Deletes an existing <see cref="ExternalDataSource"/> instance in the database by primary key.	
		/// </summary>
		///	<param name="_id">id key.</param>
		/// <remarks>
		/// Deletes a ExternalDataSource record.
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _id)
		{
			// Deleting by id needs no entity, so no validation step comes before the data access.
			SecurityContext.IsAuthorized("Delete");

			bool retVal = false;
			bool mustCommit = false;
			TransactionManager transactionManager = null;

            try
            {
                // Read before the transaction is created so a caller-owned transaction is left for
                // the caller to commit.
                mustCommit = ConnectionScope.Current.HasTransaction;
                // This overload is called without the noTranByDefault argument used by the other
                // methods.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

                // Returns false on a swallowed failure, as it does when the provider reports no
                // delete.
                retVal = dataProvider.ExternalDataSourceProvider.Delete(transactionManager, _id);

                // Commits only when no transaction existed before this call.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
			
            catch(Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
			return retVal;
		}

		#endregion
		
		#region ExternalDataSourceDeepLoad
		
		/// <summary>
		/// Gets an object from the datasource by Id (primary key) and
		/// load all it's child according to deepLoadType and childTypes params.
		/// </summary>
		/// <param name="_id">id.</param>
		/// <param name="deep">Specify if you wish to extends the current entity graph in deep.</param>
		/// <param name="deepLoadType">DeepLoadType, either 'Include' or 'Exclude' values for transfer operation.</param>
		/// <param name="childTypes">Types of childs to include/exclude in transfer operation. Must be of type IEntityBase. T must implement IEntityBase.</param>
		/// <returns>A ExternalDataSource object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ExternalDataSource DeepLoadById(System.Int16 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes) 
		{
		    // The caller also needs the "GetById" and "DeepLoad" rights, since both methods called
		    // below run their own checks.
		    SecurityContext.IsAuthorized("DeepLoadById");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetById runs its own transaction handling and may return null, on a miss or on a
			// swallowed failure.
			ExternalDataSource entity = GetById(_id);
            // Deep loading is skipped for a null entity, so the method returns null without
            // loading children.
            if(entity != null)
                DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
	
        /// <summary>
		/// Gets an object from the datasource by name column and
		/// load all it's child according to deepLoadType and childTypes params.
        /// </summary>
		/// <param name="_name">name.</param>
		/// <param name="deep">Specify if you wish to extends the current entity graph in deep.</param>
		/// <param name="deepLoadType">DeepLoadType, either 'Include' or 'Exclude' values for transfer operation.</param>
		/// <param name="childTypes">Types of childs to include/exclude in transfer operation. Must be of type IEntityBase. T must implement IEntityBase.</param>
        /// <returns>A ExternalDataSource object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ExternalDataSource DeepLoadByName(System.String _name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes) 
		{
		    // "GetByName" and "DeepLoad" are also checked when the calls below run, so all three
		    // policies must allow the caller.
		    SecurityContext.IsAuthorized("DeepLoadByName");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			ExternalDataSource entity = GetByName(_name);
            // Null from GetByName, whether a miss or a swallowed failure, skips the deep load.
            if(entity != null)
                DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

		/// <summary>
		/// Load all property of a ExternalDataSource entity and all it's child entities.
		/// </summary>
		/// <param name="entity">A ExternalDataSource instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ExternalDataSource entity)
		{
            // An empty type list with IncludeChildren and deep false loads the direct children
            // without going further down the graph.
            this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Load all property of ExternalDataSource entity and all it's child entities.
		/// depending of deep param, and load ExternalDataSource child properties in deep.
		/// </summary>
		/// <param name="entity">A ExternalDataSource instance.</param>
		/// <param name="deep">Specify if you wish to extends the current entity graph in deep.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ExternalDataSource entity, bool deep)
		{
            // Same defaults as above, except that deep can extend loading into the child entities'
            // own children.
            this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Load properties of _entity and all it's child entities depending of deepLoadType and childTypes params
		/// and load ExternalDataSource child properties in deep if needed.
		/// </summary>
		/// <param name="entity">A ExternalDataSource instance.</param>
		/// <param name="deep">Specify if you wish to extends the current entity graph in deep.</param>
		/// <param name="deepLoadType">Indicate if childTypes specified are to be excluded or included.</param>
		/// <param name="childTypes">Specified child type for which we need to include/exclude.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ExternalDataSource entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            // All DeepLoad overloads for a single entity end here, so this is the only "DeepLoad"
            // check they pass.
            SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
                // Loading never commits; a transaction created here is left to the connection
                // scope.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
                // Children are loaded into the passed entity in place; nothing is returned.
                dataProvider.ExternalDataSourceProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// On failure the entity may be left partly loaded, since the rollback does not
				// undo changes made in memory.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;	
			}
		}
		
		#endregion 

        #region DeepLoad Multiple Method


		/// <summary>
		/// Deep Loads the specified list of <see cref="ExternalDataSource"/> instance in the database.
		/// For each entity in the list, the sub orders of list will be deep loaded.
		/// The indicated DeepLoad type will be used to load sub-collections of ExternalDataSource values.
		/// </summary>
		/// <param name="entityCollection">The list/tree of entities to be deep loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ExternalDataSource> entityCollection)
		{
            // IncludeChildren with an empty type list and deep false, the same defaults as the
            // single-entity overload.
            this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

        /// <summary>
		/// Deep Loads the specified list of <see cref="ExternalDataSource"/> instance in the database.
		/// For each entity in the list, the sub orders of list will be deep loaded depending of deep param.
		/// The indicated DeepLoad type will be used to load sub-collections of ExternalDataSource values.
        /// </summary>
        /// <param name="entityCollection">The list/tree of entities to be deep loaded.</param>
        /// <param name="deep">Specify if you wish to extends the current entity graph in deep.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ExternalDataSource> entityCollection, bool deep)
		{
            this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the specified list of <see cref="ExternalDataSource"/> instance in the database.
		/// For each entity in the list, the sub orders of list will be deep loaded depending of deep param.
		/// The indicated DeepLoad type will be used to load sub-collections of ExternalDataSource values.
		/// </summary>
		/// <param name="entityCollection">The list/tree of entities to be deep loaded.</param>
		/// <param name="deep">Specify if you wish to extends the current entity graph in deep.</param>
		/// <param name="deepLoadType">Indicate if childTypes specified are to be excluded or included.</param>
		/// <param name="childTypes">Specified child type for which we need to include/exclude.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ExternalDataSource> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
                // Like the single-entity DeepLoad, this read path creates a transaction if needed
                // but never commits it.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
                // Every entity in the list is loaded in place, within the same transaction.
                dataProvider.ExternalDataSourceProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;	
			}
        }

        #endregion

        #region DeepSave Methods

		/// <summary>
		/// Saves all ExternalDataSource properties of the entity, and all child collections peroperties.
		/// </summary>
		/// <param name="entity">A ExternalDataSource instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ExternalDataSource entity)
		{
            // IncludeChildren with an empty type list are the defaults for saving the entity with
            // its children.
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Saves all ExternalDataSource properties of the entity, and all specified child collections peroperties.
		/// </summary>
		/// <param name="entity">A ExternalDataSource instance.</param>
		/// <param name="deepSaveType">Specify which type of property to save (child collections or custom properties.</param>
		/// <param name="childTypes">An array of child type collection you wish to save. Only save child collections of these types.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ExternalDataSource entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepSave");

			#region Argument Validation

		    // Unlike Save, the exception carries no error text from the entity; the details must
		    // be read from the entity itself.
		    if (!entity.IsValid) 
		    {
		    	throw new EntityNotValidException(entity, "DeepSave");
		    }

			#endregion
			
			bool retVal = false;
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
            try
            {
                // Read before the transaction is created so a caller-owned transaction is detected
                // and not committed here.
                mustCommit = ConnectionScope.Current.HasTransaction;
                // Called without noTranByDefault, like Delete by id.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
			    
                // The entity and its selected children are saved in one transaction, so a failing
                // child also undoes the parent's save.
                retVal = dataProvider.ExternalDataSourceProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
            	
                // Only a transaction opened by this method is committed.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch(Exception ex)
            {
                // The rollback undoes the parent and every child saved so far, plus any earlier
                // work in a caller's transaction.
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
			return retVal;
		}

		/// <summary>
		/// Saves all ExternalDataSource properties of the list, and all child collections peroperties.
		/// </summary>
		/// <param name="entityCollection">A collection of ExternalDataSource instance to be saved.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ExternalDataSource> entityCollection)
		{
            // Applies the same defaults as the single-entity DeepSave to each entity in the list.
            return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Saves all ExternalDataSource properties of the list, and all specified child collections peroperties.
		/// </summary>
		/// <param name="entityCollection">A list of ExternalDataSource instance to be saved.</param>
		/// <param name="deepSaveType">Specify which type of property to save (child collections or custom properties.</param>
		/// <param name="childTypes">An array of child type collection you wish to save. Only save child collections of these types.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ExternalDataSource> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepSave");

			#region Argument Validation

		    // One invalid entity blocks the deep save of the whole list; no error text is
		    // attached.
		    if (!entityCollection.IsValid) 
		    {
		    	throw new EntityNotValidException(entityCollection, "DeepSave");
		    }

			#endregion

			bool retVal = false;
			bool mustCommit = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
                // Ownership check; it must run before ValidateOrCreateTransaction.
                mustCommit = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
			    
				// Every entity and its children share one transaction, so the whole list commits
				// or rolls back together.
				retVal = dataProvider.ExternalDataSourceProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
	            
                // Commits only when this method opened the transaction.
                if (!mustCommit) if(transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// False here may mean the provider reported failure or that an exception was swallowed
			// by the policy.
			return retVal;		
		}
				
		#endregion
		
		#endregion
	}
}
