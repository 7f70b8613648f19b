#region Using Directives

using System;
using System.ComponentModel;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;



#endregion

#region MeltaRex.NetTiers.Services

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class contains main database access methods for the IoError entity.
	/// Use this class to query or modify your data source.
	/// </summary>	
	[DataObject, CLSCompliant(true)]
	public class IoErrorServiceBase : ServiceBase<IoError, IoErrorKey>
	{
		#region Custom Methods

		/// <summary>
		/// Factory method to create a Entity.
		/// </summary>
		public static IoError CreateIoError(
			DateTime _errorTime, 
			String _errorDetails)
		{
			// This only builds the entity in memory; nothing reaches the data source until Insert
			// or Save is called with it.
			IoError entity = new IoError();
			entity.ErrorTime = _errorTime;
			entity.ErrorDetails = _errorDetails;

			return entity; 
		} 
		
        #endregion

		#region SecurityContext

		/// <summary>
		/// One SecurityContext instance is shared by every IoErrorServiceBase instance and every
		/// thread, because the field is static.
		/// </summary>
		private static SecurityContext<IoError> securityContext = new SecurityContext<IoError>();
		
		/// <summary>
		/// Security Context which is passed during authorization.
		/// </summary>
		public static SecurityContext<IoError> SecurityContext
		{
			get{return securityContext;}
		}
		
		#endregion		

		#region ValidationExceptionPolicy
		
		/// <summary>
		/// This name must match an exception policy in the Enterprise Library configuration,
		/// because every catch block below passes it to DomainUtil.HandleException.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy"; 
		
		/// <summary>
		/// This value is passed to ValidateOrCreateTransaction by every method except Delete(Int32)
		/// and the DeepSave overloads, which call the parameterless form.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		#endregion
		
		#region Get Methods
		
		/// <summary>
		/// 	Gets an instance of the <see cref="MeltaRex.NetTiers.Entities.IoError"/> class 
		///		based on the specified entity key.
		/// </summary>
		/// <remarks>
		///		Select records from the 'IoError' table through an index. 
		/// </remarks> 
		/// <param name="key">A <see cref="MeltaRex.NetTiers.Entities.IoErrorKey"/> instance that contain the entity properties which are mapped to the index.</param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.IoError"/> if found; otherwise, false.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override IoError Get(IoErrorKey key)
		{
			// The key is unpacked to its single ErrorId column so that this call goes through the
			// same authorization and transaction handling as GetByErrorId.
			return GetByErrorId(key.ErrorId);
		}			
		
		/// <summary>
		/// 	Gets an instance of the <see cref="MeltaRex.NetTiers.Entities.IoError"/> class 
		///		based on the _errorId index.
		/// </summary>
		/// <remarks>
		///		Select records from the 'IoError' table through the 'IoError_Get_ByErrorId' stored procedure.
		/// </remarks> 
		/// <param name="_errorId"></param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.IoError"/> if found; otherwise, false.</returns>			
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IoError GetByErrorId(System.Int32 _errorId)
		{							
			// The operation name passed here is the one checked against SecurityContext; other
			// overloads share the same names, so one rule covers all of them.
			SecurityContext.IsAuthorized("GetByErrorId");
		
            IoError entity = null;
			TransactionManager tm = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				// This read joins the transaction already open in the current ConnectionScope, if
				// there is one. It never commits, so a caller's open transaction is left for the
				// caller to finish.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				entity = _tmpDataProvider.IoErrorProvider.GetByErrorId(tm, _errorId);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				// The rollback runs before the exception policy is consulted, so the work is
				// undone whether or not the exception is rethrown.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return entity;
		}
		
		/// <summary>
		/// 	Gets an instance of the <see cref="MeltaRex.NetTiers.Entities.IoError"/> class 
		///		based on the _errorId index.
		/// </summary>
		/// <remarks>
		///		Select records from the 'IoError' table through the 'IoError_Get_ByErrorId' stored procedure.
		/// </remarks> 
		/// <param name="_errorId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter that returns the number of rows retrieved when passing the ByMethod option.</param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.IoError"/> if found; otherwise, false.</returns>			
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IoError GetByErrorId(System.Int32 _errorId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByErrorId");
			// totalCount is set before the try block so that a swallowed failure leaves it at -1.
			// A caller can then tell a failure apart from an empty result, which reports 0.
			totalCount = -1;						
			IoError entity = null;
			TransactionManager tm = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				entity = _tmpDataProvider.IoErrorProvider.GetByErrorId(tm, _errorId, start, pageLength,out totalCount);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return entity;
		}
		
		/// <summary>
		/// 	Gets All IoError objects.
		/// </summary>
		/// <remarks>
		///		Select all records from the 'IoError' table through the 'IoError_GetAll' procedure.
		/// </remarks>
		/// <returns>A <c>TList{IoError}</c> class.</returns>
		public override TList<IoError> GetAll()
		{
			// If the exception policy swallows a failure, null is returned, not an empty list.
			// Callers must check for null.
			SecurityContext.IsAuthorized("GetAll");
		
            TList<IoError> list = null;
			TransactionManager tm = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				list = _tmpDataProvider.IoErrorProvider.GetAll(tm);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return list;
		}
		
		/// <summary>
		/// 	Gets All IoError objects using paging.
		/// </summary>
		/// <remarks>
		///		Select all records from the 'IoError' table through the 'IoError_GetAll' procedure.
		///		returns a typed collection of IoError objects.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter that returns the number of rows retrieved.</param>
		/// <returns>Returns a typed collection of IoError objects.</returns>
		public virtual TList<IoError> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// As in the other paged reads, -1 is what remains in totalCount when the provider call
			// fails and the exception is not rethrown.
			totalCount = -1;				
            TList<IoError> list = null;
			TransactionManager tm = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				list = _tmpDataProvider.IoErrorProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return list;
		}
		
		#region GetListPaged
		
		/// <summary>
		/// 	Gets All IoError objects using paging.
		/// </summary>
		/// <remarks>The result is unsorted.</remarks>
		/// <remarks>
		///		Select all records from the 'IoError' table through the 'IoError_Get_List' procedure.
		/// </remarks>
        /// <param name="totalCount">Out parameter that returns the number of rows retrieved.</param>
		/// <returns>Returns a typed collection of IoError objects.</returns>
		public virtual TList<IoError> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue reads every row in one page. Null where
			// and order clauses mean the rows are unfiltered and unsorted.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}										

		/// <summary>
		/// 	Gets All IoError objects using paging.
		/// </summary>
		/// <remarks>The result is unsorted.</remarks>
		/// <remarks>
		///		Select all records from the 'IoError' table through the 'IoError_Get_List' procedure.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Out parameter that returns the number of rows retrieved.</param>
		/// <returns>Returns a typed collection of IoError objects.</returns>
		public virtual TList<IoError> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order clauses mean the page comes in whatever order the data source
			// returns.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}	
										
		/// <summary>
		/// 	Gets All IoError objects using paging.
		/// </summary>
		/// <remarks>
		///		Select records from the 'IoError' table through the 'IoError_Get_List' procedure.
		///		returns all IoError objects in the table of the database.
		/// </remarks>
		/// <param name="whereClause">Specify the WHERE clause, sql syntax.</param>
		/// <param name="orderBy">Specify the ORDER BY clause, sql syntax.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Out parameter that returns the number of rows retrieved.</param>
		/// <returns>Returns a typed collection of IoError objects.</returns>
		public override TList<IoError> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// The where and order strings are passed to the provider as SQL text and are not
			// changed here.
			totalCount = -1;						
			TList<IoError> list = null;
			TransactionManager tm = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				list = _tmpDataProvider.IoErrorProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return list;
		}

		/// <summary>
		/// 	This is an overloaded method.
		///		Gets the number of rows returned with the specified parameters but does not return the actual items.
		/// </summary>
		/// <remarks>
		///		The following table lists the parameters for this method.
		///		<list type="table">
		///			<listheader>
		///				<term>Parameter</term>
		///				<description>Description</description>
		///			</listheader>
		///			<item>
		///				<term>whereClause</term>
		///				<description>Specify the WHERE clause, sql syntax.</description>
		///			</item>
		///		</list>
		/// </remarks>
        /// <param name="totalCount">Out parameter that returns the number of rows retrieved.</param>
        /// <returns>An int value.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Only totalCount is used; the list this call reads is discarded, even though the page
			// length of Int32.MaxValue makes the provider read every matching row.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// If the read fails and the failure is swallowed, this returns -1.
			return totalCount;
		}

		#endregion
		
		#region Find
				
		/// <summary>
		/// 	Returns all rows from the IoError table that match the criteria 'ErrorId = @ErrorId'.
		/// </summary>
		/// <remarks>
		///		This method defaults to using the <see cref="NetTiersProvider.EntityFactory"/>
		///		EntityFactory and transaction support is turned on.
		///		Uses the WHERE clause provided by the caller in a SQL statement. The following text shows how the SQL statement would 
		///		be created using the provided WHERE clause.
		///		SELECT &lt;columns&gt; FROM [IoError] WHERE &lt;@WhereClause&gt;		
		/// </remarks>
		/// <param name="whereClause">Specify the WHERE clause, sql syntax.</param>
		/// <returns>A list of the IoError objects that match the specified criteria.</returns>
		/// <exception cref="System.ArgumentNullException">If no parameters are specified.</exception>
		public virtual TList<IoError> Find(string whereClause)
		{
			// This overload has no totalCount; a swallowed failure is seen only as a null result.
			SecurityContext.IsAuthorized("Find");
		
			TList<IoError> entity = null;
			TransactionManager tm = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
                entity = _tmpDataProvider.IoErrorProvider.Find(tm, whereClause);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return entity;
		}
		
		/// <summary>
		/// 	Returns all rows from the IoError table that match the criteria 'ErrorId = @ErrorId'.
		/// </summary>
		/// <remarks>
		///		This method is overloaded.
		///		This method defaults to using the <see cref="NetTiersProvider.EntityFactory"/>
		///		EntityFactory and transaction support is turned on.		
		///		Uses the WHERE clause provided by the caller in a SQL statement. The following text shows how the SQL statement would 
		///		be created using the provided WHERE clause.
		///		SELECT &lt;columns&gt; FROM [IoError] WHERE &lt;@WhereClause&gt;
		/// </remarks>
		/// <param name="whereClause">Specify the WHERE clause, sql syntax.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>
		///		Returns a list of IoError class objects that match the specified criteria.
		/// </returns>
		/// <exception cref="System.ArgumentNullException.ArgumentNullException">If no parameters are specified.</exception>
		public override TList<IoError> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// -1 stays in totalCount if the provider call fails and the failure is swallowed.
			totalCount = -1;						
			TList<IoError> list = null;
			TransactionManager tm = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
                list = _tmpDataProvider.IoErrorProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return list;
		}
		
		#endregion
							
		#region Find By SortCollection
		
		/// <summary>
		/// 	Tries to seek the IoError object by passing <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> with method signatures.
		/// </summary>	
		/// <param name="parameters">A list of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.</param>
		/// <exception cref="ArgumentNullException">If no parameters are specified.</exception>							
		public virtual TList<IoError> Find(IFilterParameterCollection parameters)
		{
			// The cast to string makes the compiler choose the orderBy-string overload rather than
			// the ISortColumnCollection one, since a bare null would match both.
			return Find(parameters, (string)null);
		}	
		
		/// <summary>
		/// 	Tries to seek the IoError object by passing <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> with method signatures.
		/// </summary>
		/// <remarks>
		///		The following table lists the parameters for this method.
		///		<list type="table">
		///			<listheader>
		///				<term>Parameter</term>
		///				<description>Description</description>
		///			</listheader>
		///			<item>
		///				<term>parameters</term>
		///				<description>A collection of <c>FilterParameter</c> objects.</description>
		///			</item>
		///			<item>
		///				<term>sortColumns</term>
		///				<description>A collection of <c>SortColumn</c> objects.</description>
		///			</item>
		///		</list>
		/// </remarks>
		/// <param name="parameters">A list of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.</param>
		/// <param name="sortColumns">A list of <see cref="MeltaRex.NetTiers.Data.SortColumn"/> instances.</param>
		/// <exception cref="ArgumentNullException">If no parameters are specified.</exception>							
		public virtual TList<IoError> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// The sort collection is turned into its string form and passed on as the order-by
			// text, so it must not be null here.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Tries to seek the IoError object by passing <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> with method signatures.
		/// </summary>
		/// <remarks>
		///		Please note because this method defaults with Transaction Support.
		///		<br/> Transaction connectivity on; you must call <see cref="MeltaRex.NetTiers.ConnectionScope.Close()"/> when
		///		finished with the connection to return it to the connection pool.
		/// </remarks>
		/// <param name="parameters">A list of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.</param>
		/// <param name="orderBy">Specify the sort order, sql syntax.</param>
		/// <exception cref="ArgumentNullException">If no parameters are specified.</exception>							
		public virtual TList<IoError> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");		
            TransactionManager tm = null;
            TList<IoError> list = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				// Like the other reads, this never commits the transaction; it only rolls back on
				// failure.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				list = _tmpDataProvider.IoErrorProvider.Find(tm, parameters, orderBy);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return list;
		}
		
		/// <summary>
		/// 	Tries to seek the IoError object by passing <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> with method signatures.
		/// </summary>
		/// <remarks>
		///		The following table lists the parameters for this method.
		///		<list type="table">
		///			<listheader>
		///				<term>Parameter</term>
		///				<description>Description</description>
		///			</listheader>
		///			<item>
		///				<term>parameters</term>
		///				<description>A collection of <c>FilterParameter</c> objects.</description>
		///			</item>
		///			<item>
		///				<term>sortColumns</term>
		///				<description>A collection of <c>SortColumn</c> objects.</description>
		///			</item>
		///			<item>
		///				<term>start</term>
		///				<description>Row number at which to start reading.</description>
		///			</item>
		///			<item>
		///				<term>pageLength</term>
		///				<description>Number of rows to return.</description>
		///			</item>
		///		</list>
		/// </remarks>
		/// <param name="parameters">A list of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.</param>
		/// <param name="sortColumns">A list of <see cref="MeltaRex.NetTiers.Data.SortColumn"/> instances.</param>
		/// <exception cref="ArgumentNullException">If no parameters are specified.</exception>
        public virtual TList<IoError> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// The sort columns go through the same string conversion as the unpaged overload, so
			// this path gets the same authorization and transaction handling.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Tries to seek the IoError object by passing /// <see cref="MeltaRex.NetTiers.Data.FilterParameterrCollection"/> with method signatures.
		/// </summary>
		/// <remarks>
		///		The following table lists the parameters for this method.
		///		<list type="table">
		///			<listheader>
		///				<term>Parameter</term>
		///				<description>Description</description>
		///			</listheader>
		///			<item>
		///				<term>parameters</term>
		///				<description>A <c>FilterParameterCollection</c> object.</description>
		///			</item>
		///			<item>
		///				<term>orderBy</term>
		///				<description>Specify the sort order, sql syntax.</description>
		///			</item>
		///			<item>
		///				<term>start</term>
		///				<description>Row number at which to start reading.</description>
		///			</item>
		///			<item>
		///				<term>pageLength</term>
		///				<description>Number of rows to return.</description>
		///			</item>
		///		</list>
		/// </remarks>
		/// <param name="parameters">A list of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.</param>
		/// <param name="orderBy">Specify the sort order, sql syntax.</param>
		/// <exception cref="ArgumentNullException">If no parameters are specified.</exception>
        public virtual TList<IoError> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count stays at -1 if the provider call fails and the failure is swallowed.
			count = -1;		
            TransactionManager tm = null;
            TList<IoError> list = null;
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				list = _tmpDataProvider.IoErrorProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			return list;
		}
		
	    #endregion
			
		
		#endregion Get Methods
		
		#region Insert Methods

        /// <summary>
        ///		Inserts a IoError object.
        /// </summary>
        /// <remarks>
        /// <para>
        ///		The data source is updated at the next <see cref="ServiceBase{IoError, IoErrorKey}.Save(Entity)"/>.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		Inserts a IoError object and rollback if any Exception occured.
        ///		<br/> Transaction connectivity on; you must call <see cref="MeltaRex.NetTiers.ConnectionScope.Close()"/> when
        ///		finished with the connection to return it to the connection pool.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		Throws a <see cref="MeltaRex.NetTiers.Entities.EntityNotValidException"/> if
        ///		the <see cref="IoError"/> object is not valid.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		The following table lists the parameters for this method.
        /// </para>
        /// <list type="table">
        ///			<listheader>
        ///				<term>Parameter</term>
        ///				<description>Description</description>
        ///			</listheader>
        ///			<item>
        ///				<term>entity</term>
        ///				<description>The <c>IoError</c> instance to save.</description>
        ///			</item>
        /// </list>
        /// </remarks> 
        /// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instance to save.</param>
        /// <returns>true if the entity is inserted successfully; otherwise, false.</returns>
        /// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>
        [DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(IoError entity)
		{
			// This check runs before validation and before any transaction is opened.
			SecurityContext.IsAuthorized("Insert");
			
			// An invalid entity throws here, outside the try block. That means nothing is rolled
			// back and the exception policy is not applied to it.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error); 
			
            bool retVal = false;
		    // This is recorded first because ValidateOrCreateTransaction may open a transaction.
		    // Reading it afterwards would always be true, and this method would never commit its
		    // own work.
		    bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
			try
			{
			    //  Determine current connection has Transaction prior to calling ValidateOrCreateTransaction().
                hasTransaction = ConnectionScope.Current.HasTransaction;    
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;                
			    retVal = _tmpDataProvider.IoErrorProvider.Insert(tm, entity);
			
		        // The commit happens only when this call opened the transaction. Work inside a
		        // caller's transaction stays pending until that caller commits.
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				// HandleException returning false swallows the failure, so the method returns
				// false, as it would for an unsuccessful insert.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            // This holds the provider's result. It stays false if the provider threw and the
            // exception policy swallowed it.
            return retVal;
		}
		
        /// <summary>
        ///		Inserts a <see cref="MeltaRex.NetTiers.Entities.IoError"/> instance.
        /// </summary>
        /// <remarks>
        /// <para>
        ///		The data source is updated at the next <see cref="ServiceBase{IoError, IoErrorKey}.Save(Entity)"/>.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		Inserts a IoError object and rollback if any Exception occured.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		Throws a <see cref="MeltaRex.NetTiers.Entities.EntityNotValidException"/> exception if any
        ///		of the <see cref="IoError"/> is not valid.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		<b>Example: Inserts three entities at a time</b>
        ///		<code>
        ///			IoError _entityA = new IoError();
        ///			_entityA.ColumnName = "your search value"; 
        ///			_entityA.Column2Name = "Another test";
        /// 
        ///			IoError _entityB = new IoError();
        ///			_entityB.ColumnName = "your search value"; 
        ///			_entityB.Column2Name = "Another test";
        /// 
        ///			IoError _entityC = new IoError();
        ///			_entityC.ColumnName = "your search value"; 
        ///			_entityC.Column2Name = "Another test";
        /// 
        ///			// create TList with custom, strongly typed collection
        ///			TList&lt;IoError> list = new TList&lt;IoError>();
        ///			list.Add(_entityA);
        ///			list.Add(_entityB);
        ///			list.Add(_entityC);
		///		
        ///			TList&lt;IoError> insertedList = DataRepository.ioErrorProvider.Insert(list);
        ///
        ///			if (insertedList != null && insertedList.Count > 0)
        ///			{
        ///				Console.WriteLine("inserted: " + Convert.ToInt32(insertedList.Count) +  " items");
        ///			}
        ///		</code>
        /// </para>
        /// </remarks> 
        /// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instances to save.</param>
        /// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>        
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public virtual TList<IoError> Insert(TList<IoError> entityCollection)
        {            
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is checked up front. One invalid item rejects the batch before
			// any row is written.
			if (!entityCollection.IsValid)
			{
				// The message gathers the errors from every invalid item in the list, not just the
				// first one.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
            bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
            try
			{
			    //  Determine current connection has Transaction prior to calling ValidateOrCreateTransaction().
                hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                _tmpDataProvider.IoErrorProvider.Insert(tm, entityCollection);
			
		        // The batch is committed as one unit, and only when this call started the
		        // transaction. A failure partway through rolls back every row.
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            // The same collection instance passed in is returned, even when a failure was
            // swallowed. Its return value does not show success.
            return entityCollection;
        }
        
		#endregion Insert Methods
			
		#region Update Methods

        /// <summary>
        ///		Saves the changes made to this IoError object 
        ///		to the underlying data source.
        /// </summary>	
        /// <remarks>
        /// <para>
        ///		The data source is updated at the next <see cref="ServiceBase{IoError, IoErrorKey}.Save(Entity)"/>.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		Updates a IoError object and rollback if any Exception occured. 
        ///		<br/> Transaction connectivity on; you must call <see cref="MeltaRex.NetTiers.ConnectionScope.Close()"/> when
        ///		finished with the connection to return it to the connection pool.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		Throws a <see cref="MeltaRex.NetTiers.Entities.EntityNotValidException"/> if
        ///		the <see cref="IoError"/> object is not valid.
        /// </para>
        /// </remarks>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instance to save.</param>
		/// <returns>true if the entity is updated successfully; otherwise, false.</returns>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>        
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool Update(IoError entity)
        {
            SecurityContext.IsAuthorized("Update");
            
			// As with Insert, this throws outside the try block, so no rollback and no exception
			// policy apply to it.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error); 
			
						bool retVal = false;
		    bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
			try
			{
			    // This is read before ValidateOrCreateTransaction so that the commit below happens
			    // only when this call opened the transaction.
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                retVal = _tmpDataProvider.IoErrorProvider.Update(tm, entity);           
            
		        // Updates made inside a caller's transaction stay uncommitted here.
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This stays false when the provider threw and the exception policy swallowed the
			// failure.
			return retVal;
        }

        /// <summary>
        ///		Inserts and Updates a TList of IoError objects.          
        /// </summary>
        /// <remarks>The data source is updated at the next <see cref="ServiceBase{IoError, IoErrorKey}.Save(Entity)"/>.</remarks> 
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instances to update.</param>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>        
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<IoError> Update(TList<IoError> entityCollection)
        {            
		    SecurityContext.IsAuthorized("Update");
			// One invalid item rejects the whole update batch before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
            bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
            try
			{
			    //  Determine current connection has Transaction prior to calling ValidateOrCreateTransaction().
                hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                _tmpDataProvider.IoErrorProvider.Update(tm, entityCollection);
			
		        // The commit happens only if this call created the transaction. Otherwise the
		        // caller owns the commit.
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            // The input collection is returned as it stands whether or not the update succeeded.
            return entityCollection;
        }        

        /// <summary>
        ///		Inserts or Updates a IoError object.  
        /// </summary>
        /// <remarks>
        /// <para>
        ///		Inserts a IoError object and rollback if any Exception occured.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		Throws a <see cref="MeltaRex.NetTiers.Entities.EntityNotValidException"/> if 
        ///		any of the <see cref="IoError"/> is not valid.
        /// </para>
        /// <br/><br/>
        /// <para>
        ///		<b>Example: Saves Collection</b>
        ///		<code>
        ///			// create a TList with custom, strongly typed collection
        ///			TList&lt;IoError> list = new TList&lt;IoError>();
        ///			list.Add(entity);
        /// 
        ///			IoError entityA = list[0];
        ///			entityA.ColumnName = "BlahBlah";
        ///			entityA.Column2Name = "BlahBlah";
        /// 
        ///			IoError entityC = list[list.Count - 1];
        ///			entityC.ColumnName = "BlahBlah";
        ///			entityC.Column2Name = "BlahBlah";
        /// 
        ///			TList&lt;IoError> updatedList = DataRepository.ioErrorProvider.Save(list);
        ///
        ///			Assert.IsNotNull(updatedList);
        ///			Assert.AreEqual(updatedList[updatedList.Count - 1].ColumnName, entityC.ColumnName);
        ///			Assert.AreEqual(updatedList[0].Column2Name, entityA.Column2Name);
        ///		</code>
        /// </para>
        /// </remarks>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instance to save.</param>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override IoError Save(IoError entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save validates just like Insert and Update, before any transaction exists.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error); 
            bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
			
			try
			{
			    // This must be read before ValidateOrCreateTransaction; otherwise a transaction
			    // opened by this call would look inherited and would never be committed.
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                // The provider's return value is not used; the entity passed in is what the method
                // returns.
                _tmpDataProvider.IoErrorProvider.Save(tm, entity);
            
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The same entity object is returned on success and on a swallowed failure alike.
			return entity;
		}
		
        /// <summary>
        ///		Inserts or Updates a TList of IoError objects.  
        ///   
        /// </summary>
        /// <remarks>Inserts the IoError objects and rollback if any exception occurs.</remarks>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instances to save.</param>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>        
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<IoError> Save(TList<IoError> entityCollection)
        {            
		    SecurityContext.IsAuthorized("Save");
			// One invalid item rejects the whole save batch before the provider is called.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
            bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
            try
			{
			    //  Determine current connection has Transaction prior to calling ValidateOrCreateTransaction().
                hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                _tmpDataProvider.IoErrorProvider.Save(tm, entityCollection);
			
		        // The commit happens only if this call opened the transaction.
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            // The same collection instance is returned whatever the outcome.
            return entityCollection;
        }        
    
        /// <summary>
        ///		Deletes a IoError object with the specified entity key.
        /// </summary>
        /// <remarks>Deletes a IoError object and rollback if any Exception occured.</remarks>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instance to delete.</param>
		/// <returns>true if the entity is deleted successfully; otherwise, false.</returns>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>        
        [DataObjectMethod(DataObjectMethodType.Delete)]		
        public override bool Delete(IoError entity)
        {
            SecurityContext.IsAuthorized("Delete");
			
			// A delete of an entity that fails validation throws before any transaction is opened.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error); 
			
						bool retVal = false;
		    bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
			try
			{
			    // This is read before a transaction can be created, so that only a transaction
			    // owned by this call is committed.
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                retVal = _tmpDataProvider.IoErrorProvider.Delete(tm, entity);              
            
		        // A delete inside a caller's transaction is not committed here.
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This is false when the provider reports nothing was deleted, or when a failure was
			// swallowed.
			return retVal;
        }
        
		/// <summary>
		///		Deletes a set of <see cref="MeltaRex.NetTiers.Entities.IoError"/> objects.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instances to delete.</param>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>        
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual TList<IoError> Delete(TList<IoError> entityCollection)
        {            
			SecurityContext.IsAuthorized("Delete");
			// An invalid item blocks deletion of the whole batch.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
            bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
            try
			{
			    //  Determine current connection has Transaction prior to calling ValidateOrCreateTransaction().
                hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                _tmpDataProvider.IoErrorProvider.Delete(tm, entityCollection);
			
		        // The batch delete is committed as one unit, and only when this call opened the
		        // transaction.
		        if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            // The input collection is returned unchanged, even on a swallowed failure.
            return entityCollection;
        }        
            
        /// <summary>
		/// 	Deletes a IoError object based on the specified primary key.
		/// </summary>
		/// <remarks>
		///		Deletes a IoError object with the specified value in the key field, 
		///		and rollback if any Exception occured.
		///		<br/><br/>
		///		Throws a <see cref="MeltaRex.NetTiers.Entities.EntityNotValidException"/> if 
		///		the <see cref="IoError"/> object is not valid.
		/// </remarks>
		/// <param name="key"></param>
		/// <returns>true if the entity is deleted successfully; otherwise, false.</returns>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>        
        public bool Delete(IoErrorKey key)
		{
			// This delegates to the ErrorId overload, so no entity validation runs on this path.
			return Delete(key.ErrorId);
		}
		
		/// <summary>
		///		Deletes a IoError object based on the specified primary key.
		/// </summary>
		/// <remarks>
		///		Deletes a IoError object with the specified value in the key field, 
		///		and rollback if any Exception occured.
		///		<br/><br/>
		///		Throws a <see cref="MeltaRex.NetTiers.Entities.EntityNotValidException"/> if 
		///		the <see cref="IoError"/> object is not valid.
		/// </remarks>
		/// <param name="_errorId"></param>
		/// <returns>true if the entity is deleted successfully; otherwise, false.</returns>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException"></exception>		
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _errorId)
		{
			// This path takes only an id and skips the entity validation that Delete(IoError)
			// performs.
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
		    bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager tm = null;
            
			try
			{
			    // This is recorded before the transaction call so that the commit below applies
			    // only to a transaction this call opened.
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                // This uses the parameterless ValidateOrCreateTransaction, unlike the overloads
                // that pass noTranByDefault.
                tm = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider _tmpDataProvider = ConnectionScope.Current.DataProvider;
                retVal = _tmpDataProvider.IoErrorProvider.Delete(tm, _errorId);				

                // An enclosing caller's transaction is left for that caller to commit.
                if (!hasTransaction && tm != null && tm.IsOpen == true)
					tm.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (tm != null && tm.IsOpen == true)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This is false when no row was deleted or a failure was swallowed.
			return retVal;
		}
		
		#endregion Update Methods

		#region DeepLoad Methods
		
		/// <summary>
		/// 	Gets an instance of the <see cref="MeltaRex.NetTiers.Entities.IoError"/> class based on the _errorId index.
		/// </summary>
		/// <remarks>Select records from the 'IoError' table through the 'IoError_Get_ByErrorId' stored procedure and recursively loads child records.</remarks>
		/// <param name="_errorId"></param>
		/// <param name="deep">If false, no child records are loaded. If true, recursively loads child records.</param>
		/// <param name="deepLoadType">Mode that is used to predict whether to load an item or not.</param>
		/// <param name="childTypes">Types of children to load. An empty list loads all children.</param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.IoError"/> if found; otherwise, false.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IoError DeepLoadByErrorId(System.Int32 _errorId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            // Authorization is checked here, and again inside GetByErrorId and DeepLoad, under
            // their own operation names.
            SecurityContext.IsAuthorized("DeepLoadByErrorId");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// This is a separate read with its own transaction handling; its failures go through
			// the exception policy before any child load begins.
			IoError entity = GetByErrorId(_errorId); 
            
            // When no record matches, or the read failure was swallowed, null is returned and no
            // child load is attempted.
            if (entity != null)
                DeepLoad(entity, deep, deepLoadType, childTypes);
            
			return entity;
        }		
		
		/// <summary>
		/// 	Deep Loads the <see cref="IoError"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(IoError entity)
		{
			// This passes deep as false with IncludeChildren and an empty type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}				
		
		/// <summary>
		/// 	Deep Loads the <see cref="IoError"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> object to load.</param>
		/// <param name="deep">If false, no child records are loaded. If true, recursively loads child records.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(IoError entity, bool deep)
		{
			// Only deep varies here; the load type and child types are the same fixed defaults.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="IoError"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> object to load.</param>
		/// <param name="deep">If false, no child records are loaded. If true, recursively loads child records.</param>
		/// <param name="deepLoadType">Mode that is used to predict whether to load an item or not.</param>
		/// <param name="childTypes">Types of children to load. An empty list loads all children.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(IoError entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    // This is checked under the name "DeepLoad", separate from the read names.
		    SecurityContext.IsAuthorized("DeepLoad");
		    
			TransactionManager transactionManager = null;
			
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				// Loading never commits; a transaction is only rolled back if the load fails.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				
				_tmpDataProvider.IoErrorProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes); 
				
			}
			catch(Exception ex)
			{
				// rollback transaction
				if((transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Rollback();
					
                // If the failure is swallowed, the entity is left partly or wholly unloaded, and
                // the caller is not told.
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;

			}
		}
				
		/// <summary>
		/// Deep Loads the <see cref="IoError"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.TList&lt;IoError&gt;"/> collection to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<IoError> entityCollection)
		{
			// This calls the four-argument override below.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IoError"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.TList&lt;IoError&gt;"/> collection to load.</param>
		/// <param name="deep">If false, no child records are loaded. If true, recursively loads child records.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<IoError> entityCollection, bool deep)
		{
			// This goes through that override with the same fixed load type and empty child list.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
				
		/// <summary>
		/// Deep Loads the <see cref="IoError"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.TList&lt;IoError&gt;"/> collection to load.</param>
		/// <param name="deep">If false, no child records are loaded. If true, recursively loads child records.</param>
		/// <param name="deepLoadType">Mode that is used to predict whether to load an item or not.</param>
		/// <param name="childTypes">Types of children to load. An empty list loads all children.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<IoError> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");
		    
            TransactionManager transactionManager = null;
			
			NetTiersProvider _tmpDataProvider = null;
			
			try
			{
				// As with the single-entity load, this transaction is never committed here.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				
				_tmpDataProvider.IoErrorProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
				
			}
			catch(Exception ex)
			{
				// rollback transaction
				if((transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Rollback();
					
                // A swallowed failure leaves the collection partly loaded, and the caller gets no
                // signal.
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;

			}
		}	

		#endregion
		
		#region DeepSave Methods

        /// <summary>
        /// 	Deep Save <see cref="IoError"/> object using the <see cref="DeepSaveType.IncludeChildren"/> DeepSave method.
        /// </summary>
        /// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.IoError"/> instance to deep save.</param>
        /// <returns>true if the entity is saved successfully; otherwise, false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(IoError entity)
        {
           	// IncludeChildren is used with an empty type list.
           	return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
        }

        /// <summary>
        /// 	Deep Save <see cref="IoError"/> object using the <see cref="DeepSaveType.IncludeChildren"/> DeepSave method.
        /// </summary>
        /// <param name="entity">The <see cref="IoError"/> instance to save.</param>
        /// <param name="deepSaveType">Enumeration specifying If the save should be a shallow or deep save and also weither a Transaction should be used..</param>
        /// <param name="childTypes">Array of types to save.</param>
        /// <returns>
        ///     A <see cref="TransactionManager"/> instance used to Save the <see cref="IoError"/> object,
        /// 	with the status of the <c>transactionManager</c> object being set to <c>Pending</c>.
        ///     <para>Remember, Call the <see cref="TransactionManager.Commit()"/> method to push the 
        ///     changes to the data store or call the <see cref="TransactionManager.Rollback()"/> method to rollback 
        ///     the changes.</para>
        /// </returns>   
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(IoError entity, DeepSaveType deepSaveType, params Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepSave");
			
			// The exception here carries no error text, unlike Insert, Update and Save. It is
			// thrown before any transaction exists.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "DeepSave"); 
			
						bool retVal = false;
		    bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
			TransactionManager _tmpTransactionManager = null;
			NetTiersProvider _tmpDataProvider = null;
			try
			{
			    // This must be read before ValidateOrCreateTransaction so that only a transaction
			    // created by this call is committed below.
			    hasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless ValidateOrCreateTransaction, like Delete(Int32).
				_tmpTransactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_tmpDataProvider = ConnectionScope.Current.DataProvider;
				retVal = _tmpDataProvider.IoErrorProvider.DeepSave(_tmpTransactionManager, entity, deepSaveType, childTypes);

				// The parent and child saves commit together, and only when this call owns the
				// transaction. Otherwise they remain pending in the caller's transaction.
				if (!hasTransaction && _tmpTransactionManager != null && _tmpTransactionManager.IsOpen == true)
					_tmpTransactionManager.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (_tmpTransactionManager != null && _tmpTransactionManager.IsOpen == true)
					_tmpTransactionManager.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			// This is false if the provider reported failure or a failure was swallowed.
			return retVal;
        }

        /// <summary>
        /// 	Deep Save <see cref="TList{IoError}"/> object using the <see cref="DeepSaveType.IncludeChildren"/> DeepSave method.
        /// </summary>
        /// <param name="entityCollection">The <see cref="TList{IoError}"/> instance to save.</param>
        /// <returns>true if the entity is saved successfully; otherwise, false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<IoError> entityCollection)
        {
           	// This uses the same IncludeChildren default and empty type list as the single-entity
           	// DeepSave.
           	return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
        }

        /// <summary>
        /// Deep Save Method
        /// </summary>        
        /// <returns>A <see cref="TransactionManager"/> instance used to Save the <see cref="IoError"/> object,
        /// with the status of the <c>transactionManager</c> object being set to <c>Pending</c>.</returns>
        /// <remarks>
        ///     Remember, Call the transactionManager.Commit() method to push the 
        ///     changes to the data store or call the transactionManager.Rollback() method to rollback 
        ///     the changes.
        /// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<IoError> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity rejects the whole deep save before any transaction is opened.
			if (!entityCollection.IsValid) throw new EntityNotValidException(entityCollection, "DeepSave"); 
			
						bool retVal = false;
		    bool hasTransaction = false;   //  a flag that indicates in the connection has transaction
            TransactionManager _tmpTransactionManager = null;

            NetTiersProvider _tmpDataProvider = null;
            try
			{
			    // This is recorded first; otherwise the transaction created just below would look
			    // inherited and would never be committed.
			    hasTransaction = ConnectionScope.Current.HasTransaction;
                _tmpTransactionManager = ConnectionScope.ValidateOrCreateTransaction();
                _tmpDataProvider = ConnectionScope.Current.DataProvider;
                retVal = _tmpDataProvider.IoErrorProvider.DeepSave(_tmpTransactionManager, entityCollection, deepSaveType, childTypes);

		        // The whole graph of every entity is committed as one transaction, and only when
		        // this call started it.
		        if (!hasTransaction && _tmpTransactionManager != null && _tmpTransactionManager.IsOpen == true)
					_tmpTransactionManager.Commit();
			}
			catch (Exception ex)
			{
				// rollback transaction
				if (_tmpTransactionManager != null && _tmpTransactionManager.IsOpen == true)
					_tmpTransactionManager.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;

			}
			// This is false when the provider reported failure or a swallowed failure occurred.
			return retVal;
        }		
		#endregion
	} // end class   
} // end namespace

#endregion
