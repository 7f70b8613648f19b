using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	///  This class is the base class for any <see cref="WorkflowProviderBase"/> implementation.
	///  It exposes <code>CRUD</code> methods (Create, Read, Update, Delete) as well as
	///  finder methods based on the unique indexes present in the table Workflow
	///  Only the database of the abstract factory <see cref="DataRepository"/> will
	///  inherit from this class.
	/// </summary>
	public abstract class WorkflowProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.Workflow, MeltaRex.NetTiers.Entities.WorkflowKey>
	{
		#region Abstract Methods
		
		#region  Delete Methods

        /// <summary>
        ///	Deletes a row from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="key">The unique identifier of the row to delete.</param>
        /// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, WorkflowKey key)
		{
			// Deletion uses only the WorkflowId part of the key.
			return Delete(transactionManager, key.WorkflowId);
		}
		
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_workflowId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deleting this record, will probably require updating data in related tables. Executing
		/// this method could throw a constraint violation exception if the related data is not deleted/updated first.</remarks>
		public bool Delete(short _workflowId)
		{
			// A null transaction manager means the call runs outside a caller-supplied
			// transaction.
			return Delete(null, _workflowId);
		}
		
        /// <summary>
        ///	Deletes a row from the DataSource.
        /// </summary>
        /// <param name="_workflowId">. Primary Key.</param>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <remarks>Deletes based on primary key(s).</remarks>
        /// <returns>Returns true if operation suceeded.</returns>
        /// <remarks>Deleting this record, will probably require updating data in related tables. Executing
        /// this method could throw a constraint violation exception if the related data is not deleted/updated first.</remarks>
		public abstract bool Delete(TransactionManager transactionManager, short _workflowId);
		
		#endregion Delete Methods

		#region Find By Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Workflow_WorkflowTriggerEnum key.
		/// </summary>
		/// <param name="_triggerEnumId"> A <see cref="System.Nullable{System.Int16}"/> instance.</param>
		/// <returns>A <see cref="TList&lt;Workflow&gt;"/> class.</returns>
		public TList<Workflow> GetByTriggerEnumId(Nullable<System.Int16> _triggerEnumId)
		{
			// The total row count is not returned by this overload. The initial value only
			// satisfies the out argument.
			int count = -1;
			// Passing 0 and int.MaxValue returns all matching rows.
			return GetByTriggerEnumId(_triggerEnumId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Workflow_WorkflowTriggerEnum key.
		/// </summary>
		/// <param name="_triggerEnumId"> A <see cref="System.Nullable{System.Int16}"/> instance.</param>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <returns>A <see cref="TList&lt;Workflow&gt;"/> class.</returns>
		public TList<Workflow> GetByTriggerEnumId(TransactionManager transactionManager, Nullable<System.Int16> _triggerEnumId)
		{
			int count = -1;
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Workflow_WorkflowTriggerEnum key.
		/// </summary>
		/// <param name="_triggerEnumId"> A <see cref="System.Nullable{System.Int16}"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;Workflow&gt;"/> class.</returns>
		public TList<Workflow> GetByTriggerEnumId(Nullable<System.Int16> _triggerEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumId(null, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Workflow_WorkflowTriggerEnum key.
		/// </summary>
		/// <param name="_triggerEnumId"> A <see cref="System.Nullable{System.Int16}"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <returns>A <see cref="TList&lt;Workflow&gt;"/> class.</returns>
		public TList<Workflow> GetByTriggerEnumId(TransactionManager transactionManager, Nullable<System.Int16> _triggerEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Workflow_WorkflowTriggerEnum key.
		/// </summary>
		/// <param name="_triggerEnumId"> A <see cref="System.Nullable{System.Int16}"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;Workflow&gt;"/> class.</returns>
		public TList<Workflow> GetByTriggerEnumId(Nullable<System.Int16> _triggerEnumId, int start, int pageLength, out int count)
		{
			return GetByTriggerEnumId(null, _triggerEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Workflow_WorkflowTriggerEnum key.
		/// </summary>
		/// <param name="_triggerEnumId"> A <see cref="System.Nullable{System.Int16}"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <returns>A <see cref="TList&lt;Workflow&gt;"/> class.</returns>
		public abstract TList<Workflow> GetByTriggerEnumId(TransactionManager transactionManager, Nullable<System.Int16> _triggerEnumId, int start, int pageLength, out int count);
		
		#endregion Find By Methods

		#region Bulk Methods
		
		#endregion
		
		#endregion

		#region GetByPrimaryKey Methods
		
		/// <summary>
		/// The row count produced by the lookup is discarded here.
		/// </summary>
		public override Workflow Get(TransactionManager transactionManager, WorkflowKey key, int start, int pageLength)
		{
			return GetByWorkflowId(transactionManager, key.WorkflowId, start, pageLength);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Workflow__467E81116BEF944E index.
		/// </summary>
		/// <param name="_workflowId"> A <see cref="System.Int16"/> instance.</param>
		/// <returns>A <see cref="Workflow"/> class.</returns>
		public Workflow GetByWorkflowId(short _workflowId)
		{
			// The result is a single Workflow, since WorkflowId is the primary key.
			int count = -1;
			return GetByWorkflowId(null, _workflowId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Workflow__467E81116BEF944E index.
		/// </summary>
		/// <param name="_workflowId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="Workflow"/> class.</returns>
		public Workflow GetByWorkflowId(short _workflowId, int start, int pageLength)
		{
			int count =  -1;
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Workflow__467E81116BEF944E index.
		/// </summary>
		/// <param name="_workflowId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <returns>A <see cref="Workflow"/> class.</returns>
		public Workflow GetByWorkflowId(TransactionManager transactionManager, short _workflowId)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Workflow__467E81116BEF944E index.
		/// </summary>
		/// <param name="_workflowId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="Workflow"/> class.</returns>
		public Workflow GetByWorkflowId(TransactionManager transactionManager, short _workflowId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Workflow__467E81116BEF944E index.
		/// </summary>
		/// <param name="_workflowId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public Workflow GetByWorkflowId(short _workflowId, int start, int pageLength, out int count)
		{
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Workflow__467E81116BEF944E index.
		/// </summary>
		/// <param name="_workflowId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <returns>A <see cref="Workflow"/> class.</returns>
		public abstract Workflow GetByWorkflowId(TransactionManager transactionManager, short _workflowId, int start, int pageLength, out int count);
						
		#endregion
		

		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;Workflow&gt; From a production IDataReader
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> instance which contains the data.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList{Workflow}"/> instance.</returns>
		public static TList<Workflow> Fill(IDataReader reader, TList<Workflow> rows, int start, int pageLength)
		{		
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type creationalType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// The first start rows are skipped on the client. If the reader holds start rows
				// or fewer, the list comes back unchanged. For example, start 20 and pageLength 10
				// returns rows 21 to 30 when that many rows exist.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// Fewer than pageLength rows is not an error; the loop just ends when the reader runs
			// out. Callers that want every row pass int.MaxValue.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				Workflow c = null;
					
				if (useEntityFactory)
				{
					// The tracking key has the form "Workflow|" followed by the WorkflowId, for
					// example "Workflow|7". Rows with the same id therefore resolve to the same
					// tracked instance.
					key = new System.Text.StringBuilder("Workflow")
					
							.Append("|").Append((System.Int16)reader[0])
						.ToString();
					// With tracking on, this can return an instance that was loaded earlier
					// instead of a new one.
					c = EntityManager.LocateOrCreate<Workflow>(
					key.ToString(), // EntityTrackingKey
					"Workflow",  //Creational Type
					creationalType, //Factory used to create entity
					enableEntityTracking); 
				}
				else
				{
					c = new Workflow();
				}
					
				// An instance returned by LocateOrCreate may already hold user edits, so its
				// fields are overwritten from the row only in these cases: tracking is off, the
				// instance is new (Added), PreserveChanges is in force and the instance has no
				// pending edits, or DiscardChanges is in force and the instance has pending edits.
				// In every other case the tracked instance is added to the list exactly as it is,
				// and the row values are ignored.
				if (!enableEntityTracking 
						|| c.EntityState == EntityState.Added
						|| (enableEntityTracking
							&& ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
								|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{					
				        // Events are suppressed while the fields are assigned, so that loading
				        // from the database does not raise change notifications. They must be
				        // turned back on afterwards, or later edits to this instance would go
				        // unreported.
				        c.SuppressEntityEvents = true; // Disable event handlers					

						// Columns are read by position: 0 WorkflowId, 1 TriggerEnumId, 2 UserId, 3
						// Name, 4 Enabled. The SELECT that feeds this reader must return them in
						// that order. The casts unbox the values, so the column types must match
						// exactly: a smallint column for the Int16 fields and a bit column for
						// Enabled.
						c.WorkflowId = (System.Int16)reader[0];
						c.TriggerEnumId = (reader.IsDBNull(1))?null:(System.Int16?)reader[1];
						c.UserId = (reader.IsDBNull(2))?null:(System.Int16?)reader[2];
						c.Name = (reader.IsDBNull(3))?null:(System.String)reader[3];
						c.Enabled = (System.Boolean)reader[4];
						// The key is null when the entity factory is not used, so untracked
						// instances carry a null tracking key.
						c.EntityTrackingKey = key;
						// AcceptChanges marks the freshly read values as unchanged, so a later
						// Save does not write them back to the database.
						c.AcceptChanges();
				        c.SuppressEntityEvents = false; // Re-enable event handlers.
				}
				// A row is added whether or not its fields were refreshed above, so the list
				// always has one entry per row read.
				rows.Add(c);
			}
			
			return rows;
		}
		/// <summary>
		/// Refreshes the <see cref="Workflow"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> instance containing the data.</param>
		/// <param name="entity">The <see cref="Workflow"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Workflow entity)
		{
			// Only the first row is read. If the reader is empty, the entity is left untouched and
			// no error is raised.
			if (!reader.Read())
				return;
			
			entity.WorkflowId = (System.Int16)reader[0];
			entity.TriggerEnumId = (reader.IsDBNull(1))?null:(System.Int16?)reader[1];
			entity.UserId = (reader.IsDBNull(2))?null:(System.Int16?)reader[2];
			entity.Name = (reader.IsDBNull(3))?null:(System.String)reader[3];
			entity.Enabled = (System.Boolean)reader[4];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Workflow"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance containing the data.</param>
		/// <param name="entity">The <see cref="Workflow"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Workflow entity)
		{
			// Only the first row of the first table is used. An empty DataSet throws here because
			// the index is out of range. Columns are looked up by name, not by position.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			entity.WorkflowId = (System.Int16)dataRow["WorkflowId"];
			entity.TriggerEnumId = Convert.IsDBNull(dataRow["TriggerEnumId"]) ? null : (System.Int16?)dataRow["TriggerEnumId"];
			entity.UserId = Convert.IsDBNull(dataRow["UserId"]) ? null : (System.Int16?)dataRow["UserId"];
			entity.Name = Convert.IsDBNull(dataRow["Name"]) ? null : (System.String)dataRow["Name"];
			entity.Enabled = (System.Boolean)dataRow["Enabled"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The <see cref="Workflow"/> object to load.</param>
		/// <param name="deep">Boolean. True will also load child <see cref="IEntity"/> objects into the current <see cref="IEntity"/> object.</param>
		/// <param name="deepLoadType">Differs for Load and Save methods. DeepLoad will only Load entities that are not loaded already.</param>
		/// <param name="childTypes">Child Types that are allowed to load. If null, all are loaded</param>
		/// <param name="innerList">A list of child types that has already been loaded. 
		/// This is used internally to stop circular relationship loops.</param>
		/// <remarks>See below for more information about Deep.</remarks>
		public override 	void DeepLoad(TransactionManager transactionManager, Workflow entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored and no error is raised.
			if (entity == null) return;
			
			
			#region TriggerEnumIdSource	
			if (CanDeepLoad(entity, "WorkflowTriggerEnum|TriggerEnumIdSource", deepLoadType, innerList) 
				            && 
				(entity.TriggerEnumIdSource == null))
			{
				object[] pkItems = new object[1];
				// A null TriggerEnumId is looked up as the default Int16 value, so the key that is
				// searched is 0 rather than no key at all.
				pkItems[0] = entity.TriggerEnumId ?? default(System.Int16);		
				WorkflowTriggerEnum tmpTriggerEnumIdSource = MeltaRex.NetTiers.Entities.EntityManager.LocateEntity<WorkflowTriggerEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowTriggerEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpTriggerEnumIdSource != null)
				{
					entity.TriggerEnumIdSource = tmpTriggerEnumIdSource;
				}
				else
				{		
					entity.TriggerEnumIdSource = DataRepository.WorkflowTriggerEnumProvider.GetByTriggerEnumId(transactionManager, entity.TriggerEnumId ?? default(System.Int16));
				}
				
				if (deep && entity.TriggerEnumIdSource != null)
				{
					// Children are skipped while the parent enum is deep loaded, so the load does
					// not walk back down from the parent into its child collections.
					innerList.SkipChildren = true;
					MeltaRex.NetTiers.Data.DataRepository.WorkflowTriggerEnumProvider.DeepLoad(transactionManager, entity.TriggerEnumIdSource, deep, deepLoadType, childTypes, innerList);
					// This flag has to be reset afterwards, or the child collections loaded below
					// would be skipped as well.
					innerList.SkipChildren = false;
				}				
			}
			#endregion
			
			// Deep load child collections
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>>();
				
			// Every related property is assigned before any nested deep load runs. The queued
			// handles are invoked only after all of them are set.
			if (CanDeepLoad(entity, "WorkflowOrdering|WorkflowOrdering", deepLoadType, innerList))
			{
				entity.WorkflowOrdering = DataRepository.WorkflowOrderingProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);

				if (deep && entity.WorkflowOrdering != null)
				{
					deepHandles.Add("WorkflowOrdering",
					new KeyValuePair<System.Delegate, System.Object>((DeepLoadSingleHandle<WorkflowOrdering>) DataRepository.WorkflowOrderingProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowOrdering, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
				
			if (CanDeepLoad(entity, "List<WorkflowTriggerOption>|WorkflowTriggerOptionCollection", deepLoadType, innerList))
			{
				entity.WorkflowTriggerOptionCollection = DataRepository.WorkflowTriggerOptionProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);

				// The collection results are used without a null check, so GetByWorkflowId is
				// relied on to return a list here, even when it is empty. Only the single related
				// objects are checked for null.
				if (deep && entity.WorkflowTriggerOptionCollection.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerOptionCollection",
					new KeyValuePair<System.Delegate, System.Object>((DeepLoadHandle<WorkflowTriggerOption>) DataRepository.WorkflowTriggerOptionProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowTriggerOptionCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
				
			if (CanDeepLoad(entity, "WorkflowLastProcesed|WorkflowLastProcesed", deepLoadType, innerList))
			{
				entity.WorkflowLastProcesed = DataRepository.WorkflowLastProcesedProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);

				if (deep && entity.WorkflowLastProcesed != null)
				{
					deepHandles.Add("WorkflowLastProcesed",
					new KeyValuePair<System.Delegate, System.Object>((DeepLoadSingleHandle<WorkflowLastProcesed>) DataRepository.WorkflowLastProcesedProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowLastProcesed, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
				
			if (CanDeepLoad(entity, "List<WorkflowAction>|WorkflowActionCollection", deepLoadType, innerList))
			{
				entity.WorkflowActionCollection = DataRepository.WorkflowActionProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);

				if (deep && entity.WorkflowActionCollection.Count > 0)
				{
					deepHandles.Add("WorkflowActionCollection",
					new KeyValuePair<System.Delegate, System.Object>((DeepLoadHandle<WorkflowAction>) DataRepository.WorkflowActionProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowActionCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			
			
			// Nested loads for the queued related objects run here, with the same transaction and
			// the same session.
			foreach (KeyValuePair<Delegate, System.Object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}
			
			deepHandles = null;
		}
				
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the Workflow object with criteria based of the child 
		/// property collections only N Level Deep .
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity"><see cref="Workflow"/> instance</param>
		/// <param name="deepSaveType">Differs for Load and Save methods. DeepSave will not save 
		/// entities that are not loaded already.</param>
		/// <param name="childTypes">Child Types that are allowed to load. If null, all are loaded</param>
		/// <param name="innerList">A list of child types that has already been loaded. 
		/// This is used internally to stop circular relationship loops.</param>
		/// <returns>Returns true if save succeeded.</returns>
		/// <remarks>This method can only save child collections N Levels Deep.</remarks>
		public override 	bool DeepSave(TransactionManager transactionManager, Workflow entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing.
			if (entity == null)
				return false;
				
			// save parent objects first
			if (CanDeepSave(entity, "WorkflowTriggerEnum|TriggerEnumIdSource", deepSaveType, innerList)) 
			{
			// The parent enum is saved first so that its key exists before it is copied into
			// TriggerEnumId. Without this step the Workflow row could point at an enum row that
			// has not been stored yet.
			if (entity.TriggerEnumIdSource != null)
			{
			DataRepository.WorkflowTriggerEnumProvider.Save(transactionManager, entity.TriggerEnumIdSource);
			entity.TriggerEnumId = entity.TriggerEnumIdSource.TriggerEnumId;
			}
			}
			
			// A live entity is saved before its children so that WorkflowId holds its stored value
			// before it is copied into them. A deleted entity is saved only at the end, after its
			// children.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			// Deep save child collections
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>>();
				
			if (CanDeepSave(entity.WorkflowOrdering, "WorkflowOrdering|WorkflowOrdering", deepSaveType, innerList)) 
			{			
				if (entity.WorkflowOrdering != null)
				{
					// The child receives the WorkflowId assigned by the save above.
					entity.WorkflowOrdering.WorkflowId = entity.WorkflowId;
					deepHandles.Add("WorkflowOrdering",
					new KeyValuePair<System.Delegate, System.Object>((DeepSaveSingleHandle<WorkflowOrdering>) DataRepository.WorkflowOrderingProvider.DeepSave,
					new object[] { transactionManager, entity.WorkflowOrdering, deepSaveType, childTypes, innerList }
					));
				}
			}

			if (CanDeepSave(entity.WorkflowLastProcesed, "WorkflowLastProcesed|WorkflowLastProcesed", deepSaveType, innerList)) 
			{			
				if (entity.WorkflowLastProcesed != null)
				{
					entity.WorkflowLastProcesed.WorkflowId = entity.WorkflowId;
					deepHandles.Add("WorkflowLastProcesed",
					new KeyValuePair<System.Delegate, System.Object>((DeepSaveSingleHandle<WorkflowLastProcesed>) DataRepository.WorkflowLastProcesedProvider.DeepSave,
					new object[] { transactionManager, entity.WorkflowLastProcesed, deepSaveType, childTypes, innerList }
					));
				}
			}

			if (CanDeepSave(entity.WorkflowTriggerOptionCollection, "List<WorkflowTriggerOption>|WorkflowTriggerOptionCollection", deepSaveType, innerList)) 
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (MeltaRex.NetTiers.Entities.WorkflowTriggerOption child in entity.WorkflowTriggerOptionCollection)
				{
				
					// A child that has its own WorkflowIdSource takes the id from that object
					// rather than from this entity.
					if(child.WorkflowIdSource != null)
					{
						child.WorkflowId = child.WorkflowIdSource.WorkflowId;
					}
					else
					{
						child.WorkflowId = entity.WorkflowId;
					}

				}

				// The collection is queued even when it is empty but still holds deleted items, so
				// that those deletions reach the database.
				if (entity.WorkflowTriggerOptionCollection.Count > 0 || entity.WorkflowTriggerOptionCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerOptionCollection",
					new KeyValuePair<System.Delegate, System.Object>((DeepSaveHandle<WorkflowTriggerOption>) DataRepository.WorkflowTriggerOptionProvider.DeepSave,
					new object[] { transactionManager, entity.WorkflowTriggerOptionCollection, deepSaveType, childTypes, innerList }
					));
				}
			}

			if (CanDeepSave(entity.WorkflowActionCollection, "List<WorkflowAction>|WorkflowActionCollection", deepSaveType, innerList)) 
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (MeltaRex.NetTiers.Entities.WorkflowAction child in entity.WorkflowActionCollection)
				{
				
					if(child.WorkflowIdSource != null)
					{
						child.WorkflowId = child.WorkflowIdSource.WorkflowId;
					}
					else
					{
						child.WorkflowId = entity.WorkflowId;
					}

				}

				if (entity.WorkflowActionCollection.Count > 0 || entity.WorkflowActionCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowActionCollection",
					new KeyValuePair<System.Delegate, System.Object>((DeepSaveHandle<WorkflowAction>) DataRepository.WorkflowActionProvider.DeepSave,
					new object[] { transactionManager, entity.WorkflowActionCollection, deepSaveType, childTypes, innerList }
					));
				}
			}

			
			// Children are saved or deleted here, before a deleted parent is removed below. This
			// order avoids foreign-key violations.
			foreach (KeyValuePair<Delegate, System.Object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}				
			
			// Save back the parent object if it needs saving
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			deepHandles = null;
			// The result is true whenever the entity is not null. A failed save surfaces as an
			// exception, not as a false return value.
			return true;
		}
		
		#endregion

	} // end class
} // end namespace
