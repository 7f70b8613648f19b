#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Data;
using System.Linq;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services 
{
	/// <summary>
	/// This operations in this class (or its subclasses) does not start a transaction, however if a transaction already exists those operation will join it. 
	/// For transaction support, multiple actions using multiple EntityProviders methods needs to be used.  
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentPropertyValueToolTipServiceBase : ServiceBase<DocumentPropertyValueToolTip, DocumentPropertyValueToolTipKey>
	{	
		#region Constructor
		/// <summary>
		///Initializes a new instance of the DocumentPropertyValueToolTipServiceBase class.
		/// </summary>
		public DocumentPropertyValueToolTipServiceBase() : base()
		{
		} 

		#endregion Constructor
		
		#region Custom object creators
		
		/// <summary>
		/// Method for creating a new instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip class.
		/// </summary>
		/// <param name="_propertyValueId">Value for the propertyValueId property.</param>
		/// <param name="_tooltip">Value for the tooltip property.</param>
		/// <returns>A new instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class that has been created with the supplied values.</returns>
		public static MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip CreateDocumentPropertyValueToolTip(System.Int32 _propertyValueId, System.String _tooltip)
		{
			MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity = new MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip();
			entity.PropertyValueId = _propertyValueId;
			entity.Tooltip = _tooltip;
			return entity;
		}

		#endregion Custom object creators

		#region SecurityContext

		/// <summary>
		/// One shared instance for every service instance and thread; authorization checks all go
		/// through it.
		/// </summary>
		private static SecurityContext<DocumentPropertyValueToolTip> securityContext = new SecurityContext<DocumentPropertyValueToolTip>();
		/// <summary>
		/// Name of the exception-handling policy passed to DomainUtil.HandleException in every
		/// catch block; it must match a policy configured for the application.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods, so those calls join an existing
		/// transaction rather than forcing a new one. Delete by id and both DeepSave overloads call
		/// the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
	
		/// <summary>
		/// Returns the current <see cref="SecurityContext"/> that provide simpilified acces for security checks.
		/// </summary>
		/// <value>
		/// The current <see cref="SecurityContext"/> instance property.
		/// </value>
		/// <remarks>
		/// This object allows you to easily invoke all still methods in the given service.  If the selected principal 
		/// is not granted access, an exception will be thrown.
		/// </remarks>
		public static SecurityContext<MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip> SecurityContext
		{
			get {return securityContext;}
		}
		
		#endregion SecurityContext
		
		
		#region GetByPropertyValueId

		/// <summary>
		/// 	Gets rows from the datasource based on the 'PK_DOCUMENT_PROPERTY_VALUE_TOOLTIP' index.
		/// </summary>
		/// <param name="key">The key that references the PropertyValueId property.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class that was reference by the Primary Key values passed.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip Get(DocumentPropertyValueToolTipKey key)
		{
			// Key-based lookup delegates so that authorization and transaction handling live in
			// one place; the key must not be null.
			return GetByPropertyValueId(key.PropertyValueId);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the 'PK_DOCUMENT_PROPERTY_VALUE_TOOLTIP' index.
		/// </summary>
		/// <param name="_propertyValueId">A <see cref="System.Int32"/> instance that references the PropertyValueId property.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class that was reference by the Primary Key values passed.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(System.Int32 _propertyValueId)
		{
			// The authorization check runs before any connection or transaction is touched. A
			// denied caller gets an exception here, outside the try block, so the exception policy
			// never sees it.
			SecurityContext.IsAuthorized("GetByPropertyValueId");
			MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip resultEntity = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{			
				// Opening the transaction comes first because the data provider is read from the
				// same connection scope that this call sets up.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				resultEntity =  provider.DocumentPropertyValueToolTipProvider.GetByPropertyValueId(tm, _propertyValueId);
			}
			catch (Exception e)
			{
				// Any failure rolls back the transaction held in the connection scope, even one
				// the caller opened, so an outer unit of work is abandoned as soon as one read
				// inside it fails.
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
					
				// The exception is rethrown only when the policy asks for it; otherwise the method
				// returns null as though no row matched, so callers cannot tell a missing row from
				// a swallowed error.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return resultEntity;
		}


		/// <summary>
		/// 	Gets rows from the datasource based on the 'PK_DOCUMENT_PROPERTY_VALUE_TOOLTIP' index.
		/// </summary>
		/// <param name="_propertyValueId">A <see cref="System.Int32"/> instance that references the PropertyValueId property.</param>
		/// <param name="start">Gets the start row of the resulting paged list.</param>
		/// <param name="pageLength">Gets the end row of the resulting paged list.</param>
		/// <param name="totalCount">Identifies the total number of records available off the datasource. This is an [out] argument.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class that was reference by the Primary Key values passed.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueId");
			// Stays -1 when the provider call throws and the policy swallows the error, which
			// separates "failed" from a real count of zero.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip resultEntity = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				resultEntity =  provider.DocumentPropertyValueToolTipProvider.GetByPropertyValueId(tm, _propertyValueId, start, pageLength, out totalCount);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return resultEntity;
		}
		

		#endregion GetByPropertyValueId
		
		#region GetAll

		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DocumentPropertyValueToolTip> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				entityCollection = provider.DocumentPropertyValueToolTipProvider.GetAll(tm);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <param name="start">Gets the start row of the resulting paged list.</param>
		/// <param name="pageLength">Gets the end row of the resulting paged list.</param>
		/// <param name="totalCount">Identifies the total number of records available off the datasource.</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<DocumentPropertyValueToolTip> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				entityCollection =	provider.DocumentPropertyValueToolTipProvider.GetAll(tm, start, pageLength,out totalCount);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <param name="totalCount">Identifies the total number of records available off the datasource.</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue asks for every row in one page, so the
			// count and the list cover the whole table.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets All rows from the datasource as a page.
		/// </summary>
		/// <param name="start">Gets the start row of the resulting paged list.</param>
		/// <param name="pageLength">Gets the end row of the resulting paged list.</param>
		/// <param name="totalCount">Identifies the total number of records available off the datasource.</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null filter and null sort select all rows in the provider's default order; only the
			// page window is limited.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		#endregion GetAll
		
#region GetPaged

		/// <summary>
		///	Gets All rows from the datasource as a page.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Gets the start row of the resulting paged list.</param>
		/// <param name="pageLength">Gets the end row of the resulting paged list.</param>
		/// <param name="totalCount">Identifies the total number of records from the datasource.This is an [out] argument.</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// Stays -1 when the provider call throws and the policy swallows the error.
			totalCount = -1;
			TList<DocumentPropertyValueToolTip> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				entityCollection = provider.DocumentPropertyValueToolTipProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		#region Parameter and non-Parameter based API methods

		/// <summary>
		///	Gets a count of rows in the DataSource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <returns>Found count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads every matching row only to read the total; on large tables this costs as much
			// as fetching them all. The list itself is discarded.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// Returns -1 when the paged read failed and the exception policy swallowed the error.
			return totalCount;
		}
		
		#endregion
		#endregion GetPaged

		#region Find

		/// <summary>
		/// 	Finds rows in the datasource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip objects.</returns>
		/// <remarks>
		/// This method can be called into 3 different ways using method overloading:
		/// <list type="bullet">
		///	    <item>
		///			<description>Find(whereClause) : Find using a WHERE clause.</description>
		///		</item>
		///	    <item>
		///			<description>Find(filters) : Find using a IFilterParameterCollection instance.</description>
		///		</item>
		///		<item>
		///			<description>Find(parameters) : Find using a ParameterCollection instance.</description>
		///		</item>
		/// </list>
		/// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DocumentPropertyValueToolTip> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				// The where clause goes to the provider as given, so callers must build it only
				// from values they control.
				entityCollection =	provider.DocumentPropertyValueToolTipProvider.Find(tm, whereClause);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		/// 	Finds rows in the datasource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="start">Row number, at which to start fetching.</param>
		/// <param name="pageLength">Fetching size of the page.</param>
		/// <param name="totalCount">Total count.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip objects.</returns>
		/// <remarks>
		/// This method can be called into 3 different ways using method overloading:
		/// <list type="bullet">
		///	    <item>
		///			<description>Find(whereClause) : Find using a WHERE clause.</description>
		///		</item>
		///	    <item>
		///			<description>Find(filters) : Find using a IFilterParameterCollection instance.</description>
		///		</item>
		///		<item>
		///			<description>Find(parameters) : Find using a ParameterCollection instance.</description>
		///		</item>
		/// </list>
		/// </remarks>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Stays -1 when the provider call throws and the policy swallows the error.
			totalCount = -1;
			TList<DocumentPropertyValueToolTip> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				entityCollection =	provider.DocumentPropertyValueToolTipProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();

				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

        #region Parameter and non-Parameter based API methods

        /// <summary>
        /// 	Finds rows in the datasource.
        /// </summary>
        /// <param name="parameters">A list of FilterParameter instances</param>
        /// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip objects.</returns>
        /// <remarks>
        /// This method overload uses Filter[] to specify filters. For example:
        /// <code>
        /// // Create Instance of the Service Class.
        /// DocumentPropertyValueToolTipService _service = new DocumentPropertyValueToolTipService();
        /// 
        /// // Create an Array or Collection of FilterParameterCollection Class.
        /// FilterParameterCollection filters = new FilterParameterCollection();
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2));
        /// 
        /// // Call the "Find" method and pass the array the filters.
        /// TList[Entity] rows = _service.Find(filters);
        /// </code>
        /// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The cast picks the string-orderBy overload; a bare null would be ambiguous with the
			// ISortColumnCollection overload.
			return Find(parameters, (string)null);
		}

        /// <summary>
        /// 	Finds rows in the datasource.
        /// </summary>
        /// <param name="parameters">A list of FilterParameter instances</param>
        /// <param name="sortColumns">Columns to Sort by</param>
        /// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip objects.</returns>
        /// <remarks>
        /// This method overload uses Filter[] to specify filters. For example:
        /// <code>
        /// // Create Instance of the Service Class.
        /// DocumentPropertyValueToolTipService _service = new DocumentPropertyValueToolTipService();
        /// 
        /// // Create an Array or Collection of FilterParameterCollection Class.
        /// FilterParameterCollection filters = new FilterParameterCollection();
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "LogicalOperator"));
        /// 
        /// // Call the "Find" method and pass the array the filters.
        /// TList[Entity] rows = _service.Find(filters);
        /// </code>
        /// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, since ToString is called on it before any check.
			return Find(parameters, sortColumns.ToString());
		}

        /// <summary>
        /// 	Finds rows in the datasource.
        /// </summary>
        /// <param name="parameters">A list of FilterParameter instances</param>
        /// <param name="orderBy">A property name by which to sort records.</param>
        /// <returns>Returns a typed collection of DocumentPropertyValueToolTip objects.</returns>
        /// <remarks>
        /// This method overload uses Filter[] to specify filters. For example:
        /// <code>
        /// // Create Instance of the Service Class.
        /// DocumentPropertyValueToolTipService _service = new DocumentPropertyValueToolTipService();
        /// 
        /// // Create an Array or Collection of FilterParameterCollection Class.
        /// FilterParameterCollection filters = new FilterParameterCollection();
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "LogicalOperator"));
        /// 
        /// // Call the "Find" method and pass the array the filters.
        /// TList[Entity] rows = _service.Find(filters, "PropertyValueId Desc");
        /// </code>
        /// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<DocumentPropertyValueToolTip> entityCollection = null;
			NetTiersProvider provider = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				entityCollection =  provider.DocumentPropertyValueToolTipProvider.Find(tm, parameters, orderBy);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

        /// <summary>
        /// 	Finds rows in the datasource.
        /// </summary>
        /// <param name="parameters">A list of FilterParameter instances</param>
        /// <param name="sortColumns">Columns to Sort by</param>
        /// <param name="start">Row to start to fetch.</param>
        /// <param name="pageLength">Fetching size.</param>
        /// <param name="count">Total count.</param>
        /// <returns>Returns a typed collection of DocumentPropertyValueToolTip objects.</returns>
        /// <remarks>
        /// This method overload uses Filter[] to specify filters. For example:
        /// <code>
        /// // Create Instance of the Service Class.
        /// DocumentPropertyValueToolTipService _service = new DocumentPropertyValueToolTipService();
        /// 
        /// // Create an Array or Collection of FilterParameterCollection Class.
        /// FilterParameterCollection filters = new FilterParameterCollection();
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "LogicalOperator"));
        /// 
        /// // Call the "Find" method and pass the array the filters.
        /// TList[Entity] rows = _service.Find(filters, "PropertyValueId Desc");
        /// </code>
        /// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null here either; its text becomes the orderBy string.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

        /// <summary>
        /// 	Finds rows in the datasource.
        /// </summary>
        /// <param name="parameters">A list of FilterParameter instances</param>
        /// <param name="orderBy">A property name by which to sort records.</param>
        /// <param name="start">Row to start to fetch.</param>
        /// <param name="pageLength">Fetching size.</param>
        /// <param name="count">Total count.</param>
        /// <returns>Returns a typed collection of DocumentPropertyValueToolTip objects.</returns>
        /// <remarks>
        /// This method overload uses Filter[] to specify filters. For example:
        /// <code>
        /// // Create Instance of the Service Class.
        /// DocumentPropertyValueToolTipService _service = new DocumentPropertyValueToolTipService();
        /// 
        /// // Create an Array or Collection of FilterParameterCollection Class.
        /// FilterParameterCollection filters = new FilterParameterCollection();
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "Condition"));
        /// FilterParameterCollection.Add(new FilterParameterCollection("ColumnName", -4, "Operator", Value1, Value2, "LogicalOperator"));
        /// 
        /// int count = 0;
        /// 
        /// // Call the "Find" method and pass the array the filters.
        /// TList[Entity] rows = _service.Find(filters, "PropertyValueId Desc", 0, 10, out count);
        /// </code>
        /// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// Stays -1 when the provider call throws and the policy swallows the error.
			count = -1;
			TransactionManager tm = null;
			TList<DocumentPropertyValueToolTip> entityCollection = null;
			NetTiersProvider provider = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				
				entityCollection =  provider.DocumentPropertyValueToolTipProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
					
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

        #endregion
        #endregion Find

		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object into the datasource.
		/// </summary>
		/// <param name="entity">
		///		<para>
		///		The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object to insert.
		///		</para>
		///	</param>
		///	<remarks>
		///	
		///	After inserting, this method Updates the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object with auto-generated column values and concurrency control fields.
		///	<br/>
		///	<br/>
		///	It is not intended that this method's return value be used as a status indicator. It will 
		///	always return true (or throw an exception). To determine the result of an operation check
		///	the Status property of the IEntity parameter.
		///	</remarks>
		///	<returns>True if operation is successful else False.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs after authorization and before a transaction is opened, so invalid
			// input never reaches the database. The exception is thrown outside the try block and
			// bypasses the exception policy.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool result = false;
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{	
				// This has to be read before ValidateOrCreateTransaction, which may create a
				// transaction; afterwards HasTransaction would always report true and the commit
				// below would never run.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				result = provider.DocumentPropertyValueToolTipProvider.Insert(tm, entity);
				
				// Commits only a transaction this call created; a transaction opened by the caller
				// is left for the caller to commit.
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				// Rollback also hits a transaction the caller owns, so the caller's later work in
				// that scope runs without it.
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				// When the policy swallows the error, the method returns false and the entity
				// keeps whatever state the provider left it in.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// 	Inserts a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> objects into the datasource.
		/// </summary>
		/// <param name="entityCollection">A collection with the records to insert.</param>
		///	<remarks>
		///
		///	After inserting, this method Updates the <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> object with auto-generated column values and concurrency control fields.
		///	</remarks>
		///	<returns>The collection that was passed in.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Insert(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// A single invalid item rejects the whole collection, and the errors of all items are
			// gathered into one exception.
			if ( !entityCollection.IsValid )
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentPropertyValueToolTip>(entityCollection));
			
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{	
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				// All items are inserted in one transaction; when this call owns it, a failure on
				// one item rolls back the whole collection.
				provider.DocumentPropertyValueToolTipProvider.Insert(tm, entityCollection);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			// Returns the same collection that was passed in, updated in place by the provider; on
			// a swallowed error some items may look inserted although the transaction was rolled
			// back.
			return entityCollection;
		}
		#endregion Insert Methods
		
		#region Update Methods

		///<summary>
		/// 	Updates an existing row in the datasource.
		/// </summary>
		/// <param name="entity">
		///		<para>
		///		The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object to update. 
		///		</para>
		///		<para>
		///		The primary key values that are used for the WHERE clause have to be set using the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object's PrimaryKey.
		///		</para>
		///	</param>
		///	<remarks>
		///	After updating, this method Updates the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object with any readonly or auto-generated column values.
		///	<br/>
		///	<br/>
		///	It is not intended that this method's return value be used as a status indicator. It will 
		///	always return true (or throw an exception). To determine the result of an operation check
		///	the Status property of the IEntity parameter.
		///	</remarks>
		///	<returns>True if operation is successful else False.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool result = false;
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				result = provider.DocumentPropertyValueToolTipProvider.Update(tm, entity);
				
				// Commits only a transaction this call created; a caller's transaction stays open.
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				// When the policy swallows the error, the method returns false.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// 	Updates a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> objects in the datasource.
		/// </summary>
		/// <param name="entityCollection">
		///		The collection of entities to Update.
		///		<para>
		///		The primary key values that are used for the WHERE clause have to be set using the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object's PrimaryKey.
		///		</para>
		///	</param>
		///	<remarks>
		///	This method Updates the <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> object with any readonly or auto-generated column values.
		///	</remarks>
		///	<returns>The collection that was passed in.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Update(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if ( !entityCollection.IsValid )
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentPropertyValueToolTip>(entityCollection));
			
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				provider.DocumentPropertyValueToolTipProvider.Update(tm, entityCollection);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			// Returns the same instance that was passed in, not a fresh copy from the database.
			return entityCollection;
		}
        #endregion Update Methods
		
		#region Save Methods

		/// <summary>
		/// 	Saves the the row in the datasource.
		/// </summary>
		///	<param name="entity">
		///		<para>
		///		The object to Save. If the primary key properties are set, the corresponding row in the database is Updated otherwise a new row will be inserted.
		///		</para>
		///	</param>
		///	<remarks>
		///	After inserting, this method Updates the <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> object with auto-generated column values and concurrency control fields.
		///	<br/>
		///	After updating, this method Updates the <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> object with any readonly or auto-generated column values.
		///	</remarks>
		///	<returns>The MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip instance that was passed in.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip Save(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
			
				// The provider decides between insert and update; the method's result is ignored
				// and the entity is returned whatever happened.
				provider.DocumentPropertyValueToolTipProvider.Save(tm, entity);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			// Also returned when the policy swallows an error, so the caller cannot tell from the
			// return value whether the save succeeded.
			return entity;
		}
		
		/// <summary>
		/// 	Saves the collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> objects in the datasource.
		/// </summary>
		///	<param name="entityCollection">
		///	The collection of entities to Save. If the primary key properties are set for any of the <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> objects in the collection, the corresponding row in the database is Updated otherwise a new row will be inserted
		///	</param>
		///	<remarks>
		///	This method Updates the <c>DocumentPropertyValueToolTip</c> object with any readonly or auto-generated column values.
		///	</remarks>
		///	<returns>The collection that was passed in.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Save(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if ( !entityCollection.IsValid )
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentPropertyValueToolTip>(entityCollection));
			
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
			
				provider.DocumentPropertyValueToolTipProvider.Save(tm, entityCollection);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		#endregion Save Methods 

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the datasource.
		/// </summary>
		/// <param name="entity">
		///		<para>
		///		The <c>MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip</c> object to delete. Primary key properties should be set in order to locate the row to delete.
		///		</para>
		///	</param>
		///	<remarks>
		///	
		///	It is not intended that this method's return value be used as a status indicator. It will 
		///	always return true (or throw an exception). To determine the result of an operation check
		///	the Status property of the IEntity parameter.
		///	</remarks>
		///	<returns>
		///	True if operation is successful else False.
		///	</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// The entity must pass validation even to be deleted, so a row holding invalid values
			// cannot be removed through this overload.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			bool result = false;
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				result = provider.DocumentPropertyValueToolTipProvider.Delete(tm, entity);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
						
			return result;
		}
		
		/// <summary>
		/// 	Deletes a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> objects in the datasource.
		/// </summary>
		/// <param name="entityCollection">
		///		The collection of entities to delete. Primary key properties should be set in order to locate the rows to delete.
		///	
		///	</param>
		///	<returns>
		///	The collection that was passed in.
		///	</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> Delete(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Every item must be valid before any row is deleted.
			if ( !entityCollection.IsValid )
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentPropertyValueToolTip>(entityCollection));
			
		bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.DocumentPropertyValueToolTipProvider.Delete(tm, entityCollection);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
				
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

        /// <summary>
        /// 	Deletes a row from the DataSource.
        /// </summary>
        /// <param name="key">The unique identifier of the row to delete.</param>
        /// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTipKey key)
		{
			// key must not be null; only PropertyValueId is used.
			return Delete(key.PropertyValueId);
		}

        /// <summary>
        /// 	Deletes a row from the DataSource.
        /// </summary>
        /// <param name="_propertyValueId">A <see cref="System.Int32"/> instance that references the PropertyValueId property.</param>
        /// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _propertyValueId)
		{
			// Deleting by id needs no entity, so no validation runs here.
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			bool _localManaged = false;
			TransactionManager tm = null;
			
			try 
			{
				_localManaged = ConnectionScope.Current.HasTransaction;
				// Unlike most methods here, this uses the parameterless
				// ValidateOrCreateTransaction rather than passing noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				result = provider.DocumentPropertyValueToolTipProvider.Delete(tm, _propertyValueId);
				
				// Commits only when the transaction was created by this call.
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
								
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
        #endregion Delete Methods

	
		#region ------ Selective deep load methods ------
		#region GetByPropertyValueId

		/// <summary>
		/// 	Gets rows from the datasource based on the 'PK_DOCUMENT_PROPERTY_VALUE_TOOLTIP' index.
		/// </summary>
		/// <remarks>
		/// This method is intended to be used with the Deep Load Methods.
		/// </remarks>
		/// <param name="_propertyValueId">A <see cref="System.Int32"/> instance that references the PropertyValueId property.</param>
		/// <param name="deep">A <see cref="System.Boolean"/> instance that references 'deep loading' flag.</param>
		/// <param name="deepLoadType">An <see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> instance that references 'deep loading' type.</param>
		/// <param name="childTypes">A collection of <see cref="System.Type"/> instance that references child types
		/// of the 'deep loading' operation.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class that was reference by the Primary Key values passed.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueToolTip DeepLoadByPropertyValueId(System.Int32 _propertyValueId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyValueId");
			
			// The value read here is never used; the read and the deep load below each do their
			// own transaction handling.
			bool _localManaged = ConnectionScope.Current.HasTransaction;
			// Both the "GetByPropertyValueId" and the "DeepLoad" permissions are checked, since
			// the calls below do their own checks.
			DocumentPropertyValueToolTip resultEntity = GetByPropertyValueId(_propertyValueId);
			
			// A missing row returns null and skips the deep load entirely.
			if (resultEntity != null)
				DeepLoad(resultEntity, deep, deepLoadType, childTypes);

			return resultEntity;
		}
		#endregion GetByPropertyValueId
		

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="IDocumentPropertyValueToolTip"/> object to load.</param>
		/// <remarks> Use this method to load the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{	
			/// set default for deep load type
			DeepLoadType defaultDeepLoadType = DeepLoadType.IncludeChildren;
			
			/// create empty child types list
			System.Type[] childTypes = new System.Type[]{};
			
			// deep is false and the child type list is empty, so the provider decides what an
			// IncludeChildren load with no types means.
			DeepLoad(entity, false, defaultDeepLoadType, childTypes);
		}
	
		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyValueToolTip"/> object
		/// using the collection paramater childTypes to determine types to load.
		/// </summary>
		/// <param name="entity">The <see cref="IDocumentPropertyValueToolTip"/> object to load.</param>
		/// <param name="deep">
		/// If true then the method will load complete object graph tree for the given type.
		/// If false it will load only the immediate child type list.
		/// </param>
		/// <remarks> Use this method to load the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity, bool deep)
		{	
			/// set default for deep load type
			DeepLoadType defaultDeepLoadType = DeepLoadType.IncludeChildren;
			
			/// create empty child types list
			System.Type[] childTypes = new System.Type[]{};
			
			DeepLoad(entity, deep, defaultDeepLoadType, childTypes);
		}
		
	
		/// <summary>
		/// Deep Loads the <see cref="IDocumentPropertyValueToolTip"/> object
		/// using the collection paramater childTypes to determine types to load.
		/// </summary>
		/// <param name="entity">The <see cref="IDocumentPropertyValueToolTip"/> object to load.</param>
		/// <param name="deep">
		/// If true then the method will load complete object graph tree for the given type.
		/// If false it will load only the immediate child type list.
		/// </param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">A collection of <see cref="System.Type"/> instance that references child types
		/// of the 'deep loading' operation.</param>
		/// <remarks> Use this method to load the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{	
			// Loading only reads, so nothing is committed; a failure still rolls back the shared
			// transaction.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{
				tm =  ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
	
				// The entity is filled in place; it must not be null.
				provider.DocumentPropertyValueToolTipProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
				
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
								
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
		}
	
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <remarks> Use this method to load the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection)
		{	
			/// set default for deep load type
			DeepLoadType defaultDeepLoadType = DeepLoadType.IncludeChildren;
			
			/// create empty child types list
			System.Type[] childTypes = new System.Type[]{};
			
			DeepLoad(entityCollection, false, defaultDeepLoadType, childTypes);
		}
		
			
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <param name="deep">
		/// If true then the method will load complete object graph tree for the given type.
		/// If false it will load only the immediate child type list.
		/// </param>
		/// <param name="entityCollection">The <see cref="IList"/> object.</param>
		/// <remarks> Use this method to load the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection, bool deep)
		{	
			/// set default for deep load type
			DeepLoadType defaultDeepLoadType = DeepLoadType.IncludeChildren;
			
			/// create empty child types list
			System.Type[] childTypes = new System.Type[]{};
			
			DeepLoad(entityCollection, deep, defaultDeepLoadType, childTypes);
		}
	
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object
		/// using the collection paramater childTypes to determine types to load.
		/// </summary>
		/// <param name="entityCollection">The <see cref="IList"/> object.</param>
		/// <param name="deep">
		/// If true then the method will load complete object graph tree for the given type.
		/// If false it will load only the immediate child type list.
		/// </param>
		/// <param name="deepLoadType">
		/// If <see cref="DeepLoadType.IncludeChildren"/> then the method will load only properties designated for inclusion.
		/// If <see cref="DeepLoadType.ExcludeChildren"/> then the method will exclude the designated properties from the load.
		/// </param>
		/// <param name="childTypes">
		/// A Type array of the child object types for which properties have to be loaded 
		/// if that property is not <c>null</c>.
		/// </param>
		/// <remarks> Use this method to load the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// A read-only operation with no commit; any failure rolls back the shared transaction.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{
				tm =  ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				provider.DocumentPropertyValueToolTipProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
								
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
		}
		#endregion DeepLoad
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <remarks> Use this method to Save the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		/// <param name="entity">The <see cref="IDocumentPropertyValueToolTip"/> object to save.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{
			/// set default for deep save type
			DeepSaveType defaultDeepSaveType = DeepSaveType.IncludeChildren;
			
			/// create empty child types list
			System.Type[] childTypes = new System.Type[]{};
			
			// An empty child type list is passed with IncludeChildren, so the provider's handling
			// of an empty list decides what is saved.
			return DeepSave(entity, defaultDeepSaveType, childTypes);
		}
	
		/// <summary>
		/// Deep Saves the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object
		/// using the collection paramater childTypes to determine types to save.
		/// </summary>
		/// <param name="entity">The <see cref="IDocumentPropertyValueToolTip"/> object to save.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">A collection of <see cref="System.Type"/> instance that references child types
		/// of the 'deep save' operation.</param>
		/// <remarks> Use this method to save the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// No error text is attached here, unlike Insert, Update and Save.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "DeepSave");
				
			bool result = false;
			bool _localManaged = false;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
			
			try 
			{	
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload rather than noTranByDefault, so the transaction
				// choice here may differ from Save's.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
	
				// The entity and the child objects it saves go through one transaction, so when
				// this call owns it they all commit or all roll back together.
				result = provider.DocumentPropertyValueToolTipProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
								
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> instance.
		/// </summary>
		/// <remarks> Use this method to save the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection)
		{
			/// set default for deep save type
			DeepSaveType defaultDeepSaveType = DeepSaveType.IncludeChildren;
			
			/// create empty child types list
			System.Type[] childTypes = new System.Type[]{};
			
			return DeepSave(entityCollection, defaultDeepSaveType, childTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="DocumentPropertyValueToolTip"/> object using the collection paramater childTypes to determine types to save.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> objects.</param>
		/// <param name="deepSaveType">
		/// If <see cref="DeepSaveType.IncludeChildren"/> then the method will save properties designated for inclusion.
		/// If <see cref="DeepSaveType.ExcludeChildren"/> then the method will exclude the designated properties from the save.
		/// </param>
		/// <param name="childTypes">
		/// A Type array of the child object types for which properties have to be saved 
		/// if that property is not <c>null</c>.
		/// </param>
		/// <remarks> Use this method to Save the immediate related child type objects as well. It is EXPENSIVE so use it carefully.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueToolTip> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// No error text is attached here, unlike Insert, Update and Save on collections.
			if ( !entityCollection.IsValid )
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool result = false;
			bool _localManaged = false;
			TransactionManager tm = null;
			NetTiersProvider provider = null;
						
			try 
			{
				// Read before the transaction is created, so that only a transaction made by this
				// call is committed here.
				_localManaged = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
	
				// The whole collection and its children are saved through one transaction.
				result = provider.DocumentPropertyValueToolTipProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				if (!_localManaged && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch (Exception e)
			{
				if (tm != null)
					if (tm.IsOpen)
						tm.Rollback();
								
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			
			// False either when the provider reports failure or when the policy swallows an error.
			return result;
		}
		
		#endregion DeepSave Methods
	}
}
