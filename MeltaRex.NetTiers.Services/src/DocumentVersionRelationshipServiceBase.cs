#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The <c>DocumentVersionRelationshipServiceBase</c> class is an Service component class for the DocumentVersionRelationship table.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class DocumentVersionRelationshipServiceBase : ServiceBase<DocumentVersionRelationship, DocumentVersionRelationshipKey>
	{
		/// <summary>
		/// Static, so one security context is shared by every instance of this service.
		/// </summary>
		private static SecurityContext<DocumentVersionRelationship> securityContext = new SecurityContext<DocumentVersionRelationship>();
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// False means every call here works inside a transaction from ConnectionScope.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		#region Zero argument Constructor
		/// <summary>
		///	Creates a new <see cref="DocumentVersionRelationshipServiceBase"/> instance.
		/// </summary>
		public DocumentVersionRelationshipServiceBase() 
		{
		}
		#endregion Zero argument Constructor
		
		#region CreateDocumentVersionRelationship
		/// <summary>
		/// Create and return an instance of a DocumentVersionRelationship with default values for required properties
		/// </summary>
		/// <param name="_documentId">Database column DocumentId not Null</param>
		/// <param name="_documentVersion">Database column DocumentVersion not Null</param>
		/// <param name="_parentDocumentId">Database column ParentDocumentId not Null</param>
		/// <param name="_initialDocumentId">Database column InitialDocumentId not Null</param>
		/// <param name="_documentType">Database column DocumentType not Null</param>
		/// <returns></returns>		
		/// <remarks>
		/// Calls the <c>CreateDocumentVersionRelationship</c> constructor then sets each property with a default value.
		/// </remarks>
		public static DocumentVersionRelationship CreateDocumentVersionRelationship(int _documentId, short _documentVersion, int _parentDocumentId, int _initialDocumentId, string _documentType)
		{			
			// Only the five not-null columns are set; every other property keeps the entity's own
			// defaults.
			DocumentVersionRelationship entity = new DocumentVersionRelationship();
			entity.DocumentId = _documentId; 
			entity.DocumentVersion = _documentVersion; 
			entity.ParentDocumentId = _parentDocumentId; 
			entity.InitialDocumentId = _initialDocumentId; 
			// A null document type is not rejected here; it fails later only if entity validation
			// or the database refuses it.
			entity.DocumentType = _documentType; 
			return entity;
		}
		#endregion
		
	
		#region SecurityContext
		/// <summary>
		///	SecurityContext class for DocumentVersionRelationship
		/// </summary>
		public static SecurityContext<DocumentVersionRelationship> SecurityContext
		{
			get {return securityContext;}
		}
		#endregion SecurityContext

		#region Helper functions			
		/// <summary>
		/// Gets instances by DocumentId  
		/// </summary>
		///	<param name="_documentId">Database column DocumentId not null</param>
		///	<returns>TList of<DocumentVersionRelationship></returns>   		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> GetByDocumentId(int _documentId)
		{
			// Runs before any transaction is opened, so a refused caller causes no database work.
			SecurityContext.IsAuthorized("GetByDocumentId");
			
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// Joins the caller's transaction if one exists, otherwise opens one; reads never
				// commit it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = new TList<DocumentVersionRelationship>(dataProvider.DocumentVersionRelationshipProvider.GetByDocumentId(transactionManager, _documentId));
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				// When the policy returns false the exception is swallowed and the method returns
				// null, so callers must treat a null list as a possible failure and not only as
				// "no rows".
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
		}

		/// <summary>
		/// Gets instances by DocumentId with paging 
		/// </summary>
		///	<param name="_documentId">Database column DocumentId not null</param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="totalCount"></param>
		/// <returns>TList of<DocumentVersionRelationship></returns>   		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> GetByDocumentId(int _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
		
			// Stays -1 if the provider throws and the policy swallows the error, so -1 marks
			// "count unknown", not zero rows.
			totalCount = -1;
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Wrapped in a new TList, unlike the other finders, which return the provider's
				// list as is.
				returnValue = new TList<DocumentVersionRelationship>(dataProvider.DocumentVersionRelationshipProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
						
			return returnValue;
		}
		
				
		/// <summary>
		/// Gets a instance of the DocumentVersionRelationship class by PK
		/// </summary>
		///	<param name="key">The DocumentVersionRelationshipKey class that represents the PK of the requested entity</param>
		///	<returns>DocumentVersionRelationship instance based on PK</returns>   		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentVersionRelationship Get(DocumentVersionRelationshipKey key)
		{ 
			// Both parts of the key, DocumentId and DocumentVersion, are needed; together they
			// name one row.
			return GetByDocumentIdDocumentVersion(key.DocumentId,  key.DocumentVersion);
		}
		

		/// <summary>
		/// 	Gets rows from the datasource based on the InitialDocumentIdDocumentIdColumn key.
		/// </summary>
		/// <param name="_initialDocumentId"> InitialDocumentId.</param>
		///	<returns>Returns an instance of <see cref="TList{DocumentVersionRelationship}"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> GetByInitialDocumentId(int _initialDocumentId)
		{
			SecurityContext.IsAuthorized("GetByInitialDocumentId");
			
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetByInitialDocumentId(transactionManager, _initialDocumentId);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the InitialDocumentIdDocumentIdColumn key.
		///		Paged results.
		/// </summary>
		/// <param name="_initialDocumentId"> InitialDocumentId.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>
		///	<returns>Returns an instance of <see cref="TList{DocumentVersionRelationship}"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> GetByInitialDocumentId(int _initialDocumentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByInitialDocumentId");
		
			totalCount = -1;
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// totalCount is filled by the provider; the -1 above remains only if the call
				// fails.
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetByInitialDocumentId(transactionManager, _initialDocumentId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
						
			return returnValue;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DocumentIdInitialDocumentIdDocumentVersionIndex index.
		/// </summary>
		/// <param name="_documentId"> DocumentId.</param>
		/// <param name="_initialDocumentId"> InitialDocumentId.</param>
		///	<returns>Returns an instance of <see cref="TList{DocumentVersionRelationship}"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(int _documentId, int _initialDocumentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdInitialDocumentId");
			
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetByDocumentIdInitialDocumentId(transactionManager, _documentId, _initialDocumentId);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the DocumentIdInitialDocumentIdDocumentVersionIndex index.
		///		Paged results.
		/// </summary>
		/// <param name="_documentId"> DocumentId.</param>
		/// <param name="_initialDocumentId"> InitialDocumentId.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>
		///	<returns>Returns an instance of <see cref="TList{DocumentVersionRelationship}"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(int _documentId, int _initialDocumentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdInitialDocumentId");
		
			totalCount = -1;
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetByDocumentIdInitialDocumentId(transactionManager, _documentId, _initialDocumentId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
						
			return returnValue;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="_documentId"> DocumentId.</param>
		/// <param name="_documentVersion"> DocumentVersion.</param>
		///	<returns>Returns an instance of <see cref="DocumentVersionRelationship"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentVersionRelationship GetByDocumentIdDocumentVersion(int _documentId, short _documentVersion)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdDocumentVersion");
			
			DocumentVersionRelationship returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetByDocumentIdDocumentVersion(transactionManager, _documentId, _documentVersion);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		///		Paged results.
		/// </summary>
		/// <param name="_documentId"> DocumentId.</param>
		/// <param name="_documentVersion"> DocumentVersion.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>
		///	<returns>Returns an instance of <see cref="DocumentVersionRelationship"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentVersionRelationship GetByDocumentIdDocumentVersion(int _documentId, short _documentVersion, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdDocumentVersion");
		
			totalCount = -1;
			DocumentVersionRelationship returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Paging over a primary key lookup can yield at most one row.
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetByDocumentIdDocumentVersion(transactionManager, _documentId, _documentVersion, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
						
			return returnValue;
		}
		
		#endregion Helper functions
		
		#region GetAll
		
		/// <summary>
		///	Gets All DocumentVersionRelationship objects
		/// </summary>
		/// <returns>A <c>TList{DocumentVersionRelationship}</c> class that contains all the found instances.</returns> 
		public override TList<DocumentVersionRelationship> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
		}

        /// <summary>
        ///	Gets All DocumentVersionRelationship objects using paging.
        /// </summary>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>    
        /// <returns>A <c>TList{DocumentVersionRelationship}</c> class that contains all the found instances.</returns>
        public virtual TList<DocumentVersionRelationship> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");		
			totalCount = -1;
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
						
			return returnValue;
		}
        #endregion GetAll

        #region GetPaged

        /// <summary>
        ///	Gets TList objects using the given paging information.
        ///</summary>
        /// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>    
        public virtual TList<DocumentVersionRelationship> GetPaged(out int totalCount)
        {
            // Start 0 with int.MaxValue as page length asks for every row in one page while still
            // getting the total count.
            return GetPaged(null, null, 0, int.MaxValue, out totalCount);
        }

        /// <summary>
        ///	Gets TList objects using the given paging information.
        ///</summary>
        public virtual TList<DocumentVersionRelationship> GetPaged(int start, int pageLength, out int totalCount)
        {
            return GetPaged(null, null, start, pageLength, out totalCount);
        }

        /// <summary>
        ///	Gets a TList of all items matching the where clause, with paged results.
        ///</summary>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="orderBy">
		///	Optional ORDER BY clause without the ORDER BY text.
		///	Specify <c>String.Empty</c> if no sorting is needed.
		///</param>
        /// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>    
		/// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>A <c>TList{DocumentVersionRelationship}</c> class that contains all the found instances.</returns>
        public override TList<DocumentVersionRelationship> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetPaged");
            totalCount = -1;

			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
						
			return returnValue;
		}
		
		/// <summary>
		///	Gets the total number of records that would be returned by the query.
		///	This based on a paged query so a where clause is optional.
		///</summary>
		/// <param name="whereClause">The where clause.</param>
        /// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>    
        public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches every matching row only to read the count; the rows are thrown away, so this
			// costs as much as a full paged read.
			this.GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// Also -1 when an error was swallowed by the policy.
			return totalCount;
		}
		#endregion GetPaged

		#region Find		
		
		/// <summary>
		///	Finds DocumentVersionRelationship objects using the given parameters.
		///	Optional wildcard character support (* and %).
		///</summary>
		public virtual TList<DocumentVersionRelationship> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
		}

		/// <summary>
		///	Finds DocumentVersionRelationship objects using the given parameters.
		///	Optional wildcard character support (* and %).	
		///</summary>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>    
        public override TList<DocumentVersionRelationship> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
		
			totalCount = -1;
			TList<DocumentVersionRelationship> returnValue =null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
						
			return returnValue;
		}

		/// <summary>
		///	Finds DocumentVersionRelationship objects using the given parameters.
		///	Optional wildcard character support (* and %).	
		///</summary>
		/// <param name="parameters">
		///	<para><c>IFilterParameterCollection</c> filter parameters,</para>
		///	<para>which contains a collection of <c>FilterParameter</c> parameters.</para>
		///</param>
        public virtual TList<DocumentVersionRelationship> Find(IFilterParameterCollection parameters)
		{
            // The cast picks the string overload; a bare null would be ambiguous between the
            // string and ISortColumnCollection overloads.
            return Find(parameters, (string) null);
		}
		
		/// <summary>
		///	Finds DocumentVersionRelationship objects using the given parameters.
		///	Optional wildcard character support (* and %).	
		///</summary>
		/// <param name="parameters">
		///	<para><c>IFilterParameterCollection</c> filter parameters,</para>
		///	<para>which contains a collection of <c>FilterParameter</c> parameters.</para>
		///</param>
        /// <param name="sortColumns">The columns to sort by.</param>
        public virtual TList<DocumentVersionRelationship> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, since ToString is called on it directly.
			return Find(parameters, sortColumns.ToString());
		}

        /// <summary>
        ///	Finds DocumentVersionRelationship objects using the given parameters.
        ///	Optional wildcard character support (* and %).	
        ///</summary>
		/// <param name="parameters">
		///	<para><c>IFilterParameterCollection</c> filter parameters,</para>
		///	<para>which contains a collection of <c>FilterParameter</c> parameters.</para>
		///</param>
		/// <param name="orderBy">
		///	Optional ORDER BY clause without the ORDER BY text.
		///	Specify <c>String.Empty</c> if no sorting is needed.
		///</param>
        public virtual TList<DocumentVersionRelationship> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<DocumentVersionRelationship> returnValue =null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
		}
		
		/// <summary>
		///	Finds DocumentVersionRelationship objects using the given parameters and paging information.
		///	Optional wildcard character support (* and %).	
		///</summary>
		/// <param name="parameters">
		///	<para><c>IFilterParameterCollection</c> filter parameters,</para>
		///	<para>which contains a collection of <c>FilterParameter</c> parameters.</para>
		///</param>
        /// <param name="sortColumns">The columns to sort by.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>    
        public virtual TList<DocumentVersionRelationship> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, since ToString is called on it directly.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

        /// <summary>
        ///	Finds DocumentVersionRelationship objects using the given parameters and paging information.
        ///	Optional wildcard character support (* and %).	
        ///</summary>
		/// <param name="parameters">
		///	<para><c>IFilterParameterCollection</c> filter parameters,</para>
		///	<para>which contains a collection of <c>FilterParameter</c> parameters.</para>
		///</param>
		/// <param name="orderBy">
		///	Optional ORDER BY clause without the ORDER BY text.
		///	Specify <c>String.Empty</c> if no sorting is needed.
		///</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Output parameter that provides the total number of rows available (ignoring the start and pageLength attributes.</param>    
        public virtual TList<DocumentVersionRelationship> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
            // Output parameter is named count here rather than totalCount; it is -1 if the error
            // is swallowed.
            count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentVersionRelationship> returnValue =null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}

			return returnValue;
		}

		#endregion Find
		
		#region Insert		
		/// <summary>
		/// Inserts a DocumentVersionRelationship object.
		/// </summary>
		/// <param name="entity">DocumentVersionRelationship object.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentVersionRelationship entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened, so an invalid entity never touches
			// the database and nothing needs rolling back.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
		
			bool returnValue = false;
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				// Read before ValidateOrCreateTransaction, because after that call a transaction
				// always exists and this flag could no longer tell a caller's transaction from one
				// made here.
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.Insert(transactionManager, entity);
			
				// Commit only when this call opened the transaction; if the caller already had
				// one, committing here would end the caller's unit of work early, so the caller
				// commits or rolls back instead.
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
				
			}
			catch(Exception ex)
			{
				// Rollback also hits a transaction the caller opened, so an error here undoes the
				// caller's earlier work in the same scope, even when the policy swallows the
				// exception.
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				// If the policy swallows the exception, the method returns false and the insert
				// has been rolled back.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return returnValue;
		}

		/// <summary>
		/// Insert a TList of DocumentVersionRelationship items.
		/// </summary>
		/// <param name="entityCollection">TList of DocumentVersionRelationship instances to Insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentVersionRelationship> Insert(TList<DocumentVersionRelationship> entityCollection) 
		{
			SecurityContext.IsAuthorized("Insert");

			// One invalid item rejects the whole collection; no rows are inserted.
			if (!entityCollection.IsValid)
			{
				// The message gathers the errors of every invalid item, not just the first.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentVersionRelationship>(entityCollection));
			}
		
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				dataProvider.DocumentVersionRelationshipProvider.Insert(transactionManager, entityCollection);
			
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			// Returns the same collection passed in, whether or not the insert succeeded; a
			// swallowed error is not visible from the return value.
			return entityCollection;
		}
		#endregion Insert
		
		#region Update
		
		/// <summary>
		/// Updates an existing row in the datasource.
		/// </summary>
		/// <param name="entity">DocumentVersionRelationship object to Update.</param>
		/// <returns>A bool indicating whether the update succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentVersionRelationship entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);			
			
			bool result = false;
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.DocumentVersionRelationshipProvider.Update(transactionManager, entity);
				
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
				
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return result;
		}
		
		/// <summary>
		/// Updates a TList of DocumentVersionRelationship items.
		/// </summary>
		/// <param name="entityCollection">TList of DocumentVersionRelationship instances to Update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentVersionRelationship> Update(TList<DocumentVersionRelationship> entityCollection) 
		{
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentVersionRelationship>(entityCollection));
			}
		
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				dataProvider.DocumentVersionRelationshipProvider.Update(transactionManager, entityCollection);
			
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			// Returns the collection passed in even when an error was swallowed.
			return entityCollection;
		}
		
		#endregion Update
		
		#region Save		
		/// <summary>
		/// Saves the specified DocumentVersionRelationship object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentVersionRelationship Save(DocumentVersionRelationship entity)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
		
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentVersionRelationshipProvider.Save(transactionManager, entity);
	
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
				
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			// Returns the passed entity even if saving failed and the policy swallowed the error.
			return entity;
		}
		
		/// <summary>
		/// Saves the specified DocumentVersionRelationship TList&lt;DocumentVersionRelationship&gt; collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentVersionRelationship> Save(TList<DocumentVersionRelationship> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentVersionRelationship>(entityCollection));
			}
	
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				dataProvider.DocumentVersionRelationshipProvider.Save(transactionManager, entityCollection);
	
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
				
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}

			// Returns the passed collection even when an error was swallowed.
			return entityCollection;
		}
		#endregion Save



		#region Delete Methods

		#region DeleteByKey
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">A DocumentVersionRelationshipKey instance.</param>
		/// <returns>A bool indicating whether the process was successful.</returns>		
		public bool Delete(DocumentVersionRelationshipKey key)
		{ 
			// Forwards to the id and version overload, so the same permission and transaction
			// rules apply.
			return Delete(key.DocumentId, key.DocumentVersion);
		}
				
		#endregion DeleteByKey
		
		#region DeleteByFK


			
		#region DeleteByDocumentIdDocumentVersion
		/// <summary>
		/// 	Deletes rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="_documentId"> DocumentId.</param>
		/// <param name="_documentVersion"> DocumentVersion.</param>
		/// <returns>A bool indicating whether the process was successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int _documentId, short _documentVersion)
		{
			SecurityContext.IsAuthorized("Delete");
			bool returnValue = false;
			bool isTransactionManaged = false;					
			TransactionManager transactionManager = null;
 
			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				
				// This uses the parameterless overload and does not pass noTranByDefault as the
				// other methods do, so the transaction setting here comes from that overload's
				// default.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.Delete(transactionManager, _documentId, _documentVersion);
				
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
				
			}
			catch(Exception ex)
			{				
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				// A swallowed exception makes the method return false after the rollback.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		#endregion
		
		#endregion
		
		#region Delete
		/// <summary>
		/// Delete from the database
		/// </summary>
		/// <returns>A bool indicating whether the delete succeeded</returns>
		/// <param name="entity">The <c UnhandledParamRef name="DocumentVersionRelationship "/> instance to delete</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentVersionRelationship entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// An entity must pass validation even to be deleted.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);
		
			bool returnValue = false;
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
								
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.Delete(transactionManager, entity);
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			 
			return returnValue;
			
		}

		/// <summary>
		/// Deletes a list of <c UnhandledParamRef name="DocumentVersionRelationship "/> instances
		/// </summary>
		/// <param name="entityCollection">List of <c UnhandledParamRef name="DocumentVersionRelationship "/> instances to delete from the database</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentVersionRelationship> Delete(TList<DocumentVersionRelationship> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentVersionRelationship>(entityCollection));
			}
		
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;

			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentVersionRelationshipProvider.Delete(transactionManager, entityCollection);
			 
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			// Returns the passed collection even when an error was swallowed.
			return entityCollection;
		}
		#endregion Delete
    
        #endregion Delete Methods

		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <c>IList<DocumentVersionRelationship></c> class.
		/// </summary>
		/// <param name="_initialDocumentId">The unique identifier of the Initial Document</param>
		/// <param name="deep">if we should deep load the collection or not.</param>		
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Type[] of child objects to retrieve.</param>
		/// <returns>An instance of the <c>IList<DocumentVersionRelationship></c> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> DeepLoadByInitialDocumentId(int _initialDocumentId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByInitialDocumentId");
			
			bool isTransactionManaged = ConnectionScope.Current.HasTransaction;
			
			// Permission is checked twice: once for DeepLoadByInitialDocumentId above and once for
			// GetByInitialDocumentId inside this call, and again for DeepLoad below.
			TList<DocumentVersionRelationship> returnValue = GetByInitialDocumentId(_initialDocumentId);
			
			// A null result means the lookup failed and the policy swallowed it; deep loading is
			// skipped then.
			if (returnValue != null) DeepLoad(returnValue, deep, deepLoadType, childTypes);
			
			return returnValue;
		}


		/// <summary>
		/// Deep Loads the <c>IList<DocumentVersionRelationship></c> class.
		/// </summary>
		/// <param name="_documentId">The unique identifier of the Document</param>
		/// <param name="_initialDocumentId">The unique identifier of the Initial Document</param>
		/// <param name="deep">if we should deep load the collection or not.</param>		
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Type[] of child objects to retrieve.</param>
		/// <returns>An instance of the <c>IList<DocumentVersionRelationship></c> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentVersionRelationship> DeepLoadByDocumentIdInitialDocumentId(int _documentId, int _initialDocumentId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentIdInitialDocumentId");
			
			bool isTransactionManaged = ConnectionScope.Current.HasTransaction;
			
			TList<DocumentVersionRelationship> returnValue = GetByDocumentIdInitialDocumentId(_documentId, _initialDocumentId);
			
			if (returnValue != null) DeepLoad(returnValue, deep, deepLoadType, childTypes);
			
			return returnValue;
		}


		/// <summary>
		/// Deep Loads the <c>DocumentVersionRelationship</c> object.
		/// </summary>
		/// <param name="_documentId">The unique identifier of the Document</param>
		/// <param name="_documentVersion">The version of the Document</param>
		/// <param name="deep">if we should deep load the collection or not.</param>		
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Type[] of child objects to retrieve.</param>
		/// <returns>An instance of the <c>DocumentVersionRelationship</c> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentVersionRelationship DeepLoadByDocumentIdDocumentVersion(int _documentId, short _documentVersion, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentIdDocumentVersion");
			
			bool isTransactionManaged = ConnectionScope.Current.HasTransaction;
			
			DocumentVersionRelationship returnValue = GetByDocumentIdDocumentVersion(_documentId, _documentVersion);
			
			// Null when no row has this key or when an error was swallowed.
			if (returnValue != null) DeepLoad(returnValue, deep, deepLoadType, childTypes);
			
			return returnValue;
		}
		
		
		/// <summary>
		/// Deep Loads the <c>DocumentVersionRelationship</c> object.
		/// </summary>
		/// <param name="entity">The <c>DocumentVersionRelationship</c> instance to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentVersionRelationship entity)
		{
			// Not deep: only the entity's direct children are loaded.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <c>DocumentVersionRelationship</c> object.
		/// </summary>
		/// <param name="entity">The <c>DocumentVersionRelationship</c> instance to load.</param>
		/// <param name="deep">if we should deep load or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentVersionRelationship entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <c>DocumentVersionRelationship</c> object.
		/// </summary>
		/// <param name="entity">The <c>DocumentVersionRelationship</c> instance to load.</param>
		/// <param name="deep">if we should deep load or not.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Type[] of child objects to retrieve.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentVersionRelationship entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Loads into the passed entity in place; nothing is returned.
				dataProvider.DocumentVersionRelationshipProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
		}
		
		#region DeepLoad Property Collections

		/// <summary>
		/// Deep Loads the <c>IList<DocumentVersionRelationship></c> class.
		/// </summary>
		/// <param name="entityCollection">An instance of the <c>IList<DocumentVersionRelationship></c> class to Load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentVersionRelationship> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <c>IList<DocumentVersionRelationship></c> class.
		/// </summary>
		/// <param name="entityCollection">An instance of the <c>IList<DocumentVersionRelationship></c> class to Load.</param>
		/// <param name="deep"> if we should load deep or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentVersionRelationship> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <c>IList<DocumentVersionRelationship></c> class.
		/// </summary>
		/// <param name="entityCollection">An instance of the <c>IList<DocumentVersionRelationship></c> class to Load.</param>
		/// <param name="deep"> if we should load deep or not.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Type[] of child objects to retrieve.</param>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentVersionRelationship> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
				
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentVersionRelationshipProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
		}
		#endregion 
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <c>DocumentVersionRelationship</c> object.
		/// </summary>
		/// <param name="entity">An instance of the <c>DocumentVersionRelationship</c> class.</param>		
		/// <returns>A bool indicating whether the save succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentVersionRelationship entity)
		{
			// Empty type list with IncludeChildren saves the entity with its children.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);		
		}
		
		/// <summary>
		/// Deep Save the <c>DocumentVersionRelationship</c> object.
		/// </summary>
		/// <param name="entity">An instance of the <c>DocumentVersionRelationship</c> class.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Type[] of child objects to save.</param>
		/// <returns>A bool indicating whether the save succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(
			DocumentVersionRelationship entity, 
			DeepSaveType deepSaveType, 
			params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entity.IsValid) 
			{
				// Unlike Insert, Update, Save and Delete, no error text is passed here.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool returnValue = false;
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				// Like Delete by key, this uses the parameterless overload rather than passing
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				 
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
				
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return returnValue;
		}


		/// <summary>
		/// Deep Helper function to save an IList{DocumentVersionRelationship}
		/// </summary>
		/// <param name="entityCollection">An instance of the IList{DocumentVersionRelationship} class.</param>
		/// <returns>A bool indicating whether the save succeeded.</returns> 
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentVersionRelationship> entityCollection) 
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Helper function to save an IList{DocumentVersionRelationship}
		/// </summary>
		/// <param name="entityCollection">An instance of the IList{DocumentVersionRelationship} class.</param>
		/// <returns>A bool indicating whether the save succeeded.</returns> 
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentVersionRelationship> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entityCollection.IsValid)
			{
				// One invalid item rejects the whole collection before any database work starts.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool returnValue = false;
			bool isTransactionManaged = false;		
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				isTransactionManaged = ConnectionScope.Current.HasTransaction;
				// The whole collection is saved in one transaction; a failure on any item rolls
				// back every item saved so far when this call owns the transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = dataProvider.DocumentVersionRelationshipProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (!isTransactionManaged && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return returnValue;
		}

		
		#endregion
	}
}
