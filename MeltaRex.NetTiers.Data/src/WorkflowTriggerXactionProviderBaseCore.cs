using System;
using System.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using MeltaRex.NetTiers.Data.Bases;
#endregion




namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowTriggerXactionProviderBase"/> implementation.
	/// It exposes predefined SQL methods.
	/// </summary>
	public abstract class WorkflowTriggerXactionProviderBaseCore : EntityProviderBase<NetTiers.Entities.WorkflowTriggerXaction, NetTiers.Entities.WorkflowTriggerXactionKey>
	{		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, NetTiers.Entities.WorkflowTriggerXactionKey key)
		{
			// The composite key is split into its two 16-bit parts. The abstract overload does the
			// actual removal.
			return Delete(transactionManager, key.TriggerEnumId, key.ActionEnumId);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="_triggerEnumId">.</param>
		/// <param name="_actionEnumId">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			// Passes no transaction manager. The abstract overload decides how a null manager is
			// handled.
			return Delete(null, _triggerEnumId, _actionEnumId);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">.</param>
		/// <param name="_actionEnumId">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _actionEnumId);	

		#endregion Delete Methods

		#region Find By Functions (not to be regenerated)

		/// <summary>
		///	Gets rows from the datasource based on the TriggerEnumId.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByTriggerEnumId(System.Int16 _triggerEnumId, int start, int pageLength)
		{
			// The -1 is only a placeholder. The out call always overwrites it, and this overload
			// discards the total.
			int count = -1;
			return GetByTriggerEnumId(_triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the TriggerEnumId.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByTriggerEnumId(System.Int16 _triggerEnumId)
		{
			int count = -1;
			// Start 0 with int.MaxValue pages means every link row for the trigger is returned.
			return GetByTriggerEnumId(_triggerEnumId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the TriggerEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId"></param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId)
		{
			int count = -1;
			// Same full read as the overload above, carried out with the caller's transaction
			// manager.
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the TriggerEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, start, pageLength, out count);
		}
		
				
		/// <summary>
		///	Gets rows from the datasource based on the TriggerEnumId.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByTriggerEnumId(System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			// Forwards with a null transaction manager, and the total row count reaches the caller
			// through count.
			return GetByTriggerEnumId(null, _triggerEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the TriggerEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public abstract NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count);
				
		/// <summary>
		///	Gets rows from the datasource based on the ActionEnumId.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByActionEnumId(System.Int16 _actionEnumId, int start, int pageLength)
		{
			// The total count is discarded, and only the requested page is returned.
			int count = -1;
			return GetByActionEnumId(_actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the ActionEnumId.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByActionEnumId(System.Int16 _actionEnumId)
		{
			int count = -1;
			// Start 0 with int.MaxValue pages returns every link row for the action.
			return GetByActionEnumId(_actionEnumId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the ActionEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionEnumId"></param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId)
		{
			int count = -1;
			// Full read for the action, carried out with the caller's transaction manager.
			return GetByActionEnumId(transactionManager, _actionEnumId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the ActionEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumId(transactionManager, _actionEnumId, start, pageLength, out count);
		}
		
				
		/// <summary>
		///	Gets rows from the datasource based on the ActionEnumId.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByActionEnumId(System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			// Forwards with a null transaction manager, and the total count is returned through
			// count.
			return GetByActionEnumId(null, _actionEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the ActionEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A collection of <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> objects.</returns>
		public abstract NetTiers.Entities.TList<NetTiers.Entities.WorkflowTriggerXaction> GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength, out int count);
												
		/// <summary>
		///	Gets a row from the DataSource based on its key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <returns>A <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object.</returns>
		public override NetTiers.Entities.WorkflowTriggerXaction Get(TransactionManager transactionManager, NetTiers.Entities.WorkflowTriggerXactionKey key, int start, int pageLength)
		{
			// A key lookup is served by the composite trigger-and-action search, with the caller's
			// paging passed through.
			return GetByTriggerEnumIdActionEnumId(transactionManager, key.TriggerEnumId, key.ActionEnumId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="_actionEnumId"></param>
		/// <returns>A <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object.</returns>
		public NetTiers.Entities.WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			int count = -1;
			// Looks up one link by both ids with no paging limit and no transaction manager.
			return GetByTriggerEnumIdActionEnumId(null, _triggerEnumId, _actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <returns>A <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object.</returns>
		public NetTiers.Entities.WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(System.Int16 _triggerEnumId, System.Int16 _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			// Applies the caller's paging to the single-row lookup. The total count is dropped.
			return GetByTriggerEnumIdActionEnumId(null, _triggerEnumId, _actionEnumId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId"></param>
		/// <param name="_actionEnumId"></param>
		/// <returns>A <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object.</returns>
		public NetTiers.Entities.WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			int count = -1;
			// Unpaged single-row lookup under the caller's transaction manager.
			return GetByTriggerEnumIdActionEnumId(transactionManager, _triggerEnumId, _actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId"></param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <returns>A <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object.</returns>
		public NetTiers.Entities.WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			// Paged lookup under the given transaction manager, with the total count discarded.
			return GetByTriggerEnumIdActionEnumId(transactionManager, _triggerEnumId, _actionEnumId, start, pageLength, out count);
		}
		
				
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object.</returns>
		public NetTiers.Entities.WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(System.Int16 _triggerEnumId, System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			// Like the overload above, but with no transaction manager. The total count is
			// returned through count.
			return GetByTriggerEnumIdActionEnumId(null, _triggerEnumId, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId"></param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object.</returns>
		public abstract NetTiers.Entities.WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _actionEnumId, int start, int pageLength, out int count);
						
		#endregion Find By Functions			

		#region Fill DataSet Methods
		
		/// <summary>
		/// Fills a <see cref="TList{T}"/> with the records from the specified <see cref="IDataReader"/>.
		/// </summary>
		/// <remarks>
		/// The <see cref="IDataReader"/> must get closed by the caller. Leaving the reader open will generally cause a SqlConnection
		/// to stay open until garbage collection.
		/// </remarks>
		/// <param name="reader">The <see cref="IDataReader"/> object to use as the data source.</param>
		/// <param name="rows">The collection to fill with data.</param>
		/// <param name="start">Record number to start. Use 0 for the first record.</param>
		/// <param name="pageLength">Maximum number of records to retrieve.</param>
		public static TList<WorkflowTriggerXaction> Fill(IDataReader reader, TList<WorkflowTriggerXaction> rows, int start, int pageLength)
		{
			// Provider settings are read once, so the whole page is built under the same factory,
			// tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
	
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				if ( !reader.Read() )
					return rows; // not enough rows, just return
			}
			// A pageLength of zero or less adds nothing. int.MaxValue, as the overloads pass,
			// reads to the end of the reader.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break; // we are done
				// Stays null when the entity factory is off, so an entity built in the else branch
				// gets a null EntityTrackingKey.
				string key = null;
				WorkflowTriggerXaction c = null;

				// get the primary key if the entity factory is used
				if (useEntityFactory)
				{
					// The tracking key has the form type name, trigger id, action id, joined by
					// bars. For example, trigger 3 and action 7 give "WorkflowTriggerXaction|3|7".
					// Two rows with the same pair resolve to the same tracked instance, so that
					// instance appears twice in the list.
					key = new System.Text.StringBuilder("WorkflowTriggerXaction")
					.Append("|").Append((System.Int16)reader[( (int)WorkflowTriggerXactionColumn.TriggerEnumId - 1)])
					.Append("|").Append((System.Int16)reader[( (int)WorkflowTriggerXactionColumn.ActionEnumId - 1)]).ToString();

					c = EntityManager.LocateOrCreate<WorkflowTriggerXaction>(
					key.ToString(), // EntityTrackingKey
					"WorkflowTriggerXaction",
						entityCreationFactoryType,
						enableEntityTracking);
				}
				else
				{
					c = new WorkflowTriggerXaction();
				}
	
				// if tracking is off, the object is new, or the load policy allows overwriting it
				if (!enableEntityTracking || c.EntityState == EntityState.Added || (enableEntityTracking && (((currentLoadPolicy == LoadPolicy.PreserveChanges) && (c.EntityState == EntityState.Unchanged)) || ((currentLoadPolicy == LoadPolicy.DiscardChanges) && (c.EntityState != EntityState.Unchanged)))))
				{
					// set the primary key
					c.SuppressEntityEvents = true;
					// The column enum is taken as numbered from 1 in select-list order, so
					// subtracting 1 gives the zero-based reader ordinal. The unboxing cast throws
					// InvalidCastException if the column is DBNull or not a 16-bit integer.
					c.TriggerEnumId = (System.Int16)reader[(int)WorkflowTriggerXactionColumn.TriggerEnumId - 1];
					// Setting the original key equal to the current one, then calling
					// AcceptChanges, makes the loaded entity look unmodified. A later save then
					// finds it under the key it was read with.
					c.OriginalTriggerEnumId = c.TriggerEnumId;
					c.ActionEnumId = (System.Int16)reader[(int)WorkflowTriggerXactionColumn.ActionEnumId - 1];
					c.OriginalActionEnumId = c.ActionEnumId;
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
			
		/// <summary>
		/// Refreshes the <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <remarks>
		/// The <see cref="IDataReader"/> must get closed by the caller. Leaving the reader open will generally cause a SqlConnection
		/// to stay open until garbage collection.
		/// </remarks>
		/// <param name="reader">The <see cref="IDataReader"/> object to use as the data source.</param>
		/// <param name="entity">The <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, WorkflowTriggerXaction entity)
		{
			// Only the current row is used, and it is consumed. If the reader has no row, the
			// entity keeps its values and change state.
			if ( !reader.Read() )
				return;
			
			// The current value is read by ordinal and the original by column name. Both come from
			// the same column, so they end up equal.
			entity.TriggerEnumId = (System.Int16)reader[((int)WorkflowTriggerXactionColumn.TriggerEnumId - 1)];
			entity.OriginalTriggerEnumId = (System.Int16)reader["TriggerEnumId"];
			entity.ActionEnumId = (System.Int16)reader[((int)WorkflowTriggerXactionColumn.ActionEnumId - 1)];
			entity.OriginalActionEnumId = (System.Int16)reader["ActionEnumId"];
			// Clears pending changes so the refreshed entity is treated as matching the stored
			// row.
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> object to use as the data source.</param>
		/// <param name="entity">The <see cref="NetTiers.Entities.WorkflowTriggerXaction"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, WorkflowTriggerXaction entity)
		{
			// Only the first row of the first table is used. An empty DataSet or empty table
			// throws IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.TriggerEnumId = (System.Int16)dataRow["TriggerEnumId"];
			entity.OriginalTriggerEnumId = (System.Int16)dataRow["TriggerEnumId"];
			entity.ActionEnumId = (System.Int16)dataRow["ActionEnumId"];
			entity.OriginalActionEnumId = (System.Int16)dataRow["ActionEnumId"];
			// Marks the entity unchanged after the key and original key are set to the same stored
			// values.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the the hiearchy one object to another.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The entity instance.</param>
		/// <param name="deep">Boolean. If set to false only 1 level of primary entities will be loaded. Each deasper level will bounced(ignored). 
		/// While Deep is set to true the property discoveery will be done and properties loaded back based on the deepLoadType.
		/// This must be set to <code>true</code> in order to use DeepLoadType properties.</param>
		/// <param name="deepLoadType">Type of <see cref="DeepLoadType">deep load</see> to perform. Its setting was selected a Propery(include/exclude) or Method(Enpoints only/other).</param>
		/// <param name="childTypes"><see cref="System.Type">Types</see> of <see cref="IEntity"/> that is filtering the filtered list to Include or Exclude. </param>
		/// <param name="innerList">A sub <see cref="DeepSession">DeepSession</see> collection that is applied only to inner properties.</param>
		public override void DeepLoad(TransactionManager transactionManager, NetTiers.Entities.WorkflowTriggerXaction entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
				
   			#region WorkflowTriggerEnumIdSource	
			// Loads the trigger parent only when it is allowed by the deep-load settings and not
			// already attached. A source that is already set is never reloaded.
			if (CanDeepLoad(entity, "WorkflowTriggerEnum|TriggerEnumIdSource", deepLoadType, innerList) 
				&& entity.TriggerEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.TriggerEnumId;
				// The identity map is checked first, so a trigger record already tracked in memory
				// is reused instead of being queried again.
				NetTiers.Entities.WorkflowTriggerEnum tmpEntity = EntityManager.LocateEntity<NetTiers.Entities.WorkflowTriggerEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(NetTiers.Entities.WorkflowTriggerEnum), 
					pkItems), 
					DataRepository.Provider.EnableEntityTracking);
					
				if (tmpEntity != null)
					entity.TriggerEnumIdSource = tmpEntity;
				else
					entity.TriggerEnumIdSource = DataRepository.WorkflowTriggerEnumProvider.GetByTriggerEnumId(transactionManager, entity.TriggerEnumId);		
				
				// When deep is false, only the parent record itself is attached and its relations
				// are left unloaded.
				if (deep && entity.TriggerEnumIdSource != null)
				{
					// Children are skipped while the parent loads, so the parent's own collections
					// are not walked back into link rows. The flag is cleared afterwards so later
					// siblings load normally.
					innerList.SkipChildren = true;
					DataRepository.WorkflowTriggerEnumProvider.DeepLoad(transactionManager, entity.TriggerEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
   			#region WorkflowActionEnumIdSource	
			// Same rule as the trigger source. The action parent loads only if it is permitted and
			// not already set.
			if (CanDeepLoad(entity, "WorkflowActionEnum|ActionEnumIdSource", deepLoadType, innerList) 
				&& entity.ActionEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ActionEnumId;
				// Tries the tracked in-memory action record first, then falls back to a query
				// through the action provider.
				NetTiers.Entities.WorkflowActionEnum tmpEntity = EntityManager.LocateEntity<NetTiers.Entities.WorkflowActionEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(NetTiers.Entities.WorkflowActionEnum), 
					pkItems), 
					DataRepository.Provider.EnableEntityTracking);
					
				if (tmpEntity != null)
					entity.ActionEnumIdSource = tmpEntity;
				else
					entity.ActionEnumIdSource = DataRepository.WorkflowActionEnumProvider.GetByActionEnumId(transactionManager, entity.ActionEnumId);		
				
				if (deep && entity.ActionEnumIdSource != null)
				{
					// Children are suppressed during the nested load and restored afterwards, as
					// for the trigger parent.
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionEnumProvider.DeepLoad(transactionManager, entity.ActionEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
		}
				
		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object with ALL levels deep.
		/// </summary>
		/// <remarks>	
		///	Use this method to save the hiearchy of an object to the underlying database.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The entity instance.</param>
		public override bool DeepSave(TransactionManager transactionManager, NetTiers.Entities.WorkflowTriggerXaction entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
						
			#region WorkflowTriggerEnumIdSource
			if (CanDeepSave(entity, "WorkflowTriggerEnum|TriggerEnumIdSource", deepSaveType, innerList) 
				&& entity.TriggerEnumIdSource != null)
			{
				// Parent records are saved before the link row. Their ids are then copied back so
				// the link refers to the parent as saved, including any id the save assigned or
				// changed.
				DataRepository.WorkflowTriggerEnumProvider.Save(transactionManager, entity.TriggerEnumIdSource);
				entity.TriggerEnumId = entity.TriggerEnumIdSource.TriggerEnumId;
			}
			#endregion 
			
			#region WorkflowActionEnumIdSource
			if (CanDeepSave(entity, "WorkflowActionEnum|ActionEnumIdSource", deepSaveType, innerList) 
				&& entity.ActionEnumIdSource != null)
			{
				DataRepository.WorkflowActionEnumProvider.Save(transactionManager, entity.ActionEnumIdSource);
				entity.ActionEnumId = entity.ActionEnumIdSource.ActionEnumId;
			}
			#endregion 
			
			#region Save Root Entity through Provider
			// The root is saved after both parents, whether it is live or marked deleted. The
			// deleted case is checked again after the first save.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);	
			#endregion 
			
			#region Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			#endregion 
			
			// Returns false only for a null entity. The results of the individual Save calls are
			// not reflected here.
			return true;
		}
		#endregion
	}
	
	#region WorkflowTriggerXactionFilterBuilder

	/// <summary>
	/// Builds text filters over the link columns. It is typed to WorkflowTriggerXactionColumn, so
	/// only those columns can be named.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerXactionFilterBuilder : SqlFilterBuilder<WorkflowTriggerXactionColumn>
	{
		#region Constructors

		/// <summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerXactionFilterBuilder"/> class.
		/// </summary>
		public WorkflowTriggerXactionFilterBuilder() : base() { }		
		/// <summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerXactionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">A boolean value indicating whether to use the ignore case flag in the filter or not.</param>
		public WorkflowTriggerXactionFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerXactionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">A boolean value indicating whether to use the ignore case flag in the filter or not.</param>
		/// <param name="useAnd">A boolean value indicating whether to append the AND operator instead of OR operator.</param>
		/// <remarks>Setting this value to False will wrap all the filters in the expression into braces with OR operator.
		/// E.g. (column1 Like 'NetTiersTest%' OR column2 = '1' OR column3 = '2')</remarks>
		public WorkflowTriggerXactionFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion WorkflowTriggerXactionFilterBuilder

	#region WorkflowTriggerXactionParameterBuilder
	
	/// <summary>
	/// Parameterized variant of the filter builder, restricted to the same column set.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerXactionParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowTriggerXactionColumn>
	{
		#region Constructors

		/// <summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerXactionParameterBuilder"/> class.
		/// </summary>
		public WorkflowTriggerXactionParameterBuilder() : base() { }

		/// <summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerXactionParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">A boolean value indicating whether to use the ignore case flag in the filter or not.</param>
		public WorkflowTriggerXactionParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerXactionParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">A boolean value indicating whether to use the ignore case flag in the filter or not.</param>
		/// <param name="useAnd">A boolean value indicating whether to append the AND operator instead of OR operator.</param>
		/// <remarks>Setting this value to False will wrap all the filters in the expression into braces with OR operator.
		/// E.g. (column1 Like 'NetTiersTest%' OR column2 = '1' OR column3 = '2')</remarks>
		public WorkflowTriggerXactionParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion WorkflowTriggerXactionParameterBuilder

	#region WorkflowTriggerXactionSortBuilder
	
	/// <summary>
	/// Sort builder restricted to the link columns.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerXactionSortBuilder : SqlSortBuilder<WorkflowTriggerXactionColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerXactionSortBuilder"/> class.
		/// </summary>
		public WorkflowTriggerXactionSortBuilder() : base() { }	

		#endregion Constructors
	}
	#endregion WorkflowTriggerXactionSortBuilder
}
