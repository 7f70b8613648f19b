#region Using directives

using System;
using System.Data;
using System.Collections.Generic;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeFormStormFieldProviderBase"/> implementation.
	/// It exposes the methods associated with the abstract methods defined in the database.<br/>
	/// Use this base implementation for inherited classes to automatically supports two-phase updates.
	///</summary>
	public abstract class DocumentPropertyTypeFormStormFieldProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField, MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormFieldKey>
	{	
		#region Abstract methods

		
		
		
		#region Delete
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_typeId">. Primary Key.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _typeId);
		
		#endregion Delete
    		
		#region GetByTypeId
		
		///<summary>
		/// Gets rows from the DataSource based on the _typeId index.
		///</summary>
		///<param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///<returns>A <see cref="DocumentPropertyTypeFormStormField"/> object.</returns>		
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength, out int count);	
		#endregion GetByTypeId
		
		#endregion
		
		#region Delete Methods
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
        ///<param name="key">The unique identifier of the row to delete.</param>
        ///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormFieldKey key)
		{
			// The key carries only TypeId, so this delete is the same as deleting by TypeId.
			return Delete(transactionManager, key.TypeId);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="_typeId"></param>
		///<returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _typeId)
		{
			// A null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, _typeId);
		}
		#endregion Delete Methods
			

		#region Get By Index Functions
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>  
		public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormFieldKey key, int start, int pageLength)
		{
			// The key lookup goes through the TypeId index since TypeId is the only key column.
			return GetByTypeId(transactionManager, key.TypeId, start, pageLength);
		}
		

		/// <summary>
		/// 	Gets rows from the datasource based on the _typeId index key.
		/// </summary>
		/// <returns></returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField GetByTypeId(System.Int16 _typeId)
		{
			// The total count is discarded; start 0 with int.MaxValue asks for every row.
			int count = -1;
			return GetByTypeId(null,_typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _typeId index key.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="_typeId"></param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField GetByTypeId(System.Int16 _typeId, int start, int pageLength)
		{
			// The total count from the query is not returned to the caller.
			int count = -1;
			return GetByTypeId(null, _typeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _typeId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns></returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId)
		{
			// Same as the full read above, but inside the given transaction.
			int count = -1;
			return GetByTypeId(transactionManager, _typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _typeId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_typeId"></param>
		/// <returns></returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength)
		{
			// Paged read inside the given transaction with the total count dropped.
			int count = -1;
			return GetByTypeId(transactionManager, _typeId, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the _typeId index key.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="_typeId"></param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns></returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField GetByTypeId(System.Int16 _typeId, int start, int pageLength, out int count)
		{
			// Runs without a transaction and passes the total count back to the caller.
			return GetByTypeId(null, _typeId, start, pageLength, out count);
		}	
						
		#endregion Index Functions
			
		#region DeepLoad Methods
		
		/// <summary>
		/// Fill the output list
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="rows"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns></returns>
		public static TList<DocumentPropertyTypeFormStormField> Fill(IDataReader reader, TList<DocumentPropertyTypeFormStormField> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop so every row in the page uses the
			// same factory, tracking and load policy.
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
				
			// At most pageLength rows are taken; a short result stops the loop early without
			// error.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				
				DocumentPropertyTypeFormStormField c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the TypeId, so TypeId 7 gives
					// "DocumentPropertyTypeFormStormField|7"; the same TypeId always resolves to
					// the same tracked instance.
					key = new System.Text.StringBuilder("DocumentPropertyTypeFormStormField")
					.Append("|").Append((System.Int16)reader[((int)DocumentPropertyTypeFormStormFieldColumn.TypeId - 1)]).ToString();
					// LocateOrCreate may hand back an instance already held by the entity manager,
					// so the state check below decides whether its values are replaced.
					c = EntityManager.LocateOrCreate<DocumentPropertyTypeFormStormField>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyTypeFormStormField",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Should track entities
				}
				else
				{
					c = new DocumentPropertyTypeFormStormField();
				}
				
				// A row is overwritten only when tracking is off, the entity is newly added, or
				// the load policy allows it: PreserveChanges refreshes only unchanged entities so
				// pending edits survive, while DiscardChanges overwrites only entities that have
				// edits, leaving unchanged tracked ones as they are.
				if (!enableEntityTracking ||
						(enableEntityTracking && c.EntityState == EntityState.Added) ||
						(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					// Events stay suppressed while the columns are copied so the load does not
					// raise change notifications; they are turned back on only after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					c.TypeId = (System.Int16)reader[((int)DocumentPropertyTypeFormStormFieldColumn.TypeId - 1)];
					// OriginalTypeId records the key as loaded, so a later update can still find
					// the row after TypeId is edited.
					c.OriginalTypeId = c.TypeId;
					c.FormStormField = (System.String)reader[((int)DocumentPropertyTypeFormStormFieldColumn.FormStormField - 1)];
					// When the entity factory is not used the key stays null, so the entity
					// carries no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly read values as unchanged, so loading alone
					// never makes the entity dirty.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Every read row is added even when its values were kept, so the list always has
				// one item per row in the page.
				rows.Add(c);
			}		
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyTypeFormStormField"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read the data from.</param>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyTypeFormStormField entity)
		{
			// With no row to read the entity is left untouched.
			if (!reader.Read())
				return;
			
			entity.TypeId = (System.Int16)reader[((int)DocumentPropertyTypeFormStormFieldColumn.TypeId - 1)];
			entity.OriginalTypeId = (System.Int16)reader["TypeId"];
			entity.FormStormField = (System.String)reader[((int)DocumentPropertyTypeFormStormFieldColumn.FormStormField - 1)];
			entity.AcceptChanges();
		}		
		
		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyTypeFormStormField"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read the data from.</param>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyTypeFormStormField entity)
		{
			// Only the first row of the first table is used; an empty table throws here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.TypeId = (System.Int16)dataRow["TypeId"];
			entity.OriginalTypeId = (System.Int16)dataRow["TypeId"];
			entity.FormStormField = (System.String)dataRow["FormStormField"];
			entity.AcceptChanges();
		}
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> used for retrieving data.</param>
		/// <param name="entity"><see cref="DocumentPropertyTypeFormStormField"/> object used to load.</param>
		/// <param name="deep">Boolean. True to do recursive deep loading. False to retrieve just the first level of entity.</param>
		/// <param name="deepLoadType">Type of deep load method to use. (Exclude, Include)</param>
		/// <param name="childTypes">Type array of child objects to load.</param>
		/// <param name="innerList">DeepSession object of all related entities already retrieved, so the query can stop intead of looping forever.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			
			#region DocumentPropertyType
			// The parent is loaded only when it is not already attached and CanDeepLoad allows it
			// for this session, which keeps cycles from recursing.
			if (CanDeepLoad(entity, "DocumentPropertyType|TypeIdSource", deepLoadType, innerList) && entity.TypeIdSource == null)
			{
                object[] pkItems = new object[1];
				pkItems[0] = entity.TypeId;
				// An instance already tracked under the same key is reused before going to the
				// database.
				MeltaRex.NetTiers.Entities.DocumentPropertyType tmpEntity = EntityManager.LocateEntity<DocumentPropertyType>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyType), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.TypeIdSource = tmpEntity;
				else
					entity.TypeIdSource = DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeId(transactionManager, entity.TypeId);

				if (deep && entity.TypeIdSource != null)
				{							
					// SkipChildren is set around the recursive call so the parent does not walk
					// back down into its child collections; it must be reset afterwards or later
					// loads in this session would skip children too.
					innerList.SkipChildren = true;			
					DataRepository.DocumentPropertyTypeProvider.DeepLoad(transactionManager, entity.TypeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region Source Query Callbacks
			
			// The callback dictionary is never filled here, so the loop below runs no callbacks.
			Dictionary<string, KeyValuePair<Delegate, object>> deepLoadQueryItems = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach(KeyValuePair<Delegate, object> de in deepLoadQueryItems.Values)
			{
				de.Key.DynamicInvoke((object[])de.Value);
			}
			deepLoadQueryItems = null;
			#endregion


		}
		#endregion
			
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> used for updating data.</param>
		/// <param name="entity"><see cref="DocumentPropertyTypeFormStormField"/> object used to save. Must be of type <see cref="DocumentPropertyTypeFormStormField"/></param>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes">Type array of child objects to load.</param>
		/// <param name="innerList">DeepSession object of all related entities already retrieved, so the query can stop intead of looping forever.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region DocumentPropertyType
			// The parent is saved first so its key exists before this row is written; the saved
			// PropertyTypeId is then copied into TypeId.
			if (CanDeepSave(entity, "DocumentPropertyType|TypeIdSource", deepSaveType, innerList) && entity.TypeIdSource != null)
			{
				DataRepository.DocumentPropertyTypeProvider.Save(transactionManager, entity.TypeIdSource);
				entity.TypeId = entity.TypeIdSource.PropertyTypeId;
			}
			#endregion 

			
			// Save the entity
			if(!entity.IsDeleted) Save(transactionManager, entity);

			#region Source Query Callbacks
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepSaveQueryItems = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach(KeyValuePair<Delegate, object> de in deepSaveQueryItems.Values)
			{
				de.Key.DynamicInvoke((object[])de.Value);
			}
			deepSaveQueryItems = null;
			#endregion

			// A deleted row is saved last, after any dependent work, so its delete runs once
			// nothing further references it.
			if(entity.IsDeleted) Save(transactionManager, entity);

			// True is returned whenever the entity is not null; failures inside Save are not
			// turned into false here.
			return true;
		}
		#endregion
		
		#endregion
		
	}
	
	/// <summary>
	/// Represents a type-safe filter builder instance for entity DocumentPropertyTypeFormStormField.
	/// </summary>
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeFormStormFieldFilterBuilder : SqlFilterBuilder<DocumentPropertyTypeFormStormFieldColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeFormStormFieldFilterBuilder class.
		/// </summary>
		public DocumentPropertyTypeFormStormFieldFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeFormStormFieldFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore the case when true, otherwise false for exact match</param>
		public DocumentPropertyTypeFormStormFieldFilterBuilder(bool ignoreCase) 
			: base(ignoreCase) 
		{ ; }
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeFormStormFieldFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore the case when true, otherwise false for exact match</param>
		/// <param name="useAnd">Join filter using AND. If false then use OR</param>
		public DocumentPropertyTypeFormStormFieldFilterBuilder(bool ignoreCase, bool useAnd) 
			: base(ignoreCase, useAnd) 
		{ ; }
	}
	
	
	/// <summary>
	/// Represents a type-safe parameter filter builder instance for entity DocumentPropertyTypeFormStormField.
	/// This results in parameterized filters.
	/// </summary>
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeFormStormFieldParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeFormStormFieldColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeFormStormFieldParameterBuilder class.
		/// </summary>
		public DocumentPropertyTypeFormStormFieldParameterBuilder() : base(){}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeFormStormFieldParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore the case when true, otherwise false for exact match</param>
		public DocumentPropertyTypeFormStormFieldParameterBuilder(bool ignoreCase) : base(ignoreCase){}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeFormStormFieldParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore the case when true, otherwise false for exact match</param>
		/// <param name="useAnd">Join filter using AND. If false then use OR</param>
		public DocumentPropertyTypeFormStormFieldParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
	}
	
	
	/// <summary>
	/// Represents the column names used for sorting the results coming back from database.
	/// Used with  <see cref="DocumentPropertyTypeFormStormFieldSortBuilder"/>
	/// </summary>
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeFormStormFieldSortBuilder : SqlSortBuilder<DocumentPropertyTypeFormStormFieldColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeFormStormFieldSortBuilder class.
		/// </summary>
        public DocumentPropertyTypeFormStormFieldSortBuilder() : base() { }

	}
}
