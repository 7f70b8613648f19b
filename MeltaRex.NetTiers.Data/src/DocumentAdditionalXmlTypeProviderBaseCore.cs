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
	/// This class is the base class for any <see cref="DocumentAdditionalXmlTypeProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentAdditionalXmlTypeProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlTypeKey>
	{
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _typeId);

		#endregion Delete Methods

		#region Get By Index Functions

		/// <summary>
		/// 	Gets Rows From the DataSource based on the Index parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId">. Primary Key.</param>
		///<param name="start">Row number within the resultset where the retrieval will start.</param>
		///<param name="pageLength">Number of rows to retrieve.</param>
		///<param name="count">out. The total number of rows felled within the result set.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength, out int count);
		#endregion "Get By Index Functions"
	
	#region Custom Methods

	/// <summary>
	/// Deletes a row from the DataSource.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	///<param name="key"><see cref="MeltaRex.NetTiers.Entities.DocumentAdditionalXmlTypeKey"/> of the object to delete.</param>
	/// <returns>Returns true if operation suceeded.</returns>
	public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlTypeKey key)
	{
		// Only the TypeId part of the composite key is used; the key object itself never reaches
		// the data layer, so every key-based delete ends up in the abstract Int16 overload.
		return Delete(transactionManager, key.TypeId);
	}

	/// <summary>
	/// 	Deletes a row from the DataSource.
	/// </summary>
	/// <param name="_typeId">. Primary Key.</param>
	/// <remarks>Deletes based on primary key(s).</remarks>
	/// <returns>Returns true if operation suceeded.</returns>
	public bool Delete(System.Int16 _typeId)
	{
		// A null transaction manager is passed, so the delete runs outside any caller transaction;
		// use the two-argument overload to take part in one.
		return Delete(null, _typeId);
	}

	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="key">The unique identifier of the row to retrieve.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <returns>Returns an instance of the Entity class.</returns>
	public override MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlTypeKey key, int start, int pageLength)
	{
		// Paging arguments are forwarded unchanged and the total count is thrown away, so callers
		// of Get cannot learn how many rows matched.
		return GetByTypeId(transactionManager, key.TypeId, start, pageLength);
	}

	#region GetByTypeId

	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="_typeId">. Primary Key.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType GetByTypeId(System.Int16 _typeId)
	{
		int count = -1;
		// Starting at 0 with int.MaxValue as page length means no paging limit; Fill stops at the
		// end of the reader, not at the page length.
		return GetByTypeId(null,_typeId, 0, int.MaxValue, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="_typeId">. Primary Key.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType GetByTypeId(System.Int16 _typeId, int start, int pageLength)
	{
		int count = -1;
		return GetByTypeId(null, _typeId, start, pageLength, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="_typeId">. Primary Key.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId)
	{
		int count = -1;
		// Same unbounded read as the no-transaction overload, but inside the caller's transaction
		// so uncommitted rows are visible.
		return GetByTypeId(transactionManager,_typeId, 0, int.MaxValue, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="_typeId">. Primary Key.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength)
	{
		int count = -1;
		return GetByTypeId(transactionManager, _typeId, start, pageLength, out count);
	}
	
	/// <summary>
	/// 	Gets a row from the DataSource based on its primary key.
	/// </summary>
	/// <param name="_typeId">. Primary Key.</param>
	/// <param name="start">Row number within the resultset where the retrieval will start.</param>
	/// <param name="pageLength">Number of rows to retrieve.</param>
	/// <param name="count">out. The total number of rows felled within the result set.</param>
	/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType class.</returns>
	public MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType GetByTypeId(System.Int16 _typeId, int start, int pageLength, out int count)
	{
		return GetByTypeId(null, _typeId, start, pageLength, out count);
	}

	#endregion

	#region Fill Methods

	/// <summary>
	/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType"/> object from the <see cref="IDataReader"/>.
	/// </summary>
	/// <param name="reader"><see cref="IDataReader"/>.</param>
	/// <param name="rows">A <see cref="TList{DocumentAdditionalXmlType}"/> instance.</param>
	/// <returns>A <see cref="TList{DocumentAdditionalXmlType}"/> instance.</returns>  
	public static TList<MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType> rows, int start, int pageLength)
	{
		// Provider settings are read once before the loop so every row in this call sees the same
		// tracking, factory and load policy, even if the provider changes meanwhile.
		NetTiersProvider currentProvider = DataRepository.Provider;
		bool useEntityFactory = currentProvider.UseEntityFactory;
		bool enableEntityTracking = currentProvider.EnableEntityTracking;
		LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
		Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
		
		// advance to the starting row
		for (int i = 0; i < start; i++)
		{
			// If the result has fewer rows than start, the list comes back unchanged rather than
			// empty, so rows the caller passed in are kept.
			if (!reader.Read()) return rows; // not enough rows, just return 
		}
		for (int i = 0; i < pageLength; i++)
		{
			if (!reader.Read()) break; // we are done
			string key = null;
			
			MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType c = null;
			if (useEntityFactory)
			{
				// The tracking key is the type name and the id joined by a pipe, so an id of 7
				// gives "DocumentAdditionalXmlType|7"; it must match what other lookups build or
				// the entity manager will hand out a second instance for the same row.
				key = new System.Text.StringBuilder("DocumentAdditionalXmlType")
					.Append("|").Append((System.Int16)reader[((int)DocumentAdditionalXmlTypeColumn.TypeId - 1)]).ToString();
				c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<DocumentAdditionalXmlType>(
				key.ToString(), // EntityTrackingKey
				"DocumentAdditionalXmlType",  //Creational Type
				entityCreationFactoryType,  //Factory used to create entity 
				enableEntityTracking); // Track this entity?
			}
			else
			{
				// Without the factory, key stays null, so the EntityTrackingKey set below is null
				// and these entities cannot be found again by key.
				c = new MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType();
			}
				
			// A located instance is overwritten only when tracking is off, it is new (Added), the
			// policy is PreserveChanges and it has no local edits, or the policy is DiscardChanges
			// and it has local edits. In all other cases the cached object is added as it stands,
			// and the row's values are ignored.
			if (!enableEntityTracking || (enableEntityTracking && c.EntityState == EntityState.Added) || 
				(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
				(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
			{
				// set the EntityState so we can monitor changes later
				c.SuppressEntityEvents = true;
				c.TypeId = (System.Int16)reader[((int)DocumentAdditionalXmlTypeColumn.TypeId - 1)];
				c.Name = (System.String)reader[((int)DocumentAdditionalXmlTypeColumn.Name - 1)];
				c.EntityTrackingKey = key;
				// AcceptChanges marks the freshly loaded values as the unchanged baseline; without
				// it the entity would look modified and be written back on the next save.
				c.AcceptChanges();
				c.SuppressEntityEvents = false;
			}
			// An entity is added even when the policy above chose not to refresh it, so the list
			// can hold cached values that differ from the database.
			rows.Add(c);
		}
		return rows;
	}

	/// <summary>
	/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType"/> object from the <see cref="IDataReader"/>.
	/// </summary>
	/// <param name="reader"><see cref="IDataReader"/>.</param>
	/// <param name="entity">A <see cref="DocumentAdditionalXmlType"/> instance.</param>	
	public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType entity)
	{
		// Reads only the first row; an empty reader leaves the entity untouched with no error, so
		// callers cannot tell a missing row from a refreshed one.
		if (!reader.Read()) return;
	
		entity.TypeId = (System.Int16)reader[((int)DocumentAdditionalXmlTypeColumn.TypeId - 1)];
		entity.Name = (System.String)reader[((int)DocumentAdditionalXmlTypeColumn.Name - 1)];
		entity.AcceptChanges();
	}
	
	/// <summary>
	/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType"/> object from the <see cref="System.Data.DataSet"/>.
	/// </summary>
	/// <param name="dataSet"><see cref="System.Data.DataSet"/> instance.</param>
	/// <param name="entity">A <see cref="DocumentAdditionalXmlType"/> instance.</param>	
	public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType entity)
	{
		// Assumes at least one table with at least one row; an empty DataSet throws instead of
		// returning quietly as the reader overload does.
		DataRow dataRow = dataSet.Tables[0].Rows[0];
		
		// Columns are looked up by name here but by ordinal in the reader overloads, so renaming a
		// column or reordering the enum affects only one of the two paths.
		entity.TypeId = (System.Int16)dataRow["TypeId"];
		entity.Name = (System.String)dataRow["Name"];
		entity.AcceptChanges();
	}
	
	#endregion Fill Methods
	
	#region DeepLoad Methods
	
	/// <summary>
	/// Deep loads the related child collections of the entity.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType object.</param>
	/// <param name="deep">Boolean. Specifies whether to load all child items too.</param>
	/// <param name="deepLoadType">An <see cref="DeepLoadType"/> instance which determines wheter to load nested (related) data.</param>
	/// <param name="childTypes">System.Type Array. The types of the child items to load.</param>
	/// <param name="innerList">A <see cref="DeepSession"/> instance used to store already loaded objects in the object graph tree.</param>
	public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
	{
		// A null entity is ignored without loading anything.
		if (entity == null)
			return;
		
		// Prevent infinite recursion
		Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary< string, KeyValuePair<System.Delegate, object> >();
				
		#region DocumentAdditionalXmlCollection

		// CanDeepLoad checks deepLoadType, childTypes and the session, so this collection loads
		// only when the property was asked for and not already visited in this session.
		if (CanDeepLoad(entity, "List<DocumentAdditionalXml>|DocumentAdditionalXmlCollection", deepLoadType, innerList)) 
		{
			// The child collection is always replaced with a fresh query; unsaved changes to the
			// old collection are dropped.
			entity.DocumentAdditionalXmlCollection = DataRepository.DocumentAdditionalXmlProvider.GetByTypeId(transactionManager, entity.TypeId);
			
			// Child deep loads are only queued here and run after all collections are fetched, so
			// every collection exists on the entity before any recursion starts.
			if (deep && entity.DocumentAdditionalXmlCollection.Count > 0)
			{
				// The dictionary key stops the same collection from being queued twice in one
				// call; Add would throw on a duplicate.
				deepHandles.Add("DocumentAdditionalXmlCollection",				
				new KeyValuePair<System.Delegate, object>((DeepLoadHandle< DocumentAdditionalXml >) DataRepository.DocumentAdditionalXmlProvider.DeepLoad,
				new object[] { transactionManager, entity.DocumentAdditionalXmlCollection, deep, deepLoadType, childTypes, innerList }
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
       // Dropping the reference does not release anything earlier; the dictionary is local and
       // goes out of scope at return anyway.
       deepHandles = null;

		#endregion 
		
	}
	
	/// <summary>
	/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType object.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType instance.</param>
	/// <param name="deepSaveType">An <see cref="DeepSaveType"/> instance that determines wheter to save nested (related) data.</param>
	/// <param name="childTypes">An array of <see cref="Type"/> objects.</param>
	/// <param name="innerList">A <see cref="DeepSession"/> instance.</param>
	public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
	{ 
		// A null entity returns false, which is the only false result; any other path returns
		// true.
		if (entity == null)
			return false;
		
		// A live parent is saved before its children so that a newly inserted parent has its
		// database TypeId before the ids are copied into the children below.
		if(!entity.IsDeleted)
			Save(transactionManager, entity);

		// Prevent infinite recursion    
    	Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary< string, KeyValuePair<System.Delegate, object> >();

		#region List<DocumentAdditionalXml>

		if (CanDeepSave(entity.DocumentAdditionalXmlCollection, "List<DocumentAdditionalXml>|DocumentAdditionalXmlCollection", deepSaveType, innerList))
		{
			// update each child parent id with the real parent id (mostly used on insert)
			foreach(DocumentAdditionalXml child in entity.DocumentAdditionalXmlCollection)
			{
				// A child bound to its own parent object takes the id from that object, so a child
				// moved to another type keeps that link instead of being pulled back to this
				// entity.
				if(child.TypeIdSource != null)
				{
					child.TypeId = child.TypeIdSource.TypeId; 
				}
				else
				{
					// Children with no parent object get this entity's TypeId, which holds the id
					// assigned by the save above.
					child.TypeId = entity.TypeId;
				}
			}
			// Save also runs when only removed items exist, so that deletes of children are
			// written even if the collection is now empty.
			if (entity.DocumentAdditionalXmlCollection.Count > 0 || entity.DocumentAdditionalXmlCollection.DeletedItems.Count > 0)
			{
				deepHandles.Add("DocumentAdditionalXmlCollection",
				new KeyValuePair<System.Delegate, object>((DeepSaveHandle< DocumentAdditionalXml >) DataRepository.DocumentAdditionalXmlProvider.DeepSave,
				new object[] { transactionManager, entity.DocumentAdditionalXmlCollection, deepSaveType, childTypes, innerList }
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

		// A deleted parent is removed only after its children were saved or deleted, so that child
		// rows still pointing at it are gone first.
		if(entity.IsDeleted)
			Save(transactionManager, entity);

       deepHandles = null;
 
		#endregion 
		
		// True is returned whatever the saves did; failures show up only as exceptions.
		return true;
	}
	#endregion
	#endregion
	}
	
	#region DocumentAdditionalXmlTypeFilterBuilder
	
	/// <summary>
	/// Represents a filter to be used in a where clause in a TList{DocumentAdditionalXmlType}.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentAdditionalXmlTypeFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentAdditionalXmlTypeColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the DocumentAdditionalXmlTypeFilterBuilder class.
		/// </summary>
		public DocumentAdditionalXmlTypeFilterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the DocumentAdditionalXmlTypeFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">a boolean value specifying whether the filter is case sensitive or not.</param>
		public DocumentAdditionalXmlTypeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the DocumentAdditionalXmlTypeFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">a boolean value specifying whether the filter is case sensitive or not.</param>
		/// <param name="useAnd">a boolean value specifying whether the clauses in this filter should be connected with an SQL AND or SQL OR.</param>
		public DocumentAdditionalXmlTypeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}

	#endregion DocumentAdditionalXmlTypeFilterBuilder

	#region DocumentAdditionalXmlTypeParameterBuilder
	
	/// <summary>
	/// Represents a parameter to be used in a where clause in a TList{DocumentAdditionalXmlType}.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentAdditionalXmlTypeParameterBuilder : ParameterizedSqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentAdditionalXmlTypeColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentAdditionalXmlTypeParameterBuilder class.
		/// </summary>
		public DocumentAdditionalXmlTypeParameterBuilder() : base() {}
	
		/// <summary>
		/// Initializes a new instance of the DocumentAdditionalXmlTypeParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">a boolean value specifying whether the filter is case sensitive or not.</param>
		public DocumentAdditionalXmlTypeParameterBuilder(bool ignoreCase) : base(ignoreCase) {}
		
		/// <summary>
		/// Initializes a new instance of the DocumentAdditionalXmlTypeParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">a boolean value specifying whether the filter is case sensitive or not.</param>
		/// <param name="useAnd">a boolean value specifying whether the clauses in this filter should be connected with an SQL AND or SQL OR.</param>
		public DocumentAdditionalXmlTypeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
		#endregion

	}
	
	#endregion DocumentAdditionalXmlTypeParameterBuilder
	
	#region DocumentAdditionalXmlTypeSortBuilder
	
	/// <summary>
	/// Represents a collection of SortParameter objects to be used with the DocumentAdditionalXmlType type.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentAdditionalXmlTypeSortBuilder : SqlSortBuilder<MeltaRex.NetTiers.Entities.DocumentAdditionalXmlTypeColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentAdditionalXmlTypeSortBuilder class.
		/// </summary>
		public DocumentAdditionalXmlTypeSortBuilder() : base() {}

		#endregion Constructors

	}
	
	#endregion DocumentAdditionalXmlTypeSortBuilder

} // end namespace
