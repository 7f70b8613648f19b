using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

using System.Diagnostics;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;


namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentGroupNodeUserGroupRecordProviderBase"/> implementation.
	/// It exposes methods to retrieve entities. Use this class to customize the Provider class. For example, 
	/// you could intercept a call to the Save() and Load() methods and call a stored procedure instead of using
	/// the built-in generated code.
	///</summary>
	public abstract class DocumentGroupNodeUserGroupRecordProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord, MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecordKey>
	{
		#region Delete methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecordKey key)
		{
			// The composite key is reduced to NodeId alone, so NodeId identifies the row on its
			// own for delete.
			return Delete(transactionManager, key.NodeId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_nodeId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _nodeId)
		{
			return Delete(null, _nodeId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Using this method will result in one less database roundtrip.
		///	Deletes based on the primary key(s). 
		///	<br/>
		///	<br/>	
		///	The <c>TransactionManager</c> object passed in as the first parameter.
		///	</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance is required since this method accesses multiple tables.</param>
		/// <param name="_nodeId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _nodeId);
		#endregion Delete methods

		#region Get By Foreign Key Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecordKey key, int start, int pageLength)
		{
			// The key lookup goes through GetByNodeId, so the paging arguments are passed along
			// even though a single entity is returned.
			return GetByNodeId(transactionManager, key.NodeId, start, pageLength);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the NodeId key.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <returns>Returns A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord GetByNodeId(int _nodeId)
		{
			// The count result is thrown away. Passing 0 and int.MaxValue means no paging.
			int count = -1;
			return GetByNodeId(null, _nodeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the NodeId key.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord GetByNodeId(int _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the NodeId key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <returns>Returns A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord GetByNodeId(TransactionManager transactionManager, int _nodeId)
		{
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the NodeId key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord GetByNodeId(TransactionManager transactionManager, int _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the NodeId key.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord GetByNodeId(int _nodeId, int start, int pageLength, out int count)
		{
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key NodeId key.
		///		FK_DocumentGroupNodeUserGroup_DocumentGroupNode Description: 
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <remarks></remarks>
		/// <returns>Returns A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord GetByNodeId(TransactionManager transactionManager, int _nodeId, int start, int pageLength, out int count);
		
		#endregion Get By Foreign Key Functions


		#region Fill Items --------------------
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <remarks>
		/// After generated, you can change the code to account for other possible types of the source object (like a DataSet for example).
		/// you can do this by changing the Switch statement to a call another to method that would Fill the entity. 
		/// For example, yyy could be
		/// public static void FillDataRowView(MeltaRex.NetTiers.Entities.TList&lt;DocumentGroupNodeUserGroupRecord&gt; rows, DataRowView row) {...}
		/// </remarks>
		/// <param name="reader"><see cref="IDataReader"/> that contains the data.</param>
		/// <param name="rows">The <see cref="MeltaRex.NetTiers.Entities.TList&lt;DocumentGroupNodeUserGroupRecord&gt;"/> to fill data into</param>
		/// <param name="pageLength">Max number of rows</param>
		/// <param name="start">The seed index.</param>
		/// <returns><see cref="MeltaRex.NetTiers.Entities.TList&lt;DocumentGroupNodeUserGroupRecord&gt;"/></returns>	
		public static TList<DocumentGroupNodeUserGroupRecord> Fill(IDataReader reader, TList<DocumentGroupNodeUserGroupRecord> rows, int start, int pageLength)
		{



			// Provider settings are read once before the loop, so every row in one call uses the
			// same factory, tracking and load-policy choices.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are consumed and thrown away. If the reader runs out first,
				// the list is returned unchanged, so a start past the end gives no new rows, not
				// an error.
				if (!reader.Read())
				{
					// Rows already in the passed list are kept, and new rows are appended after
					// them.
					return rows; // not enough rows, just return
				}
			}
			// At most pageLength rows are added. Callers that pass int.MaxValue read until the
			// reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;

				MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the Node_ID value joined by a pipe,
					// for example "DocumentGroupNodeUserGroupRecord|42". Every reader row with the
					// same Node_ID therefore resolves to the same shared instance.
					key = new System.Text.StringBuilder("DocumentGroupNodeUserGroupRecord")
					.Append("|").Append((System.Int32)reader[((int)DocumentGroupNodeUserGroupRecordColumn.NodeId - 1)]).ToString();
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<DocumentGroupNodeUserGroupRecord>(
					key.ToString(), // EntityTrackingKey
					"DocumentGroupNodeUserGroupRecord",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity 
					enableEntityTracking); // Track this entity?
				}
				else
				{
				c = new MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord();
				}
                // A row is overwritten from the reader only when tracking is off, the entity is
                // newly added, PreserveChanges applies to an unchanged entity, or DiscardChanges
                // applies to an entity with pending changes. Otherwise the tracked instance keeps
                // its in-memory state and is still added to the result list, so edits made
                // elsewhere are not lost under PreserveChanges.
                if (!enableEntityTracking || (c.EntityState == EntityState.Added) || (enableEntityTracking && LoadPolicy.PreserveChanges == currentLoadPolicy && c.EntityState == EntityState.Unchanged) || (LoadPolicy.DiscardChanges == currentLoadPolicy && EntityState.Unchanged != c.EntityState))
                {
			
					// Entity events stay suppressed while the columns are copied in, so loading
					// does not look like user edits. AcceptChanges then marks the entity unchanged
					// before events are switched back on.
					c.SuppressEntityEvents = true;
					// Column ordinals come from the column enum minus one, because the enum is
					// one-based and the reader is zero-based. The reader's column order must match
					// the enum order, or the casts will throw or read the wrong field.
					c.NodeId = (System.Int32)reader[((int)DocumentGroupNodeUserGroupRecordColumn.NodeId - 1)];
					// OriginalNodeId is set equal to the loaded key so that a later update or
					// delete can find the row even after NodeId is changed in memory.
					c.OriginalNodeId = c.NodeId;
					c.UserGroupId = (System.Int32)reader[((int)DocumentGroupNodeUserGroupRecordColumn.UserGroupId - 1)];
					c.IsUser = (System.Boolean)reader[((int)DocumentGroupNodeUserGroupRecordColumn.IsUser - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();		
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> that contains the data.</param>
		/// <param name="entity">The entity object to work on.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord entity)
		{
			// This reads only the first row. An empty reader leaves the entity untouched and does
			// not mark it as accepted.
			if (!reader.Read()) 
				return;
			
			entity.NodeId = (System.Int32)reader[((int)DocumentGroupNodeUserGroupRecordColumn.NodeId - 1)];
			// The original key is read by column name here, while the other columns are read by
			// ordinal.
			entity.OriginalNodeId = (System.Int32)reader["Node_ID"];
			entity.UserGroupId = (System.Int32)reader[((int)DocumentGroupNodeUserGroupRecordColumn.UserGroupId - 1)];
			entity.IsUser = (System.Boolean)reader[((int)DocumentGroupNodeUserGroupRecordColumn.IsUser - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance that contains the data.</param>
		/// <param name="entity">The entity object to work on.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord entity)
		{  
			// Only the first row of the first table is used. An empty table throws instead of
			// returning quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			entity.NodeId = (System.Int32)dataRow["Node_ID"];
			entity.OriginalNodeId = (System.Int32)dataRow["Node_ID"];
			entity.UserGroupId = (System.Int32)dataRow["User_Group_ID"];
			entity.IsUser = (System.Boolean)dataRow["Is_User"];
			entity.AcceptChanges();	
		}
		#endregion 
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntityId"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child items
		/// in the current object's property collections.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object to load.</param>
		/// <param name="deep">Boolean. If yes, dive into nested collections.</param>
		/// <param name="deepLoadType">Type of <see cref="DeepLoadType"/> enumeration.</param>
		/// <param name="childTypes">Filly qualified Type Array that allows deep load child types that are allowed.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> Instance holding reference to hashtable of loaded objects.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return ;

			#region DocumentGroupNode
			// The parent node is loaded only when the session allows this relation and it is not
			// already attached. An existing NodeIdSource is never reloaded.
			if (CanDeepLoad(entity, "DocumentGroupNode|NodeIdSource", deepLoadType, innerList) 
				&& entity.NodeIdSource == null)
			{
					object[] pkItems = new object[1];
					pkItems[0] = entity.NodeId;
					// An instance already in the entity tracker is reused before the database is
					// queried. This keeps one object per node within a tracked session.
					MeltaRex.NetTiers.Entities.DocumentGroupNode tmpEntity = EntityManager.LocateEntity<DocumentGroupNode>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentGroupNode), pkItems), DataRepository.Provider.EnableEntityTracking);
					if (tmpEntity != null)
						entity.NodeIdSource = tmpEntity;
					else					
						entity.NodeIdSource = DataRepository.DocumentGroupNodeProvider.GetByNodeId(transactionManager, entity.NodeId);
								
				if (deep && entity.NodeIdSource != null)
				{
					// SkipChildren is set while the parent deep-loads, so the parent does not walk
					// back down into its child collections, which would include this record again.
					// It is cleared afterwards so that loads of sibling relations are not
					// affected.
					innerList.SkipChildren = true;
					
					DataRepository.DocumentGroupNodeProvider.DeepLoad(transactionManager, entity.NodeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//used to hold DeepLoad delegates for performing asynchronous loads
			Dictionary<string, KeyValuePair<Delegate, object>> deepLoadDelegates = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region Fire Async Tasks
						

			//wait for all async calls to finish
			foreach (KeyValuePair<Delegate, object> pair in deepLoadDelegates.Values)
			{
				// This dictionary is never filled in this class, so the loop does nothing here. It
				// only runs delegates that a subclass adds.
				pair.Key.DynamicInvoke((object[]) pair.Value);
			}
			#endregion
			deepLoadDelegates = null;
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType" />.
		/// </summary>
		/// <remarks>
		/// Use this method to Save all the child items
		/// in the current object's property collections.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord"/> object to save.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeUserGroupRecord entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region DocumentGroupNodeIdSource
			// The parent node is saved first so that its NodeId exists before this record, which
			// points to it, is written.
			if (CanDeepSave(entity, "DocumentGroupNode|NodeIdSource", deepSaveType, innerList) 
				&& entity.NodeIdSource != null)
			{
				DataRepository.DocumentGroupNodeProvider.Save(transactionManager, entity.NodeIdSource);
				// The parent's key is copied back after its save, so a node that has just been
				// inserted provides the foreign key value.
				entity.NodeId = entity.NodeIdSource.NodeId;
			}
			#endregion 
			
//			modified - manage state at the inner most part of the deep save operation which is here
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			//used to hold DeepSave delegates for performing asynchronous loads
			Dictionary<string, KeyValuePair<Delegate, object>> deepSaveDelegates = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region Fire Async Tasks
						

			//wait for all async calls to finish
			foreach (KeyValuePair<Delegate, object> pair in deepSaveDelegates.Values)
			{
				pair.Key.DynamicInvoke((object[]) pair.Value);
			}
			#endregion
			deepSaveDelegates = null;
			
//			modified - manage state at the inner most part of the deep save operation which is here
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			
			// This returns true once the steps finish. It does not show whether each individual
			// save succeeded.
			return true;


		}
		#endregion

	} // end class
	
	#region DocumentGroupNodeUserGroupRecordFilterBuilder
	
	/// <summary>
	/// Represents a filter to be applied to DocumentGroupNodeUserGroupRecord.</br>
	/// This class is represent WHERE clause.
	/// </summary>
	/// <remarks>Use <c>FilterParameter</c> instances along with each instance you create.</remarks>
	[CLSCompliant(true)]
	public class DocumentGroupNodeUserGroupRecordFilterBuilder : SqlFilterBuilder<DocumentGroupNodeUserGroupRecordColumn>
	{
		#region Constructors
		/// <summary>
		/// The base builder decides the default case sensitivity and whether conditions are joined
		/// with AND.
		/// </summary>
		public DocumentGroupNodeUserGroupRecordFilterBuilder() : base() { }
		public DocumentGroupNodeUserGroupRecordFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		public DocumentGroupNodeUserGroupRecordFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	} // end Class
	#endregion
	
	#region DocumentGroupNodeUserGroupRecordSortBuilder
	
	/// <summary>
	/// The <c>DocumentGroupNodeUserGroupRecordSortBuilder</c> class is inherited from the <c>SortBuilder</c> class.
	/// </summary>
	/// <remarks>Use <c>SortbyParameter</c> instances along with each instance you create.
	/// This will formulate the ORDER BY clause in you query.</remarks>
	[CLSCompliant(true)]
	public class DocumentGroupNodeUserGroupRecordSortBuilder : SqlSortBuilder<DocumentGroupNodeUserGroupRecordColumn>
	{
		#region Constructors

		public DocumentGroupNodeUserGroupRecordSortBuilder() : base() {}

		#endregion Constructors
	}
	#endregion
	
	#region DocumentGroupNodeUserGroupRecordParameterBuilder
	/// <summary>
	/// This class is used to represent a collection of predicates that 
	/// can be used to represent a parameterized filter upon a DocumentGroupNodeUserGroupRecord object.
	/// </summary>
	/// <remarks>
	/// This class contains a collection of predicates to be used along with the <c>WhereParameter</c> class
	/// to represent database constraint using ADO.NET 2.0's new <c>DataSet</c> type that intensively 
	/// work on parameterization and static constraint analysis. This class also demystifying the use
	/// of parameters in a query to make the code looks much concise.
	/// </remarks>
	[CLSCompliant(true)]
	public class DocumentGroupNodeUserGroupRecordParameterBuilder : ParameterizedSqlFilterBuilder<DocumentGroupNodeUserGroupRecordColumn>
	{		
		
		#region Constructors

		public DocumentGroupNodeUserGroupRecordParameterBuilder() : base() {}
		public DocumentGroupNodeUserGroupRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) {}
		public DocumentGroupNodeUserGroupRecordParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}    
		#endregion Constructors
	} // End Class
	#endregion
} // end namespace
