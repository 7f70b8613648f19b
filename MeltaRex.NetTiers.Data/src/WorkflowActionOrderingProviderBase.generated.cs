#region Using Directives
using System;
using System.Data;
using System.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion


namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// Provides base data access functionality to add runtime support for the underlying database provider.
	///</summary>
	///<remarks>
	/// <para>This implementation is based on the standard patterns and practices for .NET development</para>
	///</remarks>	
	public abstract class WorkflowActionOrderingProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowActionOrdering, MeltaRex.NetTiers.Entities.WorkflowActionOrderingKey>
	{
		#region Abstract Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_workflowActionId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _workflowActionId);

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-may relationship with one key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_workflowActionId">. Primary Key.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowActionOrdering GetByWorkflowActionId(TransactionManager transactionManager, System.Int16 _workflowActionId, int start, int pageLength, out int count);
		
		#endregion

		#region Delete Methods
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the record to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOrderingKey key)
		{
			// A composite key carries only WorkflowActionId, so deleting by key reduces to the
			// single-column delete.
			return Delete(transactionManager, key.WorkflowActionId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _workflowActionId)
		{
			// A null transaction manager runs the delete outside any caller-supplied transaction.
			return Delete(null, _workflowActionId);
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
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowActionOrdering Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOrderingKey key, int start, int pageLength)
		{
			// The key's WorkflowActionId is the only value used for the lookup, and the paging
			// arguments pass through unchanged.
			return GetByWorkflowActionId(transactionManager, key.WorkflowActionId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-may relationship with one key.
		/// </summary>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOrdering GetByWorkflowActionId(System.Int16 _workflowActionId)
		{
			// The out parameter must be assigned before the call. The total row count it receives
			// is thrown away by this overload.
			int count = -1;
			// Start 0 with int.MaxValue as page length asks for every matching row, so no paging
			// is applied.
			return GetByWorkflowActionId(null,_workflowActionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-may relationship with one key.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_workflowActionId">. Primary Key.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOrdering GetByWorkflowActionId(System.Int16 _workflowActionId, int start, int pageLength)
		{
			// The count is required by the abstract signature but callers of this overload never
			// see it.
			int count = -1;
			return GetByWorkflowActionId(null, _workflowActionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-may relationship with one key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_workflowActionId">. Primary Key.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOrdering GetByWorkflowActionId(TransactionManager transactionManager, System.Int16 _workflowActionId)
		{
			// This is the same full-range read as the parameterless overload, but it runs inside
			// the supplied transaction.
			int count = -1;
			return GetByWorkflowActionId(transactionManager, _workflowActionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-may relationship with one key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_workflowActionId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOrdering GetByWorkflowActionId(TransactionManager transactionManager, System.Int16 _workflowActionId, int start, int pageLength)
		{
			// This forwards the caller's paging window and discards the total count.
			int count = -1;
			return GetByWorkflowActionId(transactionManager, _workflowActionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-may relationship with one key.
		/// </summary>
		/// <param name="_workflowActionId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOrdering GetByWorkflowActionId(System.Int16 _workflowActionId, int start, int pageLength, out int count)
		{
			// A null transaction manager means this read is not enlisted in any caller
			// transaction, but the count is still returned.
			return GetByWorkflowActionId(null, _workflowActionId, start, pageLength, out count);
		}

		#endregion

		#region Fill Methods

		/// <summary>
		/// Fill a TList&lt;WorkflowActionOrdering&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">a <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="rows">The collection to be filled.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// The reader will be positioned where the reading stopped. 
		/// You are responsible to call reader.Close() once you stop reading
		/// </remarks>
		public static MeltaRex.NetTiers.Entities.TList<WorkflowActionOrdering> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<WorkflowActionOrdering> rows, int start, int pageLength)
		{
			// Provider settings are read once per call, so every row in this page is built under
			// the same caching, tracking and load-policy rules.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool enabledCaching = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
			// The first start rows are consumed and discarded. If the reader runs out first, rows
			// is returned exactly as passed in, with nothing added.
			for (int i = 0; i < start; i++)
			{			
				if(!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added. A short result ends the loop early without error,
			// and a pageLength of 0 adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if(!reader.Read())
					break; // we are done
				// The key stays null when the entity factory is off, so such entities get a null
				// EntityTrackingKey.
				string key = null;
				
				MeltaRex.NetTiers.Entities.WorkflowActionOrdering c = null;
								
				if(enabledCaching)
				{				
					// The column enum is 1-based, which is why every ordinal has 1 subtracted. The
					// key is the type name and the id joined by a bar; id 5 gives
					// "WorkflowActionOrdering|5".
					key = new System.Text.StringBuilder("WorkflowActionOrdering")
					.Append("|").Append((System.Int16)reader[((int)WorkflowActionOrderingColumn.WorkflowActionId - 1)]).ToString();
					
					// With tracking enabled, the same key returns the instance already held by
					// EntityManager. Two reads of one row can therefore share an object.
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.WorkflowActionOrdering>(
					key.ToString(), // EntityTrackingKey
					"WorkflowActionOrdering",    //Creational Type
					entityCreationFactoryType, // Factory used to create entity instance
					enableEntityTracking); // Track this entity?

				}
				else
				{
				// Without the factory every row gets a fresh, untracked instance.
				c = new MeltaRex.NetTiers.Entities.WorkflowActionOrdering();
				}
				
				
				// Row values overwrite the entity only under these conditions: tracking is off,
				// the instance is newly created (Added), PreserveChanges applies and the instance
				// has no pending edits, or DiscardChanges applies and the instance has edits.
				// Otherwise the tracked instance keeps its current values.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)
				{
					// Events are muted while the fields are loaded, so loading from the database
					// does not raise change notifications.
					c.SuppressEntityEvents = true;
					c.WorkflowActionId = (System.Int16)reader[((int)WorkflowActionOrderingColumn.WorkflowActionId - 1)];
					// The original id is set to the loaded id so that a later change of key can
					// still locate the stored row.
					c.OriginalWorkflowActionId = c.WorkflowActionId;
					c.Ordering = (System.Int16)reader[((int)WorkflowActionOrderingColumn.Ordering - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Every row read is added, including a tracked instance that was left unrefreshed.
				// The list can therefore hold instances with pending edits.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">a <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.WorkflowActionOrdering entity)
		{
			// If there is no row, the entity is left completely untouched and no error is raised.
			if (!reader.Read()) return;
			
			entity.WorkflowActionId = (System.Int16)reader[((int)WorkflowActionOrderingColumn.WorkflowActionId - 1)];
			// The original id is read by column name here, while the other values are read by
			// ordinal.
			entity.OriginalWorkflowActionId = (System.Int16)reader["WorkflowActionId"];
			entity.Ordering = (System.Int16)reader[((int)WorkflowActionOrderingColumn.Ordering - 1)];
			// Once refreshed, the entity counts as unchanged, so earlier edits are no longer
			// pending.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> object from a DataSet.
		/// </summary>
		/// <param name="dataSet">The DataSet containing row values.</param>
		/// <param name="entity">The <c>WorkflowActionOrdering</c> object to fill.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.WorkflowActionOrdering entity)
		{
			// Only the first row of the first table is used. An empty DataSet makes this indexing
			// throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// A DBNull in either column makes the Int16 cast throw.
			entity.WorkflowActionId = (System.Int16)dataRow["WorkflowActionId"];
			entity.OriginalWorkflowActionId = (System.Int16)dataRow["WorkflowActionId"];
			entity.Ordering = (System.Int16)dataRow["Ordering"];
			entity.AcceptChanges();
		}
		#endregion Fill Methods
	
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child collection from the <see cref="DeepLoad Method"/> method.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering object"/> to load.</param>
		/// <param name="deep">Boolean. True = Deep Load, False = Shallow Load</param>
		/// <param name="deepLoadType">Type <see cref="DeepLoadType"/> of deep (<c>DeepLoadType.Inlcude </c> | <c>DeepLoadType.Exclude</c>)</param>
		/// <param name="childTypes"><see cref="System.Type"/> array of Types of the child collections to Include/Exclude when deep loading.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance of <see cref="DeepSession"/> used for tracking and preventing cyclic deep loading.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOrdering entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// Validate the entity object
			if (entity == null)
			{
				// A null entity is silently ignored rather than rejected.
				return;
			}
			
			#region WorkflowActionIdSource	- FK_WorkflowActionOrdering_WorkflowAction
			// The string names the related type and property checked against the include/exclude
			// list and the session. Loading happens only if the reference is not already
			// populated.
			if (CanDeepLoad(entity, "WorkflowAction|WorkflowActionIdSource", deepLoadType, innerList) 
				&& entity.WorkflowActionIdSource == null)
			{
				// The parent is located by this row's WorkflowActionId, treated as the parent's
				// single key value.
				object[] _params = new object[1] { entity.WorkflowActionId };
				// An instance already tracked in memory is reused before the database is queried,
				// which keeps one object per parent row.
				WorkflowAction trackedSource = MeltaRex.NetTiers.Entities.EntityManager.LocateEntity<WorkflowAction>(EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowAction), _params), DataRepository.Provider.EnableEntityTracking);
				if (trackedSource != null)
					entity.WorkflowActionIdSource = trackedSource;
				else
					entity.WorkflowActionIdSource = DataRepository.WorkflowActionProvider.GetByActionId(transactionManager, entity.WorkflowActionId);
				
				if (deep && entity.WorkflowActionIdSource != null)
				{
					// The parent's own child collections are skipped during this recursion. The
					// flag is cleared afterwards so that later siblings in the same session are
					// not affected.
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionProvider.DeepLoad(transactionManager, entity.WorkflowActionIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
		}
		
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the WorkflowActionOrdering object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child collection from the <see cref="DeepSave Method"/> method.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance</param>
		/// <param name="deepSaveType">Type <see cref="DeepSaveType"/> of deep (<c>DeepSaveType.Inlcude </c> | <c>DeepSaveType.Exclude</c>)</param>
		/// <param name="childTypes"><see cref="System.Type"/> array of Types of the child collections to Include/Exclude when deep saving.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance of <see cref="DeepSession"/> used for tracking and preventing cyclic deep saving.</param>
		/// <returns>Returns true if save succeeded, false otherwise</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionOrdering entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Validate the entity object
			if (entity == null)
			{
				// A null entity returns false, which is the only path that reports failure.
				return false;
			}
			
			#region WorkflowActionIdSource
			// The parent is saved first so that its ActionId is final before this row is written.
			if (CanDeepSave(entity, "WorkflowAction|WorkflowActionIdSource", deepSaveType, innerList) 
				&& entity.WorkflowActionIdSource != null)
			{
				DataRepository.WorkflowActionProvider.Save(transactionManager, entity.WorkflowActionIdSource);
				// The foreign key is copied from the just-saved parent, so a key assigned or
				// changed by that save carries over.
				entity.WorkflowActionId = entity.WorkflowActionIdSource.ActionId;
			}
			#endregion 
			
			
			// Save Root Entity through Provider
			if (!entity.IsDeleted)
			{
				// An entity that is not deleted is inserted or updated according to its state.
				Save(transactionManager, entity);
			}
			
			// Save Root Entity through Provider in delete mode
			if (entity.IsDeleted)
			{
				// Exactly one of these two branches runs. A deleted entity is handed to the same
				// Save, which acts on its deleted state.
				Save(transactionManager, entity);
			}
			
			// True is returned once the saves are issued; the results of the Save calls are not
			// inspected.
			return true;
		}
		#endregion
	} // end class
	
	#region WorkflowActionOrderingFilterBuilder

	/// <summary>
	/// Class to aid in the creation of a SqlFilter object that can be used to prepare sql filter statements.
	/// </summary>
	[System.CLSCompliant(true)]
	public class WorkflowActionOrderingFilterBuilder : SqlFilterBuilder<WorkflowActionOrderingColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the WorkflowActionOrderingFilterBuilder class.
		/// </summary>
		public WorkflowActionOrderingFilterBuilder() : base()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the WorkflowActionOrderingFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>
		public WorkflowActionOrderingFilterBuilder(bool ignoreCase): base(ignoreCase)
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the WorkflowActionOrderingFilterBuilder class.
		/// </summary>
		/// <param name="useAnd">Will be used to set the condition between various filters.</param>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>		
		public WorkflowActionOrderingFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	
	#endregion WorkflowActionOrderingFilterBuilder
	
	#region WorkflowActionOrderingParameterBuilder
	
	/// <summary>Class to aid in the creation of a SqlParameter object that can be used to prepare sql parameter statements, supporting dynamic sql queries.</summary>
	[System.CLSCompliant(true)]
	public class WorkflowActionOrderingParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionOrderingColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the WorkflowActionOrderingParameterBuilder class.
		/// </summary>
		public WorkflowActionOrderingParameterBuilder() : base()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the WorkflowActionOrderingParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>		
		public WorkflowActionOrderingParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the WorkflowActionOrderingParameterBuilder class.
		/// </summary>
		/// <param name="useAnd">Will be used to set the condition between various filters.</param>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>		
		public WorkflowActionOrderingParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	
	#endregion WorkflowActionOrderingParameterBuilder
	
	#region WorkflowActionOrderingSortBuilder
	
	/// <summary>
	/// Class to aid in the creation of a SqlSortBuilder object that can be used to prepare sql sort statements.
	/// </summary>
	[System.CLSCompliant(true)]
	public class WorkflowActionOrderingSortBuilder : SqlSortBuilder<WorkflowActionOrderingColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WorkflowActionOrderingSortBuilder class.
		/// </summary>
		public WorkflowActionOrderingSortBuilder() : base() {}

		#endregion Constructors
	}

	#endregion WorkflowActionOrderingSortBuilder

} // end namespace
