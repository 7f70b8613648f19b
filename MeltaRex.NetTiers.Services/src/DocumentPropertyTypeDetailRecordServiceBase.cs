using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Security;
using System.Security.Principal;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#region MeltaRex.NetTiers.Data.Bases

#endregion MeltaRex.NetTiers.Data.Bases

#region MeltaRex.NetTiers.Entities

#endregion MeltaRex.NetTiers.Entities

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provides a basic service layer object for the 
	/// <c>DocumentPropertyTypeDetailRecordService</c> class based on it's IProviderBase object.
	/// </summary>
	/// <remarks>It is important to note that out of the box these methods don't have security turned on.</remarks>
	[DataObject, CLSCompliant(true)]
	public class DocumentPropertyTypeDetailRecordServiceBase : ServiceBase<DocumentPropertyTypeDetailRecord, DocumentPropertyTypeDetailRecordKey>
	{
		#region Layer Exception handling policy
		/// <summary>
		/// Data Access LayerExceptionPolicy
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		#endregion Layer Exception handling policy

		#region Variabili e proprietà statiche
		/// <summary>
		/// Set to always false,(Transactions are handled in service classes)
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// One instance is shared by every service object and thread, because the field is static
		/// and created once with the type.
		/// </summary>
		static SecurityContext<DocumentPropertyTypeDetailRecord> securityContext = new SecurityContext<DocumentPropertyTypeDetailRecord>();

		#region SecurityContext
		/// <summary>
		/// Gets the SecurityContext
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<DocumentPropertyTypeDetailRecord> SecurityContext
		{
			// Always returns the same static instance, so authorization settings made through it
			// apply to all callers of this service.
			get
			{
				return securityContext;
			}
		}

		#endregion SecurityContext

		#endregion Variabili e proprietà statiche

		#region Costruttori

		#region
		/// <summary>
		/// DocumentPropertyTypeDetailRecordServiceBase
		/// </summary>
		#endregion
		public DocumentPropertyTypeDetailRecordServiceBase()
		{
		}
		#region CreateNew methods

		/// <summary>
		/// Create new Entity object.
		/// </summary>
		/// <param name="_parentPropertyValueId">_parentPropertyValueId</param>
		/// <param name="_propertyValueId">_propertyValueId</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/></returns>
		public static DocumentPropertyTypeDetailRecord CreateDocumentPropertyTypeDetailRecord(int _parentPropertyValueId, int _propertyValueId)
		{
			// Builds the entity in memory only; nothing is written until it is passed to Insert or
			// Save.
			DocumentPropertyTypeDetailRecord entity = new DocumentPropertyTypeDetailRecord();
			entity.ParentPropertyValueId = _parentPropertyValueId;
			entity.PropertyValueId = _propertyValueId;
			return entity;
		}

		#endregion CreateNew methods

		#endregion Costruttori

		#region Metodi di comodo della architettura a 3 livelli

		#region Get By Foreign Key
		/// <summary>
		/// Gets records from the datasource based on the DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///  
		/// </summary>.
		///  The list of fully loaded entities.
		/// <param name="_parentPropertyValueId">_parentPropertyValueId</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/> list.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(int _parentPropertyValueId)
		{
			// The authorization check runs before any connection or transaction is opened, so a
			// rejected call never touches the data provider.
			SecurityContext.IsAuthorized("GetByParentPropertyValueId");
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				// Joins the transaction already open on the current ConnectionScope, or opens one.
				// Read methods never commit. A transaction opened here stays with the scope for
				// later calls to use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so the caller gets a list
				// separate from the one the provider returned.
				entityList = new TList<DocumentPropertyTypeDetailRecord>(provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueId(transactionManager, _parentPropertyValueId));
			}
			catch(Exception ex)
			{
				// Rollback acts on the scope's transaction. That may be one the caller opened, so
				// a failed read also undoes the caller's pending writes.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// The policy decides whether the exception is rethrown. If it is not, the method
				// falls through and returns null. Callers must therefore treat null as a possible
				// failure as well as an empty result.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Null here means the exception policy swallowed an error, because the provider call
			// did not complete.
			return entityList;
		}
		#endregion GetBy methods by Foreign Key
		#region GetPaged methods by Foreign Key
		/// <summary>
		/// Gets records from the datasource based on the DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///  The Start and PageLength parameters are used to page the result.
		/// </summary>		/// The result out parameter specifies the total number of records. 
		/// </summary>
		/// <remarks>	
		/// The SortOptions are used to sort the result of this function.
		/// <para>
		/// An example for parameter 'sortOptions': a valid parameter would be <c>"Name ASC"</c>.
		/// Pass String.Empty or null for no sorting, multiple fields can be sorted when separated by comma's.
		/// Use the PropertyNames struct for preventing type-errors using hardcoded strings.
		/// </para>
		/// </remarks>		/// </remarks>
		/// <param name="_parentPropertyValueId">_parentPropertyValueId</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(int _parentPropertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByParentPropertyValueId");
			// The out parameter is set before the try so it is always assigned. If the policy
			// swallows an error, the caller sees -1, which no real count can be.
			totalCount = -1;
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The provider fills totalCount with the number of rows matching the parent id,
				// not the length of this page. For example, 45 matches with start 40 and
				// pageLength 20 gives 5 rows and totalCount 45.
				entityList = new TList<DocumentPropertyTypeDetailRecord>(provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueId(transactionManager, _parentPropertyValueId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}		
		#endregion GetPaged methods by Foreign Key

		#region GetBy methods by Foreign Key
		
		/// <summary>
		/// Gets records from the datasource based on the DocumentPropertyTypeDetailRecord_PropertyValue key.
		///  
		/// </summary>.
		///  The list of fully loaded entities.
		/// <param name="_propertyValueId">_propertyValueId</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/> list.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(int _propertyValueId)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueId");
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entityList = new TList<DocumentPropertyTypeDetailRecord>(provider.DocumentPropertyTypeDetailRecordProvider.GetByPropertyValueId(transactionManager, _propertyValueId));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		#endregion GetBy methods by Foreign Key
		#region GetPaged methods by Foreign Key
		/// <summary>
		/// Gets records from the datasource based on the DocumentPropertyTypeDetailRecord_PropertyValue key.
		///  The Start and PageLength parameters are used to page the result.
		/// </summary>		/// The result out parameter specifies the total number of records. 
		/// </summary>
		/// <remarks>	
		/// The SortOptions are used to sort the result of this function.
		/// <para>
		/// An example for parameter 'sortOptions': a valid parameter would be <c>"Name ASC"</c>.
		/// Pass String.Empty or null for no sorting, multiple fields can be sorted when separated by comma's.
		/// Use the PropertyNames struct for preventing type-errors using hardcoded strings.
		/// </para>
		/// </remarks>		/// </remarks>
		/// <param name="_propertyValueId">_propertyValueId</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(int _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueId");
			// Set before the try block for the same reason as the other paged reads: -1 marks a
			// swallowed failure.
			totalCount = -1;
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// Paging is done by the provider. start and pageLength are passed through
				// unchecked, so out-of-range values get whatever the provider does with them.
				entityList = new TList<DocumentPropertyTypeDetailRecord>(provider.DocumentPropertyTypeDetailRecordProvider.GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}		
		#endregion GetPaged methods by Foreign Key
		#region Get methods by Primary Key

		#region Get by Primary Key (derived from pk)
		/// <summary>
		/// Gets records from the datasource based on the primary key values.
		/// </summary>
		/// <param name="key">Instance of DocumentPropertyTypeDetailRecordKey key.</param>
		/// <returns>Returns an instance of DocumentPropertyTypeDetailRecord.</returns>
		/// <remarks>The PrimaryKey class will return the correct overloaded method.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override DocumentPropertyTypeDetailRecord Get(DocumentPropertyTypeDetailRecordKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check or
			// transaction. The lookup then goes through the composite-key method, so that method's
			// authorization name applies.
			return GetByParentPropertyValueIdPropertyValueId(key.ParentPropertyValueId, key.PropertyValueId);
		}
		#endregion Get by Primary Key (derived from pk)

		#region Get by Primary Key fks


		/// <summary>
		/// Gets records from the datasource based on the 'PK_DocumentPropertyTypeDetailRecord' primary key.
		/// </summary>
		/// <param name="_parentPropertyValueId">_parentPropertyValueId</param>
		/// <param name="_propertyValueId">_propertyValueId</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/></returns>		/// <remarks>It is assumed the primary key of the underlying table is defined by more than one columns.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(int _parentPropertyValueId, int _propertyValueId)
		{
			// Both ids together form the primary key, so this returns at most one entity. It
			// returns null when no row matches, or when the policy swallows an error.
			SecurityContext.IsAuthorized("GetByParentPropertyValueIdPropertyValueId");
			DocumentPropertyTypeDetailRecord entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The single entity is returned as the provider gave it, with no copy.
				entity = provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueIdPropertyValueId(transactionManager, _parentPropertyValueId, _propertyValueId);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}

		/// <summary>
		/// Gets records from the datasource based on the 'PK_DocumentPropertyTypeDetailRecord' primary key.
		///  The Start and PageLength parameters are used to page the result.
		/// </summary>		/// The result out parameter specifies the total number of records. 
		/// </summary>
		/// <remarks>	
		/// The SortOptions are used to sort the result of this function.
		/// <para>
		/// An example for parameter 'sortOptions': a valid parameter would be <c>"Name ASC"</c>.
		/// Pass String.Empty or null for no sorting, multiple fields can be sorted when separated by comma's.
		/// Use the PropertyNames struct for preventing type-errors using hardcoded strings.
		/// </para>
		/// </remarks>		/// </remarks>
		/// <param name="_parentPropertyValueId">_parentPropertyValueId</param>
		/// <param name="_propertyValueId">_propertyValueId</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/></returns>		/// <remarks>It is assumed the primary key of the underlying table is defined by more than one columns.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(int _parentPropertyValueId, int _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByParentPropertyValueIdPropertyValueId");
			// Initialized before the try so the out value is defined on every path. -1 signals
			// that the provider call did not complete.
			totalCount = -1;
			DocumentPropertyTypeDetailRecord entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// Because the key is unique, totalCount will normally be 0 or 1. start and
				// pageLength are still passed to the provider.
				entity = provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueIdPropertyValueId(transactionManager, _parentPropertyValueId, _propertyValueId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		#endregion Get by Primary Key fks

		#endregion Get methods by Primary Key
		
		#region GetAll methods

		/// <summary>
		/// Gets All DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public override TList<DocumentPropertyTypeDetailRecord> GetAll()
		{
			// Uses the authorization name "GetAll", shared with the paged overload, so one
			// permission covers both.
			SecurityContext.IsAuthorized("GetAll");
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// Unlike the foreign-key reads, the provider's list is returned directly without
				// being copied.
				entityList = provider.DocumentPropertyTypeDetailRecordProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		#region GetPaged methods

		#region GetAll with paging options

		/// <summary>
		/// Gets a page list of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		/// The result out parameter gives you the total number of DocumentPropertyTypeDetailRecord objects that are available. 
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/> list.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// -1 survives to the caller only when an exception is swallowed by the policy.
			totalCount = -1;
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// totalCount is the size of the whole table, independent of start and pageLength.
				entityList = provider.DocumentPropertyTypeDetailRecordProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex) 
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entityList;
		}

		#endregion GetAll with paging options
		
		#region GetPaged with paging options
		/// <summary>
		/// Gets a page list of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		/// <remarks>This method only take paging options as inputs.</remarks>
		/// The result out parameter gives you the total number of DocumentPropertyTypeDetailRecord objects that are available. 
		/// </remarks>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/> list.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> GetPaged(out int totalCount)
		{
			// A start of 0 and a length of int.MaxValue make one page that holds every row.
			// totalCount then equals the number of rows returned.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// Gets a page list of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		/// <remarks>This method only take paging options as inputs.</remarks>
		/// The result out parameter gives you the total number of DocumentPropertyTypeDetailRecord objects that are available. 
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/> list.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null filter and null sort pass straight through to the full overload, so
			// authorization and error handling happen there under the name "GetPaged".
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		#endregion GetPaged with paging options

		#region GetPaged with filter and paging options

		/// <summary>
		/// Gets a page list of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		/// <remarks>	
		/// The SortOptions are used to sort the result of this function.
		/// <para>
		/// An example for parameter 'sortOptions': a valid parameter would be <c>"Name ASC"</c>.
		/// Pass String.Empty or null for no sorting, multiple fields can be sorted when separated by comma's.
		/// Use the PropertyNames struct for preventing type-errors using hardcoded strings.
		/// </para>
		/// </remarks>
		/// The result out parameter gives you the total number of DocumentPropertyTypeDetailRecord objects that are available. 
		/// </remarks>
		/// <param name="whereClause">Filter options.</param>
		/// <param name="orderBy">Sort options.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/> list.</returns>
		public override TList<DocumentPropertyTypeDetailRecord> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// All the GetPaged overloads, and GetTotalItems, end here and are authorized under the
			// name "GetPaged".
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are handed to the provider as given. Null or empty
				// strings mean no filter and no sort.
				entityList = provider.DocumentPropertyTypeDetailRecordProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex) 
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entityList;
		}
		#region GetTotalItems
		/// <summary>
		/// Gets the total number of items in the DocumentPropertyTypeDetailRecord table for the filter specified. out parameter returns all the items count.
		/// </summary>
		/// <remarks>	
		/// <para>
		/// An example for parameter 'filterExpression': a valid parameter would be <c>"Name='MyName'"</c>.
		/// Pass String.Empty or null for no filtering.
		/// Use the PropertyNames struct for preventing type-errors using hardcoded strings.
		/// </para>
		/// </remarks>
		/// <param name="whereClause">filter options</param>
		/// <param name="totalCount">returns the total number of items in the DocumentPropertyTypeDetailRecord table.</param>
		/// <returns>DocumentPropertyTypeDetailRecord items count</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads every matching row only to read the count, so its cost grows with the number
			// of matches. The list itself is discarded.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// The return value and the out parameter are always the same number, -1 if the query
			// failed and the policy swallowed it.
			return totalCount;
		}
		#endregion GetTotalItems
		#endregion GetPaged with filter and paging options

		#endregion GetPaged methods

		#endregion GetAll methods

		#region Find methods

		#region Find by non primary key fields

		/// <summary>
		/// Finds entities filtered with a where clause without paging options
		/// </summary>
		/// <param name="whereClause">A SQL WHERE clause.</param>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> Find(string whereClause)
		{
			// Every Find overload is authorized under the single name "Find".
			SecurityContext.IsAuthorized("Find");
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The where clause text goes to the provider unchanged, and this layer adds no
				// filtering of its own.
				entityList = provider.DocumentPropertyTypeDetailRecordProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// Finds entities filtered with a where clause
		/// </summary>
		/// <param name="whereClause">A SQL WHERE clause.</param>
		/// <param name="start">Number of the item to start reading from.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="totalCount">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public override TList<DocumentPropertyTypeDetailRecord> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Assigned before the try so the out parameter is defined even when the policy
			// swallows an error.
			totalCount = -1;
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// totalCount counts all rows matching whereClause, not just the returned page.
				entityList = provider.DocumentPropertyTypeDetailRecordProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// Finds entities filtered with a where clause defined in a ParameterCollection
		/// </summary>
		/// <param name="parameters">A collection of parameters, transformed into a WHERE clause.</param>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the string overload, because a bare null would be ambiguous
			// between the two two-argument overloads.
			return Find(parameters, (string) null);
		}

		/// <summary>
		/// Finds entities filtered with a where clause defined in a ParameterCollection
		/// </summary>
		/// <param name="parameters">A collection of parameters, transformed into a WHERE clause.</param>
		/// <param name="sortColumns">An object inheriting from SortColumnCollection.</param>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// A null sortColumns throws NullReferenceException here, before the authorization
			// check. The collection's ToString result becomes the ORDER BY text.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Finds entities filtered with a where clause defined in a ParameterCollection
		/// </summary>
		/// <param name="parameters">A collection of parameters, transformed into a WHERE clause.</param>
		/// <param name="orderBy">A SQL ORDER BY clause (is added before an eventual sort paramater collection).</param>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The parameter collection is turned into a WHERE clause by the provider. The
				// orderBy text is applied there too.
				entityList = provider.DocumentPropertyTypeDetailRecordProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// Finds entities filtered with a where clause defined in a ParameterCollection, sorts according to an object inheriting 
		/// SortColumnCollection, and pages using the start and pageLength.
		/// </summary>
		/// <param name="parameters">A collection of parameters, transformed into a WHERE clause.</param>
		/// <param name="sortColumns">An object inheriting from SortColumnCollection.</param>
		/// <param name="start">Number of the item to start reading from.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="count">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns,int start, int pageLength, out int count)
		{
			// As with the unpaged overload, a null sortColumns throws before authorization or a
			// transaction.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}



		/// <summary>
		/// Finds entities filtered with a where clause defined in a ParameterCollection, sorts with a ORDER BY clause, and pages using the start and pageLength.
		/// </summary>
		/// <param name="parameters">A collection of parameters, transformed into a WHERE clause.</param>
		/// <param name="orderBy">A SQL ORDER BY clause (is added before an eventual sort paramater collection).</param>
		/// <param name="start">Number of the item to start reading from.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="count">Number of rows that match the criteria out of the total DataSource.</param>
		/// <returns>A list of DocumentPropertyTypeDetailRecord objects.</returns>
		public virtual TList<DocumentPropertyTypeDetailRecord> Find(IFilterParameterCollection parameters, string orderBy,int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// The out parameter here is named count but follows the same rule: -1 until the
			// provider assigns it.
			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentPropertyTypeDetailRecord> entityList = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entityList = provider.DocumentPropertyTypeDetailRecordProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		#endregion Find by non primary key fields

		#endregion Find methods

		#region Insert methods

		#region Inserts By List

		/// <summary>
		/// Inserts one entity object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentPropertyTypeDetailRecord entity)
		{
			// Authorization comes first, then validation, so an unauthorized caller is never told
			// why an entity is invalid.
			SecurityContext.IsAuthorized("Insert");
			// Validation happens outside the try, so EntityNotValidException bypasses the
			// exception policy and always reaches the caller. No transaction has been opened yet.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			bool success = false;
			bool noException = false;
			TransactionManager transactionManager = null;
			try
			{
				// Must be read before ValidateOrCreateTransaction. Afterwards the scope always has
				// a transaction, and this call would never commit its own.
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// success reports what the provider returned. It stays false if the policy
				// swallows an exception.
				success = provider.DocumentPropertyTypeDetailRecordProvider.Insert(transactionManager, entity);
				// Commits only when this call opened the transaction. Inside a caller's
				// transaction, the caller decides when to commit.
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rollback runs even when the transaction belongs to the caller, so one failed
				// insert undoes all of the caller's pending work.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return success;
		}

		/// <summary>
		/// Inserts a collection of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> Insert(TList<DocumentPropertyTypeDetailRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is checked before anything is written. One invalid entity stops
			// the insert of all of them, and the messages from every entity are gathered into the
			// exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				// Read before a transaction can be created, for the same reason as the single
				// insert: it records whether the caller owns the transaction.
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// All entities are inserted in one transaction, so they are committed or rolled
				// back together.
				provider.DocumentPropertyTypeDetailRecordProvider.Insert(transactionManager, entityCollection);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex) 
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// Returns the same collection that was passed in, whether or not the insert succeeded.
			// A swallowed failure is not visible from the return value.
			return entityCollection;
		}
		#endregion Inserts By List
		#endregion Insert methods

		#region Update methods

		#region Update entity(s)
		/// <summary>
		/// Update an existing DocumentPropertyTypeDetailRecord object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(DocumentPropertyTypeDetailRecord entity)
		{
			SecurityContext.IsAuthorized("Update");
			// An invalid entity is rejected before any transaction exists, so nothing needs
			// rolling back.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			bool success = false;
			bool noException = false;
			TransactionManager transactionManager = null;
			try
			{
				// Captured first so the commit below happens only for a transaction this call
				// opened.
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				success = provider.DocumentPropertyTypeDetailRecordProvider.Update(transactionManager, entity);
				// When the caller already had a transaction, this change stays uncommitted until
				// the caller commits.
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return success;
		}

		/// <summary>
		/// Update a collection of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> Update(TList<DocumentPropertyTypeDetailRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// Every entity in the collection must be valid; otherwise none are updated.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored; the caller receives only the collection
				// back.
				provider.DocumentPropertyTypeDetailRecordProvider.Update(transactionManager, entityCollection);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex) 
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The collection is returned as passed in, even after a swallowed failure.
			return entityCollection;
		}
		#endregion Update entity(s)
		#endregion Update methods

		#region Save methods

		#region Save entity(s)

		/// <summary>
		/// Saves a DocumentPropertyTypeDetailRecord object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentPropertyTypeDetailRecord Save(DocumentPropertyTypeDetailRecord entity)
		{
			// Save is authorized separately from Insert and Update, so permission for those does
			// not cover Save.
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			bool noException = false;
			TransactionManager transactionManager = null;
			try
			{
				// Must precede ValidateOrCreateTransaction; see the insert methods.
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider chooses the operation from the entity's state. The same entity
				// object is returned, not a reloaded one.
				provider.DocumentPropertyTypeDetailRecordProvider.Save(transactionManager, entity);				
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Returned even when the save failed and the policy swallowed the error, so the return
			// value does not show success.
			return entity;
		}

		/// <summary>
		/// Saves a collection of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> Save(TList<DocumentPropertyTypeDetailRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// The collection is saved only if every entity passes validation.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// One transaction covers the whole collection, so a failure part way through rolls
				// back the entities already saved.
				provider.DocumentPropertyTypeDetailRecordProvider.Save(transactionManager, entityCollection);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex) 
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion Save entity(s)

		#endregion Save methods
		
		#region Delete methods

		#region Delete by Entity. (derived from primary key)

		/// <summary>
		/// Deletes a DocumentPropertyTypeDetailRecord object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentPropertyTypeDetailRecord entity)
		{
			// Deleting an entity still requires it to pass validation; an invalid entity is
			// refused before the database is touched.
			SecurityContext.IsAuthorized("Delete");
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool success = false;
			bool noException = false;
			TransactionManager transactionManager = null;
			try
			{
				// Recorded before the transaction is created so that only a transaction opened
				// here is committed here.
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// success is the provider's result and stays false if an exception is swallowed.
				success = provider.DocumentPropertyTypeDetailRecordProvider.Delete(transactionManager, entity);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return success;
		}
		/// <summary>
		/// Deletes a collection of DocumentPropertyTypeDetailRecord objects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentPropertyTypeDetailRecord> Delete(TList<DocumentPropertyTypeDetailRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// The whole collection is validated first, and one invalid entity blocks deletion of
			// all.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// All deletes share one transaction and are committed or rolled back together.
				provider.DocumentPropertyTypeDetailRecordProvider.Delete(transactionManager, entityCollection);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex) 
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}
		#endregion Delete by Entity (derived from primary key)

		#region Delete by Primary Key (derived from pk)
		/// <summary>
		/// Deletes a DocumentPropertyTypeDetailRecord object.
		/// </summary>
		/// <param name="key">DocumentPropertyTypeDetailRecord Primary Key object.</param>
		/// <remarks>The PrimaryKey class will return the correct overloaded method.</remarks>
		public bool Delete(DocumentPropertyTypeDetailRecordKey key)
		{
			// A null key throws NullReferenceException here, before authorization.
			return Delete(key.ParentPropertyValueId, key.PropertyValueId);
		}

		#region Delete by Primary Key fks

		/// <summary>
		/// Deletes a DocumentPropertyTypeDetailRecord object.
		/// </summary>
		/// <param name="_parentPropertyValueId">_parentPropertyValueId</param>
		/// <param name="_propertyValueId">_propertyValueId</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int _parentPropertyValueId, int _propertyValueId)
		{
			// Deleting by key does no entity validation, because only the two ids are given.
			SecurityContext.IsAuthorized("Delete");
			bool success = false;
			bool noException = false;
			TransactionManager transactionManager = null;
			try
			{
				// Captured first so that a caller-owned transaction is left for the caller to
				// commit.
				noException = ConnectionScope.Current.HasTransaction;
				// Called without the noTranByDefault argument that the read and entity-based
				// methods pass.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Both ids together identify a single row through the composite primary key.
				success = provider.DocumentPropertyTypeDetailRecordProvider.Delete(transactionManager, _parentPropertyValueId, _propertyValueId);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return success;
		}				
		#endregion Delete by Primary Key fks

		#region DeleteByTypeID
		/// <summary>
		/// Deletes rows from the DocumentPropertyTypeDetailRecord datasource by TypeID
		/// </summary>
		/// <param name="typeId">Specifies the typeId associated with a row in the DocumentPropertyTypeDetailRecord</param>
		public virtual void DeleteByTypeID(System.Nullable<System.Int32> typeId)
		{
			// Authorized under its own name, separate from "Delete".
			SecurityContext.IsAuthorized("DeleteByTypeID");
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				// Read before the transaction is created, so only a transaction opened here is
				// committed here.
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				// typeId is nullable and passed as is, so null goes to the provider without a
				// check here.
				provider.DocumentPropertyTypeDetailRecordProvider.DeleteByTypeID(transactionManager, typeId);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deletes rows from the DocumentPropertyTypeDetailRecord datasource by TypeID
		/// </summary>
		/// <param name="typeId">Specifies the typeId associated with a row in the DocumentPropertyTypeDetailRecord</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		public virtual void DeleteByTypeID(System.Nullable<System.Int32> typeId, int start, int pageLength)
		{
			// Shares the "DeleteByTypeID" authorization name with the unpaged overload.
			SecurityContext.IsAuthorized("DeleteByTypeID");
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				// The provider takes start and pageLength before typeId, which is a different
				// order from this method's own parameters.
				provider.DocumentPropertyTypeDetailRecordProvider.DeleteByTypeID(transactionManager, start, pageLength, typeId);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion DeleteByTypeID
		#endregion Delete by Primary Key (derived from pk)

		#endregion Delete methods

		#region DeepLoad Methods

		#region DeepLoadByParentPropertyValueIdPropertyValueId

		/// <summary>
		/// Gets records from the datasource based on the 'PK_DocumentPropertyTypeDetailRecord'.
		/// Eager Loads the requested navigable properties, based on Key Properties defined for Many-to-One 
		/// and One-to-One 
		/// </summary>
		/// <param name="_parentPropertyValueId">_parentPropertyValueId</param>
		/// <param name="_propertyValueId">_propertyValueId</param>
		/// <param name="deep">Optional Argument. If false (by default), only Foreign Keys Navigation(Many-To-One, and One-To-One) 
		/// are eagerly loaded. Recursive deep loading can cause SqlStackOverflow.</param>
		/// <param name="childTypes">Optional. If specified, only the collection properties contained in this collection are loaded.  
		/// definition.
		/// </param>
		/// <param name="deepLoadType">Type used for navigable properties of Type TList.</param>
		/// <returns><see cref="DocumentPropertyTypeDetailRecord"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyTypeDetailRecord DeepLoadByParentPropertyValueIdPropertyValueId(int _parentPropertyValueId, int _propertyValueId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This check comes on top of the one inside GetByParentPropertyValueIdPropertyValueId,
			// so the caller needs both permissions.
			SecurityContext.IsAuthorized("DeepLoadByParentPropertyValueIdPropertyValueId");
			// This value is never read afterwards; the lookup and the deep load each manage the
			// transaction themselves.
			bool noException = ConnectionScope.Current.HasTransaction;
			DocumentPropertyTypeDetailRecord entity = null;
			// The lookup runs as its own service call with its own error handling, separate from
			// the deep load below.
			entity = GetByParentPropertyValueIdPropertyValueId(_parentPropertyValueId, _propertyValueId);
			// When no row matches, or an error is swallowed, entity is null. The deep load is
			// skipped and null is returned.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion DeepLoadByParentPropertyValueIdPropertyValueId

		#region DeepLoad by Entity
		
		/// <summary>
		/// Deep Load by entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyTypeDetailRecord entity)
		{
			// The defaults are shallow loading, IncludeChildren, and no type filter.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load by entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyTypeDetailRecord entity, bool deep)
		{
			// Only the depth is set by the caller; the other settings are the same defaults as the
			// one-argument overload.
			DeepLoad(entity, deep , DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load by entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyTypeDetailRecord entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Deep loads are authorized under "DeepLoad" whatever the entry point, but the
			// key-based overload also needs the Get permission.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The entity passed in is filled in place, and nothing is returned. deep set to
				// true loads recursively, which can get very deep on cyclic data.
				provider.DocumentPropertyTypeDetailRecordProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// A failed load rolls back the scope's transaction, even if it belongs to the
				// caller.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Load by entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeDetailRecord> entityCollection)
		{
			// The defaults match the single-entity overload: shallow, IncludeChildren, and no type
			// filter.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Load by entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeDetailRecord> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep , DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load by collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyTypeDetailRecord> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// Each entity in the collection is filled in place within the same transaction.
				provider.DocumentPropertyTypeDetailRecordProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion DeepLoad by Entity
	
		#endregion DeepLoad Methods

		#region DeepSave methods

		#region DeepSave By Entity
		/// <summary>
		/// Deep Save DocumentPropertyTypeDetailRecord object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyTypeDetailRecord entity)
		{
			// Saves the entity together with all of its child types, because the type filter is
			// empty.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save DocumentPropertyTypeDetailRecord object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyTypeDetailRecord entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// Authorized as "DeepSave", separately from "Save".
			SecurityContext.IsAuthorized("DeepSave");
			// The exception carries no error text, unlike Save, so the details must be read from
			// the entity.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool success = false;
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				// Must come before ValidateOrCreateTransaction so that a caller's transaction is
				// not committed here.
				noException = ConnectionScope.Current.HasTransaction;
				// No transaction argument is passed here, just as in the key-based delete.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				// The entity and its children are written in one transaction, so a failing child
				// rolls back the parent as well.
				success = provider.DocumentPropertyTypeDetailRecordProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return success;
		}
		#endregion DeepSave By Entity
		#region DeepSave by Collections
		/// <summary>
		/// Deep Save DocumentPropertyTypeDetailRecord object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyTypeDetailRecord> entityCollection)
		{
			// The collection and all of its children are saved, because the type filter is empty.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save DocumentPropertyTypeDetailRecord object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentPropertyTypeDetailRecord> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Every entity in the collection must be valid before anything is written. The
			// exception carries no gathered errors.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool success = false;
			bool noException = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			try
			{
				// Captured first for the same reason as in the other writes: it decides whether
				// this call commits.
				noException = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				// One transaction covers every entity and its children, so all of them succeed or
				// all roll back.
				success = provider.DocumentPropertyTypeDetailRecordProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!noException && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// false means either that the provider reported failure or that an exception was
			// swallowed by the policy.
			return success;
		}
		#endregion DeepSave by Collections
		#endregion DeepSave methods

		#endregion Metodi di comodo della architettura a 3 livelli
	}
}
