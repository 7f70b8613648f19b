#region Using Directives
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#region NetTiers
    using _NetTiersEntity = MeltaRex.NetTiers.Entities.WorkflowOrdering;
    using _NetTiersKey = MeltaRex.NetTiers.Entities.WorkflowOrderingKey;
#endregion

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowOrderingProviderBase"/> implementation. It exposes predefined extensions methods as well abstract methods to implement.
	/// </summary>
	#region Class Definition

	#endregion
	public abstract class WorkflowOrderingProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowOrdering, MeltaRex.NetTiers.Entities.WorkflowOrderingKey>
	{
		#region Delete Methods		
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowOrderingKey key)
		{
			// The key's WorkflowId is passed to the abstract Delete.
			return Delete(transactionManager, key.WorkflowId);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_workflowId">Key: WorkflowId</param>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _workflowId);

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_workflowId">Key: WorkflowId</param>
		public bool Delete(System.Int16 _workflowId)
		{
			return Delete(null, _workflowId);
		}
		
		#endregion Delete Methods
	
		#region Find Methods

		#region Get By Index Methods
		
		#region From PK_WorkflowOrdering
				
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override WorkflowOrdering Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowOrderingKey key, int start, int pageLength)
		{
			return GetByWorkflowId(transactionManager, key.WorkflowId, start, pageLength);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		public WorkflowOrdering GetByWorkflowId(System.Int16 _workflowId)
		{
			int count = -1;
			// 0 and int.MaxValue request every matching row; the count is discarded.
			return GetByWorkflowId(null, _workflowId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		public WorkflowOrdering GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength)
		{
			int count =  -1;
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_workflowId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		public WorkflowOrdering GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		public WorkflowOrdering GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, start, pageLength, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query. When paging is enabled, count is the total number of rows that match the query filter parameters.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		public WorkflowOrdering GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength, out int count)
		{
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query. When paging is enabled, count is the total number of rows that match the query filter parameters.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> class.</returns>
		public abstract WorkflowOrdering GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength, out int count);

		#endregion
		
		#endregion

		#endregion Find Methods

        #region Helper Functions

        /// <summary>
        /// Fill a TList&lt;WorkflowOrdering&gt; From a data reader.
        /// </summary>
        /// <param name="reader">IDataReader to fill data from.</param>
        /// <param name="rows">TList&lt;WorkflowOrdering&gt; to fill data into.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        public static TList<WorkflowOrdering> Fill(IDataReader reader, TList<WorkflowOrdering> rows, int start, int pageLength)
        {
            NetTiersProvider currentProvider = DataRepository.Provider;
            bool useEntityFactory = currentProvider.UseEntityFactory;
            bool enableEntityTracking = currentProvider.EnableEntityTracking;
            LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
            Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
            
            // advance to the starting row
            for (int i = 0; i < start; i++)
            {
                if (!reader.Read()) 
                    return rows; // not enough rows, just return
            }
            for (int i = 0; i < pageLength; i++)
            {
                if (!reader.Read()) 
                    break; // we are done
                	// The key stays null when the entity factory is off.
                	string key = null;
				WorkflowOrdering c = null;
        	
				if (useEntityFactory)
				{
					// The tracking key is the type name and WorkflowId, for example
					// "WorkflowOrdering|5". It must match the key built elsewhere for the same
					// row, or the cached instance is not found.
					key = new System.Text.StringBuilder("WorkflowOrdering")
					.Append("|").Append((System.Int16)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<WorkflowOrdering>(
						key.ToString(), // EntityTrackingKey
						"WorkflowOrdering",	//Creational Type
						entityCreationFactoryType,	// Factory used to create entity
						enableEntityTracking); // Should use tracking
				}
				else
				{
					c = new WorkflowOrdering();
				}
				
				// Without tracking every row is loaded. With tracking, a new (Added) entity is
				// always loaded; otherwise PreserveChanges reloads only Unchanged entities and
				// DiscardChanges reloads only changed ones. An Unchanged entity under
				// DiscardChanges keeps its cached values.
				if(!enableEntityTracking || c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					// Columns are read by position, so the query must return WorkflowId, then
					// Ordering.
					c.WorkflowId = (System.Int16)reader[0];
					// The original WorkflowId records the key as read, so a later update can find
					// the row after the key is changed in memory.
					c.OriginalWorkflowId = c.WorkflowId;
					c.Ordering = (System.Int16)reader[1];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when loading was skipped, so a tracked entity can hold
				// cached values rather than the values in this row.
				rows.Add(c);
            }
            return rows;
        }

        #region RefreshEntity
        
			/// <summary>
			/// Refreshes the <see cref="WorkflowOrdering"/> object.
			/// </summary>
			/// <param name="reader">IDataReader to load data from.</param>
			/// <param name="entity">Entity to refresh.</param>
			public static void RefreshEntity(IDataReader reader, WorkflowOrdering entity)
        {
            // With no row available the entity is left as it was.
            if (!reader.Read()) return;
            
            entity.WorkflowId = (System.Int16)reader[0];
			entity.OriginalWorkflowId = (System.Int16)reader["WorkflowId"];
			entity.Ordering = (System.Int16)reader[1];
            
            entity.AcceptChanges();
        }
			
			
			/// <summary>
			/// Refreshes the <see cref="WorkflowOrdering"/> object.
			/// </summary>
			/// <param name="dataSet">The Dataset to load the object from.</param>
			/// <param name="entity">The object to load with data.</param>
			public static void RefreshEntity(DataSet dataSet, WorkflowOrdering entity)
        {
        	// Only the first row of the first table is used; an empty table throws.
        	DataRow dataRow = dataSet.Tables[0].Rows[0];
        	
        	entity.WorkflowId = (System.Int16)dataRow["WorkflowId"];
			entity.OriginalWorkflowId = (System.Int16)dataRow["WorkflowId"];
			entity.Ordering = (System.Int16)dataRow["Ordering"];
			entity.AcceptChanges();
        }
        
        #endregion
        
        #endregion

        #region DeepLoad

        /// <summary>
        /// Deep Loads the <see cref="IWorkflowOrdering"/> object and all of the objects <see cref="IWorkflowOrdering"/> object that it references.
        /// </summary>
        /// <param name="transactionManager">The transaction manager.</param>
        /// <param name="entity">Entity to load.</param>
        /// <param name="deep">If true, deep loaded the foreign keys (1:1, 1:n, n:n) relations</param>
        /// <param name="deepLoadType">DeepLoad Type (Included or Excluded)</param>
		/// <param name="childTypes">
        /// Type of Child Objects to Include or Exclude from the Load Process
		/// </param>
        /// <param name="innerList">A Hashtable of Deep Loaded objects in the current Deep Load operation.</param>
        public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowOrdering entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
        {
        	if(entity == null)
				return;
			#region WorkflowIdSource  - ManyToOne
			// The workflow is loaded only when CanDeepLoad allows it and none is set yet.
			if (CanDeepLoad(entity, "Workflow|WorkflowIdSource", deepLoadType, innerList) && entity.WorkflowIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.WorkflowId;
				// The entity cache is checked first; the database is queried only when the entity
				// is not found there.
				MeltaRex.NetTiers.Entities.Workflow tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.Workflow>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.Workflow), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.WorkflowIdSource = tmpEntity;
				else
					entity.WorkflowIdSource = DataRepository.WorkflowProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);
				
				if (deep && entity.WorkflowIdSource != null)
				{
					// SkipChildren is set for the nested load and then cleared.
					innerList.SkipChildren = true;
					DataRepository.WorkflowProvider.DeepLoad(transactionManager, entity.WorkflowIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//Fire all DataSource Events
			Dictionary<string, KeyValuePair<Delegate, object>> eventDelegates = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in eventDelegates.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			eventDelegates = null;
        }
        #endregion

		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.WorkflowOrdering object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="IWorkflowOrdering"/> instance</param>
		/// <param name="deepSaveType">Type of child property (<see cref="DeepSaveType.IncludeChildren"/> or <see cref="DeepSaveType.ExcludeChildren"/>) to Save.</param>
        /// <param name="childTypes">
        /// Type of Child Objects to Include or Exclude from the Save Process
		/// </param>
        /// <param name="innerList">A Hashtable of Deep Loaded objects in the current Deep Load operation.</param>
		/// <returns>Returns true if save succeeded.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowOrdering entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			
			if (entity == null)
			{
				return false;
			}
			
			#region WorkflowIdSource
			if (CanDeepSave(entity, "Workflow|WorkflowIdSource", deepSaveType, innerList) && entity.WorkflowIdSource != null)
			{
				// The workflow is saved first and its key is copied back, so this row uses the key
				// it was stored under.
				DataRepository.WorkflowProvider.Save(transactionManager, entity.WorkflowIdSource);
				entity.WorkflowId = entity.WorkflowIdSource.WorkflowId;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not already saved in delete mode 
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			//Fire all DataSource Events
			Dictionary<string, KeyValuePair<Delegate, object>> eventDelegates = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in eventDelegates.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			eventDelegates = null;
			
			// True is returned for any entity that is not null; the results of the Save calls are
			// not checked.
			return true;
		}
		
 		#endregion
		 	
	}//End of class
	
	#region WorkflowOrderingFilterBuilder

	/// <summary>
	/// Represents a "WorkflowOrdering"	table
	///	holded by a SQL compliant datasource. 
	/// Allow you to build filter and sort for your SQL query. 
	///</summary>
	[CLSCompliant(true)] 
	public class WorkflowOrderingFilterBuilder : SqlFilterBuilder<WorkflowOrderingColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowOrderingFilterBuilder</c> class.
		/// </summary>
		public WorkflowOrderingFilterBuilder() : base()	{ }

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowOrderingFilterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		public WorkflowOrderingFilterBuilder(bool ignoreCase) : base(ignoreCase)	{ }

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowOrderingFilterBuilder</c> class.
		/// </summary>		
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		/// <param name="useAnd">This parameter specify how to combine the comparaisons. (false=OR, true=AND)</param>
		public WorkflowOrderingFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)	{ }
		#endregion Constructors
	}//End of class

	#endregion WorkflowOrderingFilterBuilder

	#region WorkflowOrderingParameterBuilder
	
	/// <summary>
	/// Represents a "WorkflowOrdering"	table
	///	holded by a SQL compliant datasource. 
	/// Allow you to build parameter collection for your SQL query.
	/// Use a <see cref="SqlFilterParameter"/> object to build your parameters. 
	///</summary>
	[CLSCompliant(true)]
	public class WorkflowOrderingParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowOrderingColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowOrderingParameterBuilder</c> class.
		/// </summary>
		public WorkflowOrderingParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowOrderingParameterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		public WorkflowOrderingParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowOrderingParameterBuilder</c> class.
		/// </summary>		
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		/// <param name="useAnd">This parameter specify how to combine the comparaisons. (false=OR, true=AND)</param>
		public WorkflowOrderingParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}//End of class

	#endregion WorkflowOrderingParameterBuilder
} // end namespace
