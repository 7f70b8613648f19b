#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowTriggerOptionProviderBase"/> implementation.
	/// It exposes predefined Data Manipulation methods.
	/// You can customize its behavior by writing a custom derived class, <see cref="WorkflowTriggerOptionProviderBase"/>.
	///</summary>
	public abstract class WorkflowTriggerOptionProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowTriggerOption, MeltaRex.NetTiers.Entities.WorkflowTriggerOptionKey>
	{		
		#region Delete functions
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		/// Deletes based on the primary key(s) in the provided key.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key"><see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> key.</param>
		///<returns>Returns true if the entity is successfully deleted from the database; otherwise false.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerOptionKey key)
		{
			// Only TriggerOptionId is taken from the key, because it is the key's single column.
			return Delete(transactionManager, key.TriggerOptionId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		public bool Delete(short _triggerOptionId)
		{
			// Passes no transaction manager to the abstract overload.
			return Delete(null, _triggerOptionId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>This version of the method accepts a TransactionManager as a parameter</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if the row is successfully deleted from the DataSource; otherwise false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _triggerOptionId);
		#endregion
		
		#region GetByWorkflowId
		
		///<summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by WorkflowId column.
		///</summary>
		///<returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByWorkflowId(System.Int16 _workflowId)
		{
			// -1 is only an initial value, because the out argument of the call below always
			// overwrites it.
			int count = -1;
			// Starting at row 0 with int.MaxValue as the page length returns every row for the
			// workflow.
			return GetByWorkflowId(_workflowId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by WorkflowId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId)
		{
			int count = -1;
			// This reads every row for the workflow, within the given transaction manager.
			return GetByWorkflowId(transactionManager, _workflowId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by WorkflowId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength)
		{
			int count = -1;
			// Same as the full overload, with the total count discarded.
			return GetByWorkflowId(transactionManager, _workflowId, start, pageLength, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by WorkflowId column.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength)
		{
			int count = -1;
			// Passes no transaction manager, and the total count is discarded.
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by WorkflowId column.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">number of rows</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength, out int count)
		{
			// Passes no transaction manager to the abstract overload.
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by WorkflowId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>This version of the method accepts a TransactionManager as a parameter</remarks>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">number of rows</param>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByTriggerOptionEnumId
		
		///<summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionEnumId column.
		///</summary>
		///<returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId)
		{
			int count = -1;
			// Starting at row 0 with int.MaxValue as the page length returns every row for the
			// option type.
			return GetByTriggerOptionEnumId(_triggerOptionEnumId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionEnumId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId)
		{
			int count = -1;
			// This reads every row for the option type, within the given transaction manager.
			return GetByTriggerOptionEnumId(transactionManager, _triggerOptionEnumId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionEnumId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			// Same as the full overload, with the total count discarded.
			return GetByTriggerOptionEnumId(transactionManager, _triggerOptionEnumId, start, pageLength, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionEnumId column.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			// Passes no transaction manager, and the total count is discarded.
			return GetByTriggerOptionEnumId(null, _triggerOptionEnumId, start, pageLength, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionEnumId column.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">number of rows</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByTriggerOptionEnumId(System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count)
		{
			// Passes no transaction manager to the abstract overload.
			return GetByTriggerOptionEnumId(null, _triggerOptionEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionEnumId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>This version of the method accepts a TransactionManager as a parameter</remarks>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">number of rows</param>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerOption> GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The primary key of the row.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowTriggerOption Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerOptionKey key, int start, int pageLength)
		{
			// Start and page length are forwarded unchanged, although the result is a single
			// entity.
			return GetByTriggerOptionId(transactionManager, key.TriggerOptionId, start, pageLength);
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects from the datasource by TriggerOptionId column.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerOption GetByTriggerOptionId(System.Int16 _triggerOptionId)
		{
			int count = -1;
			// Passes no transaction manager, with start 0 and int.MaxValue as the page length.
			return GetByTriggerOptionId(null,_triggerOptionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionId column.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerOption GetByTriggerOptionId(System.Int16 _triggerOptionId, int start, int pageLength)
		{
			int count = -1;
			// Passes no transaction manager, and the count is discarded.
			return GetByTriggerOptionId(null, _triggerOptionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects from the datasource by TriggerOptionId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerOption GetByTriggerOptionId(TransactionManager transactionManager, System.Int16 _triggerOptionId)
		{
			int count = -1;
			// Start 0 and int.MaxValue as the page length are used, within the given transaction
			// manager.
			return GetByTriggerOptionId(transactionManager, _triggerOptionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects from the datasource by TriggerOptionId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerOption GetByTriggerOptionId(TransactionManager transactionManager, System.Int16 _triggerOptionId, int start, int pageLength)
		{
			int count =  -1;
			// Same as the full overload, with the count discarded.
			return GetByTriggerOptionId(transactionManager, _triggerOptionId, start, pageLength, out count);
			
		}
		
		/// <summary>
		///	Gets <see cref="MeltaRex.NetTiers.Entities.TList&lt;MeltaRex.NetTiers.Entities.WorkflowTriggerOption&gt;"/> objects from the datasource by TriggerOptionId column.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">number of rows</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerOption GetByTriggerOptionId(System.Int16 _triggerOptionId, int start, int pageLength, out int count)
		{
			// Passes no transaction manager to the abstract overload.
			return GetByTriggerOptionId(null, _triggerOptionId, start, pageLength , out count);
		}
				
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects from the datasource by TriggerOptionId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> objects.</returns>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">number of rows</param>
		public abstract MeltaRex.NetTiers.Entities.WorkflowTriggerOption GetByTriggerOptionId(TransactionManager transactionManager, System.Int16 _triggerOptionId, int start, int pageLength, out int count);
		
		#endregion

		#region Fill Methods
		
		///<summary>
		/// Fill a TList&lt;WorkflowTriggerOption&gt; From a database, using the specified SQL command.
		///</summary>
		public static TList<WorkflowTriggerOption> Fill(IDataReader reader, TList<WorkflowTriggerOption> rows, int start, int pageLength)
		{
			// Provider settings are read once, so every row in this call uses the same factory,
			// tracking flag and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the reader has fewer than start rows, rows is returned with nothing added.
				// For example, start 20 over 15 rows adds nothing.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// A pageLength of int.MaxValue, as the convenience overloads pass, reads until the
			// reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;
				
				MeltaRex.NetTiers.Entities.WorkflowTriggerOption c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a bar, and TriggerOptionId from column 3.
					// An id of 7 gives "WorkflowTriggerOption|7", so rows with the same id always
					// resolve to the same key.
					key = new System.Text.StringBuilder("WorkflowTriggerOption")
					.Append("|").Append((System.Int16)reader[3]).ToString();
					c = EntityManager.LocateOrCreate<WorkflowTriggerOption>(
					key.ToString(), // EntityTrackingKey
					"WorkflowTriggerOption",  //Creational Type
					entityCreationFactoryType, //Factory used to create entity
					enableEntityTracking); // Track this entity?					
				}
				else
				{
					// Without the entity factory, every row gets a fresh instance and no tracking
					// key.
					c = new MeltaRex.NetTiers.Entities.WorkflowTriggerOption();
				}
				
				// Field values are overwritten only when tracking is off, the entity is newly
				// added, or the load policy allows it. PreserveChanges refreshes only entities
				// still marked Unchanged, and DiscardChanges refreshes only entities that are not
				// Unchanged. A tracked entity that fails these tests keeps its in-memory values
				// and state.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(
						enableEntityTracking &&
							((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
							(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
					)
				)
				{
					// Entity events are suppressed while the fields are assigned, so the load
					// raises no change events. They are re-enabled only after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Columns are read by position: 0 WorkflowId, 1 TriggerOptionEnumId, 2 Value,
					// 3 TriggerOptionId. A query with a different column order or types makes
					// these unboxing casts throw InvalidCastException.
					c.WorkflowId = (System.Int16)reader[0];
					c.TriggerOptionEnumId = (System.Int16)reader[1];
					// A database null in Value becomes a null string. The other three columns are
					// cast directly, so a null there throws.
					c.Value = (reader.IsDBNull(2))?null:(System.String)reader[2];
					c.TriggerOptionId = (System.Int16)reader[3];
					// When the entity factory is off, key is still null here, so EntityTrackingKey
					// is set to null.
					c.EntityTrackingKey = key;
					// AcceptChanges makes the values just read the entity's baseline, so they do
					// not count as pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added to the page whether or not its fields were refreshed, so a
				// row may hold tracked values that differ from the reader.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> object from the <see cref="System.Data.IDataReader"/>.
		///</summary>
		public static void RefreshEntity(System.Data.IDataReader reader, MeltaRex.NetTiers.Entities.WorkflowTriggerOption entity)
		{
			// Only the next row is read. If there is none, the entity is left untouched and
			// AcceptChanges is not called.
			if (!reader.Read()) return;
			
			entity.WorkflowId = (System.Int16)reader[0];
			entity.TriggerOptionEnumId = (System.Int16)reader[1];
			entity.Value = (reader.IsDBNull(2))?null:(System.String)reader[2];
			entity.TriggerOptionId = (System.Int16)reader[3];
			// Unlike Fill, this ignores the load policy and always overwrites the entity's fields.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> object from the <see cref="System.Data.DataSet"/>.
		///</summary>
		public static void RefreshEntity(System.Data.DataSet dataSet, MeltaRex.NetTiers.Entities.WorkflowTriggerOption entity)
		{
			// Only the first row of the first table is used. A missing table or an empty table
			// throws IndexOutOfRangeException before any field changes.
			System.Data.DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Unlike the reader overload, columns are read by name here, so column order in the
			// result does not matter.
			entity.WorkflowId = (System.Int16)dataRow["WorkflowId"];
			entity.TriggerOptionEnumId = (System.Int16)dataRow["TriggerOptionEnumId"];
			entity.Value = Convert.IsDBNull(dataRow["Value"]) ? null : (System.String)dataRow["Value"];
			entity.TriggerOptionId = (System.Int16)dataRow["TriggerOptionId"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> object.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> object.</param>
		/// <param name="deep">Boolean. True if we want to perform a deep load on child objects</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">A list of <see cref="System.Type"/> you want to exclude of deep load operations.</param>
		/// <param name="innerList">A list of <see cref="DeepSession"/> for each entity that has already been processed.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerOption entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so nothing is loaded and no exception is raised.
			if (entity == null)
				return;
			
			#region Workflow
			// Deep load child property 'Workflow'
			if (CanDeepLoad(entity, "Workflow|WorkflowIdSource", deepLoadType, innerList) 
				&& entity.WorkflowIdSource == null)
			{
				// Workflow is looked up by a one-item key built from this row's WorkflowId.
				object[] pkItems = new object[1];
				pkItems[0] = entity.WorkflowId;
				
				// The entity cache is checked first. Only on a miss is the workflow read from the
				// database, using the same transaction manager.
				MeltaRex.NetTiers.Entities.Workflow tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.Workflow>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.Workflow), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.WorkflowIdSource = tmpEntity;
				else
					entity.WorkflowIdSource = DataRepository.WorkflowProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);
				// Recursion happens only for a deep load and only if a workflow was found. If no
				// workflow row matches WorkflowId, WorkflowIdSource stays null.
				if (deep && entity.WorkflowIdSource != null)
				{					
					// SkipChildren is set for the nested load and cleared right after it, so the
					// flag applies only to that nested call.
					innerList.SkipChildren = true;
					DataRepository.WorkflowProvider.DeepLoad(transactionManager, entity.WorkflowIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region WorkflowTriggerOptionEnum
			// Deep load child property 'WorkflowTriggerOptionEnum'
			if (CanDeepLoad(entity, "WorkflowTriggerOptionEnum|TriggerOptionEnumIdSource", deepLoadType, innerList) 
				&& entity.TriggerOptionEnumIdSource == null)
			{
				// This is the same lookup as for Workflow, keyed by this row's
				// TriggerOptionEnumId.
				object[] pkItems = new object[1];
				pkItems[0] = entity.TriggerOptionEnumId;
				
				// The cache is again checked before the database read, so an already tracked
				// option type instance is reused.
				MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.TriggerOptionEnumIdSource = tmpEntity;
				else
					entity.TriggerOptionEnumIdSource = DataRepository.WorkflowTriggerOptionEnumProvider.GetByTriggerOptionEnumId(transactionManager, entity.TriggerOptionEnumId);
				if (deep && entity.TriggerOptionEnumIdSource != null)
				{					
					// As with Workflow, SkipChildren is raised only around the nested option type
					// load.
					innerList.SkipChildren = true;
					DataRepository.WorkflowTriggerOptionEnumProvider.DeepLoad(transactionManager, entity.TriggerOptionEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			

			// Fire all DeepLoad Items
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the WorkflowTriggerOption object with criteria based of the child 
		/// Type property array and Policy.DeepSaveDepth value.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance that defines the Database and Connection to be used</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerOption"/> instance.</param>
		/// <param name="deepSaveType">CascadeSaveType Deep or Shallow</param>
		/// <param name="childTypes">Type Array of child types to save</param>
		/// <param name="innerList">A list of <see cref="DeepSession"/> for each entity that has already been processed.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerOption entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing.
			if (entity == null)
				return false;

			#region Workflow
			// Linked rows are saved before this row, so the foreign key values written for it
			// refer to rows that already exist.
			if (CanDeepSave(entity, "Workflow|WorkflowIdSource", deepSaveType, innerList) 
				&& entity.WorkflowIdSource != null)
			{
				DataRepository.WorkflowProvider.Save(transactionManager, entity.WorkflowIdSource);
				// The saved workflow's id is copied back before this row is saved. If saving a new
				// workflow gives it id 12, WorkflowId becomes 12 here.
				entity.WorkflowId = entity.WorkflowIdSource.WorkflowId;
			}
			#endregion 

			#region WorkflowTriggerOptionEnum
			if (CanDeepSave(entity, "WorkflowTriggerOptionEnum|TriggerOptionEnumIdSource", deepSaveType, innerList) 
				&& entity.TriggerOptionEnumIdSource != null)
			{
				DataRepository.WorkflowTriggerOptionEnumProvider.Save(transactionManager, entity.TriggerOptionEnumIdSource);
				// The option type id is copied back in the same way, after its own save.
				entity.TriggerOptionEnumId = entity.TriggerOptionEnumIdSource.TriggerOptionEnumId;
			}
			#endregion 
			
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted) 
				this.Save(transactionManager, entity);

			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// Fire all DataSource Access Methods
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			// Save Root Entity through Provider, if it was deleted 
			// We save it after the children have been save successfully
			// because if a child fail to save, the parent will fail anyway
			// Also, we don't want to delete the parent row first, because
			// in a scenario without a foreign key constraint, the children could
			// not have been able to save.
			if (entity.IsDeleted) 
				this.Save(transactionManager, entity);

			deepHandles = null;
			// Returns true once every step above has run without throwing.
			return true;
		}
		#endregion

	} // end class
} // end namespace
