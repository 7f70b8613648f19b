using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Data.SqlClient;
using ent=MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	///	<summary>
	///	This class represent the service layer for the ent.DocumentPropertyTypeRelationshipGroup	object.
	///	</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeRelationshipGroupServiceBase : ServiceBase<ent.DocumentPropertyTypeRelationshipGroup,ent.DocumentPropertyTypeRelationshipGroupKey>
	{
		//Constructor
		public DocumentPropertyTypeRelationshipGroupServiceBase()
		{}	
		
		
		
		
		
		
		///<summary>
		///	Creation method	
		///</summary>
		///<returns>
		/// a instance of DocumentPropertyTypeRelationshipGroup
		///</returns>
		public static ent.DocumentPropertyTypeRelationshipGroup CreateDocumentPropertyTypeRelationshipGroup(System.String _name)
		{
			// This only builds the object in memory and sets Name. Nothing is written until Insert
			// or Save is called.
			ent.DocumentPropertyTypeRelationshipGroup entity= new ent.DocumentPropertyTypeRelationshipGroup();
			entity.Name = _name;
			return entity;
		}
		/// <summary>
		/// Gets the security context for this object.
		/// </summary>
		public static SecurityContext<ent.DocumentPropertyTypeRelationshipGroup> SecurityContext
		{
			// This is a static property, so every service instance uses the same authorization
			// context.
			get { return securityContext; }
		}
		
		
		#region Querying methods
		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override ent.DocumentPropertyTypeRelationshipGroup Get(ent.DocumentPropertyTypeRelationshipGroupKey key)
		{
			// key must not be null, because only its Id is read.
			return GetById(key.Id);
		}
		
		#region GetById methods

		/// <summary>
		/// 	Gets a record from the MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup table through an unique index.
		/// </summary>
		/// <remarks>
		/// 	All primary keys defined for this table in the database will be used in this method.
		///		
		///		PRIMARY	 KEY: _id
		///		
		/// </remarks>
		/// <param name="_id"> A <c>System.Int32</c> instance that is the query criteria.</param>
		/// <returns> A <c>DocumentPropertyTypeRelationshipGroup</c> instance that contains the requested data. Returns <c>null</c> if nothing is found.</returns> 
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual ent.DocumentPropertyTypeRelationshipGroup GetById(System.Int32 _id)
		{
			// Authorization is checked before any transaction is opened.
			SecurityContext.IsAuthorized("GetById");
			ent.DocumentPropertyTypeRelationshipGroup result = null;
			TransactionManager tm = null;
			try
			{
				// This joins the ambient transaction if one exists and otherwise creates one for
				// this call.
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				result = service.DocumentPropertyTypeRelationshipGroupProvider.GetById(tm, _id );
				#endregion
				return result; 
				#region Cache strategy

				#endregion					
			}
			catch(Exception ex)
			{
				// Read methods never commit. The transaction is only rolled back on failure, and
				// otherwise it is left to the ambient connection scope.
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				// If the policy swallows the error, the method returns null, which is the same
				// value callers get when no row matches.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return result;
		}
		
		
		
		
		
		 /// <summary>
		 ///   Gets paged records from the MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup table through an unique index.
		 /// </summary>
		 /// <remarks>
		 ///    All primary keys defined for this table in the database will be used in this method.
		 ///    
		 ///    PRIMARY    KEY : _id
		 ///   
		 /// </remarks>
		 /// <param name="_id"> A <c>System.Int32</c> instance that is the query criteria.</param>
		 /// <param name="start">Row number at which to start reading.</param>
		 /// <param name="pageLength">Number of rows to return.</param>
		 /// <param name="totalCount">Number of total items in the query.</param>
		 /// <returns>A <c>DocumentPropertyTypeRelationshipGroup</c> instance that contains the requested data. Returns <c>null</c> if nothing is found.</returns> 		 		 
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual ent.DocumentPropertyTypeRelationshipGroup GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
			// This is set before the try so the out parameter holds a definite value. It stays -1
			// if the policy swallows a failure before the provider assigns it.
			totalCount = -1;
			ent.DocumentPropertyTypeRelationshipGroup result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				// The provider assigns totalCount. For a single-key lookup it reflects the rows
				// that match that key.
				result = service.DocumentPropertyTypeRelationshipGroupProvider.GetById(tm, _id, start, pageLength, out totalCount);
				#endregion
				return result;
				#region Cache strategy

				#endregion					
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return result;
		}
		
		#region Get By FK methods
		
		
		#endregion
		#endregion
		
		#region Find methods
		
		
		
				
		/// <summary>
		/// 	Gets all records from the MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup table from a ent.TList
		/// </summary>
		/// <returns>A ent.TList of DocumentPropertyTypeRelationshipGroup objects</returns>
		public override ent.TList<ent.DocumentPropertyTypeRelationshipGroup> GetAll()
		{
			// If the policy swallows an error, this returns null, not an empty list.
			SecurityContext.IsAuthorized("GetAll");
			ent.TList<ent.DocumentPropertyTypeRelationshipGroup> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				results = service.DocumentPropertyTypeRelationshipGroupProvider.GetAll(tm);
				#endregion
				return results;
				#region Cache strategy

				#endregion					
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return results;
		}
		
		
		/// <summary>
		/// 	Gets all records from the MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup table from a ent.TList
		/// </summary>
		/// <returns>A ent.TList of DocumentPropertyTypeRelationshipGroup objects</returns>
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> GetAll(int start, int pageLength, out int totalCount)
		{
			// This is paged like GetPaged, but takes no filter or sort argument.
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			ent.TList<ent.DocumentPropertyTypeRelationshipGroup> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				results = service.DocumentPropertyTypeRelationshipGroupProvider.GetAll(tm, start, pageLength, out totalCount);
				#endregion
				return results;
				#region Cache strategy

				#endregion					
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return results;
		}
		
		

				/// <summary>
		/// 	Gets all rows from the database as partial records (only a chosen subset of columns). The rows are returned 
		/// 	out of the primay key 
		/// </summary>
		/// <returns>A ent.TList of DocumentPropertyTypeRelationshipGroup objects</returns>
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> GetPaged(out int totalCount)
		{
			// This asks for everything: start 0 and Int32.MaxValue rows, with no filter and no
			// order. totalCount is then the full row count.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets all rows from the database as partial records (only a chosen subset of columns). The rows are returned 
		/// 	out of the primay key 
		/// 	
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A ent.TList of DocumentPropertyTypeRelationshipGroup objects</returns>
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets all rows from the database as partial records (only a chosen subset of columns). The rows are returned 
		/// 	out of the primay key 
		/// </summary>
		/// <param name="whereClause">The filter criteria to filter records by</param>
		/// <param name="orderBy">The sort criteria to order records by</param>
		/// <returns>A ent.TList of DocumentPropertyTypeRelationshipGroup objects</returns>
		public override ent.TList<ent.DocumentPropertyTypeRelationshipGroup> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// whereClause and orderBy go to the provider as given. null for either means no filter
			// or no sort.
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			ent.TList<ent.DocumentPropertyTypeRelationshipGroup> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				results = service.DocumentPropertyTypeRelationshipGroupProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
				#endregion
				return results;
					#region Cache strategy

				#endregion					
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return results;
		}

		///<summary>
		///	Retrieve the total record count that the query will return given the 
		/// 	filters provided.
		///	<param name="whereClause">The filter criteria.</param>
		///	<param name="totalCount">The total number of records for this query. If paging is used totalCount can be > returned rows.</param>
		/// <returns>The numbers of items returned.</returns>
		///</summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This runs the whole filtered query with no page limit just to get the count. The
			// rows it returns are discarded. The count is both written to totalCount and returned.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		/// <summary>
		/// 	Gets rows from the data source.
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the <c>SQL WHERE</c> clause.</param>
		/// <returns>A <see cref="TList&lt; DocumentPropertyTypeRelationshipGroup &gt;"/> class that contains the resulting entities.</returns>
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Find(string whereClause)
		{
			// whereClause is passed to the provider unchanged.
			SecurityContext.IsAuthorized("Find");
			ent.TList<ent.DocumentPropertyTypeRelationshipGroup> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				results = service.DocumentPropertyTypeRelationshipGroupProvider.Find(tm, whereClause);
				#endregion
				return results;
				#region Cache strategy

				#endregion					
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return results;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the filter and the pagesize.
		/// </summary>
		/// <param name="whereClause">A <c>SQL WHERE</c> query that specifies which records to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items in the query.</param>
		/// <returns>A TList&lt;DocumentPropertyTypeRelationshipGroup&gt; instance.</returns>
		public override ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// start and pageLength select a slice, while totalCount counts every match. For
			// example, start 20, length 10 and 57 matches returns at most 10 rows with totalCount
			// 57.
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			ent.TList<ent.DocumentPropertyTypeRelationshipGroup> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				results = service.DocumentPropertyTypeRelationshipGroupProvider.Find(tm, whereClause, start, pageLength, out totalCount);
				#endregion
				return results;
				#region Cache strategy

				#endregion					
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return results;
		}
		
		
				/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> present in this service.</param>
		///<returns>A <see cref="TList&lt; DocumentPropertyTypeRelationshipGroup &gt;"/> class that contains the resulting entities.</returns>
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the string overload, because a bare null would be ambiguous
			// with the ISortColumnCollection overload.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource. Accepts either a <see cref="SortColumnCollection"/> or the formatted <see cref="ISortColumnCollection.ToString"/> output.
		/// </summary>
		/// <param name="parameters">A collection of IFilterParameters to the service.</param>
		/// <param name="sortColumns">An <see cref="OrderByClause"/> to sort the results.</param>
		/// <returns>A list of business entities matching the specified criteria.</returns>
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it here. To search
			// without sorting, use the string overload with a null order.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Gets rows from the datasource. Accepts either a <see cref="SortColumnCollection"/> or the formatted <see cref="ISortColumnCollection.ToString"/> output.
		/// </summary>
		/// <param name="parameters">A collection of IFilterParameters to the service.</param>
		/// <param name="orderBy">The formatted sort clause to sort the results.</param>
		/// <returns>A list of business entities matching the specified criteria.</returns>
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			ent.TList<ent.DocumentPropertyTypeRelationshipGroup> results = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				// This overload returns results after the catch, so a swallowed error yields null
				// and not an empty list.
				results = service.DocumentPropertyTypeRelationshipGroupProvider.Find(tm, parameters, orderBy);
				#endregion

									
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return results;			
		}

		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the parameter filter.
		/// </summary>
		/// <param name="parameters">A collection of IFilterParameters used to gets rows from the datasource.</param>
		/// <param name="sortColumns">Sort Clause to apply</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items in the query.</param>
		///<returns>A <see cref="TList&lt; DocumentPropertyTypeRelationshipGroup &gt;"/> class.</returns>		
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As in the unpaged form, sortColumns must not be null because it is turned into its
			// string form here.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the parameter filter.
		/// </summary>
		/// <param name="parameters">A collection of IFilterParameters used to gets rows from the datasource.</param>
		/// <param name="orderBy">Sorting is [fieldname] [ASC|DESC], fieldname2 [ASC|DESC]</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items in the query.</param>
		///<returns>A <see cref="TList&lt; DocumentPropertyTypeRelationshipGroup &gt;"/> class.</returns>		
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count stays -1 if a swallowed failure happens before the provider assigns it.
			count = -1;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			ent.TList<ent.DocumentPropertyTypeRelationshipGroup> results = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				results = service.DocumentPropertyTypeRelationshipGroupProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
				#endregion
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return results;
		}	
		#endregion
		#endregion
        
		#region Insert methods
     
        /// <summary>
        ///     Inserts a MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup object.
        /// </summary>
        /// <param name="entity">
        ///     A MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup object.
        ///     The primary key is set to the value generated by the DataSource.
        ///</param>
		/// <returns>Returns true if operation suceeded</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(ent.DocumentPropertyTypeRelationshipGroup entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException directly and bypasses the exception policy and rollback.
			if(!entity.IsValid)
				throw new ent.EntityNotValidException(entity, "Insert", entity.Error);

			bool result = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction runs. A true value
				// means the caller opened the transaction, so commit is left to the caller. A
				// false value means this call made it and must commit it.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				result = service.DocumentPropertyTypeRelationshipGroupProvider.Insert(tm, entity);
				#endregion
								
				// This commits only a transaction that this method created, so a caller's outer
				// transaction can span several service calls. For example, an outer scope with an
				// Insert and then an Update commits once, at the outer level.
				if(!mustCommit && tm != null && tm.IsOpen)
				    tm.Commit();
			}
			catch(Exception ex)
			{
				// Rollback runs before the policy decides whether to rethrow, so an open
				// transaction is never left open after a failure, even when the exception is
				// swallowed.
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				// A true result rethrows the original exception with its stack. Otherwise
				// execution falls through and returns the default result, false here, so callers
				// must check the return value.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <summary>
		///     Inserts a collection of MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup objects.
		/// </summary>
        /// <param name="entityCollection">
        ///     A list of MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup objects.
        ///     The primary key is set to the value generated by the DataSource.
        ///</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Insert(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole list is checked up front. If any entity is invalid, nothing is inserted
			// and the collected errors travel with the exception.
			if (!entityCollection.IsValid)
			{
				throw new ent.EntityNotValidException((IList)entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// This follows the same commit rule as the single-entity Insert: the commit
				// happens here only when no transaction existed before the call.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				service.DocumentPropertyTypeRelationshipGroupProvider.Insert(tm, entityCollection);
				#endregion
				
				if(!mustCommit && tm != null && tm.IsOpen)				
					tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This returns the same list that was passed in, not a new one. Any generated keys are
			// visible on those same entity objects.
			return entityCollection;
		}
		#endregion
		
		#region Update methods
		
		/// <summary>
		///   Update an existing MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup object.
		/// </summary>
		/// <param name="entity">The original entity.</param>
		/// <returns>Returns true if operation suceeded</returns>

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public override bool Update(ent.DocumentPropertyTypeRelationshipGroup entity)
		{
			SecurityContext.IsAuthorized("Update");
			// An invalid entity throws before any database work, outside the exception policy.
			if(!entity.IsValid)
				throw new ent.EntityNotValidException(entity, "Update", entity.Error);
			
			bool result = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// The commit happens here only when no outer transaction exists, so updates inside
				// a caller's scope wait for its commit.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				result = service.DocumentPropertyTypeRelationshipGroupProvider.Update(tm, entity);
				#endregion
								
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <summary>
		///   Update a list of existing MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup objects.
		/// </summary>
		/// <param name="entityCollection">The MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup list to update.</param>
		/// <returns>The updated list.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Update(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// One invalid entity in the list rejects the whole update before the database is
			// touched.
			if (!entityCollection.IsValid)
			{
				throw new ent.EntityNotValidException((IList)entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				service.DocumentPropertyTypeRelationshipGroupProvider.Update(tm, entityCollection);
				#endregion
				
				if(!mustCommit && tm != null && tm.IsOpen)				
					tm.Commit();
				
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This is the caller's list itself. The provider's return value is not used.
			return entityCollection;
		}


		
		
		
		#endregion
		
		#region Save methods
		
		/// <summary>
		/// 	Save all changes regardless of whether the entities are new or existing.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup"/> instance.</param>
		/// <returns>The saved entity.</returns>
		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public override ent.DocumentPropertyTypeRelationshipGroup Save(ent.DocumentPropertyTypeRelationshipGroup entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save both inserts and updates, but validation rules apply the same way as for Insert
			// and Update.
			if(!entity.IsValid)
				throw new ent.EntityNotValidException(entity, "Save", entity.Error);


			
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				// A transaction that is already open is left for its owner to commit.
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				service.DocumentPropertyTypeRelationshipGroupProvider.Save(tm, entity);
				#endregion
				
				if(!mustCommit && tm != null && tm.IsOpen)				
					tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is the same instance that was passed in, returned even when the policy
			// swallowed a failure. The return value therefore does not signal success.
			return entity;
		}
		
		/// <summary>
		/// 	Save all changes regardless of whether the entities are new or existing.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup"/> list to save changes from.</param>
		/// <returns>The saved MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup list</returns>
		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Save(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new ent.EntityNotValidException((IList)entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				service.DocumentPropertyTypeRelationshipGroupProvider.Save(tm, entityCollection);
				#endregion
				
				if(!mustCommit && tm != null && tm.IsOpen)				
					tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The caller's list comes back whether or not the save succeeded.
			return entityCollection;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		///   Deletes a MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup object from the database.
		/// </summary>
		/// <param name="entity">The entity to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(ent.DocumentPropertyTypeRelationshipGroup entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Deleting by entity still requires the entity to pass validation. Delete by key or id
			// performs no such check.
			if(!entity.IsValid)
				throw new ent.EntityNotValidException(entity, "Delete", entity.Error);

			bool result = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				// Without an outer transaction, the delete is committed at once.
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				result = service.DocumentPropertyTypeRelationshipGroupProvider.Delete(tm, entity);
				#endregion
								
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <summary>
		///   Deletes a MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup object from the database using a ent.MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroupKey object
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		
		public bool Delete(ent.DocumentPropertyTypeRelationshipGroupKey key)
		{
			// This delegates to Delete by id, so it uses that method's transaction call and skips
			// entity validation.
			return Delete(key.Id);
		}

		
	
		
		/// <summary>
		///   Deletes a MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup object from the database.
		/// </summary>
		/// <param name="_id">A <c>System.Int32</c> instance that is the query criteria.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]

		public virtual bool Delete(System.Int32 _id)
		{
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{

				mustCommit = ConnectionScope.Current.HasTransaction;
				// The parameterless overload is used here, unlike the noTranByDefault argument
				// used by most other methods.
				tm = ConnectionScope.ValidateOrCreateTransaction();

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				result = service.DocumentPropertyTypeRelationshipGroupProvider.Delete(tm, _id);
				#endregion
				// The commit rule is the same as elsewhere: only a transaction created by this
				// call is committed here.
				if(!mustCommit && tm != null && tm.IsOpen)								
					tm.Commit();

			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		
		
		
		/// <summary>
		///   Deletes a MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup object from the database.
		/// </summary>
        /// <param name="entityCollection">The TList&lt;DocumentPropertyTypeRelationshipGroup&gt; to delete.</param>
		/// <returns>A TList&lt;DocumentPropertyTypeRelationshipGroup&gt; that contains the deleted objects</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual ent.TList<ent.DocumentPropertyTypeRelationshipGroup> Delete (ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// Any invalid entity stops the whole batch delete before the database is touched.
			if (!entityCollection.IsValid)
			{
				throw new ent.EntityNotValidException((IList)entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool mustCommit = false;
			TransactionManager tm = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				NetTiersProvider service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				service.DocumentPropertyTypeRelationshipGroupProvider.Delete(tm, entityCollection);
				#endregion
								
				if(!mustCommit && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This returns the input list as given, whether or not the delete went through.
			return entityCollection;
		}
		#endregion
		
		#region Custom Methods

		#region DeepLoadById Methods

		/// <summary>
		///	Gets a record from the MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup table through an unique index.
		/// </summary>
		/// <remarks>
		/// 	Load an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a LoadAll in that
		/// 	a standard LoadAll only returns a flat ent.TList of Entities with no joins or associated 
		/// 	table data.  
		/// </remarks>
		/// <param name="deep">Tells if the load goes deep, or stop at the first level</param>
		/// <param name="deepLoadType">Tells encapsulated method to either include or exclude given type.</param>
		/// <param name="childTypes">ent.Type collection to include or exclude.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.DocumentPropertyTypeRelationshipGroup"/>  instance.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]

		public virtual ent.DocumentPropertyTypeRelationshipGroup DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This checks authorization for "DeepLoadById". GetById and DeepLoad then check
			// "GetById" and "DeepLoad" as well, so a caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadById");
			#region Load Associations
			
			bool mustCommit = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load run as two separate service calls, each with its own
			// transaction handling.
			ent.DocumentPropertyTypeRelationshipGroup entity = GetById(_id);
			// When the id is not found, no deep load is attempted and null is returned.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			#endregion

			return entity;	
		}

		#endregion
		#region DeepLoad methods
		
		/// <summary>
		/// 	Deep Load using Key, deep should be true.
		/// </summary>
		/// <remarks>
		/// 	Load an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a LoadAll in that
		/// 	a standard LoadAll only returns a flat ent.TList of Entities with no joins or associated 
		/// 	table data. For paging DeepLoads, use the Paged query and pass your findWhere clauses. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]

		public virtual void DeepLoad(ent.DocumentPropertyTypeRelationshipGroup entity)
		{
			// deep is false here, so only the first level of related data is loaded. An empty type
			// list with IncludeChildren places no type filter.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Load
		/// </summary>
		/// <remarks>
		/// 	Load an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a LoadAll in that
		/// 	a standard LoadAll only returns a flat ent.TList of Entities with no joins or associated 
		/// 	table data. For paging DeepLoads, use the Paged query and pass your findWhere clauses. 
		/// </remarks>
		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]

		public virtual void DeepLoad(ent.DocumentPropertyTypeRelationshipGroup entity, bool deep)
		{
			// An empty childTypes array with IncludeChildren loads every child type, at the depth
			// chosen by deep.
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep load child property collections with type filter.
		/// </summary>
		/// <remarks>
		/// 	Load an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a LoadAll in that
		/// 	a standard LoadAll only returns a flat ent.TList of Entities with no joins or associated 
		/// 	table data. For paging DeepLoads, use the Paged query and pass your findWhere clauses. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]

		public virtual void DeepLoad(ent.DocumentPropertyTypeRelationshipGroup entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider service = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				service = ConnectionScope.Current.DataProvider;
				#region ProviderSwitch
				// The provider fills the related properties on the entity passed in. Nothing is
				// returned, so a swallowed error leaves the entity partly or not loaded, with no
				// signal.
				service.DocumentPropertyTypeRelationshipGroupProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
				#endregion
			
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// 	Deep Load
		/// </summary>
		/// <remarks>
		/// 	Load an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a LoadAll in that
		/// 	a standard LoadAll only returns a flat ent.TList of Entities with no joins or associated 
		/// 	table data. For paging DeepLoads, use the Paged query and pass your findWhere clauses. 
		/// </remarks>
		/// <param name="entityCollection">DocumentPropertyTypeRelationshipGroup list to load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]

		public virtual void DeepLoad(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection)
		{
			// This is the shallow form: deep is false and no child types are filtered.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Load
		/// </summary>
		/// <remarks>
		/// 	Load an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a LoadAll in that
		/// 	a standard LoadAll only returns a flat ent.TList of Entities with no joins or associated 
		/// 	table data. For paging DeepLoads, use the Paged query and pass your findWhere clauses. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]

		public virtual void DeepLoad(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// 	Deep load child property collections with type filter.
		/// </summary>
		/// <remarks>
		/// 	Load an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a LoadAll in that
		/// 	a standard LoadAll only returns a flat ent.TList of Entities with no joins or associated 
		/// 	table data. For paging DeepLoads, use the Paged query and pass your findWhere clauses. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The collection overload checks the same "DeepLoad" operation name as the
			// single-entity form.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider service = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );

				service = ConnectionScope.Current.DataProvider;
				#region ProviderSwitch
			    // This loads related data into each entity of the caller's list in place.
			    service.DocumentPropertyTypeRelationshipGroupProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			    #endregion
			    				
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
	
		#endregion
		
		#region DeepSave methods
		
		/// <summary>
		/// 	Deep Save
		/// </summary>
		/// <remarks>
		/// 	Save an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a SaveAll in that
		/// 	a standard SaveAll only saves a flat ent.TList of Entities with no joins or associated 
		/// 	table data.		
		/// </remarks>
		/// <param name="entity">DocumentPropertyTypeRelationshipGroup instance</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public override bool DeepSave(ent.DocumentPropertyTypeRelationshipGroup entity)
		{
			// This saves the entity and all of its child types, because IncludeChildren with an
			// empty type list places no filter.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Save	
		/// </summary>
		/// <remarks>
		/// 	Save an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a SaveAll in that
		/// 	a standard SaveAll only saves a flat ent.TList of Entities with no joins or associated 
		/// 	table data.		
		/// </remarks>
		/// <param name="entity">DocumentPropertyTypeRelationshipGroup instance</param>
		/// <param name="deepSaveType">Tells encapsulated method to either include or exclude given type.</param>
		/// <param name="childTypes">ent.Type collection to include or exclude.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public override bool DeepSave(ent.DocumentPropertyTypeRelationshipGroup entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// This checks the same "DeepSave" operation name for the single-entity and list forms.
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike Save, this exception carries no error text.
			if(!entity.IsValid)
			{
				throw new ent.EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			NetTiersProvider service = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				// This calls the parameterless overload, while the commit decision still depends
				// on whether a transaction already existed.
				tm = ConnectionScope.ValidateOrCreateTransaction( );

				service = ConnectionScope.Current.DataProvider;

				#region ProviderSwitch
				// The provider's boolean is the only success signal. It stays false if the policy
				// swallows an exception.
				result = service.DocumentPropertyTypeRelationshipGroupProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				#endregion
				
				// The entity and its saved children commit together only when this call opened the
				// transaction, so a failure partway rolls them all back.
				if(!mustCommit && tm != null && tm.IsOpen)								
					tm.Commit();
				
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}

		/// <summary>
		/// 	Deep Save
		/// </summary>
		/// <remarks>
		/// 	Save an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a SaveAll in that
		/// 	a standard SaveAll only saves a flat ent.TList of Entities with no joins or associated 
		/// 	table data.		
		/// </remarks>
		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public virtual bool DeepSave(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection)
		{
			// This deep-saves the whole list with every child type included.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Save	
		/// </summary>
		/// <remarks>
		/// 	Save an entire entity graph.  EntityGraphs are multi-leveled ent.TList<> objects
		/// 	where the top level contains a ent.TList of the primary entity and composite properties
		/// 	containing ent.TList<> collections of its descendants. This differs from a SaveAll in that
		/// 	a standard SaveAll only saves a flat ent.TList of Entities with no joins or associated 
		/// 	table data.		
		/// </remarks>
		/// <param name="entityCollection">The DocumentPropertyTypeRelationshipGroup List&lt;DocumentPropertyTypeRelationshipGroup&gt; to deep Save</param>
		/// <param name="childTypes">ent.Type collection to focus the save behavior upon.</param>
		/// <param name="deepSaveType">Tells encapsulated method to either include or exclude given type.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]

		public override bool DeepSave(ent.TList<ent.DocumentPropertyTypeRelationshipGroup> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The whole list must be valid before anything is saved. No per-entity error text is
			// attached.
			if (!entityCollection.IsValid)
			{
				throw new ent.EntityNotValidException((IList)entityCollection, "DeepSave");
			}
			
			bool result = false;
			bool mustCommit = false;
			TransactionManager tm = null;
			NetTiersProvider service = null;
			try
			{
				mustCommit = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction( );
				
				service = ConnectionScope.Current.DataProvider;
				#region ProviderSwitch
				// All entities and their children are saved in one transaction, so a failure on
				// any one rolls back the rest when this call owns the transaction.
				result = service.DocumentPropertyTypeRelationshipGroupProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				#endregion
				
				if(!mustCommit && tm != null && tm.IsOpen)								
					tm.Commit();
				
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		#endregion

		#endregion
		
		#region Private members
		/// <summary>
		/// One security context is shared by every instance of this service, and every method asks
		/// it about an operation name such as "GetById" or "Insert".
		/// </summary>
		private static SecurityContext<ent.DocumentPropertyTypeRelationshipGroup> securityContext = new SecurityContext<ent.DocumentPropertyTypeRelationshipGroup>();
		/// <summary>
		/// This is the name of the exception-handling policy that every catch block in this class
		/// passes to DomainUtil.HandleException, so all service errors go through the same
		/// configured policy.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This is passed to ValidateOrCreateTransaction by most methods. Delete by id and both
		/// DeepSave overloads call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion
	}//End of class
} //End of namespace
