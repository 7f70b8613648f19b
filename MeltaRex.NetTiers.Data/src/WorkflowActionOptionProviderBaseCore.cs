#region Using directives

using System;
using System.Data;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionOptionProviderBase"/> implementation.
	/// It exposes predefined Select By and Delete By functions corresponding to common uses cases based on primary keys or any unique indexes.
	/// Please use this class when you want to extend the <see cref="WorkflowActionOptionProviderBase"/> class.
	///</summary>
	public abstract class WorkflowActionOptionProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowActionOption, MeltaRex.NetTiers.Entities.WorkflowActionOptionKey>
	{
		#region Variable Declarations
		#endregion
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="_actionId"></param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionId(System.Int16 _actionId)
		{
			// The count is discarded. Starting at 0 with int.MaxValue means every matching row is
			// returned.
			int count = -1;
			return GetByActionId(_actionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionId"></param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionId(TransactionManager transactionManager, System.Int16 _actionId)
		{
			int count = -1;
			return GetByActionId(transactionManager, _actionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionId(TransactionManager transactionManager, System.Int16 _actionId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionId(transactionManager, _actionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionId(System.Int16 _actionId, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager means the call runs outside any caller-supplied
			// transaction.
			return GetByActionId(null, _actionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionId(System.Int16 _actionId, int start, int pageLength, out int count)
		{
			return GetByActionId(null, _actionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionId(TransactionManager transactionManager, System.Int16 _actionId, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionOptionEnumId(System.Int16 _actionOptionEnumId)
		{
			// As with GetByActionId, this overload returns every matching row and ignores the
			// total count.
			int count = -1;
			return GetByActionOptionEnumId(_actionOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionEnumId"></param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionOptionEnumId(TransactionManager transactionManager, System.Int16 _actionOptionEnumId)
		{
			int count = -1;
			return GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionOptionEnumId(TransactionManager transactionManager, System.Int16 _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionOptionEnumId(System.Int16 _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionEnumId(null, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionOptionEnumId(System.Int16 _actionOptionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionOptionEnumId(null, _actionOptionEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets TList&lt;WorkflowActionOption&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///	<returns>Returns a typed collection of WorkflowActionOption objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<WorkflowActionOption> GetByActionOptionEnumId(TransactionManager transactionManager, System.Int16 _actionOptionEnumId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOptionKey key)
		{
			// The composite key reduces to the single ActionOptionId column.
			return Delete(transactionManager, key.ActionOptionId);
		}

		#region DeleteByActionOptionId

		/// <summary>
		///  This method performs a delete operation based on the index defined by the id. (ActionOptionId)
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _actionOptionId);

		/// <summary>
		///  This method performs a delete operation based on the index defined by the id. (ActionOptionId)
		/// </summary>
		/// <param name="_actionOptionId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _actionOptionId)
		{
			return Delete(null, _actionOptionId);
		}
				
		#endregion DeleteByActionOptionId
		
		#endregion	
		
		#region Get By Key

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowActionOption Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOptionKey key, int start, int pageLength)
		{
			// The start and pageLength values are passed on to the lookup by primary key, which
			// returns at most one entity.
			return GetByActionOptionId(transactionManager, key.ActionOptionId, start, pageLength);
		}

		#endregion
		
		#region GetBy Index Functions
		
		#region GetByActionOptionId
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.WorkflowActionOption object from the DataSource based on its primary key.
		///		Return null if no record is found.
		/// </summary>
		///<returns>A <see cref="WorkflowActionOption"/> object.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOption GetByActionOptionId(System.Int16 _actionOptionId)
		{
			// This returns a single entity, or null when no row has this primary key.
			int count = -1;
			return GetByActionOptionId(_actionOptionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.WorkflowActionOption object from the DataSource based on its primary key.
		///		Return null if no record is found.
		/// </summary>
		///<returns>A <see cref="WorkflowActionOption"/> object.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOption GetByActionOptionId(System.Int16 _actionOptionId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionId(null, _actionOptionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.WorkflowActionOption object from the DataSource based on its primary key.
		///		Return null if no record is found.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<returns>A <see cref="WorkflowActionOption"/> object.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOption GetByActionOptionId(TransactionManager transactionManager, System.Int16 _actionOptionId)
		{
			int count = -1;
			return GetByActionOptionId(transactionManager, _actionOptionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.WorkflowActionOption object from the DataSource based on its primary key.
		///		Return null if no record is found.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<returns>A <see cref="WorkflowActionOption"/> object.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOption GetByActionOptionId(TransactionManager transactionManager, System.Int16 _actionOptionId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionId(transactionManager, _actionOptionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.WorkflowActionOption object from the DataSource based on its primary key.
		///		Return null if no record is found.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///<returns>A <see cref="WorkflowActionOption"/> object.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowActionOption GetByActionOptionId(TransactionManager transactionManager, System.Int16 _actionOptionId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a MeltaRex.NetTiers.Entities.WorkflowActionOption object from the DataSource based on its primary key.
		///		Return null if no record is found.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///<returns>A <see cref="WorkflowActionOption"/> object.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOption GetByActionOptionId(System.Int16 _actionOptionId, int start, int pageLength, out int count)
		{
			return GetByActionOptionId(null, _actionOptionId, start, pageLength, out count);
		}
				
		#endregion GetByActionOptionId
		
		#endregion
		
		#region Fill Methods
		#endregion
		
		#region Helper Functions
		
		/// <summary>
		///		Fills a TList&lt;WorkflowActionOption&gt; from a TList&lt;WorkflowActionOption&gt; using paging.
		/// </summary>
		/// <param name="rows">The recordset not yet filtered by the paging directive.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>The list of entities .</returns>
		public static TList<WorkflowActionOption> Fill(IDataReader reader, TList<WorkflowActionOption> rows, int start, int pageLength)
		{
			// The provider settings are read once before the loop, so every row on this page uses
			// the same factory, tracking and load-policy settings.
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
			// With pageLength set to int.MaxValue, as the overloads without paging pass, this loop
			// runs until the reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				string key = null;
				
				MeltaRex.NetTiers.Entities.WorkflowActionOption c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name plus the value of column 3
					// (ActionOptionId), for example "WorkflowActionOption|7". Rows with the same
					// ActionOptionId therefore resolve to the same tracked instance, so column 3
					// must stay the primary key in the result set.
					key = new System.Text.StringBuilder("WorkflowActionOption")
					.Append("|").Append((System.Int16)reader[3]).ToString();
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<WorkflowActionOption>(
					key.ToString(), // EntityTrackingKey
					"WorkflowActionOption",  //Creational Type
					entityCreationFactoryType,  // Entity Creational Factory Type
					enableEntityTracking); // Track this entity?
				}
				else
				{
				 	c = new MeltaRex.NetTiers.Entities.WorkflowActionOption();
				}
				// Fields are copied from the reader only when tracking is off, the entity is new,
				// or the load policy allows it. Under PreserveChanges a tracked entity that the
				// caller has modified keeps its edits, and under DiscardChanges only modified
				// entities are overwritten. Any other case adds the cached instance to the list
				// unchanged.
				if 
					(!enableEntityTracking 
					|| c.EntityState == EntityState.Added
					|| (currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) // preserve changes, only refresh unchanged items
					|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged) // discard changes, reload changed items
					)
				{
					// Events are suppressed while the columns are assigned so that setting each
					// property does not raise change notifications. AcceptChanges then marks the
					// entity as unchanged, so freshly loaded data is not treated as a pending
					// edit.
					c.SuppressEntityEvents = true;
					// The column positions 0 to 3 must match the select order ActionOptionEnumId,
					// Value, ActionId, ActionOptionId. A change in that order makes these casts
					// throw or assign the wrong field.
					c.ActionOptionEnumId = (System.Int16)reader[0];
					// Value is the only nullable column here. A DBNull becomes a null string, and
					// the other columns are cast straight to Int16.
					c.Value = (reader.IsDBNull(1))?null:(System.String)reader[1];
					c.ActionId = (System.Int16)reader[2];
					c.ActionOptionId = (System.Int16)reader[3];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
				c.SuppressEntityEvents = false;
			}
				
                // The entity is added even when the refresh condition was false, so the list
                // always holds one entry per row read.
                rows.Add(c);
            }
            return rows;
		}
		
		/// <summary>
		///		Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.WorkflowActionOption entity)
		{
			// This reads only the first row. If the reader is empty, the entity is left untouched.
			if (!reader.Read())
				return;

			entity.ActionOptionEnumId = (System.Int16)reader[0];
			entity.Value = (reader.IsDBNull(1))?null:(System.String)reader[1];
			entity.ActionId = (System.Int16)reader[2];
			entity.ActionOptionId = (System.Int16)reader[3];
			entity.AcceptChanges();
		}
		
		/// <summary>
		///		Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.WorkflowActionOption entity)
		{
			// This assumes the DataSet has at least one table with at least one row. An empty
			// result throws instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ActionOptionEnumId = (System.Int16)dataRow["ActionOptionEnumId"];
			entity.Value = Convert.IsDBNull(dataRow["Value"]) ? null : (System.String)dataRow["Value"];
			entity.ActionId = (System.Int16)dataRow["ActionId"];
			entity.ActionOptionId = (System.Int16)dataRow["ActionOptionId"];
			entity.AcceptChanges();
		}

		#endregion Helper Functions
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child type of objects based on the same foreign key.  
		/// (Deep Load Only works one level deep on the same key.  it does not chain 
		/// subsequent deep loads.)
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The business entity.</param>
		/// <param name="deep">Deep flag to indicate full load or not.</param>
		/// <param name="deepLoadType">An enumeration of type otherparameter s to let us know which items to include or exclude for deep loading.</param>
		/// <param name="childTypes">undocumented DeepLoad Behavior Change</param>
		/// <param name="innerList">undocumented DeepLoad Behavior Change</param>		
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOption entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
				
			#region ActionIdSource
			// A source that is already set is never reloaded, which prevents extra queries and
			// stops the recursion in the related entities from looping.
			if (CanDeepLoad(entity, "WorkflowAction|ActionIdSource", deepLoadType, innerList) 
				&& entity.ActionIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ActionId;		
				// The tracked-entity cache is checked before the database, so a WorkflowAction
				// already in memory is reused rather than fetched again.
				entity.ActionIdSource = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.WorkflowAction>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.WorkflowAction), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (entity.ActionIdSource == null)
				{
					entity.ActionIdSource = DataRepository.WorkflowActionProvider.GetByActionId(transactionManager, entity.ActionId);
				}
				
				if (deep && entity.ActionIdSource != null)
				{
					// SkipChildren is set only for the duration of the nested DeepLoad and then
					// cleared, so the parent's children are not loaded again from inside the
					// related entity's load.
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionProvider.DeepLoad(transactionManager, entity.ActionIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion
			
			#region ActionOptionEnumIdSource
			if (CanDeepLoad(entity, "WorkflowActionOptionEnum|ActionOptionEnumIdSource", deepLoadType, innerList) 
				&& entity.ActionOptionEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ActionOptionEnumId;		
				entity.ActionOptionEnumIdSource = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (entity.ActionOptionEnumIdSource == null)
				{
					entity.ActionOptionEnumIdSource = DataRepository.WorkflowActionOptionEnumProvider.GetByActionOptionEnumId(transactionManager, entity.ActionOptionEnumId);
				}
				
				if (deep && entity.ActionOptionEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionOptionEnumProvider.DeepLoad(transactionManager, entity.ActionOptionEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion
			// Deep loads of child entities are queued and run only after both parent references
			// above have been resolved.
			Dictionary<string, KeyValuePair<Delegate, object>> tasks = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region WorkflowActionOptionOrdering
			
			if (CanDeepLoad(entity, "WorkflowActionOptionOrdering|WorkflowActionOptionOrdering", deepLoadType, innerList))
			{
				// The ordering record is looked up by this option's ActionOptionId and assigned
				// even when it is null. Unlike the parent sources above, this replaces any value
				// that was already set.
				entity.WorkflowActionOptionOrdering = DataRepository.WorkflowActionOptionOrderingProvider.GetByWorkflowActionOptionId(transactionManager, entity.ActionOptionId);

				if (deep && entity.WorkflowActionOptionOrdering != null)
				{
					tasks.Add("WorkflowActionOptionOrdering", new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<MeltaRex.NetTiers.Entities.WorkflowActionOptionOrdering>) DataRepository.WorkflowActionOptionOrderingProvider.DeepLoad,	new object[] { transactionManager, entity.WorkflowActionOptionOrdering, deep, deepLoadType, childTypes, innerList }));
				}
			}
			#endregion 

			foreach (KeyValuePair<Delegate, object> task in tasks.Values)
			{
				// Each queued task is invoked through DynamicInvoke with its stored argument
				// array. The argument order must match the delegate's parameter list exactly.
				task.Key.DynamicInvoke(task.Value as object[]);
			}
			tasks.Clear();	
			tasks = null;
		}

	
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child type of objects based on the same foreign key.  
		/// (Deep Save Only works one level deep on the same key.  it does not chain 
		/// subsequent deep Save.)
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The <see cref='MeltaRex.NetTiers.Entities.WorkflowActionOption'/> instance.</param>
		/// <param name="deepSaveType">An enumeration of type otherparameter s to let us know which items to include or exclude for deep saveing.</param>
		/// <param name="childTypes">undocumented DeepSave Behavior Change</param>
		/// <param name="innerList">undocumented DeepSave Behavior Change</param>		
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOption entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{

			if (entity == null)
				return false;
			

			#region ActionIdSource
			// Parent records are saved first so that their keys can be copied into this entity's
			// foreign-key columns before the entity itself is saved.
			if (CanDeepSave(entity, "WorkflowAction|ActionIdSource", deepSaveType, innerList) 
				&& entity.ActionIdSource != null)
			{
				DataRepository.WorkflowActionProvider.Save(transactionManager, entity.ActionIdSource);
				// The ActionId is copied back after the save, which picks up a key assigned when
				// the parent was inserted.
				entity.ActionId = entity.ActionIdSource.ActionId;
			}
			#endregion 
			
			#region ActionOptionEnumIdSource
			if (CanDeepSave(entity, "WorkflowActionOptionEnum|ActionOptionEnumIdSource", deepSaveType, innerList) 
				&& entity.ActionOptionEnumIdSource != null)
			{
				DataRepository.WorkflowActionOptionEnumProvider.Save(transactionManager, entity.ActionOptionEnumIdSource);
				entity.ActionOptionEnumId = entity.ActionOptionEnumIdSource.ActionOptionEnumId;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			#region WorkflowActionOptionOrdering
			
			// Deep Save <WorkflowActionOptionOrdering> 
			Dictionary<string, KeyValuePair<Delegate, object>> tasks = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region WorkflowActionOptionOrdering
			
			// The check receives the child entity itself, which may be null. The null test below
			// guards the actual save.
			if (CanDeepSave(entity.WorkflowActionOptionOrdering, "WorkflowActionOptionOrdering|WorkflowActionOptionOrdering", deepSaveType, innerList))
			{
				if (entity.WorkflowActionOptionOrdering != null)
				{
					// The child's foreign key is set from this entity's ActionOptionId only after
					// the root has been saved, so it gets the key that the save produced.
					entity.WorkflowActionOptionOrdering.WorkflowActionOptionId = entity.ActionOptionId;
					tasks.Add("WorkflowActionOptionOrdering", new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<MeltaRex.NetTiers.Entities.WorkflowActionOptionOrdering>) DataRepository.WorkflowActionOptionOrderingProvider.DeepSave,	new object[] { transactionManager, entity.WorkflowActionOptionOrdering, deepSaveType, childTypes, innerList }));
				}
			}
			#endregion 

			foreach (KeyValuePair<Delegate, object> task in tasks.Values)
			{
				task.Key.DynamicInvoke(task.Value as object[]);
			}
			tasks.Clear();	
			tasks = null;

			// Save Root Entity through Provider, if it was marked as deleted.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			#endregion 
			
			// This returns true whenever entity is not null. The results of the individual saves
			// are not checked.
			return true;
		}
		
		#endregion	
	
	} // end class
} // end namespace
