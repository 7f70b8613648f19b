#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;


using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;


#endregion

namespace MeltaRex.NetTiers.Services
{
	#region UserViewAccessToDocumentInfoServiceBase
	
	/// <summary>
	/// This class is the base class for any <see cref="UserViewAccessToDocumentInfoService"/> implementation.
	/// It exposes all public Data methods, which are mapped to the stored procedures, by calling their data access equivalents.
	/// It also provides some value-added methods which operate based on <see cref="UserViewAccessToDocumentInfoKey"/> instead of multiple _userId and _documentId values.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class UserViewAccessToDocumentInfoServiceBase : ServiceBase<UserViewAccessToDocumentInfo, UserViewAccessToDocumentInfoKey>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the UserViewAccessToDocumentInfoServiceBase class.
		/// </summary>
		public UserViewAccessToDocumentInfoServiceBase()
		{
		}
		
		#endregion Constructors
		
		#region Factory Methods

		/// <summary>
		/// Creates a new <see cref="UserViewAccessToDocumentInfo"/> instance.
		/// </summary>
		/// <param name="_documentId">:  </param>
		/// <param name="_userId">:  </param>
		/// <remarks>All the items that define the Primary Key(s)/Identity column need to be passed in.</remarks>
		/// <returns>An iniailaized but unsaved <see cref="UserViewAccessToDocumentInfo"/> instance.</returns>
		public static UserViewAccessToDocumentInfo CreateUserViewAccessToDocumentInfo(Int32 _documentId, Int16 _userId)
		{
			// Only the key fields are set. All other properties keep their defaults, and nothing
			// is written to the database until Insert or Save is called.
			UserViewAccessToDocumentInfo entity = new UserViewAccessToDocumentInfo();
			entity.DocumentId = _documentId;
			entity.UserId = _userId;
			return entity;
		}
			
		#endregion Factory Methods
		
		#region Public Properties
		
		/// <summary>
		/// Gets the <see cref="SecurityContext"/> assoicated with this service instance's type. If there is no SecurityContext associated with the type, null will be returned.
		/// </summary>
		public static SecurityContext<UserViewAccessToDocumentInfo> SecurityContext
		{
			// Static, so every service instance of this type shares one context. Each public
			// call's authorization goes through it.
			get {return securityContext;}
		}

		#endregion Public Properties

		#region Data Methods

		#region GetByDocumentId

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// </summary>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentId stored procedure's @DocumentId parameter.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual TList<UserViewAccessToDocumentInfo> GetByDocumentId(Int32 _documentId)
		{
			// Check security context 
			SecurityContext.IsAuthorized("GetByDocumentId");
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// Reads never commit. Passing noTranByDefault (false) asks the scope for a
				// transaction without forcing a new one, and a caller's open transaction is
				// joined.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is copied into a new TList, unlike the other getters,
				// which return the provider's list directly.
				list = new TList<UserViewAccessToDocumentInfo>(dataProvider.UserViewAccessToDocumentInfoProvider.GetByDocumentId(transactionManager, _documentId));
			}		
			catch(Exception exceptionObject)
			{
				// A failed read still rolls back the open transaction, including one the caller
				// owns, so the caller's pending writes are lost as well.
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				// If the policy does not rethrow, list stays null and the caller receives null
				// rather than an empty list.
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;	
				}
			}
			
			return list;
		}
		
		#endregion GetByDocumentId
		
		#region GetByDocumentId - Paged

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// </summary>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentId stored procedure's @DocumentId parameter.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual TList<UserViewAccessToDocumentInfo> GetByDocumentId(Int32 _documentId, int start, int pageLength, out int totalCount)
		{
            // Check security context 
			SecurityContext.IsAuthorized("GetByDocumentId");
			// -1 marks "no count". If the provider throws and the policy swallows the error, the
			// caller sees totalCount -1 together with a null list.
			totalCount = -1;
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// start and pageLength are passed straight to the provider without range checks
				// here.
				list = new TList<UserViewAccessToDocumentInfo>(dataProvider.UserViewAccessToDocumentInfoProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount));
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
				   throw;
				}
			}
			
			return list;
		}
		#endregion
		
		#region Get from Many To Many Relationship Functions
		#endregion
		
		#region GetByDocumentIdUserId

		/// <summary>
		/// Gets an instance of the <see cref="UserViewAccessToDocumentInfo"/> class from the database.
		/// </summary>
		/// <param name="key">The unique identifier of the entity to retreive.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]  
		public override UserViewAccessToDocumentInfo Get(UserViewAccessToDocumentInfoKey key)
		{
			// The key's DocumentId is passed first because GetByDocumentIdUserId takes the
			// document id before the user id. Get(key) therefore returns null when no row matches.
			return GetByDocumentIdUserId(key.DocumentId, key.UserId);
		}
		#endregion

		#region GetByUserIdDocumentId

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// </summary>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByUserIdDocumentId stored procedure's @UserId parameter.</param>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByUserIdDocumentId stored procedure's @DocumentId parameter.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual TList<UserViewAccessToDocumentInfo> GetByUserIdDocumentId(Int16 _userId, Int32 _documentId)
		{
			// Check security context 
			SecurityContext.IsAuthorized("GetByUserIdDocumentId");
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Both ids filter the rows, but the result is a list, not a single entity.
				list = dataProvider.UserViewAccessToDocumentInfoProvider.GetByUserIdDocumentId(transactionManager, _userId, _documentId);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;	
				}
			}
			
			return list;
		}
		
		#endregion GetByUserIdDocumentId
		
		#region GetByUserIdDocumentId - Paged

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// </summary>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByUserIdDocumentId stored procedure's @UserId parameter.</param>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByUserIdDocumentId stored procedure's @DocumentId parameter.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual TList<UserViewAccessToDocumentInfo> GetByUserIdDocumentId(Int16 _userId, Int32 _documentId, int start, int pageLength, out int totalCount)
		{
            // Check security context 
			SecurityContext.IsAuthorized("GetByUserIdDocumentId");
			totalCount = -1;
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// totalCount is filled by the provider. It keeps -1 only if the call fails before
				// the provider sets it.
				list = dataProvider.UserViewAccessToDocumentInfoProvider.GetByUserIdDocumentId(transactionManager, _userId, _documentId, start, pageLength, out totalCount);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
				   throw;
				}
			}
			
			return list;
		}
		#endregion
		
		#region GetByUserId

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// </summary>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByUserId stored procedure's @UserId parameter.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual TList<UserViewAccessToDocumentInfo> GetByUserId(Int16 _userId)
		{
			// Check security context 
			SecurityContext.IsAuthorized("GetByUserId");
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// A user with no rows gets whatever the provider returns, with no extra
				// null-to-empty conversion here.
				list = dataProvider.UserViewAccessToDocumentInfoProvider.GetByUserId(transactionManager, _userId);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;	
				}
			}
			
			return list;
		}
		
		#endregion GetByUserId
		
		#region GetByUserId - Paged

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// </summary>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByUserId stored procedure's @UserId parameter.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual TList<UserViewAccessToDocumentInfo> GetByUserId(Int16 _userId, int start, int pageLength, out int totalCount)
		{
            // Check security context 
			SecurityContext.IsAuthorized("GetByUserId");
			totalCount = -1;
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				list = dataProvider.UserViewAccessToDocumentInfoProvider.GetByUserId(transactionManager, _userId, start, pageLength, out totalCount);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
				   throw;
				}
			}
			
			return list;
		}
		#endregion
		
		#region Get from Many To Many Relationship Functions
		#endregion
		
		#region GetByDocumentIdUserId

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// </summary>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentIdUserId stored procedure's @DocumentId parameter.</param>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentIdUserId stored procedure's @UserId parameter.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual UserViewAccessToDocumentInfo GetByDocumentIdUserId(Int32 _documentId, Int16 _userId)
		{
			// Check security context 
			SecurityContext.IsAuthorized("GetByDocumentIdUserId");
			UserViewAccessToDocumentInfo entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The result is null when no row matches the document and user pair, or when an
				// error was swallowed.
				entity = dataProvider.UserViewAccessToDocumentInfoProvider.GetByDocumentIdUserId(transactionManager, _documentId, _userId);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;	
				}
			}
			
			return entity;
		}
		
		#endregion GetByDocumentIdUserId
		
		#region GetByDocumentIdUserId - Paged

		/// <summary>
		/// Gets a collection of <see cref="UserViewAccessToDocumentInfo"/> objects from the database matching the specified parameters.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// </summary>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentIdUserId stored procedure's @DocumentId parameter.</param>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentIdUserId stored procedure's @UserId parameter.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual UserViewAccessToDocumentInfo GetByDocumentIdUserId(Int32 _documentId, Int16 _userId, int start, int pageLength, out int totalCount)
		{
            // Check security context 
			SecurityContext.IsAuthorized("GetByDocumentIdUserId");
			totalCount = -1;
			UserViewAccessToDocumentInfo entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// A single entity is returned even though paging values are accepted. totalCount
				// comes from the provider.
				entity = dataProvider.UserViewAccessToDocumentInfoProvider.GetByDocumentIdUserId(transactionManager, _documentId, _userId, start, pageLength, out totalCount);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
				   throw;
				}
			}
			
			return entity;
		}
		#endregion
		
		#region Get from Many To Many Relationship Functions
		#endregion
		
		#region Find By Paged

		/// <summary>
		/// Gets all <see cref="UserViewAccessToDocumentInfo"/> objects and returns the data as a collection.
		/// </summary>
		/// <remarks>This function should be used for lookup and paging purposes only!! Considering using the Find method if you need to filter or sort.</remarks>
		public override TList<UserViewAccessToDocumentInfo> GetAll()
		{
			// Check security context 
			SecurityContext.IsAuthorized("GetAll");
			
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				dataProvider = ConnectionScope.Current.DataProvider;
 				
				// Every row is loaded. For large tables, prefer GetAll(start, pageLength, out
				// totalCount).
				list = dataProvider.UserViewAccessToDocumentInfoProvider.GetAll(transactionManager);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{  
					throw;                                        
				}     
			}
			
			return list;
		}
		
		/// <summary>
		/// Gets all <see cref="UserViewAccessToDocumentInfo"/> objects and returns the data as a collection.
		/// </summary>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This function should be used for lookup and paging purposes only!! Considering using the Find method if you need to filter or sort.</remarks>
		public virtual TList<UserViewAccessToDocumentInfo> GetAll(int start, int pageLength, out int totalCount)
		{
			// Check security context 
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				dataProvider = ConnectionScope.Current.DataProvider;
 				
				// Unlike GetPaged, this passes no filter or sort at all.
				list = dataProvider.UserViewAccessToDocumentInfoProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{  
					throw;                                        
				}     
			}
			
			return list;
		}
		
		/// <summary>
		/// Gets all <see cref="UserViewAccessToDocumentInfo"/> objects and returns the data as a collection.
		/// </summary>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This function should be used for lookup and paging purposes only!! Considering using the Find method if you need to filter or sort.</remarks>
		public virtual TList<UserViewAccessToDocumentInfo> GetPaged(out int totalCount)
		{
			// A start of 0 with Int32.MaxValue as the page length requests every row. totalCount
			// then equals the number of rows returned.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets all <see cref="UserViewAccessToDocumentInfo"/> objects and returns the data as a collection.
		/// </summary>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This function should be used for lookup and paging purposes only!! Considering using the Find method if you need to filter or sort.</remarks>
		public virtual TList<UserViewAccessToDocumentInfo> GetPaged(int start, int pageLength, out int totalCount)
		{
			// A null where clause and a null order by mean no filter and no chosen sort.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets all <see cref="UserViewAccessToDocumentInfo"/> objects and returns the data as a collection.
		/// </summary>
		/// <param name="whereClause">The SQL <c>WHERE</c> clause to filter results upon.</param>
		/// <param name="orderBy">The SQL <c>ORDER BY</c> clause to sort results by.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This function should be used for lookup and paging purposes only!! Considering using the Find method if you need to filter or sort.</remarks>
		public override TList<UserViewAccessToDocumentInfo> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Check security context 
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				dataProvider = ConnectionScope.Current.DataProvider;
 				
				// whereClause and orderBy are passed to the provider as raw SQL text. Callers must
				// build them only from controlled values.
				list = dataProvider.UserViewAccessToDocumentInfoProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{  
					throw;                                        
				}     
			}
			
			return list;
		}
		
		/// <summary>
		/// Gets the total number of items in the <see cref="UserViewAccessToDocumentInfo"/> table matching the specified where clause.
		/// </summary>
		/// <param name="whereClause">The SQL <c>WHERE</c> clause to filter results upon.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <remarks>This function should be used for lookup and paging purposes only!! Considering using the Find method if you need to filter or sort.</remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The list itself is discarded and only the count is kept. All matching rows are still
			// loaded to produce it, since the page length is Int32.MaxValue.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			// The return value and the out parameter carry the same number. If the policy swallows
			// an error, both are -1.
			return totalCount;
		}

		#endregion Find By Paged
		
		#region Find By Any
		
		#region Find By DynamicParameters
		/// <summary>
		/// Lets you find one or more <see cref="UserViewAccessToDocumentInfo"/> objects by passing in a <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This method is for strongly typed queries where you do not want to specify a <c>ORDER BY</c> clause.</remarks>
		/// <param name="whereClause">The SQL <c>WHERE</c> clause to filter results upon.</param>
		/// <returns>A <see cref="TList{UserViewAccessToDocumentInfo}"/> instance.</returns>
	    public virtual TList<UserViewAccessToDocumentInfo> Find(string whereClause)
		{
		    SecurityContext.IsAuthorized("Find");
		
		   	TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				dataProvider = ConnectionScope.Current.DataProvider;
 				
				// whereClause is raw SQL text handed to the provider unchanged.
				list = dataProvider.UserViewAccessToDocumentInfoProvider.Find(transactionManager, whereClause);
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{  
					throw;                                        
				}     
			}
			
			return list;
		}
		
		/// <summary>
		/// Lets you find one or more <see cref="UserViewAccessToDocumentInfo"/> objects by passing in a <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This method is for strongly typed queries where you do not want to specify a <c>ORDER BY</c> clause.</remarks>
		/// <param name="whereClause">The SQL <c>WHERE</c> clause to filter results upon.</param>
		/// <param name="start">Used in the <c>SELECT_PAGED</c> statement to specify the record number to start at.</param>
		/// <param name="pageLength">Used in the <c>SELECT_PAGED</c> statement to specify the total number of rows to return.</param>
		/// <param name="totalCount">The total number of records that are available.</param>
		/// <returns>A <see cref="TList{UserViewAccessToDocumentInfo}"/> instance.</returns>
	    public override TList<UserViewAccessToDocumentInfo> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Find");
		
		    // Stays -1 when a swallowed error stops the provider from setting it.
		    totalCount = -1;
		   	TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
	
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				dataProvider = ConnectionScope.Current.DataProvider;
 				
				list = dataProvider.UserViewAccessToDocumentInfoProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{  
					throw;                                        
				}     
			}
	
			return list;
		}
	
		/// <summary>
		/// Lets you find one or more <see cref="UserViewAccessToDocumentInfo"/> objects by passing in a <see cref="IFilterParameterCollection"/> of filter clauses to be used for the <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This method is for strongly typed queries where you do not want to specify a <c>ORDER BY</c> clause.</remarks>
		/// <param name="parameters">The <see cref="IFilterParameterCollection"/> class that allows you to programmingally specify custom filtering and parameterization.</param>
		/// <returns>A <see cref="TList{UserViewAccessToDocumentInfo}"/> instance.</returns>
		public virtual TList<UserViewAccessToDocumentInfo> Find(IFilterParameterCollection parameters)
		{
		    // The cast picks the string overload and means no ORDER BY.
		    return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Lets you find one or more <see cref="UserViewAccessToDocumentInfo"/> objects by passing in a <see cref="IFilterParameterCollection"/> of filter clauses to be used for the <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This method is for strongly typed queries where you do not want to specify a <c>ORDER BY</c> clause.</remarks>
		/// <param name="parameters">The <see cref="IFilterParameterCollection"/> class that allows you to programmingally specify custom filtering and parameterization.</param>
		/// <param name="sortColumns">The <see cref="ISortColumnCollection"/> that specifies the sortColumns to use when sorting the results returned by the query.</param>
		/// <returns>A <see cref="TList{UserViewAccessToDocumentInfo}"/> instance.</returns>
		public virtual TList<UserViewAccessToDocumentInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
		    // sortColumns must not be null, because ToString() is called on it before any
		    // authorization check.
		    return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Lets you find one or more <see cref="UserViewAccessToDocumentInfo"/> objects by passing in a <see cref="IFilterParameterCollection"/> of filter clauses to be used for the <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This method is for strongly typed queries where you do not want to specify a <c>ORDER BY</c> clause.</remarks>
		/// <param name="parameters">The <see cref="IFilterParameterCollection"/> class that allows you to programmingally specify custom filtering and parameterization.</param>
		/// <param name="orderBy">The SQL <c>ORDER BY</c> clause to filter results by.</param>
		/// <returns>A <see cref="TList{UserViewAccessToDocumentInfo}"/> instance.</returns>
		public virtual TList<UserViewAccessToDocumentInfo> Find(IFilterParameterCollection parameters, string orderBy)
		{
		    SecurityContext.IsAuthorized("Find");
		    TransactionManager transactionManager = null;
		    TList<UserViewAccessToDocumentInfo> list = null;

			NetTiersProvider dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				dataProvider = ConnectionScope.Current.DataProvider;
				// Filter parameters reach the provider as a collection, so values are
				// parameterized by the provider rather than concatenated here.
				list = dataProvider.UserViewAccessToDocumentInfoProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
			}
				
			return list;
		}
		
		/// <summary>
		/// Lets you find one or more <see cref="UserViewAccessToDocumentInfo"/> objects by passing in a <see cref="IFilterParameterCollection"/> of filter clauses to be used for the <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This method is for strongly typed queries where you do not want to specify a <c>ORDER BY</c> clause.</remarks>
		/// <param name="parameters">The <see cref="IFilterParameterCollection"/> class that allows you to programmingally specify custom filtering and parameterization.</param>
		/// <param name="sortColumns">The <see cref="ISortColumnCollection"/> that specifies the sortColumns to use when sorting the results returned by the query.</param>
		/// <param name="start">Used in the <c>SELECT_PAGED</c> statement to specify the record number to start at.</param>
		/// <param name="pageLength">Used in the <c>SELECT_PAGED</c> statement to specify the total number of rows to return.</param>
		/// <param name="count">The total number of records that are available.</param>
		/// <returns>A <see cref="TList{UserViewAccessToDocumentInfo}"/> instance.</returns>
		public virtual TList<UserViewAccessToDocumentInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
		    // sortColumns must be non-null here too, and its ToString() result becomes the ORDER
		    // BY text.
		    return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Lets you find one or more <see cref="UserViewAccessToDocumentInfo"/> objects by passing in a <see cref="IFilterParameterCollection"/> of filter clauses to be used for the <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This method is for strongly typed queries where you do not want to specify a <c>ORDER BY</c> clause.</remarks>
		/// <param name="parameters">The <see cref="IFilterParameterCollection"/> class that allows you to programmingally specify custom filtering and parameterization.</param>
		/// <param name="orderBy">The SQL <c>ORDER BY</c> clause to filter results by.</param>
		/// <param name="start">Used in the <c>SELECT_PAGED</c> statement to specify the record number to start at.</param>
		/// <param name="pageLength">Used in the <c>SELECT_PAGED</c> statement to specify the total number of rows to return.</param>
		/// <param name="count">The total number of records that are available.</param>
		/// <returns>A <see cref="TList{UserViewAccessToDocumentInfo}"/> instance.</returns>
	    public virtual TList<UserViewAccessToDocumentInfo> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{		  
		    // Check security context 
			SecurityContext.IsAuthorized("Find");

		    // count starts at -1 so that a swallowed failure leaves a recognizable value.
		    count = -1;
			TList<UserViewAccessToDocumentInfo> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				dataProvider = ConnectionScope.Current.DataProvider;
				list = dataProvider.UserViewAccessToDocumentInfoProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
			}
				
			return list;
		}
		#endregion Find By DynamicParameters
		
		#endregion Find By Any

		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="UserViewAccessToDocumentInfo"/> object into the database.
		/// </summary>
		/// <param name="entity">A <see cref="UserViewAccessToDocumentInfo"/> object.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]  
		public override bool Insert(UserViewAccessToDocumentInfo entity)
		{	
			// Check security context 
			SecurityContext.IsAuthorized("Insert");

			// Validation happens before any transaction is opened. An invalid entity throws
			// EntityNotValidException directly, without a rollback and without passing through the
			// service exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			// Declare any variables that need to be instantiated prior to use in a transaction.
			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try 
			{
				// HasTransaction is read before ValidateOrCreateTransaction runs. That ordering
				// tells whether this call is the one that created the transaction. Reading it
				// afterwards would always see true and would never commit.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				returnResult = dataProvider.UserViewAccessToDocumentInfoProvider.Insert(transactionManager, entity);
				
				// Commit happens only when this call opened the transaction. When a caller already
				// holds one, the caller owns the commit, and this insert stays pending until the
				// caller commits.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			} 
			catch(Exception exceptionObject)
			{
				// Rollback runs only while the transaction is still open. If the commit itself
				// throws, the transaction may already be closed, and then only the exception
				// policy runs.
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// HandleException decides whether the error propagates. A true result rethrows the
				// original exception with its stack trace. A false result swallows it, and the
				// method returns false.
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{  
					throw;                                        
				}     
			}
			
			// This is false when the provider reports no insert, and also when an error was
			// swallowed by the exception policy.
			return returnResult;
		}
		
		/// <summary>
		/// Inserts a collection of <see cref="UserViewAccessToDocumentInfo"/> objects into the database.
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="UserViewAccessToDocumentInfo"/> objects to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]  
		public virtual TList<UserViewAccessToDocumentInfo> Insert(TList<UserViewAccessToDocumentInfo> entityCollection)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Insert");

			// The whole collection must be valid. A single invalid item rejects the batch before
			// any row is written, and the error text gathers every item's errors.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<UserViewAccessToDocumentInfo>(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// All items go through one transaction, so a failure on any item rolls back the
				// items already inserted in this call.
				dataProvider.UserViewAccessToDocumentInfoProvider.Insert(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			} 
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{   
					throw;                                        
				}     
			}
			    
			// The same collection instance is returned. It is returned even if an error was
			// swallowed, so a caller cannot tell success from the return value.
			return entityCollection;
		}
		
		#endregion Insert Methods

		#region Update Methods

		/// <summary>
		/// Updates an existing <see cref="UserViewAccessToDocumentInfo"/> object in the database.
		/// </summary>
		/// <param name="entity">A <see cref="UserViewAccessToDocumentInfo"/> object.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks> 
		[DataObjectMethod(DataObjectMethodType.Update)] 
		public override bool Update(UserViewAccessToDocumentInfo entity)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Update");
		
			// Update validates before opening a transaction, so invalid input never reaches the
			// database or the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// The provider's result is returned as is. A false value here means the update did
				// not take effect as far as the provider reports.
				returnResult = dataProvider.UserViewAccessToDocumentInfoProvider.Update(transactionManager, entity);
				
				// Same ownership rule as Insert: only the creator of the transaction commits it.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			} 
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{   
					throw;                                        
				}     
			}
			
			return returnResult;
		}
		
		/// <summary>
		/// Updates an existing list of <see cref="UserViewAccessToDocumentInfo"/> objects in the database.
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="UserViewAccessToDocumentInfo"/> objects to update.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)] 
		public virtual TList<UserViewAccessToDocumentInfo> Update(TList<UserViewAccessToDocumentInfo> entityCollection)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Update");

			// A batch update is all or nothing with respect to validation.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<UserViewAccessToDocumentInfo>(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 				
				// Every item shares this transaction, and one failure rolls back all updates made
				// in this call.
				dataProvider.UserViewAccessToDocumentInfoProvider.Update(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;                                        
				}     
			}
			
			return entityCollection;
		}
		
		#endregion Update Methods
		
		#region Save Methods
		
		/// <summary>
		/// Saves a <see cref="UserViewAccessToDocumentInfo"/> object into the database.
		/// Based on the key value, this method will perform either a <see cref="Insert(UserViewAccessToDocumentInfo entity)"/> or <see cref="Update(UserViewAccessToDocumentInfo entity)"/>.
		/// </summary>
		/// <remarks>This method actually calls the proper Add or Update method.</remarks>
		/// <param name="entity">A <see cref="UserViewAccessToDocumentInfo"/> object.</param>
		/// <returns>The saved <see cref="UserViewAccessToDocumentInfo"/> entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override UserViewAccessToDocumentInfo Save(UserViewAccessToDocumentInfo entity)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Save");
		
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			// Declare any variables that need to be instantiated prior to use in a transaction.
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				// The provider's Save picks insert or update for the entity. Its result is not
				// captured, and the entity itself is returned.
				dataProvider.UserViewAccessToDocumentInfoProvider.Save(transactionManager, entity);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			} 
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{  
					throw;                                        
				}
			}
				
			// The entity is returned whether or not the save succeeded when the policy swallows an
			// error.
			return entity;
		}
		
		/// <summary>
		/// Saves a list of <see cref="UserViewAccessToDocumentInfo"/> objects into the database.
		/// Each item will either be inserted or updated based on their key values.
		/// </summary>
		/// <remarks>These object should be part of the 'parent' class.</remarks>
		/// <param name="entityCollection">The list of <see cref="UserViewAccessToDocumentInfo"/> objects to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserViewAccessToDocumentInfo> Save(TList<UserViewAccessToDocumentInfo> entityCollection)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<UserViewAccessToDocumentInfo>(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
	 				
				// Each item is inserted or updated by the provider within this one transaction.
				dataProvider.UserViewAccessToDocumentInfoProvider.Save(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;                                        
				}     
			}
			
			return entityCollection;
		}
		
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a <see cref="UserViewAccessToDocumentInfo"/> object from the database.
		/// </summary>
		/// <param name="entity">A <see cref="UserViewAccessToDocumentInfo"/> object.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]  
		public override bool Delete(UserViewAccessToDocumentInfo entity)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Delete");
		
			// Even a delete requires the entity to pass validation first. An entity that fails its
			// own rules cannot be deleted through this overload; use the key overload instead.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			bool returnResult = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 				
				// False here can mean either that no row matched or that an error was swallowed by
				// the policy.
				returnResult = dataProvider.UserViewAccessToDocumentInfoProvider.Delete(transactionManager, entity);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{    
					throw;                                        
				}     
			}
			
			return returnResult;
		}
		
		/// <summary>
		/// Deletes a list of <see cref="UserViewAccessToDocumentInfo"/> objects from the database.
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="UserViewAccessToDocumentInfo"/> objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]  
		public virtual TList<UserViewAccessToDocumentInfo> Delete(TList<UserViewAccessToDocumentInfo> entityCollection)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Delete");

			// One invalid item blocks the whole batch delete before any row is removed.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<UserViewAccessToDocumentInfo>(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
 				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 				
				dataProvider.UserViewAccessToDocumentInfoProvider.Delete(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch (Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{    
					throw;                                        
				}     
			}
			
			return entityCollection;
		}
		
		#region DeleteByDocumentIdUserId
        /// <summary>
		/// Deletes an instance of the <see cref="UserViewAccessToDocumentInfo"/> class from the database.
		/// </summary>
		/// <param name="key">The unique identifier of the entity to delete.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>
        public bool Delete(UserViewAccessToDocumentInfoKey key)
        {
			// The key's DocumentId comes first, matching the Delete(Int32, Int16) parameter order.
			// The argument types differ, so swapping them would not compile silently only if the
			// types stay distinct.
			return Delete(key.DocumentId, key.UserId);
        }
		

		/// <summary>
		/// Deletes rows from the database matching the specified criteria.
		/// </summary>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_Delete stored procedure's @DocumentId parameter.</param>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_Delete stored procedure's @UserId parameter.</param>
		/// <remarks>This method calls its data access method equivelent.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Delete)] 
		public virtual bool Delete(Int32 _documentId, Int16 _userId)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Delete");
			// Stays false when no row matches or when the exception policy swallows an error.
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless ValidateOrCreateTransaction overload, not the
				// noTranByDefault one the other single-entity writes pass. Keep that in mind
				// before making the two paths share code.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.UserViewAccessToDocumentInfoProvider.Delete(transactionManager, _documentId, _userId);
				
				// Commit only when this call created the transaction, so nested use inside a
				// caller's scope defers to the caller.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (Exception exceptionObject)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return result;
		}
		#endregion
		
		#endregion Delete Methods
		
		#region Custom Methods
			
		#region Update_All_ByGroupID
		/// <param name="groupId"> A <c>System.Nullable&lt;System.Int16&gt;</c> instance.</param>
		public virtual void Update_All_ByGroupID(System.Nullable<System.Int16> groupId)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Update_All_ByGroupID");
			
   			bool hasTransaction = false;
   			TransactionManager transactionManager = null;

   			try
   			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
   				// groupId may be null. The null is passed through to the provider as is, and no
   				// default is substituted here.
   				dataProvider.UserViewAccessToDocumentInfoProvider.Update_All_ByGroupID(transactionManager, groupId);
   				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
   			}

   			catch(Exception exceptionObject)
   			{   
   				if (transactionManager != null && transactionManager.IsOpen)
   				{
   					transactionManager.Rollback();
   				}
   				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
   			}
		}
		
		
		/// <param name="groupId"> A <c>System.Nullable&lt;System.Int16&gt;</c> instance.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		public virtual void Update_All_ByGroupID(System.Nullable<System.Int16> groupId, int start, int pageLength)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Update_All_ByGroupID");
			
   			bool hasTransaction = false;
   			TransactionManager transactionManager = null;

   			try
   			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
   				// The provider takes start and pageLength before groupId, the reverse of this
   				// method's own parameter order. Keep the arguments in this order if the signature
   				// changes.
   				dataProvider.UserViewAccessToDocumentInfoProvider.Update_All_ByGroupID(transactionManager, start, pageLength, groupId);
   				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
   			}

   			catch(Exception exceptionObject)
   			{   
   				if (transactionManager != null && transactionManager.IsOpen)
   				{
   					transactionManager.Rollback();
   				}
   				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
   			}
		}
		#endregion
		
		#region Update_All_ByUserID
		/// <param name="userId"> A <c>System.Nullable&lt;System.Int32&gt;</c> instance.</param>
		public virtual void Update_All_ByUserID(System.Nullable<System.Int32> userId)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Update_All_ByUserID");
			
   			bool hasTransaction = false;
   			TransactionManager transactionManager = null;

   			try
   			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
   				// userId here is a nullable Int32, while the entity's UserId is an Int16. The
   				// value passes to the provider unchanged with no range check against Int16.
   				dataProvider.UserViewAccessToDocumentInfoProvider.Update_All_ByUserID(transactionManager, userId);
   				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
   			}

   			catch(Exception exceptionObject)
   			{   
   				if (transactionManager != null && transactionManager.IsOpen)
   				{
   					transactionManager.Rollback();
   				}
   				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
   			}
		}
		
		
		/// <param name="userId"> A <c>System.Nullable&lt;System.Int32&gt;</c> instance.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to return.</param>
		public virtual void Update_All_ByUserID(System.Nullable<System.Int32> userId, int start, int pageLength)
		{
			// Check security context 
			SecurityContext.IsAuthorized("Update_All_ByUserID");
			
   			bool hasTransaction = false;
   			TransactionManager transactionManager = null;

   			try
   			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
   				// As with the group variant, the provider expects start and pageLength ahead of
   				// userId. Swapping them would still compile because the types differ only by
   				// nullability.
   				dataProvider.UserViewAccessToDocumentInfoProvider.Update_All_ByUserID(transactionManager, start, pageLength, userId);
   				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
   			}

   			catch(Exception exceptionObject)
   			{   
   				if (transactionManager != null && transactionManager.IsOpen)
   				{
   					transactionManager.Rollback();
   				}
   				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
   			}
		}
		#endregion
		
		#endregion "Custom Methods"
				
		#region DeepLoad methods

		#region DeepLoadByUserIdDocumentId
		/// <summary>
		/// This method is called by all other DeepLoadBy[...] methods.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// Deep Loads the specified <see cref="UserViewAccessToDocumentInfo"/> object.
		/// </summary>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByUserIdDocumentId stored procedure's @UserId parameter.</param>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByUserIdDocumentId stored procedure's @DocumentId parameter.</param>
		/// <param name="deep">If true(recommended), all property collections that are of type <see cref="EntityBase"/> will be retrieved for supporting Type(s). The child types must be manually specified in this implementation!</param>	
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">A strongly-typed list of <see cref="System.Type"/> objects that specifies which property collections should be initialized.
		/// </param>
		/// <returns><see cref="UserViewAccessToDocumentInfo"/> property graph.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserViewAccessToDocumentInfo> DeepLoadByUserIdDocumentId(Int16 _userId, Int32 _documentId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    // Check security context 
			SecurityContext.IsAuthorized("DeepLoadByUserIdDocumentId");
		
			// This flag is read from the current scope but nothing later in the method uses it.
			// The loaded list is the same whether or not a transaction exists.
			bool isSecurityEnabled = ConnectionScope.Current.HasTransaction;
			
			// Declare local collection
			TList<UserViewAccessToDocumentInfo> list = GetByUserIdDocumentId(_userId, _documentId);
			
			// If the lookup's exception was handled and not rethrown, list is null. The method
			// then returns null rather than an empty list.
			if (list != null)
			{
				DeepLoad(list, deep, deepLoadType, childTypes);
			}
			
			return list;
		}
		#endregion
		
		#region DeepLoadByUserId
		/// <summary>
		/// This method is called by all other DeepLoadBy[...] methods.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// Deep Loads the specified <see cref="UserViewAccessToDocumentInfo"/> object.
		/// </summary>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByUserId stored procedure's @UserId parameter.</param>
		/// <param name="deep">If true(recommended), all property collections that are of type <see cref="EntityBase"/> will be retrieved for supporting Type(s). The child types must be manually specified in this implementation!</param>	
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">A strongly-typed list of <see cref="System.Type"/> objects that specifies which property collections should be initialized.
		/// </param>
		/// <returns><see cref="UserViewAccessToDocumentInfo"/> property graph.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserViewAccessToDocumentInfo> DeepLoadByUserId(Int16 _userId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    // Check security context 
			SecurityContext.IsAuthorized("DeepLoadByUserId");
		
			bool isSecurityEnabled = ConnectionScope.Current.HasTransaction;
			
			// Declare local collection
			TList<UserViewAccessToDocumentInfo> list = GetByUserId(_userId);
			
			if (list != null)
			{
				DeepLoad(list, deep, deepLoadType, childTypes);
			}
			
			return list;
		}
		#endregion
		
		#region DeepLoadByDocumentIdUserId
		/// <summary>
		/// This method is called by all other DeepLoadBy[...] methods.
		/// Contains any rules details or file info (the latest checked in version is returned!)
		/// Deep Loads the specified <see cref="UserViewAccessToDocumentInfo"/> object.
		/// </summary>
		/// <param name="_documentId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentIdUserId stored procedure's @DocumentId parameter.</param>
		/// <param name="_userId">Parameter for the UserViewAccessToDocumentInfo_GetByDocumentIdUserId stored procedure's @UserId parameter.</param>
		/// <param name="deep">If true(recommended), all property collections that are of type <see cref="EntityBase"/> will be retrieved for supporting Type(s). The child types must be manually specified in this implementation!</param>	
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">A strongly-typed list of <see cref="System.Type"/> objects that specifies which property collections should be initialized.
		/// </param>
		/// <returns><see cref="UserViewAccessToDocumentInfo"/> property graph.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserViewAccessToDocumentInfo DeepLoadByDocumentIdUserId(Int32 _documentId, Int16 _userId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    // Check security context 
			SecurityContext.IsAuthorized("DeepLoadByDocumentIdUserId");
		
			bool isSecurityEnabled = ConnectionScope.Current.HasTransaction;
			
			// Declare local collection
			UserViewAccessToDocumentInfo entity = GetByDocumentIdUserId(_documentId, _userId);
			
			// A missing row, or a lookup error the policy handled without rethrowing, both give
			// null here. DeepLoad is skipped for either case.
			if (entity == null) return null;

			this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
			
		}
		#endregion
		
		#region DeepLoad		
		/// <summary>
		/// Deep Loads the <see cref="UserViewAccessToDocumentInfo"/> object
		/// using <see cref="DeepLoadType.IncludeChildren"/> as the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entity">The entity.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserViewAccessToDocumentInfo entity)
		{
			// deep is false here, so only the direct children selected by IncludeChildren with an
			// empty type list are loaded. Nothing is loaded recursively.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="UserViewAccessToDocumentInfo"/> object
		/// using <see cref="DeepLoadType.IncludeChildren"/> as the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entity">The <see cref="UserViewAccessToDocumentInfo"/> instance to load.</param>
		/// <param name="deep">If true(recommended), all property collections that are of type <see cref="EntityBase"/> will be retrieved for supporting Type(s). The child types must be manually specified in this implementation!</param>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserViewAccessToDocumentInfo entity, bool deep)
		{
			// An empty childTypes list is passed. Which properties are loaded then depends
			// entirely on the provider's handling of IncludeChildren with no types.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the specified <see cref="UserViewAccessToDocumentInfo"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="UserViewAccessToDocumentInfo"/> instance to load.</param>
		/// <param name="deep">If true(recommended), all property collections that are of type <see cref="EntityBase"/> will be retrieved for supporting Type(s). The child types must be manually specified in this implementation!</param>	
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">A strongly-typed list of <see cref="System.Type"/> objects that specifies which property collections should be initialized.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserViewAccessToDocumentInfo entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Check security context 
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Deep load is a read, so this method never commits. Any transaction it creates is
				// only rolled back on error.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The doubled semicolon is an empty statement and has no effect.
				dataProvider = ConnectionScope.Current.DataProvider;;
				// The entity is filled in place, so the method returns nothing and the caller
				// keeps its own reference.
				dataProvider.UserViewAccessToDocumentInfoProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				// When the policy swallows the error, the entity may be left partly loaded with no
				// signal to the caller.
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;	
				}
			}
		}
		#endregion

		#region DeepLoad Collection
		
		#region DeepLoad
		/// <summary>
		/// Deep Loads the <see cref="UserViewAccessToDocumentInfo"/> object
		/// using <see cref="DeepLoadType.IncludeChildren"/> as the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entityCollection">collection of type <see cref="UserViewAccessToDocumentInfo"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserViewAccessToDocumentInfo> entityCollection)
		{
			// This is the collection counterpart of DeepLoad(entity): non-recursive, with no child
			// types named.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the specified <see cref="UserViewAccessToDocumentInfo"/> collection using <see cref="DeepLoadType.IncludeChildren"/> as the DeepLoadType.
		/// </summary>
		/// <param name="entityCollection"> <see cref="UserViewAccessToDocumentInfo"/> collection to deep load.</param>
		/// <param name="deep">If true(recommended), all property collections that are of type <see cref="EntityBase"/> will be retrieved for supporting Type(s). The child types must be manually specified in this implementation!</param>	
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(TList<UserViewAccessToDocumentInfo> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		#endregion
		
		/// <summary>
		/// Deep Loads the specified <see cref="UserViewAccessToDocumentInfo"/> collection.
		/// </summary>
		/// <param name="entityCollection">the <see cref="UserViewAccessToDocumentInfo"/> instance to load.</param>
		/// <param name="deep">If true(recommended), all property collections that are of type <see cref="EntityBase"/> will be retrieved for supporting Type(s). The child types must be manually specified in this implementation!</param>			
		///	<param name="deepLoadType"><see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">A strongly-typed list of <see cref="System.Type"/> objects that specifies which property collections should be initialized.
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserViewAccessToDocumentInfo> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Check security context 
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;;
				// The provider loads children for each item in the collection in place under the
				// same transaction.
				dataProvider.UserViewAccessToDocumentInfoProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}		
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback(); 
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;	
				}
			}
		}	
		#endregion
		
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the <see cref="UserViewAccessToDocumentInfo"/> object using the default <c>DeepSaveType.IncludeChildren</c> options.
		/// </summary>
		/// <param name="entity">The <see cref="UserViewAccessToDocumentInfo"/> instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserViewAccessToDocumentInfo entity)
		{
			// The default save uses IncludeChildren with no explicit child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the <see cref="UserViewAccessToDocumentInfo"/> object using the default <c>DeepSaveType.IncludeChildren</c> options.
		/// </summary>
		/// <param name="entity">The <see cref="UserViewAccessToDocumentInfo"/> instance to save.</param>				
		///	<param name="deepSaveType"><see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes">A strongly-typed list of <see cref="System.Type"/> objects that specifies which property collections to save while deep saving.</param>
		/// <returns>true if all items are successfully saved to the datasource.</returns>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserViewAccessToDocumentInfo entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Check security context 
			SecurityContext.IsAuthorized("DeepSave");
			
			// This EntityNotValidException is built without the entity's error text, unlike the
			// other write methods.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// DeepSave uses the parameterless overload of ValidateOrCreateTransaction. The
				// single-row writes pass noTranByDefault instead.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider is taken from the current scope after the transaction is set up, so
				// both belong to the same connection scope.
				dataProvider = ConnectionScope.Current.DataProvider;
				// The entity and any children selected by deepSaveType and childTypes are saved in
				// one transaction. A failure in a child rolls back the parent too, unless a caller
				// owns the transaction.
				result = dataProvider.UserViewAccessToDocumentInfoProvider.DeepSave(
					transactionManager, 
					entity, 
					deepSaveType, 
					childTypes
				);

				// Commit only when this call opened the transaction.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
			}

			// False both when the provider reports an incomplete save and when the policy
			// swallowed an error.
			return result;
		}
		
		/// <summary>
		/// Deep Saves the specified <see cref="UserViewAccessToDocumentInfo"/> collection using the default <c>DeepSaveType.IncludeChildren</c> options.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserViewAccessToDocumentInfo"/> instances to save.</param>
		/// <returns>true if all items are successfully saved to the datasource.</returns>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<UserViewAccessToDocumentInfo> entityCollection)
		{
			// The collection is saved with IncludeChildren and an empty child type list.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		

		/// <summary>
		/// Deep Saves the specified <see cref="UserViewAccessToDocumentInfo"/> collection.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserViewAccessToDocumentInfo"/> instances to save.</param>
		///	<param name="deepSaveType"><see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes">A strongly-typed list of <see cref="System.Type"/> objects that specifies which property collections to save while deep saving.</param>
		/// <returns>true if all items are successfully saved to the datasource.</returns>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<UserViewAccessToDocumentInfo> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Check security context 
			SecurityContext.IsAuthorized("DeepSave");

            // The batch is checked as a whole, and no error text is attached here.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "DeepSave");
            }

			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The whole graph of every item in the collection is saved under one transaction.
				result = dataProvider.UserViewAccessToDocumentInfoProvider.DeepSave(
					transactionManager, 
					entityCollection, 
					deepSaveType, 
					childTypes
				);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exceptionObject)
			{
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exceptionObject, layerExceptionPolicy))
				{
					throw;
				}
			}

			return result;
		}
		#endregion
		#endregion Data Methods
		
		#region Custom Methods
		
		#endregion
	
		
		#region Private Members

		// Declare a Type specific SecurityContext
		private static SecurityContext<UserViewAccessToDocumentInfo> securityContext = new SecurityContext<UserViewAccessToDocumentInfo>();
		/// <summary>
		/// This names the Enterprise Library Exception Handling policy that decides, in
		/// HandleException, whether each caught error is rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// False means reads and writes that pass it join an existing transaction where one exists,
		/// rather than forcing a new one.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		#endregion
	}// End Class
	
	#endregion UserViewAccessToDocumentInfoServiceBase
}
