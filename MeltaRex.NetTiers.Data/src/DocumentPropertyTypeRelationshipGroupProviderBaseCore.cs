using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#region DocumentPropertyTypeRelationshipGroupProviderBaseCore

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class implements the <see cref="DocumentPropertyTypeRelationshipGroupProviderBase"/> base class.
	///</summary>
	public abstract class DocumentPropertyTypeRelationshipGroupProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroupKey>
	{
		#region Abstract Methods
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id"></param>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _id);
		#endregion
		
		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		///	Deletes based on the primary key(s).
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique, primary key of the requested entity.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroupKey key)
		{
			// Routes a composite key object to the id based abstract Delete.
			return Delete(transactionManager, key.Id);
		}
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		///	Deletes based on the primary key(s).
		///</remarks>
		///<param name="_id"></param>
		///<returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 _id)
		{
			// A null transaction manager leaves the choice of connection to the concrete Delete.
			return Delete(null, _id);
		}
		#endregion Delete Methods
		
		#region Get Methods
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique, primary key of the requested entity.</param>
		/// <param name="start">Row number, relative to Zero,  to start reading data from.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroupKey key, int start, int pageLength)
		{
			// Get by key is served by the primary key lookup, passing the paging arguments
			// through.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		#endregion Get Methods
		
		#region Get By Foreign Key Functions
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DOC_PROPERTY_TYPE_RELATIONSHIP_GROUP index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup GetById(System.Int32 _id)
		{
			// The count is required by the abstract overload's out parameter but is discarded by
			// this convenience overload.
			int count = -1;
			// Start 0 and int.MaxValue mean no paging, so every matching row is read.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DOC_PROPERTY_TYPE_RELATIONSHIP_GROUP index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number, relative to Zero,  to start reading data from.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DOC_PROPERTY_TYPE_RELATIONSHIP_GROUP index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DOC_PROPERTY_TYPE_RELATIONSHIP_GROUP index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number, relative to Zero,  to start reading data from.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DOC_PROPERTY_TYPE_RELATIONSHIP_GROUP index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number, relative to Zero,  to start reading data from.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		/// <param name="count">Out put parameter for number of total records for given query</param>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DOC_PROPERTY_TYPE_RELATIONSHIP_GROUP index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions
		
        #region Fill DataReader

		///<summary>
		/// Fill a TList&lt;DocumentPropertyTypeRelationshipGroup&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">DataReader to fill from.</param>
		/// <param name="rows">TList&lt;DocumentPropertyTypeRelationshipGroup&gt; to fill.</param>
		/// <param name="start">Row number, relative to Zero,  to start reading data from.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		public static TList<DocumentPropertyTypeRelationshipGroup> Fill(IDataReader reader, TList<DocumentPropertyTypeRelationshipGroup> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop so every row of one call uses the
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
			// With pageLength at int.MaxValue this reads until the reader is exhausted.
			for (int currentRow = 0; currentRow < pageLength; currentRow++)
			{
				if (!reader.Read()) break; // we are done

				// The key stays null when the entity factory is off, so entities built with "new"
				// get a null EntityTrackingKey.
				string key = null;
				
				DocumentPropertyTypeRelationshipGroup c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the Id, so
					// "DocumentPropertyTypeRelationshipGroup|42" for Id 42. Two rows with the same
					// Id resolve to the same cached instance.
					key = new System.Text.StringBuilder("DocumentPropertyTypeRelationshipGroup")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyTypeRelationshipGroupColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyTypeRelationshipGroup>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyTypeRelationshipGroup",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity instance
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup();
				}
				
				// Rows are overwritten unless tracking keeps a cached instance: an Added entity is
				// always filled, and one that is already Unchanged is refilled only under
				// PreserveChanges, while one with pending edits is refilled only under
				// DiscardChanges. A skipped instance is still added to the result list as it
				// stands.
				if (!enableEntityTracking ||
					((EntityBaseCore)c).EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && ((EntityBaseCore)c).EntityState == EntityState.Unchanged)
						 || (currentLoadPolicy == LoadPolicy.DiscardChanges && ((EntityBaseCore)c).EntityState != EntityState.Unchanged))))
				{
					((EntityBaseCore)c).SuppressEntityEvents = true;
					// Column enum values are one-based while reader ordinals are zero-based, hence
					// the "- 1" on every index.
					c.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipGroupColumn.Id - 1)];
					// A database NULL in Name becomes a null string rather than failing the cast.
					c.Name = (reader.IsDBNull(((int)DocumentPropertyTypeRelationshipGroupColumn.Name - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeRelationshipGroupColumn.Name - 1)];
					((EntityBaseCore)c).EntityTrackingKey = key;
					((EntityBaseCore)c).AcceptChanges();
					((EntityBaseCore)c).SuppressEntityEvents = false;
				}
				
				rows.Add(c);
			}
			return rows;
		}

		///<summary>
		///	Refreshes the <see cref="DocumentPropertyTypeRelationshipGroup"/> object from the <see cref="IDataReader"/> object.
		///</summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to read from.</param>
		/// <param name="entity">The DocumentPropertyTypeRelationshipGroup object to fill.</param>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyTypeRelationshipGroup entity)
		{
			// When the reader has no row the entity is left untouched and no error is raised.
			if (!reader.Read()) return;
			
			entity.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipGroupColumn.Id - 1)];
			entity.Name = (reader.IsDBNull(((int)DocumentPropertyTypeRelationshipGroupColumn.Name - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeRelationshipGroupColumn.Name - 1)];
			((EntityBaseCore)entity).AcceptChanges();
		}
		
		///<summary>
		///	Refreshes the <see cref="DocumentPropertyTypeRelationshipGroup"/> object from the <see cref="DataSet"/>
		///</summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to read from.</param>
		/// <param name="entity">The DocumentPropertyTypeRelationshipGroup object.</param>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyTypeRelationshipGroup entity)
		{
			// Only the first row of the first table is used; an empty DataSet throws here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Columns are read by name here, unlike the reader overloads, which read by ordinal.
			entity.Id = (System.Int32)dataRow["Id"];
			entity.Name = Convert.IsDBNull(dataRow["Name"]) ? null : (System.String)dataRow["Name"];
			((EntityBaseCore)entity).AcceptChanges();
		}
		
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on precidence order.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, DocumentPropertyTypeRelationshipGroup entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
			// The collection is loaded only when CanDeepLoad allows this child type for this
			// session, which limits recursion through innerList.
			if (CanDeepLoad(entity, "List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>|DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection", deepLoadType, innerList))
			{
				entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByGroupId(transactionManager, entity.Id);

				// Children are queued and deep loaded only when deep is set and at least one child
				// was found.
				if (deep && entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyTypeRelationshipXdocumentPropertyValue >) DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepLoad,
						new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			// Queued loads run after all collections have been assigned, each through
			// DynamicInvoke with the stored argument array.
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the DocumentPropertyTypeRelationshipGroup object with criteria based of the child 
		/// property collections only N Level Deep based on precedence order..
		/// </summary>
		/// <remarks>
		/// Useful if you want to Save an entire object graph in one method call.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Type array of child types.</param>
		/// <param name="innerList">Internal Collection.</param>
		public override bool DeepSave(TransactionManager transactionManager, DocumentPropertyTypeRelationshipGroup entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returns false only for a null entity; every other path returns true regardless of
			// what the saves did.
			if (entity == null)
				return false;
				
			// A live entity is saved before its children so that entity.Id holds the stored key
			// before it is copied into each child's GroupId.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);	
				
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
				
			#region List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>
			if (CanDeepSave(entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, "List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>|DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection", deepSaveType, innerList))
			{
				// The collection is still handed on when it is empty but has deleted items, so the
				// child provider can remove those rows.
				if (entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.Count > 0 || entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.DeletedItems.Count > 0)
				{
					// update each child parent id with the real parent id	
					foreach (MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue obj in entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection)
					{
						// A child that references a group object takes that object's Id; any other
						// child is pointed at this group.
						if(obj.GroupIdSource != null)
						{
							obj.GroupId = obj.GroupIdSource.Id;
						}
						else
						{
							obj.GroupId = entity.Id;
						}
					}
					deepHandles.Add("DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyTypeRelationshipXdocumentPropertyValue >) DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
	
			#region Save Nested DataSources
						
			// If deleted, delete this
			if (entity.IsDeleted)
				Save(transactionManager, entity);
				
			#endregion Save Nested DataSources
			deepHandles = null;
			return true;
		}
		#endregion
		
		#region CustomFilters
	
		#endregion CustomFilters
		
		#region Helper Functions
		#endregion Helper Functions
	}
}//end namespace

#endregion
