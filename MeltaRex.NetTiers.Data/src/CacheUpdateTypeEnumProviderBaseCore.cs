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

#region MeltaRex.NetTiers.Data - CacheUpdateTypeEnumProviderBaseCore

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="CacheUpdateTypeEnumProviderBase"/> implementation.
	/// It exposes a DeepLoad and DeepSave Method that takes in all its external Keys.
	/// </summary>
	public abstract class CacheUpdateTypeEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum, MeltaRex.NetTiers.Entities.CacheUpdateTypeEnumKey>
	{
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// This override accepts a <see cref="CacheUpdateTypeEnumKey"/> key.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation successful else false.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdateTypeEnumKey key)
		{
			// The key's Id is the only primary key column, so deleting by key is the same as
			// deleting by Id.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation successful otherwise false.</returns>
		public bool Delete(System.Byte _id)
		{
			// A null transaction manager means the delete runs outside any caller-supplied
			// transaction.
			return Delete(null, _id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation successful otherwise false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Byte _id);
		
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
		public override MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdateTypeEnumKey key, int start, int pageLength)
		{
			// Get by key pages through the primary-key lookup, so start and pageLength are passed
			// straight through.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		#endregion Get Methods
    
		#region Get By Index Functions
		/// <summary>
		/// Gets a row from the DataSource based on its Table and Change values.
		/// </summary>
		/// <param name="_table"></param>
		/// <param name="_change"></param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetByTableChange(System.String _table, System.String _change)
		{
			// The count is never read here; it exists only to satisfy the out parameter of the
			// full overload.
			int count = -1;
			// A start of 0 with int.MaxValue as the page length means no paging, so every matching
			// row is read.
			return GetByTableChange(_table, _change, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its Table and Change values.
		/// </summary>
		/// <param name="_table"></param>
		/// <param name="_change"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetByTableChange(System.String _table, System.String _change, int start, int pageLength)
		{
			int count = -1;
			return GetByTableChange(_table, _change, start, pageLength, out count);
		}
				
		/// <summary>
		/// Gets a row from the DataSource based on its Table and Change values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_table"></param>
		/// <param name="_change"></param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetByTableChange(TransactionManager transactionManager, System.String _table, System.String _change)
		{
			int count = -1;
			return GetByTableChange(transactionManager, _table, _change, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its Table and Change values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_table"></param>
		/// <param name="_change"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetByTableChange(TransactionManager transactionManager, System.String _table, System.String _change, int start, int pageLength)
		{
			int count = -1;
			return GetByTableChange(transactionManager, _table, _change, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its Table and Change values.
		/// </summary>
		/// <param name="_table"></param>
		/// <param name="_change"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetByTableChange(System.String _table, System.String _change, int start, int pageLength, out int count)
		{
			// Passing null means no caller transaction is shared with this lookup.
			return GetByTableChange(null, _table, _change, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its Table and Change values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_table"></param>
		/// <param name="_change"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public abstract MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetByTableChange(TransactionManager transactionManager, System.String _table, System.String _change, int start, int pageLength, out int count);
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetById(System.Byte _id)
		{
			int count = -1;
			// A start of 0 and int.MaxValue as the page length return the whole result.
			return GetById(_id, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetById(System.Byte _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(_id, start, pageLength, out count);
		}
				
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetById(TransactionManager transactionManager, System.Byte _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetById(TransactionManager transactionManager, System.Byte _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetById(System.Byte _id, int start, int pageLength, out int count)
		{
			// A null transaction manager lets the lookup run on its own.
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum</returns>
		public abstract MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum GetById(TransactionManager transactionManager, System.Byte _id, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions
		
		#region Fill Methods

		/// <summary>
		/// Fill the IList&lt;CacheUpdateTypeEnum&gt; With the Results of a DataReader
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object to read records from.</param>
		/// <param name="rows">The collection in which to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<CacheUpdateTypeEnum> Fill(IDataReader reader, TList<CacheUpdateTypeEnum> rows, int start, int pageLength)
		{
			// Read the provider settings
			NetTiersProvider context = DataRepository.Provider;
			// The provider settings are read once up front, so every row on this page is built
			// under the same settings.
			bool useEntityFactory = context.UseEntityFactory;
			bool enableEntityTracking = context.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = context.CurrentLoadPolicy;
			System.Type entityCreationFactoryType = context.EntityCreationalFactoryType;
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are skipped one by one. If the reader holds start rows or
				// fewer, rows comes back unchanged. For example, start 10 against 4 rows adds
				// nothing.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added. A reader that runs out earlier just ends the page
			// short.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				// The key stays null when the entity factory is off, so such entities get a null
				// tracking key.
				string key = null;

				CacheUpdateTypeEnum c = null;
				if (useEntityFactory)
				{
					// The reader ordinal is the column enum value minus one, so the enum must be
					// numbered from 1 in result-set column order. The key is the type name, a pipe
					// and the Id, e.g. "CacheUpdateTypeEnum|5". A tracked instance with that key
					// is reused instead of creating a second one.
					key = new System.Text.StringBuilder("CacheUpdateTypeEnum")
					.Append("|").Append((System.Byte)reader[((int)CacheUpdateTypeEnumColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<CacheUpdateTypeEnum>(
					key.ToString(), 
					"CacheUpdateTypeEnum", 
					entityCreationFactoryType, 
					enableEntityTracking);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum();
				}
				
				// The row's values overwrite the entity only in these cases: tracking is off, the
				// instance is newly Added, PreserveChanges applies and the instance is Unchanged,
				// or DiscardChanges applies and the instance has edits. In every other case the
				// tracked instance keeps its in-memory values but is still added to rows.
				if (!enableEntityTracking ||
					(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking &&
					((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)
					))
				{
					
					// Events are suppressed while the properties are loaded, so populating from
					// the database does not raise change notifications.
					c.SuppressEntityEvents = true;
					c.Id = (System.Byte)reader[((int)CacheUpdateTypeEnumColumn.Id - 1)];
					// OriginalId records the key as loaded. This lets a later update find the row
					// even after Id is changed.
					c.OriginalId = c.Id;
					// Table is cast without a DBNull check, so a null Table column would throw
					// InvalidCastException. Change is the only column here that may be null.
					c.Table = (System.String)reader[((int)CacheUpdateTypeEnumColumn.Table - 1)];
					c.Change = (reader.IsDBNull(((int)CacheUpdateTypeEnumColumn.Change - 1)))?null:(System.String)reader[((int)CacheUpdateTypeEnumColumn.Change - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Entities that were not overwritten are still added, so the page keeps one entry
				// per row read.
				rows.Add(c);
			}
			return rows;
		}
		#endregion
	
		#region RefreshEntity methods

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> object using the supplied <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object to get data from.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum object to refresh.</param>
		/// <remarks> 
		/// After this call completes the properties on the supplied MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum object will contain
		/// the current data corresponding to the database row addressed by the MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum's PK. This can be useful 
		/// when you need to refresh a business object after some external process has caused the underlying
		/// row in the database to change.
		/// </remarks>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum entity)
		{
			// An empty reader leaves the entity exactly as it was, without calling AcceptChanges.
			if (!reader.Read()) 
				return;
			
			entity.Id = (System.Byte)reader[((int)CacheUpdateTypeEnumColumn.Id - 1)];
			// OriginalId is read by the column name "Id", while the other fields are read by
			// ordinal. Both must resolve to the same column.
			entity.OriginalId = (System.Byte)reader["Id"];
			entity.Table = (System.String)reader[((int)CacheUpdateTypeEnumColumn.Table - 1)];
			entity.Change = (reader.IsDBNull(((int)CacheUpdateTypeEnumColumn.Change - 1)))?null:(System.String)reader[((int)CacheUpdateTypeEnumColumn.Change - 1)];
			// The refreshed values become the new baseline, discarding any unsaved edits.
			entity.AcceptChanges();
			
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> object using the supplied <see cref="DataSet"/> object.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> object to get data from.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum object to refresh.</param>
		/// <remarks> 
		/// After this call completes the properties on the supplied MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum object will contain
		/// the current data corresponding to the database row addressed by the MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum's PK. This can be useful 
		/// when you need to refresh a business object after some external process has caused the underlying
		/// row in the database to change.
		/// </remarks>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum entity)
		{
			// Only the first row of the first table is used. An empty DataSet throws instead of
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Byte)dataRow["Id"];
			entity.OriginalId = (System.Byte)dataRow["Id"];
			entity.Table = (System.String)dataRow["Table"];
			// Change may be DBNull, and a DBNull value maps to a null string.
			entity.Change = Convert.IsDBNull(dataRow["Change"])?null:(System.String)dataRow["Change"];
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
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than treated as an error.
			if (entity == null)
				return;
			
			// Child deep loads are collected here and run only after this entity's own collections
			// are assigned. Each collection name may be added only once, because Dictionary.Add
			// throws on a duplicate key.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<CacheUpdate>
			// Deep Load Child Property<CacheUpdate>
			// Type: TList<CacheUpdate>
			// Fk_CacheUpdate_CacheUpdateTypeEnum_FK_Cache_7
			if (CanDeepLoad(entity, "List<CacheUpdate>|CacheUpdateCollection", deepLoadType, innerList))
			{
				// The collection is replaced even when not recursing, so a shallow load still
				// fetches the direct children.
				entity.CacheUpdateCollection = DataRepository.CacheUpdateProvider.GetByCacheUpdateTypeEnumId(transactionManager, entity.Id);

				// Recursion is queued only when deep is set and at least one child exists, so an
				// empty collection costs no further calls.
				if (deep && entity.CacheUpdateCollection.Count > 0)
				{
					deepHandles.Add("CacheUpdateCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<MeltaRex.NetTiers.Entities.CacheUpdate>) DataRepository.CacheUpdateProvider.DeepLoad,
						new object[] { transactionManager, entity.CacheUpdateCollection, deep, deepLoadType, childTypes, innerList }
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
				// Each queued delegate receives the same transaction manager and DeepSession as
				// this call, so the whole graph shares one transaction and one visited set.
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
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity reports false, and nothing is saved.
			if (entity == null) return false;

			// A live parent is saved before its children, so a newly inserted parent already has
			// its Id when the child foreign keys are set below.
			if (!entity.IsDeleted)
				Save(transactionManager, entity); // Save the object before its children

			// retVal is never changed after this line, so every non-null call returns true.
			bool retVal = true;

			// Child saves are queued and run after the foreign keys are patched.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<CacheUpdate>
			// Save Child Collection<CacheUpdate>
			// Type: TList<CacheUpdate>
			// Fk_CacheUpdate_CacheUpdateTypeEnum_FK_Cache_7
			if (CanDeepSave(entity.CacheUpdateCollection, "List<CacheUpdate>|CacheUpdateCollection", deepSaveType, innerList)) 
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (MeltaRex.NetTiers.Entities.CacheUpdate child in entity.CacheUpdateCollection)
				{
					// The foreign key is taken from the child's source object when one is
					// attached, and otherwise from this parent's Id. The source takes precedence
					// even when it names a different parent.
					if(child.CacheUpdateTypeEnumIdSource != null)
						child.CacheUpdateTypeEnumId = child.CacheUpdateTypeEnumIdSource.Id;
					else
						child.CacheUpdateTypeEnumId = entity.Id;
					
				}
				
				// The save is queued when items remain or have been removed, so a collection
				// emptied by deletions still gets its deletes written.
				if (entity.CacheUpdateCollection.Count > 0 || entity.CacheUpdateCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("CacheUpdateCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<MeltaRex.NetTiers.Entities.CacheUpdate>) DataRepository.CacheUpdateProvider.DeepSave,
						new object[] { transactionManager, entity.CacheUpdateCollection, deepSaveType, childTypes, innerList }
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
				// Child saves reuse this call's transaction manager and DeepSession.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			#endregion

			// A deleted parent is removed only after its children have been handled, so child rows
			// that reference it are dealt with first.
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
