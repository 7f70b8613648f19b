#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// An abstract class which implements the DataAccessLayer for the 'DocumentInfoLegacyRecord' table.
	///</summary>
	public abstract class DocumentInfoLegacyRecordProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord, MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecordKey>
	{

		#region Delete Methods

		///<summary>
		///	Deletes a row from the 'DocumentInfoLegacyRecord' table.
		///</summary>
		/// <param name="_documentId">Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public bool Delete(int _documentId)
		{
			// A null transaction manager is passed through to the abstract overload.
			return this.Delete(null, _documentId);
		}

		///<summary>
		///	Deletes a row from the 'DocumentInfoLegacyRecord' table.
		///</summary>
		/// <param name="_documentId">Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public abstract bool Delete(TransactionManager transactionManager, int _documentId);

		/// <summary>
		/// 	Deletes a row from the 'DocumentInfoLegacyRecord' table.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecordKey key)
		{
			// DocumentId is the only key column, so deleting by key means deleting by DocumentId.
			return Delete(transactionManager, key.DocumentId);
		}

		#endregion Delete Methods

		#region Get By Entity Keys Methods

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number from which to begin returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecordKey key, int start, int pageLength)
		{
			// Get by key is GetByDocumentId with the same paging values.
			return GetByDocumentId(transactionManager, key.DocumentId, start, pageLength);
		}

		#endregion Get By Entity Keys Methods

		#region Get By Index Functions

		#region GetByDocumentId

		/// <summary>
		/// 	Gets rows from the datasource based on the supplied parameters.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord GetByDocumentId(int _documentId)
		{
			// count is only the target of the out argument. These overloads throw the total away
			// and pass 0 and int.MaxValue to read every row.
			int count = -1;
			return GetByDocumentId(null,_documentId, 0, int.MaxValue, out count);			
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the supplied parameters.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number from which to begin returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord GetByDocumentId(int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the supplied parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord GetByDocumentId(TransactionManager transactionManager, int _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);		
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number from which to begin returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the supplied parameters.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number from which to begin returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord GetByDocumentId(int _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number from which to begin returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord instance.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count);
						
		#endregion
		
		#endregion

		#region Fill Methods
		///<summary>
		/// Fills a list of DocumentInfoLegacyRecord objects from the given DataReader.
		///</summary>
		/// <param name="reader">The forward-only stream of rows from a database.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number from which to begin returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList`DocumentInfoLegacyRecord\"/> instance.</returns>
		public static MeltaRex.NetTiers.Entities.TList<DocumentInfoLegacyRecord> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<DocumentInfoLegacyRecord> rows, int start, int pageLength)
		{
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
			// pageLength is an upper bound. A shorter reader ends the loop early with no error.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				string key = null;
				
				MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a pipe, so
					// document 42 gives "DocumentInfoLegacyRecord|42". The same key has to come
					// from every read of that row, or one row ends up as two instances.
					key = new System.Text.StringBuilder("DocumentInfoLegacyRecord")
					.Append("|").Append((int)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<DocumentInfoLegacyRecord>(
					key.ToString(), // EntityTrackingKey
					"DocumentInfoLegacyRecord",  //Creational Type
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord();
				}
				
				// Rows are overwritten only for a new object (tracking off, or state Added), for
				// an Unchanged tracked object under PreserveChanges, or for a modified tracked
				// object under DiscardChanges. Otherwise the tracked instance keeps its in-memory
				// edits and is added to the page as it stands.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						(
						(currentLoadPolicy == LoadPolicy.PreserveChanges &&
							c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges &&
							EntityState.Unchanged != c.EntityState)
						)
					)
				)
				{
					// Events stay suppressed while the columns are copied in, so the assignments
					// raise no change notifications. AcceptChanges then marks the freshly read
					// values as unchanged.
					c.SuppressEntityEvents = true;
					c.DocumentId = (int)reader[0];
					// OriginalDocumentId is set to the value just read, so a later update of the
					// primary key can still locate the stored row.
					c.OriginalDocumentId = c.DocumentId;
					c.LegacyId = (int)reader[1];
					// Column 2 is nullable and reads as Int16. Ordinals 0, 1 and 2 must match the
					// select order Document_ID, Legacy_ID, Legacy_Type_ID.
					c.LegacyTypeId = (reader.IsDBNull(2))?null:(System.Int16?)reader[2];
					// The key is null when the entity factory is off.
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}

				// The entity is added even when the load policy kept its current values, so the
				// page always has one entry per row read.
				rows.Add(c);
			} // while
		
			return rows;

		}
		#endregion
		
		#region RefreshEntity methods
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord"/> object using the supplied <see cref="IDataReader"/>.
		/// </summary>		
		public static void RefreshEntity(IDataReader reader, DocumentInfoLegacyRecord entity)
		{			
			// advance to the first row
			if (!reader.Read())
				return;
	
			entity.DocumentId = (int)reader[0];
			// Here the original key is read by column name, while the other fields are read by
			// ordinal. Both must name the same column.
			entity.OriginalDocumentId = (int)reader["Document_ID"];
			entity.LegacyId = (int)reader[1];
			entity.LegacyTypeId = (reader.IsDBNull(2))?null:(System.Int16?)reader[2];
			
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord"/> object using the supplied <see cref="System.Data.DataSet"/>.
		/// </summary>		
		public static void RefreshEntity(DataSet dataSet, DocumentInfoLegacyRecord entity)
		{	
			// Only the first row of the first table is used, and the set must hold at least one
			// row. Unlike the reader overload, an empty result is not skipped.
			DataRow row = dataSet.Tables[0].Rows[0];

			entity.DocumentId = (int)row["Document_ID"];
			entity.OriginalDocumentId = (int)row["Document_ID"];
			entity.LegacyId = (int)row["Legacy_ID"];
			// Convert.IsDBNull is needed because a nullable column in a DataRow holds
			// DBNull.Value, which cannot be cast to Int16?.
			entity.LegacyTypeId = (Convert.IsDBNull(row["Legacy_Type_ID"]))?null:(System.Int16?)row["Legacy_Type_ID"];
			
			entity.AcceptChanges();
		}
		
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections in this <see cref="IEntity"/>. 
		/// For example: <see cref="Employees"/>, the lazy load child Property collections of 
		/// the child objects of this entity.
		/// The integer <paramref name="deep"/> passed into the method specifies how many levels deep
		/// to load from the <see cref="DataRepository"/> each chid Property collection.
		/// The <paramref name="deepLoadType"/> method parameter is an enumeration value that
		/// allows you to either include or exclude certain child Property Collections to be loaded.		
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord object.</param>
		/// <param name="deep">How many levels deep to load.</param>
		/// <param name="deepLoadType">Type of deep load operation to carryout.</param>
		/// <param name="childTypes">ClassName child Property types to include or exclude from the load operation.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region Composite Parent Properties

			#region DocumentIdSource
			// The parent DocumentInfo is loaded only when CanDeepLoad allows it for this session
			// and it is not set yet. A parent assigned earlier is never reloaded.
			if (CanDeepLoad(entity, "DocumentInfo|DocumentIdSource", deepLoadType, innerList) 
				&& entity.DocumentIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				// The entity cache is tried first with a key built from DocumentId, so an instance
				// already tracked is reused and no query runs.
				MeltaRex.NetTiers.Entities.DocumentInfo tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);

				if (tmpEntity != null)
					entity.DocumentIdSource = tmpEntity;
				else
					entity.DocumentIdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);
				
				if (deep && entity.DocumentIdSource != null)
				{
					// SkipChildren is set around the parent's DeepLoad so the parent does not walk
					// back down into its child collections. It must be reset afterwards, or later
					// loads in the same session would skip children too.
					innerList.SkipChildren = true;
					DataRepository.DocumentInfoProvider.DeepLoad(transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 

			#endregion Composite Parent Properties

			#region List Reference Properties
			// This table has no child collections, so deepHandles stays empty and the loop runs no
			// delegates.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}		
			deepHandles = null;			
			#endregion List Reference Properties
		}
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object N Levels Deep  all of the children.
		/// </summary>
		/// <remarks>You can Deep Save many <see cref="IEntity"/> objects at once using a <see cref="TransactionManager"/> Object to wrap 
		/// many calls to the various <see cref="DataRepository"/> DeepSave methods for each <see cref="IEntity"/> in your <see cref="DataRepository"/>.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord object.</param>
		/// <param name="deepSaveType">Type of deep save operation to carryout.</param>
		/// <param name="childTypes">ClassName child property types to include or exclude from the save operation.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <returns>Success or Failure</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{	
			if (entity == null)
				return false;
			
			#region Composite Parent Properties

			#region DocumentIdSource
			// The parent is saved before the record, and its DocumentId is copied back afterwards.
			// A new parent may only get its key when it is saved, and the record's key has to
			// match it.
			if (CanDeepSave(entity, "DocumentInfo|DocumentIdSource", deepSaveType, innerList) 
				&& entity.DocumentIdSource != null)
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdSource);
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion 
			#endregion Composite Parent Properties
			
			// Save Root Entity through Provider
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			#region List Reference Properties
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			deepHandles = null;
			#endregion List Reference Properties
			
			// The result is true whenever entity is non-null. What the individual Save calls
			// return is not checked here.
			return true;
		}
		#endregion
	}
}
