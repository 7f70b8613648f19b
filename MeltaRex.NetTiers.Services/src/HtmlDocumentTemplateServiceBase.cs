#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;


using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///  Encapsulates the 'HtmlDocumentTemplate' table
	///</summary>
	/// <remarks>
	///	<para>Data Source: <c>MakePaymentDB.dbo.HtmlDocumentTemplate</c></para>
	///	<para>The base URL for this table is http://localhost/MeltaRex.NetTiers.API/MeltaRex.NetTiers/HtmlDocumentTemplate/HtmlDocumentTemplate.svc?p=hmdct/</para>
	///</remarks>
	/// <revision>
	///   <remarks>NetTiers.Build.32216\NetTiersService.cs, 18-Jul-2012 10:47:12 AM</remarks>
	/// </revision>
	[DataObject]
	[CLSCompliant(true)]
	public class HtmlDocumentTemplateServiceBase : ServiceBase<HtmlDocumentTemplate, HtmlDocumentTemplateKey>
	{	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateServiceBase class.
		/// </summary>
		public HtmlDocumentTemplateServiceBase()
		{
		}


		#region Convenience Methods

				////<summary>
		/// Creates a new instance based on <paramref name="_name"/> and <paramref name="_html"/>.
		/// </summary>
		public static HtmlDocumentTemplate CreateHtmlDocumentTemplate(String _name, String _html)
		{
			// Builds an entity in memory only; nothing is validated, authorized or written to the
			// database until it is passed to Insert or Save.
			HtmlDocumentTemplate newHtmlDocumentTemplate = new HtmlDocumentTemplate();
			newHtmlDocumentTemplate.Name = _name;
			newHtmlDocumentTemplate.Html = _html;
			return newHtmlDocumentTemplate;
		}

		#endregion

		#region Public SecurityContext method

		/// <summary>
		/// Defines security for all public methods of this class. The context required to execute a public method (action) is to have the same 
		/// permission granted that is the same as the type of the method, as enumerated in
		/// System.Security.Permissions.SecurityAction. However only for .NET Framework inferior or equal to version 3.5, because code access security is now deprecated.
		/// <para>
		///	/// For example, if</para>
		/// <para>
		/// public IList{HtmlDocumentTemplate}&#160;GetByName(System.String _name)&#160;{...} </para> 
		/// requires <c>SecurityAction.Demand</c> security access, and that the current thread principal (<see cref="IPrincipal"/>) does not have 
		/// the permission to execute the method, then a security exception would be raised.
		/// <para>It the method requires <c>SecurityAction.PermitOnly</c> then role that is check is specified in 
		/// 'PolicyPrincipal.config', which is inside a folder that relies on your web.config file.</para>
		/// </summary>		
		public static SecurityContext<HtmlDocumentTemplate> SecurityContext
		{
			// The context is static, so every instance of this service and every thread shares the
			// same authorization rules.
			get { return securityContext; }
		}
		
        /// <summary>
        /// Static and created once per AppDomain; all IsAuthorized calls in this class go through
        /// this one object.
        /// </summary>
        private static SecurityContext<HtmlDocumentTemplate> securityContext = new SecurityContext<HtmlDocumentTemplate>();

		/// <summary>
		/// This name is looked up in the Exception Handling configuration; renaming it here without
		/// renaming the policy there changes how every failure in this class is treated.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

		/// <summary>
		/// Passed to every ValidateOrCreateTransaction call that takes a flag, so changing it
		/// changes transaction behaviour for reads and writes alike.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// Gets the current entity based on values specified in the supplied <see cref="HtmlDocumentTemplateKey"/>.
		/// </summary>
		/// <param name="key">A <see cref="HtmlDocumentTemplateKey"/> instance that provides the lookup value for the entity.</param>
		/// <returns>A <see cref="HtmlDocumentTemplate"/> instance that is the current version of the entity with the same key values as <paramref name="key"/>.</returns>
		/// <remarks>
		/// Throws <see cref="System.ArgumentNullException"/> if key is null.  Throws a <see cref="System.NullReferenceException"/> if the entity is not found.  Will throw a
		/// <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>	
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override HtmlDocumentTemplate Get(HtmlDocumentTemplateKey key)
		{
			// The key is dereferenced without a check, so a null key raises NullReferenceException
			// here rather than reaching GetById.
			return GetById(key.Id);
		}
				
		/// <summary>
		/// Gets a collection of <see cref="HtmlDocumentTemplate"/>: Id.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns a typed collection of <see cref="HtmlDocumentTemplate"/> instances.</returns>
		/// <remarks>
		/// This method is generated from stored procedures in your database.  It maps input and output parameters to the available arguments and return
		/// type.  The ouput parameters, if available, are appended to the arguments in the order they exist in the stored procedure. Will throw a 
		/// <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]		
		public virtual HtmlDocumentTemplate GetById(System.Int16 _id)
		{
			// Authorization runs before any connection or transaction is touched, so a refused
			// caller never opens a database scope.
			SecurityContext.IsAuthorized("GetById");

			HtmlDocumentTemplate entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			// Joins the transaction already in the current ConnectionScope if there is one;
			// otherwise one is created for this call.
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;

			entity = dataProvider.HtmlDocumentTemplateProvider.GetById(tm, _id);
			
			}
			catch(Exception exc )
			{
			    // tm stays null if the failure happened before or inside
			    // ValidateOrCreateTransaction, so the null check keeps the rollback from throwing
			    // over the original exception.
			    if( null != tm && tm.IsOpen )
			    {
				    // A rollback here also undoes work done earlier by the caller when the
				    // transaction was inherited from the scope.
				    tm.Rollback();
			    }
			
				// When the policy says not to rethrow, the exception is swallowed and the method
				// falls through and returns null, so callers cannot tell a failure from a missing
				// row.
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			// Null both when no row matches the id and when a handled failure was swallowed.
			return entity;
		}
		
				
		
		/// <summary>
		/// 	Gets a collection of <see cref="HtmlDocumentTemplate"/>: Id.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">First record that is expected to be inside the collection.</param> 
		/// <param name="totalCount">[out] Total possible records for that query.</param> 
		/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <returns>Returns a typed collection of <see cref="HtmlDocumentTemplate"/> instances.</returns>
		/// <remarks>
		/// 	This method is generated from stored procedures in your database.  It maps input and output parameters to the available arguments and return
		/// 	type.  The ouput parameters, if available, are appended to the arguments in the order they exist in the stored procedure. 
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method uses deferred execution that optimizes performance when using paging.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]		
		public virtual HtmlDocumentTemplate GetById(System.Int16 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
			// Assigned before the try so the out parameter is set on every path; a caller that
			// gets -1 back is seeing a swallowed failure, not an empty result.
			totalCount = -1;
			HtmlDocumentTemplate entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;

			// totalCount is overwritten only if the provider call completes.
			entity = dataProvider.HtmlDocumentTemplateProvider.GetById(tm, _id, start, pageLength, out totalCount);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entity;
		}
				
		/// <summary>
		/// Gets a collection of <see cref="HtmlDocumentTemplate"/>: idx_HtmlDocumentTemplate_04
		/// </summary>
		/// <param name="_name"></param>
		/// <returns>Returns a typed collection of <see cref="HtmlDocumentTemplate"/> instances.</returns>
		/// <remarks>
		/// This method is generated from stored procedures in your database. It maps input and output parameters to the available arguments and return
		/// type. The ouput parameters, if available, are appended to the arguments in the order they exist in the stored procedure. Will throw a 
		/// <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual HtmlDocumentTemplate GetByName(System.String _name)
		{
			// Uses its own permission name, so a caller allowed GetById is not automatically
			// allowed GetByName.
			SecurityContext.IsAuthorized("GetByName");

			HtmlDocumentTemplate entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;

			// A null or unmatched name gives back null rather than an exception at this layer.
			entity = dataProvider.HtmlDocumentTemplateProvider.GetByName(tm, _name);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entity;
		}
		
				
		
		/// <summary>
		/// Gets a collection of <see cref="HtmlDocumentTemplate"/>: idx_HtmlDocumentTemplate_04
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">First record that is expected to be inside the collection.</param>		
		/// <param name="totalCount">[out] Total possible records for that query.</param> 
		/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <returns>Returns a typed collection of <see cref="HtmlDocumentTemplate"/> instances.</returns>
		/// <remarks>
		/// 	This method is generated from stored procedures in your database.  It maps input and output parameters to the available arguments and return
		/// 	type.  The ouput parameters, if available, are appended to the arguments in the order they exist in the stored procedure. 
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method uses deferred execution that optimizes performance when using paging.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual HtmlDocumentTemplate GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByName");
			// Stays -1 if the provider call fails and the policy swallows the exception.
			totalCount = -1;
			
			HtmlDocumentTemplate entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;

			entity = dataProvider.HtmlDocumentTemplateProvider.GetByName(tm, _name, start, pageLength, out totalCount);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entity;
		}
					
				
		#endregion				
		
		#region Generic GetAll Methods

		/// <summary>
		/// Gets all the <see cref="HtmlDocumentTemplate"/> objects.
		///</summary>
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the selected entities.</returns>
		/// <remarks>Operators must be explictly defined using this signature. Use other overloads to specify <see cref="WhereParameter"/>s for filtering and <see cref="OrderByParameter"/>s f
		///  Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		public override TList<HtmlDocumentTemplate> GetAll()
		{
			// Unpaged: every row of the table is loaded into memory in one call.
			SecurityContext.IsAuthorized("GetAll");
			TList<HtmlDocumentTemplate> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			// Reads never call Commit; the transaction taken or created here is left to the
			// ConnectionScope.
			entityList = dataProvider.HtmlDocumentTemplateProvider.GetAll(tm);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				// On a swallowed failure the method returns null, not an empty list, so callers
				// must check for null.
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
		}
		
		
		/// <summary>
		/// 	Gets a page of <see cref="HtmlDocumentTemplate"/> objects.
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method uses deferred execution that optimizes performance when using paging.
		///</summary>
		/// <param name="start">First record that is expected to be inside the collection.</param> 
		/// <param name="totalCount">[out] Total possible records for that query.</param> 
		/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <returns>A <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the selected entities.</returns>
		public virtual TList<HtmlDocumentTemplate> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// -1 marks "not counted"; a real empty table comes back as 0 from the provider.
			totalCount = -1;
			TList<HtmlDocumentTemplate> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			entityList = dataProvider.HtmlDocumentTemplateProvider.GetAll(tm, start, pageLength, out totalCount);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
		}
		
		/// <summary>
		///	Gets a paged list [<see cref="TList&lt;HtmlDocumentTemplate&gt;"/>] instance that contains all the <see cref="HtmlDocumentTemplate"/>
		///	objects. The result is in no specific order.
		///</summary>
		/// <param name="totalCount">[out] Total possible records for that query.</param> 
		/// <returns>A <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the selected entities.</returns>
		/// <remarks>Operators must be explictly defined using this signature. Use other overloads to specify <see cref="WhereParameter"/>s for filtering and <see cref="OrderByParameter"/>s for sorting.
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// This method uses deferred execution that optimizes performance when using paging.</remarks>
        public virtual TList<HtmlDocumentTemplate> GetPaged(out int totalCount)
        {
            // Start 0 with Int32.MaxValue as page length asks for the whole table as a single page
            // while still producing a total count.
            return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
        }
		
		/// <summary>
		///	Gets a paged list [<see cref="TList&lt;HtmlDocumentTemplate&gt;"/>] instance that contains all the <see cref="HtmlDocumentTemplate"/>
		///	objects. The result is in no specific order.
		///</summary>
		/// 	/// <param name="start">First record that is expected to be inside the collection.</param> 
		/// <param name="totalCount">[out] Total possible records for that query.</param> 
		/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <returns>A <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the selected entities.</returns>
		/// <remarks>Operators must be explictly defined using this signature. Use other overloads to specify <see cref="WhereParameter"/>s for filtering and <see cref="OrderByParameter"/>s for sorting.
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// This method uses deferred execution that optimizes performance when using paging.</remarks>
		public virtual TList<HtmlDocumentTemplate> GetPaged(int start, int pageLength, out int totalCount)
		{
            // Null where and order clauses mean no filter and no ordering, so page contents
            // between calls are not guaranteed to be stable.
            return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
				
		
		/// <summary>
		/// 	Gets a page of <see cref="HtmlDocumentTemplate"/> objects.
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute premissions for the currently logged on user.
		///		This method uses deferred execution that optimizes performance when using paging.
		///</summary>
		/// <param name="whereClause">Contains the filtering criteria using valid SQL Syntax. Params should be inline. May be null or empty.</param>
		/// <param name="orderBy">Contains an expression to sort the results by. May be null or empty.</param>
		/// <param name="start">First record that is expected to be inside the collection.</param> 
		/// <param name="totalCount">[out] Total possible records for that query.</param> 
		/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <returns>A <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the selected entities.</returns>
		public override TList<HtmlDocumentTemplate> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// All GetPaged overloads and GetTotalItems end here, so this is the single "GetPaged"
			// permission check for all of them.
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<HtmlDocumentTemplate> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			// whereClause and orderBy are passed through as raw SQL text; nothing in this method
			// inspects or escapes them.
			entityList = dataProvider.HtmlDocumentTemplateProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
		}
		
		/// <summary>
		///	Gets total of records that exists in a determined entity set.
		///</summary>
		/// <param name="whereClause">Contains the filtering criteria using valid SQL Syntax. Params should be inline. May be null or empty.</param>
		/// <param name="totalCount">[out] Total of possible records for that query.</param> 
		/// <returns>A resum for count that contais the elements total obtained as parameter.</returns>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method is internally used by GetPaged(where string, orderBy string, start int, length int, out totalRecords int) method
		///		and other methods where paging is offerred.
		///		This method uses deferred execution that optimizes performance when using paging.
		///</remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The page itself is discarded; only the count is kept. With Int32.MaxValue as page
			// length the whole matching set is still fetched.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// Returns the same value as the out parameter, -1 when a failure was swallowed.
			return totalCount;
		}
						
		#endregion 

		#region Find Methods
		
        /// <summary>
		///	Finds records that match the specified criteria.
		///</summary>
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the matched set of <see cref="HtmlDocumentTemplate"/> entities.</returns>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method is intended for debugging, prototyping and simple clients where stored procedure generation is not yet belivable: one should use
		///		Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count) overload for a better behaviour on application tiers.
		/// </remarks>
		/// <param name="whereClause">Contains the filtering criteria using valid SQL Syntax. Params should be inline. May be null or empty.</param>		
		public virtual TList<HtmlDocumentTemplate> Find(string whereClause)
		{
			// Shares the "Find" permission with every other Find overload.
			SecurityContext.IsAuthorized("Find");
			TList<HtmlDocumentTemplate> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			// The raw where clause goes straight to the provider; it must already be valid SQL for
			// this table.
			entityList = dataProvider.HtmlDocumentTemplateProvider.Find(tm, whereClause);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
		}
		
		/// <summary>
		///	Finds records that match the specified criteria.
		///</summary>
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the matched set of <see cref="HtmlDocumentTemplate"/> entities.</returns>
		/// <param name="whereClause">Contains the filtering criteria using valid SQL Syntax. Params should be inline. May be null or empty.</param>
		/// 	/// <param name="start">First record that is expected to be inside the collection.</param>	
		/// <param name="totalCount">[out] Total possible records for that query.</param>	/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method uses deferred execution that optimizes performance when using paging.
		/// </remarks>		
		public override TList<HtmlDocumentTemplate> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Initialized so the out parameter is defined even when the policy swallows a failure.
			totalCount = -1;
			TList<HtmlDocumentTemplate> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			entityList = dataProvider.HtmlDocumentTemplateProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
		}

        /// <summary>
		///	Finds records that match the specified criteria.
		///</summary>
		///<param name="parameters"><see cref="WhereParameterCollection"/> parameters used as a 'where' filter.</param>		
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the matched set of <see cref="HtmlDocumentTemplate"/> entities.</returns>		
		public virtual TList<HtmlDocumentTemplate> Find(IFilterParameterCollection parameters)
		{			
			// The cast picks the string overload, meaning no ordering.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///	Finds records that match the specified criteria.
		///</summary>
		/// <param name="parameters"><see cref="WhereParameterCollection"/> parameters used as a 'where' filter.</param>
		///<param name="sortColumns">A single, ordered SortColumnCollection instance, carrying relevant enum entries for sorting.</param>
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the matched set of <see cref="HtmlDocumentTemplate"/> entities.</returns>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method is intended for debugging, prototyping and simple clients where stored procedure generation is not yet belivable: one should use
		///		Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count) overload for a better behaviour on application tiers.
		/// </remarks>
        public virtual TList<HtmlDocumentTemplate> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
        {
			// sortColumns is dereferenced before any authorization check, so a null collection
			// throws NullReferenceException before "Find" is checked.
			return Find(parameters, sortColumns.ToString());
        }
	
		/// <summary>
		///	Finds records that match the specified criteria.
		///</summary>
		/// <param name="parameters"><see cref="WhereParameterCollection"/> parameters used as a 'where' filter.</param>
		///<param name="orderBy">Contains the 'order by' clause using valid SQL syntax. Optional. May be String.Empty or null.</param>
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the matched set of <see cref="HtmlDocumentTemplate"/> entities.</returns>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method is intended for debugging, prototyping and simple clients where stored procedure generation is not yet belivable: one should use
		///		Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count) overload for a better behaviour on application tiers.
		/// </remarks>
        
		public virtual TList<HtmlDocumentTemplate> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// Checked here, not in the sortColumns overload above, which only forwards to this
			// method.
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<HtmlDocumentTemplate> entityList = null;
			NetTiersProvider dataProvider = null;

			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			// Filter values travel as a parameter collection rather than inline SQL; orderBy is
			// still passed as text.
			entityList = dataProvider.HtmlDocumentTemplateProvider.Find(tm, parameters, orderBy);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
		}
		
		/// <summary>
		///	Finds paged records that match the specified criteria.
		///</summary>
		///<param name="parameters"><see cref="WhereParameterCollection"/> parameters used as a 'where' filter.</param>
		///<param name="sortColumns">A single, ordered SortColumnCollection instance, carrying relevant enum entries for sorting.</param>
		///	/// <param name="start">First record that is expected to be inside the collection.</param>
		///<param name="count">[out] Total of records in database based on the filter criteria. It takes no account of the pagination parameters.</param>
		/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the matched set of <see cref="HtmlDocumentTemplate"/> entities.</returns>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method uses deferred execution that optimizes performance when using paging.
		/// </remarks>
        public virtual TList<HtmlDocumentTemplate> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
        {
			// Same as above: a null sortColumns fails here before authorization runs.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
        }
	
		/// <summary>
		///	Finds paged records that match the specified criteria.
		///</summary>
		///<param name="parameters"><see cref="WhereParameterCollection"/> parameters used as a 'where' filter.</param>
		///<param name="orderBy">Contains the 'order by' clause using valid SQL syntax. Optional. May be String.Empty or null.</param>
		///<param name="start">First record that is expected to be inside the collection.</param>
		///<param name="count">[out] Total of records in database based on the filter criteria. It takes no account of the pagination parameters.</param>
		/// <param name="pageLength">Quantity of records that is expected to be returned.</param>
		/// <returns>An <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance containing the matched set of <see cref="HtmlDocumentTemplate"/> entities.</returns>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		This method uses deferred execution that optimizes performance when using paging.
		/// </remarks>
        public virtual TList<HtmlDocumentTemplate> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
			SecurityContext.IsAuthorized("Find");
			// -1 means the provider never reported a count.
			count = -1;
			TransactionManager tm = null;
			TList<HtmlDocumentTemplate> entityList = null;
			
			NetTiersProvider dataProvider = null;
			
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			// count reflects the whole filtered set, independent of start and pageLength.
			entityList = dataProvider.HtmlDocumentTemplateProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
        }
		#endregion 
		
		#region Insert Methods
		
		/// <summary>
		///		Inserts a <see cref="HtmlDocumentTemplate"/> instance into the database.
		/// </summary>
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> instance to be added.</param>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		It will also throw a <see cref="EntityNotValidException{T}"/> on all validation errors.
		///		Note that this method, as well as all Insert methods, send the associated events for each insert. If you need to insert a group of
		/// 	entities <see cref="Insert(TList{HtmlDocumentTemplate})"/> or, if you need performance, <see cref="Insert(TList{HtmlDocumentTemplate} , TransactionManager)"/>.
		/// </remarks>
		/// <returns>Returns a boolean value that indicates whether the insert was successful. Primary keys are assigned also.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(HtmlDocumentTemplate entity)
		{	
			// Authorization is checked before validation, so an unauthorized caller gets the
			// security failure even for an invalid entity.
			SecurityContext.IsAuthorized("Insert");
			// Validation happens before any transaction exists, so an invalid entity never opens a
			// connection.
			if(!entity.IsValid) 
			{	
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}	
			
			bool success = false;
			bool hasTransactionAlready = false;
			TransactionManager tm = null;
			
			try
			{
				// Must be read before ValidateOrCreateTransaction; afterwards the scope always has
				// a transaction and this method could not tell whether it owns it.
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Primary key values assigned by the database are written back onto the same
				// entity instance.
				success = dataProvider.HtmlDocumentTemplateProvider.Insert(tm, entity);				
				// Commit only when this call created the transaction; when a caller's transaction
				// was already open, committing stays that caller's job.
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }			
				
			}
			catch(Exception exc )
			{
				// Rollback also runs when the transaction belonged to the caller, so the caller's
				// outer work is undone too.
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}
				// If swallowed, success stays false and nothing is committed.
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			// False either when the provider reported no insert or when a handled failure was
			// swallowed.
			return success;
		}
		
		/// <summary>
		/// 	Called by Insert(TList{HtmlDocumentTemplate}) after the operation has been made.
		/// </summary>
		/// <param name="entityCollection">Instances to be added.</param>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		It will also throw a <see cref="EntityNotValidException{T}"/> on all validation errors.
		///		This is the fastest way to insert more than one entity <see cref="Insert(TList{HtmlDocumentTemplate}, TransactionManager)"/>
		///		uses a strategy to handle arrays of items. It is the most viable way to execute mass inserts in a transaction-safe way.
		///
		/// </remarks>
		/// <returns>A <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance with Primary Key properties updated where applicable.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<HtmlDocumentTemplate> Insert(TList<HtmlDocumentTemplate> entityCollection)
		{	
			SecurityContext.IsAuthorized("Insert");
			// The whole collection must be valid; one invalid entity rejects every entity before
			// any row is written.
			if(!entityCollection.IsValid)
			{
				// The error text gathers the messages of every invalid entity in the list.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransactionAlready = false;
			
			TransactionManager tm = null;
			try
			{
				/* Database operation(s) span across TransactionSpace limits, thus could start a transaction */
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// All rows go through one transaction, so with a transaction created here a
				// failure part-way leaves none committed.
				dataProvider.HtmlDocumentTemplateProvider.Insert(tm, entityCollection);
				// Same ownership rule as single Insert: only the method that opened the
				// transaction commits it.
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }
			}
			catch(Exception exc )
			{
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}

				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			
			// Returns the collection passed in, not a copy, so the caller sees keys filled in on
			// its own instances, even after a swallowed failure.
			return entityCollection;
		}

		#endregion 	
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing <see cref="HtmlDocumentTemplate"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> instance to be updated.</param>		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		It will also throw a <see cref="EntityNotValidException{T}"/> on all validation errors.		/// </remarks>
		/// <returns>A boolean value indicating whether the Update was successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(HtmlDocumentTemplate entity)
		{
			SecurityContext.IsAuthorized("Update");
			// An invalid entity is rejected before any transaction is opened.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "Update" , entity.Error);								
			
			bool success = false;
			bool hasTransactionAlready = false;
			TransactionManager tm = null;

			try
			{
				/* Database operation(s) span across TransactionSpace limits, thus could start a transaction */
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				// Read HasTransaction first; once this line runs the scope always reports a
				// transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// success is false both when no row was updated and when a handled failure was
				// swallowed.
				success = dataProvider.HtmlDocumentTemplateProvider.Update(tm, entity);				
				
				// No commit when the caller supplied the transaction.
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }																				
			}
			catch(Exception exc )
			{				
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}

				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return success;
		}

		/// <summary>
		/// 	Called by Update(TList{HtmlDocumentTemplate}) after the operation has been made.
		/// </summary>
		/// <param name="entityCollection">Instances to be added.</param>
		/// <remarks>
		///		Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///		It will also throw a <see cref="EntityNotValidException{T}"/> on all validation errors.		
		///		This is the fastest way to update more than one entity <see cref="Update(TList{HtmlDocumentTemplate}, TransactionManager)"/>
		///	    Uses a strategy to handle cocurrency (see database value in key1 comments to update)
		///		uses a strategy to handle arrays of items. It is the most viable way to execute updates in a transaction-safe way .
		///
		/// </remarks>
		/// <returns>A <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance with Primary Key properties updated where applicable.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<HtmlDocumentTemplate> Update(TList<HtmlDocumentTemplate> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			// A single invalid entity stops the whole batch; no rows are updated.
			if(!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Update" , DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransactionAlready = false;
			TransactionManager tm = null;
				
			try
			{
				/* Database operation(s) span across TransactionSpace limits, thus could start a transaction */
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Rows are updated inside one transaction; the provider's result is not returned,
				// only the input collection.
				dataProvider.HtmlDocumentTemplateProvider.Update(tm, entityCollection);
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }
			}
			catch(Exception exc )
			{
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}

				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			
			// The same collection instance is returned whether the update succeeded or a failure
			// was swallowed.
			return entityCollection;
		}

		#endregion
		
		#region Save methods
		
		/// <summary>
		/// Saves a <see cref="HtmlDocumentTemplate"/> instance into the database.
		/// </summary>
		/// <remarks>
		/// A boolean flag in the signature tells if save should be executed over a copy of the items. The copy is deep (so is the biggest argument against using this technique: performance, but it protects collection against concurrency issues).
		/// </remarks>
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> instance to be saved.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entity">input parameter</paramref> is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]	
		public override HtmlDocumentTemplate Save(HtmlDocumentTemplate entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save validates like Insert and Update; an invalid entity never reaches the provider.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "Save" , entity.Error);								
			
			bool hasTransactionAlready = false;
			TransactionManager tm = null;

			try
			{
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider decides whether this becomes an insert, update or delete for the
				// entity.
				dataProvider.HtmlDocumentTemplateProvider.Save(tm, entity);
				// Committed only when this method opened the transaction.
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }				
			}
			catch(Exception exc )
			{
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}

				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			
			// Returns the argument itself; the provider's changes, such as new keys, are visible
			// on it.
			return entity;
		}
		#endregion Save methods

		#region Save collection methods
	
        /// <summary>
		/// Saves a <see cref="HtmlDocumentTemplate"/> instance into the database.
		/// </summary>
		/// <remarks>
		/// A boolean flag in the signature tells if save should be executed over a copy of the items. The copy is deep (so is the biggest argument against using this technique: performance, but it protects collection against concurrency issues).
		/// </remarks>
		/// <param name="entityCollection"><see cref="HtmlDocumentTemplate"/> instance to be saved.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entity">input parameter</paramref> is null.</exception>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<HtmlDocumentTemplate> Save(TList<HtmlDocumentTemplate> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// Validity of the whole list is required before any element is saved.
			if(!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Save" , DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransactionAlready = false;

			TransactionManager tm = null;
				
			try
			{
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Every element is saved in the same transaction as its siblings.
				dataProvider.HtmlDocumentTemplateProvider.Save(tm, entityCollection);
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }
			}
			catch(Exception exc )
			{
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}

				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			
			// Returned even after a swallowed failure, so the collection alone does not show
			// whether the save happened.
			return entityCollection;
		}
				
		#endregion Save collection methods

		#region Delete Methods
		
		
		/// <summary>
		///	Deletes a <see cref="HtmlDocumentTemplate"/> instance from the datasource using the instance.
		///	Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///	Will throw a <see cref="EntityNotValidException{T}"/> on all validation errors.
		/// </summary>
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> instance to be removed.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entity">input parameter</paramref> is null.</exception>
		/// <exception cref="System.SecurityException">Thrown when the current security context does not have execute permissions for the currently logged on user.</exception>
		/// <returns>A boolean value indicating whether the instance was successfully deleted</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(HtmlDocumentTemplate entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Deleting an entity still requires it to pass validation; an invalid entity is
			// refused without touching the database.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "Delete" , entity.Error);							
			
			bool success = false;
			bool hasTransactionAlready = false;
			TransactionManager tm = null;
			try
			{
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// success is false when nothing was deleted or when a handled failure was
				// swallowed.
				success = dataProvider.HtmlDocumentTemplateProvider.Delete(tm, entity);
				// Only the transaction owner commits; inside a caller's transaction the delete
				// stays pending until the caller commits.
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }			
			}
			catch(Exception exc )
			{
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}

				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return success;
		}

		/// <summary>
		/// Deletes a list of <see cref="HtmlDocumentTemplate"/> instances from the datasource using the instances specified.
		/// </summary>
		/// <remarks>
		/// Operation is performed over the argument <see cref="TList&lt;HtmlDocumentTemplate&gt;">collection</see>, not a copy.
		/// </remarks>
		/// <param name="entityCollection"><see cref="HtmlDocumentTemplate"/> instance collection to be removed.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entityCollection">input parameter</paramref> is null.</exception>
		/// <returns>The collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<HtmlDocumentTemplate> Delete(TList<HtmlDocumentTemplate> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// One invalid entity blocks deletion of the whole list.
			if(!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Delete" , DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransactionAlready = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is not kept; the method reports nothing about how many
				// rows were removed.
				dataProvider.HtmlDocumentTemplateProvider.Delete(tm, entityCollection);
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }
			
			}
			catch(Exception exc )
			{
				if( null != tm && tm.IsOpen )
				{
					tm.Rollback();
				}

				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			// The passed-in collection is returned, not a copy.
			return entityCollection;
		}
		
        /// <summary>
		///	Deletes a <see cref="HtmlDocumentTemplate"/> instance from the datasource using its key. 
		///	Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		///	Will throw a <see cref="EntityNotValidException{T}"/> on all validation errors.
		/// </summary>
		/// <param name="key">A valid <see cref="HtmlDocumentTemplateKey"/> instance.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="key">input parameter</paramref> is null.</exception>
		/// <exception cref="System.SecurityException">Thrown when the current security context does not have execute permissions for the currently logged on user.</exception>
		/// <returns>A boolean value indicating whether the instance was successfully deleted</returns>
		public bool Delete(HtmlDocumentTemplateKey key)
		{
			// A null key throws NullReferenceException here; authorization is checked only inside
			// the Int16 overload.
			return Delete(key.Id);
		}

		/// <summary>
		///	Deletes a <see cref="HtmlDocumentTemplate"/> instance from the datasource using the arguments specified.
		/// </summary>
		/// <param name="_id">First component of the key</param>
		/// <returns>A boolean value indicating whether the instance was successfully deleted</returns>
		/// <exception cref="System.SecurityException">Thrown when the current security context does not have execute permissions for the currently logged on user.</exception>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int16 _id)
		{
			// No entity is built, so no validation step exists on this path; only the id is
			// needed.
			SecurityContext.IsAuthorized("Delete");
			bool success = false;
			bool hasTransactionAlready = false;
			
			
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
			// Captured before the transaction call so ownership of the commit is known.
			hasTransactionAlready = ConnectionScope.Current.HasTransaction;
			// Uses the parameterless overload, unlike most methods here which pass
			// noTranByDefault.
			tm = ConnectionScope.ValidateOrCreateTransaction();
			dataProvider = ConnectionScope.Current.DataProvider;
			success = dataProvider.HtmlDocumentTemplateProvider.Delete(tm, _id);
			// Committed only when this call created the transaction.
			if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }			
			}
			catch(Exception exc)
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			// False on no matching row or on a swallowed failure.
			return success;
		}
		
        #endregion
		
		#region Enterprise Library Deep Level inclusion

		#region DeepLoad Methods

		/// <summary>
		/// DeepLoad By Primary Key.
		/// Cyclic data graphs are detected and handled correctly.
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual HtmlDocumentTemplate DeepLoadById(System.Int16 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The caller needs three permissions in total: "DeepLoadById" here, "GetById" inside
			// GetById and "DeepLoad" inside DeepLoad.
			SecurityContext.IsAuthorized("DeepLoadById");

			bool hasTransactionAlready = ConnectionScope.Current.HasTransaction;
			// GetById manages its own transaction handling; the deep load below runs as a separate
			// call in the same scope.
			HtmlDocumentTemplate entity = GetById(_id);
			// When no row matches, or GetById swallowed a failure, the deep load is skipped and
			// null is returned.
			if(null != entity){DeepLoad(entity, deep, deepLoadType, childTypes);}

			return entity;
		}
		
				
		
		/// <summary>
		/// DeepLoad By Primary Key.
		/// Cyclic data graphs are detected and handled correctly.
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual HtmlDocumentTemplate DeepLoadByName(System.String _name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// As with DeepLoadById, "GetByName" and "DeepLoad" are also checked by the calls
			// below.
			SecurityContext.IsAuthorized("DeepLoadByName");

			bool hasTransactionAlready = ConnectionScope.Current.HasTransaction;
			// A null result skips the deep load instead of passing null on.
			HtmlDocumentTemplate entity = GetByName(_name);
			if(null != entity){DeepLoad(entity, deep, deepLoadType, childTypes);}

			return entity;
		}
		
				
		/// <summary>
		/// Deep load of the <see cref="HtmlDocumentTemplate"/> instance using: 
		/// all complex members where met and {Depth} = 2.
		/// <para>Underlying transaction shall persist between calls.</para>
		/// Cyclic data graphs are detected and handled correctly.
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(HtmlDocumentTemplate entity)
		{			
			// Defaults: not deep, include children, no child types listed.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep load of the <see cref="HtmlDocumentTemplate"/> instance using: the flag to indicated to load all complex members or not and {Depth} = 2.
		/// Cyclic data graphs are detected and handled correctly.
		/// <para>Underlying transaction shall persist between calls.</para>
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(HtmlDocumentTemplate entity, bool deep) {DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);}
		
		/// <summary>
		/// Deep Load the <see cref="HtmlDocumentTemplate"/> instance using: a flag to indicate if all complex members should be loaded, a <see cref="DeepLoadType">DeepLoadType</see> flag and the {Depth} of the search is 2.
		/// Cyclic data graphs are detected and handled correctly.
		/// <para>Underlying transaction shall persist between calls.</para>
		/// </summary>
		/// <param name="childTypes">
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </param>
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> instance</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType">DeepLoadType</see> to be used in the load.
		/// Properties can be loaded selectively with this method, <see cref="DeepLoadType">DeepLoadType</see>.Default includes all childTypes and specificy child type will include only the types specified.</param>
		/// <param name="deep">If deep is true, all complex type child properties will also be loaded.  If false, only those complex types where the key property values of the child are contained in the parent will be loaded(ES: <see cref="Orders"/> orders will be loaded in <see cref="Employees"/> instance.)</param>
		/// <param name="childTypes">.NET <see cref="Type" /> array for all types composing the graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(HtmlDocumentTemplate entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This is the single check point for every single-entity DeepLoad overload.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			// The entity is filled in place; nothing is returned, and reads never commit.
			dataProvider.HtmlDocumentTemplateProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				// A swallowed failure leaves the entity partly loaded or unchanged, with no signal
				// to the caller.
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
		}
		
		/// <summary>
		/// Deep load of the <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> collection using: 
		/// all complex members where met and {Depth} = 2.
		/// <para>Underlying transaction shall persist between calls.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<HtmlDocumentTemplate> entityCollection)
			{
			// Same defaults as the single-entity overload.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
			}
		
		/// <summary>
		/// Deep load of the <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> collection using: the flag to indicated to load all complex members and
		/// {Depth} = 2.
		/// <para>Underlying transaction shall persist between calls.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<HtmlDocumentTemplate> entityCollection, bool deep) { DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);}
		
		/// <summary>
		/// Deep Load the <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> collection using: a flag to indicate if all complex members should be loaded, a
		/// <see cref="DeepLoadType">DeepLoadType</see> flag and the {Depth} of the search is 2.
		/// <para>Underlying transaction shall persist between calls.</para>
		/// </summary>
		/// <param name="childTypes">
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </param>
		/// <param name="entityCollection"><see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType">DeepLoadType</see> to be used in the load.
		/// Properties can be loaded selectively with this method, <see cref="DeepLoadType">DeepLoadType</see>.Default includes all childTypes and specificy child type will include only the types specified.</param>
		/// <param name="deep">If deep is true, all complex type child properties will also be loaded.  If false, only those complex types where the key property values of the child are contained in the parent will be loaded(ES: <see cref="Orders"/> orders will be loaded in <see cref="Employees"/> instance.)</param>
		/// <param name="childTypes">.NET <see cref="Type" /> array for all types composing the graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<HtmlDocumentTemplate> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Shares the "DeepLoad" permission with the single-entity overloads.
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
				
			try
			{
			tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			dataProvider = ConnectionScope.Current.DataProvider;
			// Every entity in the collection is loaded in the same transaction.
			dataProvider.HtmlDocumentTemplateProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
		}
		
		#endregion
		
		#region DeepSave Methods
        /// <summary>
		/// Saves an <see cref="HtmlDocumentTemplate"/> instance into the database. All related 'child' objects are also saved.
		/// <para> Cyclic data graphs are detected and handled correctly.</para>
		/// <para>Underlying transaction shall persist between calls.</para>
		/// <remarks>
		/// It uses the default DeepSave.Default DeepSaveType is: <see cref="MeltaRex.NetTiers.Data.DeepSaveType.IncludeChildren">IncludeChildren</see>
		/// </remarks>
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary> 
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> instance</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entity">input parameter</paramref> is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(HtmlDocumentTemplate entity)
		{
			// Defaults to IncludeChildren with no child types listed.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		/// <summary>
		/// Saves an <see cref="HtmlDocumentTemplate"/> instance into the database. All related 'child' objects are also saved.
		/// Uses a <see cref="DeepSaveType">flag</see> to enunciate the <see cref="Type">Type</see> array to be saved in the graph.
		/// Only <see cref="Type"/> values that are contained in the array are searched for cascading save..
		/// <para>Underlying transaction shall persist between calls.</para>
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary> 
		/// <param name="childTypes">Array of <see cref="Type"/> types that should be considered when doing a deep save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType">DeepSaveType</see> to be used in the save.
		/// Properties can be loaded selectively with this method, <see cref="DeepSaveType">DeepSaveType</see>.Default includes all childTypes and specific child type will include only the <see cref="Type"/> specified.</param>
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> instance</param>
		/// <param name="deepSaveType">Flag that tells if we should DeepSave all items of specified type.</param>
		/// <param name="childTypes">.NET <see cref="Type" /> array for types that should be cascaded for deep save operations.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entity">or <paramref name="deepSaveTypes">input parameter</paramref> is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(HtmlDocumentTemplate entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// An invalid root entity stops the deep save before anything is written; only the
			// root's validity is checked here.
			if(!entity.IsValid) 
			{
				// No error text is passed, unlike Insert, Update and Save.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool hasTransactionAlready = false;
			bool success = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
				
			try
			{
				// Must be read before the transaction call to know whether this method owns the
				// commit.
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				// Parameterless overload, as in Delete by id.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The root and the selected child objects are written in one transaction, so a
				// failure with a transaction created here leaves none committed.
				success = dataProvider.HtmlDocumentTemplateProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				// Only the owner of the transaction commits.
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			// False on provider failure or a swallowed exception.
			return success;
		}

		/// <summary>
		/// Saves an <see cref="HtmlDocumentTemplate"/> instance into the database. All related 'child' objects are also saved.
		/// <para> Cyclic data graphs are detected and handled correctly.</para>
		/// <para>Underlying transaction shall persist between calls.</para>
		/// <remarks>
		/// It uses the default DeepSave.Default DeepSaveType is: <see cref="MeltaRex.NetTiers.Data.DeepSaveType.IncludeChildren">IncludeChildren</see>
		/// </remarks>
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entity">input parameter</paramref> is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<HtmlDocumentTemplate> entityCollection)
		{
			// Defaults to IncludeChildren with no child types listed.
			return DeepSave(entityCollection,  DeepSaveType.IncludeChildren, Type.EmptyTypes); 
		}

		/// <summary>
		/// Saves an <see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance into the database. All related 'child' objects are also saved.
		/// Uses a <see cref="DeepSaveType">flag</see> to enunciate the <see cref="Type">Type</see> array to be saved in the graph.
		/// Only <see cref="Type"/> values that are contained in the array are searched for cascading save..
		/// <para>Underlying transaction shall persist between calls.</para>
		/// <remarks>
		/// Will throw a <see cref="System.SecurityException"/> if the current security context does not have execute permissions for the currently logged on user.
		/// </remarks>
		/// </summary> 
		/// <param name="childTypes">Array of <see cref="Type"/> types that should be considered when doing a deep save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType">DeepSaveType</see> to be used in the save.
		/// Properties can be loaded selectively with this method, <see cref="DeepSaveType">DeepSaveType</see>.Default includes all childTypes and specific child type will include only the <see cref="Type"/> specified.</param>
		/// <param name="entityCollection"><see cref="TList&lt;HtmlDocumentTemplate&gt;"/> instance</param>
		/// <param name="deepSaveType">Flag that tells if we should DeepSave all items of specified type.</param>
		/// <param name="childTypes">.NET <see cref="Type" /> array for types that should be cascaded for deep save operations.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="entity">or <paramref name="deepSaveTypes">input parameter</paramref> is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<HtmlDocumentTemplate> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The list is checked as a whole; one invalid entity blocks the deep save of all of
			// them.
			if(!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool hasTransactionAlready = false;
			bool success = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
				
			try
			{
				hasTransactionAlready = ConnectionScope.Current.HasTransaction;
				// Parameterless overload, as in the single-entity DeepSave.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// All roots and their children share one transaction.
				success = dataProvider.HtmlDocumentTemplateProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				// Committed only when this call created the transaction.
				if(!hasTransactionAlready){ if(null !=tm && tm.IsOpen){ tm.Commit();} }
			}
			catch(Exception exc )
			{
			    if( null != tm && tm.IsOpen )
			    {
				    tm.Rollback();
			    }
			
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return success;
		}
		
		#endregion

		#endregion Enterprise Library Deep Level inclusion
	}
}
