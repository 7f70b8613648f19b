namespace MeltaRex.NetTiers.Services
{
using System;
using System.Data;
using System.ComponentModel;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#region DocumentPropertyTypeRelationshipXdocumentPropertyValueServiceBase
/// <summary>
///	The base class for <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueService"/>.
///	This class provides the fundamental behavoir for its derived service class.
/// </summary>
[CLSCompliant(true)]
[DataObject]
public class DocumentPropertyTypeRelationshipXdocumentPropertyValueServiceBase : ServiceBase<DocumentPropertyTypeRelationshipXdocumentPropertyValue, DocumentPropertyTypeRelationshipXdocumentPropertyValueKey>
{
	#region Constructors

	/// <summary>
	/// The default constructor.
	/// </summary>
	public DocumentPropertyTypeRelationshipXdocumentPropertyValueServiceBase()
    {	
    }

	#endregion Constructors
	
	#region Factory Methods
	/// <summary>
	/// Creates a new <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c> instance.
	/// </summary>
	/// <param name="_propertyTypeRelationshipId">Maps to PropertyTypeRelationshipId column.</param>
	/// <param name="_groupId">Maps to GroupId column.</param>
	/// <param name="_valueId">Maps to ValueId column.</param>
	/// <param name="_typeId">Maps to TypeId column.</param>
	/// <returns>A new <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c> instance.</returns>
	public static DocumentPropertyTypeRelationshipXdocumentPropertyValue CreateDocumentPropertyTypeRelationshipXdocumentPropertyValue(System.Int32 _propertyTypeRelationshipId, System.Int32 _groupId, System.Int32 _valueId, System.Int32 _typeId)
    {
        // This only builds the entity in memory. It does no authorization, validation or
        // persistence, so call Insert or Save to store it.
        var entity = new DocumentPropertyTypeRelationshipXdocumentPropertyValue();		
		entity.PropertyTypeRelationshipId = _propertyTypeRelationshipId;
		entity.GroupId = _groupId;
		entity.ValueId = _valueId;
		entity.TypeId = _typeId;
		return entity;		
    }
	#endregion Factory Methods
			

	#region SecurityContext Members
	
	/// <summary>
	/// The name must match an exception policy in the Enterprise Library configuration. Every catch
	/// block in this class passes it to DomainUtil.HandleException.
	/// </summary>
	private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

	/// <summary>
	/// This value is passed to every ValidateOrCreateTransaction call that takes an argument.
	/// Changing it changes how all of those methods open transactions.
	/// </summary>
	private static readonly bool noTranByDefault = false;

	/// <summary>
	/// This context is static, so every instance of this service and its derived classes shares it.
	/// Each public operation checks it by name before touching the database.
	/// </summary>
	private static SecurityContext<DocumentPropertyTypeRelationshipXdocumentPropertyValue> securityContext = new SecurityContext<DocumentPropertyTypeRelationshipXdocumentPropertyValue>();
	
	/// <summary>
	/// Gets the security context for authorization.
	/// </summary>
	public static SecurityContext<DocumentPropertyTypeRelationshipXdocumentPropertyValue> SecurityContext
	{
		get {return securityContext;}
	}
	
	#endregion
	
	#region Query Methods

	#region GetByPropertyTypeRelationshipId
	/// <summary>
	///		Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(System.Int32 _propertyTypeRelationshipId)
	{
		
		// The check runs before the try block, so an authorization failure reaches the caller
		// directly and is not passed through the exception policy.
		SecurityContext.IsAuthorized("GetByPropertyTypeRelationshipId");
		
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			// The read methods never call Commit. A transaction opened here is left to the
			// connection scope to finish, while one the caller already holds is simply joined.
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			rows = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByPropertyTypeRelationshipId(transationManager, _propertyTypeRelationshipId));
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			// When HandleException returns true the original exception is rethrown with its stack
			// intact. When it returns false the exception is swallowed and the method returns
			// null, so callers must treat a null result as a possible failure and not only as "no
			// rows".
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return rows;
	}

	/// <summary>
	///		Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(System.Int32 _propertyTypeRelationshipId, int start, int pageLength, out int totalCount)
	{		
		
		SecurityContext.IsAuthorized("GetByPropertyTypeRelationshipId");
		
		// An out parameter must be assigned on every path. Setting it to -1 first means that if
		// the provider throws and the policy swallows the exception, the caller gets -1 rather
		// than a stale count, so -1 here means the query did not run.
		totalCount = -1;
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			rows = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByPropertyTypeRelationshipId(transationManager, _propertyTypeRelationshipId, start, pageLength,out totalCount));
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return rows;
	}
	#endregion
	
	#region GetByGroupId
	/// <summary>
	///		Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(System.Int32 _groupId)
	{
		
		SecurityContext.IsAuthorized("GetByGroupId");
		
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			rows = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByGroupId(transationManager, _groupId));
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return rows;
	}

	/// <summary>
	///		Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(System.Int32 _groupId, int start, int pageLength, out int totalCount)
	{		
		
		SecurityContext.IsAuthorized("GetByGroupId");
		
		totalCount = -1;
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			rows = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByGroupId(transationManager, _groupId, start, pageLength,out totalCount));
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return rows;
	}
	#endregion
	
	#region GetByValueId
	/// <summary>
	///		Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(System.Int32 _valueId)
	{
		
		SecurityContext.IsAuthorized("GetByValueId");
		
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			rows = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByValueId(transationManager, _valueId));
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return rows;
	}

	/// <summary>
	///		Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(System.Int32 _valueId, int start, int pageLength, out int totalCount)
	{		
		
		SecurityContext.IsAuthorized("GetByValueId");
		
		totalCount = -1;
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			rows = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByValueId(transationManager, _valueId, start, pageLength,out totalCount));
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return rows;
	}
	#endregion
	

	#region GetById
	/// <summary>
	///		Returns an instance of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public override DocumentPropertyTypeRelationshipXdocumentPropertyValue Get(DocumentPropertyTypeRelationshipXdocumentPropertyValueKey key)
	{
		// A null key throws NullReferenceException here, outside any try block. It bypasses the
		// exception policy and happens before GetById's authorization check.
		return GetById(key.Id);
	}

	/// <summary>
	///		Gets a <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(System.Int32 _id)
	{
		
		SecurityContext.IsAuthorized("GetById");
		
		DocumentPropertyTypeRelationshipXdocumentPropertyValue entity = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			entity = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetById(transationManager, _id);	
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return entity;
	}

	/// <summary>
	///		Gets a <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
	{		
		
		SecurityContext.IsAuthorized("GetById");
		
		totalCount = -1;
		DocumentPropertyTypeRelationshipXdocumentPropertyValue entity = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			entity = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetById(transationManager, _id, start, pageLength, out totalCount);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return entity;
	}
	#endregion
	
	
	#region GetByGroupIdValueIdTypeId
	/// <summary>
	///		Gets a <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(System.Int32 _groupId, System.Int32 _valueId, System.Int32 _typeId)
	{
		
		// Together the three keys identify at most one row, which is why a single entity is
		// returned rather than a list.
		SecurityContext.IsAuthorized("GetByGroupIdValueIdTypeId");
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		DocumentPropertyTypeRelationshipXdocumentPropertyValue entity = null;
		
		try
		{
			// Use the derived class to leverage possible runtime-type behavior
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			entity = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByGroupIdValueIdTypeId(transationManager, _groupId, _valueId, _typeId);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return entity;
	}
	
	/// <summary>
	///		Gets a <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.
	/// </summary>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(System.Int32 _groupId, System.Int32 _valueId, System.Int32 _typeId, int start, int pageLength, out int totalCount)
	{		
		
		SecurityContext.IsAuthorized("GetByGroupIdValueIdTypeId");
		
		totalCount = -1;
		DocumentPropertyTypeRelationshipXdocumentPropertyValue entity = null;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// Use the derived class to leverage possible runtime-type behavior
			entity = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByGroupIdValueIdTypeId(transationManager, _groupId, _valueId, _typeId, start, pageLength, out totalCount);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		return entity;
	}
	#endregion
	
	
	#region GetAll

	/// <summary>
	/// 	Gets All DocumentPropertyTypeRelationshipXdocumentPropertyValue objects.
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public override TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetAll()
	{
	    // The authorization name here is shared with the paged GetAll overload, so one permission
	    // covers both.
	    SecurityContext.IsAuthorized("GetAll");

		// Create instance of provider for shorter access syntax
		NetTiersProvider DataRepository = null;	
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
		TransactionManager transationManager = null;
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			rows = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetAll(transationManager);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen ) transationManager.Rollback();
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return rows;
	}
	
	/// <summary>
	/// 	Gets All DocumentPropertyTypeRelationshipXdocumentPropertyValue objects.
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetAll(int start, int pageLength, out int totalCount)
	{
        SecurityContext.IsAuthorized("GetAll");

		totalCount = -1;
		// Create instance of provider for shorter access syntax
		NetTiersProvider DataRepository = null;	
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
		TransactionManager transationManager = null;
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			rows = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetAll(transationManager, start, pageLength, out totalCount);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen ) transationManager.Rollback();
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return rows;
	}		
	#endregion

	
	#region GetPaged

	#region GetPaged - throws exception
	/// <summary>
	/// 	Gets a page of DocumentPropertyTypeRelationshipXdocumentPropertyValue objects.
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetPaged(out int totalCount)
	{
	    // Start 0 with a page length of Int32.MaxValue asks for every row as one page. For
	    // example, 120 matching rows come back together with totalCount 120.
	    return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
	}
	
	/// <summary>
	/// 	Gets a page of DocumentPropertyTypeRelationshipXdocumentPropertyValue objects.
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetPaged(int start, int pageLength, out int totalCount)
	{
	    // Null whereClause and orderBy are passed through to the provider unchanged.
	    return GetPaged(null, null, start, pageLength , out totalCount);
	}

	/// <summary>
	/// Gets a page of DocumentPropertyTypeRelationshipXdocumentPropertyValue objects.
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public override TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
	{
	    // The whereClause is passed to the provider unchanged. It must already be a valid SQL
	    // condition, or null for no filter.
	    SecurityContext.IsAuthorized("GetPaged");

		totalCount = -1;
		// Create instance of provider for shorter access syntax
		NetTiersProvider DataRepository = null;	
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
		TransactionManager transationManager = null;
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			rows = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetPaged(transationManager, whereClause, orderBy, start, pageLength, out totalCount);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen ) 
				transationManager.Rollback();
			
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return rows;
	}

	/// <summary>
	/// Gets a count of DocumentPropertyTypeRelationshipXdocumentPropertyValue objects.
	/// </summary>
	/// <param name="whereClause">A valid SQL where clause.</param>
	/// <param name="totalCount">Out. Number of rows returned.</param>
	/// <returns>The number of matching rows.</returns>
	public int GetTotalItems(string whereClause, out int totalCount)
	{
		// The returned rows are discarded and only the count is used. The whole matching set is
		// still read, because the page length is Int32.MaxValue.
		GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
		// This returns the same value as the out parameter, or -1 if the query failed and the
		// policy swallowed the exception.
		return totalCount;
	}
	#endregion
	
	#endregion GetPaged
	
	#region Find
	#region FindMethods
	
	/// <summary>
	///		Search By Criteria
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Find(string whereClause)
	{
		SecurityContext.IsAuthorized("Find");

		// Create instance of provider for shorter access syntax
		NetTiersProvider DataRepository = null;	
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
		TransactionManager transationManager = null;
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// The whereClause string goes straight to the provider as a SQL condition, with no
			// parameters.
			rows = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Find(transationManager, whereClause);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen ) transationManager.Rollback();
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return rows ;
	}

	/// <summary>
	///		Search By Criteria
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public override TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Find(string whereClause, int start, int pageLength, out int totalCount)
	{
		SecurityContext.IsAuthorized("Find");

		totalCount = -1;
		// Create instance of provider for shorter access syntax
		NetTiersProvider DataRepository = null;	
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
		TransactionManager transationManager = null;
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// The count is -1 if the provider call never completes.
			rows = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Find(transationManager, whereClause, start, pageLength, out totalCount);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen) 
				transationManager.Rollback();
			
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return rows ;
	}
	
	/// <summary>
	///		Search By Criteria
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Find(IFilterParameterCollection parameters)
	{
		// The cast picks the string orderBy overload. A null orderBy is passed on to the provider
		// unchanged.
		return Find(parameters, (string)null);
	}
	
	/// <summary>
	///		Search By Criteria
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
	{
		// A null sortColumns throws NullReferenceException here, outside the exception policy and
		// before the "Find" authorization check.
		return Find(parameters, sortColumns.ToString());
	}
	
	/// <summary>
	///		Search By Criteria
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy)
	{
		SecurityContext.IsAuthorized("Find");

		TransactionManager transationManager = null;
		// Create instance of provider for shorter access syntax
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
		NetTiersProvider DataRepository = null;			
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// The filter parameters and orderBy are handed to the provider as given. Their format
			// is the provider's to interpret.
			rows = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Find(transationManager, parameters, orderBy);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen ) transationManager.Rollback();
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return rows ;
	}
	
	/// <summary>
	///		Search By Criteria
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
	{
		// This has the same null behaviour for sortColumns. The count out parameter is assigned
		// only by the overload this delegates to.
		return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
	}

	/// <summary>
	///		Search By Criteria
	/// </summary>
	/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
	{
		SecurityContext.IsAuthorized("Find");
		// The count is set before the try block so it is defined even when the exception is
		// swallowed.
		count = -1;
			
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows = null;
		
		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			rows = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Find(transationManager, parameters, orderBy, start, pageLength, out count);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen ) 
				transationManager.Rollback();
			
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return rows ;
	}
	
	#endregion FindMethods
	
	#endregion
	
	#endregion Query Methods
	
	#region Insert
	/// <summary>
	///		Adds a new record into the DocumentPropertyTypeRelationshipXdocumentPropertyValue table. Returns bool indicating success or failure.
	/// </summary>
	/// <param name="entity">DocumentPropertyTypeRelationshipXdocumentPropertyValue object to be inserted.</param>
	/// <returns>bool indicating success or failure.</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
	public override bool Insert(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
	{
		
		SecurityContext.IsAuthorized("Insert");

		/* Enforce Business Rules
		 *  - Ensure the DocumentPropertyTypeRelationshipXdocumentPropertyValue object is valid.
		 */
		if (! entity.IsValid )
			throw new EntityNotValidException(entity, "Insert", entity.Error);

		var result = false;

		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			// This must be read before ValidateOrCreateTransaction. Afterwards a transaction
			// always exists, and the flag is what tells this method whether it opened the
			// transaction itself.
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			result = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Insert(transationManager, entity);

			// This commits only a transaction this call opened. If the caller already had one, the
			// insert stays uncommitted inside it so the caller can commit or roll back the whole
			// unit of work.
			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			// The rollback affects the whole transaction, including one the caller opened. After a
			// failure here the caller's earlier work in the same scope is undone too.
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}

		return result;
	}
		
	/// <summary>
	///	 Inserts multiple rows into the DocumentPropertyTypeRelationshipXdocumentPropertyValue table. 
	/// </summary>
	/// <param name="entityCollection">TList{DocumentPropertyTypeRelationshipXdocumentPropertyValue} collection of rows to be inserted.</param>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Insert(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection)
	{
		
		SecurityContext.IsAuthorized("Insert");

		#region Enforce Business Rules

		// The entire collection is validated first. One invalid item rejects the whole batch
		// before any row is written, and the error text gathers every item's errors.
		if ( !entityCollection.IsValid )
		{
			throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
		}

		#endregion
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			// Any identity values the provider assigns are written back into these same instances,
			// which is why the collection itself is returned.
			DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Insert(transationManager, entityCollection);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		// This returns the same collection instance that was passed in, not a reloaded copy. It is
		// returned even when the exception policy swallowed a failure.
		return entityCollection;			
	}

	#endregion Insert
	
	#region Update
	/// <summary>
	///		Updates an existing row in the DocumentPropertyTypeRelationshipXdocumentPropertyValue table. Returns true if succeeds false otherwise.
	/// </summary>
	/// <param name="entity">DocumentPropertyTypeRelationshipXdocumentPropertyValue object to be updated.</param>
	/// <returns>bool indicating success or failure.</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public override bool Update(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
	{
		
		SecurityContext.IsAuthorized("Update");

		/* Enforce Business Rules
		 *  - Ensure the DocumentPropertyTypeRelationshipXdocumentPropertyValue object is valid.
		 */
		if (! entity.IsValid )
			throw new EntityNotValidException(entity, "Update", entity.Error);

		var result = false;

		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			// This returns false when the provider reports that no row was updated, for example if
			// the row is no longer there.
			result = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Update(transationManager, entity);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}

		return result;
	}
	
	/// <summary>
	///   Updates multiple rows in Database.
	///   Returns the collection that was passed in.
	/// </summary>
	/// <param name="entityCollection">TList{DocumentPropertyTypeRelationshipXdocumentPropertyValue} collection of rows to be updated.</param>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Update(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection)
	{

		SecurityContext.IsAuthorized("Update");

		#region Enforce Business Rules

		if ( !entityCollection.IsValid )
		{
			throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
		}

		#endregion
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			// The provider's return value is ignored, so success is signalled only by the absence
			// of an exception.
			DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Update(transationManager, entityCollection);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return entityCollection;	
	}
		
	#endregion Update
	
	#region Save
	/// <summary>
	///		Saves a row in the DocumentPropertyTypeRelationshipXdocumentPropertyValue table.
	/// </summary>
	/// <param name="entity">DocumentPropertyTypeRelationshipXdocumentPropertyValue object to be saved.</param>
	/// <returns>The saved entity.</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public override DocumentPropertyTypeRelationshipXdocumentPropertyValue Save(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
	{
		
		SecurityContext.IsAuthorized("Save");

		/* Enforce Business Rules
		 *  - Ensure the DocumentPropertyTypeRelationshipXdocumentPropertyValue object is valid.
		 */
		if (! entity.IsValid )
			throw new EntityNotValidException(entity, "Save", entity.Error);

		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			// The provider decides whether this becomes an insert, an update or a delete. The same
			// entity instance is returned.
			DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Save(transationManager, entity);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return entity;
	}

	/// <summary>
	///   Save multiple rows in Database.
	///   Returns the collection that was passed in.
	/// </summary>
	/// <param name="entityCollection">TList{DocumentPropertyTypeRelationshipXdocumentPropertyValue} collection of rows to be saved.</param>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Save(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection)
	{

		SecurityContext.IsAuthorized("Save");

		#region Enforce Business Rules

		if ( !entityCollection.IsValid )
		{
			throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
		}

		#endregion
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			// A single transaction covers the whole collection when this call opened it, so a
			// failure rolls back every item.
			DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Save(transationManager, entityCollection);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return entityCollection;
	}
	#endregion Save
	

	#region Delete

	#region Delete Methods

	/// <summary>
	///	 Deletes a row from the DocumentPropertyTypeRelationshipXdocumentPropertyValue table. 
	/// </summary>
	/// <param name="entity">DocumentPropertyTypeRelationshipXdocumentPropertyValue object to be deleted.</param>
	/// <returns>Returns true if operation suceeds.</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
	public override bool Delete(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
	{
		
		SecurityContext.IsAuthorized("Delete");

		/* Enforce Business Rules
		 *  - Ensure the DocumentPropertyTypeRelationshipXdocumentPropertyValue object is valid.
		 */
		if (! entity.IsValid )
			throw new EntityNotValidException(entity, "Delete", entity.Error);

		var result = false;

		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			// The entity must pass validation even to be deleted, so an entity that fails
			// validation cannot be removed through this overload. Delete by id skips that check.
			result = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Delete(transationManager, entity);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return result;
	}

	/// <summary>
	///   Deletes multiple rows in Database.
	///   Returns the collection that was passed in.
	/// </summary>
	/// <param name="entityCollection">TList{DocumentPropertyTypeRelationshipXdocumentPropertyValue} collection of rows to be deleted.</param>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
	public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Delete(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection)
	{
	    SecurityContext.IsAuthorized("Delete");
	    
	    // One invalid item blocks deleting every item in the collection.
	    if (!entityCollection.IsValid)
	    {
	        throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
	    }
	
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			var DataRepository = ConnectionScope.Current.DataProvider;
			DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Delete(transationManager, entityCollection);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return entityCollection;
	}
	
	/// <summary>
	///	 Deletes a row from the DocumentPropertyTypeRelationshipXdocumentPropertyValue table. 
	/// </summary>
	/// <param name="key">Primary Key.</param>
	/// <returns>Returns true if operation suceeds.</returns>
	public bool Delete(DocumentPropertyTypeRelationshipXdocumentPropertyValueKey key)
	{
		// A null key throws here before the "Delete" authorization check runs.
		return Delete(key.Id);
	}

	/// <summary>
	///	 Deletes a row from the DocumentPropertyTypeRelationshipXdocumentPropertyValue table. 
	/// </summary>
	/// <param name="_id">. Primary Key.</param>
	/// <returns>Returns true if operation suceeds.</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
	public virtual bool Delete(System.Int32 _id)
	{
		
		SecurityContext.IsAuthorized("Delete");

		bool result = false;
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;

		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			// This uses the parameterless ValidateOrCreateTransaction overload rather than passing
			// noTranByDefault, unlike the single-entity Delete.
			transationManager = ConnectionScope.ValidateOrCreateTransaction();
			var DataRepository = ConnectionScope.Current.DataProvider;
			// Deleting by id does no validation, so the row is removed whatever state an in-memory
			// copy of it is in.
			result = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Delete(transationManager, _id);

			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return result;
	}


	#endregion Delete Methods

	#endregion

	#region Custom Methods
	
///<summary>
/// Gets the existing relationships for the given type, value and property type relationship.
///</summary>
///<param name="typeId">The type id.</param>
///<param name="valueId">The value id.</param>
///<param name="propertyTypeRelationshipId">The property type relationship id.</param>
///<param name="numOfItems">The number of items.</param>
///<returns>A <see cref="DataSet"/></returns>
public virtual DataSet GetExistingRelationships(int? typeId, long? valueId, int? propertyTypeRelationshipId, int? numOfItems)
{
	SecurityContext.IsAuthorized("GetExistingRelationships");
	
	// Create instance of provider for shorter access syntax	
	bool hasTransaction = false;
	DataSet dataSet = null;
	TransactionManager transactionManager = null;
	NetTiersProvider dataRepository = null;
	
	try
	{
		hasTransaction = ConnectionScope.Current.HasTransaction;
		transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		dataRepository = ConnectionScope.Current.DataProvider;
		// Null filter arguments are passed through as null. What null means for each filter is
		// decided by the provider.
		dataSet = dataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetExistingRelationships(transactionManager, typeId, valueId, propertyTypeRelationshipId, numOfItems);
	}
	catch(Exception ex)
	{
		if ( null != transactionManager && transactionManager.IsOpen )
		{
			transactionManager.Rollback();
		}
		
		if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
	}
	
	// The DataSet is returned untyped. Its tables and columns are defined by the provider query,
	// not by this entity.
	return dataSet;
}

/// <summary>
/// Gets a page of the existing relationships for the given type, value and property type relationship.
/// </summary>
///<param name="typeId">The type id.</param>
///<param name="valueId">The value id.</param>
///<param name="propertyTypeRelationshipId">The property type relationship id.</param>
///<param name="numOfItems">The number of items.</param>
///<param name="start">Row number at which to start reading.</param>
///<param name="pageLength">Number of rows to return.</param>
///<returns>A <see cref="DataSet"/></returns>
public virtual DataSet GetExistingRelationships(int? typeId, long? valueId, int? propertyTypeRelationshipId, int? numOfItems, int start, int pageLength)
{
	SecurityContext.IsAuthorized("GetExistingRelationships");
	
	// Create instance of provider for shorter access syntax	
	bool hasTransaction = false;
	DataSet dataSet = null;
	TransactionManager transactionManager = null;
	NetTiersProvider dataRepository = null;
	
	try
	{
		hasTransaction = ConnectionScope.Current.HasTransaction;
		transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		dataRepository = ConnectionScope.Current.DataProvider;
		
		// The provider overload takes start and pageLength before the filter arguments, which is
		// the reverse of this method's parameter order.
		dataSet = dataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetExistingRelationships(transactionManager, start, pageLength, typeId, valueId, propertyTypeRelationshipId, numOfItems);
	}
	catch(Exception ex)
	{
		if ( null != transactionManager && transactionManager.IsOpen )
		{
			transactionManager.Rollback();
		}
		
		if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
	}
	
	return dataSet;
}	
	
	#endregion Custom Methods

#region DeepLoad Methods

		
	#region DeepLoad By PK

	/// <summary>
	/// 	<para>Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.</para>
	/// </summary>
	/// <param name="_id">Primary Key..</param>
	/// <param name="deep">
	///		<para>Gets a value indicating whether all nested data objects in the object graph should be loaded also.</para>
	///		<remarks>
	///			Setting this value to true will cause the method to read an additional n-number of ancestors.<br/><br/>
	///			For example, it might include category and subcategory members, tax history, item master, and so on.
	///		</remarks>
	/// </param>
	/// <param name="deepLoadType">
	///		<para>Deep load method to use</para>
	///		<remarks>
	///		<b>IncludeChildren</b>: Add specified child Type objects.<br/><br/>
	///		<b>ExcludeChildren</b>: Controls which child Property Objects not to load (marked as false) besides the specified ones (marked as true).<br/><br/>
	///		<b>Exhaustive</b>: Deep Loads all child Properties.
	///		</remarks>
	/// </param>
	/// <param name="childTypes"><para>DocumentPropertyTypeRelationshipXdocumentPropertyValue Property Types to include or exclude (based on the <see cref="DeepLoadType"/>).</para>
	/// <b>Valid Property Types for DocumentPropertyTypeRelationshipXdocumentPropertyValue are:</b>	
	/// <list type="bullet">
		///	<item>
		/// <description> HasEntity</description>
		///	</item>
	/// </list>
	/// </param>
	/// <returns><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.</returns>
	/// <remarks>
	///		DeepLoad will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>.
	/// </remarks>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
	{
		SecurityContext.IsAuthorized("DeepLoadById");
		
		bool hasTransaction = ConnectionScope.Current.HasTransaction;
		
		// GetById runs its own "GetById" authorization check and opens its own transaction scope.
		// The caller therefore needs both the "DeepLoadById" and "GetById" permissions, and then
		// "DeepLoad" for the call below.
		DocumentPropertyTypeRelationshipXdocumentPropertyValue entity = GetById(_id);
		
		// When no row has that id, no deep load is attempted and null is returned.
		if (entity != null)
		{
			// Manditory Deep Loads
			DeepLoad(entity, deep, deepLoadType, childTypes);
		}
		return entity;
	}
	
	/// <summary>
	/// 	<para>Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.</para>
	/// </summary>
	/// <param name="_groupId">Key.</param>
	/// <param name="_valueId">Key.</param>
	/// <param name="_typeId">Key.</param>
	/// <param name="deep">
	///		<para>Gets a boolean value indicating whether to free all nested data objects in the object graph also.</para>
	///		<remarks>
	///			Setting this value to true will cause the method to read an additional n-number of ancestors.<br/><br/>
	///			For example, it might include category and subcategory members, tax history, item master, and so on.
	///		</remarks>
	/// </param>
	/// <param name="deepLoadType">
	///		<para>Deep load method to use</para>
	///		<remarks>
	///		<b>IncludeChildren</b>: Add specified child Type objects.<br/><br/>
	///		<b>ExcludeChildren</b>: Controls which child Property Objects not to load (marked as false) besides the specified ones (marked as true).<br/><br/>
	///		<b>Exhaustive</b>: Deep Loads all child Properties.
	///		</remarks>
	/// </param>
	/// <param name="childTypes"><para>DocumentPropertyTypeRelationshipXdocumentPropertyValue Property Types to include or exclude (based on the <see cref="DeepLoadType"/>).</para>
	/// <b>Valid Property Types for DocumentPropertyTypeRelationshipXdocumentPropertyValue are:</b>	
	/// <list type="bullet">
		///	<item>
		/// <description> HasEntity</description>
		///	</item>
	/// </list>
	/// </param>
	/// <returns><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.</returns>
	/// <remarks>
	///		DeepLoad will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>.
	/// </remarks>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue DeepLoadByGroupIdValueIdTypeId(System.Int32 _groupId, System.Int32 _valueId, System.Int32 _typeId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
	{
		SecurityContext.IsAuthorized("DeepLoadByGroupIdValueIdTypeId");
		
		bool hasTransaction = ConnectionScope.Current.HasTransaction;
		
		// This needs the "GetByGroupIdValueIdTypeId" permission in addition to
		// "DeepLoadByGroupIdValueIdTypeId".
		DocumentPropertyTypeRelationshipXdocumentPropertyValue entity = GetByGroupIdValueIdTypeId(_groupId, _valueId, _typeId);
		
		// When no row matches the three keys, null is returned without a deep load.
		if (entity != null)
		{
			// Manditory Deep Loads
			DeepLoad(entity, deep, deepLoadType, childTypes);
		}
		return entity;
	}
	
	#endregion DeepLoad By PK

	#region DeepLoad

	/// <summary>
	///		Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
	/// </summary>
	/// <param name="entity"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <remarks>
	///		DeepLoad will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>.
	/// </remarks>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual void DeepLoad(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
	{
		// IncludeChildren with no child types and deep false asks the provider to load nothing
		// beyond what it loads by default.
		DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
	}
	
	/// <summary>
	///		Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
	/// </summary>
	/// <param name="entity"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <param name="deep">
	///		<para>Gets a value indicating whether all nested data objects in the object graph should be loaded also.</para>
	///		<remarks>
	///			Setting this value to true will cause the method to read an additional n-number of ancestors.<br/><br/>
	///			For example, it might include category and subcategory members, tax history, item master, and so on.
	///		</remarks>
	/// </param>
	/// <remarks>
	///		DeepLoad will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>.
	/// </remarks>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual void DeepLoad(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity, bool deep)
	{
		DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
	}
		
	/// <summary>
	/// Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
	/// </summary>
	/// <param name="entity"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <param name="deep">
	///		<para>Gets a value indicating whether all nested data objects in the object graph should be loaded also.</para>
	///		<remarks>
	///			Setting this value to true will cause the method to read an additional n-number of ancestors.<br/><br/>
	///			For example, it might include category and subcategory members, tax history, item master, and so on.
	///		</remarks>
	/// </param>
	/// <param name="deepLoadType">
	///		<para>Deep load method to use</para>
	///		<remarks>
	///		<b>IncludeChildren</b>: Add specified child Type objects.<br/><br/>
	///		<b>ExcludeChildren</b>: Controls which child Property Objects not to load (marked as false) besides the specified ones (marked as true).<br/><br/>
	///		<b>Exhaustive</b>: Deep Loads all child Properties.
	///		</remarks>
	/// </param>
	/// <param name="childTypes"><para>DocumentPropertyTypeRelationshipXdocumentPropertyValue Property Types to include or exclude (based on the <see cref="DeepLoadType"/>).</para>
	/// <b>Valid Property Types for DocumentPropertyTypeRelationshipXdocumentPropertyValue are:</b>	
	/// <list type="bullet">
		///	<item>
		/// <description> HasEntity</description>
		///	</item>
	/// </list>
	/// </param>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual void DeepLoad(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
	{
		// Only the "DeepLoad" permission is checked here. Callers that reach this through
		// DeepLoadById will also have been checked for GetById.
		SecurityContext.IsAuthorized("DeepLoad");
		
		// Create instance of provider for shorter access syntax	
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	

		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// The entity is filled in place and nothing is returned. After a swallowed failure it
			// may be only partly loaded.
			DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepLoad(transationManager, entity, deep, deepLoadType, childTypes);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
	}

	/// <summary>
	///		Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
	/// </summary>
	/// <param name="entityCollection"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <remarks>
	///		DeepLoad will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>.
	/// </remarks>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual void DeepLoad(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection)
	{
	    DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
	}
	
	/// <summary>
	///		Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
	/// </summary>
	/// <param name="entityCollection"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <param name="deep">
	///		<para>Gets a value indicating whether all nested data objects in the object graph should be loaded also.</para>
	///		<remarks>
	///			Setting this value to true will cause the method to read an additional n-number of ancestors.<br/><br/>
	///			For example, it might include category and subcategory members, tax history, item master, and so on.
	///		</remarks>
	/// </param>
	/// <remarks>
	///		DeepLoad will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>.
	/// </remarks>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
	public virtual void DeepLoad(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection, bool deep)
	{
	    DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
	}
		
	/// <summary>
	///		Deep Loads the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
	/// </summary>
	/// <param name="entityCollection"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <param name="deep">
	///		<para>Gets a value indicating whether all nested data objects in the object graph should be loaded also.</para>
	///		<remarks>
	///			Setting this value to true will cause the method to read an additional n-number of ancestors.<br/><br/>
	///			For example, it might include category and subcategory members, tax history, item master, and so on.
	///		</remarks>
	/// </param>
	/// <param name="deepLoadType">
	///		<para>Deep load method to use</para>
	///		<remarks>
	///		<b>IncludeChildren</b>: Add specified child Type objects.<br/><br/>
	///		<b>ExcludeChildren</b>: Controls which child Property Objects not to load (marked as false) besides the specified ones (marked as true).<br/><br/>
	///		<b>Exhaustive</b>: Deep Loads all child Properties.
	///		</remarks>
	/// </param>
	/// <param name="childTypes"><para>DocumentPropertyTypeRelationshipXdocumentPropertyValue Property Types to include or exclude (based on the <see cref="DeepLoadType"/>).</para>
	/// <b>Valid Property Types for DocumentPropertyTypeRelationshipXdocumentPropertyValue are:</b>	
	/// <list type="bullet">
		///	<item>
		/// <description> HasEntity</description>
		///	</item>
	/// </list>
	/// </param>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
	public override void DeepLoad(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
	{
		// The entityCollection must not be null, because the provider walks each item in it.
		SecurityContext.IsAuthorized("DeepLoad");
		
		// Create instance of provider for shorter access syntax	
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;	

		try
		{
			transationManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			DataRepository = ConnectionScope.Current.DataProvider;
			// The collection is loaded in place. A swallowed failure can leave some items loaded
			// and others not.
			DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepLoad(transationManager, entityCollection, deep, deepLoadType, childTypes);
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
	}
	#endregion
	
	#endregion

	#region DeepSave Methods

	/// <summary>
	/// Deep Save <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/>
	/// </summary>
	/// <param name="entity"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <remarks>
	///		DeepSave will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>. To save all class properties .
	/// </remarks>
	/// <returns>Success Flag</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public override bool DeepSave(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
	{
		// This saves with no child types listed, which leaves it to the provider to decide how
		// much of the graph is written.
		return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
	}

	/// <summary>
	/// Deep Save <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/>
	/// </summary>
	/// <param name="entity"><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance</param>
	/// <param name="deepSaveType">
	///		<para>Deep loads the specified child Type objects.</para>
	///		<remarks>
	///		The Generic DeepSaveType has been added for the fact that in code you can't pass any 
	///		Nullable parameter for a input of Enum.
	///		</remarks>
	///	</param>
	/// <param name="childTypes"><para>DocumentPropertyTypeRelationshipXdocumentPropertyValue Property Types to include or exclude (based on the <see cref="DeepLoadType"/>).</para>
	/// <b>Valid Property Types for DocumentPropertyTypeRelationshipXdocumentPropertyValue are:</b>	
	/// <list type="bullet">
		///	<item>
		/// <description> HasEntity</description>
		///	</item>
	/// </list>
	/// </param>
	/// <remarks>
	///		DeepSave will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>. To save all class properties .
	/// </remarks>
	/// <returns>Success Flag</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public override bool DeepSave(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity, DeepSaveType deepSaveType, params Type[] childTypes)
	{
		SecurityContext.IsAuthorized("DeepSave");

		// Enforce Business Rules
		if (!entity.IsValid)
		{
			// Unlike Insert, Update and Save, no error text is passed, so the exception carries
			// only the entity and the operation name.
			throw new EntityNotValidException(entity, "DeepSave");
		}
		
		bool result = false;
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;
		
		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			// This also uses the parameterless overload. The commit below still happens only when
			// no transaction existed beforehand.
			transationManager = ConnectionScope.ValidateOrCreateTransaction();
			DataRepository = ConnectionScope.Current.DataProvider;
			// The result is false when the provider reports failure. It is also false when an
			// exception was swallowed by the policy.
			result = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepSave(transationManager, entity, deepSaveType, childTypes);
			
			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		return result;
	}
	
	/// <summary>
	/// Deep Save <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/>
	/// </summary>
	/// <param name="entityCollection">TList{DocumentPropertyTypeRelationshipXdocumentPropertyValue} collection of rows to be saved.</param>
	/// <remarks>
	///		DeepSave will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>. To save all class properties.
	/// </remarks>
	/// <returns>Success Flag</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public virtual bool DeepSave(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection)
	{
		return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
	}
	/// <summary>
	/// Deep Save <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/>
	/// </summary>
	/// <param name="entityCollection">TList{DocumentPropertyTypeRelationshipXdocumentPropertyValue} collection of rows to be saved.</param>
	/// <param name="deepSaveType">
	///		<para>Deep loads of the specified child Type objects.</para>
	///		<remarks>
	///		The Generic DeepSaveType has been added for the fact that in code you can't pass any 
	///		Nullable parameter for a input of Enum.
	///		</remarks>
	///	</param>
	/// <param name="childTypes"><para>DocumentPropertyTypeRelationshipXdocumentPropertyValue Property Types to include or exclude (based on the <see cref="DeepLoadType"/>).</para>
	/// <b>Valid Property Types for DocumentPropertyTypeRelationshipXdocumentPropertyValue are:</b>	
	/// <list type="bullet">
		///	<item>
		/// <description> HasEntity</description>
		///	</item>
	/// </list>
	/// </param>
	/// <remarks>
	///		DeepSave will recursively walk the graph of all records related to <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c>. To save all class properties 
	/// </remarks>
	/// <returns>Success Flag</returns>
	[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
	public override bool DeepSave(TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
	{
		SecurityContext.IsAuthorized("DeepSave");
		
		// Validation covers every item in the collection before any item is saved.
		if (!entityCollection.IsValid)
		{
			// No error list is gathered here, so the exception does not say which items in the
			// collection failed.
			throw new EntityNotValidException(entityCollection, "DeepSave");
		}
		
		bool result = false;
		
		// Create instance of provider for shorter access syntax
		TransactionManager transationManager = null;
		NetTiersProvider DataRepository = null;
		
		var hasTransaction = false;
	

		try
		{
			hasTransaction = ConnectionScope.Current.HasTransaction;
			transationManager = ConnectionScope.ValidateOrCreateTransaction();
			DataRepository = ConnectionScope.Current.DataProvider;
			result = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepSave(transationManager, entityCollection, deepSaveType, childTypes);
			// This commits only if this call opened the transaction, so a deep save inside a
			// caller's transaction stays pending until the caller commits.
			if ( !hasTransaction && transationManager != null && transationManager.IsOpen ) 
				transationManager.Commit();
		}
		catch(Exception ex)
		{
			if ( null != transationManager && transationManager.IsOpen )
			{
				transationManager.Rollback();
			}
			if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
		}
		
		// The result stays false if the policy swallowed an exception. In that case the
		// transaction has already been rolled back.
		return result;
	}
	
	#endregion DeepSave Methods
	
} // end class
#endregion DocumentPropertyTypeRelationshipXdocumentPropertyValueServiceBase
} // end namespace
