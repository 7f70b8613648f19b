using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base implementation of the <see cref="DocumentPropertyValueDataTypeFile"/> entity.
	///</summary>
	public abstract class DocumentPropertyValueDataTypeFileProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFileKey>
	{
		#region Abstract methods
		
		/// <summary>
		/// Implementations must delete the single row identified by PropValueId. The key-based
		/// Delete forwards here.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, int _propValueId);
		/// <summary>
		/// Implementations must set count to the total number of matching rows and return the
		/// single entity for that key. Every GetByPropValueId overload funnels into this one.
		/// </summary>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile GetByPropValueId(TransactionManager transactionManager, int _propValueId, int start, int pageLength, out int count);
		#endregion Abstract methods
	
		#region Delete Methods
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFileKey key)
		{
			// The composite key carries a single column, so deleting by key is the same as
			// deleting by PropValueId.
			return Delete(transactionManager, key.PropValueId);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	Deletes based on the primary key(s).
		/// </remarks>
		/// <param name="_propValueId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _propValueId)
		{
			// A null transaction manager means the delete runs outside any caller-owned
			// transaction.
			return Delete(null, _propValueId);
		}
		#endregion Delete Methods

		#region Get By Primary Key Functions
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFileKey key, int start, int pageLength)
		{
			// Lookup by primary key reuses the foreign-key query, because PropValueId is both the
			// key and the link to the parent.
			return GetByPropValueId(transactionManager, key.PropValueId, start, pageLength);
		}
		
		#endregion

		#region Get By Foreign Key Functions
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		///	It has paging options.
		/// <para>
		/// 'Paged-Enabled' functions always return results from 1 to the value set for the <see cref="DataRepository.Provider.UseIntegerPaging"/> property.
		/// The default value is max integer. In addition, if you want to get the total count after using these functions, you may refer to the related '*Set' property.
		/// If you want to retrieve more results you should change the value of the <see cref="DataRepository.Provider.UseIntegerPaging"/> property to an appropriate value.
		/// The PageLength specifies the number of rows to return in the result set. If PageLength is set to zero, Pagging will be disabled and all specified rows will be returned starting by start record. 
		/// If the length of the remaining rows, starting by start is less that the specified length, only the remaining rows will be returned.
		/// These 'Paged' functions only return a subset starting by a start record.
		/// Start specifies the offset of the first row to return. Zero indicates the first row.
		///	</para>
		///</summary>
		/// <remarks>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		/// </remarks>
		/// <param name="_propValueId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile GetByPropValueId(System.Int32 _propValueId)
		{
			// The count from these overloads is discarded; -1 only satisfies the
			// definite-assignment rule for the out argument.
			int count = -1;
			// Start 0 with int.MaxValue returns every matching row, within the single-entity
			// result this method gives back.
			return GetByPropValueId(null,_propValueId, 0, int.MaxValue, out count);
		}
		/// <summary>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		///	It has paging options.
		/// <para>
		/// 'Paged-Enabled' functions always return results from 1 to the value set for the <see cref="DataRepository.Provider.UseIntegerPaging"/> property.
		/// The default value is max integer. In addition, if you want to get the total count after using these functions, you may refer to the related '*Set' property.
		/// If you want to retrieve more results you should change the value of the <see cref="DataRepository.Provider.UseIntegerPaging"/> property to an appropriate value.
		/// The PageLength specifies the number of rows to return in the result set. If PageLength is set to zero, Pagging will be disabled and all specified rows will be returned starting by start record. 
		/// If the length of the remaining rows, starting by start is less that the specified length, only the remaining rows will be returned.
		/// These 'Paged' functions only return a subset starting by a start record.
		/// Start specifies the offset of the first row to return. Zero indicates the first row.
		///	</para>
		///</summary>
		/// <remarks>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		/// </remarks>
		/// <remarks>
		/// Use this version when you don't have to be aware of the total records
		/// available.
		/// </remarks>
		/// <param name="_propValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile GetByPropValueId(System.Int32 _propValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropValueId(null,_propValueId, start, pageLength, out count);
		}
		/// <summary>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		///	It has paging options.
		/// <para>
		/// 'Paged-Enabled' functions always return results from 1 to the value set for the <see cref="DataRepository.Provider.UseIntegerPaging"/> property.
		/// The default value is max integer. In addition, if you want to get the total count after using these functions, you may refer to the related '*Set' property.
		/// If you want to retrieve more results you should change the value of the <see cref="DataRepository.Provider.UseIntegerPaging"/> property to an appropriate value.
		/// The PageLength specifies the number of rows to return in the result set. If PageLength is set to zero, Pagging will be disabled and all specified rows will be returned starting by start record. 
		/// If the length of the remaining rows, starting by start is less that the specified length, only the remaining rows will be returned.
		/// These 'Paged' functions only return a subset starting by a start record.
		/// Start specifies the offset of the first row to return. Zero indicates the first row.
		///	</para>
		///</summary>
		/// <remarks>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propValueId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile GetByPropValueId(TransactionManager transactionManager, System.Int32 _propValueId)
		{
			int count = -1;
			return GetByPropValueId(transactionManager, _propValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		///	It has paging options.
		/// <para>
		/// 'Paged-Enabled' functions always return results from 1 to the value set for the <see cref="DataRepository.Provider.UseIntegerPaging"/> property.
		/// The default value is max integer. In addition, if you want to get the total count after using these functions, you may refer to the related '*Set' property.
		/// If you want to retrieve more results you should change the value of the <see cref="DataRepository.Provider.UseIntegerPaging"/> property to an appropriate value.
		/// The PageLength specifies the number of rows to return in the result set. If PageLength is set to zero, Pagging will be disabled and all specified rows will be returned starting by start record. 
		/// If the length of the remaining rows, starting by start is less that the specified length, only the remaining rows will be returned.
		/// These 'Paged' functions only return a subset starting by a start record.
		/// Start specifies the offset of the first row to return. Zero indicates the first row.
		///	</para>
		///</summary>
		/// <remarks>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		/// </remarks>
		/// <remarks>
		/// Use this version when you don't have to be aware of the total records
		/// available.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile GetByPropValueId(TransactionManager transactionManager, System.Int32 _propValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropValueId(transactionManager, _propValueId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		///	It has paging options.
		/// <para>
		/// 'Paged-Enabled' functions always return results from 1 to the value set for the <see cref="DataRepository.Provider.UseIntegerPaging"/> property.
		/// The default value is max integer. In addition, if you want to get the total count after using these functions, you may refer to the related '*Set' property.
		/// If you want to retrieve more results you should change the value of the <see cref="DataRepository.Provider.UseIntegerPaging"/> property to an appropriate value.
		/// The PageLength specifies the number of rows to return in the result set. If PageLength is set to zero, Pagging will be disabled and all specified rows will be returned starting by start record. 
		/// If the length of the remaining rows, starting by start is less that the specified length, only the remaining rows will be returned.
		/// These 'Paged' functions only return a subset starting by a start record.
		/// Start specifies the offset of the first row to return. Zero indicates the first row.
		///	</para>
		///</summary>
		/// <remarks>
		///	Gets rows from the datasource based on the FK_tblDocumentTypePropertyValueDataTypeFile_tblDocumentTypePropertyValue index.
		/// </remarks>
		/// <param name="_propValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile GetByPropValueId(System.Int32 _propValueId, int start, int pageLength, out int count)
		{
			return GetByPropValueId(null, _propValueId, start, pageLength, out count);
		}
		
		#endregion
		#region Fill Methods
		
		/// <summary>
		/// This method is used both by the GetByXXX and DeepLoad methods.
		/// It is used to convert a <see cref="IDataReader"/> into a <see cref="TList"/> of [Entity].
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to read from.</param>
		/// <param name="rows">The list in which to put new entities.</param>
		/// <param name="start">Start value.</param>
		/// <param name="pageLength">PageLenght value.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile class.</returns>
		public static TList<DocumentPropertyValueDataTypeFile> Fill(IDataReader reader, TList<DocumentPropertyValueDataTypeFile> rows, int start, int pageLength)
		{
			// Provider settings are read once, before the loop, so every row in one call is built
			// under the same factory, tracking and load-policy settings.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
				
			#region Move to first record
			// Move to first record
			for (int i = 0; i < start; i++)
			{
				// Skipping stops early when the reader runs out: if start is past the last row,
				// the list comes back unchanged, with nothing added.
				if (!reader.Read()) return rows;
			}
			#endregion
                
			#region while Loop
			// A pageLength of 0 makes this loop run zero times, so no rows are returned. The
			// overloads pass int.MaxValue to mean all rows.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}
				string key = null;
				
				MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the primary key, for example
					// "DocumentPropertyValueDataTypeFile|42". The same row read twice therefore
					// resolves to the same tracked instance.
					key = new System.Text.StringBuilder("DocumentPropertyValueDataTypeFile")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyValueDataTypeFileColumn.PropValueId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyValueDataTypeFile>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyValueDataTypeFile",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking // Track this entity?
					);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile();
				}
				
				// Fields are overwritten only when tracking is off, when the entity is new (a
				// freshly created factory entity is in the Added state), or when the load policy
				// allows it. PreserveChanges reloads only Unchanged entities, so a tracked entity
				// with pending edits keeps them; DiscardChanges reloads only entities that are not
				// Unchanged.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added || // if posibly created from EntityFactory then it needs to be loaded
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
				   )
				{
					// Entity events are suppressed while the fields are copied in, so loading from
					// the database does not raise change notifications. They are turned back on
					// after AcceptChanges.
					c.SuppressEntityEvents = true;
					c.PropValueId = (System.Int32)reader[((int)DocumentPropertyValueDataTypeFileColumn.PropValueId - 1)];
					// The original key is set equal to the loaded key, so a later update locates
					// the row by the value it had in the database.
					c.OriginalPropValueId = c.PropValueId;
					c.File = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeFileColumn.File - 1)))?null:(System.Byte[])reader[((int)DocumentPropertyValueDataTypeFileColumn.File - 1)];
					c.Filename = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeFileColumn.Filename - 1)))?null:(System.String)reader[((int)DocumentPropertyValueDataTypeFileColumn.Filename - 1)];
					// Key stays null when the entity factory is not used, so such entities carry
					// no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded entity as Unchanged, so a following
					// Save does not write it back.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Rows that were not reloaded are still added, in the state they were already
				// tracked in.
				rows.Add(c);
			} // while
			#endregion
					
    		return rows;
		}			
			
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> object.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile entity)
		{
			// If the reader has no row, the entity is left untouched and is not marked as
			// accepted.
			if (!reader.Read()) return;
			
			entity.PropValueId = (System.Int32)reader[((int)DocumentPropertyValueDataTypeFileColumn.PropValueId - 1)];
			// The original key is read by column name here, while the other fields are read by
			// ordinal. Both forms must match the result set's column names and order.
			entity.OriginalPropValueId = (System.Int32)reader["PropValueId"];
			entity.File = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeFileColumn.File - 1)))?null:(System.Byte[])reader[((int)DocumentPropertyValueDataTypeFileColumn.File - 1)];
			entity.Filename = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeFileColumn.Filename - 1)))?null:(System.String)reader[((int)DocumentPropertyValueDataTypeFileColumn.Filename - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> object.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile entity)
		{
			// This assumes the data set holds at least one table with at least one row. An empty
			// result makes the indexer throw instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PropValueId = (System.Int32)dataRow["PropValueId"];
			entity.OriginalPropValueId = (System.Int32)dataRow["PropValueId"];
			// DBNull maps to null for the nullable File and Filename columns. A direct cast would
			// throw on DBNull.
			entity.File = Convert.IsDBNull(dataRow["File"]) ? null : (System.Byte[])dataRow["File"];
			entity.Filename = Convert.IsDBNull(dataRow["Filename"]) ? null : (System.String)dataRow["Filename"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
	
		/// <summary>
		/// Deep Loads the <see cref="IEntityAssociation"/> object of type <c>DocumentPropertyValue</c> which is related to us by PropValueId.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile object for which the <c>DocumentPropertyValue</c> object has to be Deep Loaded.</param>
		/// <param name="deep">Composite property specifying if the DeepLoad method should automatically recurseively load all 
		/// one-to-many and many-to-many associations up to the level specified in the <see cref="DeepLoadType"/> parameter.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> which determines elements of the object graph to include or exclude.</param>
		/// <param name="childTypes">If the deepLoadType parameter is passed in the value of DeepLoadType.IncludeChildren, then this parameter specifies which child 
		/// objects to include (deep load); DeepLoadType.ExcludeChildren reads it the same way.</param>
		/// <param name="innerList">A collection of objects (with their associations) that have already been processed by the Deep Loading method. It is used to prevent 
		/// infinite recursion because of circular references. 
		/// <b>This is an internal parameter</b>: it shouldn't be specified when calling the DeepLoad method because it's used for
		/// state management among recursive calls.</param>
		/// <remarks>This method should only be called by the XXXProviderBaseCore class.</remarks>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, with no exception.
			if (entity == null)
				return;
	
			// DeepLoad DocumentPropertyValue_FK
										
			#region PropValueIdSource	
			if (CanDeepLoad(entity, "DocumentPropertyValue|PropValueIdSource", deepLoadType, innerList) 
				&& entity.PropValueIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropValueId;
				// An already tracked DocumentPropertyValue with this key is reused before the
				// database is queried, which keeps one instance per row in the object graph.
				MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(tmpEntity != null)
					entity.PropValueIdSource = tmpEntity;
				else
					entity.PropValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.PropValueId);
				
				if (deep && entity.PropValueIdSource != null)
				{
					// SkipChildren is set while the parent is deep-loaded, so the parent does not
					// walk back down into its children. It must be reset afterwards, because
					// innerList is shared across the rest of the recursion.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.PropValueIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			// Call DeepLoad on Parent object, must be done at the end of method
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.KeyValuePair<System.Delegate,object>>();
			
			//for each item in the list a DeepLoad is called to ensure the entitre object graph is returned
			foreach(System.Collections.Generic.KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}			
	
			deepHandles = null;
		}
	
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile object with criteria based of the child 
		/// type property name.
		///  Save this instance along with all (1 level deep) one-to-one (composite parent) 
		/// related entities. 
		/// <remarks>All changes are commited at the end of the method.</remarks>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile object.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> which determines object graph elements to include or exclude.</param>
		/// <param name="childTypes">If the deepSaveType parameter is passed in the value of DeepSaveType.IncludeChildren, then this parameter specifies which child 
		/// objects to include (deep save); DeepSaveType.ExcludeChildren reads it the same way.</param>
		/// <param name="innerList">A hashtable of objects already processed by the <see cref="DeepSave(TransactionManager,MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile,DeepSaveType,System.Type[],DeepSession)">Save</see>
		///  Method.
		/// This parameter is passed so we can keep track of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile"/> instances that has been processed
		/// so far. It is To prevent cyclical processing of instances.</param>
		/// <returns>Returns true if all changes was commited successfully.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing.
			if( entity == null)
				return false;
			
			// Deep Save DocumentPropertyValue_FK
			
						
			#region PropValueIdSource

 		    if (CanDeepSave(entity, "DocumentPropertyValue|PropValueIdSource", deepSaveType, innerList) 
				&& entity.PropValueIdSource != null)
			{
				// The parent is saved first, and its PropertyValueId is then copied in. Because
				// the parent row comes into being before this row, this row's key points at the
				// parent's saved identifier.
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.PropValueIdSource);
				entity.PropValueId = entity.PropValueIdSource.PropertyValueId;
			}
			#endregion 	
			
			// Save this object		
			if(!entity.IsDeleted) //Save method checks too, but this is in case we can skip this method
				Save(transactionManager, entity);
			
			// Call Deep Save on Children objects
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.KeyValuePair<System.Delegate,object>>();
			
			//for each item in the list a Deep Save is called to ensure the entitre object graph is returned
			foreach(System.Collections.Generic.KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}			
			
			// Save performs the delete for an entity marked deleted. That only happens here, after
			// any child handling.
			if(entity.IsDeleted) //was this just delete?
				Save(transactionManager, entity);
			
			deepHandles = null;
			
			// This returns true whenever the entity is not null. Failures inside Save surface as
			// exceptions, not as a false result.
			return true;
		}
		#endregion
	} // end class
}
