using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///		The <see cref="ExternalDataSourceTypeEnumServiceBase"/> class is a 
	///		class that provides methods to access up the data store on a table-by-table basis.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class ExternalDataSourceTypeEnumServiceBase : ServiceBase<ExternalDataSourceTypeEnum, ExternalDataSourceTypeEnumKey>
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumServiceBase"/> class.		
		/// </summary>
		public ExternalDataSourceTypeEnumServiceBase()
		{		
		}
		
		#region Factory methods
		
		/// <summary>
		/// Create an instance of ExternalDataSourceTypeEnum and persist the data in the data store using your business logic.
		/// <seealso cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/>
		/// </summary>
		/// <returns>An instance of an <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/></returns>
		public static MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum CreateExternalDataSourceTypeEnum(System.String _name)
		{			
			// This only builds the entity in memory with its Name set. Nothing is written to the
			// store here, so the caller still has to pass it to Insert or Save.
			MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity = new MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum();
			entity.Name = _name;
			return entity;
		}
		
		#endregion Factory methods	
		
		#region SecurityContext
		/// <summary>
		/// Gets the SecurityProvider object that can be used to built your own authorization rules.
		/// </summary>
		/// <value>A SecurityContext object.</value>
		public static SecurityContext<ExternalDataSourceTypeEnum> SecurityContext
		{
			// There is one static SecurityContext for the whole class, so every service instance
			// in the process shares the same authorization rules.
			get {return securityContext;}
		}//end prop SecurityContext
		#endregion
		
		#region Custom Methods

		/// <summary>
		/// 	Gets a record from the ExternalDataSourceTypeEnum table.
		/// 	Select by Primary Key(s).
		/// </summary>
		/// <returns> A single record that implements the IEntity interface.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum Get(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnumKey key)
		{
		    // The key is unwrapped to its Id, so a null key throws NullReferenceException before
		    // any authorization check or transaction is made.
		    return GetById(key.Id);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.		
		/// </summary>
		/// <param name="_id"> Value: The Id</param>
		/// <returns>Returns the found record or null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum GetById(System.Int16 _id)
		{			
			// Authorization runs before the try block. Anything it throws does not reach the
			// rollback or the exception policy below.
			SecurityContext.IsAuthorized("GetById");
				
			MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{

				// The same noTranByDefault flag goes to every call of this kind in the class. An
				// ambient scope that already holds a transaction is reused, and the read joins it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// This returns null when no row has the given Id. The caller must handle a null
				// result, and DeepLoadById relies on it.
				entity = provider.ExternalDataSourceTypeEnumProvider.GetById(transactionManager, _id);		
			}
			catch(Exception exc)
			{
				// Reads never commit. The transaction is only rolled back on failure, and only if
				// it is still open, so a manager that was never created or is already closed is
				// left alone.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// When the policy says to rethrow, the bare throw keeps the original stack trace.
				// Otherwise the exception is swallowed and the method returns its default result,
				// null here.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entity;					
		}	


		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.	
		/// </summary>
		/// <param name="_id"> Value: The Id</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns the found record or null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum GetById(System.Int16 _id, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("GetById");
			
			// An out parameter must be assigned on every path. The -1 is what the caller sees if
			// the provider call fails and the policy swallows the exception, so -1 means
			// "unknown", unlike 0, which means "no rows".
			totalCount = -1;
			MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{

				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The provider fills totalCount. If it throws first, the -1 set above stays.
				entity = provider.ExternalDataSourceTypeEnumProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entity;					
		}	

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.		
		/// </summary>
		/// <param name="_name"> Value: The Name</param>
		/// <returns>Returns the found record or null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum GetByName(System.String _name)
		{			
			// This uses its own operation name, so a rule granting "GetById" does not cover
			// lookups by name.
			SecurityContext.IsAuthorized("GetByName");
				
			MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{

				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// Null is returned when no row matches the name.
				entity = provider.ExternalDataSourceTypeEnumProvider.GetByName(transactionManager, _name);		
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entity;					
		}	


		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.	
		/// </summary>
		/// <param name="_name"> Value: The Name</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns the found record or null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("GetByName");
			
			// This stays -1 if the lookup fails and the exception is swallowed.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{

				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entity = provider.ExternalDataSourceTypeEnumProvider.GetByName(transactionManager, _name, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entity;					
		}	

		#region GetAll

		/// <summary>
		/// 	Gets All rows from the ExternalDataSourceTypeEnum table.
		/// </summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> GetAll()
		{			
			// "GetAll" is checked for both the plain and the paged overloads, so one rule covers
			// both.
			SecurityContext.IsAuthorized("GetAll");
			
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// If the exception policy swallows a failure, entityList stays null rather than
				// empty. Callers should check for null before iterating.
				entityList = provider.ExternalDataSourceTypeEnumProvider.GetAll(transactionManager);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityList; 
			
		}


		/// <summary>
		/// <para>Gets All rows from the ExternalDataSourceTypeEnum table.</para>
		/// </summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// This is left at -1 when a swallowed exception stops the provider from setting it.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entityList = provider.ExternalDataSourceTypeEnumProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityList; 
		}

		/// <summary>
		/// 	Gets  all rows from the datasource.	
		/// </summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> GetPaged(out int totalCount)
		{			
			// Start 0 and a length of int.MaxValue ask for every row as a single page. totalCount
			// still comes back as the full row count.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets  all rows from the datasource using paging.	
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{			
			// A null where clause and a null order leave filtering and ordering to the provider's
			// defaults.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets  all rows from the datasource using paging.	
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the query.</param>
		/// <param name="orderBy">The ORDER BY clause of the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Both GetPaged overloads and GetTotalItems pass through here, so they are all checked
			// under "GetPaged", not under their own names.
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are handed to the provider as given. This layer does no
				// checking of their content.
				entityList = provider.ExternalDataSourceTypeEnumProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityList; 
		}
		
		/// <summary>
		/// 	Gets the total number of items in the datasource.
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{						
			// This fetches every matching row just to learn the count, then throws the rows away.
			// The cost grows with table size. The return value and the out value are always equal.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion GetAll

		#region Find
		
		/// <summary>
		/// 	Finds one/multiple row(s) from the datasource.   
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE clause in SQL). Permitted values
		///<para>Operators: &lt;, &gt;, &lt;=, &gt;=, &lt;&gt;, =, !=, AND OR (nesting allowed)</para><para>Funtions: Add, AddCalendar, AddSeconds, AddMinutes, AddHours, AddDays, AddWeeks, AddQuarters, AddMonths,
		///           AddYears, Equal, Not, NotEqual, Min, Max, Avg, StLen, IsNull, UCase, LCase, InList, Between</para><para>Keyword(s): IS NULL, IS NOT NULL</para><para>Expression(s): field OPERATOR value, field OPERATOR FUNCTION(value), field/value/function OPERATOR field/value/function,
		///           field LIKE value1 + '%' + value2 + ..+ 'valueN', field/value/function BETWEEN field/value/function AND field/value/function, field IsNull, field IsNotNull
		///           Warning -&gt; Don't use a WHERE clause with an Equal on Guids cast in string because Guids are stored in binary in the database
		///           and the cast destroy the values of GUIDs. </para></param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Find(string whereClause)
		{			
			// This unpaged Find checks the same "Find" operation name as the paged and
			// parameter-based overloads.
			SecurityContext.IsAuthorized("Find");

			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// The where clause string is passed straight to the provider. The syntax rules in
				// the summary are enforced there, not here.
				entityList = provider.ExternalDataSourceTypeEnumProvider.Find(transactionManager, whereClause);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Finds one/multiple row(s) from the datasource.   
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE clause in SQL). Permitted values
		///<para>Operators: &lt;, &gt;, &lt;=, &gt;=, &lt;&gt;, =, !=, AND OR (nesting allowed)</para><para>Funtions: Add, AddCalendar, AddSeconds, AddMinutes, AddHours, AddDays, AddWeeks, AddQuarters, AddMonths,
		///           AddYears, Equal, Not, NotEqual, Min, Max, Avg, StLen, IsNull, UCase, LCase, InList, Between</para><para>Keyword(s): IS NULL, IS NOT NULL</para><para>Expression(s): field OPERATOR value, field OPERATOR FUNCTION(value), field/value/function OPERATOR field/value/function,
		///           field LIKE value1 + '%' + value2 + ..+ 'valueN', field/value/function BETWEEN field/value/function AND field/value/function, field IsNull, field IsNotNull
		///           Warning -&gt; Don't use a WHERE clause with an Equal on Guids cast in string because Guids are stored in binary in the database
		///           and the cast destroy the values of GUIDs. </para></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("Find");

			// This stays -1 if the search fails and the exception policy swallows it.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entityList = provider.ExternalDataSourceTypeEnumProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Finds a row in the datasource.
		/// </summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Find(IFilterParameterCollection parameters)
		{
			// The cast to string is needed because null would otherwise fit both the
			// ISortColumnCollection overload and the string overload, and the call would not
			// compile. It selects the string overload with no ordering.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Finds a row in the datasource.
		/// </summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns is turned into an ORDER BY string before authorization. A null
			// collection therefore throws NullReferenceException before any "Find" check or
			// transaction.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Finds a row in the datasource.
		/// </summary>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// Every parameter-based Find ends up here or in the paged overload below, so all of
			// them are checked as "Find".
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityList = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				// parameters may hold any number of filters. How an empty collection is treated is
				// decided by the provider.
				entityList = provider.ExternalDataSourceTypeEnumProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// 	Finds a row in the datasource.
		/// </summary>
		/// <param name="parameters">The list of filter parameter values</param>
		/// <param name="sortColumns">The list of sort columns</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{			
			// As with the unpaged overload, a null sortColumns throws here before authorization or
			// any transaction.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Finds a row in the datasource.
		/// </summary>
		/// <param name="parameters">Specifies the condition for the rows returned by a query (Similar to a WHERE clause in SQL). Permitted values
		///<para>Operators: &lt;, &gt;, &lt;=, &gt;=, &lt;&gt;, =, !=, AND OR (nesting allowed)</para><para>Funtions: Add, AddCalendar, AddSeconds, AddMinutes, AddHours, AddDays, AddWeeks, AddQuarters, AddMonths,
		///           AddYears, Equal, Not, NotEqual, Min, Max, Avg, StLen, IsNull, UCase, LCase, InList, Between</para><para>Keyword(s): IS NULL, IS NOT NULL</para><para>Expression(s): field OPERATOR value, field OPERATOR FUNCTION(value), field/value/function OPERATOR field/value/function,
		///           field LIKE value1 + '%' + value2 + ..+ 'valueN', field/value/function BETWEEN field/value/function AND field/value/function, field IsNull, field IsNotNull
		///           Warning -&gt; Don't use a WHERE clause with an Equal on Guids cast in string because Guids are stored in binary in the database
		///           and the cast destroy the values of GUIDs. </para></param>				
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> class.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{						
			SecurityContext.IsAuthorized("Find");
			
			// The count is preset so the out parameter is always assigned. It stays -1 when a
			// swallowed exception stops the provider from setting it.
			count = -1;
			TransactionManager transactionManager = null;			
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityList = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entityList = provider.ExternalDataSourceTypeEnumProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityList;
		}
		
		#endregion Find
		#endregion

		#region IServiceBase Members
		
		#region Insert
		
		/// <summary>
		/// 	Inserts a ExternalDataSourceTypeEnum record.
		/// </summary>
		/// <param name="entity">ExternalDataSourceTypeEnum entity</param>
		/// <returns>True if the operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity)
		{	
			// Authorization comes before validation, so an unauthorized caller is stopped before
			// the entity's rules run.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation failures throw outside the try block. They are never rolled back or
			// routed through the exception policy, and they always reach the caller.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			bool r = false;
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;		
			
			try
			{
				// This must be read before ValidateOrCreateTransaction. Afterwards the scope
				// always has a transaction, and the method could not tell whether it started one
				// itself.
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				r = provider.ExternalDataSourceTypeEnumProvider.Insert(transactionManager, entity);
				// This commits only a transaction this call started. When the caller supplied the
				// transaction, committing or rolling back the whole unit is left to the caller.
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{				
				// A rollback here also undoes the caller's work when the transaction came from
				// outside, because it is the same shared transaction.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				// If the policy swallows the exception, the method returns false, just as when the
				// provider reports no insert.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return r;			
		}

		/// <summary>
		/// 	Inserts a MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt; record.
		/// </summary>
		/// <remarks>
		/// All inserts are processed into a single connection.
		/// </remarks>
		/// <param name="entityCollection">ExternalDataSourceTypeEnum collection</param>
		/// <returns>The inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Insert(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection)
		{	
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is checked before anything is written. One invalid item rejects
			// the batch, and the errors from every invalid item are gathered into the exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;
					
			try
			{
				// This is captured before the transaction is obtained, so the commit below runs
				// only for a transaction this call created.
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// All items go through one provider call inside the same transaction. A failure
				// part way rolls back the items already inserted.
				provider.ExternalDataSourceTypeEnumProvider.Insert(transactionManager, entityCollection);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			// The same collection instance is returned, not a copy. It is returned even when a
			// swallowed exception means nothing was stored, so a return value alone does not prove
			// success.
			return entityCollection;
		}
		#endregion
		
		#region Update
		
		/// <summary>
		/// 	Updates a ExternalDataSourceTypeEnum record.
		/// </summary>
		/// <param name="entity">ExternalDataSourceTypeEnum entity</param>
		/// <returns>True if the operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity)
		{	
			SecurityContext.IsAuthorized("Update");
			
			// An invalid entity throws before any transaction exists, so nothing needs rolling
			// back.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool r = false;
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;			
			
			try
			{
				// This is read first so that an ambient transaction is never committed by this
				// method.
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				r = provider.ExternalDataSourceTypeEnumProvider.Update(transactionManager, entity);
				// The provider's boolean is kept in r and returned. It stays false if a swallowed
				// exception interrupts the update.
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return r;			
		}
		
		/// <summary>
		/// 	Updates a MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt; record.
		/// </summary>
		/// <remarks>
		/// All Updates are processed into a single connection.
		/// </remarks>
		/// <param name="entityCollection">MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt; collection</param>
		/// <returns>The updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Update(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection)
		{	
			SecurityContext.IsAuthorized("Update");
			
			// Validation covers every item before any update is sent, so a single bad item stops
			// the whole batch.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;			
			
			try
			{
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;			
				// The provider's result is discarded. The caller only gets back the same
				// collection, whatever the outcome.
				provider.ExternalDataSourceTypeEnumProvider.Update(transactionManager, entityCollection);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				// When the policy swallows the error, the collection is still returned and the
				// rollback has already undone any updates.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return entityCollection;
		}
		#endregion
		
		#region Save
		
		/// <summary>
		/// 	Save a ExternalDataSourceTypeEnum record.
		/// </summary>
		/// <remarks>
		/// This method is transactional.		
		/// </remarks>
		/// <param name="entity">ExternalDataSourceTypeEnum entity</param>
		/// <returns>An instance of an <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum Save(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Save also requires a valid entity, even though the provider decides whether the row
			// is inserted or updated.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
				
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The entity is passed by reference and any changes the provider makes to it are
				// visible to the caller. The same instance is returned below.
				provider.ExternalDataSourceTypeEnumProvider.Save(transactionManager, entity);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			
			// This is returned even when a swallowed exception rolled the save back. The instance
			// alone does not show whether the save succeeded.
			return entity;		
		}
		
		/// <summary>
		/// 	Save a MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt; record.
		///		Performs a collection save via the provider.
		/// </summary>
		/// <param name="entityCollection">ExternalDataSourceTypeEnum collection</param>
		/// <returns>An instance of an <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Save(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// The errors from all invalid items are collected into one exception, and nothing is
			// saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
				
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				// The whole collection is saved in one call within a single transaction, so either
				// every item is kept or the rollback below undoes them all.
				provider.ExternalDataSourceTypeEnumProvider.Save(transactionManager, entityCollection);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			
			return entityCollection;		
		}

		#endregion
		
		#region Delete
		/// <summary>
		/// 	Deletes a ExternalDataSourceTypeEnum record.
		/// </summary>
		/// <param name="entity">ExternalDataSourceTypeEnum entity</param>
		/// <returns>True if the operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity)
		{	
			SecurityContext.IsAuthorized("Delete");

			// A delete also requires a valid entity. An entity that fails its own rules cannot be
			// deleted through this overload, though deleting by key has no such check.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			bool r = false;
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;			
			
			try
			{
				isTxnOutside = ConnectionScope.Current.HasTransaction;				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;				
				// r is false if the provider reports no row deleted or if a swallowed exception
				// interrupts the call.
				r = provider.ExternalDataSourceTypeEnumProvider.Delete(transactionManager, entity);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return r;			
		}

		/// <summary>
		/// 	Delete rows from the datasource based on the Collection.		
		/// </summary>
		/// <returns>Returns the collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> Delete(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Every item must be valid before any row is removed.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;			
			NetTiersProvider provider = null;

			try
			{
				isTxnOutside = ConnectionScope.Current.HasTransaction;				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				provider = ConnectionScope.Current.DataProvider;
				// The provider's result is ignored. Success is only visible through the absence of
				// an exception or through the collection's own state.
				provider.ExternalDataSourceTypeEnumProvider.Delete(transactionManager, entityCollection);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			
			return entityCollection;	
			
		}	
		#endregion	
	
		#region Delete Methods
		public bool Delete(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnumKey key)
		{
			// A null key throws NullReferenceException here, before authorization.
			return Delete(key.Id);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks> 
		///	Deletes based on primary key(s).
		/// </remarks>
		/// <param name="_id">. Primary Key.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int16 _id)
		{
			// There is no validity check on this path, because only the key is supplied.
			SecurityContext.IsAuthorized("Delete");
			
			bool r = false;
			bool isTxnOutside = false;
			TransactionManager transactionManager = null;				
				
			try
			{
				// The ambient state is read first so that only a transaction created by this call
				// is committed here.
				isTxnOutside = ConnectionScope.Current.HasTransaction;								
				// This call passes no noTranByDefault argument, unlike the reads and single-entity
				// writes above. It follows whatever the no-argument ValidateOrCreateTransaction
				// does.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				r = provider.ExternalDataSourceTypeEnumProvider.Delete(transactionManager, _id);		
				// r is true only when the provider reports the delete, and it stays false if a
				// swallowed exception interrupts it.
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			return r;				
		}		
		#endregion
		

		
		#endregion
		
		#region IServiceDeepLoad Members
		
		#region DeepLoad
		
		/// <summary>
		///		Deep Loads a single domainEntity using the default deepLoad method and a locally scoped connection.
		///		If the domainEntity is already loaded, returns the domainEntity cached values.
		/// </summary>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum DeepLoadById(System.Int16 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The caller is checked here and again by GetById and DeepLoad under their own names.
			// Every one of those checks applies.
			SecurityContext.IsAuthorized("DeepLoadById");
			
			bool isTxnOutside = ConnectionScope.Current.HasTransaction;
				
			// GetById runs its own transaction handling and exception policy. A swallowed failure
			// shows up here as a null entity.
			MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity = GetById(_id);

			// A missing row skips the deep load and returns null instead of throwing.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		
		/// <summary>
		///		Deep Loads a single domainEntity using the default deepLoad method and a locally scoped connection.
		///		If the domainEntity is already loaded, returns the domainEntity cached values.
		/// </summary>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum DeepLoadByName(System.String _name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// As with DeepLoadById, the checks for GetByName and DeepLoad also apply to this call.
			SecurityContext.IsAuthorized("DeepLoadByName");
			
			bool isTxnOutside = ConnectionScope.Current.HasTransaction;
				
			MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity = GetByName(_name);

			// A name with no match returns null without attempting any child loading.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}

		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> object using the default deepLoad method and a locally scoped connection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity)
		{	
			// Passing deep = false with no child types asks the provider for its default, shallow
			// load.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> object a locally scoped connection.
		///		Use deep = true for a full deepLoad.	
		/// </summary>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity, bool deep)		
		{
			// No child types are named, so the provider's own defaults decide which relations deep
			// = true follows.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> object.
		/// </summary>
		/// <param name="deepLoadType">Type <see cref="DeepLoadType"/> used for load ExternalDataSourceTypeEnum object.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)		
		{
			// The entity is filled in place. Nothing is returned, so a swallowed failure leaves it
			// partly loaded with no signal to the caller.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;			
			NetTiersProvider provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// childTypes is passed through unchanged, and an empty array leaves the choice of
				// relations to the provider.
				provider.ExternalDataSourceTypeEnumProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
		}		
		
		/// <summary>	
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> object using the default deepLoad method and a locally scoped connection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection)
		{	
			// This uses the same shallow default as the single-entity overload, applied to each
			// item of the collection.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> object a locally scoped connection.
		///		Use deep = true for a full deepLoad.	
		/// </summary>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection, bool deep)		
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
				
		/// <summary>
		///		Deep Loads the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> object.
		///		Use deep = true for a full deepLoad	
		///		Use the DeepLoad type for control wich insance you want to load.
		/// </summary>
		/// <param name="deepLoadType">Type <see cref="DeepLoadType"/> used for load ExternalDataSourceTypeEnum object.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)		
		{
			// The whole collection is authorized once under "DeepLoad", not once per item.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// All items are loaded in one provider call within the same transaction.
				provider.ExternalDataSourceTypeEnumProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
		}

		#endregion
		
		#region DeepSave

		#region DeepSave By Instance
				
		
		/// <summary>
		/// 	Saves a ExternalDataSourceTypeEnum object and all the underlying sub-hierarchy. 
		///		This type of operation is transactional. 
		///		Either the whole hierarchy is saved successfully or nothing is saved in the database.
		/// </summary>
		/// <returns>True if the operation is successful.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity)
		{
			// IncludeChildren with no named child types lets the provider save its default
			// sub-hierarchy.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		#endregion
	
		#region DeepSave
		
		/// <summary>
		/// 	Saves a ExternalDataSourceTypeEnum object and all the underlying sub-hierarchy. 
		///		This type of operation is transactional. 
		///		Either the whole hierarchy is saved successfully or nothing is saved in the database.
		///		Use the DeepSaveType to choose to insert/update the entire sub-hierarchy or not.
		/// </summary>
		/// <returns>True if the operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other writes, this exception carries no error text, so the reasons have
			// to be read from the entity itself.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool isTxnOutside = false;	
			bool r = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				// This is read first so that only a transaction created by this call is committed.
				// Under an ambient transaction the whole hierarchy stays uncommitted until the
				// caller decides.
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				// As in Delete by Id, no noTranByDefault argument is passed here.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;

				// Parent and children are written under one transaction, so a failure anywhere in
				// the hierarchy is rolled back as a unit below.
				r = provider.ExternalDataSourceTypeEnumProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}

			// This is false if the provider reports failure or if a swallowed exception
			// interrupted the save.
			return r;
		}
		#endregion
	
		#region DeepSave List
		
	
		/// <summary>
		/// 	Saves a ExternalDataSourceTypeEnum object and all the underlying sub-hierarchy. 
		///		This type of operation is transactional. 
		///		Either the whole hierarchy is saved successfully or nothing is saved in the database.
		/// </summary>
		/// <param name="entityCollection">A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> instance.</param>
		/// <returns>True if the operation is successful.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection)
		{
			// This is the collection counterpart of the single-entity default. It includes the
			// children with no restriction on their types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Saves a ExternalDataSourceTypeEnum object and all the underlying sub-hierarchy. 
		///		This type of operation is transactional. 
		///		Either the whole hierarchy is saved successfully or nothing is saved in the database.
		///		Use the DeepSaveType to choose to insert/update the entire sub-hierarchy or not.
		/// </summary>
		/// <param name="entityCollection">A <see cref="MeltaRex.NetTiers.Entities.TList&lt;ExternalDataSourceTypeEnum&gt;"/> instance.</param>
		/// <returns>True if the operation is successful.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item rejects the whole collection before any transaction is opened.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool isTxnOutside = false;	
			bool r = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				isTxnOutside = ConnectionScope.Current.HasTransaction;
				// No noTranByDefault argument is passed here either, matching the single-entity
				// DeepSave.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
	
				// Every item and its children are saved in one provider call, sharing one
				// transaction.
				r = provider.ExternalDataSourceTypeEnumProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!isTxnOutside && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))// rethrow exception ?
					throw;
			}
			
			// A false result can mean the provider reported failure or that a swallowed exception
			// caused a rollback.
			return r;				
		}	
		#endregion
	
		#endregion
				
		#endregion		
		#region Private Fields
		
		// static object instance of SecurityContext
		private static SecurityContext<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum> securityContext = new SecurityContext<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum>();
	
		// A string specifying a Policy for applying exception handling logic.
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		// Indicates whether to use transaction by default per method execution.
		private static readonly bool noTranByDefault = false;
				
		#endregion Private Fields
	}
}
