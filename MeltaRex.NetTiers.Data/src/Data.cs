using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
 
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#region Provider - WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the Abstract base implementation for DataAccessObject.
	///</summary>
	public abstract class WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnumKey>
	{			
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnumKey key)
		{
			// The composite key is split into its two id parts, which together identify one row.
			return Delete(transactionManager, key.TriggerEnumId, key.TriggerOptionEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_triggerEnumId">. Primary Key.</param>
		/// <param name="_triggerOptionEnumId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId)
		{
			// This overload passes no transaction manager.
			return Delete(null, _triggerEnumId, _triggerOptionEnumId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">. Primary Key.</param>
		/// <param name="_triggerOptionEnumId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId);

		#endregion

		#region Get By Index Functions
		
		#region GetByTriggerEnumId

		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerEnum Description: 
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerEnumId(System.Int16 _triggerEnumId)
		{
			// The -1 is overwritten by the out call, and the total is discarded here.
			int count = -1;
			// Start 0 and int.MaxValue request every matching row.
			return GetByTriggerEnumId(_triggerEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerEnum Description: 
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of WorkflowTriggerEnumXtriggerOptionEnum objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId)
		{
			int count = -1;
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnumXtriggerOptionEnum&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerEnum Description: 
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerEnumId(System.Int16 _triggerEnumId, int start, int pageLength)
		{
			int count =  -1;
			// No transaction manager is passed, and the total count is discarded.
			return GetByTriggerEnumId(null, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerEnum Description: 
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerEnumId(System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			 return GetByTriggerEnumId(null, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count);

		#endregion
		
		#region GetByTriggerOptionEnumId

		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerOptionEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerOptionEnum Description: 
		/// </summary>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId)
		{
			int count = -1;
			// Start 0 and int.MaxValue request every row for this option id.
			return GetByTriggerOptionEnumId(_triggerOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerOptionEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerOptionEnum Description: 
		/// </summary>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of WorkflowTriggerEnumXtriggerOptionEnum objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId)
		{
			int count = -1;
			return GetByTriggerOptionEnumId(transactionManager, _triggerOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerOptionEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerOptionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnumXtriggerOptionEnum&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerOptionEnumId(transactionManager, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerOptionEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerOptionEnum Description: 
		/// </summary>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count =  -1;
			return GetByTriggerOptionEnumId(null, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerOptionEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerOptionEnum Description: 
		/// </summary>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count)
		{
			 return GetByTriggerOptionEnumId(null, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WorkflowTriggerOptionEnum_XTriggerOptionEnum_FK key.
		/// 	FK_WorkflowTriggerEnum_XTriggerOptionEnum_WorkflowTriggerOptionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt; WorkflowTriggerEnumXtriggerOptionEnum&gt;"/&gt; class that is filtered by :.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count);

		#endregion
		
		#region Get from Many To Many Relationship Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnumKey key, int start, int pageLength)
		{
			// The lookup uses both primary key parts. Paging is passed through and the total count
			// is discarded.
			return GetByTriggerEnumIdTriggerOptionEnumId(transactionManager, key.TriggerEnumId, key.TriggerOptionEnumId, start, pageLength);
		}
		
		#endregion
		
		#region GetByTriggerEnumIdTriggerOptionEnumId

		/// <summary>
		/// 	Gets rows from the DataSource based on the PK_WorkflowTriggerEnum_X_TriggerOptionEnum key.
		/// 	PK_WorkflowTriggerEnum_X_TriggerOptionEnum Description:  PK_WorkflowTriggerEnum_X_TriggerOptionEnum is a Table defined PRIMARY KEY.
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum GetByTriggerEnumIdTriggerOptionEnumId(System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumIdTriggerOptionEnumId(null, _triggerEnumId, _triggerOptionEnumId, start, pageLength,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the PK_WorkflowTriggerEnum_X_TriggerOptionEnum key.
		/// 	PK_WorkflowTriggerEnum_X_TriggerOptionEnum Description:  PK_WorkflowTriggerEnum_X_TriggerOptionEnum is a Table defined PRIMARY KEY.
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum GetByTriggerEnumIdTriggerOptionEnumId(System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId)
		{
			int count = -1;
			// Start 0 and int.MaxValue are used with no transaction manager.
			return GetByTriggerEnumIdTriggerOptionEnumId(null,_triggerEnumId, _triggerOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the PK_WorkflowTriggerEnum_X_TriggerOptionEnum key.
		/// 	PK_WorkflowTriggerEnum_X_TriggerOptionEnum Description:  PK_WorkflowTriggerEnum_X_TriggerOptionEnum is a Table defined PRIMARY KEY.
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum GetByTriggerEnumIdTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId)
		{
			int count = -1;
			return GetByTriggerEnumIdTriggerOptionEnumId(transactionManager, _triggerEnumId, _triggerOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the PK_WorkflowTriggerEnum_X_TriggerOptionEnum key.
		/// 	PK_WorkflowTriggerEnum_X_TriggerOptionEnum Description:  PK_WorkflowTriggerEnum_X_TriggerOptionEnum is a Table defined PRIMARY KEY.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum GetByTriggerEnumIdTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumIdTriggerOptionEnumId(transactionManager, _triggerEnumId, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the PK_WorkflowTriggerEnum_X_TriggerOptionEnum key.
		/// 	PK_WorkflowTriggerEnum_X_TriggerOptionEnum Description:  PK_WorkflowTriggerEnum_X_TriggerOptionEnum is a Table defined PRIMARY KEY.
		/// </summary>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum GetByTriggerEnumIdTriggerOptionEnumId(System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count)
		{
			// No transaction manager is passed; the total count is returned to the caller.
			return GetByTriggerEnumIdTriggerOptionEnumId(null, _triggerEnumId, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the PK_WorkflowTriggerEnum_X_TriggerOptionEnum key.
		/// 	PK_WorkflowTriggerEnum_X_TriggerOptionEnum Description:  PK_WorkflowTriggerEnum_X_TriggerOptionEnum is a Table defined PRIMARY KEY.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">. </param>
		/// <param name="_triggerOptionEnumId">. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum GetByTriggerEnumIdTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count);
				
		#endregion
		
		#endregion
		
		
		
		#region Custom Methods
		
		/// <summary>
		/// Fill the List with the Datareader.
		/// </summary>
		/// <remarks>
		/// This overhead of creating an ArrayList is needed because the CreateCollection method counts on the IDataReader.RecordsAffected member to set its capacity.
		/// </remarks>
		public static TList<WorkflowTriggerEnumXtriggerOptionEnum> Fill(IDataReader reader, TList<WorkflowTriggerEnumXtriggerOptionEnum> rows, int start, int pageLength)
		{
			// Provider settings are read once, so every row of the page is built under the same
			// factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy; 
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
	
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// The first start rows are skipped without building entities. If the reader runs
				// out first, rows is returned as passed in, with nothing added. Rows are appended
				// to the list given, so items already in it are kept.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// A pageLength of int.MaxValue reads to the end of the reader; zero or a negative
			// value adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
						
				string key = null;
				
				// create the object
				WorkflowTriggerEnumXtriggerOptionEnum entity = null;
				if (useEntityFactory)
				{
					// The key is the type name and both key columns joined by "|". For example,
					// ids 3 and 7 give "WorkflowTriggerEnumXtriggerOptionEnum|3|7". Column enum
					// values are one-based, so one is subtracted to get the reader ordinal. A
					// DBNull in either column makes the Int16 cast throw InvalidCastException.
					key = new System.Text.StringBuilder("WorkflowTriggerEnumXtriggerOptionEnum")
						.Append("|").Append((System.Int16)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerEnumId - 1)])
						.Append("|").Append((System.Int16)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerOptionEnumId - 1)]).ToString();
					// The factory may hand back an instance already held under this key rather
					// than a new one. That is why the state check below decides whether to
					// overwrite it.
					entity = EntityManager.LocateOrCreate<WorkflowTriggerEnumXtriggerOptionEnum>(
					key.ToString(), 
					"WorkflowTriggerEnumXtriggerOptionEnum", 
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					// Without the factory every row gets a fresh instance that nothing else holds.
					entity = new WorkflowTriggerEnumXtriggerOptionEnum();
				}
				
				// if the object is in (edit/delete/new) state we don't want to overwrite it
				if (!enableEntityTracking || entity.EntityState == EntityState.Added || (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged) || (currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged))))
				{
					// Fields are overwritten only in these cases: tracking is off; the entity is
					// in the Added state; or tracking is on and either the load policy is
					// PreserveChanges with an Unchanged entity or DiscardChanges with an entity
					// that is not Unchanged. Otherwise the instance keeps its current values but
					// is still added to the page. Events are suppressed so the assignments below
					// raise none of the entity's change events.
					entity.SuppressEntityEvents = true;
					entity.TriggerEnumId = (System.Int16)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerEnumId - 1)];
					// The original id is taken from the value just loaded, so current and original
					// ids match after a load.
					entity.OriginalTriggerEnumId = entity.TriggerEnumId;
					entity.TriggerOptionEnumId = (System.Int16)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerOptionEnumId - 1)];
					entity.OriginalTriggerOptionEnumId = entity.TriggerOptionEnumId;
					entity.Required = (System.Boolean)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.Required - 1)];
					entity.IsAllowMultiple = (System.Boolean)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.IsAllowMultiple - 1)];
					// When the entity factory is off the key stays null, so the entity gets no
					// tracking key.
					entity.EntityTrackingKey = key;
					// Accepting changes after the assignments makes the loaded values the
					// baseline, so the entity does not read as modified.
					entity.AcceptChanges();
					// Events are switched back on only after AcceptChanges, so accepting the load
					// raises no change events either.
					entity.SuppressEntityEvents = false;
				}
				// The entity is added even when its values were kept. The page therefore holds one
				// entry per row read, in reader order.
				rows.Add(entity);
			}
			return rows;
		}
				
		/// <summary>
		/// Refreshes the <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> object.
		/// </summary>
		/// <param name="reader">The reader positioned on the correct record.</param>
		/// <remarks>After generated, move to custom provider.</remarks>
		public static void RefreshEntity(IDataReader reader, WorkflowTriggerEnumXtriggerOptionEnum entity)
		{
			// The method calls Read itself, so the reader must sit before the wanted row. With no
			// row left it returns and leaves the entity untouched.
			if (!reader.Read()) return;
			
			// A DBNull in any of these columns makes its cast throw InvalidCastException.
			entity.TriggerEnumId = (System.Int16)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerEnumId - 1)];
			// The original ids are read by column name while the current ids use ordinals. Both
			// must resolve to the same column for current and original values to agree.
			entity.OriginalTriggerEnumId = (System.Int16)reader["TriggerEnumId"];
			entity.TriggerOptionEnumId = (System.Int16)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerOptionEnumId - 1)];
			entity.OriginalTriggerOptionEnumId = (System.Int16)reader["TriggerOptionEnumId"];
			entity.Required = (System.Boolean)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.Required - 1)];
			entity.IsAllowMultiple = (System.Boolean)reader[((int)WorkflowTriggerEnumXtriggerOptionEnumColumn.IsAllowMultiple - 1)];
			entity.AcceptChanges();
		}
		
		
		/// <summary>
		/// Refreshes the <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> object.
		/// </summary>
		/// <param name="dataSet">The dataSet that is getting loaded.</param>
		/// <remarks>After generated, move to custom provider.</remarks>
		public static void RefreshEntity(DataSet dataSet, WorkflowTriggerEnumXtriggerOptionEnum entity)
		{
			// Only the first row of the first table is read, and any further rows are ignored. An
			// empty table or a dataset with no tables throws IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.TriggerEnumId = (System.Int16)dataRow["TriggerEnumId"];
			entity.OriginalTriggerEnumId = (System.Int16)dataRow["TriggerEnumId"];
			entity.TriggerOptionEnumId = (System.Int16)dataRow["TriggerOptionEnumId"];
			entity.OriginalTriggerOptionEnumId = (System.Int16)dataRow["TriggerOptionEnumId"];
			entity.Required = (System.Boolean)dataRow["Required"];
			entity.IsAllowMultiple = (System.Boolean)dataRow["IsAllowMultiple"];
			entity.AcceptChanges();
		}
		
		#region DeepLoad Methods

		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// The child element of the current <c>WorkflowTriggerEnumXtriggerOptionEnum</c>
		/// object will be loaded using the criteria passed in (if applicable to the child Type) as well as build specific Deep Loading code
		/// This will deep load child objects to the specified depth that is defined by the <paramref name="deepLoadType"/>
		/// property using the <see cref="DeepLoadType" /> enumeration. This Method also calls DeepLoad on the child elements.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object that is performing the transaction.</param>
		/// <param name="entity">The <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> object to load.</param>
		/// <param name="deep">Boolean. True means load the child elements off the TList object, false do not go deep.</param>
		/// <param name="deepLoadType">The navigation type enumeration.</param>
		/// <param name="childTypes">Type array that defines which child object you specifically want to load if not loading everything from the selected Deep Load Type.</param>
		/// <param name="innerList">A TList type collection that is used to skip loops in cyclic relationships.</param>		
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored without error.
			if (entity == null)
			{
				return;
			}
			
			#region Load Composite Parent Properties - WorkflowTriggerEnum	
			// The relation is loaded only while the source property is still null, so a parent
			// already attached is never replaced or reloaded.
			if (CanDeepLoad(entity, "WorkflowTriggerEnum|TriggerEnumIdSource", deepLoadType, innerList) 
				&& entity.TriggerEnumIdSource == null)
			{
				// The key array has one item because the parent is looked up by the single trigger
				// id.
				object[] pkItems = new object[1];
				pkItems[0] = entity.TriggerEnumId;
				// A tracked instance under the same primary key is preferred; the provider is
				// queried only when none is found.
				WorkflowTriggerEnum newEntity = EntityManager.LocateEntity<WorkflowTriggerEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowTriggerEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(newEntity != null)
					entity.TriggerEnumIdSource = newEntity;
				else
					entity.TriggerEnumIdSource = DataRepository.WorkflowTriggerEnumProvider.GetByTriggerEnumId(transactionManager, entity.TriggerEnumId);
				
				// The nested load runs only when a parent was found, so a missing parent row
				// leaves the property null without error.
				if (deep && entity.TriggerEnumIdSource != null)
				{
					// SkipChildren is raised only around the parent's nested DeepLoad and lowered
					// afterwards, so it does not carry into the next relation loaded here.
					innerList.SkipChildren = true;
					DataRepository.WorkflowTriggerEnumProvider.DeepLoad(transactionManager, entity.TriggerEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			
			#endregion

			#region Load Composite Parent Properties - WorkflowTriggerOptionEnum	
			// This follows the same pattern as the trigger parent, keyed on the option id.
			if (CanDeepLoad(entity, "WorkflowTriggerOptionEnum|TriggerOptionEnumIdSource", deepLoadType, innerList) 
				&& entity.TriggerOptionEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.TriggerOptionEnumId;
				WorkflowTriggerOptionEnum newEntity = EntityManager.LocateEntity<WorkflowTriggerOptionEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowTriggerOptionEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(newEntity != null)
					entity.TriggerOptionEnumIdSource = newEntity;
				else
					entity.TriggerOptionEnumIdSource = DataRepository.WorkflowTriggerOptionEnumProvider.GetByTriggerOptionEnumId(transactionManager, entity.TriggerOptionEnumId);
				
				if (deep && entity.TriggerOptionEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.WorkflowTriggerOptionEnumProvider.DeepLoad(transactionManager, entity.TriggerOptionEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			
			#endregion
			
				Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
				foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
				{
					pair.Key.DynamicInvoke((object[])pair.Value);
				}
				deepHandles = null;
		}
		#endregion

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the WorkflowTriggerEnumXtriggerOptionEnum object with criteria based of the child 
		/// type property array and items in the ArrayList Property.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance.</param>
		/// <param name="entity"><see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance.</param>
		/// <param name="deepSaveType">The <see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> which determines which nested objects to save.</param>
		/// <param name="childTypes">A Type Filter array that is used to specify which child objects you specifically want to persist.\n
		///	Example: this.Save(transactionManager, true, new Type[]{Category.Type, SubCategory.Type});
		///	This will persist the category object and the subcategory object but not Customer or Order.
		///	Note: </param>
		/// <param name="innerList">A collection of already visited objects that were updated/deleted/inserted during the lifetime of the DataProvider.\n
		/// This collection is used to avoid deep saving the same object more than once.
		/// If this parameter happens to be a null reference, then DeepSave will commit nothing.
		///	</param>		
		/// <remarks>You can exclude processing the child objects array items that you do not want to persist.</remarks>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumXtriggerOptionEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{	
			// A null entity returns false and saves nothing.
			if (entity == null)
			{
				return false;
			}
			
			bool result = true;
			
			#region Save Composite Parent Properties - WorkflowTriggerEnum
			// Parents are saved before the link row because the link references both of them
			// through its foreign keys.
			if (CanDeepSave(entity, "WorkflowTriggerEnum|TriggerEnumIdSource", deepSaveType, innerList) 
				&& entity.TriggerEnumIdSource != null)
			{
				DataRepository.WorkflowTriggerEnumProvider.Save(transactionManager, entity.TriggerEnumIdSource);
				// The parent's id after its save is copied into the link, so the link row points
				// at the id the parent actually holds.
				entity.TriggerEnumId = entity.TriggerEnumIdSource.TriggerEnumId;
			}
			#endregion 
			
			#region Save Composite Parent Properties - WorkflowTriggerOptionEnum
			if (CanDeepSave(entity, "WorkflowTriggerOptionEnum|TriggerOptionEnumIdSource", deepSaveType, innerList) 
				&& entity.TriggerOptionEnumIdSource != null)
			{
				DataRepository.WorkflowTriggerOptionEnumProvider.Save(transactionManager, entity.TriggerOptionEnumIdSource);
				// As above, the option id is refreshed from the saved option parent.
				entity.TriggerOptionEnumId = entity.TriggerOptionEnumIdSource.TriggerOptionEnumId;
			}
			#endregion 
	
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
			{
				// The root is saved here only when it is not marked deleted; a deleted root is
				// saved at the end instead.
				this.Save(transactionManager, entity);
			}

			// Save Composite Child Properties
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// Save Root Entity through Provider in delete mode, after its children
			if (entity.IsDeleted)
			{
				this.Save(transactionManager, entity);
			}
			
			deepHandles = null;
			
			// result is never changed, so any non-null entity returns true.
			return result;
		}
		#endregion
	#endregion

	} // end class
	
	#region WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder

	///<summary>
	///An instance of this class is passed to methods that take or return a WorkflowTriggerEnumXtriggerOptionEnumFilter.
	///</summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder : SqlFilterBuilder<WorkflowTriggerEnumXtriggerOptionEnumColumn>
	{
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder class.
		/// </summary>
		public WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	#endregion WorkflowTriggerEnumXtriggerOptionEnumFilterBuilder

	#region WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder
	
	///<summary>
	///An instance of this class is passed to methods that take or return a WorkflowTriggerEnumXtriggerOptionEnumParameter.
	///</summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowTriggerEnumXtriggerOptionEnumColumn>
	{
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder class.
		/// </summary>
		public WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	#endregion WorkflowTriggerEnumXtriggerOptionEnumParameterBuilder
	
	#region WorkflowTriggerEnumXtriggerOptionEnumSortBuilder
	
	///<summary>
	///An instance of this class is passed to methods that take or return a WorkflowTriggerEnumXtriggerOptionEnumSortBuilder.
	///</summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumXtriggerOptionEnumSortBuilder: SqlSortBuilder<WorkflowTriggerEnumXtriggerOptionEnumColumn>
	{
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumXtriggerOptionEnumSortBuilder class.
		/// </summary>
		public WorkflowTriggerEnumXtriggerOptionEnumSortBuilder() : base() { }
	}
	
	#endregion WorkflowTriggerEnumXtriggerOptionEnumSortBuilder

} // end namespace
#endregion
