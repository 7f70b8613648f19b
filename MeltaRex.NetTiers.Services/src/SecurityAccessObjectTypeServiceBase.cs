#region Using Directives
using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;


using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Data;
#endregion
	
namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the base class for any <see cref="SecurityAccessObjectTypeServiceBase"/> implementation.
	/// It exposes all CRUD 			operations, throws NetTiers exceptions (Default pattern).
	/// </summary>
	/// 
	[CLSCompliant(true)]
	[DataObject]
	public class SecurityAccessObjectTypeServiceBase : ServiceBase<SecurityAccessObjectType, SecurityAccessObjectTypeKey>
	{	
	
	#region Custom Factory Method

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectType"/> with the required fields.
		/// </summary>
		public static SecurityAccessObjectType CreateSecurityAccessObjectType(System.Byte _objectTypeId, System.String _objectTypeDisplayName, System.String _objectTypeSystemName)
		{
			// Sets only the three required fields. The entity is not validated or saved here.
			SecurityAccessObjectType entity = new SecurityAccessObjectType();
			entity.ObjectTypeId = _objectTypeId;
			entity.ObjectTypeDisplayName = _objectTypeDisplayName;
			entity.ObjectTypeSystemName = _objectTypeSystemName;
			return entity;
		}
	
	#endregion
	#region Service Context Object

		/// <summary>
		/// Static and shared by every instance and thread. Authorization state for this entity type
		/// lives here, not per service object.
		/// </summary>
		private static SecurityContext<SecurityAccessObjectType> securityContext = new SecurityContext<SecurityAccessObjectType>();		
 
		/// <summary>
		///  Security Context Object containing information about the operation's requested by the BLL.
		/// </summary>
		public static SecurityContext<SecurityAccessObjectType> SecurityContext
		{	
			get { return securityContext; }
		}
 
	#endregion
	
		// Exception Policy
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		// TransactionManager default-by-use flag
		private static readonly bool noTranByDefault = false;
		
		
		#region Get By Index Methods

		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="key">SecurityAccessObjectType Primary Key.</param>		
		/// <returns>An instance of SecurityAccessObjectType.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override SecurityAccessObjectType Get(SecurityAccessObjectTypeKey key)
		{
			// key must not be null, because its ObjectTypeId is read directly.
			return GetByObjectTypeId(key.ObjectTypeId);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the SecurityAccessObjectType_IX_SecurityAccessObjectType_ObjectTypeId index. 
		/// </summary>
		///	<param name="_objectTypeId"> 
		/// The unique ID for this Object Type. This value is stored in the master index SecurityAccessControlList.ObjectTypeId.
		/// </param>		
		/// <returns>An instance of <see cref="SecurityAccessObjectType"/> class.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SecurityAccessObjectType GetByObjectTypeId(System.Byte _objectTypeId)
		{
			// Authorization is checked first, outside the try block, so an authorization exception
			// bypasses the exception policy and the rollback.
			SecurityContext.IsAuthorized("GetByObjectTypeId");
			
			SecurityAccessObjectType entity = null;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entity = _dataProvider.SecurityAccessObjectTypeProvider.GetByObjectTypeId(tm, _objectTypeId);
			}
			catch( Exception ex )
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException( ex, layerExceptionPolicy ))
					throw;
			}			
			

			return entity;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the SecurityAccessObjectType_IX_SecurityAccessObjectType_ObjectTypeId index.
		/// </summary>
		///	<param name="_objectTypeId"> 
		/// The unique ID for this Object Type. This value is stored in the master index SecurityAccessControlList.ObjectTypeId.
		/// </param>		
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="totalCount">Number of total items.</param>
		/// <returns>An instance of <see cref="SecurityAccessObjectType"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SecurityAccessObjectType GetByObjectTypeId(System.Byte _objectTypeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByObjectTypeId");
			
			// totalCount starts at -1 so that, if the provider throws and the policy swallows the
			// error, callers see -1 instead of a plausible count.
			totalCount = -1; 
			SecurityAccessObjectType entity = null;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entity = _dataProvider.SecurityAccessObjectTypeProvider.GetByObjectTypeId(tm, _objectTypeId, start, pageLength, out totalCount);
			}
			catch( Exception ex )
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException( ex, layerExceptionPolicy ))
					throw;
			}			
			

			return entity;
		}
		
		#endregion Get By Index Methods	
	
		#region GetAll Methods

		/// <summary>
		///     Gets All rows.
		/// </summary>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; containing all the SecurityAccessObjectType objects.</returns>
		public override TList<SecurityAccessObjectType> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<SecurityAccessObjectType> entities = null;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entities = _dataProvider.SecurityAccessObjectTypeProvider.GetAll(tm);
			}
			catch( Exception ex )
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException( ex, layerExceptionPolicy ))
					throw;
			}			
			
			return entities;
		}
		
		/// <summary>
		///     Gets rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="totalCount">Number of items in the datasource.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>
		public virtual TList<SecurityAccessObjectType> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			totalCount = -1;
			TList<SecurityAccessObjectType> entities = null;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entities = _dataProvider.SecurityAccessObjectTypeProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{	
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}

				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;					
			}
			
			return entities;
		}
		
		#endregion GetAll methods

		#region Paged Methods

		/// <summary>
		///		Gets a page of rows from the datasource
		/// </summary>
		/// <param name="totalCount">Number of items in the datasource.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>		
		public virtual TList<SecurityAccessObjectType> GetPaged(out int totalCount)
		{
			// Start 0 and Int32.MaxValue as page length ask for every row in one page. A null
			// where clause and a null order by apply no filter and no ordering.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		
	
		/// <summary>
		///		Gets a page of rows from the datasource
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="totalCount">Number of items in the datasource.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>		
		public virtual TList<SecurityAccessObjectType> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///		Gets a page of rows from the datasource.
		/// </summary>
		///	<param name="whereClause">A query-specific WHERE clause.</param>
		/// <param name="orderBy">A query-specific ORDER BY clause.</param>		
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="totalCount">Number of items in the datasource.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>
		public override TList<SecurityAccessObjectType> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<SecurityAccessObjectType> entities = null;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entities = _dataProvider.SecurityAccessObjectTypeProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{	
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;					
			}
			
			return entities;
		}
		
		
		/// <summary>
		///		Gets the total number of elements that match the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">A query-specific WHERE clause.</param>
		/// <returns>int.</returns>		
		public int GetTotalItems(string whereClause, out int totalCount)    
        {
	        // Fetches every matching row just to read totalCount, so the cost grows with the size
	        // of the result. The returned list is discarded.
	        GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);	
	        // If the policy swallowed an error, this returns -1, the value GetPaged sets before
	        // the query runs.
	        return totalCount;
        }

		#endregion Paged Methods

		#region Find Methods

		#region Find when using IDbTransaction

		/// <summary>
		///		Find rows in the datasource with a WHERE clause.
		/// </summary>
		/// <remarks>
		///		Operators must be capitalized (OR, AND)	and the string passed is not checked for validity.
		/// </remarks>
		/// <param name="whereClause">A query-specific WHERE clause.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class</returns>
		public virtual TList<SecurityAccessObjectType> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<SecurityAccessObjectType> entities = null;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entities = _dataProvider.SecurityAccessObjectTypeProvider.Find(tm, whereClause);
			}
			catch( Exception ex )
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException( ex, layerExceptionPolicy ))
					throw;
			}			
			
			return entities;
		}
			
		/// <summary>
		///		Find rows in the datasource with a WHERE clause.
		/// </summary>
		/// <remarks>
		///		Operators must be capitalized (OR, AND)	and the string passed is not checked for validity.
		/// </remarks>
		/// <param name="whereClause">A query-specific WHERE clause.</param>
		///	<param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="totalCount">Number of items in the datasource.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class</returns>
		public override TList<SecurityAccessObjectType> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			totalCount = -1;			
			TList<SecurityAccessObjectType> entities = null;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entities = _dataProvider.SecurityAccessObjectTypeProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch( Exception ex )
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException( ex, layerExceptionPolicy ))
					throw;
			}			
			
			return entities;
		}
		
		#endregion Find when using Transaction parameters

		#region Find with IFilterParameterCollection Methods
		#region Find using IFilterParameterCollection

		/// <summary>
		///		Find using IFilterParameterCollection
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>
		public virtual TList<SecurityAccessObjectType> Find(IFilterParameterCollection parameters)
		{
			// The cast selects the string orderBy overload, since a bare null would be ambiguous
			// between the string and the ISortColumnCollection overloads.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		///		Find using IFilterParameterCollection and a sort parameter
		/// </summary>
		/// <param name="sortColumns">ISortColumnCollection.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>
		public virtual TList<SecurityAccessObjectType> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it before the
			// authorization check runs in the overload it forwards to.
			return Find(parameters, sortColumns.ToString());
		}
				
		/// <summary>
		///		Find rows in the datasource using IFilterParameterCollection and a sort parameter.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection.</param>
		/// <param name="orderBy">A query-specific ORDER BY clause.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>
		public virtual TList<SecurityAccessObjectType> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager tm = null;
			TList<SecurityAccessObjectType> entities = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entities = _dataProvider.SecurityAccessObjectTypeProvider.Find(tm, parameters, orderBy);
			}
			catch( Exception ex )
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException( ex, layerExceptionPolicy ))
					throw;
			}			
			
			return entities;
		}
		
		/// <summary>
		///		Find using IFilterParameterCollection and a sort parameter
		/// </summary>
		/// <param name="sortColumns">ISortColumnCollection.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>
		public virtual TList<SecurityAccessObjectType> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null here either, because ToString is called on it directly.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
				
		/// <summary>
		///		Find rows in the datasource using IFilterParameterCollection and a sort parameter.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection.</param>
		/// <param name="orderBy">A query-specific ORDER BY clause.</param>
		///	<param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">Number of items in the datasource.</param>
		/// <returns>A <see cref="TList"/>&lt;SecurityAccessObjectType&gt; class.</returns>
		public virtual TList<SecurityAccessObjectType> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			count = -1;
			TransactionManager tm = null;
			TList<SecurityAccessObjectType> entities = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                entities = _dataProvider.SecurityAccessObjectTypeProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch( Exception ex )
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			
			
			return entities;
		}
		#endregion Find using IFilterParameterCollection

		#endregion Find with IFilterParameterCollection Methods

		#endregion Find Methods
		
		#region  CRUD methods

		#region Insert methods
	
		/// <summary>
		/// 	Inserts a SecurityAccessObjectType object into the datasource using a Transaction if provided.
		/// </summary>
		/// <remarks>After inserting into the datasource, the <see cref="Entity"/> object information will be back propagated into the <see cref="SecurityAccessObjectType"/> object.</remarks>
		/// <param name="entity">The <see cref="SecurityAccessObjectType"/> object to insert.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(SecurityAccessObjectType entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, so an invalid entity never touches
			// the data source. The exception carries entity.Error.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool result = false;
			bool hasTransaction = false;

			TransactionManager tm = null;
			
			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction runs, because
				// that call may open a transaction and the flag would then always be true. The
				// flag decides ownership: if a transaction was already in scope, the outer caller
				// commits or rolls back, and this method must not commit it.
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
                result = _dataProvider.SecurityAccessObjectTypeProvider.Insert(tm, entity);
				
				// if the transaction was just created commit the transaction
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{		
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
					
				// HandleException applies the ServiceLayerExceptionPolicy. The exception is
				// rethrown only when the policy returns true. Otherwise the method returns its
				// default, false here, so a false result can mean either "no row affected" or
				// "error swallowed by policy".
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		
		
		/// <summary>
		/// 	Inserts a collection of SecurityAccessObjectType objects into the datasource using a Transaction if provided.
		/// </summary>
		/// <remarks>After inserting into the datasource, the <see cref="SecurityAccessObjectType"/> object will NOT be back propagated into the underlying object collection.</remarks>
		/// <param name="entityCollection">The collection of <see cref="SecurityAccessObjectType"/> objects to insert.</param>
        /// <returns>The inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<SecurityAccessObjectType> Insert(TList<SecurityAccessObjectType> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is checked at once. If any item is invalid, nothing is
			// inserted, and the errors from every item are gathered into one exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                _dataProvider.SecurityAccessObjectTypeProvider.Insert(tm, entityCollection);
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The same collection instance is returned. It is returned even when the policy
			// swallowed an error, so callers cannot treat the return value as proof of success.
			return entityCollection;
		}
		
		#endregion Insert methods

		#region Update methods
	
		/// <summary>
		/// 	Updates a SecurityAccessObjectType object in the datasource using a Transaction if provided.
		/// </summary>
		/// <remarks>The <see cref="SecurityAccessObjectType"/> object must exists in the datasource.</remarks>
		/// <param name="entity">The <see cref="SecurityAccessObjectType"/> object to update.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(SecurityAccessObjectType entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool result = false;
			bool hasTransaction = false;

			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
                result = _dataProvider.SecurityAccessObjectTypeProvider.Update(tm, entity);
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{						
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
			
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;					
			}			

			return result;
		}
		
		
		
		/// <summary>
		/// 	Updates a collection of SecurityAccessObjectType objects in the datasource using a Transaction if provided.
		/// </summary>
		/// <remarks>The <see cref="SecurityAccessObjectType"/> object must exists in the datasource.</remarks>
		/// <param name="entityCollection">The collection of <see cref="SecurityAccessObjectType"/> objects to update.</param>
		///	<returns>The updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<SecurityAccessObjectType> Update(TList<SecurityAccessObjectType> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                _dataProvider.SecurityAccessObjectTypeProvider.Update(tm, entityCollection);
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion Update methods
		
		#region Save methods

		/// <summary>
		/// 	Inserts a SecurityAccessObjectType object into the datasource if the primary key is 0
		///		otherwise an update is made using a Transaction if provided.
		/// </summary>
		/// <param name="entity">The <see cref="SecurityAccessObjectType"/> object to update.</param>
		/// <returns>The saved <see cref="SecurityAccessObjectType"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override SecurityAccessObjectType Save(SecurityAccessObjectType entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool hasTransaction = false;
			
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
                _dataProvider.SecurityAccessObjectTypeProvider.Save(tm, entity);
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}



		/// <summary>
		/// 	Save a collection of SecurityAccessObjectType objects using a Transaction if provided.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="SecurityAccessObjectType"/> objects to save.</param>
		///	<returns>The saved collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<SecurityAccessObjectType> Save(TList<SecurityAccessObjectType> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                _dataProvider.SecurityAccessObjectTypeProvider.Save(tm, entityCollection);
				
				// Same ownership rule as the other writers, written as a nested test: commit only
				// when no transaction existed on entry and one is still open.
				if (!hasTransaction)
				{
					if ((null != tm) && (tm.IsOpen)) tm.Commit();
				}
			}
			catch(Exception ex)
			{			
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion Save methods

		#region Delete methods

		/// <summary>
		/// 	Deletes a row from the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="SecurityAccessObjectType"/> object to delete.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>		
		[DataObjectMethod(DataObjectMethodType.Delete)]	
		public override bool Delete(SecurityAccessObjectType entity)
		{
			
			SecurityContext.IsAuthorized("Delete");
			
			// The entity is validated even for a delete, so a row whose in-memory entity fails
			// validation cannot be deleted through this overload. Use Delete(key) instead.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool result = false;
			bool hasTransaction = false;
			
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
                result = _dataProvider.SecurityAccessObjectTypeProvider.Delete(tm, entity);
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// 	Deletes a collection of SecurityAccessObjectType objects using a Transaction if provided.
		/// </summary>
		/// <param name="entityCollection">The collection of SecurityAccessObjectType objects to delete.</param>
		/// <returns>The deleted collection.</returns>		
		[DataObjectMethod(DataObjectMethodType.Delete)]	
		public virtual TList<SecurityAccessObjectType> Delete(TList<SecurityAccessObjectType> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                _dataProvider = ConnectionScope.Current.DataProvider;
                _dataProvider.SecurityAccessObjectTypeProvider.Delete(tm, entityCollection);
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return  entityCollection;
		}
		
		
		
		/// <summary>
		/// 	Deletes a row from the datasource.
		/// </summary>
		/// <param name="key">The unique key of the row to delete.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		public bool Delete(SecurityAccessObjectTypeKey key)
		{
			// Forwards to the byte overload, which does not validate the entity.
			return Delete(key.ObjectTypeId);
		}

		/// <summary>
		/// 	Deletes a row from the datasource if there are no constraints using a Transaction if provided.
		/// </summary>
		/// <param name="_objectTypeId">Primary Key.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Byte _objectTypeId)
		{
			
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			bool hasTransaction = false;
		
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				// This delete by key calls ValidateOrCreateTransaction with no argument, while
				// Delete(entity) passes noTranByDefault. The commit rule is the same: commit only
				// when hasTransaction was false on entry.
				tm = ConnectionScope.ValidateOrCreateTransaction();

                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
                result = _dataProvider.SecurityAccessObjectTypeProvider.Delete(tm, _objectTypeId);
				
				// if the transaction was just created commit the transaction
				if (((!hasTransaction) && ((null != tm) && (tm.IsOpen))))
				{		
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}		
		
		#endregion Delete methods
	
		#endregion CRUD methods

	#region Helper Functions
		
	#endregion
	#region DeepLoad By Index Methods

		/// <summary>
		/// 	Gets a row from the datasource based on its primary key and deep loads the child object using an option deep load key.
		/// </summary>
		/// <param name="_objectTypeId">The unique identifier of the row to retrieve.</param>			
		/// <param name="deep">Indicates that the object graph must be deep loaded.</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">System.Type[] Array of types that indicates the child properties that must be loaded.</param>
		/// <returns>Returns an instance of the <see cref="SecurityAccessObjectType"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SecurityAccessObjectType DeepLoadByObjectTypeId(System.Byte _objectTypeId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByObjectTypeId");
			
			// This flag is read but never used afterwards. GetByObjectTypeId and DeepLoad each
			// manage their own transaction scope.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// The two calls run separate authorization checks, "GetByObjectTypeId" and then
			// "DeepLoad", so a caller needs both permissions.
			SecurityAccessObjectType entity = GetByObjectTypeId(_objectTypeId);
			// If no row is found, null is returned and no deep load is attempted.
			if (null != entity) DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}	
		
		#endregion DeepLoad By Index Methods

		#region DeepLoad Methods

		/// <summary>
		/// 	Deep Loads the <see cref="SecurityAccessObjectType"/> object.
		/// </summary>
		/// <param name="entity"><see cref="SecurityAccessObjectType"/> object to deep load.</param>			
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SecurityAccessObjectType entity)
		{
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, new System.Type[]{});
		}

		/// <summary>
		/// 	Deep Loads the <see cref="SecurityAccessObjectType"/> object.
		/// </summary>
		/// <param name="entity"><see cref="SecurityAccessObjectType"/> object to deep load.</param>		
		/// <param name="deep">Indicates that the object graph must be deep loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SecurityAccessObjectType entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new System.Type[]{});	
		}


		/// <summary>
		/// 	Deep Loads the <see cref="SecurityAccessObjectType"/> object.
		/// </summary>
		/// <param name="entity"><see cref="SecurityAccessObjectType"/> object to deep load.</param>		
		/// <param name="deep">Indicates that the object graph must be deep loaded.</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">System.Type[] Array of types that indicates the child properties that must be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SecurityAccessObjectType entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				// Loading never commits. A transaction created here is only rolled back on error,
				// and is otherwise left in scope for the connection scope to handle.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				_dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.SecurityAccessObjectTypeProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);

			}
			catch(Exception ex)
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			
		}
		
		/// <summary>
		///		Deep Loads the <see cref="SecurityAccessObjectType"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="SecurityAccessObjectType"/> objects to deep load.</param>			
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SecurityAccessObjectType> entityCollection)
		{
			// Calls the override below, so
			// the authorization check and the transaction handling apply there.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		
		
		/// <summary>
		/// 	Deep Loads the <see cref="SecurityAccessObjectType"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="SecurityAccessObjectType"/> objects to deep load.</param>		
		/// <param name="deep">Indicates that the object graph must be deep loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SecurityAccessObjectType> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, new System.Type[]{});
		}

		/// <summary>
		/// 	Deep Loads the <see cref="SecurityAccessObjectType"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="SecurityAccessObjectType"/> objects to deep load.</param>		
		/// <param name="deep">Indicates that the object graph must be deep loaded.</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">System.Type[] Array of types that indicates the child properties that must be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<SecurityAccessObjectType> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;	
			NetTiersProvider _dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				_dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.SecurityAccessObjectTypeProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);

			}
			catch(Exception ex)
			{				
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			
		}
		#endregion
		#region DeepSave Methods

		/// <summary>
		///		Deep Save the entire object graph of the SecurityAccessObjectType object with criteria based of the child
		///		Type property array.
		///		Will save all object graph that are loaded regardless of the DeepSaveType.
		///		<remarks>Uses the current ConnectionScope when DeepSave is called during a DataPortal operation.	
		///		</remarks>
		/// </summary>
		/// <param name="entity">
		///		<see cref="SecurityAccessObjectType"/> instance.
		///	</param>
		///	<returns>Returns true if ok otherwise if problem on save it returns false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(SecurityAccessObjectType entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, new System.Type[]{});
		}

		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="SecurityAccessObjectType"/> object with criteria based of the child
		///		Type property array
		///		and using a Transaction if provided.
		///		<remarks>Will save all object graph that are initialized regardless of the DeepSaveType.</remarks>
		/// </summary>
		/// <param name="entity">The <see cref="SecurityAccessObjectType"/> instance.</param>
		/// <param name="deepSaveType">Specifies the directives to use when performing the deep save operation. (Exclude or Include child object while saving)</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects that specifies which child objects to save.</param>
		///	<returns>Returns true if ok otherwise if problem on save it returns false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave
		(
			SecurityAccessObjectType entity,
			DeepSaveType deepSaveType, 
			params Type[] childTypes
		)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike Save, this exception is built without the entity's error text.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool hasTransaction = false;
			
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				// Unlike the other writers, this calls ValidateOrCreateTransaction with no
				// argument instead of passing noTranByDefault, so the deep save can differ in
				// whether a transaction is opened for it. hasTransaction is read just before, and
				// only a transaction this method opened is committed here.
				tm = ConnectionScope.ValidateOrCreateTransaction();

              _dataProvider = ConnectionScope.Current.DataProvider;
                result = _dataProvider.SecurityAccessObjectTypeProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		
		
		#region DeepSave TList<T> Overloads


        /// <summary>
        /// Deep Saves the SecurityAccessObjectType object with criteria based on the child
        /// type property array and using a Transaction if provided.
        /// </summary>
        /// <param name="entityCollection">The <see cref="TList&lt;SecurityAccessObjectType&gt;"/> instance.</param>
        /// <returns>Returns true if ok otherwise if problem on save it returns false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<SecurityAccessObjectType> entityCollection)
        {
            return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new System.Type[]{});
        }
		
		/// <summary>
		/// Deep Saves the SecurityAccessObjectType object with criteria based of the child
		/// type property array and using a Transaction if provided.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;SecurityAccessObjectType&gt;"/> instance.</param>
		/// <param name="deepSaveType">Specifies the directives to use when performing the deep save operation. (Exclude or Include child object while saving)</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects that specifies which child objects to save.</param>
		/// <returns>Returns true if ok otherwise if problem on save it returns false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave
		(
			TList<SecurityAccessObjectType> entityCollection, 
			DeepSaveType deepSaveType, 
			params Type[] childTypes
		)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection,"DeepSave");
			}
			
			// false is returned when the provider reports nothing saved, or when an error was
			// swallowed by the policy.
			bool result = false;// no change
			bool hasTransaction = false;
			
			TransactionManager tm = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
	
				// As in the single-entity DeepSave, this calls ValidateOrCreateTransaction with no
				// argument rather than with noTranByDefault. The collection save commits only when
				// no transaction was in scope on entry, so an outer caller keeps control of the
				// commit.
				tm = ConnectionScope.ValidateOrCreateTransaction();

              _dataProvider = ConnectionScope.Current.DataProvider;
                result = _dataProvider.SecurityAccessObjectTypeProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				if ((!hasTransaction) && ((null != tm) && (tm.IsOpen)))
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ((null != tm) && (tm.IsOpen))
				{
					tm.Rollback();
				}
				
				// publish/handle exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;			
		}
		#endregion
		#endregion

	} // end class
} // end namespace
