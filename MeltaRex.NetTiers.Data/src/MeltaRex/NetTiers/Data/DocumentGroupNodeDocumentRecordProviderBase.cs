using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;


#region DocumentGroupNodeDocumentRecordFilterBuilder

namespace MeltaRex.NetTiers.Data
{		
	#region DocumentGroupNodeDocumentRecordFilterBuilder	
	/// <summary>
	/// Filter builder typed to this record's columns. ignoreCase and useAnd are passed unchanged to
	/// SqlFilterBuilder.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeDocumentRecordFilterBuilder : SqlFilterBuilder<DocumentGroupNodeDocumentRecordColumn>
	{
		public DocumentGroupNodeDocumentRecordFilterBuilder() : base() {}

		public DocumentGroupNodeDocumentRecordFilterBuilder(bool ignoreCase) : base(ignoreCase) {}

		public DocumentGroupNodeDocumentRecordFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
	}	
	#endregion DocumentGroupNodeDocumentRecordFilterBuilder
	
	#region DocumentGroupNodeDocumentRecordParameterBuilder	
	/// <summary>
	/// Parameterized form of the same filter builder, typed to this record's columns. Its
	/// constructor flags are passed through unchanged.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeDocumentRecordParameterBuilder : ParameterizedSqlFilterBuilder<DocumentGroupNodeDocumentRecordColumn>
	{
		public DocumentGroupNodeDocumentRecordParameterBuilder() : base() {}

		public DocumentGroupNodeDocumentRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		public DocumentGroupNodeDocumentRecordParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
	}	
	#endregion DocumentGroupNodeDocumentRecordParameterBuilder
	
	#region DocumentGroupNodeDocumentRecordSortBuilder	
	/// <summary>
	/// Sort builder over this record's columns.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeDocumentRecordSortBuilder : SqlSortBuilder<DocumentGroupNodeDocumentRecordColumn>
	{
		public DocumentGroupNodeDocumentRecordSortBuilder() : base() {}
	}	
	#endregion DocumentGroupNodeDocumentRecordSortBuilder
}

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class which provides the composite key <c>DocumentGroupNodeDocumentRecordKey</c> entity adapter
	/// for the <see cref="DocumentGroupNodeDocumentRecord"/> entity class.
	/// </summary>
	/// <seealso cref="EntityProviderBase{DocumentGroupNodeDocumentRecord,DocumentGroupNodeDocumentRecordKey}"/>
	/// <seealso cref="DocumentGroupNodeDocumentRecord"/> 
	/// <seealso cref="DocumentGroupNodeDocumentRecordKey"/> 
	public abstract class DocumentGroupNodeDocumentRecordProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord, MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecordKey>
	{		
		#region Delete Methods		

        public override bool Delete(TransactionManager transactionManager, DocumentGroupNodeDocumentRecordKey key)
		{
			// Splits the composite key into its node and document parts for the abstract overload.
			return Delete(transactionManager, key.NodeId, key.DocumentId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _nodeId, System.Int32 _documentId)
		{
			// Passes null as the transaction manager.
			return Delete(null, _nodeId, _documentId);
		}		
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _nodeId, System.Int32 _documentId);

        #endregion Delete Methods

        #region Get By Foreign Key Functions
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByNodeId(System.Int32 _nodeId)
		{
			// The total count from the full overload is discarded. Start 0 and int.MaxValue return
			// every matching row.
			int count = -1;
			return GetByNodeId(_nodeId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId)
		{
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId, int start, int pageLength)
		{
			// Keeps the caller's paging but discards the total count.
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByNodeId(System.Int32 _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByNodeId(System.Int32 _nodeId, int start, int pageLength, out int count)
		{
			// Passes null as the transaction manager and hands the total count back to the caller.
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <param name="count">The total number of records.</param>
		/// <returns>Returns list of matching rows.</returns>
		public abstract TList<DocumentGroupNodeDocumentRecord> GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId, int start, int pageLength, out int count);
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(System.Int32 _documentId)
		{
			// Same as GetByNodeId: all matching rows, with the count discarded.
			int count = -1;
			return GetByDocumentId(_documentId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns list of matching rows.</returns>
		public TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets a list of records based on a foreign key value.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <param name="count">The total number of records.</param>
		/// <returns>Returns list of matching rows.</returns>
		public abstract TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count);
		
		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// Primary-key lookup goes through the unique NodeId/DocumentId index overload with the
		/// same paging.
		/// </summary>
		public override DocumentGroupNodeDocumentRecord Get(TransactionManager transactionManager, DocumentGroupNodeDocumentRecordKey key, int start, int pageLength)
		{
			return GetByNodeIdDocumentId(transactionManager, key.NodeId, key.DocumentId, start, pageLength );
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key DocumentGroupNodeDocumentRecord_IX_Document_Id_Node_Id index.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <returns>Returns an instance of <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		public DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(System.Int32 _nodeId, System.Int32 _documentId)
		{
			// Start 0 and int.MaxValue apply no paging to the unique-index lookup, and the count
			// is discarded.
			int count = -1;
			return GetByNodeIdDocumentId(null,_nodeId, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key DocumentGroupNodeDocumentRecord_IX_Document_Id_Node_Id index.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns an instance of <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		public DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(System.Int32 _nodeId, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeIdDocumentId(null, _nodeId, _documentId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key DocumentGroupNodeDocumentRecord_IX_Document_Id_Node_Id index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <returns>Returns an instance of <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		public DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(TransactionManager transactionManager, System.Int32 _nodeId, System.Int32 _documentId)
		{
			int count = -1;
			return GetByNodeIdDocumentId(transactionManager, _nodeId, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key DocumentGroupNodeDocumentRecord_IX_Document_Id_Node_Id index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns an instance of <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		public DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(TransactionManager transactionManager, System.Int32 _nodeId, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeIdDocumentId(transactionManager, _nodeId, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key DocumentGroupNodeDocumentRecord_IX_Document_Id_Node_Id index.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <returns>Returns an instance of <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		public DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(System.Int32 _nodeId, System.Int32 _documentId, int start, int pageLength, out int count)
		{
			return GetByNodeIdDocumentId(null, _nodeId, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key DocumentGroupNodeDocumentRecord_IX_Document_Id_Node_Id index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Start index</param>
		/// <param name="pageLength">PageLength</param>
		/// <param name="count">The total number of records.</param>
		/// <returns>Returns an instance of <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		public abstract DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(TransactionManager transactionManager, System.Int32 _nodeId, System.Int32 _documentId, int start, int pageLength, out int count);
				
		#endregion
		
		#region Fill Functions
		
		/// <summary>
		/// Fill the DataSet.
		/// </summary>
		/// <param name="reader">An open instance of <see cref="System.Data.IDataReader"/> object from which it will read the data.</param>
		/// <param name="rows">A collection of items.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">PageLength.</param>
		public static TList<DocumentGroupNodeDocumentRecord> Fill(System.Data.IDataReader reader, TList<DocumentGroupNodeDocumentRecord> rows, int start, int pageLength)
		{
			// Provider settings are read once per call, so a change made while a fill is running
			// takes effect only on the next fill.
			NetTiersProvider currentProvider = DataRepository.Provider;    
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
				
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows. If the reader runs out first, rows is returned with
				// nothing added. A start of 0 skips nothing.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				
				}
			}

			// Reads at most pageLength rows after the skipped ones. The overloads pass
			// int.MaxValue to read every remaining row. Entries already in rows are kept and new
			// ones are appended.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())

					break; // we are done
					
				// The key stays null when the entity factory is off, so entities built directly
				// get a null EntityTrackingKey.
				string key = null;

				DocumentGroupNodeDocumentRecord c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and both key columns joined by "|". For
					// node 7 and document 42 it is "DocumentGroupNodeDocumentRecord|7|42". The
					// same pair always gives the same key, so repeated reads of one link can
					// resolve to one shared tracked instance.
					key = new System.Text.StringBuilder("DocumentGroupNodeDocumentRecord")
					.Append("|").Append((System.Int32)reader[((int)DocumentGroupNodeDocumentRecordColumn.NodeId - 1)])
					.Append("|").Append((System.Int32)reader[((int)DocumentGroupNodeDocumentRecordColumn.DocumentId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentGroupNodeDocumentRecord>(
					key.ToString(), // EntityTrackingKey
					"DocumentGroupNodeDocumentRecord",  //Creational Type
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
				{
					c = new DocumentGroupNodeDocumentRecord();
				}
									
				// A row's values are written only when tracking is off, when the entity was just
				// created (Added), when PreserveChanges is in force and the tracked entity has no
				// pending changes, or when DiscardChanges is in force and it has some. Otherwise a
				// tracked entity keeps its in-memory values, but it is still added to the result
				// list below.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						 (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				)
				{  
														
					// Events stay suppressed while the fields are set and AcceptChanges marks the
					// entity unchanged, so loading raises no change notifications. They are turned
					// back on only after that.
					c.SuppressEntityEvents = true;

					// Column enum values are one-based while reader ordinals are zero-based, hence
					// the minus one. The result set must therefore return its columns in enum
					// order.
					c.NodeId = (System.Int32)reader[((int)DocumentGroupNodeDocumentRecordColumn.NodeId - 1)];
					// Copying the read values into the Original fields sets the stored key as the
					// baseline, which stays put if NodeId or DocumentId are edited later.
					c.OriginalNodeId = c.NodeId; 
					c.DocumentId = (System.Int32)reader[((int)DocumentGroupNodeDocumentRecordColumn.DocumentId - 1)];
					c.OriginalDocumentId = c.DocumentId; 
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);							
			} //for (int i = 0; i < pageLength; i++)
				
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="DocumentGroupNodeDocumentRecord"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">An open <see cref="System.Data.IDataReader"/> instance that is postioned before the record to read</param>
		/// <param name="entity">An instance of <see cref="DocumentGroupNodeDocumentRecord"/>.</param>
		public static void RefreshEntity(System.Data.IDataReader reader, DocumentGroupNodeDocumentRecord entity)
		{	
			// Reads one row from the current reader position. If no row is left, the entity is
			// left untouched.
			if (!reader.Read()) return;
			
			entity.NodeId = (System.Int32)reader[((int)DocumentGroupNodeDocumentRecordColumn.NodeId - 1)];
			// Original values are read from the same row by column name, while current values are
			// read by ordinal. Both must refer to the same columns.
			entity.OriginalNodeId = (System.Int32)reader["Node_ID"];
			entity.DocumentId = (System.Int32)reader[((int)DocumentGroupNodeDocumentRecordColumn.DocumentId - 1)];
			entity.OriginalDocumentId = (System.Int32)reader["Document_ID"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentGroupNodeDocumentRecord"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">a <see cref="System.Data.DataSet"/> instance that contains the result from the datasource.</param>
		/// <param name="entity">An instance of <see cref="DocumentGroupNodeDocumentRecord"/>.</param>
		public static void RefreshEntity(System.Data.DataSet dataSet, DocumentGroupNodeDocumentRecord entity)
		{	
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException, because the row indexer is accessed directly.
			System.Data.DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.NodeId = (System.Int32)dataRow["Node_ID"];
			entity.OriginalNodeId = (System.Int32)dataRow["Node_ID"];
			entity.DocumentId = (System.Int32)dataRow["Document_ID"];
			entity.OriginalDocumentId = (System.Int32)dataRow["Document_ID"];
			entity.AcceptChanges();
		}
		#endregion
		
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child <see cref="IEntity"/> objects of this <see cref="DocumentGroupNodeDocumentRecord"/> object.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="DocumentGroupNodeDocumentRecord"/> object to load.</param>
		/// <param name="deep">Boolean. True to deep load, False to shallow load</param>
		/// <param name="deepLoadType">DeepLoad Type... IncludeChildren, ExcludeChildren</param>
		/// <param name="childTypes"><see cref="Type"/> Array of Types that are child types that should be loaded when using a Custom Load Type.</param> 
		/// <param name="innerList"><see cref="DeepSession"/> object</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{ 
			// A null entity loads nothing and raises no error.
			if(entity == null)
				return;
			
			#region Composite Parent Properties
			
			
			#region NodeIdSource	
			// Each parent is loaded only when CanDeepLoad allows it for this session and the
			// property is still empty. An already assigned parent is neither replaced nor deep
			// loaded here.
			if (CanDeepLoad(entity, "DocumentGroupNode|NodeIdSource", deepLoadType, innerList) 
				&& entity.NodeIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.NodeId;
				// The entity cache is checked first with a key built from the node id. The
				// database is queried only when no tracked instance is found, and the result can
				// still be null if no node matches.
				DocumentGroupNode newEntity = EntityManager.LocateEntity<DocumentGroupNode>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentGroupNode), pkItems), DataRepository.Provider.EnableEntityTracking);

				if(newEntity != null) entity.NodeIdSource = newEntity;
				        else entity.NodeIdSource = DataRepository.DocumentGroupNodeProvider.GetByNodeId(transactionManager, entity.NodeId);

				//Deep load with TransactionManager
				if (deep && entity.NodeIdSource != null)
				{ 			
					// SkipChildren is raised only for the parent's own deep load, so the parent's
					// child collections are not loaded from here. It is lowered again for the rest
					// of this entity's load.
					innerList.SkipChildren = true;
					
					DataRepository.DocumentGroupNodeProvider.DeepLoad(transactionManager, entity.NodeIdSource, deep, deepLoadType, childTypes, innerList);
					
					innerList.SkipChildren = false;
				} 

			}
			#endregion 
			
			#region DocumentIdSource	
			if (CanDeepLoad(entity, "DocumentInfo|DocumentIdSource", deepLoadType, innerList) 
				&& entity.DocumentIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				// Same cache-first lookup as for the node, keyed on the document id.
				DocumentInfo newEntity = EntityManager.LocateEntity<DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);

				if(newEntity != null) entity.DocumentIdSource = newEntity;
				        else entity.DocumentIdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				//Deep load with TransactionManager
				if (deep && entity.DocumentIdSource != null)
				{ 			
					innerList.SkipChildren = true;
					
					DataRepository.DocumentInfoProvider.DeepLoad(transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
					
					innerList.SkipChildren = false;
				} 

			}
			#endregion 
			
			#endregion Composite Parent Properties
			
			#region List<Of T> Methods
			
			// deferred deep load handlers, run once the local children are loaded
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> handle in deepHandles.Values)
			{
				handle.Key.DynamicInvoke((object[])handle.Value);
			}
			deepHandles = null;
			
			#endregion Methods and Properties list
						
		}

		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child <see cref="IEntity"/> objects that are loaded from this <see cref="DocumentGroupNodeDocumentRecord"/> object.
		/// </remarks> 
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="DocumentGroupNodeDocumentRecord"/> object to Save.</param>
		/// <param name="deepSaveType">DeepSave Type - Which Property Types To Load</param>
		/// <param name="childTypes"><see cref="Type"/> Array of Types that are child types that should be Saved when using a Custom Save Type.</param> 
		/// <param name="innerList"><see cref="DeepSession"/> object</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and reports false.
			if(entity == null)
				return false;

		
			#region Composite Parent Properties
			#region NodeIdSource
			// Parents are saved before the root so the root can take their key values. A root not
			// marked deleted is saved next, and a root marked deleted is saved only after the
			// child handlers have run.
			if (CanDeepSave(entity, "DocumentGroupNode|NodeIdSource", deepSaveType, innerList) 
				&& entity.NodeIdSource != null)
			{
				DataRepository.DocumentGroupNodeProvider.Save(transactionManager, entity.NodeIdSource);
				// Copies the saved node's key into this link, so a node that gets its key on save
				// is referenced by its stored value.
				entity.NodeId = entity.NodeIdSource.NodeId;
			}
			#endregion 
			
			#region DocumentIdSource
			if (CanDeepSave(entity, "DocumentInfo|DocumentIdSource", deepSaveType, innerList) 
				&& entity.DocumentIdSource != null)
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdSource);
				// Copies the saved document's key into this link for the same reason as the node.
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion 
			#endregion Composite Parent Properties

					
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			
			#region List<T> Properties
					
			// deferred deep save handlers, run after the root entity is saved
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> handle in deepHandles.Values)
			{
				handle.Key.DynamicInvoke((object[])handle.Value);
			}
						
			#endregion
			
			#region Composite Child Properties
			#endregion Composite Child Properties
			
			// Save Root Entity through Provider, if marked as deleted
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			deepHandles = null;
			// Reports true for any non-null entity.
			return true;
		}
		#endregion
    } // end class

} // end namespace
