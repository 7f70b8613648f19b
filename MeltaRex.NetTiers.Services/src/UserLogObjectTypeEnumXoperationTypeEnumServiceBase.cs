using System;
using System.Data;
using System.Data.Common;
using System.Resources;


using System.ComponentModel;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// An component-model enabled base class for used for managing 
	/// <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> business entities.
	///</summary>
	/// <remarks>
	///	Inherit a new class from this base class if you need to override or add new behaviors.
	/// <para>
	/// Date Generated: 26/11/2018 02:47<br/>
	/// Generation Tool: NetTiers http://nettiers.com/Default.aspx<br/>
	/// Template Used: NetTiers/CSharp/Staging2010_All/Services/ServiceBase.cs.t4
	/// </para>
	/// </remarks>
	[DataObject]
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumXoperationTypeEnumServiceBase : MeltaRex.NetTiers.Services.ServiceBase<UserLogObjectTypeEnumXoperationTypeEnum, UserLogObjectTypeEnumXoperationTypeEnumKey>
	{
		#region Variables
		/// <summary>
		/// This is a single static instance shared by every service instance and thread. Role
		/// checks below all go through it by method name.
		/// </summary>
		private static SecurityContext<UserLogObjectTypeEnumXoperationTypeEnum> securityContext
			 = new SecurityContext<UserLogObjectTypeEnumXoperationTypeEnum>();
		/// <summary>
		/// This names the exception-handling policy that every catch block in this class passes
		/// errors to. The policy's configuration decides whether each error is rethrown.
		/// </summary>
		private readonly static string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This is passed as the argument of ValidateOrCreateTransaction in most methods of this
		/// class.
		/// </summary>
		private readonly static bool noTranByDefault = false;
		#endregion Variables
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogObjectTypeEnumXoperationTypeEnumServiceBase"/> class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumServiceBase()
		{
		}
		#endregion Constructors
		
		#region Static Create methods

		///<summary>
		/// Creates a new <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance.
		///</summary>
		public static UserLogObjectTypeEnumXoperationTypeEnum CreateUserLogObjectTypeEnumXoperationTypeEnum(byte _objectTypeEnumId, byte _operationTypeEnumId, bool _isVisibleInSearch)
		{
			// The three fields together make one object-type and operation-type pairing. The two
			// ids form the key that Get and Delete use.
			UserLogObjectTypeEnumXoperationTypeEnum newUserLogObjectTypeEnumXoperationTypeEnum = new UserLogObjectTypeEnumXoperationTypeEnum();
			newUserLogObjectTypeEnumXoperationTypeEnum.ObjectTypeEnumId = _objectTypeEnumId;
			newUserLogObjectTypeEnumXoperationTypeEnum.OperationTypeEnumId = _operationTypeEnumId;
			newUserLogObjectTypeEnumXoperationTypeEnum.IsVisibleInSearch = _isVisibleInSearch;
			return newUserLogObjectTypeEnumXoperationTypeEnum;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		///	Gets the SecurityContext which provides role and principal information to the class.
		/// </summary>	
		public static SecurityContext<UserLogObjectTypeEnumXoperationTypeEnum> SecurityContext
		{
			get {return securityContext;}
		}
		#endregion Properties
			
		#region Find By Methods (for columns with an index)	
		/// <summary>
		///	Gets a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; class that is filtered by ObjectTypeEnumId, using values provided as parameters to this method.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual  TList<UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(byte _objectTypeEnumId)
		{
			// The authorization check runs before any transaction is opened. It uses the method's
			// own name as the permission name, and the overloads share that name.
			SecurityContext.IsAuthorized("GetByObjectTypeEnumId");

			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // by ObjectTypeEnumId
			try
			{
				// Read methods never commit here. They only roll back the transaction on failure,
				// so a transaction opened by an outer scope stays under that scope's control.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				// The provider result is copied into a new TList. If the provider returns null,
				// the TList constructor receives null as well.
				_entityList = new TList<UserLogObjectTypeEnumXoperationTypeEnum>(provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByObjectTypeEnumId(tm, _objectTypeEnumId));
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				// A rethrow happens only when the policy asks for it. Otherwise the list stays
				// null, so callers must treat null as a handled failure and not as an empty
				// result.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return _entityList;
		}
		
		/// <summary>
		///	Gets a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; class that is filtered by ObjectTypeEnumId, using values provided as parameters to this method.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual  TList<UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(byte _objectTypeEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByObjectTypeEnumId");

			// The out value is set first because C# requires an out parameter to be assigned on
			// every path. It stays -1 when the provider call throws and the policy swallows the
			// error, so -1 means "no count", not zero rows.
			totalCount = -1;
			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // by ObjectTypeEnumId
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				// start and pageLength are passed to the provider unchanged. With start 20 and
				// pageLength 10, the provider is asked for rows 20 through 29, and totalCount
				// receives the full match count.
				_entityList = new TList<UserLogObjectTypeEnumXoperationTypeEnum>(provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByObjectTypeEnumId(tm, _objectTypeEnumId, start, pageLength, out totalCount));
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return _entityList;
		}
		
		/// <summary>
		///	Gets a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; class that is filtered by OperationTypeEnumId, using values provided as parameters to this method.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual  TList<UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(byte _operationTypeEnumId)
		{
			SecurityContext.IsAuthorized("GetByOperationTypeEnumId");

			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // by OperationTypeEnumId
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				_entityList = new TList<UserLogObjectTypeEnumXoperationTypeEnum>(provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByOperationTypeEnumId(tm, _operationTypeEnumId));
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return _entityList;
		}
		
		/// <summary>
		///	Gets a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; class that is filtered by OperationTypeEnumId, using values provided as parameters to this method.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual  TList<UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(byte _operationTypeEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByOperationTypeEnumId");

			totalCount = -1;
			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // by OperationTypeEnumId
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				_entityList = new TList<UserLogObjectTypeEnumXoperationTypeEnum>(provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByOperationTypeEnumId(tm, _operationTypeEnumId, start, pageLength, out totalCount));
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return _entityList;
		}
		#endregion
		
		#region Get By Index Methods

		/// <summary>
		///	Gets a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance from the persistence layer
		///	using the following parameters:
		/// </summary>
		/// <param name="key">The unique identifier of the record</param>
		/// <returns>An instance of the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override UserLogObjectTypeEnumXoperationTypeEnum Get(UserLogObjectTypeEnumXoperationTypeEnumKey key)
		{
			// key is dereferenced here, so a null key throws NullReferenceException before the
			// authorization check.
			return GetByObjectTypeEnumIdOperationTypeEnumId(key.ObjectTypeEnumId, key.OperationTypeEnumId);
		}
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance from the persistence layer.
		/// 	using the following parameters:
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>An instance of the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(byte _objectTypeEnumId, byte _operationTypeEnumId)
		{
			SecurityContext.IsAuthorized("GetByObjectTypeEnumIdOperationTypeEnumId");

			UserLogObjectTypeEnumXoperationTypeEnum _entity = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // by ObjectTypeEnumIdOperationTypeEnumId
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// When no row matches the two ids, the entity stays null. The entity is also null
				// when an error is swallowed by the policy.
				_entity = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByObjectTypeEnumIdOperationTypeEnumId(tm, _objectTypeEnumId, _operationTypeEnumId);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entity;
		}
		
		/// <summary>
		/// 	Gets a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance from the persistence layer.
		/// 	using the following parameters:
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>An instance of the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(byte _objectTypeEnumId, byte _operationTypeEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByObjectTypeEnumIdOperationTypeEnumId");

			totalCount = -1;
			UserLogObjectTypeEnumXoperationTypeEnum _entity = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // by ObjectTypeEnumIdOperationTypeEnumId
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// This overload returns one entity but still accepts paging and fills totalCount
				// through the provider.
				_entity = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByObjectTypeEnumIdOperationTypeEnumId(tm, _objectTypeEnumId, _operationTypeEnumId, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entity;
		}
		
		#endregion Get By Index Methods

		#region Get All Methods

		/// <summary>
		///	Returns all rows from the 'User_Log_ObjectTypeEnum_X_operationTypeEnum' table
		/// </summary>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; containing all the TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; objects in the database.</returns>
		public override TList<UserLogObjectTypeEnumXoperationTypeEnum> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // all
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// This loads the whole table at once and applies no paging.
				_entityList = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetAll(tm);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entityList;
		}
		
		/// <summary>
		///	Returns records from the 'User_Log_ObjectTypeEnum_X_operationTypeEnum' table according
		///		with the specified paging, filter and order clauses.
		/// </summary>
		/// <param name="start">
		///		The first record index of the 'User_Log_ObjectTypeEnum_X_operationTypeEnum' table to retrieve.<br/>
		///		This parameter is useful when used with paging or scrolling structure.
		/// </param>
		/// <param name="pageLength">The number of 'User_Log_ObjectTypeEnum_X_operationTypeEnum' records to retrieve</param>
		/// <param name="count">
		///		Returns the resulting 'TotalCount' paging information from the execution of the SP.
		///		<br/>
		///		This contains the total count of records that match the filtering criteria.
		/// </param>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; containing all the TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; objects in the database.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;
			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // all
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				_entityList = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entityList;
		}
		#endregion Get All Methods
		
		#region Paged Methods
		/// <summary>
		/// <para>Gets a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; class that is filtered as specified by the parameters provided.</para>
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; object that contains UserLogObjectTypeEnumXoperationTypeEnum.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length asks for every row in a single page.
			// A null where clause and a null order leave the rows unfiltered and unsorted at this
			// layer.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// <para>Gets a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; class that is filtered as specified by the parameters provided.</para>
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; object that contains UserLogObjectTypeEnumXoperationTypeEnum.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			// This delegates with no filter and no order, so only the paging arguments apply.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// <para>Gets a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; class that is filtered as specified by the parameters provided.</para>
		/// </summary>
		/// <param name="whereClause">A string containing SQL parameters to determine what rows to return.</param>
		/// <param name="orderBy">A string containing SQL parameters to determine how the results are sorted.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; object that contains UserLogObjectTypeEnumXoperationTypeEnum.</returns>
		public override TList<UserLogObjectTypeEnumXoperationTypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // GetPaged
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy are passed on as raw strings.
				_entityList = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return _entityList;
		}
					
		/// <summary>
		/// <para>Gets the number of items selected in a GetPaged query.</para>
		/// </summary>
		/// <param name="whereClause">A string containing SQL parameters to determine what rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Number of items selected in a GetPaged query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows are fetched only to fill totalCount and are then dropped. The return value
			// equals the out value, including -1 when an error was swallowed.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion Paged Methods
		
		#region Find Methods
		
		/// <summary>
		///	Returns all rows from the 'User_Log_ObjectTypeEnum_X_operationTypeEnum' table that matches the criteria 'WhereClause'.
		/// </summary>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; containing Entity objects. </returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");

			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // find
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// whereClause is passed through unchanged to the provider.
				_entityList = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Find(tm, whereClause);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entityList;
		}
		
		/// <summary>
		///	Returns rows from the DataSource that matches the specified 'WhereClause' using paging.
		/// </summary>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; containing Entity objects. </returns>
		public override TList<UserLogObjectTypeEnumXoperationTypeEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // find
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				_entityList = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entityList;
		}

		/// <summary>
		/// Returns a TList of Entities that match the search criterion contained in the Parameter Collection.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects.  Each parameter is delimited by an 'AND' comparison.</param>
		/// <returns>An TList of Entity objects that matched the found criteria.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Find(IFilterParameterCollection parameters)
		{
			// The cast to string selects the string overload instead of the ISortColumnCollection
			// one, because a bare null would match both and not compile.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Returns a TList of Entities that match the search criterion contained in the Parameter Collection.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects. Each parameter is delimited by an 'AND' comparison.</param>
		/// <param name="sortColumns">A collection of <see cref="SortColumn"/> objects.  Each sort column is delimited by the delimeter specified in the TransactionContext.</param>
		/// <returns>An TList of Entity objects that matched the found criteria.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns is dereferenced before the delegate call, so null throws
			// NullReferenceException before any authorization check. Use the string overload with
			// null to skip sorting.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Returns a TList of Entities that match the search criterion contained in the Parameter Collection.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects. Each parameter is delimited by an 'AND' comparison.</param>
		/// <param name="orderBy">A string containing SQL parameters to determine how the results are sorted.</param>
		/// <returns>An TList of Entity objects that matched the found criteria.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // find
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// The provider joins the filter parameters with AND.
				_entityList = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Find(tm, parameters, orderBy);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entityList;
		}
		
		/// <summary>
		/// Returns a TList of Entities that match the search criterion contained in the Parameter Collection.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects. Each parameter is delimited by an 'AND' comparison.</param>
		/// <param name="sortColumns">A collection of <see cref="SortColumn"/> objects.  Each sort column is delimited by the delimeter specified in the TransactionContext.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; object that contains UserLogObjectTypeEnumXoperationTypeEnum.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As with the unpaged overload, a null sortColumns throws here before the delegate
			// call.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Returns an TList of Entities that match the search criterion contained in the Parameter Collection.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects. Each parameter is delimited by an 'AND' comparison.</param>
		/// <param name="orderBy">A string containing SQL parameters to determine how the results are sorted.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An TList of Entity objects that matched the found criteria.</returns>
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count is set to -1 before the try block, so it stays -1 when a swallowed error ends
			// the call early.
			count = -1;
			TransactionManager tm = null;
			TList<UserLogObjectTypeEnumXoperationTypeEnum> _entityList = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null; // find
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				_entityList = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _entityList;
		}
		#endregion
		
		#region Insert Methods
		/// <summary>
		///	<para>Inserts a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance into the persistence layer.</para>
		/// </summary>
		/// <param name="entity">UserLogObjectTypeEnumXoperationTypeEnum instance</param>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs outside the try block, so an invalid entity throws
			// EntityNotValidException directly. It does not pass through the exception policy, and
			// no transaction has been opened yet.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			bool success = false;
			
			try
			{
				// This must be read before ValidateOrCreateTransaction. Afterwards the scope
				// always holds a transaction, and the flag could no longer tell a caller's
				// transaction from one opened here.
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				success = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Insert(tranManager, entity);

				// hasOwnTransaction was read before ValidateOrCreateTransaction, so it is true
				// only when a caller's scope already held a transaction. In that case the commit
				// is left to that caller and this call's work stays part of the outer unit.
				// Reading the flag after the call would always find a transaction and would never
				// commit.
				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				// When the exception policy returns true, the original exception is rethrown with
				// its stack. When it returns false, the error is swallowed and the method returns
				// false, so the caller cannot tell a handled failure from a row that was not
				// inserted.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			// success is false both when the provider reports false and when the policy swallowed
			// an exception.
			return success;
		}
			
		/// <summary>
		///	<para>Inserts a list of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instances into the persistence layer.</para>
		/// </summary>
		/// <param name="entityCollection">TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Insert(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is validated before any row is written. One invalid entity
			// rejects the batch, with the errors gathered from every entity.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<UserLogObjectTypeEnumXoperationTypeEnum>(entityCollection));
			}

			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;

			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider's result is ignored here. The same collection instance passed in is
				// returned.
				provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Insert(tranManager, entityCollection);

				// When this method opened the transaction, the whole batch commits together. A
				// failure rolls back every row.
				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			// The collection is returned even when the policy swallowed an error, so its return
			// value does not show success.
			return entityCollection;
		}
		#endregion
	
		#region Update Methods
		
		/// <summary>
		///	<para>Updates the values of the specified <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance 
		///		into the persistence layer using the default concurrency strategy 
		///		selected.</para>
		/// </summary>
		/// <param name="entity">UserLogObjectTypeEnumXoperationTypeEnum instance</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Update");

			// The entity is validated before anything is written. An invalid entity throws at
			// once.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			bool success = false;
			
			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				success = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Update(tranManager, entity);

				// The commit happens only when no outer transaction existed. Inside an outer
				// transaction, the update becomes final only when the outer scope commits.
				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			return success; 
		}
		
		/// <summary>
		///	<para>Updates a list of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instances into the persistence layer.</para>
		/// </summary>
		/// <param name="entityCollection">TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Update(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			// One invalid entity rejects the whole collection before any update is sent.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<UserLogObjectTypeEnumXoperationTypeEnum>(entityCollection));
			}

			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			
			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Update(tranManager, entityCollection);

				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			return entityCollection;
		}

		/// <summary>
		///	<para>Updates the values of the specified <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance 
		///		into the persistence layer using the selected concurrency strategy.</para>
		/// </summary>
		/// <param name="entity">UserLogObjectTypeEnumXoperationTypeEnum instance</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override UserLogObjectTypeEnumXoperationTypeEnum Save(UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Save");

			// Save validates the entity before any transaction opens. An invalid entity throws
			// EntityNotValidException outside the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			
			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider's Save result is not checked. The method returns the entity that
				// was passed in whether or not any row changed.
				provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Save(tranManager, entity);

				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
				
			}
			// The same instance is returned even after a swallowed error, so callers cannot detect
			// failure from it.
			return entity; 
		}
		
		/// <summary>
		///	<para>Updates the values of the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instances from the <see cref="TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt;"/>
		///		into the persistence layer using the selected concurrency strategy (Only 'dirty' records are updated).</para>
		/// </summary>
		/// <param name="entityCollection">TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Save(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			// The whole collection is validated before saving. One invalid entity stops all of it.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<UserLogObjectTypeEnumXoperationTypeEnum>(entityCollection));
			}

			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			
			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Save(tranManager, entityCollection);

				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	<para>Deletes a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance from the persistence layer.</para>
		/// </summary>
		/// <param name="entity">UserLogObjectTypeEnumXoperationTypeEnum instance</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Delete validates the entity first, so an entity that fails validation cannot be
			// deleted through this overload. The key-based overload does no validation.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			bool success = false;
			
			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// success reports the provider's result. It is false when no row was deleted or
				// when the policy swallowed an error.
				success = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Delete(tranManager, entity);

				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			return success;
		}
		
		/// <summary>
		///	<para>Deletes a list of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instances from the persistence layer.</para>
		/// </summary>
		/// <param name="entityCollection">TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> Delete(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection) 
		{
			SecurityContext.IsAuthorized("Delete");

			// One invalid entity rejects the whole batch delete before any row is removed.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<UserLogObjectTypeEnumXoperationTypeEnum>(entityCollection));
			}

			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			
			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Delete(tranManager, entityCollection);

				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			
			return entityCollection;
		}
			
		/// <summary>
		///	Deletes a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance from the persistence layer 
		///		using the following parameters:
		/// </summary>
		/// <returns>True if operation is successful.</returns>
		public bool Delete(UserLogObjectTypeEnumXoperationTypeEnumKey key)
		{
			// key is dereferenced here, so a null key throws NullReferenceException before the
			// authorization check.
			return Delete(key.ObjectTypeEnumId, key.OperationTypeEnumId);
		}
			
		/// <summary>
		///	Deletes a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance from the persistence layer 
		///		using the following parameters:
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(byte _objectTypeEnumId, byte _operationTypeEnumId)
		{
			// This overload works only from the two byte ids, so no entity validation runs.
			SecurityContext.IsAuthorized("Delete");

			TransactionManager tranManager = null;
			bool hasOwnTransaction = false;
			bool success = false;
			
			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				// Here ValidateOrCreateTransaction is called with no argument, unlike most other
				// methods in this class.
				tranManager = ConnectionScope.ValidateOrCreateTransaction();
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;

				// The commit check that follows uses the flag read before the transaction was
				// created, so an outer transaction keeps control of the commit.
				success = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.Delete(tranManager, _objectTypeEnumId, _operationTypeEnumId);
				if (!hasOwnTransaction && tranManager != null && tranManager.IsOpen)
				tranManager.Commit();
			}
			catch (System.Exception exc)
			{
				if(tranManager!= null && tranManager.IsOpen) tranManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			finally
			{
			}
			return success; 
		}

		#endregion Delete Methods
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="deep">Gets a value that indicates whether the object graph is to be deep loaded or not.</param>
		/// <param name="deepLoadType">Gets the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.</param>
		/// <param name="childTypes">Gets the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.</param>
		/// <returns><see cref="UserLogObjectTypeEnumXoperationTypeEnum"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual UserLogObjectTypeEnumXoperationTypeEnum DeepLoadByObjectTypeEnumIdOperationTypeEnumId(byte _objectTypeEnumId, byte _operationTypeEnumId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByObjectTypeEnumIdOperationTypeEnumId");
			bool hasOwnTransaction = ConnectionScope.Current.HasTransaction;
			// The lookup does its own authorization check and opens or reuses its own transaction.
			// That means two permission names must be granted, this method's name and
			// GetByObjectTypeEnumIdOperationTypeEnumId.
			UserLogObjectTypeEnumXoperationTypeEnum entity = GetByObjectTypeEnumIdOperationTypeEnumId(_objectTypeEnumId, _operationTypeEnumId);
			// When no row matches, null is returned and no deep load is attempted.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <param name="entity"><see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			// deep false with empty child types loads only the direct children of this entity.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <param name="entity"><see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance</param>
		/// <param name="deep">Gets a value that indicates whether the object graph is to be deep loaded or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(UserLogObjectTypeEnumXoperationTypeEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object  with criteria based of the child
		/// Property collection names in <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance</param>
		/// <param name="deep">Gets a value that indicates whether the object graph is to be deep loaded or not.</param>
		/// <param name="deepLoadType">DeepLoad Type</param>
		/// <param name="childTypes">Property type collection to include or exclude while deep loading</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(UserLogObjectTypeEnumXoperationTypeEnum entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null;
			
			try
			{
				// DeepLoad never commits. It only rolls back on failure, because loading writes
				// nothing.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region DeepLoad By Collection Methods
		
		/// <summary>
		/// Deep Loads<see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection)
		{
			// deep false with empty child types loads only the direct children of each entity.
			DeepLoad(entityCollection, false, MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads<see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> to load.</param>
		/// <param name="deep">Gets a value that indicates whether the object graph is to be deep loaded or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object with criteria based of the child
		/// Property collection names in <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance.
		/// </summary>
		/// <param name="entityCollection">The TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> to load.</param>
		/// <param name="deep">Gets a value that indicates whether the object graph is to be deep loaded or not.</param>
		/// <param name="deepLoadType">DeepLoad Type</param>
		/// <param name="childTypes">Property type collection to include or exclude while deep loading</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The entities in the collection are filled in place. Nothing is returned, and
				// after a swallowed error some entities may be only partly loaded.
				provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		
		#endregion 
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="LogObjectTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="LogObjectTypeEnum"/> is <see cref="LogObjectTypeEnum.ObjectTypeEnumId"/>.</remarks>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> is <see cref="UserLogObjectTypeEnumXoperationTypeEnum.OperationTypeEnumId"/>.</remarks>
		/// <param name="entity"><see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			// IncludeChildren with empty child types saves the entity together with its default
			// children.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="LogObjectTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="LogObjectTypeEnum"/> is <see cref="LogObjectTypeEnum.ObjectTypeEnumId"/>.</remarks>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> is <see cref="UserLogObjectTypeEnumXoperationTypeEnum.OperationTypeEnumId"/>.</remarks>
		/// <param name="entity"><see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance</param>
		/// <param name="deepSaveType">Gets a value that indicates whether the object graph is to be deep saved or not.</param>
		/// <param name="childTypes">Property type collection to include or exclude while deep loading</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(UserLogObjectTypeEnumXoperationTypeEnum entity,  DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The exception raised here carries no error text. This differs from Insert, Update
			// and Save, which pass entity.Error.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			TransactionManager tm = null;
			bool hasOwnTransaction = false;
			bool success = false;

			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null;

			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				// Here ValidateOrCreateTransaction is called with no argument, unlike most other
				// methods in this class.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				provider = ConnectionScope.Current.DataProvider;

				// The entity and its children are saved in one transaction. When this method owns
				// the transaction, a failure in any child rolls back the whole graph.
				success = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepSave(tm, entity, deepSaveType, childTypes);

				if (!hasOwnTransaction && tm != null && tm.IsOpen)
				tm.Commit();
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			
			// success is false both when the provider reports false and when the policy swallowed
			// an exception.
			return success;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="LogObjectTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="LogObjectTypeEnum"/> is <see cref="LogObjectTypeEnum.ObjectTypeEnumId"/>.</remarks>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> is <see cref="UserLogObjectTypeEnumXoperationTypeEnum.OperationTypeEnumId"/>.</remarks>
		/// <param name="entityCollection">TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="LogObjectTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="LogObjectTypeEnum"/> is <see cref="LogObjectTypeEnum.ObjectTypeEnumId"/>.</remarks>
		/// <remarks>This method will NOT save any <see cref="IEntityId"/> of type <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>, 
		/// as those instances are references to lookup values in the database.
		/// The unique identifier for <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> is <see cref="UserLogObjectTypeEnumXoperationTypeEnum.OperationTypeEnumId"/>.</remarks>
		/// <param name="entityCollection">TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt; instance</param>
		/// <param name="deepSaveType">Gets a value that indicates whether the object graph is to be deep saved or not.</param>
		/// <param name="childTypes">Property type collection to include or exclude while deep loading</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<UserLogObjectTypeEnumXoperationTypeEnum> entityCollection,  DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity rejects the whole collection, and the exception carries no
			// per-entity errors.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			TransactionManager tm = null;
			bool hasOwnTransaction = false;
			bool success = false;
			
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider provider = null;

			try
			{
				hasOwnTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				provider = ConnectionScope.Current.DataProvider;
				
				// Every entity graph in the collection is saved in one transaction, so a single
				// failure rolls back all of them when this method owns the transaction.
				success = provider.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);

				if (!hasOwnTransaction && tm != null && tm.IsOpen)
				tm.Commit();
			}
			catch(System.Exception exc)
			{
				if(tm!= null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			
			return success;
		}
		#endregion
		
	} // End Class
} // end namespace
