#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Security;
using System.Security.Permissions;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
using System.Web.Profile;


#endregion


namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The base class for <see cref="DocumentPropertyValueDataTypeFileService"/> that provides additional strongly typed 
	///	methods that wrap around methods listed in the non generic <see cref="NetTiersServiceInterface"/> interface. 
	/// </summary>
	/// <remarks>
	/// This class is generated. You should not modify this code as your changes will be lost if your model is re-run through the application.
	/// You should write your code in the derived class.
	/// </remarks>
	[System.ComponentModel.DataObject()]
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeFileServiceBase : ServiceBase<DocumentPropertyValueDataTypeFile, DocumentPropertyValueDataTypeFileKey>
	{
		/// <summary>
		/// Every catch block passes this policy name to DomainUtil.HandleException, and its return
		/// value decides whether the exception is rethrown.
		/// </summary>
		private readonly static string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods. Changing it alters transaction
		/// creation for every call that passes it.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// A function that creates a new <see cref="DocumentPropertyValueDataTypeFile"/> instance . You can override this function if you want to 
		/// specify a more specialized instance of this entity.
		/// </summary>
		/// <param name="_propValueId">
		/// It is an int column in the DocumentPropertyValueDataTypeFile table that is the primary key
		/// </param>
		/// <param name="_file">
		/// It is an  column in the DocumentPropertyValueDataTypeFile table
		/// </param>
		/// <param name="_filename">
		/// It is an nvarchar column in the DocumentPropertyValueDataTypeFile table
		/// </param>
		public static DocumentPropertyValueDataTypeFile CreateDocumentPropertyValueDataTypeFile(Int32 _propValueId, Byte[] _file,String _filename)
		{
			// The fields are set directly and no validation runs here. IsValid is checked later by
			// the write methods.
			DocumentPropertyValueDataTypeFile entity = new DocumentPropertyValueDataTypeFile();
			entity.PropValueId = _propValueId;
			entity.File = _file;
			entity.Filename = _filename;
			return entity;
		}
		#region SecurityContext

		/// <summary>
		/// One static context is shared by all instances and threads of this service.
		/// </summary>
		private static SecurityContext<DocumentPropertyValueDataTypeFile> securityContext = new SecurityContext<DocumentPropertyValueDataTypeFile>();

		/// <summary>	
		/// Security Context
		/// </summary>
		/// <value>
		/// Specifying a Security context will trigger authorization mecanism on the public methods, if the user requesting one doesn't have sufficient credentials, a security exception will be thrown.
		/// </value>
		public static SecurityContext<DocumentPropertyValueDataTypeFile> SecurityContext
		{
			// Every public operation below calls IsAuthorized with its own operation name, for
			// example "Insert" or "GetByPropValueId".
			get{ return securityContext; }
		}

		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// Gets a row from the DocumentPropertyValueDataTypeFile table using the primary key passed in parameter.
		/// </summary>
		/// <param name="key"><see cref="DocumentPropertyValueDataTypeFileKey"/> instance that is the key of the entity to fetch.</param>
		/// <returns>An entity of type <see cref="DocumentPropertyValueDataTypeFile"/> that match the primary key specified.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override DocumentPropertyValueDataTypeFile Get(DocumentPropertyValueDataTypeFileKey key)
		{
			// Only PropValueId is read from the key, so the key must not be null.
			return GetByPropValueId(key.PropValueId);		
		}

		/// <summary>
		/// Gets rows from the datasource based on the PK_DocumentPropertyValueDataTypeFile index.
		/// </summary>
		/// <param name="_propValueId">Foreign key to DocumentPropertyValues'  Unique identifier.</param>
		/// <returns>Returns an instance of <see cref="DocumentPropertyValueDataTypeFileService"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueDataTypeFile GetByPropValueId(Int32 _propValueId)
		{
			// Authorization runs before any connection or transaction work, so a denied caller
			// touches no data.
			SecurityContext.IsAuthorized("GetByPropValueId");
			
			DocumentPropertyValueDataTypeFile entity = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				// Read methods never commit. They take part in an ambient transaction if one
				// exists and only roll back when the read fails.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				entity = _DataProvider.DocumentPropertyValueDataTypeFileProvider.GetByPropValueId(transactionManager, _propValueId);
			}
			catch (Exception _ex)
			{
				// The manager may still be null when ValidateOrCreateTransaction itself threw,
				// hence the null check before the rollback.
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				// When the policy does not rethrow, the caller gets null rather than an exception.
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entity;
		}

		/// <summary>
		/// Gets rows from the datasource based on the PK_DocumentPropertyValueDataTypeFile index.
		/// </summary>
		/// <param name="_propValueId">Foreign key to DocumentPropertyValues'  Unique identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="DocumentPropertyValueDataTypeFileService"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueDataTypeFile GetByPropValueId(Int32 _propValueId, int start, int pageLength, out int totalCount)
		{
			// The paged overload checks the same "GetByPropValueId" permission as the single-row
			// lookup.
			SecurityContext.IsAuthorized("GetByPropValueId");
			
			// -1 marks the count as unknown if the provider fails before setting it or the
			// exception is swallowed.
			totalCount = -1;
			DocumentPropertyValueDataTypeFile entity = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				// start and pageLength are passed through unchanged, and the provider fills
				// totalCount.
				entity = _DataProvider.DocumentPropertyValueDataTypeFileProvider.GetByPropValueId(transactionManager, _propValueId, start, pageLength, out totalCount);
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entity;
		}
		
		#endregion Get By Index Functions
		
		#region GetAll

		/// <summary>
		/// Gets All rows from the DocumentPropertyValueDataTypeFile table.
		/// </summary>
		/// <returns>Returns a typed collection of DocumentPropertyValueDataTypeFile objects.</returns>
		public override TList<DocumentPropertyValueDataTypeFile> GetAll()
		{
			// The whole table is returned with no paging.
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentPropertyValueDataTypeFile> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				entityList = _DataProvider.DocumentPropertyValueDataTypeFileProvider.GetAll(transactionManager);
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// Gets All rows from the DocumentPropertyValueDataTypeFile table.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DocumentPropertyValueDataTypeFile objects.</returns>
		public virtual TList<DocumentPropertyValueDataTypeFile> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// -1 stays in totalCount if the provider throws and the policy swallows the error.
			totalCount = -1;
			TList<DocumentPropertyValueDataTypeFile> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				entityList = _DataProvider.DocumentPropertyValueDataTypeFileProvider.GetAll(
					transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}

		/// <summary>
		/// Gets All rows as a list of paged row count from the DocumentPropertyValueDataTypeFile table.
		/// </summary>
		public virtual TList<DocumentPropertyValueDataTypeFile> GetPaged(out int totalCount)
		{
			
			// Start 0 and length int.MaxValue ask for every row in one page. A null where and a
			// null order leave filtering and sorting to the provider's defaults.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets All rows as a list of paged row count from the DocumentPropertyValueDataTypeFile table.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		public virtual TList<DocumentPropertyValueDataTypeFile> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order clauses give an unfiltered page in the provider's default
			// order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Retrieves all rows as a list of paged row count from the DocumentPropertyValueDataTypeFile table using a WHERE clause.
		/// </summary>
		/// <param name="whereClause">
		/// WHERE clause that matches those fields in the table of this name.
		/// </param>
		/// <param name="orderBy">
		/// ORDER BY clause that matches those fields in the table of this name.
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DocumentPropertyValueDataTypeFile objects.</returns>
		public override TList<DocumentPropertyValueDataTypeFile> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// The where and order strings are passed to the provider as given. Building them from
			// outside input is the caller's concern.
			SecurityContext.IsAuthorized("GetPaged");
			// -1 signals that no count was obtained when an error is swallowed.
			totalCount = -1;
			TList<DocumentPropertyValueDataTypeFile> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				entityList = _DataProvider.DocumentPropertyValueDataTypeFileProvider.GetPaged(
					transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}


		/// <summary>
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="totalCount">The count.</param>
		/// <returns>Returns the total items.</returns>
		public int GetTotalItems(string whereClause,  out int totalCount)
		{
			// This fetches the full matching row set only to read the count, so its cost grows
			// with the number of matching rows. The list itself is discarded.
			GetPaged(whereClause ,null, 0, int.MaxValue, out totalCount);
			// The same value is returned and written to the out parameter. It is -1 when GetPaged
			// failed and the error was swallowed.
			return totalCount;
		}
		#endregion
		
		#region Find By Functions

		/// <summary>
		/// Find rows in the datasource.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to return specific data.</param>
		/// <returns> A list of <see cref="DocumentPropertyValueDataTypeFileService"/> instances.</returns>
		public virtual TList<DocumentPropertyValueDataTypeFile> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DocumentPropertyValueDataTypeFile> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				// The where clause goes straight to the provider, so its syntax must match the
				// provider's query language.
				entityList = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Find(transactionManager, whereClause );
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// Find rows in the datasource.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to return specific data.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns> A list of <see cref="DocumentPropertyValueDataTypeFileService"/> instances.</returns>
		public override TList<DocumentPropertyValueDataTypeFile> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// -1 remains in totalCount if the search fails and the error is swallowed.
			totalCount = -1;
			TList<DocumentPropertyValueDataTypeFile> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				entityList = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Find(
					transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}

		#endregion 
		
		#region Find By DynamicParameters

		/// <summary>
		/// Find rows in the datasource.
		/// </summary>
		/// <param name="parameters">A IFilterParameterCollection containing special filter parameters used in the whereClause.</param>
		/// <returns> A list of <see cref="DocumentPropertyValueDataTypeFileService"/> instances.</returns>
		public virtual TList<DocumentPropertyValueDataTypeFile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The cast to string picks the string-order overload, so no sort order is passed.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// Find rows in the datasource.
		/// </summary>
		/// <param name="parameters">A IFilterParameterCollection containing special filter parameters used in the whereClause.</param>
		/// <param name="sortColumns">A <see cref="MeltaRex.NetTiers.Data.ISortColumnCollection"/> specifying which columns to sort on and in what direction.</param>
		/// <returns> A list of <see cref="DocumentPropertyValueDataTypeFileService"/> instances.</returns>
		public virtual TList<DocumentPropertyValueDataTypeFile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it directly.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Find rows in the datasource.
		/// </summary>
		/// <param name="parameters">A IFilterParameterCollection containing special filter parameters used in the whereClause.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataTable.</param>
		/// <returns> A list of <see cref="DocumentPropertyValueDataTypeFileService"/> instances.</returns>
		public virtual TList<DocumentPropertyValueDataTypeFile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueDataTypeFile> entityList = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				entityList = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entityList;			
		}

		/// <summary>
		/// Find rows in the datasource.
		/// </summary>
		/// <param name="parameters">A IFilterParameterCollection containing special filter parameters used in the whereClause.</param>
		/// <param name="sortColumns">A <see cref="MeltaRex.NetTiers.Data.ISortColumnCollection"/> specifying which columns to sort on and in what direction.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns> A list of <see cref="DocumentPropertyValueDataTypeFileService"/> instances.</returns>
		public virtual TList<DocumentPropertyValueDataTypeFile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, because ToString is called on it before delegating.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Find rows in the datasource.
		/// </summary>
		/// <param name="parameters">A IFilterParameterCollection containing special filter parameters used in the whereClause.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataTable.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns> A list of <see cref="DocumentPropertyValueDataTypeFileService"/> instances.</returns>
		public virtual TList<DocumentPropertyValueDataTypeFile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{		
			SecurityContext.IsAuthorized("Find");
			// count starts at -1 so that a swallowed failure is distinguishable from zero matches.
			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueDataTypeFile> entityList = null;
			NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				entityList = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}
		#endregion 
		
		#region  Insert Methods 

		/// <summary>
		///	Inserts a DocumentPropertyValueDataTypeFile record. All column values must be passed in.  
		///	Raises an error when passing in invalid values.
		/// </summary>	
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> instance to be inserted in the database.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		/// <returns>A boolean true value indicating a successful insert.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentPropertyValueDataTypeFile entity)
		{
			// Authorization is checked before validation, so an unauthorized caller never reaches
			// the validity check.
			SecurityContext.IsAuthorized("Insert");
			
			// Validate the entity object first.
			if (!entity.IsValid)
			{ 
				// An invalid entity is rejected before any transaction is opened, so nothing needs
				// rolling back.
				throw new EntityNotValidException(entity,"Insert", entity.Error);
			}
			
			// This stays false when an error is swallowed by the exception policy.
			bool retVal = false;
            bool hasTransaction = false;
            TransactionManager transactionManager = null;
			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                // noTranByDefault is false, which is passed on every ValidateOrCreateTransaction
                // call that takes a flag.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
                // Insert
				retVal = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Insert(transactionManager, entity);
                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				// The exception is rethrown only when the policy asks for it. Otherwise it is
				// swallowed and the method returns false.
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

            // True only when the provider reported success and nothing was thrown.
            return retVal;

		}

		/// <summary>
		///	Inserts a list of DocumentPropertyValueDataTypeFile entities
		/// </summary>	
		/// <param name="entityCollection">List of <see cref="DocumentPropertyValueDataTypeFile"/> instances to be inserted in the database.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentPropertyValueDataTypeFile> Insert(TList<DocumentPropertyValueDataTypeFile> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// The whole list is validated up front, and one invalid item stops the entire batch
			// before any row is written.
			if (!entityCollection.IsValid)
			{
				// The messages of all invalid items are gathered into one exception.
				throw new EntityNotValidException(entityCollection,"Insert", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataTypeFile>(entityCollection) );
			}
			
            bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
				// The same ownership rule as the single Insert applies: the flag is read before
				// the transaction is created.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
				// Insert
				_DataProvider.DocumentPropertyValueDataTypeFileProvider.Insert(transactionManager, entityCollection);
                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

			// The same list instance is returned. After a swallowed error it may be only partly
			// written, while the transaction has been rolled back.
			return entityCollection;
		}
		#endregion
		
		#region  Update Methods
		/// <summary>
		/// Updates an existing <see cref="DocumentPropertyValueDataTypeFileService"/> record.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> instance to be updated in the database.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>

		/// <returns>True if operation is successful else False.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool Update(DocumentPropertyValueDataTypeFile entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validate the entity object first.
			if (!entity.IsValid)
			{ 
				// The entity is validated before update, and no database work starts when it
				// fails.
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool retVal = false;
            bool hasTransaction = false;
            TransactionManager transactionManager = null;
			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
                // The result is the provider's success flag. It stays false if an exception is
                // swallowed.
                retVal = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Update(transactionManager, entity);
				//Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

            return retVal;

		}
		
		/// <summary>
		/// Updates a list of <see cref="DocumentPropertyValueDataTypeFile"/> records.
		/// </summary>
		/// <param name="entityCollection"> List of <see cref="DocumentPropertyValueDataTypeFile"/> instances to be updated in the database.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueDataTypeFile> Update(TList<DocumentPropertyValueDataTypeFile> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
		
			// Any invalid item rejects the whole list before the transaction opens.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection,"Update", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataTypeFile>(entityCollection) );
			}
			
            bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
				// Update
				_DataProvider.DocumentPropertyValueDataTypeFileProvider.Update(transactionManager, entityCollection);
                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

			// The same list instance is returned whether or not the update succeeded.
			return entityCollection;
		}
		#endregion
		
		#region  Save Methods
		/// <summary>
		///	It invokes by default the InsertDocumentPropertyValueDataTypeFile method to add the <see cref="DocumentPropertyValueDataTypeFileService"/>
		///	record to the datasource. 
		///	However if the entity already exists then it invokes the UpdateDocumentPropertyValueDataTypeFile method to update 
		///	the <see cref="DocumentPropertyValueDataTypeFileService"/> record.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> instance to be either inserted or updated in the database.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		/// <returns>The saved entity.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override DocumentPropertyValueDataTypeFile Save(DocumentPropertyValueDataTypeFile entity)
		{
			SecurityContext.IsAuthorized("Save");
		
			if (!entity.IsValid)
			{ 
				// Save validates just as Insert and Update do, before the provider chooses between
				// inserting and updating.
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
				// The provider decides between inserting and updating. Its return value is not
				// used, and the entity itself is returned.
				_DataProvider.DocumentPropertyValueDataTypeFileProvider.Save(transactionManager, entity);
				//Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

			// The caller's entity instance is returned, including any state the provider has set
			// on it.
			return entity;
		}

		/// <summary>
		///	It invokes by default the InsertDocumentPropertyValueDataTypeFile method to add the <see cref="DocumentPropertyValueDataTypeFileService"/>
		///	record to the datasource. 
		///	However if the entity already exists then it invokes the UpdateDocumentPropertyValueDataTypeFile method to update 
		///	the <see cref="DocumentPropertyValueDataTypeFileService"/> record.
		/// </summary>
		/// <param name="entityCollection"> List of <see cref="DocumentPropertyValueDataTypeFile"/> instances to be either inserted or updated in the database.</param>
		/// <returns>The saved list of entities.</returns>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueDataTypeFile> Save(TList<DocumentPropertyValueDataTypeFile> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
		
			// One invalid item aborts the whole save before any row is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection,"Save", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataTypeFile>(entityCollection) );
			}

            
            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
				// Each item is inserted or updated by the provider within the same transaction.
				_DataProvider.DocumentPropertyValueDataTypeFileProvider.Save(transactionManager, entityCollection);
				//Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			
			// The input list is returned as is, with no success indicator.
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a <see cref="DocumentPropertyValueDataTypeFile"/> record.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueDataTypeFile"/> instance.</param>
		/// 
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentPropertyValueDataTypeFile entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Validate the entity object first.
			if (!entity.IsValid)
			{ 
				// Even a delete requires the entity to pass validation first.
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool retVal = false;
            bool hasTransaction = false;
            TransactionManager transactionManager = null;
			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
                // The result reports whether the provider deleted the row. It stays false after a
                // swallowed error.
                retVal = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Delete(transactionManager, entity);
                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

            return retVal;
		}
		
		/// <summary>
		/// Deletes a list of <see cref="DocumentPropertyValueDataTypeFile"/> records.
		/// </summary>
		/// <param name="entityCollection">List of <see cref="DocumentPropertyValueDataTypeFile"/> instances to be deleted from the database.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentPropertyValueDataTypeFile> Delete(TList<DocumentPropertyValueDataTypeFile> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// The whole list must validate before any row is deleted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection,"Delete", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataTypeFile>(entityCollection) );
			}
			
            bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
				// Delete
				_DataProvider.DocumentPropertyValueDataTypeFileProvider.Delete(transactionManager, entityCollection);
                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

			// The same list is returned, so callers cannot tell from the return value whether the
			// delete happened.
			return entityCollection;
		}



		/// <summary>
		/// Deletes a <see cref="DocumentPropertyValueDataTypeFile"/> record.
		/// </summary>
		/// <param name="key"><see cref="DocumentPropertyValueDataTypeFileKey"/> instance that is the key of the entity to fetch.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(DocumentPropertyValueDataTypeFileKey key)
		{
			// Only the key's PropValueId is used to locate the row.
			return Delete(key.PropValueId);
		}
		
		/// <summary>
		/// Deletes rows from the datasource based on the PK_DocumentPropertyValueDataTypeFile index.
		/// </summary>
		/// <param name="_propValueId">Foreign key to DocumentPropertyValues'  Unique identifier.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(Int32 _propValueId)
		{
			// Deleting by id skips entity validation, since there is no entity to validate.
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
            bool hasTransaction = false;
            TransactionManager transactionManager = null;
			try
			{
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                // This call uses the parameterless ValidateOrCreateTransaction overload instead of
                // passing noTranByDefault as the other write methods do.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
                // The row is removed by primary key alone.
                retVal = _DataProvider.DocumentPropertyValueDataTypeFileProvider.Delete(transactionManager, _propValueId);
                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

            return retVal;
		}
		

		#endregion Delete Methods
		
		#region DeepLoad By Methods

		/// <summary>
		/// 	Fill all the first level <see cref="DocumentPropertyValueDataTypeFile"/> child property objects for a list of entities.
		/// </summary>
		/// <remarks>
		/// If deep loading multiple objects, this method is much more efficient than repeatedly calling the service DeepLoad method for a single entity.
		/// </remarks>
		/// <param name="entityCollection">The entity list to load.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueDataTypeFile> entityCollection)
		{
		  // Defaults to a shallow load of the children. IncludeChildren with no child types
		  // passed.
		  DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Fill all the first level <see cref="DocumentPropertyValueDataTypeFile"/> child property objects for a list of entities.
		/// </summary>
		/// <remarks>
		/// If deep loading multiple objects, this method is much more efficient than repeatedly calling the service DeepLoad method for a single entity.
		/// </remarks>
		/// <param name="entityCollection">The entity list to load.</param>
		/// <param name="deep"> If deep is false then related entities are not loaded,
		/// otherwise related entities are loaded.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
	  [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
	  public virtual void DeepLoad(TList<DocumentPropertyValueDataTypeFile> entityCollection, bool deep)
		{
		  // An empty childTypes array is sent, leaving the choice of related types to
		  // deepLoadType.
		  DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}

		/// <summary>
		/// Fill the first levels child properties of a list of <c>DocumentPropertyValueDataTypeFile</c> entities.
		/// </summary>
		/// <param name="deepLoadType">Type that defines the collection that needs to be loaded.</param>
		/// <remarks>
		/// This method is present because it is used by other Service DeepLoad methods to perform DeepLoad operations.
		/// If deep loading multiple entities, this method will be much more efficient than repeatedly calling the service DeepLoad method for a single entity.
		/// </remarks>	
		/// <param name="entityCollection">List of <see cref="DocumentPropertyValueDataTypeFile"/> instances to be deep loaded in the database.</param>
		/// <param name="deep"> If deep is false then related child property entities are not filled,
		/// otherwise the child properties are filled.</param>
		/// <param name="childTypes">Type of child property object that needs to be filled.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValueDataTypeFile> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Loading fills the entities in place and returns nothing, so a swallowed error leaves
			// them partly loaded without any signal.
			SecurityContext.IsAuthorized("DeepLoad");
			
            TransactionManager transactionManager = null;
            NetTiersProvider _DataProvider = null;
			try
			{
                //Create transaction object for this service operation
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                _DataProvider = ConnectionScope.Current.DataProvider;
				// One provider call covers the whole list, under the shared transaction.
				_DataProvider.DocumentPropertyValueDataTypeFileProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion
		
		#region DeepLoad By Index Page Functions
		
		/// <summary>
		/// 	Deep Load using the where clause (if specified) and fill all the first level children
		///		property objects for the <see cref="DocumentPropertyValueDataTypeFile"/> object using the <see cref="System.Type.GetType()"/> id.
		/// </summary>
		/// <param name="_propValueId">Foreign key to DocumentPropertyValues'  Unique identifier.</param>
		/// <returns>Returns the loaded entity, or null if none was found.</returns>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
	  [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueDataTypeFile DeepLoadByPropValueId(Int32 _propValueId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropValueId");
			
            // The captured flag is not consulted below; the lookup and the deep load each run
            // their own authorization and transaction handling.
            bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// Both GetByPropValueId and DeepLoad check authorization again, so the caller must
			// also be allowed those operations, not only DeepLoadByPropValueId.
			DocumentPropertyValueDataTypeFile entity = GetByPropValueId(_propValueId);
			// A missing row yields null, and the deep load is skipped so that null is returned
			// rather than passed to the provider.
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion 
		
		#region DeepLoad - By Method Methods

		/// <summary>
		/// Fill the first levels child properties of a <c>DocumentPropertyValueDataTypeFile</c> entity.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> entity for which to load foreign keys.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueDataTypeFile entity)
		{
			// Defaults to a shallow load with IncludeChildren and no explicit child types.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// Fill the first levels child properties of a <c>DocumentPropertyValueDataTypeFile</c> entity.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> entity for which to load foreign keys.</param>
		/// <param name="deep"> If deep is false then related entities are not loaded,
		/// otherwise related entities are loaded.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueDataTypeFile entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}
		/// <summary>
		/// Fill the first levels child properties of a <c>DocumentPropertyValueDataTypeFile</c> entity.
		/// </summary>
		/// <param name="deepLoadType">Type that defines the collection that needs to be loaded.</param>
		/// <remarks>
		/// This method is present because it is used by other Service DeepLoad methods to perform DeepLoad operations.
		/// </remarks>	
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> entity for which to load foreign keys.</param>
		/// <param name="deep"> If deep is false then related child property entities are not filled,
		/// otherwise the child properties are filled.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueDataTypeFile entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{		
			// Authorization is checked under the "DeepLoad" name, the same one the list overload
			// uses.
			SecurityContext.IsAuthorized("DeepLoad");
			
            TransactionManager transactionManager = null;
            NetTiersProvider _DataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_DataProvider = ConnectionScope.Current.DataProvider;
				// The entity is filled in place, and errors swallowed by the policy leave it as it
				// was or partly loaded.
				_DataProvider.DocumentPropertyValueDataTypeFileProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile object with using the MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFileKey object.
		/// Includes all hierarchy but excludes reverse relationships.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> instance to be deep saved in the database.</param>
		/// <remarks>
		/// This method will overwrite changes that were previously saved to the database if they differ from changes made to the object.
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		/// <returns>Returns true if operation is successful else False.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueDataTypeFile entity)
		{
			// Defaults to IncludeChildren with no explicit child types.
			return  DeepSave(entity, DeepSaveType.IncludeChildren);
		}
		

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentPropertyValueDataTypeFile"/> instance with a collection of child types.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueDataTypeFile"/> instance to be deep saved in the database.</param>
		/// <param name="deepSaveType">Type that defines the collection that needs to be saved.</param>
		/// <param name="childTypes">Array of types that you want to deep save.</param>
		/// <remarks>
		/// This method will overwrite changes that were previously saved to the database if they differ from changes made to the object.
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		/// <returns>Returns true if operation is successful else False.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueDataTypeFile entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Authorization is checked before validation, and validation before any connection
			// work.
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
			{
				// Unlike Insert, Update and Save, this exception carries no error text from
				// entity.Error.
				throw new EntityNotValidException(entity,"DeepSave");
			}
			bool retVal = false;

			
            bool hasTransaction = false;
            TransactionManager transactionManager = null;
			try
			{
                // The provider is fetched before the transaction is validated or created, so the
                // transaction manager is built from the scope that already exists at this point.
                NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                // DeepSave uses the parameterless overload here, unlike Insert, Update, Save and
                // Delete, which pass noTranByDefault.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // The deep save writes the entity together with the child types chosen by
                // deepSaveType and childTypes. All of those writes share this one transaction, so
                // a failure rolls back the whole graph.
                retVal = _DataProvider.DocumentPropertyValueDataTypeFileProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}

            return retVal;
		}

		/// <summary>
		/// Deep Save the <see cref="TList<DocumentPropertyValueDataTypeFile>"/> All Items witll all children
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList<DocumentPropertyValueDataTypeFile>"/> instance.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		/// <returns>Returns true if operation is successful else False.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyValueDataTypeFile> entityCollection)
		{
			// Defaults to IncludeChildren with no explicit child types.
			return  DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}


		/// <summary>
		/// Deep Save the entire object graph of the <see cref="TList`DocumentPropertyValueDataTypeFile`"/> instance with a collection of child property types.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList`DocumentPropertyValueDataTypeFile`"/> instance.</param>
		/// <param name="deepSaveType">Type that defines the collection that needs to be saved.</param>
		/// <param name="childTypes">Array of child types that need to be deep saved.</param>
		/// <remarks>
		/// If called within the scope of a ServiceScope that provides a transaction, this method will use the transaction context to execute. <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>.
		/// </remarks>
		/// <returns>Returns true if operation is successful else False.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentPropertyValueDataTypeFile> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// The list must be authorized and fully valid before the provider is reached.
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// No error details from GetErrorsFromList are passed here, unlike the collection
				// Insert, Update and Save.
				throw new EntityNotValidException(entityCollection,"DeepSave");
			}
			
			bool retVal = false;

            bool hasTransaction = false;
            TransactionManager transactionManager = null;
			try
			{
                NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
                //Create transaction object for this service operation
                hasTransaction = ConnectionScope.Current.HasTransaction;
                // Same ordering as the single-entity DeepSave: the provider first, then the
                // ownership flag, then the transaction.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // Every entity in the list and its children are saved under one transaction, so a
                // failure part way through rolls back all of them.
                retVal = _DataProvider.DocumentPropertyValueDataTypeFileProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

                //Commit the transaction if the service was the one that initially created it
                if (!hasTransaction && (transactionManager != null) && (transactionManager.IsOpen))
                {
                    transactionManager.Commit();
                }
			}
			catch (Exception _ex)
			{
				//rollback the transaction if one exists and the error was no_tran_in_scope was false
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				throw;
			}
			return retVal;
		}		
		#endregion
	}
} // end namespace
