using System;
using System.Data;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Services;
#region Custom Using
using System.Security.Principal;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for any service implementation.
	/// It exposes (by inheritence) all methods to manage entities.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class TextCasingEnumServiceBase: ServiceBase<TextCasingEnum, TextCasingEnumKey >
	{
		#region SecurityContext
		/// <summary>
		/// This context is static, so every instance of this service and of any subclass shares one
		/// context for authorization.
		/// </summary>
		private static SecurityContext<TextCasingEnum> securityContext = new SecurityContext<TextCasingEnum>();

		/// <summary>
		/// Gets the securitycontext object.
		/// </summary>
		public static SecurityContext<TextCasingEnum> SecurityContext
		{
			// Each public operation asks this context about its own operation name: "GetById",
			// "Find", "Insert" and so on. Renaming those strings changes which permission applies.
			get { return securityContext; }
		}
		#endregion
			
		#region Constructors
		/// <summary>
		/// This name selects the exception handling policy in the Enterprise Library configuration.
		/// It must match a configured policy for HandleException to apply any rules.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most calls in this class.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// Initializes a new instance of the TextCasingEnumServiceBase class.
		/// </summary>
		public TextCasingEnumServiceBase()
		{
		}
		
		/// <summary>
		/// Create a new TextCasingEnum instance and initialize it.
		/// </summary>
		public static TextCasingEnum CreateTextCasingEnum(byte _id, String _name)
		{
			// No validation happens here. The entity is checked only when it is passed to Insert,
			// Update, Save, Delete or DeepSave.
			TextCasingEnum Entity = new TextCasingEnum();
			Entity.Id = _id;
			Entity.Name = _name;
			return Entity;
		}
		#endregion

		#region Get methods T_TextCasingEnumProvider

		/// <summary>
		/// Ges a Entity based on its primary key.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TextCasingEnum Get(TextCasingEnumKey key)
		{
			// Only the Id part of the key is used.
			return GetById(key.Id);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the Id index.
		/// </summary>
		/// <returns>An instance of TextCasingEnum class.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TextCasingEnum GetById(byte _id)
		{
		    SecurityContext.IsAuthorized("GetById");
			
			TextCasingEnum entity = null;
			TransactionManager transactionManager = null;
			
			try
			{
				// Even a simple read obtains a transaction manager from the current connection
				// scope, so the read can join a caller's open transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				// The provider comes from the current connection scope, not from a field, so each
				// call uses whatever provider that scope holds at the time.
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				entity = DataRepository.TextCasingEnumProvider.GetById(transactionManager, _id);
				
			}
			catch(Exception ex)
			{
				// Read methods never commit, but on failure they still roll back whatever
				// transaction is open, including one an outer caller started. A failed read inside
				// a caller's unit of work therefore ends that unit of work.
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				// If the policy swallows the exception, this method returns null. Callers then
				// cannot tell a failed read from a row that does not exist.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
					
			return entity;
		}
		
        /// <summary>
        /// Gets records from the datasource based on the Id index using pagination parameters.
        /// </summary>
        /// <remarks>
        /// 	<code>
        /// 		<![CDATA[
        ///	// Get paged list
        ///  int start = 0; // starting from index
        ///  int pagelen = 20; // pageLength (number of rows to be retrieved)
        ///  int count; // total number of items on server
        ///  int page = 1; 
        ///  TList<TextCasingEnum> entities = _service.GetById(_id, start, pagelen, out count);
        /// page++;
        /// start = (page-1) * pagelen;
        /// // this is list 2nd page (20 to 29 range)
        /// entities = _service.GetById(_id, start, pagelen,out count);
        ///  count++;
        /// 		]]>
        /// 	</code>
        /// </remarks>
        /// <param name="_id">.</param>		
        /// <param name="start">Row number at which to start reading. First row is row 0.</param>
        /// <param name="pageLength">Number of rows to be retrieved.</param>
        /// <param name="totalCount">total number of records in database with the same criteria (this is an output parameter).</param>
        /// <returns>Pageable collection of TextCasingEnum objects</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TextCasingEnum GetById(byte _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");

			// totalCount is set to -1 before the try block, so the out parameter is always
			// assigned. If the provider throws and the policy swallows the exception, callers see
			// -1 as "no count" together with a null entity.
			totalCount = -1;
			TextCasingEnum entity = null;
			TransactionManager transactionManager = null;
			
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
                
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The provider fills totalCount. On success it replaces the -1 set above.
				entity = DataRepository.TextCasingEnumProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
					
			return entity;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the Name index.
		/// </summary>
		/// <returns>An instance of TextCasingEnum class.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TextCasingEnum GetByName(String _name)
		{
		    SecurityContext.IsAuthorized("GetByName");
			
			TextCasingEnum entity = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The lookup matches on the Name index. Null is returned when no row matches, or
				// when a failure is swallowed.
				entity = DataRepository.TextCasingEnumProvider.GetByName(transactionManager, _name);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
					
			return entity;
		}
		
        /// <summary>
        /// Gets records from the datasource based on the Name index using pagination parameters.
        /// </summary>
        /// <remarks>
        /// 	<code>
        /// 		<![CDATA[
        ///	// Get paged list
        ///  int start = 0; // starting from index
        ///  int pagelen = 20; // pageLength (number of rows to be retrieved)
        ///  int count; // total number of items on server
        ///  int page = 1; 
        ///  TList<TextCasingEnum> entities = _service.GetByName(_name, start, pagelen, out count);
        /// page++;
        /// start = (page-1) * pagelen;
        /// // this is list 2nd page (20 to 29 range)
        /// entities = _service.GetByName(_name, start, pagelen,out count);
        ///  count++;
        /// 		]]>
        /// 	</code>
        /// </remarks>
        /// <param name="_name">.</param>		
        /// <param name="start">Row number at which to start reading. First row is row 0.</param>
        /// <param name="pageLength">Number of rows to be retrieved.</param>
        /// <param name="totalCount">total number of records in database with the same criteria (this is an output parameter).</param>
        /// <returns>Pageable collection of TextCasingEnum objects</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TextCasingEnum GetByName(String _name, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByName");

			// Same as the other paged reads: -1 stays in totalCount whenever the provider call
			// fails and the exception is not rethrown.
			totalCount = -1;
			TextCasingEnum entity = null;
			TransactionManager transactionManager = null;
			
			try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
                
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				entity = DataRepository.TextCasingEnumProvider.GetByName(transactionManager, _name, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
					
			return entity;
		}
		
		/// <summary>
		/// Get all records from the datasource.
		/// It is usually better to use GetPaged() methods implementations instead of this method 
		/// because of performances concerns.<br/> Most of the time you will need to retrieve only a few rows from your data source. 
		/// Check the GetPaged(), GetPaged(where, orderBy, start, pageLength, count), Find(...) methods
		/// </summary>
		/// <returns>An instance of the TList class containing TextCasingEnum objects</returns>
		public override TList<TextCasingEnum> GetAll()
		{
		    SecurityContext.IsAuthorized("GetAll");
		
			TList<TextCasingEnum> list = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// All rows are loaded in one call. A failure swallowed by the policy returns null
				// rather than an empty list.
				list = DataRepository.TextCasingEnumProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return list;
			
		}

		/// <summary>
		/// Gets All records from the datasource using pagination parameters.
		/// </summary>
        /// <remarks>
        /// 	<code>
        /// 		<![CDATA[
        ///	// Get paged list
        ///  int start = 0; // starting from index
        ///  int pagelen = 20; // pageLength (number of rows to be retrieved)
        ///  int count; // total number of items on server
        ///  int page = 1; 
        ///  TList<TextCasingEnum> entities = _service.GetAll(start, pagelen, out count);
        /// page++;
        /// start = (page-1) * pagelen;
        /// // this is list 2nd page (20 to 29 range)
        /// entities = _service.GetAll(start, pagelen,out count);
        ///  count++;
        /// 		]]>
        /// 	</code>
        /// </remarks>
        /// <param name="start">Row number at which to start reading. First row is row 0.</param>
        /// <param name="pageLength">Number of rows to be retrieved.</param>
        /// <param name="totalCount">total number of records in database with the same criteria (this is an output parameter).</param>
        /// <returns>Pageable collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> GetAll(int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetAll");

			// -1 is left in totalCount if the provider throws before setting it. A real count is
			// never negative, so callers can test for this value.
			totalCount = -1;
			TList<TextCasingEnum> list  = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// start is zero-based. With pageLength 20, page 2 begins at start 20.
				list = DataRepository.TextCasingEnumProvider.GetAll(transactionManager, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
					
			return list;
		}
		
		/// <summary>
		/// Gets All records from the datasource using pagination parameters.
		/// </summary>
		/// <param name="totalCount">total number of records in database with the same criteria (this is an output parameter).</param>
		/// <returns>Pageable collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue asks for every row while still going
			// through the paged provider path, so totalCount is also filled in.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets All records from the datasource using pagination parameters.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[
		///	// Get paged list
		///  int start = 0; // starting from index
		///  int pagelen = 20; // pageLength (number of rows to be retrieved)
		///  int count; // total number of items on server
		///  int page = 1; 
		///  TList<TextCasingEnum> entities = _service.GetPaged(start, pagelen, out count);
		/// page++;
		/// start = (page-1) * pagelen;
		/// // this is list 2nd page (20 to 29 range)
		/// entities = _service.GetPaged(start, pagelen,out count);
		///  count++;
		/// 		]]>
		/// 	</code>
		/// </remarks>
		/// <param name="start">Row number at which to start reading. First row is row 0.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="totalCount">total number of records in database with the same criteria (this is an output parameter).</param>
		/// <returns>Pageable collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		

		/// <summary>
		/// Gets All records from the datasource using pagination parameters.
		/// The results are filtered using a Sql 'WHERE' clause.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[TList<TextCasingEnum> entities = _service.GetPaged("Status = 'A'", "LastName ASC", 0, 50, out count)]]>
		/// 	</code>
		/// </remarks>
		/// <param name="whereClause">Applies a filter to only select those TextCasingEnum objects if they meet specific criteria. (Sql WHERE clause is used in the SELECT statement.)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. (Sql ORDER BY clause is used in the SELECT statement.)</param>
		/// <param name="start">Row number at which to start reading. First row is row 0.</param>
        /// <param name="pageLength">Number of rows to be retrieved.</param>
        /// <param name="totalCount">total number of records in database with the same criteria (this is an output parameter).</param>
        /// <returns>Pageable collection of TextCasingEnum objects</returns>		
		public override TList<TextCasingEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			// totalCount starts at -1, so a swallowed failure can be told apart from a query that
			// matched zero rows.
			totalCount = -1;
			TList<TextCasingEnum> list = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed through as given. Null values in both mean no
				// filter and no explicit order.
				list = DataRepository.TextCasingEnumProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return list;
		}
		#endregion

		#region Paging Count methods

        /// <summary>
        /// Count the total of items in the entity repository.
        /// </summary>
        /// <param name="whereClause">Applies a filter to only count those TextCasingEnum objects if they meet specific criteria. (Sql WHERE clause is used in the SELECT statement.)</param>
		/// <param name="totalCount">total number of records found in database with the same criteria (this is an output parameter).</param>
        /// <returns>The total number of items in the repository</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Calculate total items in the collection
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			
			// Return the item count value
			return totalCount;
		}

		#endregion
		
		#region Find methods T_TextCasingEnumProvider
		/// <summary>
		/// Find records from the datasource using a filter.
		/// The results are filtered using a Sql 'WHERE' clause.<br/> 
		/// In addition when using this method you don't have any control regarding the paging of the data.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[TList<TextCasingEnum> entities = _service.Find("LastName = 'Doe' and FirstName LIKE 'D%' Order BY FirstName"]]>
		/// 	</code>
		/// </remarks>
		/// <param name="whereClause">Applies a filter (sql WHERE clause) to only select those TextCasingEnum objects if they meet specific criteria</param>
		/// <returns>A collection of TextCasingEnum objects matching the specified filter</returns>
        public virtual TList<TextCasingEnum> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");

			TList<TextCasingEnum> list = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// whereClause is handed to the provider unchanged. No paging is applied, so every
				// matching row is returned.
				list = DataRepository.TextCasingEnumProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return list;
		}
		
		/// <summary>
		/// Find records from the datasource using a filter.
		/// The results are filtered using a Sql 'WHERE' clause and are sorted according a SQL 'ORDER BY' clause.<br/> 
		/// This method return paginated results.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[TList<TextCasingEnum> entities = _service.Find("LastName = 'Doe' and FirstName LIKE 'D%', "LastName ASC", 0, 50, out count)]]>
		/// 	</code>
		/// </remarks>
		/// <param name="whereClause">Applies a filter (sql WHERE clause) to only select those TextCasingEnum objects if they meet specific criteria</param>
		/// <param name="start">Row number at which to start reading. First row is row 0.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="totalCount">total number of records found in database with the same criteria (this is an output parameter).</param>
		/// <returns>A collection of TextCasingEnum objects matching the specified filter and sorted according the specified criteria</returns>
        public override TList<TextCasingEnum> Find(string whereClause, int start, int pageLength,out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			// Starts at -1 so the out value is defined even when the find fails and the policy
			// swallows the exception.
			totalCount = -1;
			TList<TextCasingEnum> list = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				list = DataRepository.TextCasingEnumProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return list;
		}
		
		/// <summary>
		/// Find records from the datasource using a filter.
		/// The results are filtered using a Sql 'WHERE' clause and are sorted according a SQL 'ORDER BY' clause.<br/> 
		/// This method return paginated results. Generates a SQL filter for you.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[
		///	// Make a filter
		/// IFilterParameter[] parameters = new IFilterParameter[]{
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.LastName, Sql.IsIn, "Doe1","Doe2","Doe3"),
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.FirstName, Sql.Like, "D%")
		/// }
		/// // sort by
		/// TList<TextCasingEnum> entities = _service.Find(new FilterParameterCollection(parameters), "LastName ASC", 0, 50, out count);
		/// // you could also use ISortColumnCollection instead of string sort criteria
		///  count++;
		/// 		]]>
		/// 	</code>
		/// </remarks>
		/// <param name="parameters">IFilterParameter array (auto generates the SQL filter clause using ToString() method)</param>
		/// <returns>An collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> Find(IFilterParameterCollection parameters)
		{
		    // The cast to string picks the string orderBy overload. A null order means the
		    // provider applies no explicit sort.
		    return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Find records from the datasource using a filter.
		/// The results are filtered using a Sql 'WHERE' clause and are sorted according a SQL 'ORDER BY' clause.<br/> 
		/// This method return paginated results. Generates a SQL filter for you.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[
		///	// Make a filter
		/// IFilterParameter[] parameters = new IFilterParameter[]{
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.LastName, Sql.IsIn, "Doe1","Doe2","Doe3"),
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.FirstName, Sql.Like, "D%")
		/// }
		/// // sort by
		/// ISortColumnCollection columns = new SortColumnCollection();
		/// columns.Add(TextCasingEnumColumn.LastName, SortDirection.Asc);
		/// columns.Add(TextCasingEnumColumn.FirstName, SortDirection.Asc);
		/// TList<TextCasingEnum> entities = _service.Find(new FilterParameterCollection(parameters), columns);
		///  count++;
		/// 		]]>
		/// 	</code>
		/// </remarks>
		/// <param name="parameters">IFilterParameter array (auto generates the SQL filter clause using ToString() method)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.  (Sql ORDER BY clause)</param>
		/// <returns>An collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
		    // sortColumns.ToString() becomes the ORDER BY text. A null sortColumns throws
		    // NullReferenceException here, before any authorization check or exception policy is
		    // reached.
		    return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Find records from the datasource using a filter.
		/// The results are filtered using a Sql 'WHERE' clause and are sorted according a SQL 'ORDER BY' clause.<br/> 
		/// This method return paginated results. Generates a SQL filter for you.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[
		///	// Make a filter
		/// IFilterParameter[] parameters = new IFilterParameter[]{
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.LastName, Sql.IsIn, "Doe1","Doe2","Doe3"),
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.FirstName, Sql.Like, "D%")
		/// }
		/// // sort by
		/// TList<TextCasingEnum> entities = _service.Find(new FilterParameterCollection(parameters), "LastName ASC");
		/// // you could also use ISortColumnCollection instead of string sort criteria
		/// 		]]>
		/// 	</code>
		/// </remarks>
		/// <param name="parameters">IFilterParameter array (auto generates the SQL filter clause using ToString() method)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.  (Sql ORDER BY clause)</param>
		/// <returns>An collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<TextCasingEnum> list = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The filter collection supplies the WHERE clause. No paging is applied.
				list = DataRepository.TextCasingEnumProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return list;
		}
		
		/// <summary>
		/// Find records from the datasource using a filter.
		/// The results are filtered using a Sql 'WHERE' clause and are sorted according a SQL 'ORDER BY' clause.<br/> 
		/// This method return paginated results. Generates a SQL filter for you.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[
		///	// Make a filter
		/// IFilterParameter[] parameters = new IFilterParameter[]{
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.LastName, Sql.IsIn, "Doe1","Doe2","Doe3"),
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.FirstName, Sql.Like, "D%")
		/// }
		/// // sort by
		/// ISortColumnCollection columns = new SortColumnCollection();
		/// columns.Add(TextCasingEnumColumn.LastName, SortDirection.Asc);
		/// columns.Add(TextCasingEnumColumn.FirstName, SortDirection.Asc);
		/// TList<TextCasingEnum> entities = _service.Find(new FilterParameterCollection(parameters), columns, 0, 50, out count);
		///  count++;
		/// 		]]>
		/// 	</code>
		/// </remarks>
		/// <param name="parameters">IFilterParameter array (auto generates the SQL filter clause using ToString() method)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.  (Sql ORDER BY clause)</param>
		/// <param name="start">Row number at which to start reading. First row is row 0.</param>
		/// <param name="pageLength">Number of row to be retrieved.</param>
		/// <param name="count">total number of records matching the filter criteria(this is an output parameter).</param>
		/// <returns>An collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength,out int count)
		{
		    // The sort collection is turned into text before delegating, so a null sortColumns
		    // fails here and never reaches the policy.
		    return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Find records from the datasource using a filter.
		/// The results are filtered using a Sql 'WHERE' clause and are sorted according a SQL 'ORDER BY' clause.<br/> 
		/// This method return paginated results. Generates a SQL filter for you.
		/// </summary>
		/// <remarks>
		/// 	<code>
		/// 		<![CDATA[
		///	// Make a filter
		/// IFilterParameter[] parameters = new IFilterParameter[]{
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.LastName, Sql.IsIn, "Doe1","Doe2","Doe3"),
		///		ColumnUtility.CreateParameter(TextCasingEnumTable.FirstName, Sql.Like, "D%")
		/// }
		/// // sort by
		/// TList<TextCasingEnum> entities = _service.Find(new FilterParameterCollection(parameters), "LastName ASC", 0, 50, out count);
		/// // you could also use ISortColumnCollection instead of string sort criteria
		///  count++;
		/// 		]]>
		/// 	</code>
		/// </remarks>
		/// <param name="parameters">IFilterParameter array (auto generates the SQL filter clause using ToString() method)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.  (Sql ORDER BY clause)</param>
		/// <param name="start">Row number at which to start reading. First row is row 0.</param>
		/// <param name="pageLength">Number of row to be retrieved.</param>
		/// <param name="totalCount">total number of records matching the filter criteria(this is an output parameter).</param>
		/// <returns>An collection of TextCasingEnum objects</returns>
		public virtual TList<TextCasingEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			// count is preset to -1 for the same reason as totalCount in the other paged calls.
			count = -1;
			TransactionManager transactionManager = null;
			TList<TextCasingEnum> list  = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// count receives the number of rows matching the filter, not the number of rows on
				// this page.
				list = DataRepository.TextCasingEnumProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return list;
		}
		#endregion
		
		#region Insert methods T_TextCasingEnumProvider

        /// <summary>
        /// Inserts a TextCasingEnum object into the database using the current active Transaction object if not null.
        /// </summary>
        /// <param name="entity">The TextCasingEnum to insert.</param>
        /// <returns>True if operation is successful.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(TextCasingEnum entity)
		{
		    SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened. An invalid entity therefore throws
			// EntityNotValidException straight to the caller, without touching the database and
			// without passing through the exception policy.
			if ( !entity.IsValid ) 
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

            bool result = false;
            bool hasTransaction = false;
            TransactionManager transactionManager = null;
            
			try
			{
			    // HasTransaction is read before ValidateOrCreateTransaction runs, so it records
			    // whether a caller had already opened a transaction. Reading it afterwards would
			    // always find one open, and this method would never commit a transaction it opened
			    // itself.
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				result =  DataRepository.TextCasingEnumProvider.Insert(transactionManager, entity);
				// Commit only when this call opened the transaction. A transaction joined from an
				// outer caller is left open for that caller to commit or roll back, so a batch of
				// service calls can succeed or fail as a unit.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// This rollback also covers a failed Commit above. It does not check
				// hasTransaction, so a failure here rolls back a transaction an outer caller
				// opened, as well as one this call opened.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// The exception policy decides what happens next. If HandleException returns true,
				// the exception is rethrown with "throw;", which keeps the original stack trace.
				// If it returns false, the exception is swallowed and the method returns result,
				// which is still false.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// Saves the specified entities.
		/// </summary>
		/// <param name="entityCollection">The entities to save.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<TextCasingEnum> Insert(TList<TextCasingEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection must be valid. A single invalid entity rejects the batch before
			// any row is written, and the error text lists the problems gathered from every
			// entity.
			if ( !entityCollection.IsValid ) 
			{
				// The exception is raised outside the try block, so it bypasses both rollback and
				// the exception policy.
				throw new EntityNotValidException(entityCollection, "Insert", MeltaRex.NetTiers.Services.DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			        bool hasTransaction = false;
			TransactionManager transactionManager = null;
            
			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
			    
									NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				DataRepository.TextCasingEnumProvider.Insert(transactionManager, entityCollection);					
				// A batch insert commits in one step when this call owns the transaction, so a
				// failure part way through rolls back every row of the batch.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Returns the same collection instance that was passed in. Any values the provider
			// sets on the entities during the insert are visible through the caller's reference.
			// If the policy swallows an error, the collection comes back unchanged, with no
			// failure signalled.
			return entityCollection;
		}
		#endregion
		
		#region Update methods T_TextCasingEnumProvider

        /// <summary>
        /// Updates data into the datasource using the current active Transaction object, if not null.
        /// </summary>
        /// <param name="entity">The entity to update.</param>
        /// <returns>True if operation is successful.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(TextCasingEnum entity)
		{
		    SecurityContext.IsAuthorized("Update");
		
			if ( !entity.IsValid ) 
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				result = DataRepository.TextCasingEnumProvider.Update(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// Updates data for the specified entities.
		/// </summary>
		/// <param name="entityCollection">The entities to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<TextCasingEnum> Update(TList<TextCasingEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if ( !entityCollection.IsValid ) 
			{
				throw new EntityNotValidException(entityCollection, "Update", MeltaRex.NetTiers.Services.DomainUtil.GetErrorsFromList(entityCollection));
			}
		
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
			    
									NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				DataRepository.TextCasingEnumProvider.Update(transactionManager, entityCollection);					
				// A failure at any point rolls back every update in the collection that ran within
				// the same transaction.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Returns the caller's own collection. A swallowed failure is indistinguishable from
			// success here, because there is no result flag.
			return entityCollection;
		}
		
		#endregion
		
		#region Save methods T_TextCasingEnumProvider

        /// <summary>
        /// Saves the TextCasingEnum instance into the database using the current active transaction object if not null.
        /// Or creates its child objects.
        /// </summary>
        /// <param name="entity">The entity to save. Primary key must be set for update, else for insert (primary key is an Identity or AutoGenerated field)</param>
        /// <returns>TextCasingEnum instance saved in database.
        /// <example>
        /// 		<code>
        /// 		<![CDATA[
        /// // Save new or existing entity
        /// myTextCasingEnum = myService.Save(myTextCasingEnum);
        ///  // ...	
        /// 		]]>
        /// 	</code>
        /// </example>
        /// </returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override TextCasingEnum Save(TextCasingEnum entity)
		{
			SecurityContext.IsAuthorized("Save");
		
			if ( !entity.IsValid ) 
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				DataRepository.TextCasingEnumProvider.Save(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Save returns the entity that was passed in, not a reloaded copy. The result of the
			// provider's Save call is not used.
			return entity;
		}
		
		/// <summary>
		/// Saves the specified entities.
		/// </summary>
		/// <param name="entityCollection">The entities to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<TextCasingEnum> Save(TList<TextCasingEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if ( !entityCollection.IsValid ) 
			{
				throw new EntityNotValidException(entityCollection, "Save", MeltaRex.NetTiers.Services.DomainUtil.GetErrorsFromList(entityCollection));
			}
		
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
			    
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// Each entity is saved within the single transaction obtained above.
				DataRepository.TextCasingEnumProvider.Save(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// The same instance is returned whether or not the save succeeded, if the policy
			// swallows the exception.
			return entityCollection;
		}
		
		#endregion

		#region Delete methods T_TextCasingEnumProvider
		/// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <param name="entity">The entity to delete.</param>
        /// <returns>True if operation is successful.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(TextCasingEnum entity)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// Delete also requires a valid entity. An entity that fails its own validation rules
			// cannot be deleted through this overload, but it can be deleted by key through
			// Delete(byte).
			if ( !entity.IsValid ) 
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				result = DataRepository.TextCasingEnumProvider.Delete(transactionManager, entity);
				
				// Commits only when this call opened the transaction. An outer caller's
				// transaction is left open for that caller.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// Deletes a list of <see cref="TextCasingEnum"/> instances
		/// </summary>
		/// <param name="entityCollection">List of <c>TextCasingEnum</c> instances to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<TextCasingEnum> Delete(TList<TextCasingEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// The delete is all or nothing at the validation stage: one invalid entity blocks
			// deletion of the whole collection.
			if ( !entityCollection.IsValid ) 
			{
				throw new EntityNotValidException(entityCollection, "Delete",
				MeltaRex.NetTiers.Services.DomainUtil.GetErrorsFromList(entityCollection));
			}
			       
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
            
			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
			    
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// All deletions in the collection share the one transaction, so a failure rolls
				// back deletions that had already run.
				DataRepository.TextCasingEnumProvider.Delete(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(TextCasingEnumKey key)
		{
		    // Forwards the key's Id, so the same "Delete" authorization and transaction rules
		    // apply as for Delete(byte).
		    return Delete(key.Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(byte _id)
		{
		    // Deleting by key does no entity validation, because no entity is loaded. Only the
		    // authorization check applies.
		    SecurityContext.IsAuthorized("Delete");
		    
		    bool result = false;
		    bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                // This call uses the parameterless ValidateOrCreateTransaction overload, unlike
                // the reads, which pass noTranByDefault.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(); 
				// acquire connection
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				result = DataRepository.TextCasingEnumProvider.Delete(transactionManager, _id);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return result;
		}

		#endregion
	
		#region DeepLoad methods
		
		/// <summary>
		/// Deep Load By byte.
		/// </summary>
		/// <param name="deep">Specifies whether to "deep load" the child objects</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration</param>
		/// <param name="childTypes">TypeArray (Type[]) where the objects are to be loaded (Sample: deep=true, deepLoadType=DeepLoadType.IncludeChildren, childTypes = typeof(Entity1), typeof(Entity2), typeof(Entity3)) </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TextCasingEnum DeepLoadById(byte _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoadById");
		    
		    bool hasTransaction = ConnectionScope.Current.HasTransaction;
		    
			// The fetch goes through GetById, so authorization is checked twice: once as
			// "DeepLoadById" and once as "GetById". Both must be granted.
			TextCasingEnum entity = GetById(_id);
			// When no row matches the key, null is returned and no deep load is attempted.
			if( entity != null ) DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}

		/// <summary>
		/// Deep Load By string.
		/// </summary>
		/// <param name="deep">Specifies whether to "deep load" the child objects</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration</param>
		/// <param name="childTypes">TypeArray (Type[]) where the objects are to be loaded (Sample: deep=true, deepLoadType=DeepLoadType.IncludeChildren, childTypes = typeof(Entity1), typeof(Entity2), typeof(Entity3)) </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TextCasingEnum DeepLoadByName(string _name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoadByName");
		    
		    bool hasTransaction = ConnectionScope.Current.HasTransaction;
		    
			// GetByName performs its own "GetByName" authorization check in addition to
			// "DeepLoadByName" above.
			TextCasingEnum entity = GetByName(_name);
			// A missing name yields null without calling DeepLoad.
			if( entity != null ) DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}

		/// <summary>
		/// Deep Load the entity with full hierarchy of children with using Deep Loading Key.
		/// </summary>
		/// <remarks>
		/// For deep loading purpose, you should use this method; <see cref="TextCasingEnum"/> instances
		/// that were passed to the method.
		/// </remarks>
		/// <param name="entity">The entity object to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TextCasingEnum entity)
		{
		    // The single-argument form loads with deep set to false, ExcludeChildren and no child
		    // types.
		    DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep load the entity with full hierarchy of children according to boolean flags.
		/// </summary>
		/// <remarks>
		/// For deep loading purpose, you should use this method; <see cref="TextCasingEnum"/> instances
		/// that were passed to the method.
		/// </remarks>
		/// <param name="entity">entity instance</param>
		/// <param name="deep">Specifies whether to "deep load" the child objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TextCasingEnum entity, bool deep)
		{
		    // Only the deep flag is chosen by the caller. The load type is fixed at
		    // ExcludeChildren and no child types are named.
		    DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load the entity with full hierarchy of children.
		/// </summary>
		/// <param name="entity">TextCasingEnum instance</param>
		/// <param name="deep"> Specifies whether to "deep load" the child objects</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration</param>
		/// <param name="childTypes">TypeArray (Type[]) where the objects are to be loaded (Sample: deep=true, deepLoadType=DeepLoadType.IncludeChildren, childTypes = typeof(Entity1), typeof(Entity2), typeof(Entity3)) </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TextCasingEnum entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");
		    
			TransactionManager transactionManager = null;
			NetTiersProvider DataRepository = null;
			
			try
			{
                // A deep load only reads, so nothing is committed. A transaction opened here is
                // left for the connection scope to manage.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
                DataRepository = ConnectionScope.Current.DataProvider;
			
				// The entity is filled in place. The method returns nothing, so callers keep using
				// their own reference.
				DataRepository.TextCasingEnumProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}

		/// <summary>
		/// Deep Load the entity with full hierarchy of children with using Deep Loading Key.
		/// </summary>
		/// <remarks>
		/// For deep loading purpose, you should use this method; <see cref="TextCasingEnum"/> instances
		/// that were passed to the method.
		/// </remarks>
		/// <param name="entity">The entity object to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TextCasingEnum> entityCollection)
		{
			// Uses the same defaults as the single-entity form: not deep, ExcludeChildren, no
			// child types.
			DeepLoad(entityCollection,  false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep load the entity with full hierarchy of children according to boolean flags.
		/// </summary>
		/// <remarks>
		/// For deep loading purpose, you should use this method; <see cref="TextCasingEnum"/> instances
		/// that were passed to the method.
		/// </remarks>
		/// <param name="entity">entity instance</param>
		/// <param name="deep">Specifies whether to "deep load" the child objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TextCasingEnum> entityCollection, bool deep)
		{
		    DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the entity with full hierarchy of children.
		/// </summary>
		/// <param name="entity">TextCasingEnum instance</param>
		/// <param name="deep">Specifies whether to "deep load" the child objects</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration</param>
		/// <param name="childTypes">TypeArray (Type[]) where the objects are to be loaded (Sample: deep=true, deepLoadType=DeepLoadType.IncludeChildren, childTypes = typeof(Entity1), typeof(Entity2), typeof(Entity3)) </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<TextCasingEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider DataRepository = null;
			
			try
			{
				// Reads only. The collection's entities are populated in place inside whatever
				// transaction is current.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );	
                DataRepository = ConnectionScope.Current.DataProvider;

				DataRepository.TextCasingEnumProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
				
		#endregion DeepLoad methods
		
		#region DeepSave methods
		
		/// <summary>
		/// Deep Save the entire object graph of the TextCasingEnum object with using Default DeepSaveType.InsertUpdateAndExcludeChildren.
		/// </summary>
		/// <param name="entity">TextCasingEnum instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TextCasingEnum entity)
		{
		    // Defaults to ExcludeChildren with no child types, so only the entity itself is passed
		    // to the provider's DeepSave.
		    return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep save the entity according to the DeepSavePropertyFlag specified.
		/// Deep Load entire hierarchy of children with using Deep Loading Key.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deepSaveType">DeepSaveType Enumeration</param>
		/// <param name="childTypes">TypeArray (Type[]) where the objects are to be loaded</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TextCasingEnum entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if ( !entity.IsValid )
			{
				// Unlike Insert and Update, no error text is passed here. The exception carries
				// only the entity and the operation name.
				throw new EntityNotValidException(entity, "DeepSave");
			}
		
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider DataRepository = null;

			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                // DeepSave also uses the parameterless ValidateOrCreateTransaction overload. The
                // graph is saved inside the transaction obtained here and is committed only if
                // this call opened it.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                DataRepository = ConnectionScope.Current.DataProvider;
                
				result = DataRepository.TextCasingEnumProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// The commit follows the same ownership rule as the simple writes: only a
				// transaction opened by this call is committed.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// result stays false if the policy swallows a failure.
			return result;
		}

        /// <summary>
		/// Deep Save a list of the entire object graph of the TextCasingEnum objects with using Default DeepSaveType.InsertUpdateAndExcludeChildren.
		/// </summary>
		/// <param name="entityCollection">TextCasingEnum instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<TextCasingEnum> entityCollection)
		{
		    // Uses the same defaults as the single-entity DeepSave.
		    return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep save the entity according to the DeepSavePropertyFlag specified.
		/// Deep Load entire hierarchy of children with using Deep Loading Key.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deepSaveType">DeepSaveType Enumeration</param>
		/// <param name="childTypes">TypeArray (Type[]) where the objects are to be loaded</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<TextCasingEnum> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
		
			if ( !entityCollection.IsValid )
			{
				// The collection is rejected as a whole when any member is invalid, and no error
				// list is attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider DataRepository = null;

			try
			{
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                DataRepository = ConnectionScope.Current.DataProvider;
			    
				result = DataRepository.TextCasingEnumProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				// The whole graph for every entity in the collection is committed at once, and
				// only when no outer transaction was already open.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return result;
		}

		#endregion
	} // end class
} // end namespace
