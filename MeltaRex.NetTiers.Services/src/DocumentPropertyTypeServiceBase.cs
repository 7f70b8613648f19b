using System;
using System.ComponentModel;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Services;


	
namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The base class for the <see cref="DocumentPropertyTypeService"/>.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class DocumentPropertyTypeServiceBase : ServiceBase<DocumentPropertyType, DocumentPropertyTypeKey>
	{	
		///<summary>
		/// Creates a new <see cref="DocumentPropertyTypeServiceBase"/> instance.
		///</summary>
		public DocumentPropertyTypeServiceBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyType"/> instance with the given values.
		/// </summary>
		public static DocumentPropertyType CreateDocumentPropertyType(string _propertyTypeSystemName, string _propertyTypeDisplayName, string _propertyTypeDescription, string _propertyTypeDataType, string _propertyTypeFormatString, string _propertyTypeOrderType, bool _propertyTypeStatic, int? _propertyTypeOrdering, byte? _propertyTypeCategoryId, short? _parentTypeIdForDetailTypes, byte _textCasingEnumId, string _textColour)
      	{
      		// Builds the entity in memory only; nothing is saved until Insert or Save is called.
      		// The key PropertyTypeId is not set here.
      		DocumentPropertyType newEntity = new DocumentPropertyType();
	  	
			newEntity.PropertyTypeSystemName = _propertyTypeSystemName;		
			newEntity.PropertyTypeDisplayName = _propertyTypeDisplayName;		
			newEntity.PropertyTypeDescription = _propertyTypeDescription;		
			newEntity.PropertyTypeDataType = _propertyTypeDataType;		
			newEntity.PropertyTypeFormatString = _propertyTypeFormatString;		
			newEntity.PropertyTypeOrderType = _propertyTypeOrderType;		
			newEntity.PropertyTypeStatic = _propertyTypeStatic;		
			newEntity.PropertyTypeOrdering = _propertyTypeOrdering;		
			newEntity.PropertyTypeCategoryId = _propertyTypeCategoryId;		
			newEntity.ParentTypeIdForDetailTypes = _parentTypeIdForDetailTypes;		
			newEntity.TextCasingEnumId = _textCasingEnumId;		
			newEntity.TextColour = _textColour;		
			return newEntity;
      	}

		/// <summary>
		/// The name must match an exception policy configured for Enterprise Library Exception
		/// Handling, or every catch block below will fail to find it.
		/// </summary>
		const string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here. Delete by key, the stored
		/// procedure delete and DeepSave call the parameterless overload instead.
		/// </summary>
		const bool noTranByDefault = false;
		///<summary>
		/// Gets an instance of the security class for this instance.
		///</summary>
		public static SecurityContext<MeltaRex.NetTiers.Entities.DocumentPropertyType> SecurityContext
		{
			get
			{
				// Returns one static instance, so all service instances share the same
				// authorization context for this entity.
				return DocumentPropertyTypeServiceBase.securityContext;
			}
		}

		/// <summary>
		/// Static initializer; it runs before the first access to SecurityContext, so the property
		/// never returns an uninitialized field.
		/// </summary>
		static SecurityContext<MeltaRex.NetTiers.Entities.DocumentPropertyType> securityContext = new SecurityContext<MeltaRex.NetTiers.Entities.DocumentPropertyType>();


		#region Custom Finders
		
		#region GetByTextCasingEnumId
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> objects from the datasource by TextCasingEnumId index.
		/// </summary>
		/// <param name="_textCasingEnumId"></param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyType> GetByTextCasingEnumId(byte _textCasingEnumId)
		{
			#region Security
			// Every public entry point authorizes before touching the connection, so a denied
			// caller never opens or joins a transaction.
			SecurityContext.IsAuthorized("GetByTextCasingEnumId");
			#endregion Security

			// Stays null if the provider call fails and the exception policy swallows the error,
			// so callers must allow a null result.
			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				// Read methods never commit. Whatever ValidateOrCreateTransaction returns is left
				// open for the scope or caller to finish.
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Copies the provider result into a new TList, unlike the other finders which
				// return the provider's list as is.
				results = new TList<DocumentPropertyType>(provider.DocumentPropertyTypeProvider.GetByTextCasingEnumId(tx, _textCasingEnumId));
	
			}
			catch(Exception ex)
			{
				// Rolls back even a transaction the caller started, so one failed read aborts all
				// earlier work in that shared transaction.
				if (tx != null && tx.IsOpen) tx.Rollback();
				// When the policy asks for a rethrow, a bare throw keeps the original stack trace.
				// Otherwise execution falls through and the default result is returned.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;	
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> objects from the datasource by TextCasingEnumId index.
		/// </summary> 
		/// <remarks>
		///	As well as returning a Typed Collection, the out parameter 'count' returns a value indicating the
		/// total number of records this method would return withour paging. 
		/// This method is intended to assist in data binding.
		/// <seealso cref="Find(TransactionManager, int, int, out int,FilterParameterCollection,string, string)"/>
		/// </remarks>
		/// <param name="_textCasingEnumId"> A <c>System.Byte</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of records.</param> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyType> GetByTextCasingEnumId(byte _textCasingEnumId, int start, int pageLength,out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("GetByTextCasingEnumId");
			#endregion Security

			// Set before the try so the out parameter is always assigned. If the error is
			// swallowed, -1 marks the failure and cannot be confused with a real count of zero.
			totalCount = -1;
			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = new TList<DocumentPropertyType>(provider.DocumentPropertyTypeProvider.GetByTextCasingEnumId(tx, _textCasingEnumId, start, pageLength, out totalCount));
						
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}
		
		#endregion

		#endregion

		#region Get By Index Functions
		/// <summary>
		///	Gets a <see cref="DocumentPropertyType"/> object from the datasource by primary key.
		/// </summary>
		/// <remarks>
		/// This method only queries the database and does not retrieve any nested data structures.
		/// <br/>
		/// <br/>
		/// Key:
		/// <br/>
		/// Table: [PropertyTypeId]
		/// <br/>
		/// </remarks>
		/// <param name="key">The Primary Key for this method. A composite key type generated for this method.</param>
		/// <returns>Returns a <see cref="DocumentPropertyType"/> object.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentPropertyType Get(DocumentPropertyTypeKey key)
		{
			// Delegates to GetByPropertyTypeId, so the permission checked is "GetByPropertyTypeId"
			// and not a separate "Get".
			return GetByPropertyTypeId(key.PropertyTypeId );
		}
		
		#endregion
		
		#region GetByPropertyTypeSystemNamePropertyTypeCategoryId
		/// <summary>
		///	Gets <see cref="DocumentPropertyType"/> objects from the datasource by index.
		/// </summary>
		/// <param name="_propertyTypeSystemName"></param> 
		/// <param name="_propertyTypeCategoryId"></param> 
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyType"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(string _propertyTypeSystemName, byte? _propertyTypeCategoryId)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeSystemNamePropertyTypeCategoryId");

			DocumentPropertyType results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetByPropertyTypeSystemNamePropertyTypeCategoryId(tx, _propertyTypeSystemName, _propertyTypeCategoryId);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}

		/// <summary>
		///	Gets <see cref="DocumentPropertyType"/> objects from the datasource by PropertyTypeSystemName_PropertyTypeCategoryId index.
		/// </summary> 
		/// <remarks>
		///	As well as returning a Typed Collection, the out parameter 'count' returns a value indicating the
		/// total number of records this method would return withour paging. 
		/// This method is intended to assist in data binding.
		/// <seealso cref="Find(TransactionManager, int, int, out int,FilterParameterCollection,string, string)"/>
		/// </remarks>
		/// <param name="_propertyTypeSystemName"> A <c>System.String</c> instance.</param> 
		/// <param name="_propertyTypeCategoryId"> A <c>System.Byte</c> instance.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of records.</param> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(string _propertyTypeSystemName, byte? _propertyTypeCategoryId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeSystemNamePropertyTypeCategoryId");

			// Same rule as the other paged methods: -1 stays only if the provider never assigns
			// the count.
			totalCount = -1;
			DocumentPropertyType results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// A single entity is returned despite the paging arguments; start and pageLength
				// are passed through to the provider unchanged.
				results = provider.DocumentPropertyTypeProvider.GetByPropertyTypeSystemNamePropertyTypeCategoryId(tx, _propertyTypeSystemName, _propertyTypeCategoryId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;		
		}
		
		#endregion
		
		#region GetByPropertyTypeCategoryId
		/// <summary>
		///	Gets <see cref="DocumentPropertyType"/> objects from the datasource by index.
		/// </summary>
		/// <param name="_propertyTypeCategoryId"></param> 
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyType"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyType> GetByPropertyTypeCategoryId(byte? _propertyTypeCategoryId)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeCategoryId");

			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetByPropertyTypeCategoryId(tx, _propertyTypeCategoryId);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}

		/// <summary>
		///	Gets <see cref="DocumentPropertyType"/> objects from the datasource by PropertyTypeCategoryId index.
		/// </summary> 
		/// <remarks>
		///	As well as returning a Typed Collection, the out parameter 'count' returns a value indicating the
		/// total number of records this method would return withour paging. 
		/// This method is intended to assist in data binding.
		/// <seealso cref="Find(TransactionManager, int, int, out int,FilterParameterCollection,string, string)"/>
		/// </remarks>
		/// <param name="_propertyTypeCategoryId"> A <c>System.Byte</c> instance.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of records.</param> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyType> GetByPropertyTypeCategoryId(byte? _propertyTypeCategoryId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeCategoryId");

			totalCount = -1;
			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetByPropertyTypeCategoryId(tx, _propertyTypeCategoryId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;		
		}
		
		#endregion
		
		#region GetByPropertyTypeId
		/// <summary>
		///	Gets <see cref="DocumentPropertyType"/> objects from the datasource by index.
		/// </summary>
		/// <param name="_propertyTypeId"></param> 
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyType"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyType GetByPropertyTypeId(short _propertyTypeId)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeId");

			DocumentPropertyType results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetByPropertyTypeId(tx, _propertyTypeId);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}

		/// <summary>
		///	Gets <see cref="DocumentPropertyType"/> objects from the datasource by PK_DocumentPropertyType index.
		/// </summary> 
		/// <remarks>
		///	As well as returning a Typed Collection, the out parameter 'count' returns a value indicating the
		/// total number of records this method would return withour paging. 
		/// This method is intended to assist in data binding.
		/// <seealso cref="Find(TransactionManager, int, int, out int,FilterParameterCollection,string, string)"/>
		/// </remarks>
		/// <param name="_propertyTypeId"> A <c>System.Int16</c> instance.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of records.</param> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyType GetByPropertyTypeId(short _propertyTypeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeId");

			totalCount = -1;
			DocumentPropertyType results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetByPropertyTypeId(tx, _propertyTypeId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;		
		}
		
		#endregion
		
		#region Get Methods

		/// <summary>
		///	Gets all rows from the datasource.
		/// </summary>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		/// <remarks>
		/// This method will select all database rows and will not employ lazy loading. This method will also not load any nested collections.
		/// </remarks>
		public override TList<DocumentPropertyType> GetAll()
		{
			#region Security
			SecurityContext.IsAuthorized("GetAll");
			#endregion Security

			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetAll(tx);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}
		
		/// <summary>
		///	Gets all rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the datasource.</param> 
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public virtual TList<DocumentPropertyType> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("GetAll");
			#endregion Security

			totalCount = -1;
			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetAll(tx, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}

		/// <summary>
		/// Gets a page of data from the table.
		/// </summary>
		/// <param name="totalCount">Number of items totally, in the database.</param>
		/// <returns></returns>
		public virtual TList<DocumentPropertyType> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length asks for every row in one page, with
			// no filter and no ordering.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets a page of data from the table.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of items totally, in the database.</param>
		/// <returns></returns>
		public virtual TList<DocumentPropertyType> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order clauses mean no filter and the provider's default order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the datasource.</param> 
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public override TList<DocumentPropertyType> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("GetPaged");
			#endregion Security

			// Remains -1 if the query fails and the exception policy does not rethrow.
			totalCount = -1;
			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.GetPaged(tx, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}
		
		/// <summary>
		///	Gets total number of records from the datasource.
		/// </summary>
		/// <param name="whereClause">A SQL based where clause, without the WHERE keyword.</param>
		/// <param name="totalCount">Out. The number of records in the DB.</param>
		/// <returns>The number of records in the DB.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads every matching row just to obtain the count; the rows are discarded. On a
			// swallowed failure this returns -1.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion
		
		#region Find by FilterParameter collection

		///<summary>
		/// This method returns a list of entities based on the filter paramters specified.
		/// These filters are appended in a WHERE SQL statement using AND operator.
		/// <br/>
		/// All default values of FilterParameter is used. If you need to set specific column name or value, use overloaded Find method.
		///</summary>
		///<param name="whereClause">A string which will be placed afters a WHERE keyword in a SQL statement.</param>
		public virtual TList<DocumentPropertyType> Find(string whereClause)
		{	
			#region Security
			SecurityContext.IsAuthorized("Find");
			#endregion Security
			
			TList<DocumentPropertyType> results= null;			
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// whereClause is handed on as raw SQL text; callers control its full content.
				results = provider.DocumentPropertyTypeProvider.Find(tx, whereClause);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DocumentPropertyType table.
		/// </summary>
		/// <param name="whereClause">A SQL based where clause, without the WHERE keyword.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the datasource.</param> 
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public override TList<DocumentPropertyType> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("Find");
			#endregion Security

			totalCount = -1;
			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.Find(tx, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}

		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	Example: RecordDate BETWEEN '1/1/2005' AND '12/31/2005'
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public virtual TList<DocumentPropertyType> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string orderBy overload; a bare null would be ambiguous with the
			// ISortColumnCollection overload.
			return Find(parameters, (string)null);
		}

		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	Example: RecordDate BETWEEN '1/1/2005' AND '12/31/2005'
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public virtual TList<DocumentPropertyType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{	
			// sortColumns must not be null: ToString is called before any security check or try
			// block, so a null throws NullReferenceException outside the exception policy.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	Example: RecordDate BETWEEN '1/1/2005' AND '12/31/2005'
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public virtual TList<DocumentPropertyType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			#region Security
			SecurityContext.IsAuthorized("Find");
			#endregion Security

			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.Find(tx, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <remarks>
		///	<para>Operators must be capitalized (OR, AND). You can also use OPEN and CLOSE.</para>
		///	<para>Example: (RecordDate BETWEEN '1/1/2005' AND '12/31/2005') OR CustomFieldName = 'Sample'</para>
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the datasource.</param> 
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public virtual TList<DocumentPropertyType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)		
		{
			// Same rule as above: a null sortColumns throws here before Find authorizes, and count
			// is never assigned by this method.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <remarks>
		///	<para>Operators must be capitalized (OR, AND). You can also use OPEN and CLOSE.</para>
		///	<para>Example: (RecordDate BETWEEN '1/1/2005' AND '12/31/2005') OR CustomFieldName = 'Sample'</para>
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">A string which will be placed afters a ORDER BY keyword in a SQL statement.</param>
		/// <param name="count">Out. The total number of rows in the datasource.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public virtual TList<DocumentPropertyType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Security
			SecurityContext.IsAuthorized("Find");
			#endregion Security

			// Remains -1 when the provider fails and the exception is swallowed.
			count = -1;
			TList<DocumentPropertyType> results= null;
			TransactionManager tx = null;
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				results = provider.DocumentPropertyTypeProvider.Find(tx, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return results;
		}
		
		#endregion
	
		#region Insert methods
		///<summary>
		/// Inserts a <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> instance into the datasource.
		///</summary>
		///<param name="entity"><see cref="DocumentPropertyType"/>.</param>
		///<returns>Returns true if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPropertyType entity)
		{
			// Authorization comes first, so an unauthorized caller learns nothing about the
			// entity's validity.
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened. EntityNotValidException is thrown
			// directly and is not routed through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			// Stays false when a failure is swallowed by the policy.
			bool retVal = false;
			bool isTransaction = false;
			TransactionManager tx = null;
			
			try
			{
				// Must be read before ValidateOrCreateTransaction. Afterwards a transaction always
				// exists, and this call could no longer tell whether it owns it.
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				retVal = provider.DocumentPropertyTypeProvider.Insert(tx, entity);
				
				// Commits only a transaction this call created. A caller's ambient transaction is
				// left open for the caller to commit.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				// Unlike the commit, the rollback also applies to a caller-owned transaction, so a
				// failed insert undoes the caller's earlier work too.
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}

		///<summary>
		/// Inserts a collection of DocumentPropertyType objects into the database.
		///</summary>
		///<param name="entityCollection"><see cref="DocumentPropertyType"/> collection to insert.</param>
		///<returns><see cref="TList&lt;DocumentPropertyType&gt;"/> if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentPropertyType> Insert(TList<DocumentPropertyType> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Insert");
			#endregion Security

			// The whole collection is checked up front, so one invalid item stops the entire batch
			// before any row is written.
			if (!entityCollection.IsValid)
			{
				// Errors from every invalid item are gathered into a single exception message.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}


			bool isTransaction = false;
			
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
		
				
				// The provider's return value is ignored; success is signalled only by the absence
				// of an exception.
				provider.DocumentPropertyTypeProvider.Insert(tx, entityCollection);
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Returns the same instance passed in, even when a failure was swallowed, so the
			// return value alone does not prove the rows were written.
			return entityCollection;
		}

		#endregion
		#region Update Methods

		///<summary>
		/// Updates an existing <see cref="DocumentPropertyType"/>.
		///</summary>
		///<param name="entity"><see cref="DocumentPropertyType"/>.</param>
		///<returns>Returns true if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyType entity)
		{
			SecurityContext.IsAuthorized("Update");

			// The same validation gate as Insert; no update is attempted for an invalid entity.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);

			bool retVal = false;
			bool isTransaction = false;
			TransactionManager tx = null;
			
			try
			{
				// Captured before the transaction is created so that only a self-created
				// transaction is committed below.
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				retVal = provider.DocumentPropertyTypeProvider.Update(tx, entity);
				
				// A caller-owned transaction stays open; the update becomes durable only when the
				// caller commits.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		
		///<summary>
		/// Updates a collection of DocumentPropertyType objects.
		///</summary>
		///<param name="entityCollection"><see cref="DocumentPropertyType"/> collection to update.</param>
		///<returns><see cref="TList&lt;DocumentPropertyType&gt;"/> if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyType> Update(TList<DocumentPropertyType> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Update");
			#endregion Security

			// One invalid item rejects the whole collection before the database is touched.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}


			bool isTransaction = false;
			
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider= ConnectionScope.Current.DataProvider;		
								
				// As with Insert, the provider result is discarded and failures surface only as
				// exceptions.
				provider.DocumentPropertyTypeProvider.Update(tx, entityCollection);
				
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// The same instance is returned whether or not a swallowed error occurred.
			return entityCollection;
		}


		#endregion
		#region Save Methods
		
		///<summary>
		/// Saves changes to a <see cref="DocumentPropertyType"/>. If the entity exists it is updated, otherwise it is inserted.
		///</summary>
		///<param name="entity"><see cref="DocumentPropertyType"/>.</param>
		///<returns>The saved <see cref="DocumentPropertyType"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentPropertyType Save(DocumentPropertyType entity)
		{
			SecurityContext.IsAuthorized("Save");

			// Validation precedes the insert-or-update decision made by the provider.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool isTransaction = false;
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
							
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider= ConnectionScope.Current.DataProvider;
				// The provider result is not captured; the method returns the entity passed in,
				// which the provider may have updated in place.
				provider.DocumentPropertyTypeProvider.Save(tx, entity);
				
				// Commits only when no transaction existed before this call.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// Returned even when the save failed and the policy swallowed the error.
			return entity;
		}
		
		///<summary>
		/// Save changes to a collection of DocumentPropertyType objects. If an entity exists it is updated, otherwise it is inserted.
		///</summary>
		///<param name="entityCollection"><see cref="DocumentPropertyType"/> collection to save.</param>
		///<returns><see cref="TList&lt;DocumentPropertyType&gt;"/> if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyType> Save(TList<DocumentPropertyType> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Save");
			#endregion Security

			// An invalid item stops the save of every item in the collection.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}


			bool isTransaction = false;
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
							
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider= ConnectionScope.Current.DataProvider;
				provider.DocumentPropertyTypeProvider.Save(tx, entityCollection);
				
				// The whole collection is committed as one unit only when this call owns the
				// transaction.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		#endregion
		#region Delete Methods
		/// <summary>
		///	Deletes a <see cref="DocumentPropertyType"/> from the datasource.
		/// </summary>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyType entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// A delete still requires a fully valid entity, so an entity that fails validation
			// cannot be deleted through this overload; Delete by key has no such check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool retval = false;
			bool isTransaction = false;
			TransactionManager tx = null;
			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				retval = provider.DocumentPropertyTypeProvider.Delete(tx, entity);
				
				// Commits only a self-created transaction.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retval;
		}
		/// <summary>
		///	Deletes a set of <see cref="DocumentPropertyType"/> items from the datasource.
		/// </summary>
		/// <returns>The deleted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentPropertyType> Delete(TList<DocumentPropertyType> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Delete");
			#endregion Security

			// One invalid item prevents deleting any item in the batch.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool isTransaction = false;
			TransactionManager tx = null;
			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				// The provider result is ignored; the returned collection is the input instance.
				provider.DocumentPropertyTypeProvider.Delete(tx, entityCollection);
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		///	Deletes a <see cref="DocumentPropertyType"/> from the datasource by primary key.
		/// </summary>
		/// <remarks>
		/// This method is the same as the 'Delete' method, but takes the key values as arguments instead of the entity object.
		/// </remarks>
		/// <param name="key">A <see cref="DocumentPropertyTypeKey"/>.</param>
		/// <returns>Returns a <see cref="bool"/> instance.</returns>
		public bool Delete(DocumentPropertyTypeKey key)
		{
			// Delegates to the short overload, so the permission checked is "Delete" and no entity
			// validation takes place.
			return Delete(key.PropertyTypeId);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_propertyTypeId">. Primary key.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(short _propertyTypeId)
		{
			#region Security
			SecurityContext.IsAuthorized("Delete");
			#endregion Security

			// False both when no row matched, according to the provider, and when a swallowed
			// error occurred.
			bool returnResult = false;
			bool isTransaction = false;
			
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				// Uses the parameterless overload, unlike the entity-based Delete methods.
				tx = ConnectionScope.ValidateOrCreateTransaction();		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				returnResult = provider.DocumentPropertyTypeProvider.Delete(tx, _propertyTypeId);
				// A caller-owned transaction is left open; this delete is durable only after the
				// caller commits.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return returnResult;
		}
		
		#endregion Delete Methods
				
		#region Custom Delete Methods
			
			#region Detail_Record_DeleteByTypeID
		/// <summary>
		/// 	Deletes a row from the 'Detail_Record' table.
		/// </summary>
		/// <param name="typeId">The type id of the rows to delete.</param>
		/// <remarks>This methods executes a stored procedure.</remarks>
		public virtual void Detail_Record_DeleteByTypeID(System.Int32? typeId)
		{
			#region Security
			// The permission name is the stored procedure's name, so configured rules must list it
			// under that exact string.
			SecurityContext.IsAuthorized("Detail_Record_DeleteByTypeID");
			#endregion Security

			bool isTransaction = false;
			
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				// Uses the parameterless overload, as Delete by key does.
				tx = ConnectionScope.ValidateOrCreateTransaction();		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				provider.DocumentPropertyTypeProvider.Detail_Record_DeleteByTypeID(tx, typeId);
				// The stored procedure's effects commit here only when no transaction existed
				// before the call.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}


		/// <summary>
		/// 	Deletes a row from the 'Detail_Record' table.
		/// </summary>
		/// <remarks>This methods executes a stored procedure.</remarks>
		public virtual void Detail_Record_DeleteByTypeID(System.Int32? typeId, int start, int pageLength)
		{
			#region Security
			SecurityContext.IsAuthorized("Detail_Record_DeleteByTypeID");
			#endregion Security
			bool isTransaction = false;
			
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				// The provider overload takes start and pageLength before typeId, unlike this
				// method's signature; keep that order if the call is changed.
				provider.DocumentPropertyTypeProvider.Detail_Record_DeleteByTypeID(tx, start, pageLength, typeId);
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}

			#endregion
			
		#endregion Custom Delete Methods

		
		#region Custom Getter Methods


			#region RelationshipXDocument_Property_Value_GetExistingRelationships
		/// <summary>
		///	Gets a list of rows from the database using the 'RelationshipXDocument_Property_Value_GetExistingRelationships' stored procedure. 
		/// </summary>
		/// <returns>Returns a DataSet object.</returns>
		/// <remarks>This method calls a stored procedure and sends domain values as arguments.</remarks>
		public virtual DataSet RelationshipXDocument_Property_Value_GetExistingRelationships(System.Int32? typeId, System.Int64? valueId, System.Int32? propertyTypeRelationshipId, System.Int32? numOfItems)
		{
			#region Security
			// Authorized under the stored procedure's name, not under a generic read permission.
			SecurityContext.IsAuthorized("RelationshipXDocument_Property_Value_GetExistingRelationships");
			#endregion Security

			bool isTransaction = false;
			// Stays null if the stored procedure fails and the error is swallowed.
			DataSet dataSet= null;
			
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				// A read: nothing is committed, and the transaction is left to the scope or
				// caller.
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				// All four arguments are nullable and are passed on unchanged, nulls included.
				dataSet = provider.DocumentPropertyTypeProvider.RelationshipXDocument_Property_Value_GetExistingRelationships(tx, typeId, valueId, propertyTypeRelationshipId, numOfItems); 
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return dataSet;		
		}

		/// <summary>
		///	Gets a list of rows from the database using the 'RelationshipXDocument_Property_Value_GetExistingRelationships' stored procedure. 
		/// </summary>
		/// <remarks>This method calls a stored procedure and sends domain values as arguments.</remarks>
		/// <param name="start">Record number to start with</param>
		/// <param name="pageLength">Number of records to get starting from the start parameter.</param>
		/// <returns>Returns a DataSet object.</returns>
		public virtual DataSet RelationshipXDocument_Property_Value_GetExistingRelationships(System.Int32? typeId, System.Int64? valueId, System.Int32? propertyTypeRelationshipId, System.Int32? numOfItems, int start, int pageLength)
		{
			#region Security
			SecurityContext.IsAuthorized("RelationshipXDocument_Property_Value_GetExistingRelationships");
			#endregion Security
			bool isTransaction = false;
			DataSet dataSet= null;
			
			TransactionManager tx = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
				// Paging arguments come before the procedure parameters in the provider call,
				// unlike this method's signature.
				dataSet = provider.DocumentPropertyTypeProvider.RelationshipXDocument_Property_Value_GetExistingRelationships(tx, start, pageLength, typeId, valueId, propertyTypeRelationshipId, numOfItems); 
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return dataSet;		
		}

		#endregion
			
		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyType"/> object with criteria based of the child 
		/// Property collection <see cref="DocumentPropertyTypeService.GetByPropertyTypeSystemNamePropertyTypeCategoryId(System.String,System.Nullable{System.Byte})"/>
		/// </summary>
		/// <param name="_propertyTypeSystemName"></param>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <param name="deep">Boolean. Default is true. A toggle used to recursively enforce deep loading down to primitive 
		/// types on any child collections on loaded entities. This parameter can also be set through the <see cref="DataRepository"/> 
		/// static semantics, and the <see cref="DataRepository"/> default setting will be used if not otherwise specified.
		/// </param>
		/// <param name="deepLoadType">If deep is true then use this parameter to determine what collections are loaded.</param>
		/// <param name="childTypes">If deep is true then use this parameter to specify a second level deep load.</param>
		/// <returns><see cref="IDocumentPropertyType"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyType DeepLoadByPropertyTypeSystemNamePropertyTypeCategoryId(string _propertyTypeSystemName, byte? _propertyTypeCategoryId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security
			// Callers need three permissions: this one,
			// "GetByPropertyTypeSystemNamePropertyTypeCategoryId" checked by the lookup, and
			// "DeepLoad" checked by DeepLoad.
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeSystemNamePropertyTypeCategoryId");
			#endregion Security

			bool isTransaction = ConnectionScope.Current.HasTransaction;
			
			// get the object
			DocumentPropertyType entity = GetByPropertyTypeSystemNamePropertyTypeCategoryId(_propertyTypeSystemName, _propertyTypeCategoryId);
			// When no row matches, null is returned and no deep load is attempted.
			if ( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyType"/> object with criteria based of the child 
		/// Property collection <see cref="DocumentPropertyTypeService.GetByPropertyTypeCategoryId(System.Nullable{System.Byte})"/>
		/// </summary>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <param name="deep">Boolean. Default is true. A toggle used to recursively enforce deep loading down to primitive 
		/// types on any child collections on loaded entities. This parameter can also be set through the <see cref="DataRepository"/> 
		/// static semantics, and the <see cref="DataRepository"/> default setting will be used if not otherwise specified.
		/// </param>
		/// <param name="deepLoadType">If deep is true then use this parameter to determine what collections are loaded.</param>
		/// <param name="childTypes">If deep is true then use this parameter to specify a second level deep load.</param>
		/// <returns>TList of <see cref="IDocumentPropertyType"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyType> DeepLoadByPropertyTypeCategoryId(byte? _propertyTypeCategoryId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security
			// The lookup and DeepLoad each run their own authorization, so this permission alone
			// is not enough.
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeCategoryId");
			#endregion Security

			bool isTransaction = ConnectionScope.Current.HasTransaction;
			
			// get the object
			TList<DocumentPropertyType> entityTList = GetByPropertyTypeCategoryId(_propertyTypeCategoryId);
			// Null only when the lookup failed and the error was swallowed; an empty list is still
			// passed to DeepLoad.
			if (entityTList != null)
				DeepLoad(entityTList, deep, deepLoadType, childTypes);

			return entityTList;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyType"/> object with criteria based of the child 
		/// Property collection <see cref="DocumentPropertyTypeService.GetByPropertyTypeId(System.Int16)"/>
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="deep">Boolean. Default is true. A toggle used to recursively enforce deep loading down to primitive 
		/// types on any child collections on loaded entities. This parameter can also be set through the <see cref="DataRepository"/> 
		/// static semantics, and the <see cref="DataRepository"/> default setting will be used if not otherwise specified.
		/// </param>
		/// <param name="deepLoadType">If deep is true then use this parameter to determine what collections are loaded.</param>
		/// <param name="childTypes">If deep is true then use this parameter to specify a second level deep load.</param>
		/// <returns><see cref="IDocumentPropertyType"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyType DeepLoadByPropertyTypeId(short _propertyTypeId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security
			// Requires "GetByPropertyTypeId" and "DeepLoad" as well, because both called methods
			// check their own permissions.
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeId");
			#endregion Security

			bool isTransaction = ConnectionScope.Current.HasTransaction;
			
			// get the object
			DocumentPropertyType entity = GetByPropertyTypeId(_propertyTypeId);
			// A missing id returns null without calling DeepLoad.
			if ( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyType"/> object with criteria based of the child 
		/// property collection properties.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyType"/></param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyType entity)
		{
			// deep is false and no child types are named, so only the entity's direct relations
			// are loaded.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyType"/> object with criteria based of the child 
		/// property collection properties.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyType"/></param>
		/// <param name="deep">Boolean. Default is true. A toggle used to recursively enforce deep loading down to primitive 
		/// types on any child collections on loaded entities. This parameter can also be set through the <see cref="DataRepository"/> 
		/// static semantics, and the <see cref="DataRepository"/> default setting will be used if not otherwise specified.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyType entity, bool deep)
		{
			// IncludeChildren with an empty type list; deep decides whether loading recurses.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyType"/> object
		/// with criteria based of the child Property collection property.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyType"/></param>
		/// <param name="deep">
		/// Boolean. Default is true. A toggle used to recursively enforce deep loading down to primitive 
		/// types on any child collections on loaded entities. This parameter can also be set through the <see cref="DataRepository"/> 
		/// static semantics, and the <see cref="DataRepository"/> default setting will be used if not otherwise specified.
		/// </param>	
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyType entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security
			SecurityContext.IsAuthorized("DeepLoad");
			#endregion Security

			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				// Loading only reads, so this method never commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;	
				dataRepository.DocumentPropertyTypeProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);			

			}
			catch(Exception ex)
			{
				// A load failure rolls back even a caller-owned transaction, discarding the
				// caller's pending writes.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
				
		/// <summary>
		/// Deep Loads the <see cref="TList{IDocumentPropertyType}"/> collection.
		/// </summary>
		/// <param name="entityCollection">List of IDocumentPropertyType instances <see cref="DocumentPropertyType"/></param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyType> entityCollection)
		{
			// The same non-recursive default as the single-entity overload.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="TList{IDocumentPropertyType}"/> collection.
		/// </summary>
		/// <param name="entityCollection">List of IDocumentPropertyType instances <see cref="DocumentPropertyType"/></param>
		/// <param name="deep">
		/// Boolean. Default is true. A toggle used to recursively enforce deep loading down to primitive 
		/// types on any child collections on loaded entities. This parameter can also be set through the <see cref="DataRepository"/> 
		/// static semantics, and the <see cref="DataRepository"/> default setting will be used if not otherwise specified.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyType> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}


		/// <summary>
		/// Deep Loads the <see cref="TList{IDocumentPropertyType}"/> collection.
		/// </summary>
		/// <param name="entityCollection">List of IDocumentPropertyType instances <see cref="DocumentPropertyType"/></param>
		/// <param name="deep">
		/// Boolean. Default is true. A toggle used to recursively enforce deep loading down to primitive 
		/// types on any child collections on loaded entities. This parameter can also be set through the <see cref="DataRepository"/> 
		/// static semantics, and the <see cref="DataRepository"/> default setting will be used if not otherwise specified.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyType> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security
			SecurityContext.IsAuthorized("DeepLoad");
			#endregion Security

			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				// As for the single entity, nothing is committed here.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;	
				dataRepository.DocumentPropertyTypeProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);			

			}
			catch(Exception ex)
			{
				// The rollback also applies to a transaction the caller started.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		
		#endregion DeepLoad

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentPropertyType"/> object.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyType"/></param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyType entity)
		{
			// IncludeChildren with no types named leaves the choice of children to the provider's
			// default.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
			
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentPropertyType"/> object.
		/// </summary>
		/// <param name="deepSaveType">Whether the DeepSave method should include child collections or only the first level properties</param>
		/// <param name="childTypes">If deepSaveType is DeepSaveType.IncludeChildren you can specify which child types to include</param>
		/// <param name="entity"><see cref="DocumentPropertyType"/></param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyType entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security
			SecurityContext.IsAuthorized("DeepSave");
			#endregion Security

			// Thrown without error text, unlike Save, which passes entity.Error.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			// Save the entity and its child properties depending on the deepSaveType and childTypes parameters
			bool retval = false;
			// Must be captured before the transaction is created, so that only a self-created
			// transaction is committed.
			bool isTransaction = false;
			TransactionManager tx = null;
			NetTiersProvider provider = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				// Parameterless overload, unlike Save, which passes noTranByDefault.
				tx = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				// The entity and its children are written in one transaction; a failure in any
				// child rolls back the whole graph.
				retval = provider.DocumentPropertyTypeProvider.DeepSave(tx, entity, deepSaveType, childTypes);
			
				// Commits the whole graph only when this call owns the transaction.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// False when a failure was swallowed by the exception policy.
			return retval;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="TList{DocumentPropertyType}"/> collection.
		/// </summary>
		/// <param name="entityCollection">List of DocumentPropertyType instances <see cref="DocumentPropertyType"/></param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyType> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="TList{DocumentPropertyType}"/> collection.
		/// </summary>
		/// <param name="entityCollection">List of DocumentPropertyType instances <see cref="DocumentPropertyType"/></param>
		/// <param name="deepSaveType">Whether the DeepSave method should include child collections or only the first level properties</param>
		/// <param name="childTypes">If deepSaveType is DeepSaveType.IncludeChildren you can specify which child types to include</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentPropertyType> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security
			SecurityContext.IsAuthorized("DeepSave");
			#endregion Security

			// One invalid item stops the deep save of the whole collection, and no error text is
			// included.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			// Save each entity plus its child properties depending on the values of deepSaveType and childTypes parameters
			bool retval = false;
			bool isTransaction = false;
			TransactionManager tx = null;
			NetTiersProvider provider = null;

			try
			{
				isTransaction = ConnectionScope.Current.HasTransaction;
				tx = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				// All entities and their children share one transaction, so a failure undoes every
				// item.
				retval = provider.DocumentPropertyTypeProvider.DeepSave(tx, entityCollection, deepSaveType, childTypes);
			
				// Commits only when no transaction existed before this call.
				if (!isTransaction && tx != null && tx.IsOpen) tx.Commit();
			}
			catch(Exception ex)
			{
				if (tx != null && tx.IsOpen) tx.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return retval;
		}

		#endregion DeepSave Methods

		#endregion DeepLoad Methods
	}
}
