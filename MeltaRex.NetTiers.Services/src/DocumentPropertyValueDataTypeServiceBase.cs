#region Using Directives
using System;
using System.ComponentModel;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueDataTypeService"/> implementation.
	/// It exposes all methods to manipulate entities of type <see cref="DocumentPropertyValueDataType"/> as a service.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class DocumentPropertyValueDataTypeServiceBase : ServiceBase<DocumentPropertyValueDataType, DocumentPropertyValueDataTypeKey>
	{	
		#region CreateDocumentPropertyValueDataType Methods
		
		/// <summary>
		/// This is a factory method which creates a <see cref="DocumentPropertyValueDataType"/> object initialized with the passed values.
		/// </summary>
		public static DocumentPropertyValueDataType CreateDocumentPropertyValueDataType(System.Int32 _propertyValueId, System.Boolean? _propertyValueBit, System.Int32? _propertyValueInt, System.Int64? _propertyValueBigInt, System.Double? _propertyValueDouble, System.Decimal? _propertyValueDecimal, System.DateTime? _propertyValueDateTime)
		{
			// The entity is built with no validity check; IsValid is only checked later, when the
			// entity is passed to Insert, Update, Save, Delete or DeepSave.
			DocumentPropertyValueDataType entity = new DocumentPropertyValueDataType();
			entity.PropertyValueId = _propertyValueId;
			entity.PropertyValueBit = _propertyValueBit;
			entity.PropertyValueInt = _propertyValueInt;
			entity.PropertyValueBigInt = _propertyValueBigInt;
			entity.PropertyValueDouble = _propertyValueDouble;
			entity.PropertyValueDecimal = _propertyValueDecimal;
			entity.PropertyValueDateTime = _propertyValueDateTime;
			return entity;
		}

		#endregion CreateDocumentPropertyValueDataType Methods

		#region Fields

		/// <summary>
		/// This name must match an exception policy in the Enterprise Library configuration.
		/// DomainUtil.HandleException looks the policy up by this string, and its return value
		/// decides whether each failure below is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here. Delete by id and both
		/// DeepSave overloads call the overload with no argument, so they follow whatever default
		/// that overload uses.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		#endregion Fields

		#region Security Context
		
		/// <summary>
		/// This field is static, so all service instances share one security context, and every
		/// IsAuthorized call below goes through it.
		/// </summary>
		private static SecurityContext<DocumentPropertyValueDataType> securityContext = new SecurityContext<DocumentPropertyValueDataType>();
		
		///<summary>
		/// Return security context
		///</summary>
		public static SecurityContext<DocumentPropertyValueDataType> SecurityContext
		{
			get { return securityContext; }
		}
		
		#endregion Security Context

		#region Get Methods

		#region Get By Index Functions
		

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The primary key of the row to get.</param>
		/// <returns>Returns an instance of <see cref="DocumentPropertyValueDataType"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override DocumentPropertyValueDataType Get(DocumentPropertyValueDataTypeKey key)
		{
			// Reading key.PropertyValueId throws NullReferenceException on a null key before any
			// authorization check runs. All authorization and data access go through
			// GetByPropertyValueId.
			return GetByPropertyValueId(key.PropertyValueId);
		}

		#endregion
		
		#region GetByPropertyValueDateTimePropertyValueId

		///<summary>
		/// Gets a list of items from the DataSource specified the value for each of the columns in the Parameters structure.
		/// Filter parameters whose value is <code>null</code> will be excluded from the query.
		/// </summary>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(System.DateTime? _propertyValueDateTime, System.Int32 _propertyValueId)
		{
			// Authorization runs before any transaction is opened or joined. Its result is not
			// inspected, so a denial can only stop the call if IsAuthorized raises it itself.
			SecurityContext.IsAuthorized("GetByPropertyValueDateTimePropertyValueId");
		
			// This method returns null when the exception policy swallows a failure. Callers
			// cannot tell that apart from a provider that returned null.
			TList<DocumentPropertyValueDataType> returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// This joins the ambient ConnectionScope transaction if one exists, so the read
				// sees the caller's uncommitted changes. A read never commits, even when it opened
				// the transaction itself.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.GetByPropertyValueDateTimePropertyValueId(transactionManager, _propertyValueDateTime, _propertyValueId);
				
			}
			catch(Exception exp)
			{
				// The rollback applies to the shared scope transaction. A failed read therefore
				// also discards work that an enclosing caller had not yet committed.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				// When the policy returns true, the original exception is rethrown with its stack
				// intact. When it returns false, the exception is swallowed and the default result
				// below is returned.
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}
		
		///<summary>
		/// Gets a list of items from the DataSource specified the value for each of the columns in the Parameters structure.
		/// Filter parameters whose value is <code>null</code> will be excluded from the query.
		/// </summary>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns a <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(System.DateTime? _propertyValueDateTime, System.Int32 _propertyValueId, int start, int pageLength,out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueDateTimePropertyValueId");
		
			// An out parameter must be assigned on every path. If the policy swallows a failure,
			// the caller gets -1 here and a null list.
			totalCount = -1;
			TList<DocumentPropertyValueDataType> returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				// The provider overwrites totalCount only when it returns normally. A throw leaves
				// the -1 set above.
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.GetByPropertyValueDateTimePropertyValueId(transactionManager, _propertyValueDateTime, _propertyValueId, start, pageLength, out totalCount);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}
		

		#endregion GetByPropertyValueDateTimePropertyValueId

		#region GetByPropertyValueId

		///<summary>
		/// Gets a list of items from the DataSource specified the value for each of the columns in the Parameters structure.
		/// Filter parameters whose value is <code>null</code> will be excluded from the query.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of <see cref="DocumentPropertyValueDataType"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueDataType GetByPropertyValueId(System.Int32 _propertyValueId)
		{
			// The paged and non-paged overloads both authorize under the same name
			// "GetByPropertyValueId", so one permission covers both.
			SecurityContext.IsAuthorized("GetByPropertyValueId");
		
			DocumentPropertyValueDataType returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.GetByPropertyValueId(transactionManager, _propertyValueId);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}
		
		///<summary>
		/// Gets a list of items from the DataSource specified the value for each of the columns in the Parameters structure.
		/// Filter parameters whose value is <code>null</code> will be excluded from the query.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="DocumentPropertyValueDataType"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueDataType GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength,out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueId");
		
			// A caller gets -1 only when the provider call failed and the exception policy
			// swallowed the failure.
			totalCount = -1;
			DocumentPropertyValueDataType returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out totalCount);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}
		

		#endregion GetByPropertyValueId

		

		#region GetAll

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <returns>Returns A <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.</returns>
		public override TList<DocumentPropertyValueDataType> GetAll()
		{
			// GetAll and the paged GetAll share the permission name "GetAll".
			SecurityContext.IsAuthorized("GetAll");
		
			TList<DocumentPropertyValueDataType> returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.GetAll(transactionManager);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns A <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.</returns>
		public virtual TList<DocumentPropertyValueDataType> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// This stays -1 when the provider throws and the exception policy swallows the error.
			totalCount = -1;
			TList<DocumentPropertyValueDataType> returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.GetAll(transactionManager, start, pageLength, out totalCount);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;			
		}
		
		#endregion GetAll

		#region GetPaged

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns A <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.</returns>
		public virtual TList<DocumentPropertyValueDataType> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue asks for every row in one page, with no
			// filter and no ordering. For example, a table of 40 rows comes back as one list of
			// 40, with totalCount 40.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
			
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns A <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.</returns>
		public virtual TList<DocumentPropertyValueDataType> GetPaged(int start, int pageLength, out int totalCount)
		{
			// A null whereClause and a null orderBy are passed through unchanged. How null is
			// treated is up to the provider.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
			
		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">The WHERE clause to filter the rows.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns A <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.</returns>
		public override TList<DocumentPropertyValueDataType> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// All three GetPaged overloads and GetTotalItems end here, so they all need the
			// "GetPaged" permission.
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<DocumentPropertyValueDataType> returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider; 
				
				// The whereClause and orderBy strings go to the provider unchanged; no escaping or
				// checking happens in this layer.
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
			
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// This method loads every matching row just to learn the count, then discards the rows. It
		/// returns the same number it writes to totalCount: 25 matching rows gives 25 both ways,
		/// and a swallowed failure gives -1 both ways.
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Int32.MaxValue is used so that one page covers every row that could match.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion GetPaged

		#region Find

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">The search criteria to pass to the Find functions. e.g.: <c>"(@ColumnName1 = Value1) AND (ColumnName2 = @Value2)"</c></param>
		/// <returns>
		/// 	Returns A <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.</returns>
		/// <remarks>
		///		The method encapsulates the findWhere function of DataProvider.
		/// </remarks>
		public virtual TList<DocumentPropertyValueDataType> Find(string whereClause)
		{
			// Every Find overload authorizes as "Find", so one permission covers both string and
			// filter-collection searches.
			SecurityContext.IsAuthorized("Find");
		
			TList<DocumentPropertyValueDataType> returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				// The whereClause is handed to the provider as given, the same way GetPaged
				// handles it.
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.Find(transactionManager, whereClause);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">The search criteria to pass to the Find functions. e.g.: <c>"(@ColumnName1 = Value1) AND (ColumnName2 = @Value2)"</c></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>
		/// 	Returns A <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.</returns>
		/// <remarks>
		///		The method encapsulates the findWhere function of DataProvider.
		/// </remarks>
		public override TList<DocumentPropertyValueDataType> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			// This is left at -1 if the provider throws and the exception policy swallows the
			// error.
			totalCount = -1;
			TList<DocumentPropertyValueDataType> returnValue = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
				
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> that represents the filter to apply.</param>
		/// <returns>
		/// 	Returns an <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.
		/// </returns>
		/// <remarks>
		///		The method encapsulates the filter function of the Data Providers.
		/// </remarks>
		public virtual TList<DocumentPropertyValueDataType> Find(IFilterParameterCollection parameters)
		{
			// The cast to string selects the (parameters, string orderBy) overload. A bare null
			// would also match the ISortColumnCollection overload, and the call would not compile.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> that represents the filter to apply.</param>
		/// <param name="sortColumns">A collection of SortParameter's representing the order by column names.</param>
		/// <returns>
		/// 	Returns an <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.
		/// </returns>
		/// <remarks>
		///		The method encapsulates the filter function of the Data Providers.
		/// </remarks>
		public virtual TList<DocumentPropertyValueDataType> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// ToString is called on sortColumns before any authorization. A null sortColumns
			// throws NullReferenceException here, and that exception does not go through the
			// exception policy.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> that represents the filter to apply or <c>null</c>.</param>
		/// <param name="orderBy">The parameter to use in the ORDER BY clause. e.g.: <c>"ColumnName ASC, OtherColumn DESC"</c></param>
		/// <returns>
		/// 	Returns an <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.
		/// </returns>
		/// <remarks>
		///		The method encapsulates the filter function of the Data Providers.
		/// </remarks>
		public virtual TList<DocumentPropertyValueDataType> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
		
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueDataType> returnValue = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
			
				// A null parameters collection is passed to the provider as is; the param doc
				// allows null for this overload.
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.Find(transactionManager, parameters, orderBy);
			} 
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}	
			
			return returnValue;
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> that represents the filter to apply.</param>
		/// <param name="sortColumns">A collection of SortParameter's representing the order by column names.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DataSource.</param>
		/// <returns>
		/// 	Returns an <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.
		/// </returns>
		/// <remarks>
		///		The method encapsulates the filter function of the Data Providers.
		/// </remarks>
		public virtual TList<DocumentPropertyValueDataType> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// A null sortColumns throws NullReferenceException here, before authorization and
			// outside the exception policy.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> that represents the filter to apply or <c>null</c>.</param>
		/// <param name="orderBy">The parameter to use in the ORDER BY clause. e.g.: <c>"ColumnName ASC, OtherColumn DESC"</c></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DataSource.</param>
		/// <returns>
		/// 	Returns an <see cref="TList"/> instance of <see cref="DocumentPropertyValueDataType"/> class.
		/// </returns>
		/// <remarks>
		///		The method encapsulates the filter function of the Data Providers.
		/// </remarks>
		public virtual TList<DocumentPropertyValueDataType> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
		
			// This out parameter is named count rather than totalCount, but it follows the same
			// rule: -1 unless the provider returns normally.
			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueDataType> returnValue = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;
				
				returnValue = dataProvider.DocumentPropertyValueDataTypeProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			} 
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}	
			
			return returnValue;
		}

		#endregion Find
		
		#endregion Get Methods
		
	
		#region Insert Methods

		
		/// <summary>
		/// 	Inserts a <see cref="DocumentPropertyValueDataType"/> instance into the database.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns>
		///	Returns true if operation is successful.
		/// </returns>
		/// <remarks>
		/// 	Insert an entity in the database using the DataProvider. 
		/// 	The <see cref="DocumentPropertyValueDataType"/> object will be persisted thanks to a simple INSERT statement.
		/// </remarks>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityInsertFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPropertyValueDataType entity)
		{
			// Authorization comes before validation, so an unauthorized caller gets no validation
			// details about the entity.
			SecurityContext.IsAuthorized("Insert");
		
			// Validation happens outside the try block. An invalid entity throws
			// EntityNotValidException straight to the caller: no transaction is opened, nothing is
			// rolled back, and the exception policy is not consulted.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			// This stays false if the policy swallows a failure, so false means either the
			// provider reported failure or an error was swallowed.
			bool success = false;
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction, because that
				// call may open a transaction. Read afterwards, it could report the transaction
				// this call had just opened.
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				success = dataProvider.DocumentPropertyValueDataTypeProvider.Insert(transactionManager, entity);
				// The commit happens only when no transaction existed on entry. Inside a caller's
				// transaction, the insert stays pending until that caller commits.
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				// The rollback affects the shared transaction even when a caller opened it, so one
				// failed insert undoes everything pending in that scope.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return success;
		}

		/// <summary>
		/// 	Inserts a collection of DocumentPropertyValueDataType instances into the database.
		/// </summary>
		/// <param name="entityCollection"></param>
		/// <returns>
		///	Returns the entityCollection being inserted.
		/// </returns>
		/// <remarks>
		/// 	Insert a collection of entities in the database using the DataProvider. 
		/// 	The <see cref="DocumentPropertyValueDataType"/> objects will be persisted thanks to a simple INSERT statement.
		/// </remarks>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityInsertFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentPropertyValueDataType> Insert(TList<DocumentPropertyValueDataType> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// The whole collection is checked before any row is written. One invalid item rejects
			// the entire batch, and the message collects the errors of every item through
			// GetErrorsFromList.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataType>(entityCollection));
			}
			
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				// All rows in the batch use one transaction. When this call opened it, either
				// every row is committed or the rollback below undoes them all.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentPropertyValueDataTypeProvider.Insert(transactionManager, entityCollection);
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// The same collection instance is returned, including after a swallowed failure. The
			// return value alone does not show whether the rows were stored.
			return entityCollection;
		}
		
		#endregion Insert Methods
		
		#region Update Methods
		
		///<summary>
		/// 	Updates an existing row in the DataSource with the primary key.
		///		The row will be deeply updated if the object has been loaded previously by using the Deep Load feature.
		/// </summary>
		/// <param name="entity">The current <see cref="DocumentPropertyValueDataType"/> instance to update.</param>
		/// <returns>
		///	Returns true if operation is successful.
		/// </returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyValueDataType entity)
		{
			SecurityContext.IsAuthorized("Update");
		
			// This check runs outside the try, so an invalid entity is never handed to the
			// exception policy and never triggers a rollback.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			bool success = false;
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			try
			{
				// This is read before ValidateOrCreateTransaction for the same reason as in
				// Insert: that call may open the transaction this value has to exclude.
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				success = dataProvider.DocumentPropertyValueDataTypeProvider.Update(transactionManager, entity);
				// The commit happens only if this call started the transaction; otherwise the
				// enclosing scope decides when to commit.
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return success;
		}

		///<summary>
		/// Updates a collection of existing rows in the DataSource.
		///	Each row will be deeply updated if the object has been loaded previously by using the Deep Load feature.
		/// </summary>
		/// <param name="entityCollection">The list of rows to Update.</param>
		/// <returns>
		///	Returns the entityCollection being updated.
		/// </returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueDataType> Update(TList<DocumentPropertyValueDataType> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
		
			// One invalid item fails the whole batch before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataType>(entityCollection));
			}
			
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored; this overload reports success only by
				// not throwing.
				dataProvider.DocumentPropertyValueDataTypeProvider.Update(transactionManager, entityCollection);
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned whether or not the update succeeded.
			return entityCollection;
		}
		
		#endregion Update Methods

		#region Save Methods
		
		///<summary>
		/// 	Saves an existing row in the DataSource with the primary key.
		///		The row will be deeply saved if the object has been loaded previously by using the Deep Load feature.
		/// </summary>
		/// <param name="entity">The current <see cref="DocumentPropertyValueDataType"/> instance to save.</param>
		/// <returns>
		///	Returns the entity being saved.
		/// </returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentPropertyValueDataType Save(DocumentPropertyValueDataType entity)
		{
			SecurityContext.IsAuthorized("Save");
		
			// Save checks IsValid before touching the database. The provider decides per entity
			// whether to insert or update.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is discarded, and the method returns the entity that was
				// passed in. Any changes the provider makes to that instance are visible to the
				// caller through the returned reference.
				dataProvider.DocumentPropertyValueDataTypeProvider.Save(transactionManager, entity);
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// This is the same reference that was passed in, returned even after a swallowed
			// failure.
			return entity;
		}

		///<summary>
		/// Saves a collection of existing rows in the DataSource.
		///		Each row will be deeply saved if the object has been loaded previously by using the Deep Load feature.
		/// </summary>
		/// <param name="entityCollection">The <see cref="DocumentPropertyValueDataType"/> entityCollection</param>
		/// <returns>
		///	Returns the entityCollection being saved.
		/// </returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueDataType> Save(TList<DocumentPropertyValueDataType> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
		
			// A single invalid entity blocks the entire collection save.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataType>(entityCollection));
			}
			
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The whole collection is saved in one transaction, and it is committed below only
				// if this call created that transaction.
				dataProvider.DocumentPropertyValueDataTypeProvider.Save(transactionManager, entityCollection);
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		#endregion Save Methods

		#region Delete Methods

		///<summary>
		/// Deletes an existing row in the DataSource with the primary key.
		/// </summary>
		/// <param name="entity">The current <see cref="DocumentPropertyValueDataType"/> instance to delete.</param>
		/// <returns>
		///	Returns true if operation is successful.
		/// </returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyValueDataType entity)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// Delete also requires the entity to be valid, so an entity that fails validation
			// cannot be deleted by instance. Deleting by key skips this check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool success = false;
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				// success stays false if the policy swallows an exception, the same as when the
				// provider reports that nothing was deleted.
				success = dataProvider.DocumentPropertyValueDataTypeProvider.Delete(transactionManager, entity);
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return success;
		}


		
		
		///<summary>
		/// Deletes a collection of existing rows in the DataSource.
		/// </summary>
		/// <param name="entityCollection">The TList&lt;DocumentPropertyValueDataType&gt; entityCollection</param>
		/// <returns>
		///	Returns the entityCollection being deleted.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentPropertyValueDataType> Delete(TList<DocumentPropertyValueDataType> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// Each item must pass validation before any delete is issued.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentPropertyValueDataType>(entityCollection));
			}
			
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is discarded; the same collection is returned below.
				dataProvider.DocumentPropertyValueDataTypeProvider.Delete(transactionManager, entityCollection);
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();;
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}		
		
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(DocumentPropertyValueDataTypeKey key)
		{
			// A null key throws NullReferenceException before authorization. Key and id deletes
			// share the "Delete" permission.
			return Delete(key.PropertyValueId);
		}
		
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_propertyValueId">The primary key value of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _propertyValueId)
		{
			// Deleting by id performs no entity validation, because only the id value is
			// available.
			SecurityContext.IsAuthorized("Delete");
		
			bool success = false;
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			try
			{
				// Ownership is read before ValidateOrCreateTransaction, so the commit below
				// happens only when this call started the transaction.
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				// This uses the ValidateOrCreateTransaction overload with no argument instead of
				// passing noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				success = dataProvider.DocumentPropertyValueDataTypeProvider.Delete(transactionManager, _propertyValueId);
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return success;
		}
		
		#endregion Delete Methods	

		#region Deep Loads

		#region DeepLoadByPropertyValueDateTimePropertyValueId

		///<summary>
		/// Deep Load the <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> collection to a desired depth.
		/// </summary>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="deep">Flag to perform a deep load or not.</param>
		/// <param name="deepLoadType">See <see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">Type[] array indicating child types. Valid only if <c>DeepLoadType.IncludeChildren</c> is selected.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyValueDataType> DeepLoadByPropertyValueDateTimePropertyValueId(System.DateTime? _propertyValueDateTime, System.Int32 _propertyValueId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Authorization runs twice: here as "DeepLoadByPropertyValueDateTimePropertyValueId",
			// and again inside the lookup and DeepLoad calls. The caller needs all three
			// permissions.
			SecurityContext.IsAuthorized("DeepLoadByPropertyValueDateTimePropertyValueId");
		
			bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
			// The lookup runs in its own try/catch. If the policy swallows a failure there, the
			// result is null and the deep load is skipped.
			TList<DocumentPropertyValueDataType> tmpCollection = this.GetByPropertyValueDateTimePropertyValueId(_propertyValueDateTime, _propertyValueId);
			// A null result is returned as is, with no deep load attempted.
			if (tmpCollection != null)
			{
				DeepLoad(
					tmpCollection,
					deep,
					deepLoadType,
					childTypes);
			}

			return tmpCollection;
		}
		
		#endregion DeepLoadByPropertyValueDateTimePropertyValueId

		#region DeepLoadByPropertyValueId

		///<summary>
		/// Deep load a single instance of <see cref="DocumentPropertyValueDataType"/> class to a desired depth.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="deep">Flag to perform a deep load or not.</param>
		/// <param name="deepLoadType">See <see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">Type[] array indicating child types. Valid only if <c>DeepLoadType.IncludeChildren</c> is selected.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueDataType DeepLoadByPropertyValueId(System.Int32 _propertyValueId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The caller needs this permission plus "GetByPropertyValueId" and "DeepLoad", because
			// both nested calls authorize again.
			SecurityContext.IsAuthorized("DeepLoadByPropertyValueId");
		
			bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load each join or create the scope transaction separately,
			// and neither of them commits.
			DocumentPropertyValueDataType tmpEntity = GetByPropertyValueId(_propertyValueId);
			// When no row matches, the method returns null and DeepLoad is not called.
			if (tmpEntity != null)
				DeepLoad(
					tmpEntity,
					deep,
					deepLoadType,
					childTypes);
			
			return tmpEntity;
		}
		#endregion DeepLoadByPropertyValueId

		#region DeepLoad By key

		/// <summary>
		/// Deep load a single instance of <see cref="DocumentPropertyValueDataType"/> class to a desired depth.
		/// The child types included are specified in the IncludeChildrenCollection property of the entity.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueDataType"/> instance to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueDataType entity)
		{
			// deep is false and no child types are given, so the provider decides what to load
			// from the entity's IncludeChildrenCollection, as the summary states.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep load a single instance of <see cref="DocumentPropertyValueDataType"/> class to a desired depth.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueDataType"/> instance to deep load.</param>
		/// <param name="deep">Flag to perform a deep load or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueDataType entity, bool deep)
		{
			// EmptyTypes is passed instead of null, so the params array is never null when it
			// reaches the provider.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep load a single instance of <see cref="DocumentPropertyValueDataType"/> class to a desired depth.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueDataType"/> instance to deep load.</param>
		/// <param name="deep">Flag to perform a deep load or not.</param>
		/// <param name="deepLoadType">See <see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">Type[] array indicating child types. Valid only if <c>DeepLoadType.IncludeChildren</c> is selected.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueDataType entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The entity is not validated, because loading only fills relations and writes nothing
			// back.
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// The deep load joins the current scope transaction and never commits it. A
				// failure rolls back the shared transaction below.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;

				// Get current instance
				dataProvider.DocumentPropertyValueDataTypeProvider.DeepLoad(
															transactionManager,
															entity,
															deep,
															deepLoadType,
															childTypes);
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
		}
		#endregion DeepLoad By key

		#region DeepLoad collection

		/// <summary>
		/// Deep load a <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> collection to a desired depth.
		/// The child types included are specified in the IncludeChildrenCollection property of the entity.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> object to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueDataType> entityCollection)
		{
			// This is the same default as the single-entity overload: no explicit child types, and
			// deep set to false.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep load a <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> collection to a desired depth.
		/// The child types included are specified in the IncludeChildrenCollection property of the entity.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> object to deep load.</param>
		/// <param name="deep">Flag to perform a deep load or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueDataType> entityCollection, bool deep)
		{
			// EmptyTypes keeps childTypes non-null for the provider.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep load a <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> collection to a desired depth.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> object to deep load.</param>
		/// <param name="deep">Flag to perform a deep load or not.</param>
		/// <param name="deepLoadType">See <see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">Type[] array indicating child types. Valid only if <c>DeepLoadType.IncludeChildren</c> is selected.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValueDataType> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Collection and single-entity deep loads share the "DeepLoad" permission.
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// The load joins the ambient transaction and never commits; any changes pending in
				// that transaction stay pending.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;

				// Get current instance
				dataProvider.DocumentPropertyValueDataTypeProvider.DeepLoad(
															transactionManager,
															entityCollection,
															deep,
															deepLoadType,
															childTypes);
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
		}
		#endregion DeepLoad collection

		#region DeepSave instance

		///<summary>
		/// Deep Saves the <see cref="DocumentPropertyValueDataType"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueDataType"/> instance to deep save.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValueDataType entity)
		{
			// IncludeChildren with EmptyTypes is passed; which children are saved is then up to
			// the provider.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Saves the <see cref="DocumentPropertyValueDataType"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueDataType"/> instance to deep save.</param>
		/// <param name="deepSaveType">See <see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes">An array of child types of the specified <see cref="DocumentPropertyValueDataType"/> type. Valid only if <c>DeepSaveType.IncludeChildren</c> is selected.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValueDataType entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// DeepSave has its own permission name, separate from "Save".
			SecurityContext.IsAuthorized("DeepSave");
		
			// Validate entities
			if (!entity.IsValid)
			{
				// Validation covers only this entity, before any work begins. Unlike Save, no
				// error text is passed to the exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool success = false;
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				// Ownership must be captured before the transaction is created, so that the commit
				// below happens only for a transaction this call opened.
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				// DeepSave uses the ValidateOrCreateTransaction overload with no argument, like
				// Delete by id.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// Do the deep save
				success = dataProvider.DocumentPropertyValueDataTypeProvider.DeepSave(
					transactionManager,
					entity,
					deepSaveType,
					childTypes);
					
				// The parent and all of its saved children commit together here, or stay pending
				// for the caller's transaction.
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
			}
			catch(Exception exp)
			{
				// A failure in any child rolls back the parent's changes too, because all of them
				// share one transaction.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return success;
		}
		#endregion DeepSave instance		
		
		#region DeepSave collection
		
		///<summary>
		/// Deep Saves a <see cref="DocumentPropertyValueDataType"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> object to deep save.</param>
		/// <returns>
		/// Returns true if operation is successful.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyValueDataType> entityCollection)
		{
			// This is the collection form of the default deep save: IncludeChildren with no
			// explicit child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Saves a <see cref="DocumentPropertyValueDataType"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;DocumentPropertyValueDataType&gt;"/> object to deep save.</param>
		/// <param name="deepSaveType">See <see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes">An array of child types of the specified <see cref="DocumentPropertyValueDataType"/> type. Valid only if <c>DeepSaveType.IncludeChildren</c> is selected.</param>
		/// <returns>
		/// Returns true if operation is successful.
		/// </returns>
		/// <exception cref="EntityNotValidException">The entity is not valid.</exception>
		/// <exception cref="EntityUpdateFailedException">The entity cannot be saved.</exception>
		/// <exception cref="ConcurrencyException">The entity cannot be saved due to concurrency conflicts.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentPropertyValueDataType> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
		
			// Validate entities
			if (!entityCollection.IsValid)
			{
				// The whole collection is validated up front; one invalid entity stops the deep
				// save before any write.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool success = false;
			bool isTransactionOwner = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction;
				// The entire deep save of the collection runs in one transaction. When this call
				// owns it, the result is all or nothing.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;	

				// Do the deep save
				success = dataProvider.DocumentPropertyValueDataTypeProvider.DeepSave(
					transactionManager,
					entityCollection,
					deepSaveType,
					childTypes);
						
				// The commit happens only when no transaction was active on entry; nested use
				// leaves committing to the outer owner.
				if (!isTransactionOwner && transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// This returns false when the provider reports failure or when the exception policy
			// swallowed an error.
			return success;
		}		
		#endregion DeepSave collection

		#endregion

	}
	
}
