#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentGroupNodeIconProviderBaseCore

	/// <summary>
	/// This class is the base class for any <see cref="DocumentGroupNodeIconProviderBase"/> implementation.
	/// It exposes the methods to manage the items of DocumentGroupNodeIcon objects.
	/// </summary>
		public abstract class DocumentGroupNodeIconProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon, MeltaRex.NetTiers.Entities.DocumentGroupNodeIconKey>
	{	
		#region Get/Select Methods

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentGroupNodeIcon object.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeIconKey key, int start, int pageLength)
		{
			// The key holds only NodeId, so a lookup by key is a lookup by this single column;
			// paging values pass through as they are.
			return GetByNodeId(transactionManager, key.NodeId, start, pageLength);
		}

        #region GetByNodeId
		/// <summary>
		/// 	Gets a DocumentGroupNodeIcon object from the datasource by NodeId index key.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <returns>Returns a DocumentGroupNodeIcon object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon GetByNodeId(System.Int32 _nodeId)
		{
			int count = -1;
			// The value -1 is only an initial value for the out argument. A start of 0 with a
			// pageLength of int.MaxValue returns every matching row.
			return GetByNodeId(null, _nodeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a DocumentGroupNodeIcon object from the datasource by NodeId index key.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentGroupNodeIcon object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon GetByNodeId(System.Int32 _nodeId, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager means the read does not enlist in a caller's transaction.
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a DocumentGroupNodeIcon object from the datasource by NodeId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <returns>Returns a DocumentGroupNodeIcon object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId)
		{
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a DocumentGroupNodeIcon object from the datasource by NodeId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentGroupNodeIcon object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a DocumentGroupNodeIcon object from the datasource by NodeId index key.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - number of rows that match criteria.</param>
		/// <returns>Returns a DocumentGroupNodeIcon object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon GetByNodeId(System.Int32 _nodeId, int start, int pageLength, out int count)
		{
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets DocumentGroupNodeIcon objects from the datasource by NodeId index key. 
		///		Loads all children and grand children to level specified in parameter.
		/// </summary>
		/// <remarks>
		///		Load behavior can be set through property set for this DAL.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - number of rows that match criteria.</param>
		/// <returns>Returns a DocumentGroupNodeIcon object.</returns>
        public abstract MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId, int start, int pageLength, out int count);
		#endregion

        #endregion

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeIconKey key)
		{
			// The composite key is reduced to NodeId, its only part, before the delete runs.
			return Delete(transactionManager, key.NodeId);
		}

        #region Delete - by NodeId
		/// <summary>
		/// Deletes a row from the DataSource by primary key:  NodeId
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <remarks>This version does not enlist in a transaction</remarks>	
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _nodeId)
		{
			// With a null transaction manager the delete runs outside any caller's transaction.
			return Delete(null, _nodeId);
		}

		/// <summary>
		/// Deletes a row from the DataSource by primary key:  NodeId
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
				public abstract bool Delete(TransactionManager transactionManager, System.Int32 _nodeId);
		#endregion

		#endregion

		#region Helper Functions

		/// <summary>
		/// Fills a typed collection of DocumentGroupNodeIcon objects from a data reader.
		/// </summary>
		/// <param name="reader">The data reader to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the filled collection.</returns>
		public static TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon> rows, int start, int pageLength)
		{
			// The provider settings are read once, so a change to them during the loop has no
			// effect on this fill.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationalFactoryType = currentProvider.EntityCreationalFactoryType;

			// skip the rows before the requested page
			for (int i = 0; i < start; i++)
			{
				// If the reader ends while skipping, the collection comes back unchanged; for
				// example, start 10 with only 4 rows adds nothing.
				if (!reader.Read())
					return rows;
			}

			// Rows before start were already consumed, so at most pageLength further rows are
			// taken from the forward-only reader.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				// The key stays null when the entity factory is off, so those entities carry a
				// null EntityTrackingKey and are never found by the tracking cache.
				string key = null;
				MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the NodeId from column 0, for example
					// "DocumentGroupNodeIcon|7".
					key = new System.Text.StringBuilder("DocumentGroupNodeIcon").Append("|").Append((System.Int32)reader[0]).ToString();
					// With tracking on, an instance already in memory can be returned, so the same
					// node icon row maps to one shared object.
					entity = EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon>(key.ToString(), "DocumentGroupNodeIcon", entityCreationalFactoryType, enableEntityTracking);
				}
				else
				{
					entity = new MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon();
				}

				// Fields are overwritten only when tracking is off, when the instance is new, when
				// PreserveChanges meets an unchanged instance, or when DiscardChanges meets a
				// changed one. In every other case the existing values are kept, but the instance
				// is still returned.
				if (!enableEntityTracking || entity.EntityState == EntityState.Added
					|| (enableEntityTracking
						&& ((currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged)
							|| (currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged))))
				{
					// Events are suppressed so that loading the fields raises no change
					// notifications.
					entity.SuppressEntityEvents = true;
					entity.NodeId = (System.Int32)reader[0];
					// The original key is set to the loaded key so that a later update targets the
					// row as it is stored now.
					entity.OriginalNodeId = entity.NodeId;
					// Both data columns may be NULL in the database; DBNull becomes a null
					// reference rather than causing a failed cast.
					entity.NodeIconData = reader.IsDBNull(1) ? null : (System.Byte[])reader[1];
					entity.DefaultNodeSystemName = reader.IsDBNull(2) ? null : (System.String)reader[2];
					entity.EntityTrackingKey = key;
					// AcceptChanges makes the loaded values the baseline, so the entity is not
					// treated as modified.
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
				}
				rows.Add(entity);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity)
		{
			// Only the first row is used; an empty reader leaves the entity untouched.
			if (!reader.Read())
				return;

			entity.NodeId = (System.Int32)reader[0];
			// The original key is read by name, so the reader must expose a Node_ID column that
			// matches ordinal 0.
			entity.OriginalNodeId = (System.Int32)reader["Node_ID"];
			entity.NodeIconData = reader.IsDBNull(1) ? null : (System.Byte[])reader[1];
			entity.DefaultNodeSystemName = reader.IsDBNull(2) ? null : (System.String)reader[2];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity)
		{
			// The data set must hold at least one table with at least one row, or this index
			// throws; any further rows are ignored.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.NodeId = (System.Int32)dataRow["Node_ID"];
			entity.OriginalNodeId = (System.Int32)dataRow["Node_ID"];
			// Convert.IsDBNull maps a database NULL to a null reference, matching how the reader
			// path treats the same columns.
			entity.NodeIconData = Convert.IsDBNull(dataRow["Node_Icon_Data"]) ? null : (System.Byte[])dataRow["Node_Icon_Data"];
			entity.DefaultNodeSystemName = Convert.IsDBNull(dataRow["Default_Node_System_Name"]) ? null : (System.String)dataRow["Default_Node_System_Name"];
			entity.AcceptChanges();
		}

		#endregion

		#region Deep Load Methods

		/// <summary>
		/// Recursively deep loads all DocumentGroupNodeIcon child associations.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DocumentGroupNodeIcon instance.</param>
		/// <param name="deep">Indicates if properties representing associations are also deep loaded</param>
		/// <param name="deepLoadType">DeepLoad Type (Exclude,Include)</param>
		/// <param name="childTypes">DocumentGroupNodeIcon child types</param>
		/// <param name="innerList">The assocation list to skip.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored without error.
			if (entity == null)
			{
				return;
			}

			#region DocumentGroupNode
			// RelationshipType.One
			if (CanDeepLoad(entity, "DocumentGroupNode|NodeIdSource", deepLoadType, innerList) && entity.NodeIdSource == null)
			{
			    object[] pkItems = new object[1];
				pkItems[0] = entity.NodeId;
				// A node already held by the entity manager is reused first; the database is
				// queried only when none is tracked.
				DocumentGroupNode tmpEntity = EntityManager.LocateEntity<DocumentGroupNode>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentGroupNode), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
					entity.NodeIdSource = tmpEntity;
				else
					entity.NodeIdSource = DataRepository.DocumentGroupNodeProvider.GetByNodeId(transactionManager, entity.NodeId);				

				if (deep && entity.NodeIdSource != null)
				{
					// SkipChildren keeps the nested load from pulling in the node's own children,
					// and it is cleared afterwards so later associations load normally.
					innerList.SkipChildren = true;
					DataRepository.DocumentGroupNodeProvider.DeepLoad(transactionManager, entity.NodeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//used to hold DeferredLoad type listItems in order to call DeepLoad property after.
            Dictionary<string, KeyValuePair<Delegate, object>> deferredList = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// Execute all DeferredLoad items
			foreach (KeyValuePair<Delegate, object> kvp in deferredList.Values)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
			
			deferredList = null;
		}

		/// <summary>
		/// Deep Save the entire object graph of the DocumentGroupNodeIcon object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DocumentGroupNodeIcon instance</param>
		/// <param name="deepSaveType">Type of Deep Save (Insert, Update, None)</param>
		/// <param name="childTypes">DocumentGroupNodeIconChild Types</param>
		/// <param name="innerList">A Hashtable of child types</param>
		/// <returns>Success/failure</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false, the only failure result this method gives.
			if (entity == null)
			{
				return false;
			}

			#region DocumentGroupNode
			// The parent node is saved before this row so that its key exists and can be
			// referenced.
			if (CanDeepSave(entity, "DocumentGroupNode|NodeIdSource", deepSaveType, innerList) && entity.NodeIdSource != null)
			{
				DataRepository.DocumentGroupNodeProvider.Save(transactionManager, entity.NodeIdSource);
				// The saved node's key is copied back so this icon row points to that node.
				entity.NodeId = entity.NodeIdSource.NodeId;
			}
			#endregion 

			// A live entity is saved now, while a deleted one is held back until the end.
			if (!entity.IsDeleted)
			{
				Save(transactionManager, entity);
			
			}
			
			//used to hold DeferredLoad type listItems in order to call DeepLoad property after.
            Dictionary<string, KeyValuePair<Delegate, object>> deferredList = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// Execute all DeferredLoad items
			foreach (KeyValuePair<Delegate, object> kvp in deferredList.Values)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
			// A deleted entity is saved last, after the parent and any deferred items have been
			// processed.
			if(entity.IsDeleted) 
				Save(transactionManager, entity);
			
			deferredList = null;
			return true; 
		}
		#endregion	
	} // end class
	#endregion	
} // end namespace
