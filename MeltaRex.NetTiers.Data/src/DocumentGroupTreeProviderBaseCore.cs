using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#region MeltaRex.NetTiers.Data - DocumentGroupTreeProviderBaseCore

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="DocumentGroupTreeProviderBase"/> implementation.
	/// It exposes a DeepLoad and DeepSave Method that takes in all its external Keys.
	/// </summary>
	public abstract class DocumentGroupTreeProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentGroupTree, MeltaRex.NetTiers.Entities.DocumentGroupTreeKey>
	{
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// This override accepts a <see cref="DocumentGroupTreeKey"/> key.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation successful else false.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTreeKey key)
		{
			// TreeId is the sole primary key column of the key.
			return Delete(transactionManager, key.TreeId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_treeId">.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation successful otherwise false.</returns>
		public bool Delete(System.Byte _treeId)
		{
			// A null transaction manager means the delete is not enlisted in a caller's
			// transaction.
			return Delete(null, _treeId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeId">.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation successful otherwise false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Byte _treeId);
		
		#endregion Delete Methods
		
		#region Get Methods
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentGroupTree Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTreeKey key, int start, int pageLength)
		{
			// start and pageLength pass through to the primary-key lookup.
			return GetByTreeId(transactionManager, key.TreeId, start, pageLength);
		}
		
		#endregion Get Methods
    
		#region Get By Index Functions
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_treeId"></param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentGroupTree</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(System.Byte _treeId)
		{
			// The count is discarded; it only fills the out parameter.
			int count = -1;
			// A start of 0 and int.MaxValue as the page length read every matching row.
			return GetByTreeId(_treeId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_treeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentGroupTree</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(System.Byte _treeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTreeId(_treeId, start, pageLength, out count);
		}
				
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeId"></param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentGroupTree</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(TransactionManager transactionManager, System.Byte _treeId)
		{
			int count = -1;
			return GetByTreeId(transactionManager, _treeId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentGroupTree</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(TransactionManager transactionManager, System.Byte _treeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTreeId(transactionManager, _treeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_treeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentGroupTree</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(System.Byte _treeId, int start, int pageLength, out int count)
		{
			// A null transaction manager runs the lookup without a shared transaction.
			return GetByTreeId(null, _treeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentGroupTree</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(TransactionManager transactionManager, System.Byte _treeId, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions
		
		#region Fill Methods

		/// <summary>
		/// Fill the IList&lt;DocumentGroupTree&gt; With the Results of a DataReader
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object to read records from.</param>
		/// <param name="rows">The collection in which to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<DocumentGroupTree> Fill(IDataReader reader, TList<DocumentGroupTree> rows, int start, int pageLength)
		{
			// Read the provider settings
			NetTiersProvider context = DataRepository.Provider;
			// The settings are captured once, so they stay the same across the page.
			bool useEntityFactory = context.UseEntityFactory;
			bool enableEntityTracking = context.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = context.CurrentLoadPolicy;
			System.Type entityCreationFactoryType = context.EntityCreationalFactoryType;
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Fewer than start rows in the reader returns rows with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// A short reader ends the page early instead of failing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				// The key remains null when the entity factory is disabled.
				string key = null;

				DocumentGroupTree c = null;
				if (useEntityFactory)
				{
					// The ordinal is the enum value minus one. The key looks like
					// "DocumentGroupTree|3", and an existing tracked instance with that key is
					// reused.
					key = new System.Text.StringBuilder("DocumentGroupTree")
					.Append("|").Append((System.Byte)reader[((int)DocumentGroupTreeColumn.TreeId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentGroupTree>(
					key.ToString(), 
					"DocumentGroupTree", 
					entityCreationFactoryType, 
					enableEntityTracking);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentGroupTree();
				}
				
				// The values are overwritten only when tracking is off, the instance is Added, or
				// the load policy allows it. PreserveChanges needs an Unchanged instance, and
				// DiscardChanges needs a changed one.
				if (!enableEntityTracking ||
					(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking &&
					((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)
					))
				{
					
					// Events are suppressed during population so that loading is not reported as
					// an edit.
					c.SuppressEntityEvents = true;
					c.TreeId = (System.Byte)reader[((int)DocumentGroupTreeColumn.TreeId - 1)];
					// Both name columns are cast without a DBNull check and must be non-null.
					c.TreeSystemName = (System.String)reader[((int)DocumentGroupTreeColumn.TreeSystemName - 1)];
					c.TreeDisplayName = (System.String)reader[((int)DocumentGroupTreeColumn.TreeDisplayName - 1)];
					c.EntityTrackingKey = key;
					// The loaded values become the unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The row is added whether or not its values were applied.
				rows.Add(c);
			}
			return rows;
		}
		#endregion
	
		#region RefreshEntity methods

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object using the supplied <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object to get data from.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentGroupTree object to refresh.</param>
		/// <remarks> 
		/// After this call completes the properties on the supplied MeltaRex.NetTiers.Entities.DocumentGroupTree object will contain
		/// the current data corresponding to the database row addressed by the MeltaRex.NetTiers.Entities.DocumentGroupTree's PK. This can be useful 
		/// when you need to refresh a business object after some external process has caused the underlying
		/// row in the database to change.
		/// </remarks>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			// An empty reader leaves the entity untouched.
			if (!reader.Read()) 
				return;
			
			entity.TreeId = (System.Byte)reader[((int)DocumentGroupTreeColumn.TreeId - 1)];
			entity.TreeSystemName = (System.String)reader[((int)DocumentGroupTreeColumn.TreeSystemName - 1)];
			entity.TreeDisplayName = (System.String)reader[((int)DocumentGroupTreeColumn.TreeDisplayName - 1)];
			// Any unsaved edits are discarded along with the refresh.
			entity.AcceptChanges();
			
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object using the supplied <see cref="DataSet"/> object.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> object to get data from.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentGroupTree object to refresh.</param>
		/// <remarks> 
		/// After this call completes the properties on the supplied MeltaRex.NetTiers.Entities.DocumentGroupTree object will contain
		/// the current data corresponding to the database row addressed by the MeltaRex.NetTiers.Entities.DocumentGroupTree's PK. This can be useful 
		/// when you need to refresh a business object after some external process has caused the underlying
		/// row in the database to change.
		/// </remarks>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			// The first row of the first table must exist, or this throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// The DataSet is read by database column names such as "Tree_ID", not by the property
			// names.
			entity.TreeId = (System.Byte)dataRow["Tree_ID"];
			entity.TreeSystemName = (System.String)dataRow["Tree_System_Name"];
			entity.TreeDisplayName = (System.String)dataRow["Tree_Display_Name"];
			entity.AcceptChanges();
		}
		#endregion
	
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in the object.
		/// The collections will be N-levels deep based on the DeepLoadType
		/// specified.  
		/// 
		/// Use the DeepLoadType enumeration parameter to specify which 
		///	child property collections to include in DeepLoad versus exclude.
		///	The child types are based on EntityName Generated classes, located 
		///	... for custom DeepLoad Methods.
		///	
		///	You can exclude/include objects of a certain type and level that are
		///	specified in the Exclude/Include list ... array with the DeepLoad
		///	type. For example: If you do a DeepLoopType.EntireGraph type load and
		///	specify exclude types of: type1Collection, type2Collection then it will
		///	load all child objects except for those objects in the excluded list
		///	collections.
		///	</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The target business object.</param>
		/// <param name="deep">Whether we should recurse down through all available child child properties.</param>
		/// <param name="deepLoadType">Type of deep load operation.  Whether it is inclusive or exclusive of certain child properties.</param>
		/// <param name="childTypes">The child types to exlude or include.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTree entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns without doing anything.
			if (entity == null)
				return;
			
			// Child loads are deferred until this entity's collection is set, and each name may be
			// queued once.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<DocumentGroupNode>
			// Deep Load Child Property<DocumentGroupNode>
			// Type: TList<DocumentGroupNode>
			// Fk_DocumentGroupNode_Document_Group_Tree
			if (CanDeepLoad(entity, "List<DocumentGroupNode>|DocumentGroupNodeCollection", deepLoadType, innerList))
			{
				// The direct nodes are fetched even when deep is false.
				entity.DocumentGroupNodeCollection = DataRepository.DocumentGroupNodeProvider.GetByTreeId(transactionManager, entity.TreeId);

				// The nodes are recursed into only when deep is set and nodes exist.
				if (deep && entity.DocumentGroupNodeCollection.Count > 0)
				{
					deepHandles.Add("DocumentGroupNodeCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<MeltaRex.NetTiers.Entities.DocumentGroupNode>) DataRepository.DocumentGroupNodeProvider.DeepLoad,
						new object[] { transactionManager, entity.DocumentGroupNodeCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			
			#region ListDeepLoad
			
			// Call the deep handles.
			// Children and Grandchildren will use our source's transaction instead
			// of creating their own. Child objects may be coming from a different datasource
			// that our original parent.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// The queued loads share this call's transaction manager and DeepSession.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			#endregion
			
			// Release the deep handles
			deepHandles = null;
		}

		///<summary>
		/// Deep Save the entire object graph - only N Levels Deep based on the DeepSaveType Behavior.
		///</summary>
		/// <remarks>
		/// Use this method to Save the child property collections in the appropriate order based on 
		/// its internal IEntity-Child property. Potential children types are based on Generated Classes with the SqlEntityProvider naming convention Override 
		/// for DeepSave...
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The target business object.</param>
		/// <param name="deepSaveType">Behavior colletions to include or exclude in the deep save operation.</param>
		/// <param name="childTypes">The child types to exlude or include.</param>
		/// <param name="innerList"></param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTree entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false.
			if (entity == null) return false;

			// A live tree is saved first, so its TreeId is final before the nodes are keyed to it.
			if (!entity.IsDeleted)
				Save(transactionManager, entity); // Save the object before its children

			// Nothing resets retVal, so a non-null call always returns true.
			bool retVal = true;

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<DocumentGroupNode>
			// Save Child Collection<DocumentGroupNode>
			// Type: TList<DocumentGroupNode>
			// Fk_DocumentGroupNode_Document_Group_Tree
			if (CanDeepSave(entity.DocumentGroupNodeCollection, "List<DocumentGroupNode>|DocumentGroupNodeCollection", deepSaveType, innerList)) 
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (MeltaRex.NetTiers.Entities.DocumentGroupNode child in entity.DocumentGroupNodeCollection)
				{
					// A node's attached tree source wins over this tree's TreeId.
					if(child.TreeIdSource != null)
						child.TreeId = child.TreeIdSource.TreeId;
					else
						child.TreeId = entity.TreeId;
					
				}
				
				// Removed nodes alone are enough to queue the save, so their deletes reach the
				// database.
				if (entity.DocumentGroupNodeCollection.Count > 0 || entity.DocumentGroupNodeCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentGroupNodeCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<MeltaRex.NetTiers.Entities.DocumentGroupNode>) DataRepository.DocumentGroupNodeProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentGroupNodeCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			
			#region ListDeepSave

			// Call the deep handles.
			// Children and Grandchildren will use our source's transaction instead
			// of creating their own. Child objects may be coming from a different datasource
			// that our original parent.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Node saves run in this call's transaction and DeepSession.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			#endregion

			// A deleted tree is removed only after its nodes have been processed.
			if (entity.IsDeleted)
				Save(transactionManager, entity); // Delete the object after its children

			// Release the deep handles
			deepHandles = null;

			return retVal;
		}	
		#endregion
	}
}

#endregion
