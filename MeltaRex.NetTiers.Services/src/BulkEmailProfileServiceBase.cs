#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;


using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The <see cref="BulkEmailProfileServiceBase"/> class is an implementation of the 'Service' layer.
	/// This class expose methods to manipulate the items of <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> 
	/// that are retrieved from the DataAccess Layer.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class BulkEmailProfileServiceBase : ServiceBase<BulkEmailProfile, BulkEmailProfileKey>
	{
		/// <summary>
		/// Create a new instance of the <c>BulkEmailProfileServiceBase</c> class.
		/// </summary>
		public BulkEmailProfileServiceBase()
		{
		}

		/// <summary>
		/// Static Create method to construct a new instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class 
		/// that has all its properties initialized with the passed arguments.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="_useGmail"></param>
		/// <param name="_host"></param>
		/// <param name="_port"></param>
		/// <param name="_useSsl"></param>
		/// <param name="_useWindowsAuth"></param>
		/// <param name="_useCustomAuth"></param>
		/// <param name="_customAuthUsername"></param>
		/// <param name="_customAuthPassword"></param>
		/// <param name="_useLoggedInUserAsSendersEmail"></param>
		/// <param name="_useEmailForSendersEmail"></param>
		/// <param name="_sendersEmail"></param>
		/// <param name="_useEmailForRecipientEmail"></param>
		/// <param name="_recipientEmail"></param>
		/// <param name="_usePropertyForReciptentEmail"></param>
		/// <param name="_reciptentEmailTypeId"></param>
		/// <param name="_useExternalDatasourceForReciptentEmail"></param>
		/// <param name="_includeCc"></param>
		/// <param name="_useLoggedInUserAsCcEmail"></param>
		/// <param name="_useEmailForCcEmail"></param>
		/// <param name="_ccEmail"></param>
		/// <param name="_externalDatasourceName"></param>
		public static BulkEmailProfile CreateBulkEmailProfile(System.String _name, System.Boolean? _useGmail, System.String _host, System.String _port, System.Boolean? _useSsl, System.Boolean? _useWindowsAuth, System.Boolean? _useCustomAuth, System.String _customAuthUsername, System.String _customAuthPassword, System.Boolean? _useLoggedInUserAsSendersEmail, System.Boolean? _useEmailForSendersEmail, System.String _sendersEmail, System.Boolean? _useEmailForRecipientEmail, System.String _recipientEmail, System.Boolean? _usePropertyForReciptentEmail, System.Int16? _reciptentEmailTypeId, System.Boolean? _useExternalDatasourceForReciptentEmail, System.Boolean? _includeCc, System.Boolean? _useLoggedInUserAsCcEmail, System.Boolean? _useEmailForCcEmail, System.String _ccEmail, System.String _externalDatasourceName)
		{
			// Each value is copied as given. No validation happens here, so a profile built this
			// way can still fail IsValid on Insert or Save.
			BulkEmailProfile entity = new BulkEmailProfile();
			entity.Name = _name;
			entity.UseGmail = _useGmail;
			entity.Host = _host;
			entity.Port = _port;
			entity.UseSsl = _useSsl;
			entity.UseWindowsAuth = _useWindowsAuth;
			entity.UseCustomAuth = _useCustomAuth;
			entity.CustomAuthUsername = _customAuthUsername;
			// The password is stored on the entity as given.
			entity.CustomAuthPassword = _customAuthPassword;
			entity.UseLoggedInUserAsSendersEmail = _useLoggedInUserAsSendersEmail;
			entity.UseEmailForSendersEmail = _useEmailForSendersEmail;
			entity.SendersEmail = _sendersEmail;
			entity.UseEmailForRecipientEmail = _useEmailForRecipientEmail;
			entity.RecipientEmail = _recipientEmail;
			entity.UsePropertyForReciptentEmail = _usePropertyForReciptentEmail;
			entity.ReciptentEmailTypeId = _reciptentEmailTypeId;
			entity.UseExternalDatasourceForReciptentEmail = _useExternalDatasourceForReciptentEmail;
			entity.IncludeCc = _includeCc;
			entity.UseLoggedInUserAsCcEmail = _useLoggedInUserAsCcEmail;
			entity.UseEmailForCcEmail = _useEmailForCcEmail;
			entity.CcEmail = _ccEmail;
			entity.ExternalDatasourceName = _externalDatasourceName;
			return entity;
		}
		
		/// <summary>
		/// Provides access to the SecurityContext class for the BulkEmailProfileServiceBase class.
		/// </summary>
		public static SecurityContext<MeltaRex.NetTiers.Entities.BulkEmailProfile> SecurityContext
		{
			// The context is static and shared across all instances, so any permission state it
			// holds applies to every caller of this service.
			get {return securityContext;}
		}
		
		#region DataSource methods

		#region Get methods
		/// <summary>
		///	Gets an <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance from the persistence layer.
		/// </summary>
		/// <param name="key">A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfileKey"/> that references the item.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</returns>
		/// <remarks>This method is a specialization of <see cref="GetById"/>database.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override BulkEmailProfile Get(BulkEmailProfileKey key)
		{
			// key must not be null, because its Id is read directly. The permission check is left
			// to GetById.
			return GetById(key.Id);
		}
		
		/// <summary>
		///	Gets an <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance from the persistence layer.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual BulkEmailProfile GetById(System.Int16 _id)
		{
			SecurityContext.IsAuthorized("GetById");
			// The result stays null both when no row has this id and when a failure is swallowed
			// by the exception policy.
			BulkEmailProfile _bulkEmailProfile = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				// This call and its siblings pass noTranByDefault, which is false. Whether a
				// transaction is opened for a read is left to ConnectionScope with that flag. The
				// read methods never commit, so any transaction they join or open is left for the
				// caller or the scope to finish.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				_bulkEmailProfile = currentProvider.BulkEmailProfileProvider.GetById(transactionManager, _id);
			}
			catch (Exception ex)
			{
				// Any failure rolls back the transaction if it is still open, even when it was
				// begun outside this method. The outer caller's pending work is undone along with
				// this call's work.
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				// HandleException applies the "ServiceLayerExceptionPolicy". When it returns true,
				// the original exception is rethrown with its stack intact. When it returns false,
				// the exception is swallowed and the method returns null.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfile;
		}
		
		/// <summary>
		///	Gets an <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance from the persistence layer.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <remarks>This method is a specialization of <see cref="GetById(System.Int16)"/>.</remarks>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual BulkEmailProfile GetById(System.Int16 _id, int start, int pageLength, out int totalCount)
		{
    		SecurityContext.IsAuthorized("GetById");
			// totalCount is set to -1 before the try block. If the provider throws and the policy
			// swallows the exception, the caller gets -1 rather than an unassigned value. A caller
			// can therefore tell a swallowed failure (-1) from an empty result (0).
			totalCount = -1;
    		BulkEmailProfile _bulkEmailProfile = null;
    		TransactionManager transactionManager = null;
    		NetTiersProvider currentProvider = null;
    		try
    		{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			currentProvider = ConnectionScope.Current.DataProvider;

    			_bulkEmailProfile = currentProvider.BulkEmailProfileProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
    		}
    		catch (Exception ex)
    		{
    			if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
    			if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
    		}
    		return _bulkEmailProfile;
		}
		
		/// <summary>
		///	Gets an <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance from the persistence layer.
		/// </summary>
		/// <param name="_name"></param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual BulkEmailProfile GetByName(System.String _name)
		{
			// A name lookup returns a single entity, so at most one profile is expected per name.
			SecurityContext.IsAuthorized("GetByName");
			BulkEmailProfile _bulkEmailProfile = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				// A null or unmatched name returns null. Any error follows the same
				// rollback-then-policy rule as GetById.
				_bulkEmailProfile = currentProvider.BulkEmailProfileProvider.GetByName(transactionManager, _name);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfile;
		}
		
		/// <summary>
		///	Gets an <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance from the persistence layer.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <remarks>This method is a specialization of <see cref="GetByName(System.String)"/>.</remarks>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual BulkEmailProfile GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{
    		SecurityContext.IsAuthorized("GetByName");
			// As in the paged GetById, -1 signals that the count was never filled in.
			totalCount = -1;
    		BulkEmailProfile _bulkEmailProfile = null;
    		TransactionManager transactionManager = null;
    		NetTiersProvider currentProvider = null;
    		try
    		{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			currentProvider = ConnectionScope.Current.DataProvider;

    			_bulkEmailProfile = currentProvider.BulkEmailProfileProvider.GetByName(transactionManager, _name, start, pageLength, out totalCount);
    		}
    		catch (Exception ex)
    		{
    			if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
    			if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
    		}
    		return _bulkEmailProfile;
		}
		#endregion
		
		#region GetAll
		/// <summary>
		///	Gets All <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects.
		/// </summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance.</returns>
		public override TList<BulkEmailProfile> GetAll()
		{
			// Returns null instead of an empty list if a failure is swallowed. An empty table
			// gives whatever the provider returns.
			SecurityContext.IsAuthorized("GetAll");
			TList<BulkEmailProfile> _bulkEmailProfileCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				_bulkEmailProfileCollection = currentProvider.BulkEmailProfileProvider.GetAll(transactionManager);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfileCollection;
		}
		/// <summary>
		///	Gets All <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects.
		/// </summary>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance.</returns>
		public virtual TList<BulkEmailProfile> GetAll(int start, int pageLength, out int totalCount)
		{

			SecurityContext.IsAuthorized("GetAll");
			// totalCount stays -1 only when the provider call did not complete.
			totalCount = -1;
			TList<BulkEmailProfile> _bulkEmailProfileCollection = null;

			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				_bulkEmailProfileCollection = currentProvider.BulkEmailProfileProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfileCollection;
		}		
		#endregion
	
		#region Paged methods
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects with paging.
		/// </summary>
		/// <param name="totalCount">Total number of entities in the datasource.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance.</returns>
		public virtual TList<BulkEmailProfile> GetPaged(out int totalCount)
		{
			// Starting at 0 with a page length of int.MaxValue returns every row in a single page.
			// The totalCount is still filled in.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects with paging.
		/// </summary>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total number of entities in the datasource.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance.</returns>
		public virtual TList<BulkEmailProfile> GetPaged(int start, int pageLength, out int totalCount)
		{
			// null where and order clauses mean no filter and no explicit ordering.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects with paging.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total number of entities in the datasource.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance.</returns>
		public override TList<BulkEmailProfile> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// The where and order texts reach the provider unchanged. This layer does not check or
			// rewrite them.
			totalCount = -1;
			TList<BulkEmailProfile> _bulkEmailProfileCollection = null;

			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
			
				_bulkEmailProfileCollection = currentProvider.BulkEmailProfileProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfileCollection;
		}

		/// <summary>
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <param name="totalCount">Number of items in the collection.</param>
		/// <returns>Items count.</returns>		
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count comes from a full unpaged query with no ordering, so every matching row is
			// loaded just to read totalCount. If the policy swallows a failure, the method returns
			// -1.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}

		#endregion

		#region Find methods
		/// <summary>
		///		Find all <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> items that match the specified criteria without any paging/maximum count.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance containing the items.</returns>
		public virtual TList<BulkEmailProfile> Find(string whereClause)
		{
			// An unpaged Find returns every matching row, with no upper limit.
			SecurityContext.IsAuthorized("Find");
			TList<BulkEmailProfile> _bulkEmailProfileCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				_bulkEmailProfileCollection = currentProvider.BulkEmailProfileProvider.Find(transactionManager, whereClause);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfileCollection;
		}
		
		/// <summary>
		///		Find all <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> items that match the specified criteria with maximum count limitation.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total number of entities in the datasource.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance containing the items.</returns>
		public override TList<BulkEmailProfile> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// start is the number of items to skip. For example, start 20 with pageLength 10 asks
			// for rows 21 to 30. totalCount still counts every match.
			totalCount = -1;
			TList<BulkEmailProfile> _bulkEmailProfileCollection = null;

			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				_bulkEmailProfileCollection = currentProvider.BulkEmailProfileProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);

			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfileCollection;
		}

		
		/// <summary>
		///		Finds <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects using the supplied filter parameters, without paging support.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance containing the items.</returns>
		public virtual TList<BulkEmailProfile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The cast to string picks the Find(parameters, string orderBy) overload. Without it,
			// a bare null would be ambiguous with the ISortColumnCollection overload. A null
			// orderBy asks for no explicit ordering.
			return Find(parameters, (string)null);
		}

		/// <summary>
		///		Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects using the supplied filter parameters.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects.</param>
		/// <param name="sortColumns">A collection of <see cref="SortColumn"/> objects, that's used for sorting.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance containing the items.</returns>
		public virtual TList<BulkEmailProfile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns is turned into an ORDER BY text through its ToString override. If
			// sortColumns is null, a NullReferenceException is thrown here, before the permission
			// check in the called overload runs.
			return Find(parameters, ((object)sortColumns).ToString());
		}
		
		/// <summary>
		///		Finds <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects using the supplied filter parameters, without paging support.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance containing the items.</returns>
		public virtual TList<BulkEmailProfile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			// Unlike the paged overloads, there is no count to preset, so a swallowed failure
			// shows only as a null result.
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<BulkEmailProfile> _bulkEmailProfileCollection = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				_bulkEmailProfileCollection = currentProvider.BulkEmailProfileProvider.Find(transactionManager, parameters, orderBy);

			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfileCollection;
		}

		/// <summary>
		///		Finds <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects using the supplied filter parameters with paging support.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects.</param>
		/// <param name="sortColumns">A collection of <see cref="SortColumn"/> objects, that's used for sorting.</param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">Number of rows in the collection.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance containing the items.</returns>
		/// <remarks>This is a sorted and paged version of the Find method.</remarks>
		public virtual TList<BulkEmailProfile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// This method turns sortColumns into text the same way, so a null sortColumns throws
			// here before Find's own permission check. count follows the -1 rule of the overload
			// it calls.
			return Find(parameters, ((object)sortColumns).ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		///		Finds <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects using the supplied filter parameters with paging support.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">Number of rows in the collection.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> instance containing the items.</returns>
		/// <remarks>This is a sorted and paged version of the Find method.</remarks>
		public virtual TList<BulkEmailProfile> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count starts at -1 so that a failure swallowed by the exception policy is visible to
			// the caller. The filter and sort texts are passed through unchanged.
			count = -1;
			TransactionManager transactionManager = null;
			TList<BulkEmailProfile> _bulkEmailProfileCollection = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;

				_bulkEmailProfileCollection = currentProvider.BulkEmailProfileProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);

			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return _bulkEmailProfileCollection;
		}
		
		#endregion
		#endregion

		#region Insert methods
		/// <summary>
		///		Inserts a <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance into the database.
		/// </summary>
		/// <param name="entity">A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</param>
		/// <returns>True if the item is inserted, otherwise false.</returns>
		/// <remarks>The <see cref="Insert"/> method persists the state of a <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> to the database.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(BulkEmailProfile entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is taken. An invalid entity throws
			// EntityNotValidException carrying entity.Error, and the database is never touched.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
		
			bool result=false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// This must be read before ValidateOrCreateTransaction. Reading it afterwards
				// would always see a transaction and would stop this method from committing one it
				// opened itself.
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// If the exception policy swallows a failure, result stays false. The caller sees
				// false and no exception.
				result = currentProvider.BulkEmailProfileProvider.Insert(transactionManager, entity);
				
				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// On failure, the rollback runs whether this method opened the transaction or
				// joined an outer one.
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		/// <summary>
		///	Inserts a collection of <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects into the database.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="BulkEmailProfile"/> objects.</param>
		/// <returns>The collection being inserted.</returns>
		/// <remarks>
		/// After calling insert, the <paramref name="entityCollection"/> and all its children is able to reflect new identity.
		/// The insert is performed in a nested transaction scope, and updates all entities
		/// in the collection and children entities in their respective providers for managed storage.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<BulkEmailProfile> Insert(TList<BulkEmailProfile> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is checked first. One invalid item rejects all of them, and the
			// exception lists every item's errors. An empty collection reaches the provider
			// unchanged.
			if(!entityCollection.IsValid) 
			{
				// The error text is built from every invalid entity in the list, not only the
				// first one found.
				throw new EntityNotValidException(entityCollection, "Insert",DomainUtil.GetErrorsFromList<BulkEmailProfile>(entityCollection));
			}
		
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is not used. Any new identity values are written
				// back into the same entities, which is why the input collection itself is
				// returned.
				currentProvider.BulkEmailProfileProvider.Insert(transactionManager, entityCollection);
				
				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// The same collection instance is returned even when a failure was swallowed. On
			// return it does not show whether the insert succeeded.
			return entityCollection;
		}

		#endregion

		#region Update methods
		
		///		<summary>
		/// 		Updates an existing <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.
		/// 	</summary>
		///    <param name="entity">A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.</param>
		///    <returns>Returns true if operation suceeded, otherwise false.</returns>
		///	   <remarks>
		///	   Update(TEntity entity) Method does not save any changes to <see cref="TList"/> or <see cref="MeltaRex.NetTiers.Entities.TList"/> properties.<br/> 
		///	   To do this use the <see cref="BulkEmailProfileService.Update(TList{BulkEmailProfile})"/> method instead.
		///	   </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(BulkEmailProfile entity)
		{
			// Update checks the "Update" permission and validity in the same order as Insert. That
			// order matters: an invalid entity never opens a transaction.
			SecurityContext.IsAuthorized("Update");

			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
		
			bool result=false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// As in Insert, the outer-transaction check has to come before the transaction is
				// created so that only a transaction made here gets committed.
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
	
				result = currentProvider.BulkEmailProfileProvider.Update(transactionManager, entity);

				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		/// <summary>
		///		Updates an existing <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> object.
		///	</summary>
		///  <param name="entityCollection">A <see cref="TList{BulkEmailProfile}"/> object.</param>
		///  <remarks>To update the item(s) in a specified collection, call ApplyChanges on the entity itself.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<BulkEmailProfile> Update(TList<BulkEmailProfile> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			// One invalid entity rejects the whole collection before any row is written.
			if(!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Update",DomainUtil.GetErrorsFromList<BulkEmailProfile>(entityCollection));
			}
		
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider writes each entity of the collection inside the one transaction.
				// The commit below makes them visible together only when no outer transaction
				// exists.
				currentProvider.BulkEmailProfileProvider.Update(transactionManager, entityCollection);

				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// The caller's collection is returned as it stands after the provider call. A
			// swallowed failure leaves it in whatever state the provider left it.
			return entityCollection;
		}
		
		#endregion UpdateDelete methods
		
		#region Save methods
	
		///		<summary>
		/// 		Saves a <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance into the database.
		/// 	</summary>
		///    	<param name="entity">A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</param>
		///    	<returns>Returns the saved <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance</returns>
		///	   	<remarks><see cref="MeltaRex.NetTiers.Data.IEntityProviderBase{TEntity,TKey}.Save(TEntity)"/> does not save to <see cref="TList"/> or <see cref="MeltaRex.NetTiers.Entities.TList"/> properties.<br/> 
		///	   	To save these child collections use the <see cref="Save(TList{BulkEmailProfile})"/>.
		///	   	<br/>
		///	   	This method wraps the <see cref="Insert"/> and <see cref="Update"/> methods, it check the <see cref="u:PrimaryKey"/> has been set, 
		///	   	if so then update the entity otherwise insert the entity into the datasource.
		///		</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override BulkEmailProfile Save(BulkEmailProfile entity)
		{
			// Save checks its own "Save" permission rather than "Insert" or "Update". A caller
			// allowed to save can therefore write rows even without the other two permissions.
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

		
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{

				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
	
				// The provider decides between insert and update for this entity. The entity is
				// changed in place and then returned.
				currentProvider.BulkEmailProfileProvider.Save(transactionManager, entity);

				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			// The entity is returned even if a failure was swallowed, so a returned entity does
			// not prove the save took place.
			return entity;
		}
		
		///		<summary>
		/// 		Saves a collection of <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects.
		/// 	</summary>
		///    	<param name="entityCollection">A <see cref="TList{BulkEmailProfile}"/> instance.</param>
		///    	<returns>Returns the saved <see cref="TList{BulkEmailProfile}"/> instance</returns>
		///	   	<remarks><see cref="MeltaRex.NetTiers.Data.IEntityProviderBase{TEntity,TKey}.Save(TEntity)"/> does not save to <see cref="TList"/> or <see cref="MeltaRex.NetTiers.Entities.TList"/> properties.<br/> 
		///	   	To save these child collections use the <see cref="Save(MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;)"/> instead.
		///	   	<br/>
		///	   	This method wraps the <see cref="Insert(TList{BulkEmailProfile})"/> and <see cref="Update(TList{BulkEmailProfile})"/> methods.
		///		</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<BulkEmailProfile> Save(TList<BulkEmailProfile> entityCollection)
		{
			// The collection save uses the "Save" permission and rejects the whole list if any
			// item is invalid.
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Save",DomainUtil.GetErrorsFromList<BulkEmailProfile>(entityCollection));
			}
		
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// All items are saved in one provider call on one transaction.
				currentProvider.BulkEmailProfileProvider.Save(transactionManager, entityCollection);

				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		#endregion
		
		#region Delete methods
		///		<summary>
		/// 		Deletes a <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance from the database.
		/// 	</summary>
		///    	<param name="entity">A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance.</param>
		///    	<returns>Returns true if operation suceeded, otherwise false.</returns>
		///	   	<remarks>
		///		Deletes based on the <see cref="u:PrimaryKey"/> property in the entity.
		///	   	</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(BulkEmailProfile entity)
		{
			// Deleting by entity also requires the entity to pass validation. An entity with
			// invalid field values cannot be deleted this way, although Delete(Int16) can remove
			// the same row.
			SecurityContext.IsAuthorized("Delete");

			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

		
			bool result=false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
	
				// result is false when nothing was deleted or when a failure was swallowed.
				result = currentProvider.BulkEmailProfileProvider.Delete(transactionManager, entity);
				
				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		/// <summary>
		///	Deletes a collection of <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<BulkEmailProfile> Delete(TList<BulkEmailProfile> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			// One invalid entity in the list stops the whole collection delete.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Delete",DomainUtil.GetErrorsFromList<BulkEmailProfile>(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
	
				// Every row is deleted on the same transaction. A single failure rolls back all of
				// them when this method owns the transaction.
				currentProvider.BulkEmailProfileProvider.Delete(transactionManager, entityCollection);

				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> instance from the database using the 
		/// 	<see cref="BulkEmailProfileKey"/> object.
		/// </summary>
		/// <param name="key">A unique <see cref="BulkEmailProfileKey"/> that references the item to delete.</param>
		/// <returns>True if item is deleted, otherwise false.</returns>
		/// <remarks>Before invoking <see cref="Delete(BulkEmailProfileKey key)"/> method, 
		/// all child items in related tables that have reference to current item should be deleted first.
		/// </remarks>
		public bool Delete(BulkEmailProfileKey key)
		{
			// key must not be null. Its Id is read directly, so a null key throws a
			// NullReferenceException. This overload relies on Delete(Int16) for its permission
			// check.
			return Delete(key.Id);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation succeeded.</returns>
		/// <remarks>
		/// Deletes a row from the DataSource.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int16 _id)
		{
			// Deleting by id does no entity validation, because only the key is at hand.
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				// This call leaves out the noTranByDefault argument that most methods in this
				// class pass, so that field does not govern this delete.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// Rows in other tables that refer to this id are not removed here. Those must be
				// deleted first, as the key overload's remarks say.
				result = currentProvider.BulkEmailProfileProvider.Delete(transactionManager, _id);
				
				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return result;
		}

		#endregion	
		
		#region Deep Load methods

		#region DeepLoadByName
		/// <summary>
		/// 	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// 	<see cref="IEntityRelationship"/> property exposed by the <see cref="MeltaRex.NetTiers.Data.IEntityProviderBase&lt;BulkEmailProfile, BulkEmailProfileKey&gt;"/> class.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="deep">Create an instance of all the entity's 
		/// child properties that are of type <see cref="TList{T}"/> or <see cref="Object"/> and loads all of the items.</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">Type of child property to load</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.BulkEmailProfile DeepLoadByName(System.String _name, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The permission check for "DeepLoadByName" is made here. GetByName and DeepLoad each
			// then check their own permissions, so all three must be allowed.
			SecurityContext.IsAuthorized("DeepLoadByName");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
		   	// The lookup and the deep load each take part in ConnectionScope separately. They are
		   	// not bound into one transaction by this method.
		   	BulkEmailProfile tmp = this.GetByName(_name);
		   
		  	// An unknown name returns null without a deep load. A swallowed lookup failure also
		  	// returns null.
		  	if (tmp != null)
		   	{
				DeepLoad(tmp, deep, deepLoadType, childTypes);
		   	}
			return tmp;
		}
		#endregion

		#region DeepLoadById
		/// <summary>
		/// 	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// 	<see cref="IEntityRelationship"/> property exposed by the <see cref="MeltaRex.NetTiers.Data.IEntityProviderBase&lt;BulkEmailProfile, BulkEmailProfileKey&gt;"/> class.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="deep">Create an instance of all the entity's 
		/// child properties that are of type <see cref="TList{T}"/> or <see cref="Object"/> and loads all of the items.</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">Type of child property to load</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.BulkEmailProfile DeepLoadById(System.Int16 _id, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// This needs the "DeepLoadById", "GetById" and "DeepLoad" permissions in turn.
			SecurityContext.IsAuthorized("DeepLoadById");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
		   	BulkEmailProfile tmp = this.GetById(_id);
		   
		  	// An unmatched id skips the deep load and returns null.
		  	if (tmp != null)
		   	{
				DeepLoad(tmp, deep, deepLoadType, childTypes);
		   	}
			return tmp;
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.BulkEmailProfile entity)
		{
			// The default is a shallow load (deep false) of the IncludeChildren kind, with an
			// empty type list, meaning no particular child types were named.
			DeepLoad(entity, false, MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object to load.</param>
		/// <param name="deep">Create and initialize an instance of all the types that derives from <see cref="MeltaRex.NetTiers.Entities.EntityBase"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.BulkEmailProfile entity, bool deep)
		{
			DeepLoad(entity, deep, MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object to load.</param>
		/// <param name="deep">Create and initialize an instance of all the types that derives from <see cref="MeltaRex.NetTiers.Entities.EntityBase"/>.</param>
		/// <param name="deepLoadType">Method used to load.</param>
		/// <param name="childTypes">Types of the child properties to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.BulkEmailProfile entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The entity is filled in place. Nothing is returned, so a swallowed failure leaves it
			// partly loaded or not loaded at all, with no signal to the caller.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
	
				currentProvider.BulkEmailProfileProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<BulkEmailProfile> entityCollection)
		{
			// The defaults match the single-entity overload: not deep, IncludeChildren, and no
			// child types.
			DeepLoad(entityCollection, false, MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.TList&lt;BulkEmailProfile&gt;"/> object to load.</param>
		/// <param name="deep">Create and initialize an instance of all the types that derives from <see cref="MeltaRex.NetTiers.Entities.EntityBase"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<BulkEmailProfile> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object to load.</param>
		/// <param name="deep">Create and initialize an instance of all the types that derives from <see cref="MeltaRex.NetTiers.Entities.EntityBase"/>.</param>
		/// <param name="deepLoadType">Method used to load.</param>
		/// <param name="childTypes">Types of the child properties to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(MeltaRex.NetTiers.Entities.TList<BulkEmailProfile> entityCollection, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Every entity in the collection is loaded in place through one provider call.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
	
				currentProvider.BulkEmailProfileProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}

		#endregion
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Saves all changes made to <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> and its child collections.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object to save.</param>
		/// <returns>Returns true if save succeeded, otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.BulkEmailProfile entity)
		{
			// The empty type array passes no particular child types to the full overload.
			return DeepSave(entity, MeltaRex.NetTiers.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Saves all changes made to <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> and its child collections.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object to save.</param>
		/// <param name="deepSaveType">Method used to save.</param>
		/// <param name="childTypes">Types of the child properties to load.</param>
		/// <returns>Returns true if save succeeded, otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.BulkEmailProfile entity, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
  			SecurityContext.IsAuthorized("DeepSave");
			// The exception here carries no error text, unlike Insert, Update, Save and Delete,
			// which pass entity.Error.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool result=false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				// Like Delete(Int16), this omits noTranByDefault. The save of the parent and its
				// children shares one transaction, which is committed only when it was not begun
				// outside this method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
	
				// result is false when the provider reports failure or when a failure is swallowed
				// by the exception policy.
				result = currentProvider.BulkEmailProfileProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();

			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		/// <summary>
		/// Saves all changes made to <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> collection and their child collections.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> collection to save.</param>
		/// <returns>Returns true if save succeeded, otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(MeltaRex.NetTiers.Entities.TList<BulkEmailProfile> entityCollection)
		{
			return DeepSave(entityCollection, MeltaRex.NetTiers.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Saves all changes made to <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> collection and their child collections.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> collection to save.</param>
		/// <param name="deepSaveType">Method used to save.</param>
		/// <param name="childTypes">Types of the child properties to load.</param>
		/// <returns>Returns true if save succeeded, otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.TList<BulkEmailProfile> entityCollection, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
  			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid) 
			{
				// A single invalid entity rejects the whole deep save, with no error text
				// attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool result=false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction; //Check if we have transaction outside this scope.
				// This also omits the noTranByDefault argument. The whole collection and its
				// children are written on one transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
	
				result = currentProvider.BulkEmailProfileProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				//Only if we have created it, we should commit it!
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)transactionManager.Commit();

			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return result;
		}
		#endregion
		
		#region private data members

		/// <summary>
		/// One security context is shared by every instance of this service and every caller,
		/// because the field is static. Each public operation passes it a fixed operation name such
		/// as "GetById", "Insert" or "DeepLoad". Renaming one of those strings changes which
		/// permission that operation is checked against.
		/// </summary>
		private static SecurityContext<MeltaRex.NetTiers.Entities.BulkEmailProfile> securityContext = new SecurityContext<MeltaRex.NetTiers.Entities.BulkEmailProfile>();
			
		/// <summary>
		/// 	Indicates the service layer exception policy to use for the interaction
		/// 	with the exception management
		///		in the business and presentation layer.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		///		Indicates wether to create a new transaction if one is not passed
		///		to the service method, or to invoke the methods in the context of
		///		no transaction.
		///	We chose the later by default. Change this value if you want the services
		///	to create new transactions when none is passed on the method calls.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion
	}
}
