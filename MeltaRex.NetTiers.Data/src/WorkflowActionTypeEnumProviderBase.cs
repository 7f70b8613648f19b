#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	///This class is the base class for any <see cref="WorkflowActionTypeEnumProviderBase"/> implementation.
	///</summary>
	
	public abstract class WorkflowActionTypeEnumProviderBase : WorkflowActionTypeEnumProviderBaseCore
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumProviderBase"/> class.
		/// </summary>
		protected WorkflowActionTypeEnumProviderBase() : base() {}
		#endregion
	} // end class - WorkflowActionTypeEnumProviderBase
	
	///<summary>
	///This class is the base class for any <see cref="WorkflowActionTypeEnumProviderBaseCore"/> implementation.
	///</summary>
	public abstract class WorkflowActionTypeEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum, MeltaRex.NetTiers.Entities.WorkflowActionTypeEnumKey>
	{	
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumProviderBaseCore"/> class.
		/// </summary>
		protected WorkflowActionTypeEnumProviderBaseCore() : base() {}
		#endregion
		

		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _actionTypeEnumId);
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionTypeEnumKey key)
		{
			// Forwards to the id overload, which the concrete provider implements.
			return Delete(transactionManager, key.ActionTypeEnumId);
		} 
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int16 _actionTypeEnumId)
		{
			// A null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, _actionTypeEnumId);
		}
		
		#endregion Delete Methods
			
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get By Index Functions
		
		#endregion	
		
		#region Get Paged Methods
		
		
		#endregion
		
		#region Get By Foriegn Key Functions
		#endregion
		
		#region Get By Primary Key Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionTypeEnumKey key, int start, int pageLength)
		{
			// A primary-key lookup returns at most one entity, and start and pageLength are passed
			// on unchanged.
			return GetByActionTypeEnumId(transactionManager, key.ActionTypeEnumId, start, pageLength);
		}		
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum GetByActionTypeEnumId(System.Int16 _actionTypeEnumId)
		{
			// The -1 is only a placeholder, because an out argument needs a variable. The callee
			// overwrites it, and the value is discarded.
			int count = -1;
			// Start 0 with pageLength int.MaxValue reads every row the query returns.
			return GetByActionTypeEnumId(null,_actionTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum GetByActionTypeEnumId(System.Int16 _actionTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionTypeEnumId(null, _actionTypeEnumId, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId)
		{
			int count = -1;
			return GetByActionTypeEnumId(transactionManager, _actionTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionTypeEnumId(transactionManager, _actionTypeEnumId, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum GetByActionTypeEnumId(System.Int16 _actionTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByActionTypeEnumId(null, _actionTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionTypeEnumId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId, int start, int pageLength, out int count);

		#endregion

		#region Helper Functions
		
		#region Fill
		
		/// <summary>
		/// Fills a <see cref="TList{WorkflowActionTypeEnum}"/> With the Entity fetched from the data source.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList{WorkflowActionTypeEnum}"/> with the Entity fetched from the data source.</returns>
		public static TList<WorkflowActionTypeEnum> Fill(IDataReader reader, TList<WorkflowActionTypeEnum> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
            LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// The first start rows are read and discarded. If the reader runs out during this
				// skip, the list comes back without any rows added. For example, start 20 against
				// 15 rows adds nothing.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added after the skip, and fewer if the reader ends
			// first. Callers pass int.MaxValue to mean every remaining row.
			for (int i = 0; i < pageLength; i++) 
			{
				if (!reader.Read())
					break; // we are done
					
				// The key stays null when the entity factory is off, so EntityTrackingKey is then
				// set to null below.
				string key = null;
				
				MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("WorkflowActionTypeEnum")
					.Append("|").Append((System.Int16)reader[((int)WorkflowActionTypeEnumColumn.ActionTypeEnumId - 1)]).ToString();
					// With tracking on, this can return an instance that already exists for the
					// same key instead of a new one. That is why the state check below decides
					// whether to overwrite it.
					c = EntityManager.LocateOrCreate<WorkflowActionTypeEnum>(
					key.ToString(), // EntityTrackingKey
					"WorkflowActionTypeEnum",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?					
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum();
				}
				
				// Values from the reader are written only in four cases: tracking is off, the
				// entity is newly Added, the policy is PreserveChanges and the entity is
				// Unchanged, or the policy is DiscardChanges and the entity has local changes. In
				// every other case the tracked instance keeps its current values, but it is still
				// added to the result list.
				if (!enableEntityTracking || (enableEntityTracking && c.EntityState == EntityState.Added) || (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				{
					// Entity events are suppressed while the columns are copied in, so that
					// loading is not reported as user edits. They are re-enabled after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					c.ActionTypeEnumId = (System.Int16)reader[((int)WorkflowActionTypeEnumColumn.ActionTypeEnumId - 1)];
					// The original key is kept apart from the current key, so that a later change
					// to the id can still locate the stored row.
					c.OriginalActionTypeEnumId = c.ActionTypeEnumId;
					// A NULL in the Name column becomes a null string rather than DBNull.
					c.Name = (reader.IsDBNull(((int)WorkflowActionTypeEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowActionTypeEnumColumn.Name - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as Unchanged. Without it, a
					// later save would treat the loaded row as modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}

				rows.Add(c);
			}
			return rows;
		}
		
		#endregion Fill
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum"/> object using a <see cref="System.Data.IDataReader"/> object.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(IDataReader reader, WorkflowActionTypeEnum entity)
		{
			// When the reader has no row, the entity is left exactly as it was and is not reset.
			if (!reader.Read())
				return;
			
			entity.ActionTypeEnumId = (System.Int16)reader[((int)WorkflowActionTypeEnumColumn.ActionTypeEnumId - 1)];
			// The original id here is read by column name, while the current id is read by
			// ordinal. Both must refer to the same column for the two values to match.
			entity.OriginalActionTypeEnumId = (System.Int16)reader["ActionTypeEnumId"];
			entity.Name = (reader.IsDBNull(((int)WorkflowActionTypeEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowActionTypeEnumColumn.Name - 1)];
			entity.AcceptChanges();
		}
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum"/> object using a <see cref="System.Data.DataSet"/> object.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> object to read from.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, WorkflowActionTypeEnum entity)
		{			
			// Only the first row of the first table is used. An empty DataSet or an empty table
			// makes this indexing throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ActionTypeEnumId = (System.Int16)dataRow["ActionTypeEnumId"];
			entity.OriginalActionTypeEnumId = (System.Int16)dataRow["ActionTypeEnumId"];
			entity.Name = (System.Convert.IsDBNull(dataRow["Name"]))?null:(System.String)dataRow["Name"];
			// The refreshed values become the new baseline, so the entity is Unchanged afterwards.
			entity.AcceptChanges();
		}
		#endregion
		
		#endregion
		
		#region DeepLoad
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child <see cref="IEntityId"/> type property collections for this <see cref="MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum"/> object.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum"/> object to load.</param>
		/// <param name="deep">Boolean flag used to determine how deep to load nested property collections.
		/// The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum"/> object's first-level property collections will always be loaded. Set the <paramref name="deep"/> argument to <c>true</c> to deep load nested collections one-level deep.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method used to load the collection.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Entities types to Include or Exclude from Load, used along with <see cref="DeepLoadType"/>.
		/// </param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, and nothing is loaded.
			if(entity == null)
				return;

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region WorkflowActionEnumCollection
			if (CanDeepLoad(entity, "List<WorkflowActionEnum>|WorkflowActionEnumCollection", deepLoadType, innerList))
			{
				// With CanDeepLoad true, the child actions are fetched by this type's id, and the
				// collection is always replaced, even when the query returns nothing.
				entity.WorkflowActionEnumCollection = DataRepository.WorkflowActionEnumProvider.GetByActionTypeEnumId(transactionManager, entity.ActionTypeEnumId);

				// Nested loading is only queued when deep is set and at least one child came back,
				// so an empty collection never starts a further load.
				if (deep && entity.WorkflowActionEnumCollection.Count > 0)
				{
					deepHandles.Add("WorkflowActionEnumCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowActionEnum >) DataRepository.WorkflowActionEnumProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowActionEnumCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			// Load the collected child entities.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Queued loads run only after every collection has been assigned. Each handle is
				// invoked with the argument array stored alongside it, in the order of the
				// delegate's parameters.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion
		
		#region DeepSave
		
		/// <summary>
		/// Deep Save the entire object graph of the WorkflowActionTypeEnum object with criteria based of the child 
		/// collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object. </param>
		/// <param name="entity">The <see cref="WorkflowActionTypeEnum"/> object to save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method used to save the object.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/>(s) Array Include or Exclude from collection, specified by <see cref="DeepSaveType"/>.
		/// </param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		/// Note: 
		/// <list type="bullet">
		/// <item>In Full Deep Save, the Provider is responsible for setting the Primary Key in the Parent table while it is inserting the Child entity.</item>
		/// </list> 
		/// </remarks>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionTypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing, and false is returned.
			if(entity == null)
				return false;
			
				// A live parent is saved before its children, so the children can take its key as
				// their foreign key. A parent marked deleted is saved only at the end, after its
				// children.
				if (!entity.IsDeleted)
					this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region WorkflowActionEnumCollection

			if (CanDeepSave(entity.WorkflowActionEnumCollection, "List<WorkflowActionEnum>|WorkflowActionEnumCollection", deepSaveType, innerList))
			{
				// Update the values of foreign key property.
				foreach(WorkflowActionEnum item in entity.WorkflowActionEnumCollection)
				{
				
					// It may be necessary to update the FK property of the child object since we don't do auto updates of FK & PK values from referenced objects.
					if (item.ActionTypeEnumIdSource != null)
					{
						// Foreign keys are not updated automatically from referenced objects. A
						// child that has its own source object takes the id from that source; any
						// other child takes the parent's id.
						item.ActionTypeEnumId = item.ActionTypeEnumIdSource.ActionTypeEnumId;
					}
					else
					{
						item.ActionTypeEnumId = entity.ActionTypeEnumId;
					}
				}

				// Children are also saved when the collection holds only deleted items, so that
				// removals still reach the data source. An empty collection with no deletions is
				// skipped.
				if (entity.WorkflowActionEnumCollection.Count > 0 || entity.WorkflowActionEnumCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowActionEnumCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowActionEnum >) DataRepository.WorkflowActionEnumProvider.DeepSave,
					new object[] { transactionManager, entity.WorkflowActionEnumCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			// Save the collected child entities.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Child saves run after every foreign key has been set. Moving this loop earlier
				// would save children with stale parent ids.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			deepHandles = null;
			
			// True is returned whenever the entity is non-null. Failures surface as exceptions
			// from the save calls, not through this value.
			return true;
		}
		#endregion
	} // end class
	
	#region WorkflowActionTypeEnumFilterBuilder
	
	///<summary>
	///An instance of this class is used to generate Filter Conditions at execution time, and when passing parameters to avoid SQL Injection.
	///</summary>
	[System.CLSCompliant(true)]
	public class WorkflowActionTypeEnumFilterBuilder : SqlFilterBuilder<WorkflowActionTypeEnumColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumFilterBuilder"/> class.
		/// </summary>
		public WorkflowActionTypeEnumFilterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		public WorkflowActionTypeEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		/// <param name="useAnd"><c>True</c> to use AND; <c>false</c> to use OR.</param>
		public WorkflowActionTypeEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
		#endregion Constructors

	}
	
	#endregion WorkflowActionTypeEnumFilterBuilder
	
	#region WorkflowActionTypeEnumParameterBuilder
	
	///<summary>
	///An instance of this class is used to generate Parameterized Filter Conditions at execution time.
	///</summary>
	[System.CLSCompliant(true)]
	public class WorkflowActionTypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionTypeEnumColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumParameterBuilder"/> class.
		/// </summary>
		public WorkflowActionTypeEnumParameterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		public WorkflowActionTypeEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		/// <param name="useAnd"><c>True</c> to use AND; <c>false</c> to use OR.</param>
		public WorkflowActionTypeEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }

		#endregion Constructors
	}
	#endregion WorkflowActionTypeEnumParameterBuilder
	
	#region WorkflowActionTypeEnumSortBuilder
	
	///<summary>
	///An instance of this class is used to generate SQL Order By Conditions at execution time.
	///</summary>
	[System.CLSCompliant(true)]
	public class WorkflowActionTypeEnumSortBuilder : SqlSortBuilder<WorkflowActionTypeEnumColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionTypeEnumSortBuilder"/> class.
		/// </summary>
		public WorkflowActionTypeEnumSortBuilder() : base() {}
		
		#endregion Constructors
	}
	#endregion WorkflowActionTypeEnumSortBuilder

} // end namespace
