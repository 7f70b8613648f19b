#region Using directives

using System;
using System.ComponentModel;
using System.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///		This class is the base class for any <see cref="DocumentPropertyValueService"/> implementation.
	///		It exposes all methods to achieve CRUD functions.
	/// </summary>
	/// <remarks>
	///		The functionnality this class encapsulates are:
	///			- Data loading methods (<c>GetAll, GetByPrimaryKey, Find, FindPaged, Load[By...]..</c>)
	///			- Persistence methods (<c>Insert, Update, Delete, Save</c>)
	///			- Deep loading persistence methods (<c>DeepLoad, DeepSave</c>)
	///	
	///		The relationships defines in this "partial" class are:
	///			- PropertyType
	///			- Document
	///			- DocumentPropertyTypeDetailRecord
	///			- DocumentPropertyValue
	///			- DocumentPropertyValueLinkGroupXdocumentPropertyValue
	///			- DocumentPropertyValueXuserGroup
	///			- DocumentPropertyValueXuserInfo
	/// </remarks>
	[CLSCompliant(true)]
	[DataObject]
	public class DocumentPropertyValueServiceBase : ServiceBase<DocumentPropertyValue, DocumentPropertyValueKey>
	{
		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueServiceBase"/> class.
		/// </summary>
		public DocumentPropertyValueServiceBase() : base()
		{

		}
		#endregion 
		
		#region Factory methods
		
		/// <summary>
		///		Factory method to create an instance of the <see cref="DocumentPropertyValue"/> entity.
		/// </summary>
		/// <returns>A new instance of the <see cref="DocumentPropertyValue"/> class.</returns>
		public static DocumentPropertyValue CreateDocumentPropertyValue(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId)
		{			
			// Only the display name and property type id are set. Every other field keeps its
			// default until the caller assigns it.
			DocumentPropertyValue entity = new DocumentPropertyValue();
			entity.PropertyValueDisplayName = _propertyValueDisplayName;
			entity.PropertyTypeId = _propertyTypeId;
			return entity;
		}
		#endregion
		
		#region DefaultSecurityContext Property
		/// <summary>
		/// This is static, so one security context is shared by every service instance of this type
		/// and by all threads.
		/// </summary>
		private static SecurityContext<DocumentPropertyValue> securityContext = new SecurityContext<DocumentPropertyValue>();
		
		/// <summary>
		///		Returns the default <see cref="SecurityContext{TEntity}"/> instance.
		/// </summary>
		/// <returns>The <see cref="SecurityContext{DocumentPropertyValue}"/> for domain object <see cref="DocumentPropertyValue"/>.</returns>
		/// <remarks>
		///		Method calls are delegated to DefaultSecurityContext's virtual methods, allowing pre- and post-call processing.
		/// </remarks>
		public static SecurityContext<DocumentPropertyValue> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion

		#region Exception policy
		/// <summary>
		/// This is the policy name passed to DomainUtil.HandleException. It decides, for every
		/// method here, whether a caught exception is rethrown or swallowed.
		/// </summary>
		static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		#endregion

		#region Transaction mode flag
		/// <summary>
		///		The default value for <c>noTransaction</c> when none are given, and <c>true</c> when TransactionScope is not to be used.
		///	</summary>
		static readonly bool noTranByDefault = false;
		#endregion
		
		#region Data Retrieval Methods

		#region Get By Index Methods

		#region GetByPropertyValueId
		/// <summary>
		///		Gets a <see cref="DocumentPropertyValue"/> instance from the persistence layer
		///		using a key.
		/// </summary>
		/// <param name="key">The <see cref="DocumentPropertyValueKey"/> instance of the entity to retrieve.</param>
		/// <returns>An instance of the <see cref="DocumentPropertyValue"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentPropertyValue Get(DocumentPropertyValueKey key)
		{
			// A null key throws NullReferenceException here, before any authorization or
			// transaction handling.
			return GetByPropertyValueId(key.PropertyValueId);
		}

		#endregion

		#region GetByPropertyTypeIdPropertyValueDisplayName

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <returns>An instance of the <see cref="DocumentPropertyValue"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName)
		{
			// Authorization is checked before any connection or transaction is opened. Its result
			// is not inspected here.
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueDisplayName");
			DocumentPropertyValue entity = null;
			TransactionManager tm = null;
			try
			{
				// noTranByDefault is false, so a transaction is used unless one already exists on
				// the current connection scope.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

					// The provider is taken from the current scope after the transaction is set
					// up, so the query runs on that transaction.
					NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueDisplayName(tm, _propertyTypeId, _propertyValueDisplayName);
			}
			catch(Exception exc)
			{
				// This rolls back any open transaction on failure, even one shared with an outer
				// caller, before the exception policy is consulted.
				if(tm != null && tm.IsOpen)	tm.Rollback();
				// HandleException decides from the named policy whether to rethrow. When it
				// returns false, the exception is swallowed and the method returns null as if
				// nothing was found.
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>An instance of the <see cref="DocumentPropertyValue"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueDisplayName");
			// The out parameter must be assigned on every path. -1 is what the caller sees when
			// the provider call fails and the exception policy swallows the error.
			totalCount = -1;
			DocumentPropertyValue entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// On success, totalCount is overwritten by the provider with the full row count,
				// not the page size.
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueDisplayName(tm, _propertyTypeId, _propertyValueDisplayName, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByPropertyValueDisplayNamePropertyTypeId

		/// <summary>
		/// 	Gets a rows from the DataSource based on the FK_DocumentPropertyValue_PropertyType1 index.
		/// </summary>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueDisplayNamePropertyTypeId");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyValueDisplayNamePropertyTypeId(tm, _propertyValueDisplayName, _propertyTypeId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueDisplayNamePropertyTypeId");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyValueDisplayNamePropertyTypeId(tm, _propertyValueDisplayName, _propertyTypeId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByPropertyTypeIdPropertyValueId

		/// <summary>
		/// 	Gets a rows from the DataSource based on the FK__DocumentP__Prope__7D378A98 index.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(System.Int16 _propertyTypeId, System.Int32 _propertyValueId)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueId");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueId(tm, _propertyTypeId, _propertyValueId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueId");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueId(tm, _propertyTypeId, _propertyValueId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByPropertyTypeId

		/// <summary>
		/// 	Gets a rows from the DataSource based on the FK__DocumentP__Prope__7B4F4226 index.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeId");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeId(tm, _propertyTypeId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeId");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeId(tm, _propertyTypeId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(tm, _propertyTypeId, _propertyValueDisplayName, _propertyValueId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(tm, _propertyTypeId, _propertyValueDisplayName, _propertyValueId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(tm, _propertyTypeId, _propertyValueId, _propertyValueDisplayName);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(tm, _propertyTypeId, _propertyValueId, _propertyValueDisplayName, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByPropertyValueId
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>An instance of the <see cref="DocumentPropertyValue"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValue GetByPropertyValueId(System.Int32 _propertyValueId)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueId");
			DocumentPropertyValue entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyValueId(tm, _propertyValueId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValue GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueId");
			totalCount = -1;
			DocumentPropertyValue entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyValueId(tm, _propertyValueId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		
		#endregion
		#endregion

		#region Get Methods

		/// <summary>
		/// 	Gets all rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override TList<DocumentPropertyValue> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DocumentPropertyValue> list = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				list = currentProvider.DocumentPropertyValueProvider.GetAll(tm);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return list;
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<DocumentPropertyValue> list = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				list = currentProvider.DocumentPropertyValueProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return list;
		}

		/// <summary>
		/// 	Gets all rows from the DataSource and the total row count.
		/// </summary>
		/// <param name="totalCount">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> GetPaged(out int totalCount)
		{
			// A start of 0 with a page length of int.MaxValue asks for every row in one page, so
			// this returns the whole table together with its count.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource based on a WHERE clause and an ORDER BY clause.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override TList<DocumentPropertyValue> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<DocumentPropertyValue> list = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// whereClause and orderBy are passed through to the provider unchanged. Null for
				// both means no filter and no explicit ordering.
				list = currentProvider.DocumentPropertyValueProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return list;
		}

		/// <summary>
		/// 	Gets the number of rows in the DataSource that match a WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows counted.</param>
		/// <param name="totalCount">(O)Number of rows in the DataSource.</param>
		/// <returns>The number of matching rows.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The returned list is discarded; only the count is kept. All matching rows are still
			// fetched, because the page covers 0 to int.MaxValue. If the exception policy swallows
			// a failure, this returns -1.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// This is the same value as the out parameter. Both are -1 when GetPaged failed
			// without rethrowing.
			return totalCount;
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// 	Gets rows from the DataSource based on a WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DocumentPropertyValue> list = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				list = currentProvider.DocumentPropertyValueProvider.Find(tm, whereClause);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return list;
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource based on a WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override TList<DocumentPropertyValue> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<DocumentPropertyValue> list = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				list = currentProvider.DocumentPropertyValueProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return list;
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on a collection of filter parameters.
		/// </summary>
		/// <param name="parameters">A collection of filter parameters.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> Find(IFilterParameterCollection parameters)
		{
			// The string cast selects the orderBy overload. Without it, a bare null would be
			// ambiguous between the string and ISortColumnCollection overloads.
			return Find(parameters, (string) null);
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on a collection of filter parameters and sort columns.
		/// </summary>
		/// <param name="parameters">A collection of filter parameters.</param>
		/// <param name="sortColumns">A collection of sort columns.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// ToString is called on sortColumns before anything else. A null collection throws
			// NullReferenceException here, before authorization or any transaction, and outside
			// the exception policy.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on a collection of filter parameters and an ORDER BY clause.
		/// </summary>
		/// <param name="parameters">A collection of filter parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<DocumentPropertyValue> list = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				list = currentProvider.DocumentPropertyValueProvider.Find(tm, parameters, orderBy);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return list;
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource based on a collection of filter parameters and sort columns.
		/// </summary>
		/// <param name="parameters">A collection of filter parameters.</param>
		/// <param name="sortColumns">A collection of sort columns.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As with the unpaged overload, a null sortColumns fails here before the authorization
			// check is reached.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource based on a collection of filter parameters and an ORDER BY clause.
		/// </summary>
		/// <param name="parameters">A collection of filter parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(O)Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// -1 is the value returned when the query fails and the policy does not rethrow.
			count = -1;
			TransactionManager tm = null;
			TList<DocumentPropertyValue> list = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				list = currentProvider.DocumentPropertyValueProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return list;
		}

		#endregion
		
		#region Get By Foreign Keys Methods

		#region GetByDocumentIdFromDocumentPropertyRecord
			
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyRecord table.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdFromDocumentPropertyRecord");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByDocumentIdFromDocumentPropertyRecord(tm, _documentId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		
		
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyRecord table.
		/// </summary>
		/// <remarks>This definition uses paging when fetching from the DataSource.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdFromDocumentPropertyRecord");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByDocumentIdFromDocumentPropertyRecord(tm, _documentId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord
			
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyTypeDetailRecord table.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _propertyValueId)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(tm, _propertyValueId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		
		
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyTypeDetailRecord table.
		/// </summary>
		/// <remarks>This definition uses paging when fetching from the DataSource.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(tm, _propertyValueId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion


		#region GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord

		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing
		///		the DocumentPropertyTypeDetailRecord table.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _parentPropertyValueId)
		{
			SecurityContext.IsAuthorized("GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord");
			TList<DocumentPropertyValue> entity = null;
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(tm, _parentPropertyValueId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing
		///		the DocumentPropertyTypeDetailRecord table.
		/// </summary>
		/// <remarks>This definition uses paging when fetching from the DataSource.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _parentPropertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(tm, _parentPropertyValueId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion


		#region GetByDocumentPropertyValueLinkGroupId
			
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyValueLinkGroupXdocumentPropertyValue table.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueLinkGroupId)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(tm, _documentPropertyValueLinkGroupId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		
		
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyValueLinkGroupXdocumentPropertyValue table.
		/// </summary>
		/// <remarks>This definition uses paging when fetching from the DataSource.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueLinkGroupId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(tm, _documentPropertyValueLinkGroupId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByGroupIdFromDocumentPropertyValueXuserGroup
			
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyValueXuserGroup table.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(System.Int16 _groupId)
		{
			SecurityContext.IsAuthorized("GetByGroupIdFromDocumentPropertyValueXuserGroup");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByGroupIdFromDocumentPropertyValueXuserGroup(tm, _groupId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		
		
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyValueXuserGroup table.
		/// </summary>
		/// <remarks>This definition uses paging when fetching from the DataSource.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(System.Int16 _groupId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByGroupIdFromDocumentPropertyValueXuserGroup");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByGroupIdFromDocumentPropertyValueXuserGroup(tm, _groupId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion

		#region GetByUserIdFromDocumentPropertyValueXuserInfo
			
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyValueXuserInfo table.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(System.Int16 _userId)
		{
			SecurityContext.IsAuthorized("GetByUserIdFromDocumentPropertyValueXuserInfo");
			TList<DocumentPropertyValue> entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByUserIdFromDocumentPropertyValueXuserInfo(tm, _userId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		
		
		/// <summary>
		///		Gets a list of <see cref="DocumentPropertyValue"/> instances from the Provider by accessing 
		///		the DocumentPropertyValueXuserInfo table.
		/// </summary>
		/// <remarks>This definition uses paging when fetching from the DataSource.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(System.Int16 _userId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserIdFromDocumentPropertyValueXuserInfo");
			totalCount = -1;
			TList<DocumentPropertyValue> entity = null;
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				entity = currentProvider.DocumentPropertyValueProvider.GetByUserIdFromDocumentPropertyValueXuserInfo(tm, _userId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}
		#endregion
	
		#endregion

        #region  Stored Procedure

		#region GetCacheIndexValue_ByTypeID

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="typeId"> A <c>System.Nullable&lt;System.Int32&gt;</c> instance.</param>
		/// <remarks>This method can be used repetitively with other methods to create OR / AND clauses.</remarks>
		/// <returns>A <see cref="System.Data.DataSet"/> instance.</returns>
		public virtual System.Data.DataSet GetCacheIndexValue_ByTypeID(System.Nullable<System.Int32> typeId)
		{
			SecurityContext.IsAuthorized("GetCacheIndexValue_ByTypeID");
			bool myHasTransaction = false;
					
			System.Data.DataSet entity = null;
			TransactionManager tm = null;
			try
			{
				// This reads whether a transaction was already in place before
				// ValidateOrCreateTransaction runs.
				myHasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// typeId is nullable and is passed through as given. A null value is handed to the
				// provider unchanged.
				entity = currentProvider.DocumentPropertyValueProvider.GetCacheIndexValue_ByTypeID(tm, typeId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			// The result is a raw DataSet rather than typed entities. On a swallowed failure it is
			// null.
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="typeId"> A <c>System.Nullable&lt;System.Int32&gt;</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method is intended to be used in conjunction with the other EntityService methods.</remarks>
		/// <returns>A <see cref="System.Data.DataSet"/> instance.</returns>
		public virtual System.Data.DataSet GetCacheIndexValue_ByTypeID(System.Nullable<System.Int32> typeId, int start, int pageLength)
		{
			SecurityContext.IsAuthorized("GetCacheIndexValue_ByTypeID");
			bool myHasTransaction = false;
					
			System.Data.DataSet entity = null;
			TransactionManager tm = null;
			try
			{
				myHasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The provider's paged overload takes start and pageLength before typeId, unlike
				// the unpaged call above. Keep this argument order when editing.
				entity = currentProvider.DocumentPropertyValueProvider.GetCacheIndexValue_ByTypeID(tm, start, pageLength, typeId);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			
			return entity;
		}		
		
		#endregion

        #endregion

		#region Deep Load By Methods

		#region DeepLoadByPropertyTypeIdPropertyValueDisplayName

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="deep">If true, recursively loads the <see cref="DocumentPropertyValue"/> object and its deep member properties to the full extent.</param>
		/// <param name="deepLoadType">Type of deep load to perform.</param>
		/// <param name="childTypes"><see cref="DocumentPropertyValue"/> Types of the property child properties to load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyValue"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValue DeepLoadByPropertyTypeIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeIdPropertyValueDisplayName");
			// This notes whether a transaction existed before the lookup and deep load open their
			// own.
			bool myHasTransaction = ConnectionScope.Current.HasTransaction;
					
			// This lookup runs its own authorization check and transaction handling, separate from
			// the DeepLoad call that follows.
			DocumentPropertyValue entity = GetByPropertyTypeIdPropertyValueDisplayName(_propertyTypeId, _propertyValueDisplayName);
			// Deep loading is skipped when no row matched, so a missing key yields null rather
			// than an exception.
			if(entity != null)
			DeepLoad(entity, deep, deepLoadType, childTypes);
				
			return entity;
		}
		#endregion
		
		#region DeepLoadByPropertyValueDisplayNamePropertyTypeId

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="deep">If true, recursively loads the <see cref="DocumentPropertyValue"/> object and its deep member properties to the full extent.</param>
		/// <param name="deepLoadType">Type of deep load to perform.</param>
		/// <param name="childTypes"><see cref="DocumentPropertyValue"/> Types of the property child properties to load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyValue"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> DeepLoadByPropertyValueDisplayNamePropertyTypeId(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyValueDisplayNamePropertyTypeId");
			bool myHasTransaction = ConnectionScope.Current.HasTransaction;
					
			TList<DocumentPropertyValue> tmpEntity = GetByPropertyValueDisplayNamePropertyTypeId(_propertyValueDisplayName, _propertyTypeId);
			// When the lookup failed and the policy swallowed the error, the list is null and deep
			// loading is skipped.
			if (tmpEntity !=null)
			DeepLoad(tmpEntity, deep, deepLoadType, childTypes);
			
			return tmpEntity;
		}
		#endregion
		
		#region DeepLoadByPropertyTypeIdPropertyValueId

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="deep">If true, recursively loads the <see cref="DocumentPropertyValue"/> object and its deep member properties to the full extent.</param>
		/// <param name="deepLoadType">Type of deep load to perform.</param>
		/// <param name="childTypes"><see cref="DocumentPropertyValue"/> Types of the property child properties to load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyValue"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> DeepLoadByPropertyTypeIdPropertyValueId(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeIdPropertyValueId");
			bool myHasTransaction = ConnectionScope.Current.HasTransaction;
					
			TList<DocumentPropertyValue> tmpEntity = GetByPropertyTypeIdPropertyValueId(_propertyTypeId, _propertyValueId);
			if (tmpEntity !=null)
			DeepLoad(tmpEntity, deep, deepLoadType, childTypes);
			
			return tmpEntity;
		}
		#endregion
		
		#region DeepLoadByPropertyTypeId

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="deep">If true, recursively loads the <see cref="DocumentPropertyValue"/> object and its deep member properties to the full extent.</param>
		/// <param name="deepLoadType">Type of deep load to perform.</param>
		/// <param name="childTypes"><see cref="DocumentPropertyValue"/> Types of the property child properties to load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyValue"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> DeepLoadByPropertyTypeId(System.Int16 _propertyTypeId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeId");
			bool myHasTransaction = ConnectionScope.Current.HasTransaction;
					
			TList<DocumentPropertyValue> tmpEntity = GetByPropertyTypeId(_propertyTypeId);
			if (tmpEntity !=null)
			DeepLoad(tmpEntity, deep, deepLoadType, childTypes);
			
			return tmpEntity;
		}
		#endregion
		
		#region DeepLoadByPropertyTypeIdPropertyValueDisplayNamePropertyValueId

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="deep">If true, recursively loads the <see cref="DocumentPropertyValue"/> object and its deep member properties to the full extent.</param>
		/// <param name="deepLoadType">Type of deep load to perform.</param>
		/// <param name="childTypes"><see cref="DocumentPropertyValue"/> Types of the property child properties to load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyValue"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> DeepLoadByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeIdPropertyValueDisplayNamePropertyValueId");
			bool myHasTransaction = ConnectionScope.Current.HasTransaction;
					
			TList<DocumentPropertyValue> tmpEntity = GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(_propertyTypeId, _propertyValueDisplayName, _propertyValueId);
			if (tmpEntity !=null)
			DeepLoad(tmpEntity, deep, deepLoadType, childTypes);
			
			return tmpEntity;
		}
		#endregion
		
		#region DeepLoadByPropertyTypeIdPropertyValueIdPropertyValueDisplayName

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="deep">If true, recursively loads the <see cref="DocumentPropertyValue"/> object and its deep member properties to the full extent.</param>
		/// <param name="deepLoadType">Type of deep load to perform.</param>
		/// <param name="childTypes"><see cref="DocumentPropertyValue"/> Types of the property child properties to load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyValue"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValue> DeepLoadByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeIdPropertyValueIdPropertyValueDisplayName");
			bool myHasTransaction = ConnectionScope.Current.HasTransaction;
					
			TList<DocumentPropertyValue> tmpEntity = GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(_propertyTypeId, _propertyValueId, _propertyValueDisplayName);
			if (tmpEntity !=null)
			DeepLoad(tmpEntity, deep, deepLoadType, childTypes);
			
			return tmpEntity;
		}
		#endregion
		
		#region DeepLoadByPropertyValueId

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="deep">If true, recursively loads the <see cref="DocumentPropertyValue"/> object and its deep member properties to the full extent.</param>
		/// <param name="deepLoadType">Type of deep load to perform.</param>
		/// <param name="childTypes"><see cref="DocumentPropertyValue"/> Types of the property child properties to load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyValue"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValue DeepLoadByPropertyValueId(System.Int32 _propertyValueId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyValueId");
			bool myHasTransaction = ConnectionScope.Current.HasTransaction;
					
			DocumentPropertyValue entity = GetByPropertyValueId(_propertyValueId);
			// A missing id yields null, and DeepLoad is not called with a null entity.
			if(entity != null)
			DeepLoad(entity, deep, deepLoadType, childTypes);
				
			return entity;
		}
		#endregion
		
		#endregion
		
		#region Deep Load Methods
	
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <remarks>
		///		The relationships defines in this "partial" class are:
		///			<list type="bullet">
		///				<item>PropertyType</item>
		///				<item>Document</item>
		///				<item>DocumentPropertyTypeDetailRecord</item>
		///				<item>DocumentPropertyValue</item>
		///				<item>DocumentPropertyValueLinkGroupXdocumentPropertyValue</item>
		///				<item>DocumentPropertyValueXuserGroup</item>
		///				<item>DocumentPropertyValueXuserInfo</item>
		///			</list>
		///		Recursive loads will not get triggered.
		///	</remarks>
		/// <param name="entity"><see cref="DocumentPropertyValue"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyValue entity)
		{
			// Not deep, children included, and no child types given. Only the immediate
			// relationships are loaded, without recursion.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <remarks>
		///		The relationships defines in this "partial" class are:
		///			<list type="bullet">
		///				<item>PropertyType</item>
		///				<item>Document</item>
		///				<item>DocumentPropertyTypeDetailRecord</item>
		///				<item>DocumentPropertyValue</item>
		///				<item>DocumentPropertyValueLinkGroupXdocumentPropertyValue</item>
		///				<item>DocumentPropertyValueXuserGroup</item>
		///				<item>DocumentPropertyValueXuserInfo</item>
		///			</list>
		///		Recursive loads will not get triggered.
		///	</remarks>
		/// <param name="entity"><see cref="DocumentPropertyValue"/> instance.</param>
		/// <param name="deep">Deep flag.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyValue entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <remarks>
		///		The relationships defines in this "partial" class are:
		///			<list type="bullet">
		///				<item>PropertyType</item>
		///				<item>Document</item>
		///				<item>DocumentPropertyTypeDetailRecord</item>
		///				<item>DocumentPropertyValue</item>
		///				<item>DocumentPropertyValueLinkGroupXdocumentPropertyValue</item>
		///				<item>DocumentPropertyValueXuserGroup</item>
		///				<item>DocumentPropertyValueXuserInfo</item>
		///			</list>
		///		Recursive loads will not get triggered.
		///	</remarks>
		/// <param name="entity"><see cref="DocumentPropertyValue"/> instance.</param>
		/// <param name="deep">Deep flag.</param>
		/// <param name="deepLoadType">Type of deep load method.</param>
		/// <param name="childTypes">Types of children to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The deep load has its own authorization key, separate from the Get methods that
			// DeepLoadBy calls first.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The entity is filled in place. Nothing is returned, and a swallowed failure
				// leaves it partly or wholly unloaded with no signal.
				currentProvider.DocumentPropertyValueProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				// If the policy does not rethrow, the method simply returns, and the caller gets
				// no indication that the load failed.
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <remarks>
		///		The relationships defines in this "partial" class are:
		///			<list type="bullet">
		///				<item>PropertyType</item>
		///				<item>Document</item>
		///				<item>DocumentPropertyTypeDetailRecord</item>
		///				<item>DocumentPropertyValue</item>
		///				<item>DocumentPropertyValueLinkGroupXdocumentPropertyValue</item>
		///				<item>DocumentPropertyValueXuserGroup</item>
		///				<item>DocumentPropertyValueXuserInfo</item>
		///			</list>
		///		Recursive loads will not get triggered.
		///	</remarks>
		/// <param name="entityCollection"><see cref="DocumentPropertyValue"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyValue> entityCollection)
		{
			// The defaults match the single-entity overload: a shallow load that includes children
			// and gives no type filter.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <remarks>
		///		The relationships defines in this "partial" class are:
		///			<list type="bullet">
		///				<item>PropertyType</item>
		///				<item>Document</item>
		///				<item>DocumentPropertyTypeDetailRecord</item>
		///				<item>DocumentPropertyValue</item>
		///				<item>DocumentPropertyValueLinkGroupXdocumentPropertyValue</item>
		///				<item>DocumentPropertyValueXuserGroup</item>
		///				<item>DocumentPropertyValueXuserInfo</item>
		///			</list>
		///		Recursive loads will not get triggered.
		///	</remarks>
		/// <param name="entityCollection"><see cref="DocumentPropertyValue"/> collection.</param>
		/// <param name="deep">Deep flag.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyValue> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <remarks>
		///		The relationships defines in this "partial" class are:
		///			<list type="bullet">
		///				<item>PropertyType</item>
		///				<item>Document</item>
		///				<item>DocumentPropertyTypeDetailRecord</item>
		///				<item>DocumentPropertyValue</item>
		///				<item>DocumentPropertyValueLinkGroupXdocumentPropertyValue</item>
		///				<item>DocumentPropertyValueXuserGroup</item>
		///				<item>DocumentPropertyValueXuserInfo</item>
		///			</list>
		///		Recursive loads will not get triggered.
		///	</remarks>
		/// <param name="entityCollection"><see cref="DocumentPropertyValue"/> instance.</param>
		/// <param name="deep">Deep flag.</param>
		/// <param name="deepLoadType">Type of deep load method.</param>
		/// <param name="childTypes">Types of children to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValue> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The collection's items are filled in place. A failure swallowed by the policy
				// leaves them unloaded without notice.
				currentProvider.DocumentPropertyValueProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
		}
		#endregion
		
		#region DeepSave Methods
			
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValue entity)
		{
			// IncludeChildren with EmptyTypes saves the entity and its children without
			// restricting them to particular child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes">Types of children to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValue entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// DeepSave has its own authorization key, separate from Insert, Update and Save.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException directly, and that exception is not routed through the layer
			// exception policy.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retval = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// This must be read before ValidateOrCreateTransaction runs. Read afterwards, it
				// would always see a transaction, and this method would never commit the one it
				// created.
				mustCommit = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless overload rather than passing noTranByDefault. The
				// resulting transaction mode comes from ConnectionScope's default.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.DocumentPropertyValueProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				// The commit runs only when this call opened the transaction. If mustCommit is
				// true, an outer transaction existed before the call, and its owner decides when
				// to commit it.
				if(!mustCommit && tm != null && tm.IsOpen)
				tm.Commit();
			}
			catch(Exception exc)
			{
				// This rolls back whenever the manager is still open, including a transaction that
				// a caller opened. A failure here therefore undoes the caller's earlier work in
				// the same transaction too.
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			// false is the value when DeepSave failed and the policy did not rethrow.
			return retval;
		}
	
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPropertyValue> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="DocumentPropertyValue"/> object with criteria based of its property collections.
		/// </summary>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes">Types of children to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyValue> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The whole collection must be valid. A single invalid item rejects the entire deep
			// save before any transaction starts.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retval = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// This is captured before the transaction is created, so that only a transaction
				// opened here is committed here. A caller's own transaction is left for the caller
				// to commit.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.DocumentPropertyValueProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if(!mustCommit && tm != null && tm.IsOpen)
				tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return retval;
		}
		#endregion 
		#endregion
		
		#region Insert Methods

		/// <summary>
		///		Inserts a <see cref="DocumentPropertyValue"/> instance into the persistence layer.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValue"/> instance.</param>
		/// <remarks>After insertion, the <see cref="DocumentPropertyValue"/> instance will contains the identity(s) (if any exists).</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// An invalid entity is rejected before a connection or transaction is touched.
			// entity.Error carries the validation message into the exception.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);   
			}
			
			bool retval = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// The same ordering rule as in DeepSave applies. HasTransaction is read first, so
				// that a surrounding transaction is not committed from inside this insert.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.DocumentPropertyValueProvider.Insert(tm, entity);

					
				// This commits only a transaction this call opened. Inside an outer transaction
				// the inserted row stays uncommitted until the outer owner commits.
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			// false is returned either when the provider reports failure or when the exception
			// policy swallowed an error.
			return retval;	
		}
		
		/// <summary>
		///		Inserts a <see cref="DocumentPropertyValue"/> instance into the persistence layer.
		/// </summary>
		/// <param name="entityCollection"><see cref="T:TList&lt;DocumentPropertyValue&gt;"/> collection instance.</param>
		/// <remarks>After insertion, the <see cref="T:TList&lt;DocumentPropertyValue&gt;"/> instance will contains the identity(s) (if any exists).</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentPropertyValue> Insert(TList<DocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// One invalid item rejects the whole batch. GetErrorsFromList gathers the messages of
			// every failing item into the exception.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));   
			}
			
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.DocumentPropertyValueProvider.Insert(tm, entityCollection);
				
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}	
			// The same collection instance is returned. After a successful insert its items carry
			// the identities assigned by the provider.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		///			Updates an existing <see cref="DocumentPropertyValue"/> instance in the persistence layer.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValue"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Update");
			// This is checked before any transaction starts, so a rejected update leaves no open
			// transaction behind.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);   
			}
			
			bool retval = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// This is read before the transaction is validated or created, for the same
				// commit-ownership reason as Insert.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.DocumentPropertyValueProvider.Update(tm, entity);
								
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			return retval;
		}
		
		/// <summary>
		///			Updates an existing <see cref="DocumentPropertyValue"/> instance in the persistence layer.
		/// </summary>
		/// <param name="entityCollection"><see cref="T:TList&lt;DocumentPropertyValue&gt;"/> collection instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyValue> Update(TList<DocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// The batch is all-or-nothing at validation: one invalid item stops the whole update.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));   
			}
			
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.DocumentPropertyValueProvider.Update(tm, entityCollection);
								
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			// This returns the caller's collection. If a failure was swallowed, the return value
			// does not show it.
			return entityCollection;
		}
		#endregion
		
		#region Save Methods
		
		/// <summary>
		///		Saves the <see cref="DocumentPropertyValue"/> instance into the persistence layer.
		/// </summary>
		/// <remarks>This method internally checks the primary keys and will insert if if an instance is new or will update otherwise.</remarks>
		/// <param name="entity"><see cref="DocumentPropertyValue"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentPropertyValue Save(DocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Validation precedes the transaction, so an invalid entity never reaches the
			// provider's insert-or-update decision.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);   
			}
			
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// This is read before the transaction is created. Save commits only when it
				// started the transaction itself.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The provider's return value is not used. The entity passed in is returned, and
				// the provider is expected to have updated it in place.
				currentProvider.DocumentPropertyValueProvider.Save(tm, entity);
				
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			// This returns the caller's own instance, even when the exception policy swallowed a
			// failure and nothing was saved.
			return entity;
		}
		
		/// <summary>
		///		Saves the <see cref="DocumentPropertyValue"/> instance into the persistence layer.
		/// </summary>
		/// <remarks>This method internally checks the primary keys and will insert if if an instance is new or will update otherwise.</remarks>
		/// <param name="entityCollection"><see cref="T:TList&lt;DocumentPropertyValue&gt;"/> collection instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyValue> Save(TList<DocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// If any item is invalid, nothing in the collection is saved.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));   
			}
			
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.DocumentPropertyValueProvider.Save(tm, entityCollection);
				
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			// The same collection instance is returned whether or not the save succeeded under a
			// swallowing policy.
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		///		Deletes a <see cref="DocumentPropertyValue"/> instance from the persistence layer.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValue"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Even deletion requires the entity to pass validation. An entity whose fields are
			// invalid cannot be deleted through this overload, although Delete by id has no such
			// check.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);   
			}
			
			bool retval = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// This is read before the transaction is created. Delete commits only a
				// transaction it opened.
				mustCommit = ConnectionScope.Current.HasTransaction;
				
					tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.DocumentPropertyValueProvider.Delete(tm, entity);
								
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}
			// false comes back both for a provider-reported failure and for a swallowed exception.
			return retval;
		}
		
		/// <summary>
		///		Deletes a <see cref="DocumentPropertyValue"/> instance from the persistence layer.
		/// </summary>
		/// <param name="entityCollection"><see cref="T:TList&lt;DocumentPropertyValue&gt;"/> collection instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentPropertyValue> Delete(TList<DocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// The whole collection must validate before any row is deleted.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));   
			}
			
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.DocumentPropertyValueProvider.Delete(tm, entityCollection);
				
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )	throw;
			}	
			// The input collection is returned as given. The return value does not indicate which
			// rows were deleted.
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key"><see cref="DocumentPropertyValue"/> key.</param>
		/// <returns>Returns a <c>bool</c> indicating if the operation succeeded.</returns>
		public bool Delete(DocumentPropertyValueKey key)
		{
			// A null key throws NullReferenceException here. Otherwise this goes through the id
			// overload, so authorization and transactions are handled there.
			return Delete(key.PropertyValueId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a <c>bool</c> indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _propertyValueId)
		{
			// The id overload skips entity validation and goes straight to authorization.
			SecurityContext.IsAuthorized("Delete");
			bool retval = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// This is captured first, so that a caller's transaction is never committed by
				// this delete.
				mustCommit = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless overload, unlike the entity Delete, which passes
				// noTranByDefault. Its default behaviour is decided by ConnectionScope.
				tm = ConnectionScope.ValidateOrCreateTransaction();
			
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				retval = currentProvider.DocumentPropertyValueProvider.Delete(tm, _propertyValueId);
								
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen)	tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))	throw;
			}
			// false covers both a provider-reported miss and a failure that the exception policy
			// chose not to rethrow.
			return retval;
		}
		#endregion
	} // end class
} // end namespace
