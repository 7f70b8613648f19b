using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;


using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using KeyNotFoundException = System.Collections.Generic.KeyNotFoundException;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for any <see cref="WordFooterTemplateService"/> implementation.
	/// It exposes methods to retrieve, insert, update and delete data, while
	/// apllying the Security parameters that have been configured in the dao layer.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject(true)]
	public class WordFooterTemplateServiceBase : ServiceBase<WordFooterTemplate, WordFooterTemplateKey>
	{	
		#region SecurityContext and InstancePrivider properties
		
		/// <summary>
		/// One security context shared by every instance and thread of this service, because the
		/// field is static.
		/// </summary>
		private static SecurityContext<WordFooterTemplate> securityContext = new SecurityContext<WordFooterTemplate>();
		
		
		/// <summary>
		/// 	Define a Security Context that has an authorization user rule attached as a generic value.
		///		
		///		<remarks>
		///			To set a custom provider (<see cref="Microsoft.Practices.EnterpriseLibrary.Security.Rules.CustomAccessControlRuleProvider"/>), simply add the generic parameter 
		///			type and assign a value to the <see cref="Microsoft.Practices.EnterpriseLibrary.Security.Rules.CustomAccessControlRuleProvider.NewInstanceFactory"/> to your NewInstance property.
		///		</remarks>
		/// </summary>
		public static SecurityContext<WordFooterTemplate> SecurityContext
		{
			get { return securityContext; }
		}
				
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// 	Creates a new <see cref="WordFooterTemplateServiceBase"/> instance.
		/// </summary>
		public WordFooterTemplateServiceBase()
		{
		}
		
		
		/// <summary>
		/// 		Creates a new <c>WordFooterTemplate</c> instance.
		/// </summary>		
		public static WordFooterTemplate CreateWordFooterTemplate(string _name, System.Nullable<Int32> _htmlDocumentTemplateId)
		{
			// Only Name and HtmlDocumentTemplateId are set here; other members keep the values the
			// WordFooterTemplate constructor gives them, and nothing is saved until Insert or Save
			// is called.
			WordFooterTemplate newInstance = new WordFooterTemplate();			
			
			newInstance.Name = _name;			
			
			newInstance.HtmlDocumentTemplateId = _htmlDocumentTemplateId;			
			return newInstance;
		}
				
		#endregion Constructors
		
		
		
		#region Layer exception policy name		
		/// <summary>
		/// Name of the exception-handling policy applied to every failure in this layer; it has to
		/// match a policy name in the configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";		
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods in this class, so they all share
		/// one transaction setting.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of <see cref="WordFooterTemplate"/>.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override WordFooterTemplate Get(WordFooterTemplateKey key)
		{
			// The key carries only Id, so a lookup by key is the same as a lookup by Id.
			return GetById(key.Id);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="Id"/> index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>A unique <see cref="WordFooterTemplate"/> instance.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual WordFooterTemplate GetById(Int16 _id)
		{
			// Each public entry point names its own operation in the authorization check, so rules
			// can be set per operation.
			SecurityContext.IsAuthorized("GetById");
			WordFooterTemplate ret = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{			
				// Reads never commit, so a transaction opened here is left as it is; it is only
				// rolled back when the read fails.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				ret = dataProvider.WordFooterTemplateProvider.GetById(tm, _id);
				
				
			}
			catch (Exception exc)
			{
				// The rollback comes before the policy call, so the transaction is already undone
				// whether or not the exception is rethrown.
				if ( tm != null && tm.IsOpen) tm.Rollback();
				// Rethrow only when the layer policy asks for it; otherwise the exception is
				// dropped here and the method returns null.
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="Id"/> index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the select.</param>
		/// <returns>A unique <see cref="WordFooterTemplate"/> instance.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual WordFooterTemplate GetById(Int16 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
			// Set to -1 before the try, so a caller can tell that no count came back when the
			// policy swallows a failure.
			totalCount = -1;
			WordFooterTemplate ret = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				ret = dataProvider.WordFooterTemplateProvider.GetById(tm, _id, start, pageLength, out totalCount);
				
				
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}
		
		#endregion
		
		#region Get By Functions
		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		public override TList<WordFooterTemplate> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<WordFooterTemplate> ret = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				ret = dataProvider.WordFooterTemplateProvider.GetAll(tm);
				
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}

		/// <summary>
		/// 	Gets All rows from the datasource in a paged fashion.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the select.</param>
		/// <returns>A <see cref="TList&lt;WordFooterTemplate&gt;"/> instance.</returns>
		public virtual TList<WordFooterTemplate> GetAll(int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<WordFooterTemplate> ret = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				ret = dataProvider.WordFooterTemplateProvider.GetAll(tm, start, pageLength, out totalCount);				
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}				
		#endregion

		#region Paged - Get By Functions
		
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the select.</param>
		public virtual TList<WordFooterTemplate> GetPaged(out int totalCount)
		{
			// A null where clause and null order with start 0 and a page length of int.MaxValue
			// ask for every row in one page; totalCount still reports the full row count.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the select.</param>
		public virtual TList<WordFooterTemplate> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		#endregion

		#region GetPaged custom
		/// <summary>
		/// 	Gets a page of rows from the datasource based on the given whereclause and orderby clause.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the select.</param>
		public override TList<WordFooterTemplate> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<WordFooterTemplate> ret = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider; 
				ret = dataProvider.WordFooterTemplateProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}
		
		/// <summary>
		/// 	Gets Total number of items in result set. 
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Runs a full unpaged read only to fill totalCount; the rows themselves are thrown
			// away, so the cost grows with the table size.
			GetPaged(whereClause, null,  0, int.MaxValue, out totalCount);
			return totalCount; 
		}
		#endregion
		
		#region Find By Functions
		
		/// <summary>
		/// 	Find rows from the datasource based on the whereClause
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be replaced with two single quotes ('') and wrapped with single quotes ('')		
		/// </remarks>
		/// <example>Find("Name = 'Smith' AND EmployeeID = 23")</example>
		/// <param name="whereClause">Specify the WHERE clause to run the query.</param>
		/// <returns></returns>
		public virtual TList<WordFooterTemplate> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<WordFooterTemplate> ret = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The where clause goes to the provider as text; quoting string values as the
				// remarks describe is up to the caller.
				ret = dataProvider.WordFooterTemplateProvider.Find(tm, whereClause);
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}
		
		/// <summary>
		/// 	Find rows from the datasource based on the whereClause
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be replaced with two single quotes ('') and wrapped with single quotes ('')		
		/// </remarks>
		/// <example>Find("Name = 'Smith' AND EmployeeID = 23")</example>
		/// <param name="whereClause">Specify the WHERE clause to run the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the Database.</param>
		/// <returns></returns>
		public override TList<WordFooterTemplate> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<WordFooterTemplate> ret = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// totalCount is the number of matching rows, not the number of rows in the
				// returned page.
				ret = dataProvider.WordFooterTemplateProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}
		
		/// <summary>
		/// 	Find rows from the datasource based on the <see cref="IFilterParameterCollection"/> provided
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be replaced with two single quotes ('') and wrapped with single quotes ('')		
		/// </remarks>
		/// <example>Find(Parameter.CreateFilterParametercollection("Name", "Smith", Operators.Equals, "AND", "EmployeeID", 23, Operators.Equals))</example>
		/// <param name="parameters">The Find parameter collection(ex. <see cref="FilterParameterCollection"/>).</param>
		public virtual TList<WordFooterTemplate> Find(IFilterParameterCollection parameters)
		{
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// 	Find rows from the datasource based on the <see cref="IFilterParameterCollection"/> provided
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be replaced with two single quotes ('') and wrapped with single quotes ('')		
		/// </remarks>
		/// <example>Find(Parameter.CreateFilterParametercollection("Name", "Smith", Operators.Equals, "AND", "EmployeeID", 23, Operators.Equals))</example>
		/// <param name="parameters">The Find parameter collection(ex. <see cref="FilterParameterCollection"/>).</param>
		/// <param name="sortColumns">The Sort Column collection(ex. <see cref="SortColumnCollection"/>).</param>
		public virtual TList<WordFooterTemplate> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, since ToString is called on it to build the order-by
			// text.
			return Find(parameters, sortColumns.ToString());
		}
        
		/// <summary>
		/// 	Find rows from the datasource based on the <see cref="IFilterParameterCollection"/> provided
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be replaced with two single quotes ('') and wrapped with single quotes ('')
		/// </remarks>
		/// <example>Find(Parameter.CreateFilterParametercollection("Name", "Smith", Operators.Equals, "AND", "EmployeeID", 23, Operators.Equals))</example>
		/// <param name="parameters">The Find parameter collection(ex. <see cref="FilterParameterCollection"/>).</param>
		/// <param name="orderBy">Specifies the sortable columns and their sort direction.</param>
		/// <returns></returns>
		public virtual TList<WordFooterTemplate> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<WordFooterTemplate> ret = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				ret = dataProvider.WordFooterTemplateProvider.Find(tm, parameters, orderBy);
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}

		/// <summary>
		/// 	Find rows from the datasource based on the whereClause
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be replaced with two single quotes ('') and wrapped with single quotes ('')		
		/// </remarks>
		/// <example>Find(Parameter.CreateFilterParametercollection("Name", "Smith", Operators.Equals, "AND", "EmployeeID", 23, Operators.Equals))</example>
		/// <param name="parameters">The Find parameter collection(ex. <see cref="FilterParameterCollection"/>).</param>
		/// <param name="sortColumns">The Sort Column collection(ex. <see cref="SortColumnCollection"/>).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the Database.</param>
		/// <returns></returns>
		public virtual TList<WordFooterTemplate> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, since its ToString gives the order-by text.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
        
		/// <summary>
		/// 	Find rows from the datasource based on the <see cref="IFilterParameterCollection"/> provided
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be replaced with two single quotes ('') and wrapped with single quotes ('')
		/// </remarks>
		/// <example>Find(Parameter.CreateFilterParametercollection("Name", "Smith", Operators.Equals, "AND", "EmployeeID", 23, Operators.Equals))</example>
		/// <param name="parameters">The Find parameter collection(ex. <see cref="FilterParameterCollection"/>).</param>
		/// <param name="orderBy">Specifies the sortable columns and their sort direction.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the select.</param>
		/// <returns></returns>
		public virtual TList<WordFooterTemplate> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			TransactionManager tm = null;
			TList<WordFooterTemplate> ret = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				ret = dataProvider.WordFooterTemplateProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return ret;
		}
		#endregion
		#region Insert Methods

		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(WordFooterTemplate entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity throws
			// straight to the caller without going through the layer policy or a rollback.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			bool retVal = false;
			bool hadTran = false;
			TransactionManager tm = null;
			try
			{		
				// HasTransaction is read before ValidateOrCreateTransaction, since afterwards a
				// transaction always exists and the flag could no longer tell whether this call
				// created it.
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                              
				retVal = dataProvider.WordFooterTemplateProvider.Insert(tm, entity);
                                
				// The commit runs only when this call opened the transaction; when the caller
				// already had one, committing or rolling back the whole unit is left to the
				// caller.
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                // When the policy swallows the exception, retVal is still false, so the caller
                // only sees the failure through the return value.
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return retVal;
		}

		[DataObjectMethod(DataObjectMethodType.Insert, false)]	
		public virtual TList<WordFooterTemplate> Insert(TList<WordFooterTemplate> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// One invalid item rejects the whole collection before anything is written, and the
			// errors of all items are gathered into one exception.
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<WordFooterTemplate>(entityCollection));
			}
			bool hadTran = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
                                
				dataProvider.WordFooterTemplateProvider.Insert(tm, entityCollection);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
			catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			// The same collection is returned whether or not the insert succeeded, so on a
			// swallowed failure the caller gets its own input back.
			return entityCollection;
		}
		#endregion Insert Methods

		#region Save Methods
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(WordFooterTemplate entity)
		{
			SecurityContext.IsAuthorized("Update");
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			bool retVal = false;
			bool hadTran = false;
			TransactionManager tm = null;
			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                                
				// The returned flag is passed on as it is; a false result is not turned into an
				// exception here.
				retVal = dataProvider.WordFooterTemplateProvider.Update(tm, entity);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
			catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return retVal;
		}
		
		/// <summary>
		/// 	<para>Saves a collection of <see cref="WordFooterTemplate" />.</para>
		///		<remarks>
		///			This method can be used by Object DataSource control objects.
		///		</remarks>
		/// </summary>
		/// <param name="entityCollection">The <see cref="WordFooterTemplate" /> collection to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<WordFooterTemplate> Update(TList<WordFooterTemplate> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<WordFooterTemplate>(entityCollection));
			}
			bool hadTran = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
                                
				dataProvider.WordFooterTemplateProvider.Update(tm, entityCollection);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
			catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return entityCollection;
		}

		
		
		/// <summary>
		/// 	<para>Saves the current <see cref="WordFooterTemplate" /> instance.</para>
		/// </summary>
		/// <param name="entity">The entity instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override WordFooterTemplate Save(WordFooterTemplate entity)
		{	
			SecurityContext.IsAuthorized("Save");
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			bool hadTran = false;
			TransactionManager tm = null;

			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                                
				// The entity is returned, not a flag, so a caller learns of a swallowed failure
				// only through the layer policy.
				dataProvider.WordFooterTemplateProvider.Save(tm, entity);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return entity;
		}

		/// <summary>
		/// 	<para>Saves a collection of <see cref="WordFooterTemplate" />.</para>
		///		<remarks>
		///			This method can be used by Object DataSource control objects.
		///		</remarks>
		/// </summary>
		/// <param name="entityCollection">The <see cref="WordFooterTemplate" /> collection to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<WordFooterTemplate> Save(TList<WordFooterTemplate> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<WordFooterTemplate>(entityCollection));
			}
			bool hadTran = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
                                
				dataProvider.WordFooterTemplateProvider.Save(tm, entityCollection);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}								
			}
			catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return entityCollection;
		}	
		#endregion Save Methods
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]	
		public override bool Delete(WordFooterTemplate entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// The entity has to pass validation even to be deleted, so an entity in an invalid
			// state cannot be removed through this overload; Delete(Int16) by id needs no
			// validation.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool hadTran = false;
			bool retVal = false;
			TransactionManager tm = null;
			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                                
				retVal = dataProvider.WordFooterTemplateProvider.Delete(tm, entity);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
			catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return retVal;
		}


		/// <summary>
		/// Deletes a list of <c>WordFooterTemplate</c> instances.
		/// </summary>
		/// <param name="entityCollection">List of <c>WordFooterTemplate</c> instances to delete from the underlying datasource.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]		
		public virtual TList<WordFooterTemplate> Delete(TList<WordFooterTemplate> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<WordFooterTemplate>(entityCollection));
			}
			bool hadTran = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;                                

				dataProvider.WordFooterTemplateProvider.Delete(tm, entityCollection);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}			
			catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return entityCollection;
		}
		
		public bool Delete(WordFooterTemplateKey key)
		{
			// Delete by key only forwards the Id, so it takes the same route as Delete(Int16),
			// without entity validation.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(Int16 _id)
		{
			SecurityContext.IsAuthorized("Delete");
			bool hadTran = false;
			bool retVal = false;
			TransactionManager tm = null;

			try
			{		
				hadTran = ConnectionScope.Current.HasTransaction;
				// This overload calls ValidateOrCreateTransaction with no argument, not with
				// noTranByDefault as most other methods here do.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                                
				// retVal stays false when the policy swallows a failure, so false means either
				// that no row was deleted or that the call failed.
				retVal = dataProvider.WordFooterTemplateProvider.Delete(tm, _id);
                                
				if ( ! hadTran )
				{
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
			return retVal;
		}
		#endregion
		#region Deep Load Methods
		
		/// <summary>
		/// Gets <see cref="WordFooterTemplate"/> instance based on the <see cref="Id"/> index.
		/// </summary>
		/// <remarks>
		/// Load all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> instance, while specifying what child types to include in the load.
		/// </remarks>		
		/// <remarks>
		/// Deep Loads with filters are currently not supported by the Deep Loading methods.
		/// </remarks>
		/// <param name="_id"></param>
		/// <param name="deep">If true, loads the first level of child property (TList(Of T) properties only).</param>
		/// <param name="deepLoadType">Type of deepload method to use.</param>
		/// <param name="childTypes">Type of child property to exclude when loading.</param>
		/// <returns>A <see cref="WordFooterTemplate"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual WordFooterTemplate DeepLoadById(Int16 _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			// GetById and DeepLoad each check authorization themselves, so loading here also needs
			// the "GetById" and "DeepLoad" rights on top of "DeepLoadById".
			bool hadTran = ConnectionScope.Current.HasTransaction;
			WordFooterTemplate entity = GetById(_id);			
			// A missing row gives null and skips the deep load, so null is returned rather than an
			// exception.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion
		#region DeepLoad By Functions

		#region Find By - DeepLoad

		#endregion
		#region GetAll - DeepLoad

		#endregion
		#region GetById - DeepLoad

		#endregion
		#region GetPaged - DeepLoad
		
		#endregion

		#endregion getByMethods
		#region DeepLoad Methods
		#region SingleDeepLoad
		/// <summary>
		/// 	Deep Loads the <see cref="WordFooterTemplate"/> object.
		///  <para>Load all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object.</para>
		///  	<remarks>
		///  		This method will only load child properties one level of depth
		///  	</remarks>
		/// </summary>
		/// <param name="entity"><c>WordFooterTemplate</c> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(WordFooterTemplate entity)
		{
			// With no child types, IncludeChildren and deep set to false, only the first level of
			// children is loaded.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="WordFooterTemplate"/> object.
		///  <para>Load all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object, while specifying whether or not to return subsequent levels of depth.</para>
		/// </summary>
		/// <param name="entity"><c>WordFooterTemplate</c> object to load.</param>
		/// <param name="deep">If true, loads the first level of child property (TList(Of T) properties only).</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(WordFooterTemplate entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="WordFooterTemplate"/> object.
		///  <para>Load all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object, while specifying with Type of child properties to exclude.</para>
		///		<remarks>
		///			For example: specify the <c>People</c> child property will not be loaded
		///			in the <c>Person</c> object.
		///		</remarks> 
		/// </summary>
		/// <param name="entity"><c>WordFooterTemplate</c> object to load.</param>
		/// <param name="deepLoadType">Type of deepload method to use.</param>
		/// <param name="childTypes">Type of child property to exclude when loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(WordFooterTemplate entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Like the other reads, a deep load never commits; the transaction is only rolled
				// back when the load fails.
				dataProvider.WordFooterTemplateProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
				
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
		}		
		#endregion
		
		#region ListDeepLoad
		/// <summary>
		/// 	Deep Loads the <see cref="TList&lt;WordFooterTemplate&gt;"/> object.
		///  <para>Load all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object.</para>
		///  	<remarks>
		///  		This method will only load child properties one level of depth
		///  	</remarks>
		/// </summary>
		/// <param name="entityCollection"><c>WordFooterTemplate</c> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]

		public virtual void DeepLoad(TList<WordFooterTemplate> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="WordFooterTemplate"/> object.
		///  <para>Load all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object, while specifying whether or not to return subsequent levels of depth.</para>
		/// </summary>
		/// <param name="entityCollection"><c>WordFooterTemplate</c> object to load.</param>
		/// <param name="deep">If true, loads the first level of child property (TList(Of T) properties only).</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(TList<WordFooterTemplate> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="TList&lt;WordFooterTemplate&gt;"/> object.
		///  <para>Load all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object, while specifying with Type of child properties to exclude.</para>
		///		<remarks>
		///			For example: specify the <c>People</c> child property will not be loaded
		///			in the <c>Person</c> object.
		///		</remarks> 
		/// </summary>
		/// <param name="entityCollection"><c>WordFooterTemplate</c> object to load.</param>
		/// <param name="deepLoadType">Type of deepload method to use.</param>
		/// <param name="childTypes">Type of child property to exclude when loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]

		public override void DeepLoad(TList<WordFooterTemplate> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.WordFooterTemplateProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
				
			}
			catch (Exception exc)
			{
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
		}		
		#endregion


		#region DeepSave Methods
		/// <summary>
		/// Deep Save <see cref="WordFooterTemplate"/> object using the default <c>DeepSaveType.Including</c> DeepSaveType 
		/// including all child types.
		/// </summary>
		/// <param name="entity">The entity instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(WordFooterTemplate entity)
		{
			// With no child types, DeepSave applies IncludeChildren to every child type.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Save the <see cref="WordFooterTemplate"/> object.
		///  <para>Save all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object, while specifying with Type of child properties to exclude.</para>
		///		<remarks>
		///			For example: specify the <c>People</c> child property will be saved, but not the grandchildren
		///			in the <c>Person</c> object.
		///		</remarks> 
		/// </summary>
		/// <param name="entity"><c>WordFooterTemplate</c> object to save.</param>
		/// <param name="deepSaveType">Type of DeepSaveType:  Including Or Excluding Children properties provided to method.</param>
		/// <param name="childTypes">Type of child property to exclude when saving.</param>		
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(WordFooterTemplate entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// This validity error carries no error text, unlike those from Insert, Update and
			// Save.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool hadTransaction = false;
			bool retVal = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				hadTransaction = ConnectionScope.Current.HasTransaction;
				// Deep saves call ValidateOrCreateTransaction with no argument, so parent and
				// children are written in the transaction of that call.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
                                
				retVal = dataProvider.WordFooterTemplateProvider.DeepSave(tm, entity, deepSaveType, childTypes);
                                
				if ( ! hadTransaction )
				{
					// When this call opened the transaction, the parent and all its children are
					// committed together, and a failure anywhere rolls all of them back.
					if ( tm != null && tm.IsOpen) tm.Commit();					
				}
			}
			catch (Exception exc)
			{				
				if ( tm != null && tm.IsOpen) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return retVal;
		}
		#endregion DeepSave Methods
		#region ListDeepSave
		#region DeepSaveCollection Methods
		/// <summary>
		/// 	<para>Save all <see cref="WordFooterTemplate" /> instances associated to foreign keys within a
		/// 		<see cref="TList&lt;WordFooterTemplate&gt;"/> instance using the default <c>DeepSaveType.IncludeChildren</c> DeepSaveType 
		/// including all child types.</para>
		///		<remarks>
		///			This method can be used by Object DataSource control objects.
		///		</remarks>
		/// </summary>
		/// <param name="entity">The entity instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<WordFooterTemplate> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
				
		/// <summary>
		/// 	Deep Save the <see cref="WordFooterTemplate"/> object.
		///  <para>Save all TList(Of T) child property associated to foreign keys in the <c>WordFooterTemplate</c> object, while specifying with Type of child properties to exclude.</para>		
		/// </summary>
		/// <param name="entity"><c>WordFooterTemplate</c> object to save.</param>
		/// <param name="deepSaveType">Type of DeepSaveType:  Including Or Excluding Children properties provided to method.</param>
		/// <param name="childTypes">Type of child property to exclude when saving.</param>		
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<WordFooterTemplate> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The whole collection is rejected if any item is invalid, before anything is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool hadTransaction = false;
			bool retVal = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{		
				hadTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
                                
				retVal = dataProvider.WordFooterTemplateProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
                                
				if ( ! hadTransaction )
				{
					// Commits only when this call opened the transaction; inside an outer
					// transaction the caller commits the whole deep save.
					if ( tm != null && tm.IsOpen ) tm.Commit();					
				}
			}
			catch (Exception exc)
			{				
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			// False both when the provider reports failure and when the policy swallows an
			// exception.
			return retVal;
		}
		#endregion DeepSaveCollection Methods
		#endregion ListDeepSave
		#endregion DeepSave Methods

		#region Helper Functions
		#region DataReader
		#endregion DataReader
		#endregion
	} // end class
} // end namespace
