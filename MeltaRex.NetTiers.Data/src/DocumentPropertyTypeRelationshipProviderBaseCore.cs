using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Permissions;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeRelationshipProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentPropertyTypeRelationshipProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipKey>
	{
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _id);

		#endregion Delete Methods

		#region Find Methods
		#region GetByTypeId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the TypeId foreign key.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <returns>Returns an typed list of MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationship> GetByTypeId(System.Int16 _typeId)
		{
			int count = -1;
			return GetByTypeId(_typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the TypeId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationship> GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId)
		{
		int count = -1;
			return GetByTypeId(transactionManager, _typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the TypeId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number within the resultset where the retrieval will start.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationship> GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeId(transactionManager, _typeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the TypeId foreign key.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number within the resultset where the retrieval will start.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationship> GetByTypeId(System.Int16 _typeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeId(null, _typeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the TypeId foreign key.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number within the resultset where the retrieval will start.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <param name="count">out. The total number of rows felled within the result set.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationship> GetByTypeId(System.Int16 _typeId, int start, int pageLength, out int count)
		{
			return GetByTypeId(null, _typeId, start, pageLength, out count);
		}

		#endregion

		#endregion 
		
		#region Get By Foreign Key Functions
		/// <summary>
		/// 	Gets Rows From the DataSource based on the TypeId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationship> GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength,out int count);
		
		#endregion
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets Rows From the DataSource based on the Index parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		///<param name="start">Row number within the resultset where the retrieval will start.</param>
		///<param name="pageLength">Number of rows to retrieve.</param>
		///<param name="count">out. The total number of rows felled within the result set.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);
		#endregion "Get By Index Functions"
	
	#region Custom Methods

	/// <summary>
	/// Deletes a row from the DataSource.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	///<param name="key"><see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipKey"/> of the object to delete.</param>
	/// <returns>Returns true if operation suceeded.</returns>
	public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipKey key)
	{
		// Only the Id part of the composite key is used; the key object never reaches the data
		// layer.
		return Delete(transactionManager, key.Id);
	}

	/// <summary>
	/// 	Deletes a row from the DataSource.
	/// </summary>
	/// <param name="_id">. Primary Key.</param>
	/// <remarks>Deletes based on primary key(s).</remarks>
	/// <returns>Returns true if operation suceeded.</returns>
	public bool Delete(System.Int32 _id)
	{
		// A null transaction manager is passed, so this delete does not take part in any caller
		// transaction.
		return Delete(null, _id);
	}

	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="key">The unique identifier of the row to retrieve.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <returns>Returns an instance of the Entity class.</returns>
	public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipKey key, int start, int pageLength)
	{
		// Paging arguments are passed through and the total count is dropped.
		return GetById(transactionManager, key.Id, start, pageLength);
	}

	#region GetById

	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="_id">. Primary Key.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship GetById(System.Int32 _id)
	{
		int count = -1;
		// int.MaxValue as page length means no paging limit; reading ends when the reader runs
		// out.
		return GetById(null,_id, 0, int.MaxValue, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="_id">. Primary Key.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship GetById(System.Int32 _id, int start, int pageLength)
	{
		int count = -1;
		return GetById(null, _id, start, pageLength, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="_id">. Primary Key.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship GetById(TransactionManager transactionManager, System.Int32 _id)
	{
		int count = -1;
		return GetById(transactionManager,_id, 0, int.MaxValue, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="_id">. Primary Key.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
	{
		int count = -1;
		return GetById(transactionManager, _id, start, pageLength, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="_id">. Primary Key.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <param name="count">out. The total number of rows felled within the result set.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship GetById(System.Int32 _id, int start, int pageLength, out int count)
	{
		return GetById(null, _id, start, pageLength, out count);
	}

	#endregion

	#region Fill Methods

	/// <summary>
	/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship"/> object from the <see cref="IDataReader"/>.
	/// </summary>
	/// <param name="reader"><see cref="IDataReader"/>.</param>
	/// <param name="rows">A <see cref="TList{DocumentPropertyTypeRelationship}"/> instance.</param>
	/// <returns>A <see cref="TList{DocumentPropertyTypeRelationship}"/> instance.</returns>  
	public static TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship> rows, int start, int pageLength)
	{
		// Provider settings are read once so every row in this call uses the same tracking,
		// factory and load policy.
		NetTiersProvider currentProvider = DataRepository.Provider;
		bool useEntityFactory = currentProvider.UseEntityFactory;
		bool enableEntityTracking = currentProvider.EnableEntityTracking;
		LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
		Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
		
		// advance to the starting row
		for (int i = 0; i < start; i++)
		{
			// Too few rows for start returns the passed list unchanged, not an empty one.
			if (!reader.Read()) return rows; // not enough rows, just return 
		}
		for (int i = 0; i < pageLength; i++)
		{
			if (!reader.Read()) break; // we are done
			string key = null;
			
			MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship c = null;
			if (useEntityFactory)
			{
				// The tracking key is the type name, a pipe and the Int32 Id, such as
				// "DocumentPropertyTypeRelationship|42"; it must stay consistent with other key
				// builders so cached instances are shared.
				key = new System.Text.StringBuilder("DocumentPropertyTypeRelationship")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyTypeRelationshipColumn.Id - 1)]).ToString();
				c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<DocumentPropertyTypeRelationship>(
				key.ToString(), // EntityTrackingKey
				"DocumentPropertyTypeRelationship",  //Creational Type
				entityCreationFactoryType,  //Factory used to create entity 
				enableEntityTracking); // Track this entity?
			}
			else
			{
				// Without the factory the key stays null, so these entities carry no tracking key.
				c = new MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship();
			}
				
			// A cached instance is refreshed only when tracking is off, it is new, it is unchanged
			// under PreserveChanges, or it has edits under DiscardChanges; otherwise it is
			// returned with its cached values and the row is ignored.
			if (!enableEntityTracking || (enableEntityTracking && c.EntityState == EntityState.Added) || 
				(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
				(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
			{
				// set the EntityState so we can monitor changes later
				c.SuppressEntityEvents = true;
				c.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipColumn.Id - 1)];
				c.ChainId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipColumn.ChainId - 1)];
				// TypeId is read as Int16 while Id and ChainId are Int32; the casts must match the
				// column types exactly, because unboxing does not widen or narrow.
				c.TypeId = (System.Int16)reader[((int)DocumentPropertyTypeRelationshipColumn.TypeId - 1)];
				c.EntityTrackingKey = key;
				// Marks the loaded values as the baseline so the entity is not written back on the
				// next save.
				c.AcceptChanges();
				c.SuppressEntityEvents = false;
			}
			// The entity is added even when not refreshed, so it may carry cached values rather
			// than the database row.
			rows.Add(c);
		}
		return rows;
	}

	/// <summary>
	/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship"/> object from the <see cref="IDataReader"/>.
	/// </summary>
	/// <param name="reader"><see cref="IDataReader"/>.</param>
	/// <param name="entity">A <see cref="DocumentPropertyTypeRelationship"/> instance.</param>	
	public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship entity)
	{
		// Only the first row is used; an empty reader leaves the entity unchanged and reports
		// nothing.
		if (!reader.Read()) return;
	
		entity.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipColumn.Id - 1)];
		entity.ChainId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipColumn.ChainId - 1)];
		entity.TypeId = (System.Int16)reader[((int)DocumentPropertyTypeRelationshipColumn.TypeId - 1)];
		entity.AcceptChanges();
	}
	
	/// <summary>
	/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship"/> object from the <see cref="System.Data.DataSet"/>.
	/// </summary>
	/// <param name="dataSet"><see cref="System.Data.DataSet"/> instance.</param>
	/// <param name="entity">A <see cref="DocumentPropertyTypeRelationship"/> instance.</param>	
	public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship entity)
	{
		// Assumes the first table has a row; an empty DataSet throws, unlike the reader overload.
		DataRow dataRow = dataSet.Tables[0].Rows[0];
		
		entity.Id = (System.Int32)dataRow["Id"];
		entity.ChainId = (System.Int32)dataRow["ChainId"];
		// This lookup uses "TypeID" while the other overloads use the enum; DataRow column lookup
		// falls back to a case-insensitive match, so this works only while no other column differs
		// from it by case alone.
		entity.TypeId = (System.Int16)dataRow["TypeID"];
		entity.AcceptChanges();
	}
	
	#endregion Fill Methods
	
	#region DeepLoad Methods
	
	/// <summary>
	/// Deep loads the parent property type and the related child collections of the entity.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship object.</param>
	/// <param name="deep">Boolean. Specifies whether to load all child items too.</param>
	/// <param name="deepLoadType">An <see cref="DeepLoadType"/> instance which determines wheter to load nested (related) data.</param>
	/// <param name="childTypes">System.Type Array. The types of the child items to load.</param>
	/// <param name="innerList">A <see cref="DeepSession"/> instance used to store already loaded objects in the object graph tree.</param>
	public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
	{
		// A null entity is ignored.
		if (entity == null)
			return;
		
		
		#region DocumentPropertyType
		// We only want to call DeepLoad using the Key (s) if the user hasn't set it already
		if (CanDeepLoad(entity, "DocumentPropertyType|TypeIdSource", deepLoadType, innerList) && entity.TypeIdSource == null)
		{
			object[] pkItems = new object[1];
			// The parent key holds the one primary key value, TypeId, in the same order that
			// ConstructKeyFromPkItems expects for DocumentPropertyType.
			pkItems[0] = entity.TypeId;
			MeltaRex.NetTiers.Entities.DocumentPropertyType tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyType>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyType), pkItems), DataRepository.Provider.EnableEntityTracking);
			// A parent already held by the entity manager is reused, which avoids a query and
			// keeps a single instance per row; otherwise it is loaded by id and may still be null
			// if no row exists.
			if (tmpEntity != null)
				entity.TypeIdSource = tmpEntity;
			else
				entity.TypeIdSource = DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeId(transactionManager, entity.TypeId);
		
			if (deep && entity.TypeIdSource != null)
			{
				// SkipChildren is set while the parent is deep loaded so the parent does not load
				// its own child collections, which would lead back to this relationship. It is
				// cleared after, but it stays set if the call throws.
				innerList.SkipChildren = true;
				DataRepository.DocumentPropertyTypeProvider.DeepLoad(transactionManager, entity.TypeIdSource, deep, deepLoadType, childTypes, innerList);
				innerList.SkipChildren = false;
			}
		}
		#endregion
		 
        // Prevent infinite recursion
		Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary< string, KeyValuePair<System.Delegate, object> >();
				
		#region DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection

		if (CanDeepLoad(entity, "List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>|DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection", deepLoadType, innerList)) 
		{
			// The child collection is replaced by a fresh query on this entity's Id, and unsaved
			// edits to the old collection are lost.
			entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByPropertyTypeRelationshipId(transactionManager, entity.Id);
			
			// Child deep loads are queued and run after the collection is assigned, so recursion
			// sees a complete parent.
			if (deep && entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.Count > 0)
			{
				// The key prevents the same collection from being queued twice; a second Add would
				// throw.
				deepHandles.Add("DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection",				
				new KeyValuePair<System.Delegate, object>((DeepLoadHandle< DocumentPropertyTypeRelationshipXdocumentPropertyValue >) DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepLoad,
				new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, deep, deepLoadType, childTypes, innerList }
				));
			}
		}
		
		
		#endregion 

		
		#region Source Deep Loads
		
		// Execute all DeepLoad Method call that are marked to execute. 
		// It is critical that these methods are called in the correct order.

		foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
		{
			// make the DeepLoad call
			pair.Key.DynamicInvoke(pair.Value as object[]);
		}
       deepHandles = null;

		#endregion 
		
	}
	
	/// <summary>
	/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship object.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship instance.</param>
	/// <param name="deepSaveType">An <see cref="DeepSaveType"/> instance that determines wheter to save nested (related) data.</param>
	/// <param name="childTypes">An array of <see cref="Type"/> objects.</param>
	/// <param name="innerList">A <see cref="DeepSession"/> instance.</param>
	public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
	{ 
		// Only a null entity gives false.
		if (entity == null)
			return false;
			
		#region DocumentPropertyType
		// The parent type is saved before this row, so a newly inserted parent has its
		// PropertyTypeId before the foreign key is copied.
		if (CanDeepSave(entity, "DocumentPropertyType|TypeIdSource", deepSaveType, innerList) && entity.TypeIdSource != null)
		{
			DataRepository.DocumentPropertyTypeProvider.Save(transactionManager, entity.TypeIdSource);
			// The foreign key is taken from the parent's PropertyTypeId, not from
			// TypeIdSource.TypeId, because the parent's key column has that name.
			entity.TypeId = entity.TypeIdSource.PropertyTypeId;
		}
		#endregion 

		
		// A live row is saved before its children so that a new Id exists to copy into them.
		if(!entity.IsDeleted)
			Save(transactionManager, entity);

		// Prevent infinite recursion    
    	Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary< string, KeyValuePair<System.Delegate, object> >();

		#region List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>

		if (CanDeepSave(entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, "List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>|DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection", deepSaveType, innerList))
		{
			// update each child parent id with the real parent id (mostly used on insert)
			foreach(DocumentPropertyTypeRelationshipXdocumentPropertyValue child in entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection)
			{
				// A child linked to its own parent object keeps that link's Id; only unlinked
				// children are pointed at this entity.
				if(child.PropertyTypeRelationshipIdSource != null)
				{
					child.PropertyTypeRelationshipId = child.PropertyTypeRelationshipIdSource.Id; 
				}
				else
				{
					// Uses this entity's Id as set by the save above; for a new row the Id is only
					// correct after that save.
					child.PropertyTypeRelationshipId = entity.Id;
				}
			}
			// Also runs when only deleted children remain, so their deletes reach the database.
			if (entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.Count > 0 || entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.DeletedItems.Count > 0)
			{
				deepHandles.Add("DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection",
				new KeyValuePair<System.Delegate, object>((DeepSaveHandle< DocumentPropertyTypeRelationshipXdocumentPropertyValue >) DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepSave,
				new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, deepSaveType, childTypes, innerList }
				));
			}
		}
		
		#endregion

		#region Source Deep Save

		// Execute all DeepSave Method call that are marked to execute
		foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
		{
			// make the DeepSave call
			pair.Key.DynamicInvoke(pair.Value as object[]);
		}

		// A deleted row is removed only after its children were saved or deleted, so child rows
		// that reference it are handled first; the parent type saved earlier is left in place.
		if(entity.IsDeleted)
			Save(transactionManager, entity);

       deepHandles = null;
 
		#endregion 
		
		// Returns true regardless of what the saves did; failures come only as exceptions.
		return true;
	}
	#endregion
	#endregion
	}
	
	#region DocumentPropertyTypeRelationshipFilterBuilder
	
	/// <summary>
	/// Represents a filter to be used in a where clause in a TList{DocumentPropertyTypeRelationship}.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipFilterBuilder class.
		/// </summary>
		public DocumentPropertyTypeRelationshipFilterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">a boolean value specifying whether the filter is case sensitive or not.</param>
		public DocumentPropertyTypeRelationshipFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">a boolean value specifying whether the filter is case sensitive or not.</param>
		/// <param name="useAnd">a boolean value specifying whether the clauses in this filter should be connected with an SQL AND or SQL OR.</param>
		public DocumentPropertyTypeRelationshipFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	
	#endregion DocumentPropertyTypeRelationshipFilterBuilder
	
} // end namespace
