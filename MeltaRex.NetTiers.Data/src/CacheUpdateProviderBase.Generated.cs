using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="CacheUpdateProviderBase"/> implementation. It exposes predefined Data Access Methods (DAM), and is intended to be overridden to implements or extend the base functionalities.
	/// You create a single instance of <see cref="DataServiceProviderBase"/> per data table entity. Thus, for multiple entities, you will need to create the same number 
	/// of instance under the same host as <see cref="DataRepository"/>.
	/// 
	/// Note: The custom implemented methods must be placed into <see cref="CacheUpdateProviderBase"/>.
	///</summary>
	public abstract class CacheUpdateProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.CacheUpdate, MeltaRex.NetTiers.Entities.CacheUpdateKey>
	{
		#region Get from Many To Many Relationship Functions
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.CacheUpdate Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdateKey key, int start, int pageLength)
		{
			// The composite key carries only Id, so this delegates to GetById and passes the
			// paging window through unchanged. A null key throws here before any query runs.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		#endregion
		
		#region GetByCacheUpdateTypeEnumId methods

		/// <summary>
		///	Gets CacheUpdate objects from the datasource by CacheUpdateTypeEnumId index.
		/// </summary>
		/// <param name="_cacheUpdateTypeEnumId"></param>		
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count"></param>
		/// <returns>Returns a typed collection of <c><see cref="MeltaRex.NetTiers.Entities"/></c> object.</returns>
		public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(System.Byte _cacheUpdateTypeEnumId, int start, int pageLength, out int count)
		{
			// Passing a null transaction manager runs the lookup outside any caller transaction.
			return GetByCacheUpdateTypeEnumId(null, _cacheUpdateTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets CacheUpdate objects from the datasource by CacheUpdateTypeEnumId index.
		/// </summary>
		/// <param name="_cacheUpdateTypeEnumId"></param>
		/// <returns>Returns a typed collection of <c><see cref="MeltaRex.NetTiers.Entities"/></c> object.</returns>
		public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(System.Byte _cacheUpdateTypeEnumId)
		{
			int count = -1;
			// Start 0 with a page length of int.MaxValue means every matching row is returned. The
			// count of -1 is only a placeholder for the out argument, and its result is discarded.
			return GetByCacheUpdateTypeEnumId(null,_cacheUpdateTypeEnumId, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets CacheUpdate objects from the datasource by CacheUpdateTypeEnumId index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="_cacheUpdateTypeEnumId"></param>
		/// <returns>Returns a typed collection of <c><see cref="MeltaRex.NetTiers.Entities"/></c> object.</returns>
		public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(TransactionManager transactionManager, System.Byte _cacheUpdateTypeEnumId)
		{
			int count = -1;
			// Same as the overload above, but inside the caller's transaction when one is given.
			return GetByCacheUpdateTypeEnumId(transactionManager, _cacheUpdateTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets CacheUpdate objects from the datasource by CacheUpdateTypeEnumId index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="_cacheUpdateTypeEnumId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a typed collection of <c><see cref="MeltaRex.NetTiers.Entities"/></c> object.</returns>
		public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(TransactionManager transactionManager, System.Byte _cacheUpdateTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			// The total record count is not needed by callers of this overload, so it is
			// discarded.
			return GetByCacheUpdateTypeEnumId(transactionManager, _cacheUpdateTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets CacheUpdate objects from the datasource by CacheUpdateTypeEnumId index.
		/// </summary>
		/// <param name="_cacheUpdateTypeEnumId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a typed collection of <c><see cref="MeltaRex.NetTiers.Entities"/></c> object.</returns>
		public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(System.Byte _cacheUpdateTypeEnumId, int start, int pageLength)
		{
			int count =  -1;
			// Uses no transaction and discards the total count. Only the requested page is
			// returned.
			return GetByCacheUpdateTypeEnumId(null, _cacheUpdateTypeEnumId, start, pageLength, out count);
		}

		/// <summary>
		///	Gets CacheUpdate objects from the datasource by CacheUpdateTypeEnumId index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="_cacheUpdateTypeEnumId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count"></param>
		/// <returns>Returns a typed collection of <c><see cref="MeltaRex.NetTiers.Entities"/></c> object.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(TransactionManager transactionManager, System.Byte _cacheUpdateTypeEnumId, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetById
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the datasource by primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object.</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdate GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			// The paging arguments reach the abstract lookup, even though a primary-key lookup
			// matches at most one row.
			return GetById(null, _id, start, pageLength, out count);
		}

		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the datasource by primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="_id"></param>
		/// <returns>Returns a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object.</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdate GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			// Reads the whole result window: start 0, length int.MaxValue.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the datasource by primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="_id"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object.</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdate GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			// Discards the total count and keeps the caller's transaction and paging window.
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the datasource by primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object.</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdate GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			// Runs outside any transaction, and the total count is handed back to the caller.
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the datasource by primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object.</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdate GetById(System.Int32 _id)
		{
			int count = -1;
			// The simplest lookup: no transaction and no paging limit.
			return GetById(null, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the datasource by primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="_id"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object.</returns>
		public abstract MeltaRex.NetTiers.Entities.CacheUpdate GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if deletion is successfull otherwise, false.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdateKey key)
		{
			// Only Id identifies the row, so deletion by key delegates to deletion by Id. A null
			// key throws before anything is deleted.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if deletion is successfull otherwise, false.</returns>
		public bool Delete(System.Int32 _id)
		{
			// Deletes outside any caller transaction.
			return Delete(null, _id);
		}
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if deletion is successfull otherwise, false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _id);
		
		#endregion
		
		#region Helper Functions
		/// <summary>
		/// Fill a TList&lt;CacheUpdate&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">Datareader source.</param>
		/// <param name="rows">TList to fill.</param>
		/// <param name="start">Record number where to start (omitting the previous ones).</param>
		/// <param name="pageLength">Maximum records to retrieve.</param>
		/// <returns>A TList&lt;CacheUpdate&gt;</returns>
		public static TList<CacheUpdate> Fill(IDataReader reader, TList<CacheUpdate> rows, int start, int pageLength)
		{			
			// Provider settings are read once, so every row in this page is built with the same
			// factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advances to the first record if reader is actually at the beginning
			// ignoring recordset
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows. If the reader runs out while skipping, the list is
				// returned with nothing added. For example, start 20 on a 15-row result adds no
				// rows.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			
			// Reads at most pageLength rows after the skipped ones. For example, start 20 and
			// pageLength 10 yields rows 21 to 30. int.MaxValue reads to the end.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}
				
				// The key stays null when no entity factory is used, so such entities get a null
				// EntityTrackingKey.
				string key = null;
				
				CacheUpdate c = null;
				if (useEntityFactory)
				{
					// Column enum values are one-based while reader ordinals are zero-based, hence
					// the minus one. For example, Id 42 gives the tracking key "CacheUpdate|42".
					key = new System.Text.StringBuilder("CacheUpdate")
					.Append("|").Append((System.Int32)reader[((int)CacheUpdateColumn.Id - 1)]).ToString();
					// May return an instance already held in the tracking cache rather than a new
					// one, so its state decides below whether it is overwritten.
					c = EntityManager.LocateOrCreate<CacheUpdate>(
					key.ToString(), // EntityTrackingKey
					"CacheUpdate",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity instance
					enableEntityTracking); // Track this entity
				}
				else
				{
					c = new CacheUpdate();
				}
				
				// if entity was found in the cache and we don't destroy them, we don't need to fill it
				if (!enableEntityTracking ||				
				c.EntityState == EntityState.Added || // loaded from Datasource but not yet commited so forced in cache
				(enableEntityTracking &&
				((c.EntityState == EntityState.Unchanged && currentLoadPolicy == LoadPolicy.PreserveChanges) ||
				(c.EntityState != EntityState.Unchanged && currentLoadPolicy == LoadPolicy.DiscardChanges))))
				{
					// Events are suppressed while fields are assigned, so listeners do not see a
					// half-filled entity.
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)CacheUpdateColumn.Id - 1)];
					c.CacheUpdateTypeEnumId = (System.Byte)reader[((int)CacheUpdateColumn.CacheUpdateTypeEnumId - 1)];
					// A database NULL in UserIdFilter becomes a null Int16, never a cast failure.
					c.UserIdFilter = (reader.IsDBNull(((int)CacheUpdateColumn.UserIdFilter - 1)))?null:(System.Int16?)reader[((int)CacheUpdateColumn.UserIdFilter - 1)];
					c.EntityTrackingKey = key;
					// Marks the freshly read values as the unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// The entity is added even when it was not refilled, so the page always has one
				// entry per row read.
				rows.Add(c);
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		public static void RefreshEntity(IDataReader reader, CacheUpdate entity)
		{
			// Only the first row is used. With no rows, the entity is left as it was.
			if (!reader.Read())
				return;
			
			entity.Id = (System.Int32)reader[((int)CacheUpdateColumn.Id - 1)];
			entity.CacheUpdateTypeEnumId = (System.Byte)reader[((int)CacheUpdateColumn.CacheUpdateTypeEnumId - 1)];
			entity.UserIdFilter = (reader.IsDBNull(((int)CacheUpdateColumn.UserIdFilter - 1)))?null:(System.Int16?)reader[((int)CacheUpdateColumn.UserIdFilter - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> to read from.</param>
		public static void RefreshEntity(DataSet dataSet, CacheUpdate entity)
		{
			// Assumes the first table holds at least one row. An empty result throws here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)dataRow["Id"];
			entity.CacheUpdateTypeEnumId = (System.Byte)dataRow["CacheUpdateTypeEnumId"];
			// Reading by column name here, unlike the ordinal access in the reader overload.
			entity.UserIdFilter = Convert.IsDBNull(dataRow["UserIdFilter"]) ? null : (System.Int16?)dataRow["UserIdFilter"];
			entity.AcceptChanges();
		}	
		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Level Deep based on DeepLoadType.<br/>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> object.</param>		
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes"><see cref="System.Type"/> Array of Types of all the child properties to load.</param>
		/// <param name="innerList"><see cref="MeltaRex.NetTiers.Data.DeepSession"/> for reference to currently processed objects as part of current a Load operation.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdate entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{ 
			// A null entity is a no-op.
			if (entity == null)
				return;
			
			#region CacheUpdateTypeEnumIdSource	
			// Loads the type record only when it is permitted for this session and not already
			// attached. The tracking cache is checked first, to avoid a query.
			if (CanDeepLoad(entity, "CacheUpdateTypeEnum|CacheUpdateTypeEnumIdSource", deepLoadType, innerList) && entity.CacheUpdateTypeEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.CacheUpdateTypeEnumId;
				CacheUpdateTypeEnum tmpEntity = EntityManager.LocateEntity<CacheUpdateTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(CacheUpdateTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.CacheUpdateTypeEnumIdSource = tmpEntity;
				else
					entity.CacheUpdateTypeEnumIdSource = DataRepository.CacheUpdateTypeEnumProvider.GetById(transactionManager, entity.CacheUpdateTypeEnumId);
				
				// Recursion happens only for a deep load and only when the type record was found.
				if (deep && entity.CacheUpdateTypeEnumIdSource != null)
				{
					// Children of the type record are skipped during the nested load and
					// re-enabled after it. If the nested call throws, the flag stays set.
					innerList.SkipChildren = true;
					
					DataRepository.CacheUpdateTypeEnumProvider.DeepLoad(transactionManager, entity.CacheUpdateTypeEnumIdSource, deep, deepLoadType, childTypes, innerList);
					
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region ChildProperties

			#endregion

			#region List of Delegates
			// No child collections are registered, so the loop below runs over an empty
			// dictionary.
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<Delegate, object>>();
 			
			foreach(System.Collections.Generic.KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			deepHandles = null;
			#endregion 
		}
		#endregion

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the CacheUpdate object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used or null.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.CacheUpdate"/> instance.</param>
		/// <param name="deepSaveType">Type of deepsave method to use</param>
		/// <param name="childTypes"><see cref="System.Type"/> Array of Types of all the child properties to load.</param>
		/// <param name="innerList"> A  <see cref="MeltaRex.NetTiers.Data.DeepSession"/> to prevent infinite loops on cyclic references.</param>
		/// <returns>Success or Failure.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdate entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region CacheUpdateTypeEnumIdSource
			// The type record is saved first, so its Id, which the save may assign, is copied into
			// the foreign key before this entity is saved.
			if (CanDeepSave(entity, "CacheUpdateTypeEnum|CacheUpdateTypeEnumIdSource", deepSaveType, innerList) && entity.CacheUpdateTypeEnumIdSource != null)
			{
				DataRepository.CacheUpdateTypeEnumProvider.Save(transactionManager, entity.CacheUpdateTypeEnumIdSource);
				entity.CacheUpdateTypeEnumId = entity.CacheUpdateTypeEnumIdSource.Id;
			}
			#endregion 
			#region List of Delegates
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<Delegate, object>>();
			// A row that is not deleted is saved before the child handlers run. A deleted row is
			// saved after them, so that dependents are handled before the row is removed.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);			
			foreach(System.Collections.Generic.KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);				
			#endregion
			
			// Always reports success once the entity is non-null. Failures surface only as
			// exceptions from the saves.
			return true;
		}
		#endregion 

	}
	
} // end namespace
