#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="ExternalDataSourceProviderBase"/> implementation.
	/// It exposes predefined Find methods, but the implementation is not specified meaning that the class
	/// is not mapped to any particular persistent storage.
	///</summary>
	public abstract class ExternalDataSourceProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.ExternalDataSource, MeltaRex.NetTiers.Entities.ExternalDataSourceKey>
	{		
		#region Delete methods 

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object if transaction should span multiple calls.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.ExternalDataSourceKey key)
		{
			// The composite key carries only Id, so this forwards to the Id overload.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public bool Delete(System.Int16 _id)
		{
			// A null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, _id);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object if transaction should span multiple calls.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>	
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);
		
		#endregion Delete methods
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public override MeltaRex.NetTiers.Entities.ExternalDataSource Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.ExternalDataSourceKey key, int start, int pageLength)
		{
			// Paging arguments are passed through to GetById even though at most one row matches
			// the key.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		#endregion Get By Foreign Key Functions
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ExternalDataSource_Enum index.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <param name="count">The total number of rows out of the recordset.</param>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetByTypeId(System.Int16 _typeId, int start, int pageLength, out int count)
		{
			return GetByTypeId(null, _typeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ExternalDataSource_Enum index.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_typeId"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <param name="count">The total number of rows out of the recordset.</param>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength, out int count);
				
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ExternalDataSource_Enum index.
		/// </summary>
		/// <remarks>
		/// 	Gets rows based on the IX_ExternalDataSource_FK_TypeId index. 
		/// </remarks>
		/// <param name="_typeId"></param>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetByTypeId(System.Int16 _typeId)
		{
			// The total count is discarded. Start 0 with int.MaxValue returns every row for the
			// type.
			int count = -1;
			return GetByTypeId(null,_typeId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ExternalDataSource_Enum index.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_typeId"></param>
		/// <remarks>
		/// 	Gets rows based on the IX_ExternalDataSource_FK_TypeId index. 
		/// </remarks>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId)
		{
			int count = -1;
			return GetByTypeId(transactionManager, _typeId, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ExternalDataSource_Enum index.
		/// </summary>
		/// <param name="_typeId"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <remarks>
		/// 	Gets rows based on the IX_ExternalDataSource_FK_TypeId index. 
		/// </remarks>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetByTypeId(System.Int16 _typeId, int start, int pageLength)
		{
			// The count from the full overload is dropped. Only the requested page is returned.
			int count =  -1;
			return GetByTypeId(null, _typeId, start, pageLength, out count);
		}

		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ExternalDataSource_Enum index.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_typeId"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <remarks>
		/// 	Gets rows based on the IX_ExternalDataSource_FK_TypeId index. 
		/// </remarks>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetByTypeId(TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength)
		{
			int count =  -1;
			return GetByTypeId(transactionManager, _typeId, start, pageLength, out count);
		}
		
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <param name="count">The total number of rows out of the recordset.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <param name="count">The total number of rows out of the recordset.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public abstract MeltaRex.NetTiers.Entities.ExternalDataSource GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);
						
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>
		/// 	Gets a row from the datasource based on its primary key (if it exists else null). 
		/// </remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetById(System.Int16 _id)
		{
			// Start 0 with int.MaxValue means no paging. The result is null when no row has this
			// Id, as the remarks state.
			int count = -1;
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <remarks>
		/// 	Gets a row from the datasource based on its primary key (if it exists else null). 
		/// </remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetById(System.Int16 _id, int start, int pageLength)
		{
			int count;
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>
		/// 	Gets a row from the datasource based on its primary key (if it exists else null). 
		/// </remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetById(TransactionManager transactionManager, System.Int16 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <remarks>
		/// 	Gets a row from the datasource based on its primary key (if it exists else null). 
		/// </remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{
			int count;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		
		/// <summary>
		/// 	Gets a row from the DataSource based on the UIX_ExternalDataSource_Name index.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <param name="count">The total number of rows out of the recordset.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the UIX_ExternalDataSource_Name index.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_name"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <param name="count">The total number of rows out of the recordset.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public abstract MeltaRex.NetTiers.Entities.ExternalDataSource GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);
				
		/// <summary>
		/// 	Gets a row from the DataSource based on the UIX_ExternalDataSource_Name index.
		/// </summary>
		/// <remarks>
		/// 	Gets rows based on the UIX_ExternalDataSource_Name index. 
		/// </remarks>
		/// <param name="_name"></param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetByName(System.String _name)
		{
			// Name is covered by a unique index, so at most one record is expected. The count is
			// discarded.
			int count = -1;
			return GetByName(null,_name, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the UIX_ExternalDataSource_Name index.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <remarks>
		/// 	Gets rows based on the UIX_ExternalDataSource_Name index. 
		/// </remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetByName(System.String _name, int start, int pageLength)
		{
			int count =  -1;
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the UIX_ExternalDataSource_Name index.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_name"></param>
		/// <remarks>
		/// 	Gets rows based on the UIX_ExternalDataSource_Name index. 
		/// </remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the UIX_ExternalDataSource_Name index.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="_name"></param>
		/// <param name="start">The number of rows at the beginning of the recordset to skip.</param>
		/// <param name="pageLength">The maximum number of rows to return.</param>
		/// <remarks>
		/// 	Gets rows based on the UIX_ExternalDataSource_Name index. 
		/// </remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.ExternalDataSource object.</returns>
		public MeltaRex.NetTiers.Entities.ExternalDataSource GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}

		#endregion Get By Index Functions
		
		#region Fill Methods

		/// <summary>
		/// Fill a TList&lt;ExternalDataSource&gt; From a pre-existing DataReader
		/// </summary>
		/// <param name="reader">An open IDataReader</param>
		/// <param name="rows">The collection or rows to fill</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to include</param>
		/// <returns>TList of ExternalDataSource instances</returns>
		public static TList<ExternalDataSource> Fill(IDataReader reader, TList<ExternalDataSource> rows, int start, int pageLength)
		{
			// Provider settings are read once here, so the whole page is filled under a single
			// policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are skipped. If the reader runs out first, the list is
				// returned with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added. Callers pass int.MaxValue to read to the end.
			// Reading also stops early when the reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// create a new "Key"
				string key = null;
				// create a new instance of the entity
				MeltaRex.NetTiers.Entities.ExternalDataSource c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the Id joined by a bar, so Id 5 gives
					// "ExternalDataSource|5". The same key must be built wherever this entity is
					// located, or a second instance would be created for the same row.
					key = new System.Text.StringBuilder("ExternalDataSource")
						.Append("|").Append((System.Int16)reader[(int)ExternalDataSourceColumn.Id - 1]).ToString();
					// With tracking on, this can return an instance already held by the entity
					// manager rather than a new one. That is why the state check below decides
					// whether its fields get overwritten.
					c = EntityManager.LocateOrCreate<ExternalDataSource>(
					key.ToString(), // EntityTrackingKey
					"ExternalDataSource",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?					
				}
				else
				{
					c = new ExternalDataSource();
				}
				
				// Fields are overwritten only in four cases. Tracking is off. The instance is
				// newly added. The policy is PreserveChanges and the instance has no local edits.
				// The policy is DiscardChanges and the instance does have local edits. Otherwise
				// the tracked instance keeps its current values and is added to the list as it
				// stands.
				if (!enableEntityTracking ||
					(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)
				{
					// turn off entity tracking so we don't track these changes
					c.SuppressEntityEvents = true;
					// Reader ordinals are the column enum value minus one. A member whose value is
					// 1 reads ordinal 0. Reordering the enum or the selected columns must keep
					// these two in step.
					c.Id = (System.Int16)reader[((int)ExternalDataSourceColumn.Id - 1)];
					c.Name = (System.String)reader[((int)ExternalDataSourceColumn.Name - 1)];
					c.UdlConnectionString = (System.String)reader[((int)ExternalDataSourceColumn.UdlConnectionString - 1)];
					c.SqlCommandText = (System.String)reader[((int)ExternalDataSourceColumn.SqlCommandText - 1)];
					// Only SearchParamPropTypesXml and Url are checked for DBNull. The other
					// columns are cast directly, so a NULL in any of them throws
					// InvalidCastException.
					c.SearchParamPropTypesXml = (reader.IsDBNull(((int)ExternalDataSourceColumn.SearchParamPropTypesXml - 1)))?null:(System.String)reader[((int)ExternalDataSourceColumn.SearchParamPropTypesXml - 1)];
					c.TypeId = (System.Int16)reader[((int)ExternalDataSourceColumn.TypeId - 1)];
					c.Url = (reader.IsDBNull(((int)ExternalDataSourceColumn.Url - 1)))?null:(System.String)reader[((int)ExternalDataSourceColumn.Url - 1)];
					// The key stays null when the entity factory is not used.
					c.EntityTrackingKey = key;
					// This marks the freshly loaded values as unchanged, so a later save does not
					// see them as modifications.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The row is added even when its fields were left untouched by the state check
				// above.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="ExternalDataSource"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, ExternalDataSource entity)
		{
			// Only the first row is read. When there is none, the entity is left unchanged and not
			// marked as accepted.
			if (!reader.Read()) return;
			
			// The same one-based column offset as in Fill applies here. The same two nullable
			// columns are checked for DBNull.
			entity.Id = (System.Int16)reader[((int)ExternalDataSourceColumn.Id - 1)];
			entity.Name = (System.String)reader[((int)ExternalDataSourceColumn.Name - 1)];
			entity.UdlConnectionString = (System.String)reader[((int)ExternalDataSourceColumn.UdlConnectionString - 1)];
			entity.SqlCommandText = (System.String)reader[((int)ExternalDataSourceColumn.SqlCommandText - 1)];
			entity.SearchParamPropTypesXml = (reader.IsDBNull(((int)ExternalDataSourceColumn.SearchParamPropTypesXml - 1)))?null:(System.String)reader[((int)ExternalDataSourceColumn.SearchParamPropTypesXml - 1)];
			entity.TypeId = (System.Int16)reader[((int)ExternalDataSourceColumn.TypeId - 1)];
			entity.Url = (reader.IsDBNull(((int)ExternalDataSourceColumn.Url - 1)))?null:(System.String)reader[((int)ExternalDataSourceColumn.Url - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, ExternalDataSource entity)
		{
			// Only the first row of the first table is used. An empty table or an empty set throws
			// rather than returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Columns are read by name here, so this overload does not depend on column order.
			entity.Id = (System.Int16)dataRow["Id"];
			entity.Name = (System.String)dataRow["Name"];
			entity.UdlConnectionString = (System.String)dataRow["UdlConnectionString"];
			entity.SqlCommandText = (System.String)dataRow["SqlCommandText"];
			entity.SearchParamPropTypesXml = Convert.IsDBNull(dataRow["SearchParamPropTypesXml"]) ? null : (System.String)dataRow["SearchParamPropTypesXml"];
			entity.TypeId = (System.Int16)dataRow["TypeId"];
			entity.Url = Convert.IsDBNull(dataRow["Url"]) ? null : (System.String)dataRow["Url"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child entites that either are of the current type
		///		<see cref="ExternalDataSource"/>'s immediate child objects (1-1 association), 
		/// Or Members of its immediate child collections (1-M association). </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> object to load.</param>
		/// <param name="deep">A boolean value to determine if all levels under the current type should be deep loaded or just the current type's immediate children.
		/// <remarks>For example: if deep is set to true, then all the Children of the immediate child object
		/// of ExternalDataSource will be deep loaded as well. If deep is set to false, only the immediate child collections 
		/// of ExternalDataSource will be deep loaded.</remarks></param>
		/// <param name="deepLoadType">Type of deep load</param>
		/// <param name="childTypes">IEntity Types to Exclude or Include</param>													
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.ExternalDataSource entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op.
			if (entity == null) return;
			#region ExternalDataSourceTypeEnumSource	
			// The type record is loaded only when this load type allows it and the property is
			// still empty. An already set TypeIdSource is never reloaded.
			if (CanDeepLoad(entity, "ExternalDataSourceTypeEnum|TypeIdSource", deepLoadType, innerList) 
				&& entity.TypeIdSource == null)
			{		
				object[] pkItems = new object[1];
				pkItems[0] = entity.TypeId;
				// An instance already tracked under the same primary key is reused before any
				// query is run. This keeps one object per row when tracking is on.
				MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				 
				if (tmpEntity != null)
					entity.TypeIdSource = tmpEntity;
				else
					entity.TypeIdSource = DataRepository.ExternalDataSourceTypeEnumProvider.GetById(transactionManager, entity.TypeId);		
				
				if (deep && entity.TypeIdSource != null)
				{
					// SkipChildren is set only for the nested call and restored right after, so
					// the rest of this load is not affected.
					innerList.SkipChildren = true;
					DataRepository.ExternalDataSourceTypeEnumProvider.DeepLoad(transactionManager, entity.TypeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();
		    		    

			
			// Fire all DeepLoad Items
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.ExternalDataSource object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.ExternalDataSource instance</param>
		/// <param name="deepSaveType">Type of deep save.</param>
		/// <param name="childTypes">Only the specified IEntity types are either excluded/included.</param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Entities.DeepSession"/> instance used for transaction purposes.</param>
		/// <returns>Returns true if save succeeded.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.ExternalDataSource entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity reports false without touching the data source.
			if (entity == null) return false;
			#region ExternalDataSourceTypeEnumSource
			if (CanDeepSave(entity, "ExternalDataSourceTypeEnum|TypeIdSource", deepSaveType, innerList) 
				&& entity.TypeIdSource != null)
			{
				// The type record is saved before this entity, so its Id exists before TypeId is
				// copied from it.
				DataRepository.ExternalDataSourceTypeEnumProvider.Save(transactionManager, entity.TypeIdSource);
				// TypeId is taken from the saved type record so the foreign key matches it, even
				// if the two differed before.
				entity.TypeId = entity.TypeIdSource.Id;
			}
			#endregion 
			
			// A live entity is saved before any child saves run, so children can refer to its key.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);	
			
			 
			
			//Fire all DeepSave Items
			foreach (KeyValuePair<Delegate, object> pair in new Dictionary<string,KeyValuePair<Delegate,object>>().Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			// A deleted entity is saved last, after the child saves, so dependent rows are handled
			// before the row itself is removed.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			// This returns true whenever the entity is not null. The results of the individual
			// saves are not checked.
			return true;
		}
		#endregion 
	} // end class
	
	#region ExternalDataSourceFilterBuilder
	
	/// <summary>
	/// Class that provides a SQL filter building mechanism via strongly typed
	/// objects instead of literals.<br/>
	/// It's supports three types of filters: parameterized, non-parameterized and a filter
	/// tied to a <see cref="SqlFilterParameter"/>. <br/>
	/// Use this class in conjunction with SqlXXXProviders (e.g. SqlAddressProvider) being
	/// any of the Find, Get, Select methods.
	/// </summary>
	/// <remarks>
	/// How to use: <e.g. ExternalDataSourceFilterBuilder filter = new ExternalDataSourceFilterBuilder();/>
	/// <code>
	/// filter.Append(ExternalDataSourceColumn.MyColumnConstant, "SearchString");
	/// filter.AppendEqual(ExternalDataSourceColumn.MyColumnConstant, "SearchString");
	/// filter.AppendOr(ExternalDataSourceColumn.MyColumnConstant, System.Data.SqlDbType.[DataType], "SearchString");
	/// filter.AppendLike(ExternalDataSourceColumn.MyColumnConstant, "%SearchString%");
	/// // Parameterized filter
	/// filter.AppendEqual(ExternalDataSourceColumn.MyColumnConstant, "@paramName", "SearchString");
	/// </code>
	/// </remarks>
	[CLSCompliant(true)]
	public class ExternalDataSourceFilterBuilder : SqlFilterBuilder<ExternalDataSourceColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		public ExternalDataSourceFilterBuilder() : base() { }
		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case consideration</param>
		public ExternalDataSourceFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case consideration</param>
		/// <param name="useAnd">Indicates to auto-append AND between filter clauses</param>
		public ExternalDataSourceFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion ExternalDataSourceFilterBuilder

	#region ExternalDataSourceParameterBuilder
	
	/// <summary>
	/// Class that provides a Parameter building mechanism via strongly typed
	/// objects instead of literals.<br/>
	/// </summary>
	/// <remarks>
	/// How to use: <e.g. ExternalDataSourceParameterBuilder filter = new ExternalDataSourceParameterBuilder();/>
	/// <code>
	/// filter.AppendEquals(ExternalDataSourceColumn.MyColumn1, "Value");
	/// filter.AppendGreaterThanOrEqual(ExternalDataSourceColumn.MyColumn2, "Value");
	/// filter.AppendLike(ExternalDataSourceColumn.MyColumn1, "%Value%");
	/// </code>
	/// </remarks>
	[CLSCompliant(true)]
	public class ExternalDataSourceParameterBuilder : ParameterizedSqlFilterBuilder<ExternalDataSourceColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		public ExternalDataSourceParameterBuilder() : base() { }
		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case consideration</param>
		public ExternalDataSourceParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case consideration</param>
		/// <param name="useAnd">Indicates to auto-append AND between filter clauses</param>
		public ExternalDataSourceParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion ExternalDataSourceParameterBuilder
	
	#region ExternalDataSourceSortBuilder
	
	/// <summary>
	/// Class that provides a Sorting building mechanism via strongly typed
	/// objects instead of literals.<br/>
	/// </summary>
	/// <remarks>
	/// How to use: <e.g. ExternalDataSourceSortBuilder sortBuilder = new ExternalDataSourceSortBuilder();/>
	/// <code>
	/// sortBuilder.AppendAscending(ExternalDataSourceColumn.MyColumn1);
	/// sortBuilder.AppendAscending(ExternalDataSourceColumn.MyColumn1);
	/// sortBuilder.AppendDescending(ExternalDataSourceColumn.MyColumn2);
	/// </code>
	/// </remarks>
	[CLSCompliant(true)]
	public class ExternalDataSourceSortBuilder : SqlSortBuilder<ExternalDataSourceColumn>
	{
		#region Constructors

		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		public ExternalDataSourceSortBuilder() : base() {}
		#endregion
	} // end class
	#endregion ExternalDataSourceSortBuilder

} // end namespace
