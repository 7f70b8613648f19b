using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base service class for <see cref="DocumentPropertyValueXuserInfo"/> related operations.
	/// It encapsulates the "entry points" to perform operations of this type against the DataRepository.
	/// These operations are wrapped into a Transaction and benefit from the features encapsulated in the DataRepository.
	/// </summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfoServiceBase : ServiceBase<DocumentPropertyValueXuserInfo, DocumentPropertyValueXuserInfoKey>
	{
		/// <summary>
		/// Create a new instance of the <see cref="DocumentPropertyValueXuserInfo"/> Type
		/// </summary>
		public static DocumentPropertyValueXuserInfo CreateDocumentPropertyValueXuserInfo(Int32 _valueId, Int16 _userId)
		{
			DocumentPropertyValueXuserInfo newInstance = new DocumentPropertyValueXuserInfo();
			newInstance.ValueId = _valueId;
			newInstance.UserId = _userId;
			return newInstance;
		}

		/// <summary>
		/// Create SecurityContext instance
		/// </summary>
		public static SecurityContext<DocumentPropertyValueXuserInfo> SecurityContext 
		{ 
			get {return securityContext;} 
		}

		#region Custom Getters

	#region GetByValueId
	
		/// <summary>
		/// 	Gets DocumentPropertyValueXuserInfo objects from the datasource by ValueId key.
		///		If the entity is not found, an empty collection is returned.
		/// </summary>
		/// <remarks>
		///		Gets DocumentPropertyValueXuserInfo objects from the datasource by ValueId key.
		///		If the entity is not found, an empty collection is returned.
		/// </remarks>
		/// <param name="_valueId"></param>
		/// <returns>Returns a collection of <see cref="DocumentPropertyValueXuserInfo"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueXuserInfo> GetByValueId(Int32 _valueId)
		{
			SecurityContext.IsAuthorized("GetByValueId");
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = new TList<DocumentPropertyValueXuserInfo>(provider.DocumentPropertyValueXuserInfoProvider.GetByValueId(transactionManager, _valueId));
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            
			return ret;
		}
		
		/// <summary>
		/// 	Gets DocumentPropertyValueXuserInfo objects from the datasource by ValueId key.
		///		If the entity is not found, an empty collection is returned.
		/// </summary>
		/// <remarks>
		///		Gets DocumentPropertyValueXuserInfo objects from the datasource by ValueId key.
		///		If the entity is not found, an empty collection is returned.
		/// </remarks>
		/// <param name="_valueId"></param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be fetched.</param>
		/// <param name="totalCount">Total number of records</param>
		/// <returns>Returns a collection of <see cref="DocumentPropertyValueXuserInfo"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueXuserInfo> GetByValueId(Int32 _valueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByValueId");
			totalCount = -1;
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = new TList<DocumentPropertyValueXuserInfo>(provider.DocumentPropertyValueXuserInfoProvider.GetByValueId(transactionManager, _valueId, start, pageLength, out totalCount));
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            
			return ret;
		}
		
	#endregion
	
	#region GetByUserId
	
		/// <summary>
		/// 	Gets DocumentPropertyValueXuserInfo objects from the datasource by UserId key.
		///		If the entity is not found, an empty collection is returned.
		/// </summary>
		/// <remarks>
		///		Gets DocumentPropertyValueXuserInfo objects from the datasource by UserId key.
		///		If the entity is not found, an empty collection is returned.
		/// </remarks>
		/// <param name="_userId"></param>
		/// <returns>Returns a collection of <see cref="DocumentPropertyValueXuserInfo"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueXuserInfo> GetByUserId(Int16 _userId)
		{
			SecurityContext.IsAuthorized("GetByUserId");
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = new TList<DocumentPropertyValueXuserInfo>(provider.DocumentPropertyValueXuserInfoProvider.GetByUserId(transactionManager, _userId));
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            
			return ret;
		}
		
		/// <summary>
		/// 	Gets DocumentPropertyValueXuserInfo objects from the datasource by UserId key.
		///		If the entity is not found, an empty collection is returned.
		/// </summary>
		/// <remarks>
		///		Gets DocumentPropertyValueXuserInfo objects from the datasource by UserId key.
		///		If the entity is not found, an empty collection is returned.
		/// </remarks>
		/// <param name="_userId"></param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be fetched.</param>
		/// <param name="totalCount">Total number of records</param>
		/// <returns>Returns a collection of <see cref="DocumentPropertyValueXuserInfo"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyValueXuserInfo> GetByUserId(Int16 _userId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserId");
			totalCount = -1;
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = new TList<DocumentPropertyValueXuserInfo>(provider.DocumentPropertyValueXuserInfoProvider.GetByUserId(transactionManager, _userId, start, pageLength, out totalCount));
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            
			return ret;
		}
		
	#endregion

		
	#region Get By Index Functions
	
		/// <summary>
		/// 	Gets a row from the datasource using the supplied index key.
		///		If the record is not found, null is returned.
		///		If more than one row is returned an exception is thrown.
		/// </summary>
		/// <remarks>
		///		Gets a row from the datasource using the supplied index key.
		///		If the entity is not found, null is returned.
		/// </remarks>
		/// <param name="key"><see cref="DocumentPropertyValueXuserInfoKey"/> - The unique identifier of the entity instance to select.</param>
		/// <returns>Returns an instance of the <see cref="DocumentPropertyValueXuserInfo"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]        
		public override DocumentPropertyValueXuserInfo Get(DocumentPropertyValueXuserInfoKey key)
		{
			return GetByValueIdUserId(key.ValueId, key.UserId);
		}

		/// <summary>
		/// 	Gets rows from the datasource.
		///		If the record is not found, null is returned.
		/// </summary>
		/// <remarks>
		///		Gets rows from the datasource using the supplied index key.
		///		If the entity is not found, null is returned.
		/// </remarks>			
		///
		/// <param name="_valueId"></param>
		///
		/// <param name="_userId"></param>
		///
		/// <returns>Returns an instance of the <see cref="DocumentPropertyValueXuserInfo"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueXuserInfo GetByValueIdUserId(Int32 _valueId, Int16 _userId)
		{
            SecurityContext.IsAuthorized("GetByValueIdUserId");
			DocumentPropertyValueXuserInfo ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.GetByValueIdUserId(transactionManager,  _valueId, _userId);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			

			return ret;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource.
		///		If the record is not found, null is returned.
		/// </summary>
		/// <remarks>
		///		Gets rows from the datasource using the supplied index key.
		///		If the entity is not found, null is returned.
		/// </remarks>			
		///
		/// <param name="_valueId"></param>
		///
		/// <param name="_userId"></param>
		///
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be fetched.</param>
		/// <param name="totalCount">Total number of records</param>
		/// <returns>Returns an instance of the <see cref="DocumentPropertyValueXuserInfo"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueXuserInfo GetByValueIdUserId(Int32 _valueId, Int16 _userId, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetByValueIdUserId");
            totalCount = -1;
			DocumentPropertyValueXuserInfo ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.GetByValueIdUserId(transactionManager,  _valueId, _userId, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			

			return ret;
		}
		
	#endregion
	
	#region GetAll
	
		/// <summary>
		///	Gets All rows from the DocumentPropertyValueXuserInfo table.
		/// </summary>
		/// <returns>A TList&lt;&gt; containing all the DocumentPropertyValueXuserInfo objects in the datasource.
		///		If no records are found, an empty collection is returned.</returns>
		public override TList<DocumentPropertyValueXuserInfo> GetAll()
		{
            SecurityContext.IsAuthorized("GetAll");
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.GetAll(transactionManager);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;
		}
		
		/// <summary>
		///	Gets All rows from the DocumentPropertyValueXuserInfo table.
		/// </summary>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be fetched.</param>
		/// <param name="totalCount">Total number of records</param>
		/// <returns>A TList&lt;&gt; containing all the DocumentPropertyValueXuserInfo objects in the datasource.
		///		If no records are found, an empty collection is returned.</returns>
		public virtual TList<DocumentPropertyValueXuserInfo> GetAll(int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetAll");
            totalCount = -1;
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;
		}
		
		/// <summary>
		///	Gets All DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.
		/// </summary>
		/// <param name="totalCount">Total number of records</param>
		/// <returns>A TList&lt;&gt; containing all the DocumentPropertyValueXuserInfo objects in the datasource.
		///		If no records are found, an empty collection is returned.</returns>
		public virtual TList<DocumentPropertyValueXuserInfo> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets All DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.
		/// </summary>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be fetched.</param>
		/// <param name="totalCount">Total number of records</param>
		/// <returns>A TList&lt;&gt; containing all the DocumentPropertyValueXuserInfo objects in the datasource.
		///		If no records are found, an empty collection is returned.</returns>
		public virtual TList<DocumentPropertyValueXuserInfo> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied WHERE and ORDER BY clauses.
		/// </summary>
		/// <remarks>
		///		Gets rows from the datasource using the supplied WHERE and ORDER BY clauses.
		///		If no records are found, an empty collection is returned.
		/// </remarks>  
		/// <param name="whereClause">The SQL WHERE clause to append to the generated SELECT statement. Should not include the WHERE keyword.</param>
		/// <param name="orderBy">The SQL ORDER BY clause to append to the generated SELECT statement. Should not include the ORDER BY keywords.</param>
		/// 
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be fetched.</param>
		/// <param name="totalCount">Total number of records</param>
		/// <returns>A TList&lt;&gt; containing all the DocumentPropertyValueXuserInfo objects in the datasource.
		///		If no records are found, an empty collection is returned.</returns>
		public override TList<DocumentPropertyValueXuserInfo> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;
		}
		
		/// <summary>
		/// 	Retrieves the total count of items in the DocumentPropertyValueXuserInfo table.
		/// </summary>
		/// <param name="whereClause">Optional. Your custom filter in SqlString format. if null or empty, no filter used.</param>
		/// <param name="totalCount">Total number of records</param>
		///  <returns>An int containing the count for the number of records in DocumentPropertyValueXuserInfo tables.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		

		#endregion "Get By Index Functions"

		#region Find By Query
		
		/// <summary>
		/// 	Quick search that may not be appropriate. Gets the data from the database with a where against ANY kind of text fiels..
		/// </summary>
		/// <remarks>
		///<code>
		///		if(DocumentPropertyValueXuserInfoService.SecurityContext.IsAuthorized("permission_name"))
		///		{
		///		// TList<DocumentPropertyValueXuserInfo> myCollection = DocumentPropertyValueXuserInfoService.Find("Value_Id = 34 AND Column_Name='Bob'");
		///		// Your code...;
		///		}
		///</code>
		///The assertion 'permission_name' can be replaced by one of the following :
		///	Find, all_DocumentPropertyValueXuserInfo, read_all accordingly to your needs.
		///	See server side configuration file for more details about assertions.
		///
		/// <para>NOTE: Be careful with this method since it may scan the whole database and and may contains un-indexed columns.</para> 
		/// <para>For more information about valid search strings, Please read the HELP documentation.</para> 
		/// </remarks>
		/// <param name="whereClause">string - A valid SQL string.</param>
		/// <returns>A TList&lt;DocumentPropertyValueXuserInfo&gt; class that contains a collection of DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		/// <autogeneratedoc /> 
		public virtual TList<DocumentPropertyValueXuserInfo> Find(string whereClause)
		{
            SecurityContext.IsAuthorized("Find");
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Find(transactionManager, whereClause);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;
			
		}
		
		/// <summary>
		/// 	Quick search that may not be appropriate. Gets the data from the database with a where against ANY kind of text fiels..
		/// </summary>
		///<code>
		///		if(DocumentPropertyValueXuserInfoService.SecurityContext.IsAuthorized("permission_name"))
		///		{
		///		// TList<DocumentPropertyValueXuserInfo> myCollection = DocumentPropertyValueXuserInfoService.Find("Value_Id = 34 AND Column_Name='Bob'");
		///		// Your code...;
		///		}
		///</code>
		///The assertion 'permission_name' can be replaced by one of the following :
		///	Find, all_DocumentPropertyValueXuserInfo, read_all accordingly to your needs.
		///	See server side configuration file for more details about assertions.
		///	<param name="whereClause">string - A valid SQL string.</param>
		///	<param name="start">Row number, at which to start reading.</param>
		///	<param name="pageLength">Number of rows to fetch.</param>
		/// <param name="totalCount">Number of records matching the filter.</param>
		/// <returns>A TList&lt;DocumentPropertyValueXuserInfo&gt; class that contains a collection of DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		public override TList<DocumentPropertyValueXuserInfo> Find(string whereClause, int start, int pageLength,  out int totalCount)
		{
            SecurityContext.IsAuthorized("Find");
            totalCount = -1;
			TList<DocumentPropertyValueXuserInfo> ret = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;
			
		}
		
		/// <summary>
		/// 	Quick search that may not be appropriate. Gets the data from the database with a where against ANY kind of text fiels..
		/// </summary>
		///<code>
		///		if(DocumentPropertyValueXuserInfoService.SecurityContext.IsAuthorized("permission_name"))
		///		{
		///		// TList<DocumentPropertyValueXuserInfo> myCollection = DocumentPropertyValueXuserInfoService.Find("Value_Id = 34 AND Column_Name='Bob'");
		///		// Your code...;
		///		}
		///</code>
		///The assertion 'permission_name' can be replaced by one of the following :
		///	Find, all_DocumentPropertyValueXuserInfo, read_all accordingly to your needs.
		///	See server side configuration file for more details about assertions.
		///	<param name="parameters">list of fieldname/value pairs to search</param>
		/// <returns>A TList&lt;DocumentPropertyValueXuserInfo&gt; class that contains a collection of DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		public virtual TList<DocumentPropertyValueXuserInfo> Find(IFilterParameterCollection parameters)
		{
            return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Quick search that may not be appropriate. Gets the data from the database with a where against ANY kind of text fiels..
		/// </summary>
		///<code>
		///		if(DocumentPropertyValueXuserInfoService.SecurityContext.IsAuthorized("permission_name"))
		///		{
		///		// TList<DocumentPropertyValueXuserInfo> myCollection = DocumentPropertyValueXuserInfoService.Find("Value_Id = 34 AND Column_Name='Bob'");
		///		// Your code...;
		///		}
		///</code>
		///The assertion 'permission_name' can be replaced by one of the following :
		///	Find, all_DocumentPropertyValueXuserInfo, read_all accordingly to your needs.
		///	See server side configuration file for more details about assertions.
		///	<param name="parameters">list of fieldname/value pairs to search</param>
		/// <param name="sortColumns">list of columns to sort, separated by comas</param>
		/// <returns>A TList&lt;DocumentPropertyValueXuserInfo&gt; class that contains a collection of DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		public virtual TList<DocumentPropertyValueXuserInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
		    return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Quick search that may not be appropriate. Gets the data from the database with a where against ANY kind of text fiels..
		/// </summary>
		///<code>
		///		if(DocumentPropertyValueXuserInfoService.SecurityContext.IsAuthorized("permission_name"))
		///		{
		///		// TList<DocumentPropertyValueXuserInfo> myCollection = DocumentPropertyValueXuserInfoService.Find("Value_Id = 34 AND Column_Name='Bob'");
		///		// Your code...;
		///		}
		///</code>
		///The assertion 'permission_name' can be replaced by one of the following :
		///	Find, all_DocumentPropertyValueXuserInfo, read_all accordingly to your needs.
		///	See server side configuration file for more details about assertions.
		///	<param name="parameters">list of fieldname/value pairs to search</param>
		/// <param name="orderBy">list of columns to sort, comma separated.</param>
		/// <returns>A TList&lt;DocumentPropertyValueXuserInfo&gt; class that contains a collection of DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		public virtual TList<DocumentPropertyValueXuserInfo> Find(IFilterParameterCollection parameters, string orderBy)
		{
            SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueXuserInfo> ret = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;			
		}
		
		/// <summary>
		/// 	Quick search that may not be appropriate. Gets the data from the database with a where against ANY kind of text fiels..
		/// </summary>
		///<code>
		///		if(DocumentPropertyValueXuserInfoService.SecurityContext.IsAuthorized("permission_name"))
		///		{
		///		// TList<DocumentPropertyValueXuserInfo> myCollection = DocumentPropertyValueXuserInfoService.Find("Value_Id = 34 AND Column_Name='Bob'");
		///		// Your code...;
		///		}
		///</code>
		///The assertion 'permission_name' can be replaced by one of the following :
		///	Find, all_DocumentPropertyValueXuserInfo, read_all accordingly to your needs.
		///	See server side configuration file for more details about assertions.
		///	<param name="parameters">list of fieldname/value pairs to search</param>
		/// <param name="sortColumns">list of columns to sort, separated by comas</param>
		///	<param name="start">Row number, at which to start reading.</param>
		///	<param name="pageLength">Number of rows to fetch.</param>
		/// <param name="count">Number of records matching the filter.</param>
		/// <returns>A TList&lt;DocumentPropertyValueXuserInfo&gt; class that contains a collection of DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		public virtual TList<DocumentPropertyValueXuserInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
		    return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Quick search that may not be appropriate. Gets the data from the database with a where against ANY kind of text fiels..
		/// </summary>
		///<code>
		///		if(DocumentPropertyValueXuserInfoService.SecurityContext.IsAuthorized("permission_name"))
		///		{
		///		// TList<DocumentPropertyValueXuserInfo> myCollection = DocumentPropertyValueXuserInfoService.Find("Value_Id = 34 AND Column_Name='Bob'");
		///		// Your code...;
		///		}
		///</code>
		///The assertion 'permission_name' can be replaced by one of the following :
		///	Find, all_DocumentPropertyValueXuserInfo, read_all accordingly to your needs.
		///	See server side configuration file for more details about assertions.
		///	<param name="parameters">list of fieldname/value pairs to search</param>
		/// <param name="orderBy">list of columns to sort, comma separated.</param>
		///	<param name="start">Row number, at which to start reading.</param>
		///	<param name="pageLength">Number of rows to fetch.</param>
		/// <param name="count">Number of records matching the filter.</param>
		/// <returns>A TList&lt;DocumentPropertyValueXuserInfo&gt; class that contains a collection of DocumentPropertyValueXuserInfo objects.
		///		If no records are found, an empty collection is returned.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		public virtual TList<DocumentPropertyValueXuserInfo> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
            SecurityContext.IsAuthorized("Find");
			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueXuserInfo> ret = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;			
		}
		
		#endregion Find By Query
		
		#region Insert

		/// <summary>
		/// 	Inserts a DocumentPropertyValueXuserInfo object into the database.
		/// </summary>
		/// <param name="entity">DocumentPropertyValueXuserInfo object to insert</param>
		//	<returns><c>true</c> if the operation succeed, <c>false</c> otherwise.</returns>
		///	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]		
		public override bool Insert(DocumentPropertyValueXuserInfo entity)
		{
            SecurityContext.IsAuthorized("Insert");
			if (!entity.IsValid) throw new EntityNotValidException(entity,"Insert", entity.Error);
			
			bool ret = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
	        	
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Insert(transactionManager, entity);	       
	        	
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();	
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return ret;
		}

		/// <summary>
		/// 	Inserts multiple <see cref="DocumentPropertyValueXuserInfo"/> objects into the database.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DocumentPropertyValueXuserInfo&gt; collection to insert</param>
		///	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, false)]		
		public virtual TList<DocumentPropertyValueXuserInfo> Insert(TList<DocumentPropertyValueXuserInfo> entityCollection)
		{
            SecurityContext.IsAuthorized("Insert");
			bool transactionIsLocal = false;
        	if (!entityCollection.IsValid)
			{    					
                throw new EntityNotValidException(entityCollection,"Insert", DomainUtil.GetErrorsFromList<DocumentPropertyValueXuserInfo>(entityCollection));
			}
			TransactionManager transactionManager = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
	        	
                NetTiersProvider provider = ConnectionScope.Current.DataProvider; 
				provider.DocumentPropertyValueXuserInfoProvider.Insert(transactionManager, entityCollection);		
	        	
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;					
			}
			
			return entityCollection;
		}
		
		#endregion
		
		#region Update

		///<summary>
		/// 	Updates an existing DocumentPropertyValueXuserInfo object into the database.
		//////	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 
		/// </summary>
		/// <param name="entity">entity to update</param>
		//	<returns><c>true</c> if the operation succeed, <c>false</c> otherwise.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]        
		public override bool Update(DocumentPropertyValueXuserInfo entity)
		{
            SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid) throw new EntityNotValidException(entity,"Update", entity.Error);
			bool ret = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
	        	
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Update(transactionManager, entity);
	        	
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();		
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		

			return ret;
		}
		
		/// <summary>
		/// 	Updates a TList&lt;DocumentPropertyValueXuserInfo&gt; collection into the database.
		/// </summary>
		///	<returns>The collection that was passed in.</returns> 
		///	<param name="entityCollection">Collection of entities to update</param>
		///	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 		
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]        
		public virtual TList<DocumentPropertyValueXuserInfo> Update(TList<DocumentPropertyValueXuserInfo> entityCollection)
		{
            SecurityContext.IsAuthorized("Update");
			bool transactionIsLocal = false;
        	if (!entityCollection.IsValid)
			{       
                throw new EntityNotValidException(entityCollection,"Update", DomainUtil.GetErrorsFromList<DocumentPropertyValueXuserInfo>(entityCollection));  
			}
			TransactionManager transactionManager = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
	        	                
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.DocumentPropertyValueXuserInfoProvider.Update(transactionManager, entityCollection);
                		
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();		
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;					
			}		

			return entityCollection;
		}

		#endregion Update

		#region Save
		
		/// <summary>
		/// 	Saves an instance of the<see cref="DocumentPropertyValueXuserInfo"/> object into the database.
		///		Updates it if it already exists, creates it otherwise.
		/// </summary>
		/// <param name="entity">instance of object to create</param>
		///	<returns>The entity that was passed in.</returns>
		///	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override DocumentPropertyValueXuserInfo Save(DocumentPropertyValueXuserInfo entity)
		{	
		    SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid) throw new EntityNotValidException(entity,"Save", entity.Error);
			
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.DocumentPropertyValueXuserInfoProvider.Save(transactionManager, entity);			
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();			
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// 	Saves an instance of the<see cref="DocumentPropertyValueXuserInfo"/> TList&lt;DocumentPropertyValueXuserInfo&gt; collection into the database.
		///		Updates those who already exists, creates others.
		/// </summary>
		/// <param name="entityCollection">collection to save</param>
		///	<returns>The collection that was passed in.</returns>
		///	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueXuserInfo> Save(TList<DocumentPropertyValueXuserInfo> entityCollection)
		{		
		    SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{    
                throw new EntityNotValidException(entityCollection,"Save", DomainUtil.GetErrorsFromList<DocumentPropertyValueXuserInfo>(entityCollection));
			}
			
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);			
                NetTiersProvider provider = ConnectionScope.Current.DataProvider; 
				provider.DocumentPropertyValueXuserInfoProvider.Save(transactionManager, entityCollection);			
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();			
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			
			
			return entityCollection;
		}

		#endregion

		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a <see cref="DocumentPropertyValueXuserInfo"/> object from the database using it's Entity as the lookup key.
		/// </summary>
		/// <param name="entity">DocumentPropertyValueXuserInfo object to delete.</param>
		//	<returns><c>true</c> if the operation succeed, <c>false</c> otherwise.</returns>
		///	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyValueXuserInfo entity)
		{
            SecurityContext.IsAuthorized("Delete");
			if (!entity.IsValid) throw new EntityNotValidException(entity,"Delete", entity.Error);
			
			bool ret = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
	        	
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Delete(transactionManager, entity);		
	        	
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();		
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		
	        	
			return ret;
		}		
		
		/// <summary>
		/// 	Deletes a list of <see cref="DocumentPropertyValueXuserInfo"/> objects from the database.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DocumentPropertyValueXuserInfo&gt; collection to delete.</param>
		//	<returns>The collection that was passed in.</returns>
		///	<exception cref="EntityNotValidException"/>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentPropertyValueXuserInfo> Delete(TList<DocumentPropertyValueXuserInfo> entityCollection)
		{
            SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
			{      
                throw new EntityNotValidException(entityCollection,"Delete", DomainUtil.GetErrorsFromList<DocumentPropertyValueXuserInfo>(entityCollection));
			}
			
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.DocumentPropertyValueXuserInfoProvider.Delete(transactionManager, entityCollection);					
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();		
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			
			
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a <see cref="DocumentPropertyValueXuserInfo"/> object from the database using it's Entity as the lookup key.
		/// </summary>
		/// <param name="key">DocumentPropertyValueXuserInfo object key to delete.</param>
		//	<returns><c>true</c> if the operation succeed, <c>false</c> otherwise.</returns>
		///	<exception cref="AuthorizationFailedException"/> 
		public bool Delete(DocumentPropertyValueXuserInfoKey key)
		{
			return Delete(key.ValueId, key.UserId);
		}
		
		/// <summary>
		/// 	Deletes a <see cref="DocumentPropertyValueXuserInfo"/> object from the database using the 'DocumentPropertyValueXuserInfo' index.
		/// </summary>
		///	<param name="_valueId"></param>
		///	<param name="_userId"></param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(Int32 _valueId, Int16 _userId)
		{
            SecurityContext.IsAuthorized("Delete");
			bool ret = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();		
	        	
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.Delete(transactionManager, _valueId, _userId);		
	        	
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();		
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}		
	        	
			return ret;
		}
		#endregion Delete Methods

		#region Custom Methods

		///<summary>
		///	Deep Loads using SqlDeepLoad method
		///	<param name="_valueId"></param>
		/// <param name="_userId"></param>
		/// <param name="deep">Boolean. True if we want a deep load (all sub entities will be loaded)</param>
		/// <param name="deepLoadType"><see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> for more informations</param>
		/// <param name="childTypes">An array of childs types. If the array is empty, every subchild will be returned</param>
		/// <returns><see cref="DocumentPropertyValueXuserInfo"/></returns>
		/// <autogeneratedoc />
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueXuserInfo DeepLoadByValueIdUserId(Int32 _valueId, Int16 _userId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{            
			SecurityContext.IsAuthorized("DeepLoadByValueIdUserId");
			bool haveTransaction = ConnectionScope.Current.HasTransaction;
			
			DocumentPropertyValueXuserInfo entity = GetByValueIdUserId(_valueId, _userId);
            
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

		/// <summary>
		/// 	Deep Load the entity.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueXuserInfo"/> instance</param>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueXuserInfo entity)
		{
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep load the entity.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueXuserInfo"/> instance</param>
		/// <param name="deep">Boolean. True if we want a deep load (all sub entities will be loaded)</param>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueXuserInfo entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep load the entity.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueXuserInfo"/> instance</param>
		/// <param name="deep">Boolean. True if we want a deep load (all sub entities will be loaded)</param>
		/// <param name="deepLoadType"><see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> for more informations</param>
		/// <param name="childTypes">An array of childs types. If the array is empty, every subchild will be returned</param>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueXuserInfo entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
		
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
	        	
				provider = ConnectionScope.Current.DataProvider;
				provider.DocumentPropertyValueXuserInfoProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);				
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
	
		/// <summary>
		/// 	Deep load the entities.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentPropertyValueXuserInfo&gt;"/> instance</param>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueXuserInfo> entityCollection)
		{
	        DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep load the entities.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentPropertyValueXuserInfo&gt;"/> instance</param>
		/// <param name="deep">Boolean. True if we want a deep load (all sub entities will be loaded)</param>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueXuserInfo> entityCollection, bool deep)
		{
            DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep load the collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentPropertyValueXuserInfo"/> instance</param>
		/// <param name="deep">Boolean. True if we want a deep load (all sub entities will be loaded)</param>
		/// <param name="deepLoadType"><see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> for more informations</param>
		/// <param name="childTypes">An array of childs types. If the array is empty, every subchild will be returned</param>
		///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValueXuserInfo> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
		
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
	        	
				provider = ConnectionScope.Current.DataProvider;
				provider.DocumentPropertyValueXuserInfoProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);				
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}		
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the DocumentPropertyValueXuserInfo object with criteria based of a DeepSaveType
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueXuserInfo"/> instance</param>
		///	<exception cref="EntityNotValidException"/>
        ///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValueXuserInfo entity)
		{
            return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the DocumentPropertyValueXuserInfo object with criteria based of a DeepSaveType
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyValueXuserInfo"/> instance</param>
		/// <param name="deepSaveType"><see cref="MeltaRex.NetTiers.Data.DeepSaveType"/></param>
		/// <param name="childTypes">Type of child property we want to save.</param>
		///	<exception cref="EntityNotValidException"/>
        ///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyValueXuserInfo entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{     
            SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity,"DeepSave");
			}
			 
			bool ret = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
		
			try
			{	
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.DeepSave(
					transactionManager, 
					entity, 
					deepSaveType, 
					childTypes
				);
				
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();	
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ret;			
		}
		
		/// <summary>
		/// Save the DocumentPropertyValueXuserInfo and all of its updated children.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentPropertyValueXuserInfo&gt;"/> instance</param>
		///	<exception cref="EntityNotValidException"/>
        ///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyValueXuserInfo> entityCollection)
		{
            return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the DocumentPropertyValueXuserInfo object with criteria based of a DeepSaveType.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentPropertyValueXuserInfo&gt;"/> instance</param>
		/// <param name="deepSaveType"><see cref="MeltaRex.NetTiers.Data.DeepSaveType"/></param>
		/// <param name="childTypes">int DeepSave child property we want to save.</param>
		///	<exception cref="EntityNotValidException"/>
        ///	<exception cref="AuthorizationFailedException"/> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentPropertyValueXuserInfo> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{    
            SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid)
			{	
                throw new EntityNotValidException(entityCollection,"DeepSave");
			}
			
			bool ret = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
		
			try
			{
				transactionIsLocal = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				ret = provider.DocumentPropertyValueXuserInfoProvider.DeepSave(
					transactionManager, 
					entityCollection, 
					deepSaveType, 
					childTypes
				);
				
				if(!transactionIsLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();	
			}
			catch(System.Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
				
			}

			return ret;
		}		

		#endregion			
		
		#endregion
		
		#region Helper Functions
		
		private static SecurityContext<DocumentPropertyValueXuserInfo> securityContext = new SecurityContext<DocumentPropertyValueXuserInfo>();		
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";	
		private static readonly bool noTranByDefault = false;
		#endregion
	}
}
