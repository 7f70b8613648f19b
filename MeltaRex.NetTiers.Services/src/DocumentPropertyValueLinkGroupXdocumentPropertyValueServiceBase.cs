using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;



namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///		Provides a base class for the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueService"/> instances.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase : ServiceBase<DocumentPropertyValueLinkGroupXdocumentPropertyValue, DocumentPropertyValueLinkGroupXdocumentPropertyValueKey>
	{
		/// <summary>
        /// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase" /> class.
        /// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase()
		{
		}
		
        #region Factory Facade Methods
		
        /// <summary>
        /// Factory facade method to easily create instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> class.
        /// </summary>
        /// <param name="_documentPropertyValueLinkGroupId">ParameterResource _documentPropertyValueLinkGroupId.</param>
        /// <param name="_documentPropertyValueId">ParameterResource _documentPropertyValueId.</param>
        public static DocumentPropertyValueLinkGroupXdocumentPropertyValue CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueLinkGroupId, System.Int32 _documentPropertyValueId)
		{
			// Only the two key parts are set; every other property keeps the entity's default.
			// Nothing is written to the data source here.
			DocumentPropertyValueLinkGroupXdocumentPropertyValue entity = new DocumentPropertyValueLinkGroupXdocumentPropertyValue();
			entity.DocumentPropertyValueLinkGroupId = _documentPropertyValueLinkGroupId;
			entity.DocumentPropertyValueId = _documentPropertyValueId;

			return entity;
		}
		#endregion Factory Facade Methods

		#region SecurityContext
		
		/// <summary>
		/// Define the Security Context for this service.
		/// </summary>
		private static SecurityContext<DocumentPropertyValueLinkGroupXdocumentPropertyValue> securityContext = new SecurityContext<DocumentPropertyValueLinkGroupXdocumentPropertyValue>();
		
		/// <summary>
        /// Gets the security context.
        /// </summary>
		public static SecurityContext<DocumentPropertyValueLinkGroupXdocumentPropertyValue> SecurityContext
		{
			get { return securityContext; }
		}
		
		#endregion SecurityContext
		
		#region GetByDocumentPropertyValueId

		/// <summary>
		///		Gets a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueId.
		/// </summary>
		/// <param name="_documentPropertyValueId">ParameterResource _documentPropertyValueId.</param>
		/// <returns>A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueId.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(System.Int32 _documentPropertyValueId)
		{
			// Called before any transaction or provider work, with the method's name as the
			// operation key.
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueId");

			#region Connection

			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;

			// Declared outside the try so the catch block can roll it back.
			TransactionManager transactionManager = null;

			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = new TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueId(transactionManager, _documentPropertyValueId));

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				// Rolls back only a transaction that is still open. transactionManager is null if
				// ValidateOrCreateTransaction itself threw, hence the null check.
				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				// When the policy returns false, the exception is swallowed and list stays null,
				// so callers must treat a null result as a possible handled failure, not just an
				// empty set.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			// Null when a swallowed exception stopped the read.
			return list;
		}
		
		/// <summary>
		///		Gets a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueId.
		/// </summary>
		/// <param name="_documentPropertyValueId">ParameterResource _documentPropertyValueId.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of records that would be returned if not constrained by the start/pageLength parameters.</param>
		/// <returns>A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueId.</returns>
		/// <remarks>
		///				This method is used to provide dataset pagination.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(System.Int32 _documentPropertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueId");

			#region Connection
			
			// Assigned before the try so the out parameter is definitely set even if the provider
			// call throws and the exception is swallowed. A caller then sees -1 rather than a
			// count.
			totalCount = -1;

			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = new TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueId(transactionManager, _documentPropertyValueId, start, pageLength, out totalCount));

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		#endregion GetByDocumentPropertyValueId
		
		#region GetByDocumentPropertyValueLinkGroupId

		/// <summary>
		///		Gets a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId.
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId">ParameterResource _documentPropertyValueLinkGroupId.</param>
		/// <returns>A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(System.Int32 _documentPropertyValueLinkGroupId)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueLinkGroupId");

			#region Connection

			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;

			TransactionManager transactionManager = null;

			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = new TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupId(transactionManager, _documentPropertyValueLinkGroupId));

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		/// <summary>
		///		Gets a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId.
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId">ParameterResource _documentPropertyValueLinkGroupId.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of records that would be returned if not constrained by the start/pageLength parameters.</param>
		/// <returns>A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId.</returns>
		/// <remarks>
		///				This method is used to provide dataset pagination.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(System.Int32 _documentPropertyValueLinkGroupId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueLinkGroupId");

			#region Connection
			
			totalCount = -1;

			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = new TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupId(transactionManager, _documentPropertyValueLinkGroupId, start, pageLength, out totalCount));

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		#endregion GetByDocumentPropertyValueLinkGroupId
		
		#region Get By Index Functions
		
		/// <summary>
		///		Gets a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId, _documentPropertyValueId.
		/// </summary>
		/// <param name="key">The unique identifier of the record.</param>
		/// <returns>A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId, _documentPropertyValueId.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override DocumentPropertyValueLinkGroupXdocumentPropertyValue Get(DocumentPropertyValueLinkGroupXdocumentPropertyValueKey key)
		{
			// key must not be null; its two parts are forwarded in order, link group id first and
			// then document property value id.
			return GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(key.DocumentPropertyValueLinkGroupId, key.DocumentPropertyValueId);
		}
		/// <summary>
		///		Gets a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId, _documentPropertyValueId.
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId">ParameterResource _documentPropertyValueLinkGroupId.</param>
		/// <param name="_documentPropertyValueId">ParameterResource _documentPropertyValueId.</param>
		/// <returns>A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId, _documentPropertyValueId.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(System.Int32 _documentPropertyValueLinkGroupId, System.Int32 _documentPropertyValueId)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId");

			#region Connection

			// Declare the entity object
			DocumentPropertyValueLinkGroupXdocumentPropertyValue entity = null;

			TransactionManager transactionManager = null;

			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get the Entity from the Data Source
				entity = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(transactionManager, _documentPropertyValueLinkGroupId, _documentPropertyValueId);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return entity;
		}
		
		/// <summary>
		///		Gets a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId, _documentPropertyValueId.
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId">ParameterResource _documentPropertyValueLinkGroupId.</param>
		/// <param name="_documentPropertyValueId">ParameterResource _documentPropertyValueId.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of records that would be returned if not constrained by the start/pageLength parameters.</param>
		/// <returns>A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> by _documentPropertyValueLinkGroupId, _documentPropertyValueId.</returns>
		/// <remarks>
		///				This method is used to provide dataset pagination.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(System.Int32 _documentPropertyValueLinkGroupId, System.Int32 _documentPropertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId");

			#region Connection
			
			totalCount = -1;

			// Declare the entity object
			DocumentPropertyValueLinkGroupXdocumentPropertyValue entity = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get the Entity from the Data Source
				entity = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(transactionManager, _documentPropertyValueLinkGroupId, _documentPropertyValueId, start, pageLength, out totalCount);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return entity;
		}
		
		#endregion Get By Index Functions	
		
		#region GetAll
		
		/// <summary>
		///	Gets All DocumentPropertyValueLinkGroupXdocumentPropertyValue objects
		/// </summary>
		/// <returns>A <see cref="TList"/> of <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> class.</returns>
		public override TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");

			#region Connection

			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;

			TransactionManager transactionManager = null;

			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get All the entity list		
				list = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetAll(transactionManager);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		/// <summary>
		///	Gets a page of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			#region Connection
			
			totalCount = -1;
			
			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetAll(transactionManager, start, pageLength, out totalCount);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		#endregion GetAll
		
		#region GetPaged
		
		/// <summary>
		///		Gets a page of <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> objects.
		/// </summary>
		/// <param name="totalCount">Output parameter the total number of records matching the filter.</param>
		/// <returns>A collection of <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> objects.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length requests every row, with no filter
			// and no ordering.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		///		Gets a page of <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter the total number of records matching the filter.</param>
		/// <returns>A collection of <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> objects.</returns>
		/// <remarks>
		///				This method is used to provide dataset pagination.
		/// </remarks>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order-by clauses mean no filter and the provider's default order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		public override TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			#region Connection
			
			// -1 stays in totalCount if the provider throws and the policy swallows the exception.
			totalCount = -1;
			
			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		/// <summary>
		/// 	Returns a typed collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.
		/// </summary>
		/// <param name='totalCount'>out parameter to get total records for query</param>
		/// <returns>DocumentPropertyValueLinkGroupXdocumentPropertyValue total records</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The returned list is discarded; only totalCount is used. This still reads up to
			// Int32.MaxValue rows starting at row 0, so the cost grows with the number of matching
			// records.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// Returns -1 when GetPaged's exception was swallowed, because GetPaged assigns -1
			// before its try.
			return totalCount;
		}
		#endregion
		
		#region Find

		/// <summary>
		/// Find DocumentPropertyValueLinkGroupXdocumentPropertyValue items by a given filter.
		/// </summary>
		/// <remarks>
		///		Only the items that satisfy the passed-in <see cref="WHERE">WHERE clause</see> will be returned. If the passed-in where clause
		///		is an empty string or a null reference, this method behaves just like <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.GetAll"/>.
		/// </remarks>
		/// <param name='whereClause'>An SQL <see cref="WHERE"/> clause to specify the filter parameters. Specify a null reference not to filter the items.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyValueLinkGroupXdocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");

			#region Connection
			
			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Find(transactionManager, whereClause);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueLinkGroupXdocumentPropertyValue items by a given filter as paged results.
		/// </summary>
		/// <remarks>
		///				This method is used to provide dataset pagination.
		/// </remarks>
		///	<param name='whereClause'>Specifies the SQL <see langword="WHERE"/> clause of the command.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of records resulting from the filter criteria.</param>
		/// <returns>Returns a (potentially empty) collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.</returns>
		public override TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			#region Connection
			
			totalCount = -1;
			
			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueLinkGroupXdocumentPropertyValue items by a given filter.
		/// </summary>
		/// <remarks>
		///		Only the items that satisfy the passed-in <see cref="WHERE">WHERE clause</see> will be returned.
		/// </remarks>
		///	<param name='parameters'>Specifies the conditions of the query, and will be compiled to an SQL <see langword="WHERE"/> clause.</param>
		/// <returns>Returns a (potentially empty) collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Find(IFilterParameterCollection parameters)
		{
			// The cast selects the string overload; without it, a bare null would be ambiguous
			// between the string and ISortColumnCollection overloads.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueLinkGroupXdocumentPropertyValue items by a given filter.
		/// </summary>
		/// <remarks>
		///		Only the items that satisfy the passed-in <see cref="WHERE">WHERE clause</see> will be returned.
		/// </remarks>
		///	<param name='parameters'>Specifies the conditions of the query, and will be compiled to an SQL <see langword="WHERE"/> clause.</param>
		/// <param name='sortColumns'>A list of comma separated column names of this entity. This will be compiled to an SQL <see langword="ORDER BY"/> Clause</param>
		/// <returns>Returns a (potentially empty) collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null: calling ToString on null throws NullReferenceException
			// before any authorization or transaction work.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueLinkGroupXdocumentPropertyValue items by a given filter.
		/// </summary>
		/// <remarks>
		///		Only the items that satisfy the passed-in <see cref="WHERE">WHERE clause</see> will be returned.
		/// </remarks>
		///	<param name='parameters'>Specifies the conditions of the query, and will be compiled to an SQL <see langword="WHERE"/> clause.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <returns>Returns a (potentially empty) collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			#region Connection
			
			TransactionManager transactionManager = null;
			
			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				
				// Get a List of Entities from the Data Source
				list = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Find(transactionManager, parameters, orderBy);
				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueLinkGroupXdocumentPropertyValue items by a given filter as paged results.
		/// </summary>
		/// <remarks>
		///				This method is used to provide dataset pagination.
		///
		///				Only the items that satisfy the passed-in <see cref="WHERE">WHERE clause</see> will be returned.
		/// </remarks>
		///	<param name='parameters'>Specifies the conditions of the query, and will be compiled to an SQL <see langword="WHERE"/> clause.</param>
		/// <param name='sortColumns'>A list of comma separated column names of this entity. This will be compiled to an SQL <see langword="ORDER BY"/> Clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records resulting from the filter criteria.</param>
		/// <returns>Returns a (potentially empty) collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null for the same reason; count is filled by the string
			// overload.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Find DocumentPropertyValueLinkGroupXdocumentPropertyValue items by a given filter as paged results.
		/// </summary>
		/// <remarks>
		///				This method is used to provide dataset pagination.
		///
		///				Only the items that satisfy the passed-in <see cref="WHERE">WHERE clause</see> will be returned. If the passed-in where clause
		///				is an empty string or a null reference, this method behaves just like <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.GetAll"/>.
		/// </remarks>
		///	<param name='parameters'>Specifies the conditions of the query, and will be compiled to an SQL <see langword="WHERE"/> clause.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records resulting from the filter criteria.</param>
		/// <returns>Returns a (potentially empty) collection of DocumentPropertyValueLinkGroupXdocumentPropertyValue objects.</returns>
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			#region Connection
			
			// Set before the try so the out parameter is assigned on every path; -1 remains when a
			// swallowed exception stops the query.
			count = -1;
			
			TransactionManager transactionManager = null;
			
			// Create a new list object
			TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> list = null;
			
			try
			{
				// Validate and Create a Transaction if necessary
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Get a List of Entities from the Data Source
				list = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);

				#endregion
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return list;
		}
		
		#endregion Find

        #region Insert
        
		/// <summary>
		/// Inserts a DocumentPropertyValueLinkGroupXdocumentPropertyValue record.
		/// </summary>
		/// <param name="entity">DocumentPropertyValueLinkGroupXdocumentPropertyValue Entity</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs outside the try, so an invalid entity raises EntityNotValidException
			// directly to the caller. It is not routed through the exception policy, and no
			// transaction has been opened yet.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			bool result = false;
			bool hasTransaction = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				// Read before ValidateOrCreateTransaction, because afterwards the scope always
				// reports a transaction and the commit check further down could no longer tell
				// whether this call started it.
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				result = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Insert(transactionManager, entity);

                // Commits only when no transaction existed before this call, meaning this call
                // opened it. If the caller already had a transaction, the commit is left to the
                // caller so the insert joins the caller's unit of work.
                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				// If the policy swallows the exception, result stays false, the same value as an
				// insert the provider reported as unsuccessful.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return result;
		}
		
		/// <summary>
		/// Inserts a list of DocumentPropertyValueLinkGroupXdocumentPropertyValue records.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyValueLinkGroupXdocumentPropertyValue</c> instances to insert.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Insert(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// The whole list must be valid; the exception carries the errors gathered from every
			// item.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(entityCollection));
			}

			bool hasTransaction = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// The provider's return value is ignored; the same collection instance is
				// returned, with any values the provider set on its items.
				dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Insert(transactionManager, entityCollection);

                // Commits the whole batch at once, and only when this call opened the transaction.
                // A failure on any item rolls back the entire batch.
                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			// Returned even when an exception was swallowed, so the caller cannot tell from the
			// return value whether the insert happened.
			return entityCollection;
		}
		
		#endregion Insert
		
		#region Update
		
		/// <summary>
		/// Updates an existing DocumentPropertyValueLinkGroupXdocumentPropertyValue record.
		/// </summary>
		/// <param name="entity">DocumentPropertyValueLinkGroupXdocumentPropertyValue Entity</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Update");

			// The entity is validated before the transaction so an invalid update never reaches
			// the provider.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			bool result = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			// Variable to track if the current Connection handling this
			// Transaction was opened or closed in this scope
			bool hasTransaction = false;
			
			try
			{
				// Must be read before ValidateOrCreateTransaction to know whether an outer
				// transaction already exists.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				result = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Update(transactionManager, entity);

                // Only the scope that created the transaction commits it.
                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return result;
		}
		
		
		/// <summary>
		/// Updates a list of DocumentPropertyValueLinkGroupXdocumentPropertyValue records.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyValueLinkGroupXdocumentPropertyValue</c> instances to update.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Update(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			// One invalid item rejects the whole batch before any row is touched.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(entityCollection));
			}

			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;

			// Variable to track if the current Connection handling this
			// Transaction was opened or closed in this scope
			bool hasTransaction = false;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// The provider's return value is ignored here; success is signalled only by the
				// absence of an exception.
				dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Update(transactionManager, entityCollection);

                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			// The same instance passed in is returned, whether or not the update succeeded after a
			// swallowed exception.
			return entityCollection;
		}
		
		#endregion
		
		#region Save
		
		/// <summary>
		/// Saves a DocumentPropertyValueLinkGroupXdocumentPropertyValue record.
		/// </summary>
		/// <param name="entity">DocumentPropertyValueLinkGroupXdocumentPropertyValue Entity</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override DocumentPropertyValueLinkGroupXdocumentPropertyValue Save(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Save");

			// Validation happens first, so an invalid entity raises EntityNotValidException
			// without touching the data source.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			bool hasTransaction = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// The provider's return value is not used; the entity instance passed in is
				// returned after the provider has processed it.
				dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Save(transactionManager, entity);

                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return entity;
		}

		/// <summary>
		/// Saves a list of DocumentPropertyValueLinkGroupXdocumentPropertyValue records.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyValueLinkGroupXdocumentPropertyValue</c> instances to save.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Save(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			// The collection is validated as a whole; the errors from all items go into the
			// exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(entityCollection));
			}

			bool hasTransaction = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Every item is saved under the same transaction, so a failure on one rolls back
				// the others when this call owns the transaction.
				dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Save(transactionManager, entityCollection);

                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return entityCollection;
		}
		
		#endregion Save
		
		#region Delete

		/// <summary>
		/// Deletes a DocumentPropertyValueLinkGroupXdocumentPropertyValue record.
		/// </summary>
		/// <param name="entity">DocumentPropertyValueLinkGroupXdocumentPropertyValue Entity</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// An entity is validated even for a delete; an invalid entity cannot be deleted
			// through this overload.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			bool result = false;
			bool hasTransaction = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Returns the provider's success flag. It stays false if an exception is
				// swallowed.
				result = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Delete(transactionManager, entity);

                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return result;
		}
		
		/// <summary>
		/// Deletes a list of DocumentPropertyValueLinkGroupXdocumentPropertyValue records.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyValueLinkGroupXdocumentPropertyValue</c> instances to delete.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Delete(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			// Any invalid item blocks deletion of the whole list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(entityCollection));
			}

			bool hasTransaction = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// All deletions share one transaction and are committed together, or left to the
				// caller's transaction.
				dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Delete(transactionManager, entityCollection);

                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			// The same collection instance is returned; it does not indicate which rows were
			// actually deleted.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a DocumentPropertyValueLinkGroupXdocumentPropertyValue record.
		/// </summary>
		/// <param name="key">The unique identifier of the record.</param>
		public bool Delete(DocumentPropertyValueLinkGroupXdocumentPropertyValueKey key)
		{
			// key must not be null; the composite key is split into its two ids and passed on, so
			// this overload goes through the same authorization as Delete by ids.
			return Delete(key.DocumentPropertyValueLinkGroupId, key.DocumentPropertyValueId);
		}
		
		/// <summary>
		/// Deletes a <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> record.
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId">ParameterResource _documentPropertyValueLinkGroupId.</param>
		/// <param name="_documentPropertyValueId">ParameterResource _documentPropertyValueId.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _documentPropertyValueLinkGroupId, System.Int32 _documentPropertyValueId)
		{
			// No validation step here; only the two ids are needed to delete.
			SecurityContext.IsAuthorized("Delete");

			bool result = false;
			bool hasTransaction = false;

			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// Returns the provider's success flag. It stays false when an exception is
				// swallowed by the policy.
				result = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Delete(transactionManager, _documentPropertyValueLinkGroupId, _documentPropertyValueId);
                
                // Commits only if this call started the transaction.
                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return result;
		}
		
		#endregion Delete

        #region DeepLoad Methods
		
		#region DeepLoadByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId

		/// <summary>
		///  This method performs a deep load by DocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueLinkGroupId and DocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueId.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueLinkGroupXdocumentPropertyValue DeepLoadByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(System.Int32 _documentPropertyValueLinkGroupId, System.Int32 _documentPropertyValueId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId");

		
			// This flag is not used further in this method.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// This call repeats the authorization check and opens its own transaction handling. If
			// its exception is swallowed, it returns null, and this method returns null as well.
			DocumentPropertyValueLinkGroupXdocumentPropertyValue entity = GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(_documentPropertyValueLinkGroupId, _documentPropertyValueId);

			// No matching row: nothing is deep-loaded and null is returned.
			if (entity == null)
				return null;

			// Deep-loads the same instance in place. The returned reference is the entity obtained
			// just above.
			DeepLoad(entity, deep, deepLoadType, childTypes);
					
			return entity;
		}
		
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			// Shallow load with no child type filter.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Returns nothing. If the provider fails and the policy swallows the exception, the
			// entity is left partly or not at all loaded, with no signal to the caller.
			SecurityContext.IsAuthorized("DeepLoad");

			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;

				
			try
			{
				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
		}
		
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection)
		{
			// Shallow load of the collection with no child type filter.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep load the collection all at once in batch mode (without repeating requests to the database), much more efficient.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Passes the whole collection to the provider in one call rather than loading item by
			// item.
			SecurityContext.IsAuthorized("DeepLoad");

			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			try
			{
				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				// If this throws and the policy swallows the exception, items may be partly
				// loaded, and nothing is returned to signal it.
				dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
				
			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
		}
		
		#endregion DeepLoadByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save saves all the modified child collections of type <c>DocumentPropertyValueLinkGroupXdocumentPropertyValueBase</c> to the database.
		/// This method works best when the child entity collections are TList types. ArrayLists are not supported.
		/// </summary>
		/// <remarks>
		///		In general, Deep Load methods do not make any difference between NULL and empty, but in most cases to make a difference for Deep Save.
		///		Deep Save considers NULL to be undefined and will skip a null collection. Deep Save will treat an empty collection as if it needed 
		///		to delete all records on the DB.
		///
		///		Deep save recursively saves down the chain, with each object in the chain being saved in batch. For example: Invoice, then LineItems, then StatusHistory.
		///		Each item in the chain will save its entire list before the child list is saved.
		/// </remarks>
		/// <returns>True if the deep save succeeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			// Saves the entity together with all children, no child type filter.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deeps the save.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">The child types.</param>
		/// <returns>True if the deep save succeeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// Unlike Insert, Update and Save, no error text is passed to the exception here.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool hasTransaction = false;
			
			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			// Get an instance of the Provider
			NetTiersProvider dataRepository = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				dataRepository = ConnectionScope.Current.DataProvider;

				// One transaction covers the whole object graph. A failure at any level rolls back
				// everything written in this call when the call owns the transaction.
				result = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

                // Same ownership rule as the single-entity writes. The commit happens only if this
                // call started the transaction.
                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				// Rolls back the whole deep save, or the enclosing caller's transaction when one
				// was active, since the same manager is used.
				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				// If the policy swallows the exception, result stays false.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return result;
		}	
 
		/// <summary>
		/// Deep Saves a <see cref="TList{DocumentPropertyValueLinkGroupXdocumentPropertyValue}"/> instance and all the modified child collections of type <c>DocumentPropertyValueLinkGroupXdocumentPropertyValueBase</c> to the database.
		/// This method works best when the child entity collections are TList types. ArrayLists are not supported.
		/// </summary>
		/// <remarks>
		///		In general, Deep Load methods do not make any difference between NULL and empty, but in most cases to make a difference for Deep Save.
		///		Deep Save considers NULL to be undefined and will skip a null collection. Deep Save will treat an empty collection as if it needed 
		///		to delete all records on the DB.
		///
		///		Deep save recursively saves down the chain, with each object in the chain being saved in batch. For example: Invoice, then LineItems, then StatusHistory.
		///		Each item in the chain will save its entire list before the child list is saved.
		/// </remarks>
		/// <param name="entityCollection">ParameterResource entityCollection.</param>
		/// <returns>True if the deep save succeeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection)
		{
			// Saves the collection together with all children.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Save the entire object graph.
		/// </summary>
		/// <param name="entityCollection">A collection of <c>DocumentPropertyValueLinkGroupXdocumentPropertyValue</c> instances.</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> values.</param>
		/// <param name="childTypes">An array of child types.</param>
		/// <returns>True if the deep save succeeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// Validity is checked on the whole collection. One invalid item rejects the deep save
			// before any transaction starts.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool result = false;
			bool hasTransaction = false;

			// Validate and Create a Transaction if necessary
			TransactionManager transactionManager = null;
			
			// Get an instance of the Provider
			NetTiersProvider dataRepository = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Check out a deep transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				dataRepository = ConnectionScope.Current.DataProvider;

				// The collection and the children selected by deepSaveType and childTypes are
				// saved inside a single transaction.
				result = dataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

                // Commits only a transaction started by this call; an enclosing caller's
                // transaction is left open for it to commit.
                if (!hasTransaction && null != transactionManager && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				#region Exception

				if ( null != transactionManager && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
					
				#endregion /Exception
			}
				
			return result;
		}	
	
		#endregion DeepSave Methods	
		
		/// <summary>
		/// Name of the exception-handling policy every catch block in this class passes to
		/// DomainUtil.HandleException. A true return from that call rethrows the original
		/// exception; a false return swallows it, and the method returns its default result
		/// instead.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ConnectionScope.ValidateOrCreateTransaction by most methods here. Delete by
		/// ids and both DeepSave overloads call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
	} // End Class
} // End Namespace
