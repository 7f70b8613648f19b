#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the 'Business Service' component base
	/// for the 'DocumentLog' table.
	/// </summary>	
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentLogServiceBase : ServiceBase<Entities.DocumentLog, DocumentLogKey>
	{
	
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="DocumentLogServiceBase"/> class.
		/// </summary>
		public DocumentLogServiceBase()
		{
		}
		#endregion
		
		#region Factory Methods

		/// <summary>
		///	Creates a new <see cref="DocumentLog"/> instance.
		/// </summary>		
		/// <param name="_documentId">.</param>		
		/// <param name="_logUserDisplayName">.</param>
		/// <returns>DocumentLog Instance</returns>	
		public static Entities.DocumentLog CreateDocumentLog(int _documentId, string _operationType, DateTime _logDate, short _logUserId, string _logUserDisplayName)
		{
			// Only the fields given as parameters are set. LogId is left at its default, so the
			// entity is ready for Insert or Save to assign the key.
			Entities.DocumentLog newDocumentLog = new Entities.DocumentLog();
			newDocumentLog.DocumentId = _documentId;
			newDocumentLog.OperationType = _operationType;
			newDocumentLog.LogDate = _logDate;
			newDocumentLog.LogUserId = _logUserId;
			newDocumentLog.LogUserDisplayName = _logUserDisplayName;
			return newDocumentLog;
		}
		
		#endregion Factory Methods
		#region Static "Convenience" WebMethods (can be customized in "partial" class)
		
		#region SecurityContext

		/// <summary>
		/// A single static instance is shared by every service instance and every thread, and every
		/// public operation checks its permission against it.
		/// </summary>
		private static SecurityContext<Entities.DocumentLog> securityContext = new SecurityContext<Entities.DocumentLog>();

		/// <summary>
		///		Provides Security Context for the WebMethods. 
		/// </summary>
		public static SecurityContext<Entities.DocumentLog> SecurityContext
		{
			get {return securityContext;}
		}
		
		#endregion
		
		#region GetByDocumentId

		/// <summary>
		/// This is the Enterprise Library exception policy name used by every catch block in this
		/// class. Renaming it here without also changing the configuration would change how errors
		/// are handled.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// The value false is passed to ValidateOrCreateTransaction by most methods. Delete(int)
		/// and both DeepSave overloads pass nothing and so fall back to that method's default.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// Gets a record from the <see cref="DocumentLog"/> TList<DocumentLog>
		/// as a property based on the <see cref="DocumentLog"/> DocumentId key.
		/// </summary>
		/// <returns>A <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.</returns>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.TList<Entities.DocumentLog> GetByDocumentId(int _documentId)
		{
			// The authorization result is ignored here, so any denial has to come from
			// IsAuthorized throwing.
			SecurityContext.IsAuthorized("GetByDocumentId");
			
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				// Reads never commit. A transaction opened here stays open after a successful read
				// and is only closed by a rollback on failure or by whatever owns the connection
				// scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;

				// The provider result is copied into a new TList, so the caller gets its own list
				// object rather than the one the provider returned.
				_tmpList = new Entities.TList<Entities.DocumentLog>(currentDocumentLogProvider.DocumentLogProvider.GetByDocumentId(transactionManager, _documentId));
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// When the policy swallows the exception, the method returns null instead of
				// throwing, so a null result can mean a failed read as well as no data.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the <see cref="DocumentLog"/> DocumentId key.
		/// </summary>
		/// /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.</returns>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.TList<Entities.DocumentLog> GetByDocumentId(int _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			// totalCount is set before the try so that the out parameter holds a value even when
			// the provider call throws and the policy swallows the error. A result of -1 therefore
			// means the count was never filled in.
			totalCount = -1;
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;

				_tmpList = new Entities.TList<Entities.DocumentLog>(currentDocumentLogProvider.DocumentLogProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}


		#endregion

		#region GetByLogUserId

		/// <summary>
		/// Gets a record from the <see cref="DocumentLog"/> TList<DocumentLog>
		/// as a property based on the <see cref="DocumentLog"/> LogUserId key.
		/// </summary>
		/// <returns>A <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.</returns>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.TList<Entities.DocumentLog> GetByLogUserId(short _logUserId)
		{
			SecurityContext.IsAuthorized("GetByLogUserId");
			
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;

				_tmpList = new Entities.TList<Entities.DocumentLog>(currentDocumentLogProvider.DocumentLogProvider.GetByLogUserId(transactionManager, _logUserId));
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the <see cref="DocumentLog"/> LogUserId key.
		/// </summary>
		/// /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.</returns>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.TList<Entities.DocumentLog> GetByLogUserId(short _logUserId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByLogUserId");
			totalCount = -1;
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;

				_tmpList = new Entities.TList<Entities.DocumentLog>(currentDocumentLogProvider.DocumentLogProvider.GetByLogUserId(transactionManager, _logUserId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}

		#endregion

        #region PrimaryKey methods

		/// <summary>
		/// Gets a record from the <see cref="DocumentLog"/> TList<DocumentLog>
		/// as a property based on the <see cref="DocumentLog"/> primary key 
		/// (LogId index.)
		/// </summary>
		/// <returns>A <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.</returns>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Entities.DocumentLog Get(DocumentLogKey key)
		{
			// Only LogId is taken from the key, since it is the whole primary key, and the
			// "GetByLogId" permission check applies.
			return GetByLogId(key.LogId);
		}

		/// <summary>
		/// Gets a record from the <see cref="DocumentLog"/> TList<DocumentLog>
		/// as a property based on the <see cref="DocumentLog"/> LogId key.
		/// </summary>
		/// <returns>A <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.</returns>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.DocumentLog GetByLogId(int _logId)
		{
			SecurityContext.IsAuthorized("GetByLogId");
			
			Entities.DocumentLog _tmpEntity = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;

				_tmpEntity = currentDocumentLogProvider.DocumentLogProvider.GetByLogId(transactionManager, _logId);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpEntity;
		}
		
		/// <summary>
		/// Gets rows from the data source based on the <see cref="DocumentLog"/> LogId key.
		/// </summary>
		/// /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.</returns>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.DocumentLog GetByLogId(int _logId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByLogId");
			totalCount = -1;
			Entities.DocumentLog _tmpEntity = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;

				// The paged overload returns a single entity, since LogId is the primary key;
				// start and pageLength are only passed through to the provider.
				_tmpEntity = currentDocumentLogProvider.DocumentLogProvider.GetByLogId(transactionManager, _logId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpEntity;
		}
		
		#endregion
        
		#endregion
		
		#region GetAll

		/// <summary>
		/// Gets All Records as a <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.
		/// </summary>
		/// <returns>A TList&lt;DocumentLog&gt; class.</returns>
		public override Entities.TList<Entities.DocumentLog> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_tmpList = dataProvider.DocumentLogProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
		
		/// <summary>
		/// Gets a page of records as a <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.
		/// </summary>
		/// <returns>A TList&lt;DocumentLog&gt; class.</returns>
		public virtual Entities.TList<Entities.DocumentLog> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_tmpList = dataProvider.DocumentLogProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
		
		#endregion
		#region GetPaged
	
		/// <summary>
		/// Gets a page of Records as a <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.
		/// </summary>
		/// <returns>A TList&lt;DocumentLog&gt; class.</returns>
		public virtual Entities.TList<Entities.DocumentLog> GetPaged(out int totalCount)
		{
		    // Start 0 with Int32.MaxValue as page length asks for every row in one page, with no
		    // filter and the default order.
		    return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of Records as a <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.
		/// </summary>
		/// <returns>A TList&lt;DocumentLog&gt; class.</returns>
		public virtual Entities.TList<Entities.DocumentLog> GetPaged(int start, int pageLength, out int totalCount)
		{
		    return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of Records as a <see cref="Entities.TList&lt;DocumentLog&gt;"/> instance.
		/// </summary>
		/// <returns>A TList&lt;DocumentLog&gt; class.</returns>
		public override Entities.TList<Entities.DocumentLog> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_tmpList = dataProvider.DocumentLogProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
		
		/// <summary>
		/// Gets total row count for the entity that matches a where clause.
		/// </summary>
		/// <returns>The total row count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows are fetched only to obtain the count and are then discarded, so this costs
			// as much as reading the whole result set.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find
		
		#region Find WhereClause
		
		/// <summary>
		/// Finds DocumentLogs by a where clause.
		/// </summary>
		/// <param name="whereClause">T-SQL where clause, sans the "WHERE" keyword.</param>
		/// <remarks> When using this method, please note that the SQL statement is subject to a possible SQL Injection attack.</remarks>
		/// <returns>A Entities.TList&lt;DocumentLog&gt; instance.</returns>
		public virtual Entities.TList<Entities.DocumentLog> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                _tmpList = dataProvider.DocumentLogProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
		
		/// <summary>
		/// Finds DocumentLogs by a where clause.
		/// </summary>
		/// <param name="whereClause">T-SQL where clause, sans the "WHERE" keyword.</param>
		/// <remarks> When using this method, please note that the SQL statement is subject to a possible SQL Injection attack.</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>A Entities.TList&lt;DocumentLog&gt; instance.</returns>
		public override Entities.TList<Entities.DocumentLog> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                _tmpList = dataProvider.DocumentLogProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
	
		#endregion
		
		#region Find Parameter Criteria
	
		/// <summary>
		/// Finds DocumentLogs by a set of parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters Collection.</param>
		/// <returns>A Entities.TList&lt;DocumentLog&gt; instance.</returns>
		public virtual Entities.TList<Entities.DocumentLog> Find(IFilterParameterCollection parameters)
		{
			// The cast to string selects the orderBy overload, since a bare null would match both
			// the string and the ISortColumnCollection overloads.
			return Find(parameters, ( string )null);
		}
		
		/// <summary>
		/// Finds DocumentLogs by a set of parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters Collection.</param>
		/// <param name="sortColumns">Sort Columns Collection.</param>
		/// <returns>A Entities.TList&lt;DocumentLog&gt; instance.</returns>
		public virtual Entities.TList<Entities.DocumentLog> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it before the search
			// runs.
			return Find(parameters, sortColumns.ToString());
		}

			
		/// <summary>
		/// Finds DocumentLogs by a set of parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters Collection.</param>
		/// <param name="orderBy">Extended sort Criteria</param>
		/// <returns>A Entities.TList&lt;DocumentLog&gt; instance.</returns>
        public virtual Entities.TList<Entities.DocumentLog> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
                _tmpList = dataProvider.DocumentLogProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}


		/// <summary>
		/// Finds DocumentLogs by a set of parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters Collection.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		/// <returns>A Entities.TList&lt;DocumentLog&gt; instance.</returns>
		public virtual Entities.TList<Entities.DocumentLog> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Finds DocumentLogs by a set of parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters Collection.</param>
		/// <param name="orderBy">Extended sort Criteria</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		/// <returns>A Entities.TList&lt;DocumentLog&gt; instance.</returns>
        public virtual Entities.TList<Entities.DocumentLog> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			Entities.TList<Entities.DocumentLog> _tmpList = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
                _tmpList = dataProvider.DocumentLogProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _tmpList;
		}
		
		#endregion
		
		
		#endregion
		#region Save

		/// <summary>
		/// Saves a record to the DocumentLogEntity.
		/// </summary>
		/// <param name="entity">One record from the DocumentLog.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(Entities.DocumentLog entity)
		{
     		SecurityContext.IsAuthorized("Insert");

			// Validation runs after the permission check and before any transaction is opened, so
			// an invalid entity throws EntityNotValidException without touching the database or
			// the policy handler.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			bool retVal = false;
			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// The flag is read before ValidateOrCreateTransaction, which may open a
				// transaction. Read afterwards, it would always be true and this method would
				// never commit the transaction it opened.
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;
				retVal = currentDocumentLogProvider.DocumentLogProvider.Insert(transactionManager, entity);

				// Commit only when this method opened the transaction. When the caller opened it,
				// the caller commits or rolls back, so this insert stays part of the caller's unit
				// of work.
				if(!theTransactionExist)
				{
					if((transactionManager != null) && transactionManager.IsOpen)
	                    transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// A rollback ends the whole transaction, even one the caller opened, so after a
				// failure here the caller's earlier work in that transaction is undone too.
				if((transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Rollback();

				// HandleException returns whether the policy wants the exception rethrown. When it
				// returns false the exception is dropped and retVal stays false, so callers must
				// check the return value rather than rely on an exception.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Saves a list of records to the DocumentLogEntity.
		/// </summary>
		/// <param name="entityCollection">Records from the DocumentLog.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual Entities.TList<Entities.DocumentLog> Insert(Entities.TList<Entities.DocumentLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");			

			// A single invalid item in the list rejects the whole list, and the error text gathers
			// the errors of every item.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<Entities.DocumentLog>(entityCollection));
			}

			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider theProvider = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    theProvider = ConnectionScope.Current.DataProvider;
				theProvider.DocumentLogProvider.Insert(transactionManager, entityCollection);
	
				if(!theTransactionExist)
				{
					if((transactionManager != null) && transactionManager.IsOpen)
	                    transactionManager.Commit();
				}

			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// The same list instance is returned. Values the provider sets while inserting, such
			// as generated keys, show up on the entities the caller passed in.
			return entityCollection;
		}
		#endregion
		#region Update

		/// <summary>
		/// Updates an existing the DocumentLogEntity instance.
		/// </summary>
		/// <param name="entity">An existing the DocumentLog Entity instance.</param>
		/// <returns>Returns true of success, false if concurrency conflict is detected.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(Entities.DocumentLog entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);

			bool theTransactionExist = false;
			bool retVal = false;
			TransactionManager transactionManager = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;
				// A false result means the provider reported a concurrency conflict; it is not an
				// exception, and the transaction is still committed below when this method owns
				// it.
				retVal = currentDocumentLogProvider.DocumentLogProvider.Update(transactionManager, entity);
				
				if(!theTransactionExist)
				{
					if(transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return retVal;
		}

		/// <summary>
		/// Updates a list of existing DocumentLogEntity instances.
		/// </summary>
		/// <param name="entityCollection">Existing DocumentLog Entity instances.</param>
		/// <returns>The updated list.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual Entities.TList<Entities.DocumentLog> Update(Entities.TList<Entities.DocumentLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<Entities.DocumentLog>(entityCollection));
			}

			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider theProvider = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    theProvider = ConnectionScope.Current.DataProvider;
				theProvider.DocumentLogProvider.Update(transactionManager, entityCollection);
				
				if(!theTransactionExist)
				{
					if(transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		
		}
		
		#endregion
		#region Save

		/// <summary>
		/// Saves the <see cref="Entities.DocumentLog"/> instance.
		/// If the entity does not already exist, it is inserted, otherwise it is updated.
		/// For this to work reliably, the DocumentLog table must have only one primary key
		/// mapped as an IDENTITY field to the table's Primary Key.
		/// <para>By default this method will not do a Deep Save, use the Save(entity, boolean)
		/// 	overload instead if you want to control what is saved.</para>
		/// </summary>
		/// <param name="entity">A <see cref="Entities.DocumentLog"/> instance.</param>
		/// <returns>The saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override Entities.DocumentLog Save(Entities.DocumentLog entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is not used. The entity passed in is returned,
				// carrying whatever state the provider changed on it.
				currentDocumentLogProvider.DocumentLogProvider.Save(transactionManager, entity);
				
				if(!theTransactionExist)
				{
					if(transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entity;
		}

		/// <summary>
		/// Saves a list of <see cref="Entities.DocumentLog"/> instances.
		/// For this to work reliably, the DocumentLog table must have only one primary key
		/// mapped as an IDENTITY field to the table's Primary key.
		/// <para>By default this method will not do a Deep Save, use the Save(entity, boolean)
		/// 	overload instead if you want to control what is saved.</para>
		/// </summary>
		/// <param name="entityCollection">A List of <c>the DocumentLogEntity</c> instances.</param>
		/// <returns>The saved list.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual Entities.TList<Entities.DocumentLog> Save(Entities.TList<Entities.DocumentLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<Entities.DocumentLog>(entityCollection));
			}

			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider theProvider = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    theProvider = ConnectionScope.Current.DataProvider;
				theProvider.DocumentLogProvider.Save(transactionManager, entityCollection);
				
				if(!theTransactionExist)
				{
					if(transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		}
		
		#endregion
		#region Delete
		
		/// <summary>
		/// Deletes a row from the DocumentLog table.
		/// </summary>
		/// <param name="entity"></param>
		/// <remarks>Deleting from the DocumentLog table may require additional changes to other tables. Check the Comments area of the table properties in the Visual Database Tools</remarks>
		/// <returns>Returns true if operation suceeded.</returns>

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Entities.DocumentLog entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Delete also requires a valid entity, so an entity that fails validation cannot be
			// deleted through this overload; use Delete(int) with its key instead.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool retVal = false;
			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;
				retVal = currentDocumentLogProvider.DocumentLogProvider.Delete(transactionManager, entity);
				
				if(!theTransactionExist)
				{
					if((transactionManager != null) && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
            return retVal;				
		}
		
		/// <summary>
		///  Deletes a list of <see cref="Entities.DocumentLog"/> instances.
		/// </summary>
		/// <param name="entityCollection">List of <see cref="Entities.DocumentLog"/> instances.</param>
		/// <returns>The deleted list.</returns>

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual Entities.TList<Entities.DocumentLog> Delete(Entities.TList<Entities.DocumentLog> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<Entities.DocumentLog>(entityCollection));
			}

			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider theProvider = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
			    theProvider = ConnectionScope.Current.DataProvider;
				theProvider.DocumentLogProvider.Delete(transactionManager, entityCollection);
				
				if(!theTransactionExist)
				{
					if(transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}

			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a row from the DocumentLog table.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>

        public bool Delete(DocumentLogKey key)
		{

			// Deleting by key delegates to Delete(int), so only the "Delete" permission is checked
			// and no entity validation takes place.
			return Delete(key.LogId);
		}

		/// <summary>
		/// Deletes a row from the DocumentLog table.
		/// </summary>
		/// <param name="_logId"></param>
		/// <remarks>Deleting from the DocumentLog table may require additional changes to other tables. Check the Comments area of the table properties in the Visual Database Tools</remarks>
		/// <returns>Returns true if operation suceeded.</returns>

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int _logId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				// Unlike the other write methods, this call passes no argument to
				// ValidateOrCreateTransaction, so it uses that method's default rather than
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
			    MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = ConnectionScope.Current.DataProvider;
				retVal = currentDocumentLogProvider.DocumentLogProvider.Delete(transactionManager, _logId);
				if(!theTransactionExist)
				{
					if((transactionManager != null) && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return retVal;		
		}

		#endregion
		#region DeepLoad
			
		#region DeepLoadByLogId
		
		/// <summary>
		/// Deep Loads by primary key
		///  - DeepLoadType.IncludeChildren
		/// </summary>

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.DocumentLog DeepLoadByLogId(int _logId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByLogId");			
			
			// theTransactionExist is read here but never used afterwards; GetByLogId and DeepLoad
			// each open or join a transaction on their own.
			bool theTransactionExist = ConnectionScope.Current.HasTransaction;			

            // The entity is loaded through GetByLogId, so the "GetByLogId" permission is checked
            // as well as "DeepLoadByLogId". If that lookup fails and the policy swallows the
            // exception, null comes back and DeepLoad is skipped.
            Entities.DocumentLog entity = GetByLogId(_logId);
			
			// A missing row gives null, so DeepLoad only runs on an entity that was found, and the
			// caller gets null back.
			if(entity != null)
			{
				this.DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			
			return entity;
		}
		
		#endregion

		#region DeepLoad Entity

		/// <summary>
		/// Deep Loads the <see cref="Entities.DocumentLog"/> instance one level without its child objects.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.DocumentLog"/> instance to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.DocumentLog entity)
		{
			// Passing deep = false with no child types loads one level only.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Entities.DocumentLog"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.DocumentLog"/> instance to load.</param>
		/// <param name="deep">Indicates to recurse into child objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.DocumentLog entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Entities.DocumentLog"/> instance with criteria based on the child types.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.DocumentLog"/> instance to load.</param>
		/// <param name="deep">Indicates to recurse into child objects.</param>
		/// <param name="deepLoadType">Determines whether the child types are included or excluded.</param>
		/// <param name="childTypes">Array of child <c>System.Type</c> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.DocumentLog entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// DeepLoad commits nothing, so a transaction it opens stays open on success, just
				// as with the plain reads.
				dataProvider.DocumentLogProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}

		#endregion

		#region DeepLoad EntityList

		/// <summary>
		/// Deep Loads a list of <see cref="Entities.DocumentLog"/> instances one level.
		/// </summary>
		/// <param name="entityCollection">The list to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.TList<Entities.DocumentLog> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads a list of <see cref="Entities.DocumentLog"/> instances.
		/// </summary>
		/// <param name="entityCollection">The list to load.</param>
		/// <param name="deep">Indicates to recurse into child objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.TList<Entities.DocumentLog> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads a list of <see cref="Entities.DocumentLog"/> instances with criteria based on the child types.
		/// </summary>
		/// <param name="entityCollection">The list to load.</param>
		/// <param name="deep">Indicates to recurse into child objects.</param>
		/// <param name="deepLoadType">Determines whether the child types are included or excluded.</param>
		/// <param name="childTypes">Array of child <c>System.Type</c> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(Entities.TList<Entities.DocumentLog> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentLogProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}

		#endregion
		
		#endregion
	
	
		#region DeepSave

		#region DeepSave EntityList
		
		#region
		/// <summary>
		/// Deep Save the entire object graph of the Entities.DocumentLog object with criteria based of the child
		/// Type property array.
		/// </summary>
		/// <param name="entity"><c>Entities.DocumentLog</c> instance</param>
		/// <remarks>This overload DeepSaves the complete object graph.<br/>
		/// <br/>
		/// The DeepSave method will Insert, Update, or Delete every child and parent object in the object graph that has been.<br/>
		/// <br/>
		/// DeepSaves can be inefficient and generally is unnecessary place an unnecessary load on the database. DeepSaving an object<br/>
		/// graph is useful in occasional cases however as you are guaranteed to find out what the object graph saved successfully or not.<br/>
		/// <br/>
		/// Use this method with caution.</remarks>
		/// <returns>Returns true if success otherwise false if any entity in the object graph was out of date.</returns>

		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Entities.DocumentLog entity)
		{
			// EmptyTypes with IncludeChildren passes no child types to the provider.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		#endregion

		#region IncludeChildren
		/// <summary>
		/// Deep Saves the DocumentLog object with criteria based on the child type
		///  - SaveDeepType.IncludeChildren
		/// </summary>
		/// <remarks>Use this method with caution as it is possible to place the database into an inconsistent state with a partial save.</remarks>
		/// <param name="entity"><c>Entities.DocumentLog</c> instance</param>
		/// <param name="deepSaveType">Determines whether the child types are included or excluded.</param>
		/// <param name="childTypes">Array of <c>Type</c> objects that will be the child's property to persist</param>
		/// <returns>Returns true if success otherwise false if any entity in the object graph was out of date.</returns>

		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Entities.DocumentLog entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{			
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Insert, Update and Save, this exception carries no error text.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool retVal = false;
			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				// This call also passes no argument to ValidateOrCreateTransaction, so whether a
				// transaction is opened depends on that method's default rather than on
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
			    currentDocumentLogProvider = ConnectionScope.Current.DataProvider;
				// A false result means some entity in the graph was out of date. The transaction
				// is still committed when this method owns it, so parts of the graph that were
				// saved stay saved.
				retVal = currentDocumentLogProvider.DocumentLogProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if(!theTransactionExist)
				{
					if(transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return retVal;
		}
		#endregion
	
		#region DeepSave
		/// <summary>
		/// Deep Saves the <see cref="Entities.DocumentLog"/> object with criteria based on the child
		/// Type property array.
		/// </summary>
		/// <param name="entityCollection"><see cref="Entities.TList&lt;DocumentLog&gt;"/> instance</param>
		/// <remarks>Deep Saves can cause inefficient database access. Only use when DeepSaving to create a database snapshot when you must guarantee that the operation succeeded</remarks>
		/// <returns>Returns true if success otherwise false if any entity in the object graph was out of date.</returns>

		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(Entities.TList<Entities.DocumentLog> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves a list of <see cref="Entities.DocumentLog"/> instances with criteria based on the 
		/// Type property array.
		/// </summary>
		/// <param name="entityCollection"><see cref="Entities.TList&lt;DocumentLog&gt;"/> instance</param>
		/// <remarks>Deep Saves can cause inefficient database access. Only use when DeepSaving to create a database snapshot when you must guarantee that the operation succeeded</remarks>
		/// <param name="deepSaveType">Determines whether the child types are included or excluded.</param>
		/// <param name="childTypes">Array of <c>System.Type</c> objects that will be the only child's property to persist</param>
		/// <returns>Returns true if success otherwise false if any entity in the object graph was out of date.</returns>

		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Entities.TList<Entities.DocumentLog> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retVal = false;
			bool theTransactionExist = false;
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider currentDocumentLogProvider = null;
			
			try
			{
				theTransactionExist = ConnectionScope.Current.HasTransaction;
				// As in the single-entity DeepSave, no argument is passed here, so the default of
				// ValidateOrCreateTransaction decides whether a transaction is opened.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
			    currentDocumentLogProvider = ConnectionScope.Current.DataProvider;
				retVal = currentDocumentLogProvider.DocumentLogProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if(!theTransactionExist)
				{
					if(transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if((transactionManager != null) && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return retVal;
		}		
		
		#endregion
		
		#endregion
		
		#endregion
	}
}
