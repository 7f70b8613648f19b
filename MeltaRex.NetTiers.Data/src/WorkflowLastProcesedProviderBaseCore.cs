using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections.Generic;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowLastProcesedProviderBase"/> implementation.
	/// It exposes predefined extended functionalities for your data source function.
	/// You must provide the underlying database implementation for such function.	/// 
	/// This class is abstract.
	///</summary>
	public abstract class WorkflowLastProcesedProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowLastProcesed, MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey>
	{		
		#region Get from Many To Many Relationship Functions
		#endregion
	
		#region Delete Methods

		#region DeleteByWorkflowId
		
		///<summary>
		///  This method deletes records from the <c>WorkflowLastProcesed</c> table that match the specified criteria. 
		///</summary>
		/// <param name="_workflowId"> A <c>System.Int16</c> instance. </param>


		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedDeleteByWorkflowId' is used to delete rows in <c>WorkflowLastProcesed</c>.
		/// </remarks>  		
		public bool Delete(System.Int16 _workflowId)
		{
			// A null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, _workflowId);
		}
		
		///<summary>
		///  This method deletes records from the <c>WorkflowLastProcesed</c> table that match the specified criteria. 
		///</summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_workflowId"> A <c>System.Int16</c> instance. </param>

		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedDeleteByWorkflowId' is used to delete rows in <c>WorkflowLastProcesed</c>.
		/// </remarks>  		
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _workflowId);
		
        /// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="key">A <see cref="MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey"/> key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey key)
		{
			// A composite key here holds only WorkflowId, so deleting by key is the same as
			// deleting by workflow id.
			return Delete(transactionManager, key.WorkflowId );
		}

		#endregion "DeleteByWorkflowId"
			
		#endregion
		
		#region Get By Primary Key

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="key">A <see cref="MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey"/> key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowLastProcesed Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey key, int start, int pageLength)
		{
			// Lookup by primary key goes through the workflow-id lookup, because WorkflowId is the
			// whole key of this table.
			return GetByWorkflowId(transactionManager, key.WorkflowId, start, pageLength);
		}

		#endregion

		#region Get By Index Functions
		#region GetByWorkflowId
		
		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_workflowId">A <c>System.Int16</c> instance.</param>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectByWorkflowId' is used to get <c>WorkflowLastProcesed</c> rows.
		/// </remarks>  

		public MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(System.Int16 _workflowId)
		{
			// The count is discarded. It is initialised only because the called overload takes it
			// as an out parameter.
			int count = -1;
			// Reading from 0 with int.MaxValue requests every matching row. The result is a single
			// entity, because one workflow id matches at most one row.
			return GetByWorkflowId(null, _workflowId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_workflowId">A <c>System.Int16</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectByWorkflowId' is used to get <c>WorkflowLastProcesed</c> rows.
		/// </remarks>

		public MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_workflowId">A <c>System.Int16</c> instance.</param>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectByWorkflowId' is used to get <c>WorkflowLastProcesed</c> rows.
		/// </remarks>

		public MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, 0, int.MaxValue, out count);		
		}
				
		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_workflowId">A <c>System.Int16</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectByWorkflowId' is used to get <c>WorkflowLastProcesed</c> rows.
		/// </remarks>

		public MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_workflowId">A <c>System.Int16</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource.</param>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectByWorkflowId' is used to get <c>WorkflowLastProcesed</c> rows.
		/// </remarks>

		public MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength, out int count)
		{
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_workflowId">A <c>System.Int16</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource.</param>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectByWorkflowId' is used to get <c>WorkflowLastProcesed</c> rows.
		/// </remarks>

		public abstract MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength, out int count);
		#endregion "GetByWorkflowId"
			
		#endregion
		
		#region Custom Methods
			
		#region GetLastProcessedAndUpdateToNewProcessedDateTime
		
		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="workflowId">A <c>System.Int16</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <param name="newProcessedTime">A <c>System.DateTime</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <returns>
		///  A DataSet of Results returns from the stored procedure.
		/// </returns>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectLastProcessedAndUpdateToNewProcessedDateTime' is used for this method.
		/// </remarks>

		public System.Data.DataSet GetLastProcessedAndUpdateToNewProcessedDateTime(System.Nullable<System.Int16> workflowId, System.Nullable<System.DateTime> newProcessedTime)
		{
			// Null for the transaction manager, with start 0 and pageLength int.MaxValue, means no
			// transaction and no paging. Both workflowId and newProcessedTime may be null and are
			// passed through as they are.
			return GetLastProcessedAndUpdateToNewProcessedDateTime(null, 0, int.MaxValue , workflowId, newProcessedTime);
		}
		
		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="workflowId">A <c>System.Int16</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <param name="newProcessedTime">A <c>System.DateTime</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <returns>
		///  A DataSet of Results returns from the stored procedure.
		/// </returns>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectLastProcessedAndUpdateToNewProcessedDateTime' is used for this method.
		/// </remarks>

		public System.Data.DataSet GetLastProcessedAndUpdateToNewProcessedDateTime(int start, int pageLength, System.Nullable<System.Int16> workflowId, System.Nullable<System.DateTime> newProcessedTime)
		{
			return GetLastProcessedAndUpdateToNewProcessedDateTime(null, start, pageLength , workflowId, newProcessedTime);
		}

		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="workflowId">A <c>System.Int16</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <param name="newProcessedTime">A <c>System.DateTime</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <returns>
		///  A DataSet of Results returns from the stored procedure.
		/// </returns>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectLastProcessedAndUpdateToNewProcessedDateTime' is used for this method.
		/// </remarks>

		public System.Data.DataSet GetLastProcessedAndUpdateToNewProcessedDateTime(TransactionManager transactionManager, System.Nullable<System.Int16> workflowId, System.Nullable<System.DateTime> newProcessedTime)
		{
			// The same call as the paged overload, but with no paging, inside the caller's
			// transaction.
			return GetLastProcessedAndUpdateToNewProcessedDateTime(transactionManager, 0, int.MaxValue, workflowId, newProcessedTime);		
		}

		/// <summary>
		/// 	Gets records from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="workflowId">A <c>System.Int16</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <param name="newProcessedTime">A <c>System.DateTime</c> instance. The value can be set to <c>NULL</c>.</param>
		/// <returns>
		///  A DataSet of Results returns from the stored procedure.
		/// </returns>
		/// <remarks>
		/// Stored Procedure 'sp_WorkflowLastProcesedSelectLastProcessedAndUpdateToNewProcessedDateTime' is used for this method.
		/// </remarks>

		public abstract System.Data.DataSet GetLastProcessedAndUpdateToNewProcessedDateTime(TransactionManager transactionManager, int start, int pageLength, System.Nullable<System.Int16> workflowId, System.Nullable<System.DateTime> newProcessedTime);
		#endregion
			
		#endregion
		
		#region Fill Items
		
		///<summary>
		/// Fill a TList&lt;WorkflowLastProcesed&gt; From a <c>DataSet</c> or a <c>IDataReader</c>.
		///</summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader">data reader</see> object to use to fill the collection.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <c>TList&lt;WorkflowLastProcesed&gt;</c> instance.</returns>
		public static TList<WorkflowLastProcesed> Fill(IDataReader reader, TList<WorkflowLastProcesed> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop, so every row in one call uses the
			// same factory, tracking and load-policy choices.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				if ( !reader.Read() )
					return rows;// not enough rows, just return
			}
			// pageLength caps how many rows are added. Callers pass int.MaxValue to read every
			// remaining row, and with a pageLength of zero or less nothing is added.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break; // we are done
					
				string key = null;
				
				MeltaRex.NetTiers.Entities.WorkflowLastProcesed c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the type name and the workflow id with a pipe, so
					// workflow id 7 gives "WorkflowLastProcesed|7". Any other code that looks up
					// this entity in the EntityManager has to build the key in exactly the same
					// form, or it will get a second instance.
					key = new System.Text.StringBuilder("WorkflowLastProcesed")
					.Append("|").Append((System.Int16)reader[((int)WorkflowLastProcesedColumn.WorkflowId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<WorkflowLastProcesed>(
					key.ToString(), // EntityTrackingKey
					"WorkflowLastProcesed",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.WorkflowLastProcesed();
				}
				
				// The fields are overwritten only when tracking is off, when the entity is newly
				// added, when PreserveChanges meets an unchanged entity, or when DiscardChanges
				// meets a modified or deleted one. In every other case the tracked instance keeps
				// its in-memory values, yet it is still added to the result list below.
				if (!enableEntityTracking ||
					(enableEntityTracking && (c.EntityState == EntityState.Added)) ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
					)
				{
					// Events are suppressed while the fields are assigned, so that loading from
					// the database does not raise change notifications. They are switched back on
					// only after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Column enum values are one-based and reader ordinals are zero-based, which
					// is why every index subtracts one. The reader's column order must therefore
					// match the enum order.
					c.WorkflowId = (System.Int16)reader[((int)WorkflowLastProcesedColumn.WorkflowId - 1)];
					// The original key is set to the loaded id so that later updates or deletes
					// can still find the row after WorkflowId has been changed in memory.
					c.OriginalWorkflowId = c.WorkflowId;
					c.LastProcessed = (reader.IsDBNull(((int)WorkflowLastProcesedColumn.LastProcessed - 1)))?null:(System.DateTime?)reader[((int)WorkflowLastProcesedColumn.LastProcessed - 1)];
					c.EntityTrackingKey = key;				
					// AcceptChanges comes after all fields are set, so the loaded values become
					// the unchanged baseline and the entity is not seen as modified when it is
					// next saved.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				rows.Add(c);
			}
			return rows;
		}
		#endregion
		
		#region Refill Entity
		///<summary>
		/// Refill the <c> WorkflowLastProcesed </c> object.
		///</summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader">data reader</see> object to use to refill the object.</param>
		/// <param name="entity">The <c>WorkflowLastProcesed</c> object to refill.</param>
		public static void RefreshEntity(IDataReader reader, WorkflowLastProcesed entity)
		{
			// If the reader has no row, the entity is left untouched and nothing signals this to
			// the caller.
			if ( !reader.Read() )
				return;
	
			entity.WorkflowId = (System.Int16)reader[((int)WorkflowLastProcesedColumn.WorkflowId - 1)];
			// This reads the column by name while the line above reads it by position. Both must
			// refer to the same WorkflowId column.
			entity.OriginalWorkflowId = (System.Int16)reader["WorkflowId"];
			entity.LastProcessed = (reader.IsDBNull(((int)WorkflowLastProcesedColumn.LastProcessed - 1)))?null:(System.DateTime?)reader[((int)WorkflowLastProcesedColumn.LastProcessed - 1)];
			entity.AcceptChanges();
		}
		
		///<summary>
		/// Refill the <c> WorkflowLastProcesed </c> object.
		///</summary>
		/// <param name="dataSet">The <c>DataSet</c> object to use to refill the object.</param>
		/// <param name="entity">The <c>WorkflowLastProcesed</c> object to refill.</param>
		public static void RefreshEntity(DataSet dataSet, WorkflowLastProcesed entity)
		{
			// Only the first row of the first table is used. An empty DataSet or an empty table
			// makes this indexing throw, and any extra rows are ignored.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.WorkflowId = (System.Int16)row["WorkflowId"];
			entity.OriginalWorkflowId = (System.Int16)row["WorkflowId"];
			// A database NULL maps to a null LastProcessed. A direct cast of DBNull to DateTime?
			// would throw.
			entity.LastProcessed = Convert.IsDBNull(row["LastProcessed"]) ? null : (System.DateTime?)row["LastProcessed"];
			entity.AcceptChanges();
		}
		#endregion
	
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.WorkflowLastProcesed object to load.</param>
		/// <param name="deep">Boolean. True to deep save, False to shallow save</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">Types of the child objects to DeepLoad.</param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Data.DeepSession"/> object collection.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowLastProcesed entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers can pass the result of a failed lookup without
			// checking it first.
			if (entity == null)
				return;

			#region Workflow
			// Many-To-One : FK_WorkflowLastProcessed_Workflow
			if (CanDeepLoad(entity, "Workflow|WorkflowIdSource", deepLoadType, innerList) 
				&& entity.WorkflowIdSource == null)
			{
				// The Workflow key is built from this row's WorkflowId. The cached instance is
				// preferred, and the database is queried only when the EntityManager has none.
				object[] pkItems = new object[1];
				pkItems[0] = entity.WorkflowId;
				MeltaRex.NetTiers.Entities.Workflow tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.Workflow>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.Workflow), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.WorkflowIdSource = tmpEntity;
				else
					entity.WorkflowIdSource = DataRepository.WorkflowProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);
					
				if (deep && entity.WorkflowIdSource != null)
				{
					// SkipChildren is set around the recursive call to limit how far the parent
					// load travels, then reset so that later steps in the same session are not
					// affected. If the call throws, the flag stays set.
					innerList.SkipChildren = true;
					DataRepository.WorkflowProvider.DeepLoad(transactionManager, entity.WorkflowIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}			
			#endregion
			

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,  KeyValuePair<Delegate, object>>();

			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.WorkflowLastProcesed object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and save an entire object graph.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.WorkflowLastProcesed object to save.</param>
		/// <param name="deepSaveType">A <see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> instance.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Data.DeepSession"/> object collection.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowLastProcesed entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without touching the database. Otherwise the method
			// returns true once the saves finish, and any save failure surfaces as an exception
			// rather than as false.
			if (entity == null)
				return false;
				
			#region Workflow
			if (CanDeepSave(entity, "Workflow|WorkflowIdSource", deepSaveType, innerList) 
				&& entity.WorkflowIdSource != null)
			{
				// The parent Workflow is saved first and its id copied back, so the row is saved
				// with the parent's current key.
				DataRepository.WorkflowProvider.Save(transactionManager, entity.WorkflowIdSource);
				entity.WorkflowId = entity.WorkflowIdSource.WorkflowId;
			}
			#endregion
			
	#region Save
			// A row that is not deleted is saved before the child handlers run. A deleted row is
			// saved only after them, at the end of the method.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
	#endregion	
			

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,  KeyValuePair<Delegate, object>>();

			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			//
			// Save now
			//
	#region Save
			if (entity.IsDeleted)
				Save(transactionManager, entity);
	#endregion
			deepHandles = null;

			return true;
		}
		#endregion
		
		#region CustomDeepLoad Methods	
				
		#endregion
    } // End Class
	
	#region WorkflowLastProcesedFilterBuilder : SqlFilterBuilder<WorkflowLastProcesedColumn>
	
	///<summary>
	/// This class represents a filter builder for querying WorkflowLastProcesed
	///</summary>
	[System.CLSCompliant(true)]
	public class WorkflowLastProcesedFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.WorkflowLastProcesedColumn>
	{
		/// <summary>
		/// Default case sensitivity and combination mode are whatever SqlFilterBuilder uses.
		/// </summary>
		public WorkflowLastProcesedFilterBuilder() : base() { }
		
		public WorkflowLastProcesedFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// useAnd chooses whether added filter clauses are joined with AND rather than OR.
		/// </summary>
		public WorkflowLastProcesedFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#endregion WorkflowLastProcesedFilterBuilder

	#region WorkflowLastProcesedParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowLastProcesedColumn>
	
	///<summary>
	/// This class represents a parameter builder for querying WorkflowLastProcesed
	///</summary>
	[System.CLSCompliant(true)]
	public class WorkflowLastProcesedParameterBuilder : ParameterizedSqlFilterBuilder<MeltaRex.NetTiers.Entities.WorkflowLastProcesedColumn>
	{
		public WorkflowLastProcesedParameterBuilder() : base() { }
		
		public WorkflowLastProcesedParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		public WorkflowLastProcesedParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#endregion WorkflowLastProcesedParameterBuilder

	#region WorkflowLastProcesedSortBuilder : SqlSortBuilder<WorkflowLastProcesedColumn>
	
	///<summary>
	/// This class represents a Sort builder object for querying WorkflowLastProcesed
	///</summary>
	[System.CLSCompliant(true)]
	public class WorkflowLastProcesedSortBuilder : SqlSortBuilder<MeltaRex.NetTiers.Entities.WorkflowLastProcesedColumn>
	{
		public WorkflowLastProcesedSortBuilder() : base() { }
	}

	#endregion WorkflowLastProcesedSortBuilder
	
} // end namespace
