#region Using Directives
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using MeltaRex.NetTiers.Data; 
using MeltaRex.NetTiers.Data.Bases; 
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class for <see cref="WorkflowActionOptionEnumProviderBase"/> that 
	/// provides the base implementation of data access methods and other functionalities for <see cref="WorkflowActionOptionEnum"/>
	///</summary>
	public abstract class WorkflowActionOptionEnumProviderBaseCore : EntityProviderBase<WorkflowActionOptionEnum, WorkflowActionOptionEnumKey>
	{	
		#region Custom Methods
			
		/// <summary>
		///	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum table foreign key WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <returns>Returns a typed collection of <see cref="WorkflowActionOptionEnum"/> objects.</returns>
		public TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(short _actionEnumId)
		{
			// This overload discards the total count. Start 0 with int.MaxValue requests every
			// matching row.
			int count = -1;
			return GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(null, _actionEnumId, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		///	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum table foreign key WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionEnumId"></param>
		/// <returns>Returns a typed collection of <see cref="WorkflowActionOptionEnum"/> objects.</returns>
		public TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, short _actionEnumId)
		{
			int count = -1;
			return GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(transactionManager, _actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum table foreign key WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="WorkflowActionOptionEnum"/> objects.</returns>
		public TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(short _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(null, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum table foreign key WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="WorkflowActionOptionEnum"/> objects.</returns>
		public TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, short _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(transactionManager, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum table foreign key WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <see cref="WorkflowActionOptionEnum"/> objects.</returns>
		public TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(short _actionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(null, _actionEnumId, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum table foreign key WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <see cref="WorkflowActionOptionEnum"/> objects.</returns>
		public abstract TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, short _actionEnumId, int start, int pageLength, out int count);

		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, WorkflowActionOptionEnumKey key)
		{
			// Only ActionOptionEnumId is taken from the key, and a null key throws
			// NullReferenceException here.
			return Delete(transactionManager, key.ActionOptionEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_actionOptionEnumId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(short _actionOptionEnumId)
		{
			return Delete(null, _actionOptionEnumId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionEnumId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, short _actionOptionEnumId);

		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override Entities.WorkflowActionOptionEnum Get(TransactionManager transactionManager, WorkflowActionOptionEnumKey key, int start, int pageLength)
		{
			// The key's single id selects the row, and start and pageLength are passed through
			// unchanged.
			return GetByActionOptionEnumId(transactionManager, key.ActionOptionEnumId, start, pageLength);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByActionOptionEnumId(short _actionOptionEnumId)
		{
			// This overload discards the total count. Start 0 with int.MaxValue reads every
			// matching row, and the abstract overload decides which single entity is returned.
			int count = -1;
			return GetByActionOptionEnumId(null,_actionOptionEnumId, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByActionOptionEnumId(short _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionEnumId(null, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByActionOptionEnumId(TransactionManager transactionManager, short _actionOptionEnumId)
		{
			int count = -1;
			return GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByActionOptionEnumId(TransactionManager transactionManager, short _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByActionOptionEnumId(short _actionOptionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionOptionEnumId(null, _actionOptionEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByActionOptionEnumId(TransactionManager transactionManager, short _actionOptionEnumId, int start, int pageLength, out int count);
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByName(string _name)
		{
			// This overload discards the total count. Start 0 with int.MaxValue reads every
			// matching row.
			int count = -1;
			return GetByName(null,_name, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByName(string _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByName(TransactionManager transactionManager, string _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByName(TransactionManager transactionManager, string _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByName(string _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_vwWorkflowActionOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByName(TransactionManager transactionManager, string _name, int start, int pageLength, out int count);

		#endregion
		
		#region Fill Methods
		
		/// <summary>
		/// Fill's a List of <see cref="WorkflowActionOptionEnum"/> class with all rows in SqlDataReader.
		/// </summary>
		/// <param name="reader">Sql data reader object.</param>
		/// <param name="rows">list to add items to.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public static TList<WorkflowActionOptionEnum> Fill(IDataReader reader, TList<WorkflowActionOptionEnum> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are consumed one at a time from the forward-only reader. If
				// the reader runs out first, the list is returned with no new items. For example,
				// start 20 with pageLength 10 adds rows 21 to 30.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// pageLength caps the rows added, and int.MaxValue takes every remaining row. Running
			// out of rows ends the loop early without error.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done

				// This stays null when the entity factory is off, so those entities get a null
				// EntityTrackingKey.
				string key = null;
		
				WorkflowActionOptionEnum c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a bar, so a
					// row with ActionOptionEnumId 7 yields "WorkflowActionOptionEnum|7". The same
					// id always gives the same key, and LocateOrCreate uses that key to find an
					// instance it already holds.
					key = new System.Text.StringBuilder("WorkflowActionOptionEnum")
					.Append("|").Append((System.Int16)reader[((int)WorkflowActionOptionEnumColumn.ActionOptionEnumId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<WorkflowActionOptionEnum>(
					key.ToString(), // EntityTrackingKey
					"WorkflowActionOptionEnum",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); 
				}
				else
				{
					c = new WorkflowActionOptionEnum();
				}
	
				// A row overwrites the entity only when tracking is off, the entity is newly
				// added, or the load policy allows it. PreserveChanges refreshes only unchanged
				// entities, so local edits survive. DiscardChanges overwrites only entities that
				// have changes and leaves unchanged ones as they are. An entity that fails this
				// test keeps its current values but is still added to the result list.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added || 
					(enableEntityTracking && 
						(
							(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
							||
							(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)		
						)	
					)
					)
				{
					// Events are suppressed while fields are set, so loading raises no change
					// notifications. AcceptChanges then marks the entity unchanged before events
					// resume.
					c.SuppressEntityEvents = true;
					// Column ordinals are the enum values minus one, so the enum must number
					// columns from 1 in the order of the select list.
					c.ActionOptionEnumId = (System.Int16)reader[((int)WorkflowActionOptionEnumColumn.ActionOptionEnumId - 1)];
					// The original key is set to the key as loaded, so a later update or delete
					// still addresses the row that was read even if ActionOptionEnumId is changed
					// afterwards.
					c.OriginalActionOptionEnumId = c.ActionOptionEnumId;
					// A database NULL in Name becomes a null string instead of failing the cast.
					c.Name = (reader.IsDBNull(((int)WorkflowActionOptionEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowActionOptionEnumColumn.Name - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not its fields were overwritten above.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="WorkflowActionOptionEnum"/> object from an active <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">Sql data reader object.</param>
		/// <param name="entity">WorkflowActionOptionEnum entity</param>
		public static void RefreshEntity(IDataReader reader, WorkflowActionOptionEnum entity)
		{
			// Only the next row is read. If the reader has none, the entity is left untouched.
			if (!reader.Read()) return;
			
			entity.ActionOptionEnumId = (System.Int16)reader[((int)WorkflowActionOptionEnumColumn.ActionOptionEnumId - 1)];
			// This reads the same column by name, where the line above uses its ordinal.
			entity.OriginalActionOptionEnumId = (System.Int16)reader["ActionOptionEnumId"];
			entity.Name = (reader.IsDBNull(((int)WorkflowActionOptionEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowActionOptionEnumColumn.Name - 1)];
			// AcceptChanges marks the refreshed entity unchanged, so it is not saved back as
			// modified.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="WorkflowActionOptionEnum"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance</param>
		/// <param name="entity">WorkflowActionOptionEnum entity</param>
		public static void RefreshEntity(DataSet dataSet, WorkflowActionOptionEnum entity)
		{
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException, and the entity is not changed.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ActionOptionEnumId = (System.Int16)dataRow["ActionOptionEnumId"];
			entity.OriginalActionOptionEnumId = (System.Int16)dataRow["ActionOptionEnumId"];
			// A DBNull Name becomes null instead of failing the string cast.
			entity.Name = (Convert.IsDBNull(dataRow["Name"]))?null:(System.String)dataRow["Name"];
			// AcceptChanges marks the refreshed entity unchanged, so it is not saved back as
			// modified.
			entity.AcceptChanges();
		}
		
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in this entity to prevent multiple calls to the database to retrieve the same data.
		/// </remarks>
		/// <param name="entity"><see cref="WorkflowActionOptionEnum"/> instance</param>
		/// <param name="deep">
		/// Boolean flag used to determine if child collections N level Deep should additionally be loaded recursively.
		/// </param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Include/Exclude object types from getting deep loaded.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="Type"/> Array of Entity Types to Include/Exclude when deep loading.
		/// Only the base type is needed. So if Products of type <c>VProducts</c> is needed, then pass in typeof(Products).
		/// </param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, WorkflowActionOptionEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers may pass a reference that was never loaded.
			if (entity == null)
			{
				return;
			}
			
			// Nested loads are queued here and run only after all direct collections of this
			// entity have been fetched.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region ListVwWorkflowActionEnumXactionOptionEnumCollection
			// A collection that is already non-null is not fetched again, so a repeated deep load
			// keeps the items already in memory.
			if (CanDeepLoad(entity, "List<WorkflowActionEnumXactionOptionEnum>|WorkflowActionEnumXactionOptionEnumCollection", deepLoadType, innerList) 
				&& entity.WorkflowActionEnumXactionOptionEnumCollection == null)
			{
				// The collection is replaced only because it was null, and an empty result still
				// leaves it non-null, so it is not fetched again on a later deep load.
				entity.WorkflowActionEnumXactionOptionEnumCollection = DataRepository.WorkflowActionEnumXactionOptionEnumProvider.GetByActionOptionEnumId(transactionManager, entity.ActionOptionEnumId);

				// The nested load is queued only when the collection has items.
				if (deep && entity.WorkflowActionEnumXactionOptionEnumCollection.Count > 0)
				{
					deepHandles.Add("WorkflowActionEnumXactionOptionEnumCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.WorkflowActionEnumXactionOptionEnum>) DataRepository.WorkflowActionEnumXactionOptionEnumProvider.DeepLoad,
						new object[] { transactionManager, entity.WorkflowActionEnumXactionOptionEnumCollection, deep, deepLoadType, childTypes, innerList }
					));
				}				
			}
			#endregion 
			
			
			#region ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum
			if (CanDeepLoad(entity, "List<WorkflowActionEnum>|ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum", deepLoadType, innerList) 
				&& entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum == null)
			{
				entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = DataRepository.WorkflowActionEnumProvider.GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(transactionManager, entity.ActionOptionEnumId);

				// This block queues the nested load whenever the collection is non-null, even when
				// it is empty.
				if (deep && entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum != null)
				{
					deepHandles.Add("ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.WorkflowActionEnum>) DataRepository.WorkflowActionEnumProvider.DeepLoad,
						new object[] { transactionManager, entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			#region ListWorkflowActionOptionCollection
			if (CanDeepLoad(entity, "List<WorkflowActionOption>|WorkflowActionOptionCollection", deepLoadType, innerList) 
				&& entity.WorkflowActionOptionCollection == null)
			{
				// The collection is replaced only because it was null, and an empty result still
				// leaves it non-null, so it is not fetched again on a later deep load.
				entity.WorkflowActionOptionCollection = DataRepository.WorkflowActionOptionProvider.GetByActionOptionEnumId(transactionManager, entity.ActionOptionEnumId);

				if (deep && entity.WorkflowActionOptionCollection.Count > 0)
				{
					deepHandles.Add("WorkflowActionOptionCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.WorkflowActionOption>) DataRepository.WorkflowActionOptionProvider.DeepLoad,
						new object[] { transactionManager, entity.WorkflowActionOptionCollection, deep, deepLoadType, childTypes, innerList }
					));
				}				
			}
			#endregion 
			
			// Load all the deep handles.
			foreach (KeyValuePair<Delegate, Object> pair in deepHandles.Values)
			{
				// Each delegate is invoked with its argument array in the order of the handle's
				// parameters. DynamicInvoke wraps any exception thrown inside it in a
				// TargetInvocationException.
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save's the <see cref="IEntity"/> object N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save an Entity and all of its Child collections.
		/// </remarks>
		/// <param name="entity"><see cref="WorkflowActionOptionEnum"/> instance</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include/Exclude object types from getting deep saved.
		/// </param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="childTypes">
		/// <see cref="Type"/> Array of Entity Types to Include/Exclude in graph when deep loading and saving try only the base type is needed.
		/// So if Products of type <c>VProducts</c> is needed, then pass in typeof(Products).
		/// </param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool DeepSave(TransactionManager transactionManager, WorkflowActionOptionEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity reports false. Otherwise the method returns true and does not check
			// the outcome of the child saves.
			if (entity == null)
			{
				return false;
			}
			
			// A live entity is saved before its children so they can take its ActionOptionEnumId.
			// A deleted one is saved only at the end, after its children are written.
			if (!entity.IsDeleted) 
			{
				// save the entity object
				Save(transactionManager, entity);
			}
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
				
			#region Many-To-Many Entities
			
			#region ActionEnumIdCollection_From_WorkflowActionEnumXactionOptionEnum
			if (CanDeepSave(entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, "List<WorkflowActionEnum>|ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum", deepSaveType, innerList)) 
			{ 			
				 
				// The save runs when the list has items or pending deletions, so removing every
				// item still reaches the database.
				if (entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum.Count > 0 || entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum.DeletedItems.Count > 0)
				{
					// The related WorkflowActionEnum rows are saved directly here, then queued
					// again for a deep save of their own children.
					DataRepository.WorkflowActionEnumProvider.Save(transactionManager, entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum);
				
					deepHandles.Add("ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.WorkflowActionEnum>) DataRepository.WorkflowActionEnumProvider.DeepSave,
						new object[] { transactionManager, entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, deepSaveType, childTypes, innerList }
					));				
				}				
			}		
			#endregion
	
			#endregion 
			
			#region ListVwWorkflowActionEnumXactionOptionEnumCollection
			if (CanDeepSave(entity.WorkflowActionEnumXactionOptionEnumCollection, "List<WorkflowActionEnumXactionOptionEnum>|WorkflowActionEnumXactionOptionEnumCollection", deepSaveType, innerList)) 
			{
				// Each link row takes its ids from attached source entities, which may have
				// received new keys when they were saved. Without a source, the link row keeps the
				// id it already has.
				foreach(WorkflowActionEnumXactionOptionEnum child in entity.WorkflowActionEnumXactionOptionEnumCollection)
				{
					if(child.ActionOptionEnumIdSource != null)
					{
						child.ActionOptionEnumId = child.ActionOptionEnumIdSource.ActionOptionEnumId;
					}
					
					if(child.ActionEnumIdSource != null)
					{
						child.ActionEnumId = child.ActionEnumIdSource.ActionEnumId;
					}
					
				}
				
				// Pending deletions alone are enough to queue the deep save.
				if (entity.WorkflowActionEnumXactionOptionEnumCollection.Count > 0 || entity.WorkflowActionEnumXactionOptionEnumCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowActionEnumXactionOptionEnumCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<Entities.WorkflowActionEnumXactionOptionEnum>) DataRepository.WorkflowActionEnumXactionOptionEnumProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowActionEnumXactionOptionEnumCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region ListWorkflowActionOptionCollection
			if (CanDeepSave(entity.WorkflowActionOptionCollection, "List<WorkflowActionOption>|WorkflowActionOptionCollection", deepSaveType, innerList)) 
			{
				foreach(WorkflowActionOption child in entity.WorkflowActionOptionCollection)
				{
					if(child.ActionOptionEnumIdSource != null)
					{
						child.ActionOptionEnumId = child.ActionOptionEnumIdSource.ActionOptionEnumId;
					}
					else
					{
						// Options with no source entity are tied to this entity's
						// ActionOptionEnumId. That id is current because a live entity was already
						// saved above.
						child.ActionOptionEnumId = entity.ActionOptionEnumId;
					}
					
				}
				
				if (entity.WorkflowActionOptionCollection.Count > 0 || entity.WorkflowActionOptionCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowActionOptionCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<Entities.WorkflowActionOption>) DataRepository.WorkflowActionOptionProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowActionOptionCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
	
			// Save all the deep handles.
			foreach (KeyValuePair<Delegate, Object> pair in deepHandles.Values)
			{
				// Queued deep saves run only after the foreign keys have been copied into every
				// child collection.
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}
			
			// commit changes
			if(entity.IsDeleted) 
			{					
				// The deletion goes last so dependent rows are handled before this row is removed.
				Save(transactionManager, entity);
			}
			
			return true;
		}
		#endregion
	} // End Class
	
	#region WorkflowActionOptionEnumFilterBuilder
	
	/// <summary>
	/// Represents a Filter Builder object for the <see cref="WorkflowActionOptionEnum"/> type.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionEnumFilterBuilder : SqlFilterBuilder<WorkflowActionOptionEnumColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionOptionEnumFilterBuilder</c> class.
		/// </summary>
		public WorkflowActionOptionEnumFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionOptionEnumFilterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">treats all the filter to be case ignoring types</param>
		public WorkflowActionOptionEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionOptionEnumFilterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">treats all the filter to be case ignoring types</param>
		/// <param name="useAnd">use and between the filters</param>
		public WorkflowActionOptionEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}
	#endregion WorkflowActionOptionEnumFilterBuilder

	#region WorkflowActionOptionEnumParameterBuilder
	/// <summary>
	/// Represents a Parameter Builder object for the <see cref="WorkflowActionOptionEnum"/> type.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionEnumParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionOptionEnumColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionOptionEnumParameterBuilder</c> class.
		/// </summary>
		public WorkflowActionOptionEnumParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionOptionEnumParameterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">treats all the filter to be case ignoring types</param>
		public WorkflowActionOptionEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionOptionEnumParameterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">treats all the filter to be case ignoring types</param>
		/// <param name="useAnd">use and between the filters</param>
		public WorkflowActionOptionEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	#endregion WorkflowActionOptionEnumParameterBuilder
	
	#region WorkflowActionOptionEnumSortBuilder
	/// <summary>
	/// Represents a Sort Builder object for the <see cref="WorkflowActionOptionEnum"/> type.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionEnumSortBuilder : SqlSortBuilder<WorkflowActionOptionEnumColumn>
	{	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionOptionEnumSortBuilder</c> class.
		/// </summary>
		public WorkflowActionOptionEnumSortBuilder() : base() { }

		#endregion Constructors
	}
	#endregion WorkflowActionOptionEnumSortBuilder
} // end namespace
