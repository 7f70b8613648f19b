#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class represents the base class of a provider for the <see cref="DocumentAdditionalXml"/> DataSource with advanced CRUD functionality.
	///</summary>	
	public abstract class DocumentAdditionalXmlProviderBase : DocumentAdditionalXmlProviderBaseCore
	{
	  #region Base Core Properties
	  /// <summary>
	  /// This is protected, so only derived providers can construct it. It adds nothing to
	  /// DocumentAdditionalXmlProviderBaseCore.
	  /// </summary>
	  protected DocumentAdditionalXmlProviderBase() : base() {}
	  #endregion Base Core Properties
	}

	///<summary>
	/// This class represents the base class of a provider for the <see cref="DocumentAdditionalXml"/> DataSource with basic CRUD functionality.
	///</summary>
	public abstract class DocumentAdditionalXmlProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentAdditionalXml, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlKey>
	{		
	
		#region Delete Methods
			
		#region DocumentAdditionalXmlDocument - FK_DocumentAdditionalXml_Document
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="_documentId">. Primary Key.</param>
		/// <remarks></remarks>
		public bool Delete(int _documentId)
		{
			// This forwards with no TransactionManager to the abstract overload.
			return Delete(null, _documentId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Primary Key.</param>
		public abstract bool Delete(TransactionManager transactionManager, int _documentId);
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <remarks></remarks>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlKey key)
		{
			// The key carries only DocumentId, which is the whole primary key here.
			return Delete(transactionManager, key.DocumentId);
		}
		
		#endregion FK_DocumentAdditionalXml_Document
		
		#region DocumentAdditionalXmlType - FK_DocumentAdditionalXml_DocumentAdditionalXmlType
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_DocumentAdditionalXml_DocumentAdditionalXmlType key.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;DocumentAdditionalXml&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> GetByTypeId(short _typeId)
		{
			int count = -1;
			// The initial -1 is always overwritten by the out parameter. Start 0 with int.MaxValue
			// returns every matching row.
			return GetByTypeId(_typeId, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_DocumentAdditionalXml_DocumentAdditionalXmlType key.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;DocumentAdditionalXml&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> GetByTypeId(short _typeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeId(_typeId, start, pageLength,out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_DocumentAdditionalXml_DocumentAdditionalXmlType key.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;DocumentAdditionalXml&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> GetByTypeId(short _typeId, int start, int pageLength, out int count)
		{
			// This forwards with no TransactionManager to the abstract overload.
			return GetByTypeId(null, _typeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_DocumentAdditionalXml_DocumentAdditionalXmlType key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId"></param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;DocumentAdditionalXml&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> GetByTypeId(TransactionManager transactionManager, short _typeId)
		{
			int count = -1;
			return GetByTypeId(transactionManager, _typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_DocumentAdditionalXml_DocumentAdditionalXmlType key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;DocumentAdditionalXml&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> GetByTypeId(TransactionManager transactionManager, short _typeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeId(transactionManager, _typeId, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets rows from the datasource based on the FK_DocumentAdditionalXml_DocumentAdditionalXmlType key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;DocumentAdditionalXml&gt;"/> class.</returns>		
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> GetByTypeId(TransactionManager transactionManager, short _typeId, int start, int pageLength, out int count);
		
		#endregion FK_DocumentAdditionalXml_DocumentAdditionalXmlType
		
		#endregion Delete Methods
	
		#region GetByDocumentId
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>An instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentAdditionalXml GetByDocumentId(int _documentId)
		{
			int count = -1;
			// A primary-key lookup returns a single entity, yet it still passes paging arguments
			// through. Start 0 with int.MaxValue means no rows are skipped.
			return GetByDocumentId(_documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentAdditionalXml GetByDocumentId(int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(_documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentAdditionalXml GetByDocumentId(int _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>An instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentAdditionalXml GetByDocumentId(TransactionManager transactionManager, int _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentAdditionalXml GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentAdditionalXml GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count);
		
		#endregion GetByDocumentId

		#region Custom Methods

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentAdditionalXml Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXmlKey key, int start, int pageLength)
		{
			// Get by key ignores the total count and forwards only DocumentId from the key.
			return GetByDocumentId(transactionManager, key.DocumentId, start, pageLength);
		}


		/// <summary>
		///		Fill a TList&lt;DocumentAdditionalXml&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">Datasource to populate the entity collection from.</param>
		/// <param name="rows">DataSource to populate the entity collection from.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;DocumentAdditionalXml&gt;"/>.</returns>
		public static MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<DocumentAdditionalXml> rows, int start, int pageLength)
		{
			// Provider settings are read once, so a change to DataRepository.Provider during the
			// loop does not affect rows already being filled. Paging happens on the client: rows
			// are skipped by reading them, not by the query. For example, with start 20 and
			// pageLength 10 over 25 rows, rows 21 to 25 are returned. The list passed in is
			// appended to and never cleared.
			NetTiersProvider Provider  = DataRepository.Provider;
			bool useEntityFactory = Provider.UseEntityFactory;
			bool enableEntityTracking = Provider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = Provider.CurrentLoadPolicy;
			Type entityCreationFactoryType = Provider.EntityCreationalFactoryType;
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the reader has no more than start rows, the list comes back unchanged. This
				// is not an error.
				if (!reader.Read()) 
					return rows; // not enough rows, just return
			}
			// A pageLength of int.MaxValue reads to the end of the reader. A pageLength of zero or
			// less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break; // we are done
				
				string key = null;
				MeltaRex.NetTiers.Entities.DocumentAdditionalXml c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a bar, then column 0. A DocumentId of 42
					// gives "DocumentAdditionalXml|42". When the entity factory is off, key stays
					// null and that null is written to EntityTrackingKey.
					key = new System.Text.StringBuilder("DocumentAdditionalXml")
					.Append("|").Append((System.Int32)reader[0]).ToString();
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<DocumentAdditionalXml>(
					key.ToString(), // EntityTrackingKey
					"DocumentAdditionalXml",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity instance
					enableEntityTracking);  // Track this entity?	
				}	
	            else
	            {
					c = new MeltaRex.NetTiers.Entities.DocumentAdditionalXml();
	            }
				
				// only load new entities, or tracked ones the load policy allows to be overwritten
				if (!enableEntityTracking
					|| c.EntityState == EntityState.Added
					|| (enableEntityTracking
						&& ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
							|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Events are suppressed so the field assignments below raise no change
					// notifications. AcceptChanges then marks the freshly loaded values as
					// unchanged.
					c.SuppressEntityEvents = true;

					// Reading by ordinal assumes column 0 is an int DocumentId, column 1 a short
					// TypeId and column 2 a nullable string. A DBNull or another type in column 0
					// or 1 throws InvalidCastException.
					c.DocumentId = (System.Int32)reader[0];
					// OriginalDocumentId is set equal to the key as loaded, before any caller
					// edit.
					c.OriginalDocumentId = c.DocumentId;
					c.TypeId = (System.Int16)reader[1];
					c.Xml = (reader.IsDBNull(2))?null:(System.String)reader[2];
					c.EntityTrackingKey = key;
					
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
                // The entity is added even when the load condition above skipped it. A tracked
                // instance then appears with its own unsaved values instead of the database row.
                rows.Add(c);
			} //for
			return rows;
		}

		/// <summary>
		///		Refreshes the <see cref="DocumentAdditionalXml"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to load the data from.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity)
		{
			// Only the first row is read. With an empty reader the entity is left untouched and no
			// exception is thrown.
			if (!reader.Read()) return;
			
			entity.DocumentId = (System.Int32)reader[0];
			// This is the one read by column name, so the result set must contain a column called
			// "DocumentId" as well as the ordinal layout.
			entity.OriginalDocumentId = (System.Int32)reader["DocumentId"];
			entity.TypeId = (System.Int16)reader[1];
			entity.Xml = (reader.IsDBNull(2))?null:(System.String)reader[2];
			
			entity.AcceptChanges();
		}
		
		/// <summary>
		///		Refreshes the <see cref="DocumentAdditionalXml"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> to load the data from.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity)
		{
			// Only the first row of the first table is used. A DataSet with no tables or no rows
			// throws, and the column names must be DocumentId, TypeId and XML.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.DocumentId = (System.Int32)dataRow["DocumentId"];
			entity.OriginalDocumentId = (System.Int32)dataRow["DocumentId"];
			entity.TypeId = (System.Int16)dataRow["TypeId"];
			entity.Xml = Convert.IsDBNull(dataRow["XML"]) ? null : (System.String)dataRow["XML"];
			
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on DeepLoadType.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="DocumentAdditionalXml"/> object for which any collections are to be loaded.</param>
		/// <param name="deep">Boolean. True to deep load the child objects recursively, false otherwise</param>
		/// <param name="deepLoadType">Type of deep load</param>
		/// <param name="childTypes">The types to include in the deep load.</param>
		/// <param name="innerList">Collection of all objects included in this deep load operation.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op rather than an error.
			if (entity == null)
				return;

			#region DocumentIdSource	- Exact Size : 1
			// Load Parent By Primary Key.
			if (CanDeepLoad(entity, "DocumentAdditionalXml|DocumentIdSource", deepLoadType, innerList) 
				&& entity.DocumentIdSource == null)
			{
				// The tracker is checked for an existing DocumentAdditionalXml with this key before querying.
				// The provider is only hit when no tracked instance is found. An already set
				// DocumentIdSource is never replaced.
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				DocumentAdditionalXml tmpEntity = EntityManager.LocateEntity<DocumentAdditionalXml>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentAdditionalXml), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.DocumentIdSource = tmpEntity;
				else
					entity.DocumentIdSource = DataRepository.DocumentAdditionalXmlProvider.GetByDocumentId(transactionManager, entity.DocumentId);
		
				// Deep load child collections  - Herarchy Type
				if (deep && entity.DocumentIdSource != null)
				{
					// SkipChildren is set only for the duration of the parent's deep load and
					// cleared right after it.
					innerList.SkipChildren = true;
					DataRepository.DocumentAdditionalXmlProvider.DeepLoad(transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region TypeIdSource	- Exact Size : 1
			// Load Parent By Primary Key.
			if (CanDeepLoad(entity, "DocumentAdditionalXmlType|TypeIdSource", deepLoadType, innerList) 
				&& entity.TypeIdSource == null)
			{
				// This follows the same locate-then-query order as DocumentIdSource, keyed on
				// TypeId.
				object[] pkItems = new object[1];
				pkItems[0] = entity.TypeId;
				DocumentAdditionalXmlType tmpEntity = EntityManager.LocateEntity<DocumentAdditionalXmlType>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentAdditionalXmlType), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.TypeIdSource = tmpEntity;
				else
					entity.TypeIdSource = DataRepository.DocumentAdditionalXmlTypeProvider.GetByTypeId(transactionManager, entity.TypeId);
		
				// Deep load child collections  - Herarchy Type
				if (deep && entity.TypeIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DocumentAdditionalXmlTypeProvider.DeepLoad(transactionManager, entity.TypeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//used to hold DeepLoad delegates to fire after all the work is done
			var deepHandles = new Dictionary<string, KeyValuePair<System.Delegate, System.Object>>();
			
			#region DocumentAdditionalXml
			// This property is reloaded by the same DocumentId every time CanDeepLoad allows it.
			// Unlike the parent sources it has no null check. Its own deep load is deferred until
			// both parent sources are done.
			if (CanDeepLoad(entity, "DocumentAdditionalXml|DocumentAdditionalXml", deepLoadType, innerList))
			{
				entity.DocumentAdditionalXml = DataRepository.DocumentAdditionalXmlProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				if (deep && entity.DocumentAdditionalXml != null)
				{
					// The dictionary key is fixed, and this is the only Add per call, so no
					// duplicate-key exception can arise.
					deepHandles.Add("DocumentAdditionalXml",
						new KeyValuePair<Delegate, System.Object>((DeepLoadSingleHandle<DocumentAdditionalXml>) DataRepository.DocumentAdditionalXmlProvider.DeepLoad,
						new object[] { transactionManager, entity.DocumentAdditionalXml, deep, deepLoadType, childTypes, innerList }
						));
				}
			}
			#endregion 

			
			// Fire all DataSource access delegates
			foreach(KeyValuePair<System.Delegate, System.Object> kvp in deepHandles.Values)
			{
                // DynamicInvoke wraps any exception from the deferred deep load in
                // TargetInvocationException.
                kvp.Key.DynamicInvoke(kvp.Value as Object[]);
			}
			deepHandles = null;
			
		}
		
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentAdditionalXml"/> object with criteria based of the child 
		/// property collections only N Level Deep based on DeepSaveType.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="DocumentAdditionalXml"/> object for which any collections are to be saved.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method to use in the deep save operation.</param>
		/// <param name="childTypes">The types to include in the deep load.</param>
		/// <param name="innerList">A Hashtable of child Types that do not need to be deep saved.</param>
		/// <returns>Success or Failure</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without saving anything.
			if (entity == null)
				return false;

   			#region DocumentIdSource
			// Parents are saved before the entity so that their key values can be copied into its
			// foreign-key fields first.
			if (CanDeepSave(entity, "DocumentAdditionalXml|DocumentIdSource", deepSaveType, innerList) 
				&& entity.DocumentIdSource != null)
			{
				DataRepository.DocumentAdditionalXmlProvider.Save(transactionManager, entity.DocumentIdSource);
				// This copies the parent's key after its save, so a key assigned during that save
				// is picked up.
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion 
			
   			#region TypeIdSource
			if (CanDeepSave(entity, "DocumentAdditionalXmlType|TypeIdSource", deepSaveType, innerList) 
				&& entity.TypeIdSource != null)
			{
				DataRepository.DocumentAdditionalXmlTypeProvider.Save(transactionManager, entity.TypeIdSource);
				// TypeId is refreshed from the saved type for the same reason.
				entity.TypeId = entity.TypeIdSource.TypeId;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not deleted
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			//used to hold DeepSave delegates to fire after all the work is done
			var deepHandles = new Dictionary<string, KeyValuePair<System.Delegate, System.Object>>();

			#region DocumentAdditionalXml
			
			// The child reference is passed to CanDeepSave before it is null-checked. A null child
			// is then skipped.
			if (CanDeepSave(entity.DocumentAdditionalXml, "DocumentAdditionalXml|DocumentAdditionalXml", deepSaveType, innerList))
			{
				if (entity.DocumentAdditionalXml != null)
				{
					// The child receives the root's DocumentId, which is final after the root save
					// above, before its own deep save runs.
					entity.DocumentAdditionalXml.DocumentId = entity.DocumentId;
					deepHandles.Add("DocumentAdditionalXml",
						new KeyValuePair<Delegate, System.Object>((DeepSaveSingleHandle<DocumentAdditionalXml>) DataRepository.DocumentAdditionalXmlProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentAdditionalXml, deepSaveType, childTypes, innerList }
						));
				}
			}
			#endregion
			
			
			// Fire all DataSource access delegates
			foreach(KeyValuePair<System.Delegate, System.Object> kvp in deepHandles.Values)
			{
                // Deferred child saves run after the root save when the root is kept. When the
                // root is deleted they run before it, so the child is handled first.
                kvp.Key.DynamicInvoke(kvp.Value as Object[]);
			}
			deepHandles = null;
			
			// Save Root Entity through Provider, if deleted
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
        	                		
			// This returns true whenever the entity is not null, whatever the individual saves
			// did.
			return true;
		}
		#endregion
	} // end class
	
	#region DocumentAdditionalXmlFilterBuilder

	/// <summary>
	/// This class is used to build a paramterized filter query against the 'DocumentAdditionalXml' table.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentAdditionalXmlFilterBuilder : SqlFilterBuilder<DocumentAdditionalXmlColumn>
	{
		#region Constructors

		/// <summary>
		/// Public Constructor
		/// </summary>
		public DocumentAdditionalXmlFilterBuilder() : base() { }
		
		/// <summary>
		/// Public Constructor
		/// </summary>
		public DocumentAdditionalXmlFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Public Constructor
		/// </summary>
		public DocumentAdditionalXmlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
		
	} // End FilterBuilder class
		
	#endregion DocumentAdditionalXmlFilterBuilder
	
	#region DocumentAdditionalXmlParameterBuilder
	
	/// <summary>
	/// This class is used to represent a SQL query with conditional WHERE clause for the 'DocumentAdditionalXml' table.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentAdditionalXmlParameterBuilder : ParameterizedSqlFilterBuilder<DocumentAdditionalXmlColumn>
	{
		#region Constructors

		/// <summary>
		/// Public Constructor
		/// </summary>
		public DocumentAdditionalXmlParameterBuilder() : base() { }
		
		/// <summary>
		/// Public Constructor
		/// </summary>
		public DocumentAdditionalXmlParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Public Constructor
		/// </summary>
		public DocumentAdditionalXmlParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
		
	} // End ParamterizedFilterBuilder class
		
	#endregion DocumentAdditionalXmlParameterBuilder
	
	#region DocumentAdditionalXmlSortBuilder
	
	/// <summary>
	/// This class is used to build a paramterized Order By clause against the 'DocumentAdditionalXml' table.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentAdditionalXmlSortBuilder : SqlSortBuilder<DocumentAdditionalXmlColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Public Constructor
		/// </summary>
		public DocumentAdditionalXmlSortBuilder() : base() {}

		#endregion Constructors		
		
	} // End SortBuilder class
	
	#endregion DocumentAdditionalXmlSortBuilder
	
	
} // end namespace
