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
	#region DocumentPreviewProviderBaseCore

	/// <summary>
	/// This class is the base class for any <see cref="DocumentPreviewProviderBase"/> implementation.
	/// It exposes the methods to manage the items of DocumentPreview objects.
	/// </summary>
		public abstract class DocumentPreviewProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPreview, MeltaRex.NetTiers.Entities.DocumentPreviewKey>
	{	
		#region Get/Select Methods

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentPreview object.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPreview Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPreviewKey key, int start, int pageLength)
		{
			// The key holds only DocumentId, so a lookup by key is a lookup by this single column;
			// start and pageLength pass through unchanged.
			return GetByDocumentId(transactionManager, key.DocumentId, start, pageLength);
		}

        #region GetByDocumentId
		/// <summary>
		/// 	Gets a DocumentPreview object from the datasource by DocumentId index key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns a DocumentPreview object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPreview GetByDocumentId(System.Int32 _documentId)
		{
			// The value -1 is only an initial value for the out argument; the abstract overload
			// sets the real count.
			int count = -1;
			// A start of 0 and a pageLength of int.MaxValue ask for every matching row, so no page
			// limit applies.
			return GetByDocumentId(null, _documentId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a DocumentPreview object from the datasource by DocumentId index key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentPreview object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPreview GetByDocumentId(System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager means the call does not enlist in a caller's transaction.
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a DocumentPreview object from the datasource by DocumentId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>Returns a DocumentPreview object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPreview GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a DocumentPreview object from the datasource by DocumentId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentPreview object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPreview GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a DocumentPreview object from the datasource by DocumentId index key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - number of rows that match criteria.</param>
		/// <returns>Returns a DocumentPreview object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPreview GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets DocumentPreview objects from the datasource by DocumentId index key. 
		///		Loads all children and grand children to level specified in parameter.
		/// </summary>
		/// <remarks>
		///		Load behavior can be set through property set for this DAL.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - number of rows that match criteria.</param>
		/// <returns>Returns a DocumentPreview object.</returns>
        public abstract MeltaRex.NetTiers.Entities.DocumentPreview GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count);
		#endregion

        #endregion

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPreviewKey key)
		{
			// The composite key is reduced to DocumentId, its only part, before the row is
			// deleted.
			return Delete(transactionManager, key.DocumentId);
		}

        #region Delete - by DocumentId
		/// <summary>
		/// Deletes a row from the DataSource by primary key:  DocumentId
		/// </summary>
		/// <param name="_documentId"></param>
		/// <remarks>This version does not enlist in a transaction</remarks>	
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _documentId)
		{
			// With a null transaction manager the delete runs outside any caller's transaction.
			return Delete(null, _documentId);
		}

		/// <summary>
		/// Deletes a row from the DataSource by primary key:  DocumentId
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
				public abstract bool Delete(TransactionManager transactionManager, System.Int32 _documentId);
		#endregion

		#endregion

		#region Helper Functions

		/// <summary>
		/// Fills a typed collection of DocumentPreview objects from a data reader.
		/// </summary>
		/// <param name="reader">The data reader to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the filled collection.</returns>
		public static TList<MeltaRex.NetTiers.Entities.DocumentPreview> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.DocumentPreview> rows, int start, int pageLength)
		{
			// The provider settings are read once here, so a change to them during the loop does
			// not affect this fill.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationalFactoryType = currentProvider.EntityCreationalFactoryType;

			// skip the rows before the requested page
			for (int i = 0; i < start; i++)
			{
				// If the reader runs out while skipping, the collection comes back unchanged; for
				// example, start 20 with only 15 rows adds nothing.
				if (!reader.Read())
					return rows;
			}

			// The reader is forward only, so rows before start were consumed above and this loop
			// takes at most pageLength more.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				// The key stays null when the entity factory is off, so such entities get a null
				// EntityTrackingKey and are never found by the tracking cache.
				string key = null;
				MeltaRex.NetTiers.Entities.DocumentPreview entity = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the value of column 0, for example
					// "DocumentPreview|42"; column 0 must hold the Int32 DocumentId for this cast
					// to succeed.
					key = new System.Text.StringBuilder("DocumentPreview").Append("|").Append((System.Int32)reader[0]).ToString();
					// With tracking on, LocateOrCreate can return an instance already held in
					// memory, so the same row maps to the same object across loads.
					entity = EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.DocumentPreview>(key.ToString(), "DocumentPreview", entityCreationalFactoryType, enableEntityTracking);
				}
				else
				{
					entity = new MeltaRex.NetTiers.Entities.DocumentPreview();
				}

				// Fields are overwritten only when tracking is off, when the instance is new, when
				// PreserveChanges meets an unchanged instance, or when DiscardChanges meets a
				// changed one. A tracked instance with local edits under PreserveChanges keeps
				// those edits but is still added to the result.
				if (!enableEntityTracking || entity.EntityState == EntityState.Added
					|| (enableEntityTracking
						&& ((currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged)
							|| (currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged))))
				{
					// Events are suppressed so that setting each field does not raise change
					// notifications for data that came from the database.
					entity.SuppressEntityEvents = true;
					entity.DocumentId = (System.Int32)reader[0];
					// The original key is set equal to the loaded key, so a later update locates
					// the row by the value that is in the database now.
					entity.OriginalDocumentId = entity.DocumentId;
					// No DBNull check is made here, so column 1 must never be NULL; a DBNull value
					// makes this cast throw.
					entity.DocumentPreviewData = (System.Byte[])reader[1];
					entity.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// they do not count as pending edits.
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
				}
				// Every row read is added, including tracked instances whose fields were left as
				// they were.
				rows.Add(entity);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPreview"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPreview"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPreview entity)
		{
			// Only the first row is used; if the reader has no row the entity is left exactly as
			// it was.
			if (!reader.Read())
				return;

			entity.DocumentId = (System.Int32)reader[0];
			// The original key is read by column name, so the reader must expose a column named
			// Document_ID that matches ordinal 0.
			entity.OriginalDocumentId = (System.Int32)reader["Document_ID"];
			entity.DocumentPreviewData = (System.Byte[])reader[1];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPreview"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPreview"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPreview entity)
		{
			// The data set must hold at least one table with at least one row; an empty table
			// makes this index throw, and any rows after the first are ignored.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.DocumentId = (System.Int32)dataRow["Document_ID"];
			entity.OriginalDocumentId = (System.Int32)dataRow["Document_ID"];
			entity.DocumentPreviewData = (System.Byte[])dataRow["Document_Preview_Data"];
			entity.AcceptChanges();
		}

		#endregion

		#region Deep Load Methods

		/// <summary>
		/// Recursively deep loads all DocumentPreview child associations.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DocumentPreview instance.</param>
		/// <param name="deep">Indicates if properties representing associations are also deep loaded</param>
		/// <param name="deepLoadType">DeepLoad Type (Exclude,Include)</param>
		/// <param name="childTypes">DocumentPreview child types</param>
		/// <param name="innerList">The assocation list to skip.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPreview entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op rather than an error.
			if (entity == null)
			{
				return;
			}

			#region DocumentInfo
			// RelationshipType.One
			if (CanDeepLoad(entity, "DocumentInfo|DocumentIdSource", deepLoadType, innerList) && entity.DocumentIdSource == null)
			{
			    // The key is built from DocumentId alone, the same single value the parent record
			    // is keyed on.
			    object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				DocumentInfo tmpEntity = EntityManager.LocateEntity<DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				// An instance already held by the entity manager is reused first, so the database
				// is queried only when none is tracked.
				if (tmpEntity != null)
					entity.DocumentIdSource = tmpEntity;
				else
					entity.DocumentIdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);				

				if (deep && entity.DocumentIdSource != null)
				{
					// SkipChildren is set for the nested call so the parent's own child
					// collections are not loaded, and it is reset afterwards so later associations
					// in this session still load their children.
					innerList.SkipChildren = true;
					DataRepository.DocumentInfoProvider.DeepLoad(transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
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
		/// Deep Save the entire object graph of the DocumentPreview object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DocumentPreview instance</param>
		/// <param name="deepSaveType">Type of Deep Save (Insert, Update, None)</param>
		/// <param name="childTypes">DocumentPreviewChild Types</param>
		/// <param name="innerList">A Hashtable of child types</param>
		/// <returns>Success/failure</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPreview entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false, which is the only way this method reports failure.
			if (entity == null)
			{
				return false;
			}

			#region DocumentInfo
			// The parent is saved first so that its key, which the save may set, is available
			// before this row is written.
			if (CanDeepSave(entity, "DocumentInfo|DocumentIdSource", deepSaveType, innerList) && entity.DocumentIdSource != null)
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdSource);
				// The parent's key is copied back so this row points to the saved parent record.
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion 

			// A live entity is saved before any dependent work, while a deleted one waits until
			// the end.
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
			// handled.
			if(entity.IsDeleted) 
				Save(transactionManager, entity);
			
			deferredList = null;
			return true; 
		}
		#endregion	
	} // end class
	#endregion	
} // end namespace
