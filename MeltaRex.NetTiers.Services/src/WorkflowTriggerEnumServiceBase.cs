using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{	
	/// <summary>
	///		Provides the base class for the service layer for the <see cref="WorkflowTriggerEnum"/> entity type.
	/// </summary>  
	[DataObject, CLSCompliant(true)]
	public class WorkflowTriggerEnumServiceBase : ServiceBase<WorkflowTriggerEnum, WorkflowTriggerEnumKey>
	{	
		/// <summary>
		/// The name of the exception policy that every catch block hands to
		/// DomainUtil.HandleException. Changing it moves all the service errors of this class to
		/// another policy.
		/// </summary>
		static private readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		#region Boolean control variables
		
		///<summary>
		///	NoTranByDefault value.
		///</summary>
		static private readonly bool noTranByDefault = false;
		
		#endregion

		#region Constructor
		
		/// <summary>
		///		Initializes a new instance of the <see cref="WorkflowTriggerEnumServiceBase"/> class.
		/// </summary>
		public WorkflowTriggerEnumServiceBase()
		{
		}
		
		#endregion
		
		#region Public Methods

		/// <summary>
		/// Builds an entity in memory only. Nothing is written to the datasource until Insert or
		/// Save is called on it.
		/// </summary>
		public static WorkflowTriggerEnum CreateWorkflowTriggerEnum(short _triggerEnumId, string _name, bool _hidden)
		{
			WorkflowTriggerEnum entity = new WorkflowTriggerEnum();
			entity.TriggerEnumId = _triggerEnumId;
			entity.Name = _name;
			entity.Hidden = _hidden;
			return entity;
		}

		
		/// <summary>
		///	Security context of the service.
		/// </summary>
		public static SecurityContext<WorkflowTriggerEnum> SecurityContext
		{
			get { return securityContext; }
		}
		/// <summary>
		/// One security context is shared by every instance of this service, because it is static.
		/// Every method below passes its own operation name to it.
		/// </summary>
		static private SecurityContext<WorkflowTriggerEnum> securityContext = new SecurityContext<WorkflowTriggerEnum>();
		
		#region Get By Index Functions
				
		/// <summary>
		/// 	Gets a record from the datasource using the key as a lookup
		/// </summary>
		/// <param name="key">The <see cref="WorkflowTriggerEnumKey"/> instance that represents the entity's key.</param>
		/// <returns>A <see cref="WorkflowTriggerEnum"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowTriggerEnum Get(WorkflowTriggerEnumKey key)
		{
			// key must not be null. Only its TriggerEnumId is used.
			return GetByTriggerEnumId(key.TriggerEnumId);
		}
		
		/// <summary>
		/// 	Gets a record from the datasource using the key as a lookup.
		/// </summary>
		/// <param name="_triggerEnumId">WorkflowTriggerEnum.TriggerEnumId key lookup </param>
		/// <returns>A <see cref="WorkflowTriggerEnum"/> instance</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerEnum GetByTriggerEnumId(short _triggerEnumId)
		{
			SecurityContext.IsAuthorized("GetByTriggerEnumId");
			
			WorkflowTriggerEnum outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				// Joins the transaction that is already open on the current ConnectionScope, or
				// starts one. noTranByDefault is false, so this call does not ask to skip the
				// transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.GetByTriggerEnumId(tm, _triggerEnumId);
			}
			catch(Exception e)
			{								
				// On failure the open transaction is rolled back, even when the caller opened it.
				// An outer unit of work on the same ConnectionScope is therefore lost as well.
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				// The exception is rethrown only when the policy asks for it. Otherwise it is
				// swallowed, and the method returns null as if nothing had been found.
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}

		/// <summary>
		/// 	Gets a record from the datasource using the key as a lookup, filling the totalCount output variable.
		/// </summary>
		/// <returns>A <see cref="WorkflowTriggerEnum"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerEnum GetByTriggerEnumId(short _triggerEnumId, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetByTriggerEnumId");
			// The count is -1 until the provider fills it. If the call fails and the policy
			// swallows the error, the caller gets -1 and not 0.
			totalCount = -1;
			
			WorkflowTriggerEnum outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.GetByTriggerEnumId(tm, _triggerEnumId, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}

		/// <summary>
		/// 	Gets a record from the datasource using the key as a lookup
		/// </summary>
		/// <param name="_name">WorkflowTriggerEnum.Name key lookup </param>
		/// <returns>A <see cref="WorkflowTriggerEnum"/> instance</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerEnum GetByName(string _name)
		{
			SecurityContext.IsAuthorized("GetByName");
			
			WorkflowTriggerEnum outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.GetByName(tm, _name);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}

		/// <summary>
		/// 	Gets a record from the datasource using the name as a lookup, filling the totalCount output variable.
		/// </summary>
		/// <returns>A <see cref="WorkflowTriggerEnum"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerEnum GetByName(string _name, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetByName");
			totalCount = -1;
			
			WorkflowTriggerEnum outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.GetByName(tm, _name, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}

		#endregion
		
		#region Custom Get functions
		
		/// <summary>
		/// 	Gets all records from the datasource.
		/// </summary>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> instance.</returns>
		public override TList<WorkflowTriggerEnum> GetAll()
		{	
			SecurityContext.IsAuthorized("GetAll");
			
			TList<WorkflowTriggerEnum> outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.GetAll(tm);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}
		
		/// <summary>
		/// 	Gets a page of records from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows in the datasource.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> instance.</returns>
		public virtual TList<WorkflowTriggerEnum> GetAll(int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			
			TList<WorkflowTriggerEnum> outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}
		
		#endregion
		
		#region GetPaged Methods
		
		///<summary>
		///	Calls GetPaged(string whereClause, string orderBy, int start, int pageLength) with null as whereClause and null as orderBy.
		///</summary>
		///<remarks>
		///	It is used to get all records from the datasource with paging.
		///</remarks>
		public virtual TList<WorkflowTriggerEnum> GetPaged(out int totalCount)
		{
			// Passing start 0 and a page length of Int32.MaxValue asks for every row as one page,
			// with no filter or sort.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
			
		///<summary>
		///	Calls GetPaged(string whereClause, string orderBy, int start, int pageLength) with null as whereClause and null as orderBy but filled the totalCount output variable.
		///</summary>
		///<remarks>
		///	It is used to get all records from the datasource with paging.
		///</remarks>
		public virtual TList<WorkflowTriggerEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of entities using the specified filtering and sorting conditions.
		/// </summary>
		/// <param name="whereClause">An sql where clause.</param>
		/// <param name="orderBy">An sql sort statement</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> instance.</returns>
		public override TList<WorkflowTriggerEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{	
			// The whereClause and orderBy are handed to the provider as text. Their syntax must
			// follow its SQL rules.
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			
			TList<WorkflowTriggerEnum> outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}
		
		/// <summary>
		/// 	Gets a total number of records that match the filtering conditions
		/// </summary>
		/// <remarks>
		/// The records are not loaded on memory but only counted. It represents all matching rows regardless of the pageLength and the start parameters' values.
		/// </remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This runs the full query with the largest page size, so the rows are still fetched.
			// Only the count is returned. The count is -1 if the policy swallowed an error.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find Methods

		///<summary>
		///	Returns all rows that meet the where clause's conditions.
		///</summary>
		///<remarks>
		///	Returns all rows that meet the where clause's conditions. Don't use paging.
		///</remarks>
		public virtual TList<WorkflowTriggerEnum> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<WorkflowTriggerEnum> outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				// whereClause is given without the WHERE keyword, as the overload below documents.
				outValue = provider.WorkflowTriggerEnumProvider.Find(tm, whereClause);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}
		
		/// <summary>
		/// 	Returns all rows from the <see cref="WorkflowTriggerEnum"/> class based on the given filter parameters.
		/// </summary>
		/// <param name="whereClause">A where clause without the where string. Conform to sql string rules.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="count">number of rows in the DB that correspond the filtering criteria specified.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> instance.</returns>
		public override TList<WorkflowTriggerEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			
			TList<WorkflowTriggerEnum> outValue = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}
		
		///<summary>
		///	Calls Find(parameters, orderBy) with null as orderBy.
		///</summary>
		public virtual TList<WorkflowTriggerEnum> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the string orderBy overload. Without it, a null argument
			// would be ambiguous with the ISortColumnCollection overload.
			return Find(parameters, (string)null);
		}
			
		///<summary>
		///	Find by selecting only the required FilterParameters.
		///</summary>
		public virtual TList<WorkflowTriggerEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{	
			// sortColumns must not be null, because ToString is called on it directly.
			return Find(parameters, sortColumns.ToString());
		}
		
		///<summary>
		///	Returns all rows that meet the filter parameters, sorted by orderBy.
		///</summary>
		public virtual TList<WorkflowTriggerEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<WorkflowTriggerEnum> outValue = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                provider = ConnectionScope.Current.DataProvider;
            
                outValue = provider.WorkflowTriggerEnumProvider.Find(tm, parameters, orderBy);
            }
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}
		
		///<summary>
		///	Calls Find(parameters, orderBy, start, pageLength, out count) with the sort columns as orderBy.
		///</summary>
		public virtual TList<WorkflowTriggerEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As above, a null sortColumns throws before any authorization check or transaction.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <see cref="WorkflowTriggerEnum"/> class.
		/// </summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> that represents searched fields.</param>
		/// <param name="orderBy">A sqlClause string that specifies sort clauses for this query.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="count">number of rows in the DB that correspond the filtering criteria specified.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> instance.</returns>
		public virtual TList<WorkflowTriggerEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;

			TransactionManager tm = null;
			TList<WorkflowTriggerEnum> outValue = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				provider = ConnectionScope.Current.DataProvider;
				
				outValue = provider.WorkflowTriggerEnumProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return outValue;
		}

		#endregion

		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="WorkflowTriggerEnum"/> instance into the datasource.
		/// </summary>
		/// <remarks>
		/// 	After insertion has completed, the <see cref="WorkflowTriggerEnum"/> instance will be updated with the new primary key(s).
		/// </remarks>
		/// <param name="entity">The <see cref="WorkflowTriggerEnum"/> instance to insert.</param>
		/// <returns>A boolean indicating whether the operation succeeded or not.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowTriggerEnum entity)
		{			
			SecurityContext.IsAuthorized("Insert");
			
			// Validation happens before any transaction opens, so an invalid entity throws here.
			// This throw does not go through the exception policy, and nothing is rolled back.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool success = false;
			bool hasTransaction = false;				
			TransactionManager tm = null;
			
			try
			{
				// The transaction state is read before ValidateOrCreateTransaction runs. That lets
				// the code below tell a transaction opened here apart from one the caller already
				// owns.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				success = dataProvider.WorkflowTriggerEnumProvider.Insert(tm, entity);
					
				// The commit happens only when this method opened the transaction. If the caller
				// opened it, the caller must commit.
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	

			// Returns false when the provider reports failure, and also when the policy swallowed
			// an exception.
			return success;
		}

		/// <summary>
		/// 	Inserts multiple rows in the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> collection  to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowTriggerEnum> Insert(TList<WorkflowTriggerEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection must be valid. One invalid entity rejects every row before any
			// of them is written.
			if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));}
			
			bool hasTransaction = false;
			
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{				
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.WorkflowTriggerEnumProvider.Insert(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	

			// The same list that was passed in is returned. The provider may have set new keys on
			// it, and the list comes back even when the policy swallowed an error.
			return entityCollection;
		}

		#endregion

		#region Update Methods
		
		/// <summary>
		/// 	Saves all changes to this <see cref="WorkflowTriggerEnum"/> instance to the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowTriggerEnum"/> instance to update.</param>
		/// <returns>A boolean indicating whether the operation succeeded or not.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(WorkflowTriggerEnum entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool success = false;
			bool hasTransaction = false;
						
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				success = dataProvider.WorkflowTriggerEnumProvider.Update(tm, entity);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	

			return success;
		}
		
		/// <summary>
		/// 	Updates multiple rows in the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> collection to update.</param>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowTriggerEnum> Update(TList<WorkflowTriggerEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));}
			
			bool hasTransaction = false;
						
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{				
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.WorkflowTriggerEnumProvider.Update(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	

			return entityCollection;
		}

		/// <summary>
		/// 	Saves the current <see cref="WorkflowTriggerEnum"/> instance to the database, 
		///		adding or updating it as necessary to ensure it is persisted.  Use
		///		this method with caution as it does not set any dirty flags on the
		///		<see cref="WorkflowTriggerEnum"/> instance before persisting it and therefore
		///		ignores the <see cref="MeltaRex.NetTiers.Entities.EntityBase.IsDirty"/> property.  If you wish
		///		to take advantage of dirty tracking and control whether or not
		///		the record gets updated based on the presence of changes
		///		being made to the instance, use the <see cref="Update(WorkflowTriggerEnum)"/>method.
		///		</summary>
		/// <param name="entity">The entity to save.</param>
		/// <returns>A boolean indicating whether the operation succeeded or not.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowTriggerEnum Save(WorkflowTriggerEnum entity)
		{			
			// Here tm and hasTransaction are declared before the authorization check, unlike in
			// the other methods. The order does not change the behaviour, because neither is used
			// until inside the try block.
			TransactionManager tm = null;			

			bool hasTransaction = false;
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
							
				// The provider decides between insert and update. Its return value is ignored, and
				// the caller gets back the same entity instance.
				dataProvider.WorkflowTriggerEnumProvider.Save(tm, entity);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	

			// The entity is returned whether or not the save took effect. A swallowed exception
			// cannot be told apart from success here.
			return entity;
		}

        [DataObjectMethod(DataObjectMethodType.Update)]		
		public virtual TList<WorkflowTriggerEnum> Save(TList<WorkflowTriggerEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));}
			
			bool hasTransaction = false;
						
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{				
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.WorkflowTriggerEnumProvider.Save(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	

			return entityCollection;	
		}
			
		#endregion

		#region Delete Methods

		/// <summary>
		///		Deletes the <see cref="WorkflowTriggerEnum"/> instance from the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowTriggerEnum"/> instance to delete.</param>
		/// <remarks>A <see cref="WorkflowTriggerEnum"/> instance requires its keys properties to be set before it can be successfully removed from the datasource.</remarks>
		/// <returns>A boolean indicating whether the operation succeeded or not.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowTriggerEnum entity)
		{		
			SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires a valid entity. An entity whose other fields fail validation
			// cannot be deleted through this overload. Use Delete(short) instead.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool success = false;			
			bool hasTransaction = false;
			
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				success	= dataProvider.WorkflowTriggerEnumProvider.Delete(tm, entity);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	

			return success;
		}

        ///<summary>
        ///	Deletes a list of entities from the datasource
        ///</summary>
        ///<param name="entityCollection">The <see cref="WorkflowTriggerEnum"/> collection to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowTriggerEnum> Delete(TList<WorkflowTriggerEnum> entityCollection)
		{		
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));}
			
			bool hasTransaction = false;
						
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{				
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.WorkflowTriggerEnumProvider.Delete(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(WorkflowTriggerEnumKey key)
		{
			// Forwards only the key's TriggerEnumId, so it runs under the same "Delete"
			// authorization as the id overload.
			return Delete(key.TriggerEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_triggerEnumId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(short _triggerEnumId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				// The parameterless overload is used here, unlike in most other methods. It
				// ignores noTranByDefault, and so does DeepSave.
				tm = ConnectionScope.ValidateOrCreateTransaction();

				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The row is deleted by primary key alone, with no entity validation. It returns
				// false when the provider reports failure or the policy swallowed an error.
				success = dataProvider.WorkflowTriggerEnumProvider.Delete(tm, _triggerEnumId);
								
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return success;
		}

		#endregion
		
		#region Foreign Key Functions
			/// <summary>
		/// Gets a collection of WorkflowTriggerEnum objects from the datasource by triggerOptionEnumId in the WorkflowTriggerEnumXtriggerOptionEnum table. 
		/// </summary>
		/// <param name="_triggerOptionEnumId">.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerEnum objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerOptionEnumId)
		{
			// The authorization name matches the method name. Renaming the method without renaming
			// this string would break any rule keyed to it.
			SecurityContext.IsAuthorized("GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum");
			
			TList<WorkflowTriggerEnum> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				entityList = provider.WorkflowTriggerEnumProvider.GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(tm, _triggerOptionEnumId);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return entityList;
		}
		
		/// <summary>
		/// Gets a collection of WorkflowTriggerEnum objects from the datasource by triggerOptionEnumId in the WorkflowTriggerEnumXtriggerOptionEnum table. 
		/// </summary>
		/// <param name="_triggerOptionEnumId">.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerEnum objects.</returns>
		/// <remarks>Paging is already provided by the SqlProvider</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerOptionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum");
			totalCount = -1;
			
			TList<WorkflowTriggerEnum> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				entityList = provider.WorkflowTriggerEnumProvider.GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(tm, _triggerOptionEnumId, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return entityList;
		}
		
		/// <summary>
		/// Gets a collection of WorkflowTriggerEnum objects from the datasource by actionEnumId in the WorkflowTrigger table. 
		/// </summary>
		/// <param name="_actionEnumId">.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerEnum objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(System.Int16 _actionEnumId)
		{
			// The authorization name must stay in step with any security configuration that refers
			// to "GetByActionEnumIdFromWorkflowTriggerXaction".
			SecurityContext.IsAuthorized("GetByActionEnumIdFromWorkflowTriggerXaction");
			
			TList<WorkflowTriggerEnum> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				entityList = provider.WorkflowTriggerEnumProvider.GetByActionEnumIdFromWorkflowTriggerXaction(tm, _actionEnumId);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return entityList;
		}
		
		/// <summary>
		/// Gets a collection of WorkflowTriggerEnum objects from the datasource by actionEnumId in the WorkflowTrigger table. 
		/// </summary>
		/// <param name="_actionEnumId">.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerEnum objects.</returns>
		/// <remarks>Paging is already provided by the SqlProvider</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(System.Int16 _actionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionEnumIdFromWorkflowTriggerXaction");
			totalCount = -1;
			
			TList<WorkflowTriggerEnum> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				
				entityList = provider.WorkflowTriggerEnumProvider.GetByActionEnumIdFromWorkflowTriggerXaction(tm, _actionEnumId, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{								
				if ( tm != null && tm.IsOpen )
					tm.Rollback();				
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}	
			return entityList;
		}
		
		#endregion Foreign Key Functions
		
		#region Deep Load By Key Methods
		/// <summary>
		/// 	Deep Loads the <see cref="WorkflowTriggerEnum"/> object using the <see cref="WorkflowTriggerEnumKey"/> object and type collection as search conditions.
		/// </summary>
		/// <param name="_triggerEnumId">WorkflowTriggerEnum.TriggerEnumId key lookup</param>
		/// <param name="deep"><c>True</c> to perform  full deep load</param>
		/// <param name="deepLoadType">Deep load method to use</param>
		/// <param name="childTypes">Types to load</param>
		/// <returns><see cref="WorkflowTriggerEnum"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual WorkflowTriggerEnum DeepLoadByTriggerEnumId(short _triggerEnumId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes )
		{
			SecurityContext.IsAuthorized("DeepLoadByTriggerEnumId");			
			// This value is read but never used. Each call below manages its own transaction.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// The lookup and the deep load run as two separate service calls, each with its own
			// authorization check and transaction handling. A missing row gives null, and the deep
			// load is skipped.
			WorkflowTriggerEnum entity = GetByTriggerEnumId(_triggerEnumId);
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		/// <summary>
		/// 	Deep Loads the <see cref="WorkflowTriggerEnum"/> object using the <see cref="WorkflowTriggerEnumKey"/> object and type collection as search conditions.
		/// </summary>
		/// <param name="_name">WorkflowTriggerEnum.Name key lookup</param>
		/// <param name="deep"><c>True</c> to perform  full deep load</param>
		/// <param name="deepLoadType">Deep load method to use</param>
		/// <param name="childTypes">Types to load</param>
		/// <returns><see cref="WorkflowTriggerEnum"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual WorkflowTriggerEnum DeepLoadByName(string _name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes )
		{
			SecurityContext.IsAuthorized("DeepLoadByName");			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// A name that matches no row returns null without calling DeepLoad.
			WorkflowTriggerEnum entity = GetByName(_name);
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion

		#region Deep Load Methods - Recommended For Advanced User Only
		/// <summary>
		/// 	Deep Load <see cref="WorkflowTriggerEnum"/> object using default properties for the associated <see cref="IEntity"/> object.
		/// </summary>
		/// <remarks>
		/// 	This method deep loads with the <see cref="DeepLoadType.IncludeChildren"/> option for deep loading. 
		/// </remarks>
		/// <param name="entity">A <see cref="WorkflowTriggerEnum"/> instance that was extracted from datasource.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerEnum entity)
		{
			// Loads the direct children only, because deep is false, with IncludeChildren and no
			// child-type filter.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Load <see cref="WorkflowTriggerEnum"/> object using custom properties for the associated <see cref="IEntity"/> object.
		/// </summary>
		/// <param name="entity">A <see cref="WorkflowTriggerEnum"/> instance that was extracted from datasource.</param>
		/// <param name="deep">Whether to recursively deep load nested <see cref="IEntity"/> properties.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Load <see cref="WorkflowTriggerEnum"/> object using custom properties for the associated <see cref="IEntity"/> object.
		/// </summary>
		/// <param name="entity">A <see cref="WorkflowTriggerEnum"/> instance that was extracted from datasource.</param>
		/// <param name="deep">Whether to recursively deep load nested <see cref="IEntity"/> properties.</param>
		/// <param name="childTypes">The types of child objects to load.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerEnum entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				provider = ConnectionScope.Current.DataProvider;
				
				// This read joins or creates a transaction but never commits it. If a transaction
				// is started here, its lifetime belongs to ConnectionScope.
				provider.WorkflowTriggerEnumProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes); 
			}
			catch (Exception e)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}
		}
		
		/// <summary>
		/// 	Deep Load the collection of <see cref="WorkflowTriggerEnum"/> objects using default properties for the associated <see cref="IEntity"/> object.
		/// </summary>
		/// <param name="entityCollection">A collection of type <see cref="WorkflowTriggerEnum"/> that has data available from the datasource.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowTriggerEnum> entityCollection)
		{
			// Uses the same defaults as the single-entity DeepLoad: not recursive, and
			// IncludeChildren.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Load the collection of <see cref="WorkflowTriggerEnum"/> objects using custom properties for the associated <see cref="IEntity"/> object. 
		/// </summary>
		/// <param name="entityCollection">A collection of type <see cref="WorkflowTriggerEnum"/> that has data available from the datasource.</param>
		/// <param name="deep">Whether to recursively deep load nested <see cref="IEntity"/> properties.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(TList<WorkflowTriggerEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Load the collection of <see cref="WorkflowTriggerEnum"/> objects using custom properties for the associated <see cref="IEntity"/> object. 
		/// </summary>
		/// <param name="entityCollection">A collection of type <see cref="WorkflowTriggerEnum"/> that has data available from the datasource.</param>
		/// <param name="deep">Whether to recursively deep load nested <see cref="IEntity"/> properties.</param>
		/// <param name="childTypes">The types of child objects to load.</param>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowTriggerEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			//We do not validate the entity as we are just reading
			//it from the database.
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				provider = ConnectionScope.Current.DataProvider;
				
				provider.WorkflowTriggerEnumProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes); 
			}
			catch (Exception e)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}
		}
		#endregion

		#region Deep Save Methods
		
		/// <summary>
		/// Deep Save <see cref="WorkflowTriggerEnum"/> object using the <see cref="IEntity"/> object passed as a parameter. 
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerEnum"/> instance</param>
		/// <remarks>  
		/// 	This method saves with the <see cref="DeepSaveType.IncludeChildren"/> option for deep saving. 
		/// </remarks>
		/// <returns>Success Flag</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowTriggerEnum entity)
		{
			// Uses IncludeChildren with no child types, which leaves the choice of child
			// collections to the provider.
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}
		
		/// <summary>
		/// Deep Save <see cref="WorkflowTriggerEnum"/> object using the <see cref="IEntity"/> object passed as a parameter. 
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerEnum"/> instance</param>
		/// <param name="deepSaveType">
		/// 	The <see cref="MeltaRex.NetTiers.Data.Bases.EntityProviderBaseCore&lt;WorkflowTriggerEnum, WorkflowTriggerEnumKey&gt;.DeepSave(TransactionManager, WorkflowTriggerEnum, DeepSaveType, Type[])"/> method for deep saving.
		/// </param>
		/// <param name="childTypes">
		/// 	A list of child types. Each child type specifies an associated data store that is to be deep saved. 
		/// </param>
		/// <returns>Success Flag</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowTriggerEnum entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike the other methods, this does not pass entity.Error to the exception. The
				// caller has to inspect the entity to find the validation errors.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				
				// Parent and children are saved through one transaction. A failure in any child
				// rolls back the parent's save too, once the catch block runs.
				success = provider.WorkflowTriggerEnumProvider.DeepSave(tm, entity, deepSaveType, childTypes);
								
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}
			return success;
		}
		
		/// <summary>
		/// Deep Save <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> collection using the <see cref="IEntity"/> objects contained in the list.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowTriggerEnum&gt; instance</param>
		/// <remarks>  
		/// 	This method saves with the <see cref="DeepSaveType.IncludeChildren"/> option for deep saving. 
		/// </remarks>
		/// <returns>Success Flag</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowTriggerEnum> entityCollection)
		{
			// Same defaults as the single-entity DeepSave, applied to each entity in the list.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}

		/// <summary>
		/// Deep Save <see cref="TList&lt;WorkflowTriggerEnum&gt;"/> collection using the <see cref="IEntity"/> objects contained in the list.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowTriggerEnum&gt; instance</param>
		/// <param name="deepSaveType">
		/// 	The <see cref="MeltaRex.NetTiers.Data.Bases.EntityProviderBaseCore&lt;WorkflowTriggerEnum, WorkflowTriggerEnumKey&gt;.DeepSave(TransactionManager, WorkflowTriggerEnum, DeepSaveType, Type[])"/> method for deep saving.
		/// </param>
		/// <param name="childTypes">
		/// 	A list of child types. Each child type specifies an associated data store that is to be deep saved. 
		/// </param>
		/// <returns>Success Flag</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowTriggerEnum> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// The whole collection is validated up front. A single invalid entity stops the
				// deep save before any of them is saved.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				
				success = provider.WorkflowTriggerEnumProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
								
				if (!hasTransaction && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
				
			}
			return success;
		}
		
		#endregion

		#endregion
	} // end class
} // end namespace
