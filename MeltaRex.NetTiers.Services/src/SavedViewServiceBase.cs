#region Using Directives

using System;
using System.ComponentModel;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the service base class for the <see cref="MeltaRex.NetTiers.Entities.SavedView"/> entity.
	///</summary>	
	[DataObject, CLSCompliant(true)]
	public class SavedViewServiceBase : ServiceBase<SavedView, SavedViewKey>
	{	
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewServiceBase"/> class.
		/// </summary>
		public SavedViewServiceBase()
		{
		}

	#endregion Constructors
	
	#region Factory Methods

		/// <summary>
		/// Factory method create a new TEntity instance.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="_displayName"></param>
		/// <param name="_summary"></param>
		/// <param name="_viewXml"></param>
		/// <param name="_viewSettingsXml"></param>
		/// <param name="_isShared"></param>
		/// <param name="_isMenuButton"></param>
		/// <param name="_isDefault"></param>
		/// <param name="_ordering"></param>
		/// <param name="_createdOn"></param>
		/// <returns>A new TEntity instance.</returns>
		public static SavedView CreateSavedView(Int16? _userIdCreator, System.String _displayName, System.String _summary, System.String _viewXml, System.String _viewSettingsXml, Boolean _isShared, Boolean _isMenuButton, Boolean _isDefault, Int16 _ordering, DateTime? _createdOn)
		{
			// Only sets fields. Nothing is validated or stored until Insert or Save is called.
			SavedView entity = new SavedView();
			entity.UserIdCreator = _userIdCreator;
			entity.DisplayName = _displayName;
			entity.Summary = _summary;
			entity.ViewXml = _viewXml;
			entity.ViewSettingsXml = _viewSettingsXml;
			entity.IsShared = _isShared;
			entity.IsMenuButton = _isMenuButton;
			entity.IsDefault = _isDefault;
			entity.Ordering = _ordering;
			entity.CreatedOn = _createdOn;
			return entity;
		}

	#endregion Factory Methods

	#region Properties
	
		//Private Fields
		static SecurityContext<SavedView> securityContext = new SecurityContext<SavedView>();
		/// <summary>
		/// This is the name of the exception-handling policy configured for the service layer. Each
		/// catch block passes it to DomainUtil.HandleException.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here. A few methods call the
		/// parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;		


		///<summary>
		/// Gets the service layer <see cref="SecurityContext{T}"/> class that can be 
		/// used to provide authorization for CRUD based operations.
		/// </summary>
		public static SecurityContext<SavedView> SecurityContext
		{
			get {	return securityContext;}
		}
		
	#endregion Properties
	
	#region Custom Methods

	#region GetByUserIdCreator

		/// <summary>
		///    This method wraps the 'GetByUserIdCreator' stored procedure.
		///    	
		/// </summary>	
		/// <remarks>This method returns all rows.</remarks>
		/// <param name="_userIdCreator"> A <c>Nullable<System.Int16></c> instance.</param>
		/// <returns> A <c>TList&lt;SavedView&gt;</c> containing the results.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<SavedView> GetByUserIdCreator(System.Nullable<System.Int16> _userIdCreator)
		{
			SecurityContext.IsAuthorized("GetByUserIdCreator");
		
			TList<SavedView> _savedView = null;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				// Call the provider method
				_savedView = new TList<SavedView>(_dataProvider.SavedViewProvider.GetByUserIdCreator(_tranManager, _userIdCreator));

				// End of Section
			}
			catch (Exception _ex)
			{
				// Rolls back whenever the transaction is still open, even one the caller passed
				// in. A failed read therefore also undoes the caller's earlier work in that shared
				// transaction.
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				// When the exception policy returns true, the original exception is rethrown with
				// its stack trace intact. When it returns false, the exception is swallowed and
				// the method returns null.
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			// Read methods never commit. A transaction they open stays with the connection scope
			// to be closed or reused by the caller.
			return _savedView;
		}
		
		/// <summary>
		///    This method wraps the 'GetByUserIdCreator' stored procedure.
		///    	Use the <see cref="ProviderBaseCore.Pagination"/> property to set pagination parameters.
		/// </summary>	
		/// <remarks>This method returns rows between the start and pageStart positions.</remarks>
		/// <param name="_userIdCreator"> A <c>Nullable<System.Int16></c> instance.</param>
		/// <returns> A <c>TList&lt;SavedView&gt;</c> containing the results.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<SavedView> GetByUserIdCreator(System.Nullable<System.Int16> _userIdCreator, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetByUserIdCreator");
			
			TList<SavedView> _savedView = null;
			// Starts at -1 so that a failure swallowed by the exception policy can be told apart
			// from a real result of zero rows.
			totalCount = -1;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
			
				// Call the provider method
				_savedView = new TList<SavedView>(_dataProvider.SavedViewProvider.GetByUserIdCreator(_tranManager, _userIdCreator, start, pageLength, out totalCount));

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		#endregion
		#region Get By Index Functions
		
		/// <summary>
		///     Gets <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object from the datasource.
		///    This method wraps the 'SavedView_GetById' stored procedure.
		///    	
		/// </summary>
		/// <remarks>This method returns entity.</remarks>
		/// <param name="key"> A <c>SavedViewKey</c> instance.</param>
		/// <returns> A <c>MeltaRex.NetTiers.Entities.SavedView</c> instance.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override SavedView Get(SavedViewKey key)
		{
			return GetById(key.Id);
		}

		/// <summary>
		///    This method wraps the 'SavedView_GetById' stored procedure.
		///    		
		/// </summary>	
		/// <remarks>This method returns all rows.</remarks>
		/// <param name="_id"> A <c>System.Int16</c> instance.</param>
		/// <returns> A <c>MeltaRex.NetTiers.Entities.SavedView</c> instance.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual SavedView GetById(System.Int16 _id)
		{
			SecurityContext.IsAuthorized("GetById");
		
			SavedView _savedView = null;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.GetById(_tranManager, _id);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		
		/// <summary>
		///    This method wraps the 'SavedView_GetById' stored procedure.
		///    	Use the <see cref="ProviderBaseCore.Pagination"/> property to set pagination parameters.
		/// </summary>	
		/// <remarks>This method returns rows between the start and pageStart positions.</remarks>
		/// <param name="_id"> A <c>System.Int16</c> instance.</param>
		/// <returns> A <c>MeltaRex.NetTiers.Entities.SavedView</c> instance.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual SavedView GetById(System.Int16 _id, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetById");
			
			SavedView _savedView = null;
			totalCount = -1;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
			
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.GetById(_tranManager, _id, start, pageLength, out totalCount);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		#endregion
		#region Get All Functions

		/// <summary>
		///    This method wraps the 'SavedView_GetAll' stored procedure.
		///    	
		/// </summary>	
		/// <remarks>This method returns all rows.</remarks>
		/// <returns> A <c>TList&lt;SavedView&gt;</c> containing the results.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		public override TList<SavedView> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
		
			TList<SavedView> _savedView = null;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.GetAll(_tranManager);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}

		/// <summary>
		///    This method wraps the 'SavedView_GetAll' stored procedure.
		///    	Use the <see cref="ProviderBaseCore.Pagination"/> property to set pagination parameters.
		/// </summary>	
		/// <remarks>This method returns rows between the start and pageStart positions.</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns> A <c>TList&lt;SavedView&gt;</c> containing the results.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		public virtual TList<SavedView> GetAll(int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetAll");
			
			TList<SavedView> _savedView = null;
			totalCount = -1;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
			
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.GetAll(_tranManager, start, pageLength, out totalCount);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		#endregion
		/// <summary>
		/// 	Requires the database to have any sort of Paging implementation. 
		/// 	This method wraps 'SavedView_GetPaged' stored procedure.
		/// </summary>
		/// <param name="totalCount">Out: Total number of records in the data source.</param>
		/// <returns>A <c>TList&lt;SavedView&gt;</c> class</returns>
		public virtual TList<SavedView> GetPaged(out int totalCount)
		{
			// Start 0 and page length int.MaxValue request every row in a single page, with no
			// filter and no ordering.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		/// <summary>
		/// 	Requires the database to have any sort of Paging implementation. 
		/// 	This method wraps 'SavedView_GetPaged' stored procedure.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out: Total number of records in the datasource.</param>
		/// <returns>A <c>TList&lt;SavedView&gt;</c> class</returns>
		public virtual TList<SavedView> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Requires the database to have any sort of Paging implementation. 
		/// 	This method wraps 'SavedView_GetPaged' stored procedure.
		/// </summary>
		/// <param name="whereClause"> A <c>System.String</c> instance.</param>
		/// <param name="orderBy"> A <c>System.String</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out: Total number of records in the datasource.</param>
		/// <returns>A <c>TList&lt;SavedView&gt;</c> class</returns>
		public override TList<SavedView> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<SavedView> _savedView = null;
			totalCount = -1;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
			
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.GetPaged(_tranManager, whereClause, orderBy, start, pageLength, out totalCount);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		
		/// <summary>
		/// 	Retrieves the total item count by using the GetPaged() method.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions of the query.</param>
		/// <param name="totalCount">Out: Total number of records in the datasource.</param>
		/// <returns>The Total Item Count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{		
            // Reads every matching row only to get the count. The rows are discarded, and the
            // count is returned and also set in the out parameter.
            GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);	
			return totalCount;
		}
		#region Find By Functions

		/// <summary>
		/// 	 This method wraps the <c>SavedView_Find</c> stored procedure. 
		///  	Finds rows that match the specified criteria.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions of the query.</param>
		/// <returns>A <c>TList&lt;SavedView&gt;</c>.</returns>		
		public virtual TList<SavedView> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
		
			TList<SavedView> _savedView = null;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.Find(_tranManager, whereClause);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		
		/// <summary>
		/// 	<para>This method wraps the <c>SavedView_Find</c> stored procedure.</para>
		/// 	Finds rows that match the specified criteria.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions of the query.</param>
		/// <param name="start">Gets or sets the starting index for retrieving the rows.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="totalCount">Out: Total number of records in the datasource.</param>
		/// <returns>A <c>TList&lt;SavedView&gt;</c>.</returns>		
		public override TList<SavedView> Find(string whereClause, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("Find");
			
			TList<SavedView> _savedView = null;
			totalCount = -1;
			TransactionManager _tranManager = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{	
				 // Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
			
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.Find(_tranManager, whereClause, start, pageLength, out totalCount);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		
		/// <summary>
		/// 	Finds rows that match the specified criteria.
		/// </summary>
		/// <param name="parameters">Parameters that describes the various filters for this Find operation.</param>
		/// <returns>Returns a <c>TList&lt;SavedView&gt;</c>.</returns>
		public virtual TList<SavedView> Find(IFilterParameterCollection parameters)
		{
			// The cast to string chooses the orderBy overload, because a bare null would be
			// ambiguous against the ISortColumnCollection overload.
			return Find(parameters, (string) null);
		}
		#endregion
		
		#region Find By Functions with sortColumns
		/// <summary>
		/// 	Finds rows that match the specified criteria.
		/// </summary>
		/// <param name="parameters">Parameters that describes the various filters for this Find operation.</param>
		/// <param name="sortColumns">Sort columns describing the sort order and priorities.</param>
		/// <returns>Returns a <c>TList&lt;SavedView&gt;</c>.</returns>
		public virtual TList<SavedView> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, since ToString is called on it before the search runs.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Finds rows that match the specified criteria.
		/// </summary>
		/// <param name="parameters">Parameters that describes the various filters for this Find operation.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. 
		/// Format of the string is simply : "ColumnName [ASC|DESC]" and multicolumn sort is "ColunmnName [ASC|DESC], ColumnName [ASC|DESC]".
		/// </param>
		/// <returns>Returns a <c>TList&lt;SavedView&gt;</c>.</returns>
		public virtual TList<SavedView> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager _tranManager = null;
			TList<SavedView> _savedView = null;
			
			NetTiersProvider _dataProvider = null;
			try
			{
				// Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
			
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.Find(_tranManager, parameters, orderBy);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		
		/// <summary>
		/// 	Finds rows that match the specified criteria.
		/// </summary>
		/// <param name="parameters">Parameters that describes the various filters for this Find operation.</param>
		/// <param name="sortColumns">Sort columns describing the sort order and priorities.</param>
		/// <param name="start">Gets or sets the starting index for retrieving the rows.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">Out: Total number of records in the datasource.</param>
		/// <returns>Returns a <c>TList&lt;SavedView&gt;</c>.</returns>
		public virtual TList<SavedView> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, since ToString is called on it before the search runs.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>This method wraps the <c>SavedView_Find</c> stored procedure.</para>
		/// 	Finds rows that match the specified criteria.
		/// </summary>
		/// <param name="parameters">Parameters that describes the various filters for this Find operation.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. 
		/// Format of the string is simply : "ColumnName [ASC|DESC]" and multicolumn sort is "ColunmnName [ASC|DESC], ColumnName [ASC|DESC]".
		/// </param>
		/// <param name="start">Gets or sets the starting index for retrieving the rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out: Total number of records in the datasource.</param>
		/// <returns>Returns a <c>TList&lt;SavedView&gt;</c>.</returns>
		public virtual TList<SavedView> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager _tranManager = null;
			TList<SavedView> _savedView = null;
			count = -1;
			
			NetTiersProvider _dataProvider = null;
			try
			{
				// Create a new transaction if one is not provided.
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. Creating a new provider opens a new database connection.
				_dataProvider = ConnectionScope.Current.DataProvider;
			
				// Call the provider method
				_savedView = _dataProvider.SavedViewProvider.Find(_tranManager, parameters, orderBy, start, pageLength, out count);

				// End of Section
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();				
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return _savedView;
		}
		#endregion	

		#region Insert Methods

		///<summary>
		/// Inserts a <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object into the database using a transaction.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to insert to the database.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(SavedView entity)
		{	
			// The authorization check runs before validation. An unauthorized caller is stopped
			// before the entity is examined or any connection is opened.
			SecurityContext.IsAuthorized("Insert");
			
			
		
			// An invalid entity is rejected before any transaction exists, so nothing has to be
			// rolled back.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			Boolean _result = false;
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_result = _dataProvider.SavedViewProvider.Insert(_tranManager, entity);
				
				// Commits only when no transaction existed on the call path before this method
				// ran. When the caller owns an outer transaction, committing belongs to that
				// caller, and this insert stays part of the larger unit of work.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				// Rolls back even when the transaction belongs to an outer caller, so one failed
				// insert voids the entire shared unit of work.
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				// When the exception policy swallows the error, the method returns false instead
				// of throwing.
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return _result;
		}
			
		///<summary>
		/// Inserts a collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects into the database.
		///</summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects to save.</param>
		/// <returns>Returns the inserted TList&lt;SavedView&gt; collection.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<SavedView> Insert(TList<SavedView> entityCollection)
		{	
			SecurityContext.IsAuthorized("Insert");
			
			
			
			// Validate the entity being inserted, throw error if not valid.
			if (!entityCollection.IsValid)
			{
				// The whole collection is checked first. One invalid item blocks the entire batch,
				// and the errors of all items are collected into the exception.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<SavedView>(entityCollection));
			}
	
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_dataProvider.SavedViewProvider.Insert(_tranManager, entityCollection);
				
				// Commits only a transaction this method opened. Inside an outer transaction the
				// batch commits or rolls back with that outer transaction.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			// The same collection passed in is returned. It is returned even when a swallowed
			// error means nothing was written.
			return entityCollection;
		}

		#endregion Insert Methods

		#region Update Methods

		///<summary>
		/// Updates an existing <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object into the database using a transaction.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(SavedView entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			
		
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			Boolean _result = false;
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;


			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_result = _dataProvider.SavedViewProvider.Update(_tranManager, entity);
				
				// Commits only when this method opened the transaction, for the same reason as in
				// Insert.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return _result;
		}
			
		///<summary>
		/// Updates a collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects into the database.
		///</summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects to save.</param>
		/// <returns>Returns the updated TList&lt;SavedView&gt; collection.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<SavedView> Update(TList<SavedView> entityCollection)
		{	
			SecurityContext.IsAuthorized("Update");
			
			
			
			// Validate the entity being updated, throw error if not valid.
			if (!entityCollection.IsValid)
			{
				// One invalid item blocks the whole update batch before the database is touched.
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<SavedView>(entityCollection));
			}
			
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_dataProvider.SavedViewProvider.Update(_tranManager, entityCollection);
				
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			// The returned collection is the input instance and carries no success flag. A
			// swallowed error goes unseen here.
			return entityCollection;
		}

	    #endregion Update Methods

		#region Save Methods

		///<summary>
		/// Saves an existing <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object into the database using a transaction.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to insert or update.</param>
		/// <returns>Returns the saved entity.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override SavedView Save(SavedView entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			
		
			if (!entity.IsValid)
			{
				// The operation name "Save" is passed to the exception so that callers can tell
				// which service operation rejected the entity.
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_dataProvider.SavedViewProvider.Save(_tranManager, entity);
				
				// Commits only a transaction this method opened, leaving outer transactions to
				// their owner.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			// The input entity is returned. Anything the provider changed on it during the save is
			// seen through that same reference.
			return entity;
		}
			
		///<summary>
		/// Saves a collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects into the database.
		///</summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects to save.</param>
		/// <returns>Returns the saved TList&lt;SavedView&gt; collection.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<SavedView> Save(TList<SavedView> entityCollection)
		{	
			SecurityContext.IsAuthorized("Save");
			
			
			
			// Validate the entity being saved, throw error if not valid.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<SavedView>(entityCollection));
			}
	
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_dataProvider.SavedViewProvider.Save(_tranManager, entityCollection);
				
				// Commits only a transaction this method opened.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}

		#endregion Save Methods

		#region Delete Methods

		///<summary>
		/// Deletes a <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object from the database using a transaction.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(SavedView entity)
		{	
			SecurityContext.IsAuthorized("Delete");
			
			
		
			// Even a delete requires the entity to pass validation, so an entity with invalid
			// field values cannot be deleted through this overload. Delete by key skips this
			// check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			Boolean _result = false;
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;
				
			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_result = _dataProvider.SavedViewProvider.Delete(_tranManager, entity);
				
				// Commits only a transaction this method opened.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return _result;
		}
			
		///<summary>
		/// Deletes a collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects from the database.
		///</summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects to delete.</param>
		/// <returns>Returns the deleted TList&lt;SavedView&gt; collection.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<SavedView> Delete(TList<SavedView> entityCollection)
		{	
			SecurityContext.IsAuthorized("Delete");
			
			
			// Validate the entity being deleted, throw error if not valid.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<SavedView>(entityCollection));
			}
	
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_dataProvider.SavedViewProvider.Delete(_tranManager, entityCollection);
				
				// Commits only a transaction this method opened.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}

		/// <summary>
		///		Deletes a <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object using the passed in entity key values.
		///</summary>
		/// <param name="key">A <c>SavedViewKey</c></param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(SavedViewKey key)
		{
			// Forwards to the delete by id overload, which skips entity validation.
			return Delete(key.Id);
		}
				
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		/// 	Deletes based on primary key(s) fields. 
		/// 	<para>Deletes rows from the DataSource with matching PrimaryKey values. If the row does not exist, the Delete succeeds but affects 0 rows.</para>
		/// 	<para>This method wraps the <c>SavedView_Delete</c> stored procedure.</para>
		/// </remarks>
		/// <param name="_id">A <c>System.Int16</c> instance.</param>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int16 _id)
		{	
			// No entity is present, so there is no validation. Per the documented behavior, an id
			// that matches no row still counts as success with 0 rows affected.
			SecurityContext.IsAuthorized("Delete");
			
			
			
			Boolean _result = false;
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			// Unlike the other methods here, this uses the parameterless
			// ValidateOrCreateTransaction overload rather than passing noTranByDefault, so its
			// default applies to deletes by id.
			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_result = _dataProvider.SavedViewProvider.Delete(_tranManager, _id);
				
				// Commits only a transaction this method opened.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return _result;
		}
		
		#endregion Delete Methods

	#endregion
	
	#region DeepLoad Methods
		
		// Round-Trip Deep Loading Method using index - By Type
		/// <summary>
		///		Gets <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object using the entity's primary key values.
		///</summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.SavedView"/> instance.</returns>  	
		/// <remarks>This method uses the DeepLoadType Enumeration instead of passing Type</remarks>				
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SavedView DeepLoadById(System.Int16 _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)		
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			
			// HasTransaction is read but nothing in this method uses it. GetById and DeepLoad each
			// resolve the transaction themselves.
			bool _hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// GetById and DeepLoad are separate service calls, each running its own authorization
			// check and its own transaction handling.
			SavedView _savedView = GetById(_id);
			
			// When no row matches the id, null is returned without deep loading, so callers must
			// check for null.
			if (_savedView != null)
				DeepLoad(_savedView, deep, deepLoadType, childTypes);
			
			return _savedView;
		}
		
		
		
		#region DeepLoad
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SavedView entity)
		{
			// These defaults load one level of children, with nothing excluded.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to load.</param>
		/// <param name="deep"><c>True</c> to load all composite property objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SavedView entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to the given depth.
		///</summary>
		///		
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to load.</param>
		/// <param name="deep">
		///		<c>True</c> to save all loaded composite property objects, 
		///		<c>False</c> to not save composite property objects
		///</param>
		/// <param name="deepLoadType">
		///		<see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> Enumeration to Include/Exclude object graph loading.	
		///</param>
		///<param name="childTypes">
		///		<see cref="System.Type"/> Array of Types to Exclude from Deep Loading. This can be used with the <c>DeepLoadType.ExcludeChildren</c> .	
		///</param>   
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(SavedView entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				// Read-only. This method never commits, and it rolls back only on failure.
				_dataProvider.SavedViewProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion
		
		#region DeepLoad Methods used for Paging

		/// <summary>
		/// Deep Loads the items in the provided <see cref="TList&lt;SavedView&gt;"/> object, including their children.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;SavedView&gt;"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SavedView> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
 
		/// <summary>
		/// Deep Loads the items in the provided <see cref="TList&lt;SavedView&gt;"/> object, including their children.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;SavedView&gt;"/> object to load.</param>
		/// <param name="deep">
		///		<c>True</c> to save all loaded composite property objects, 
		///		<c>False</c> to not save composite property objects
		///</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SavedView> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		} 
		
		#endregion
		
		/// <summary>
		///		Deep Loads the items in the provided <see cref="TList&lt;SavedView&gt;"/> object to the given depth.
		///</summary>
		///		
		/// <param name="entityCollection">The <see cref="TList&lt;SavedView&gt;"/> object to load.</param>
		/// <param name="deep">
		///		<c>True</c> to save all loaded composite property objects, 
		///		<c>False</c> to not save composite property objects
		///</param>
		/// <param name="deepLoadType">
		///		<see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> Enumeration to Include/Exclude object graph loading.	
		///</param>
		///<param name="childTypes">
		///		<see cref="System.Type"/> Array of Types to Exclude from Deep Loading. This can be used with the <c>DeepLoadType.ExcludeChildren</c> .	
		///</param>   
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<SavedView> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			NetTiersProvider _dataProvider = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				// Rolls back on failure only. A successful load leaves the transaction open.
				_dataProvider.SavedViewProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}	


		#endregion
		
		#region Deep Save Methods

		/// <summary>
		///	Deep Save <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object using a transaction.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to save.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(SavedView entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

			
		/// <summary>
		///	Deep Save the <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object using a transaction.
		///</summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to save.</param>
		/// <param name="deepSaveType">The <see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> which determines the depth of a 
		/// recursive save of an object graph when saving.</param>
		/// <param name="childTypes">Used with Exclude Deep Save option.  Allows you to list child types to exclude from a deep save.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(SavedView entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			
		
			if (!entity.IsValid)
			{
				// Unlike Save, no error text is passed here, so the exception carries only the
				// entity and the operation name.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			Boolean _result = false;
			
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			// Declare a provider - attached to the following transaction
			NetTiersProvider _dataProvider = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				_dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_result = _dataProvider.SavedViewProvider.DeepSave(_tranManager, entity, deepSaveType, childTypes);
				
				// Commits only when no outer transaction was present. Otherwise the deep save of
				// the whole object graph is committed by the caller.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return _result;
		}
			
		/// <summary>
		///	Deep Saves a Collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects using a transaction.
		///</summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects to save.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<SavedView> entityCollection)	
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
			
		///<summary>
		/// Deep Saves a collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects into the database.
		///</summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.SavedView"/> objects to save.</param>
		/// <param name="deepSaveType">The <see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> which determines the depth of a 
		/// recursive save of an object graph when saving.</param>
		/// <param name="childTypes">Used with Exclude Deep Save option.  Allows you to list child types to exclude from a deep save.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Exception">Thrown when an error occurs. May contain a DAL Exception.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<SavedView> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			
		
			if (!entityCollection.IsValid)
			{
				// As in the single deep save, no per-item errors are gathered, unlike the Save
				// batch.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			Boolean _result = false;
			
			bool _hasTransaction = false;
			
			// Declare a transaction object.
			// We will instantiate it if its needed, if it is passed in, we should already have it.
			TransactionManager _tranManager = null;

			// Declare a provider - attached to the following transaction
			NetTiersProvider _dataProvider = null;

			try
			{
				// checking if anywhere on the call path an active transaction has been created
				_hasTransaction = ConnectionScope.Current.HasTransaction;

				// get an existing transaction or create a new one if needed
				_tranManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Get the database attached to the transaction or create a new provider. This gets the provider for the transaction so we can use the transaction.
				_dataProvider = ConnectionScope.Current.DataProvider;

				// Call the provider method
				_result = _dataProvider.SavedViewProvider.DeepSave(_tranManager, entityCollection, deepSaveType, childTypes);
				
				// Commits only a transaction this method opened.
				if(!_hasTransaction && _tranManager != null && _tranManager.IsOpen) _tranManager.Commit();
			}
			catch (Exception _ex)
			{
				if (_tranManager != null && _tranManager.IsOpen)
				{
					_tranManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return _result;
		}
		#endregion

	} // end class
} // end namespace
