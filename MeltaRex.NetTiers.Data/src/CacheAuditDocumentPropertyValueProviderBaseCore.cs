#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class for <see cref="CacheAuditDocumentPropertyValueProviderBase"/> that
	/// is the base class for all CacheAuditDocumentPropertyValue Data Access Object implementations.
	///</summary>
	public abstract class CacheAuditDocumentPropertyValueProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue, CacheAuditDocumentPropertyValueKey>
	{
		#region Abstract Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>   
		/// <returns>Returns a bool value.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _id);
		///<summary>
		///	Gets rows from the datasource based on the foreign key values in the WHERE clause of the SQL SELECT statement in the DataSource.
		///</summary>							  
		public abstract TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId, int start, int pageLength, out int count);

			
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values in the WHERE clause of the SQL SELECT statement in the DataSource.
		/// 	Retrieves an instance of CacheAuditDocumentPropertyValue class.
		/// </summary>
		/// <remarks>
		///		This method can also pull from cache if you have set the NetTiersProvider to the Cached provider.
		/// </remarks>
		public abstract CacheAuditDocumentPropertyValue GetById(TransactionManager transactionManager, System.Int32 _id , int start, int pageLength, out int count);
		
		
		/// <summary>
		///	This method wrap the '_SP_GetCacheIndexValueListByTypeIdAndLastId' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="typeId"></param>
		/// <param name="lastId"></param>
		/// <returns>A DataSet instance.</returns>
		public abstract DataSet GetCacheIndexValueListByTypeIdAndLastId(TransactionManager transactionManager, int start, int pageLength, System.Int32? typeId , System.Int64? lastId);
		/// <summary>
		///	This method wrap the '_SP_GetLastIdByTypeId' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>A DataSet instance.</returns>
		public abstract DataSet GetLastIdByTypeId(TransactionManager transactionManager, int start, int pageLength, System.Int32? typeId);

		/// <summary>
		///	This method wrap the '_SP_GetNewIdsByLastIdAndTypeId' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <param name="lastId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>A DataSet instance.</returns>
		public abstract DataSet GetNewIdsByLastIdAndTypeId(TransactionManager transactionManager, int start, int pageLength, System.Int32? typeId , System.Int64? lastId);
		#endregion Abstract Methods

		#region Delete Methods



		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, CacheAuditDocumentPropertyValueKey key)
		{
			// The key must be non-null, since its Id is read directly. The delete is by Id alone.
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _id)
		{
			// Passes no transaction manager. The abstract overload decides how that case is run.
			return Delete(null, _id);
		}		

		#endregion Delete Methods
	
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key keys in the WHERE clause of the SQL SELECT statement.
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and return the results as a <see cref="TList{CacheAuditDocumentPropertyValue}"/> instance.
		/// </summary>
		/// <remarks>
		/// 	If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId)
		{
			// Starting at row 0 with a page length of int.MaxValue returns the whole result set.
			// The total count is thrown away.
			int count = -1;
			return GetByPropertyTypeId(null,_propertyTypeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key keys in the WHERE clause of the SQL SELECT statement.
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and return the results as a <see cref="TList{CacheAuditDocumentPropertyValue}"/> instance.
		/// </summary>
		/// <remarks>
		/// 	If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId)
		{
			// Same as the overload above but within the given transaction manager. The whole
			// result set is returned and the count is not used.
			int count = -1;
			return GetByPropertyTypeId(transactionManager, _propertyTypeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key keys in the WHERE clause of the SQL SELECT statement.
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and return the results as a <see cref="TList{CacheAuditDocumentPropertyValue}"/> instance.
		/// </summary>
		/// <remarks>
		/// 	If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId, int start, int pageLength)
		{
			// Callers who need the total row count must use the overload with the out parameter.
			// Here it is thrown away.
			int count = -1;
			return GetByPropertyTypeId(transactionManager, _propertyTypeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key keys in the WHERE clause of the SQL SELECT statement.
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and return the results as a <see cref="TList{CacheAuditDocumentPropertyValue}"/> instance.
		/// </summary>
		/// <remarks>
		/// 	If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeId(null, _propertyTypeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key keys in the WHERE clause of the SQL SELECT statement.
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and return the results as a <see cref="TList{CacheAuditDocumentPropertyValue}"/> instance.
		/// </summary>
		/// <remarks>
		/// 	If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength, out int count)
		{
			// Passes no transaction manager and hands the count back to the caller.
			return GetByPropertyTypeId(null, _propertyTypeId, start, pageLength, out count);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index key(s) in the WHERE clause of the SQL SELECT statement in the DataSource. 
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and store the results in the supplied instance.
		/// </summary>
		/// <remarks>
		///		This method can also pull from cache if you have set the NetTiersProvider to the Cached provider.
		///		If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public override MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue Get(TransactionManager transactionManager, CacheAuditDocumentPropertyValueKey key, int start, int pageLength)
		{
			// The composite key is reduced to its Id. Paging values pass through unchanged and the
			// count is not returned.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the primary key values in the WHERE clause of the SQL SELECT statement in the DataSource.
		///	Retrieves an instance of <see cref="CacheAuditDocumentPropertyValueBase"/> class.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>An instance of <see cref="CacheAuditDocumentPropertyValueBase"/> class.</returns>
		/// <remarks>
		///		This method can also pull from cache if you have set the NetTiersProvider to the Cached provider.
		/// </remarks>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(System.Int32 _id)
		{
			int count = -1;
			// Row 0 with int.MaxValue covers the full result, so paging does not limit the lookup.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values in the WHERE clause of the SQL SELECT statement. 
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and store the results in the supplied instance.
		/// </summary>
		/// <remarks>
		///		This method can also pull from cache if you have set the NetTiersProvider to the Cached provider.
		///		If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
						
		/// <summary>
		///	Gets rows from the datasource based on the primary key values in the WHERE clause of the SQL SELECT statement in the DataSource.
		///	Retrieves an instance of <see cref="CacheAuditDocumentPropertyValueBase"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>An instance of <see cref="CacheAuditDocumentPropertyValueBase"/> class.</returns>
		/// <remarks>
		///		This method can also pull from cache if you have set the NetTiersProvider to the Cached provider.
		/// </remarks>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			// Same unpaged lookup as GetById(_id), inside the given transaction manager.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values in the WHERE clause of the SQL SELECT statement. 
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and store the results in the supplied instance.
		/// </summary>
		/// <remarks>
		///		This method can also pull from cache if you have set the NetTiersProvider to the Cached provider.
		///		If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values in the WHERE clause of the SQL SELECT statement. 
		///		Pull rows from the database that match the filter, using the paging directives,
		///		and store the results in the supplied instance.
		/// </summary>
		/// <remarks>
		///		This method can also pull from cache if you have set the NetTiersProvider to the Cached provider.
		///		If paging is enabled, only the first page of results are returned.
		/// </remarks>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		#endregion


		
		#region DataSet Methods
		/// <summary>
		///	This method wrap the '_SP_GetCacheIndexValueListByTypeIdAndLastId' stored procedure.
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="lastId"> A <c>System.Int64?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetCacheIndexValueListByTypeIdAndLastId(System.Int32? typeId , System.Int64? lastId)
		{
			// Unpaged call with no transaction manager. typeId and lastId may be null and are
			// passed on as they are.
			return GetCacheIndexValueListByTypeIdAndLastId(null, 0, int.MaxValue , typeId, lastId);
		}
		
		/// <summary>
		///	This method wrap the '_SP_GetCacheIndexValueListByTypeIdAndLastId' stored procedure.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="lastId"> A <c>System.Int64?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetCacheIndexValueListByTypeIdAndLastId(int start, int pageLength , System.Int32? typeId , System.Int64? lastId)
		{
			return GetCacheIndexValueListByTypeIdAndLastId(null, start, pageLength , typeId, lastId);
		}
		
		/// <summary>
		///	This method wrap the '_SP_GetCacheIndexValueListByTypeIdAndLastId' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="lastId"> A <c>System.Int64?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetCacheIndexValueListByTypeIdAndLastId(TransactionManager transactionManager, System.Int32? typeId , System.Int64? lastId)
		{
			// Unpaged call inside the given transaction manager.
			return GetCacheIndexValueListByTypeIdAndLastId(transactionManager, 0, int.MaxValue , typeId, lastId);
		}
		
		
		/// <summary>
		///	This method wrap the '_SP_GetLastIdByTypeId' stored procedure.
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetLastIdByTypeId(System.Int32? typeId)
		{
			// Unpaged call with no transaction manager. typeId may be null.
			return GetLastIdByTypeId(null, 0, int.MaxValue , typeId);
		}
		
		/// <summary>
		///	This method wrap the '_SP_GetLastIdByTypeId' stored procedure.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetLastIdByTypeId(int start, int pageLength, System.Int32? typeId)
		{
			return GetLastIdByTypeId(null, start, pageLength, typeId);
		}
		/// <summary>
		///	This method wrap the '_SP_GetLastIdByTypeId' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetLastIdByTypeId(TransactionManager transactionManager, System.Int32? typeId)
		{
			// Unpaged call inside the given transaction manager.
			return GetLastIdByTypeId(transactionManager, 0, int.MaxValue , typeId);
		}
		
		
		/// <summary>
		///	This method wrap the '_SP_GetNewIdsByLastIdAndTypeId' stored procedure.
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="lastId"> A <c>System.Int64?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetNewIdsByLastIdAndTypeId(System.Int32? typeId , System.Int64? lastId)
		{
			// Unpaged call with no transaction manager. Both filters may be null.
			return GetNewIdsByLastIdAndTypeId(null, 0, int.MaxValue , typeId, lastId);
		}
		
		/// <summary>
		///	This method wrap the '_SP_GetNewIdsByLastIdAndTypeId' stored procedure.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="lastId"> A <c>System.Int64?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetNewIdsByLastIdAndTypeId(int start, int pageLength , System.Int32? typeId , System.Int64? lastId)
		{
			return GetNewIdsByLastIdAndTypeId(null, start, pageLength , typeId, lastId);
		}
		
		/// <summary>
		///	This method wrap the '_SP_GetNewIdsByLastIdAndTypeId' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="lastId"> A <c>System.Int64?</c> instance.</param>
		/// <returns>A <see cref="DataSet"/> instance.</returns>
		public DataSet GetNewIdsByLastIdAndTypeId(TransactionManager transactionManager, System.Int32? typeId , System.Int64? lastId)
		{
			// Unpaged call inside the given transaction manager.
			return GetNewIdsByLastIdAndTypeId(transactionManager, 0, int.MaxValue , typeId, lastId);
		}
		#endregion
		
		#region Fill DataSet Helper Methods
		
		/// <summary>
		/// Fill a TList&lt;CacheAuditDocumentPropertyValue&gt; From a the open IDataReader until the pageLength is met.
		/// </summary>
		public static TList<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue> rows, int start, int pageLength)
		{
			// Provider settings are read once per call, not per row. A change to the provider
			// during the fill does not affect this page.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// A pageLength of int.MaxValue reads to the end of the reader. A pageLength of zero or
			// less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				// Running out of rows before pageLength ends the page early without error.
				if (!reader.Read())
					break; // we are done
				
				string key = null;
				MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue c = null;

				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the Id, so Id 42 gives
					// "CacheAuditDocumentPropertyValue|42". It is built only when the entity
					// factory is used, so without the factory the key stays null.
					key = new System.Text.StringBuilder("CacheAuditDocumentPropertyValue")
					.Append("|").Append((System.Int32)reader[((int)CacheAuditDocumentPropertyValueColumn.Id - 1)]).ToString();
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue>(key.ToString(), "CacheAuditDocumentPropertyValue", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue();
				}
				
				// With tracking off, every row overwrites its entity. With tracking on, an entity
				// that LocateOrCreate just made (Added) is always filled. Otherwise
				// PreserveChanges refreshes only Unchanged entities, so local edits survive, and
				// DiscardChanges refreshes only entities that are not Unchanged.
				if (!enableEntityTracking ||
					(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Entity events are suppressed while the fields are assigned and turned back
					// on only after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Column enum values are one higher than reader ordinals, so the SELECT must
					// return columns in enum order. Id and PropertyTypeId are cast directly and
					// would throw InvalidCastException on a DBNull value.
					c.Id = (System.Int32)reader[((int)CacheAuditDocumentPropertyValueColumn.Id - 1)];
					c.PropertyTypeId = (System.Int16)reader[((int)CacheAuditDocumentPropertyValueColumn.PropertyTypeId - 1)];
					// ValueId and Operation are the only nullable columns here. DBNull becomes
					// null instead of failing the cast.
					c.ValueId = (reader.IsDBNull(((int)CacheAuditDocumentPropertyValueColumn.ValueId - 1)))?null:(System.Int32?)reader[((int)CacheAuditDocumentPropertyValueColumn.ValueId - 1)];
					c.Operation = (reader.IsDBNull(((int)CacheAuditDocumentPropertyValueColumn.Operation - 1)))?null:(System.String)reader[((int)CacheAuditDocumentPropertyValueColumn.Operation - 1)];
					// This is null when the entity factory is off, because the key is only built
					// in that branch.
					c.EntityTrackingKey = key;
					// AcceptChanges makes the values just read the entity's baseline, so loading
					// alone does not leave it marked as changed.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// The entity is added to the page even when the condition above left its fields as
				// they were. A tracked instance is returned as it stands in that case.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="CacheAuditDocumentPropertyValue"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="CacheAuditDocumentPropertyValue"/> object.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue entity)
		{
			// Only the next row is read. If the reader has no row, the entity is left untouched
			// and AcceptChanges is not called.
			if (!reader.Read()) return;
			
			// Same ordinal rule as Fill, which is enum value minus one. Id and PropertyTypeId must
			// not be DBNull.
			entity.Id = (System.Int32)reader[((int)CacheAuditDocumentPropertyValueColumn.Id - 1)];
			entity.PropertyTypeId = (System.Int16)reader[((int)CacheAuditDocumentPropertyValueColumn.PropertyTypeId - 1)];
			entity.ValueId = (reader.IsDBNull(((int)CacheAuditDocumentPropertyValueColumn.ValueId - 1)))?null:(System.Int32?)reader[((int)CacheAuditDocumentPropertyValueColumn.ValueId - 1)];
			entity.Operation = (reader.IsDBNull(((int)CacheAuditDocumentPropertyValueColumn.Operation - 1)))?null:(System.String)reader[((int)CacheAuditDocumentPropertyValueColumn.Operation - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="CacheAuditDocumentPropertyValue"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="CacheAuditDocumentPropertyValue"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue entity)
		{
			// Only the first row of the first table is used. An empty DataSet or an empty table
			// throws an index exception here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Unlike the reader overload, this one reads by column name, so column order does not
			// matter but the names must match.
			entity.Id = (System.Int32)dataRow["Id"];
			entity.PropertyTypeId = (System.Int16)dataRow["PropertyTypeId"];
			entity.ValueId = (Convert.IsDBNull(dataRow["ValueId"]))?null:(System.Int32?)dataRow["ValueId"];
			entity.Operation = (Convert.IsDBNull(dataRow["Operation"]))?null:(System.String)dataRow["Operation"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the immediate association properties in the object graph.
		///	<para>
		/// 	<see cref="DeepLoadType.IncludeChildren"/> = Loads All Child Properties, 1 Level Deep
		/// </para>
		/// <para>
		///		<see cref="DeepLoadType.ExcludeChildren"/> = Loads Parent Properties only, 1 Level Deep
		/// </para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue"/> object to load.</param>
		/// <param name="deep">Boolean. If set to false, return only the first level. If set to true, then dig into Sub Types.</param> 
		/// <param name="deepLoadType">We have three options to fill the sub types:
		/// DeepLoadType.IncludeChildren, DeepLoadType.ExcludeChildren, DeepLoadType.Exclusive.
		/// </param>
		/// <param name="childTypes">
		/// CacheAuditDocumentPropertyValue Property Collections type Array To Include or Exclude from Load
		///</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance to handle循环引用的问题.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored without error.
			if (entity == null)
				return;
				
			#region DocumentPropertyTypeIdSource	
			// The parent is looked up only when CanDeepLoad allows it and the reference is not
			// already set. An already assigned PropertyTypeIdSource is kept and not reloaded.
			if (CanDeepLoad(entity, "DocumentPropertyType|PropertyTypeIdSource", deepLoadType, innerList) && entity.PropertyTypeIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropertyTypeId;
				// The tracked instance is tried first, so an entity already in memory is shared
				// and no query is run. If nothing is tracked under that key, the provider is
				// queried.
				MeltaRex.NetTiers.Entities.DocumentPropertyType tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyType>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyType), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.PropertyTypeIdSource = tmpEntity;
				else
					entity.PropertyTypeIdSource = DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeId(transactionManager, entity.PropertyTypeId);
				
				// The parent is recursed into only when deep is true and a parent was actually
				// found. A missing DocumentPropertyType leaves the reference null.
				if (deep && entity.PropertyTypeIdSource != null)
				{
					// SkipChildren is set on the shared session only for the parent's deep load
					// and cleared right after it. Later uses of the same session see it false
					// again.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyTypeProvider.DeepLoad(transactionManager, entity.PropertyTypeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}		
			#endregion 
			

			#region Source Objects

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
						
			foreach( KeyValuePair<Delegate, object> pair in deepHandles.Values )
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			deepHandles = null;
		
			#endregion 
		}
				
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the CacheAuditDocumentPropertyValue object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">CacheAuditDocumentPropertyValue instance</param>
		/// <param name="deepSaveType">Type of the save operation to execute.</param>
		/// <param name="childTypes">CacheAuditDocumentPropertyValue Property Collections Type To Include or Exclude from Save</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance to handle循环引用的问题.</param>
		/// <returns>Success</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and nothing is saved.
			if (entity == null)
				return false;
			
			#region DocumentPropertyTypeIdSource
			// The parent is saved before the root so that its key exists when the root's foreign
			// key is copied from it.
			if (CanDeepSave(entity, "DocumentPropertyType|PropertyTypeIdSource", deepSaveType, innerList) && entity.PropertyTypeIdSource != null)
			{
				DataRepository.DocumentPropertyTypeProvider.Save(transactionManager, entity.PropertyTypeIdSource);
				// The root's PropertyTypeId is taken from the saved parent. A key assigned or
				// changed by that save then reaches the row written below.
				entity.PropertyTypeId = entity.PropertyTypeIdSource.PropertyTypeId;
			}
			#endregion 
			
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
	
			
			#region Source Objects
			// Call Deep Save on Source Objects
			// Loop through all source properties for types we need to save first
					
			// Deep save source collections with many-to-one relationship
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach( KeyValuePair<Delegate, object> pair in deepHandles.Values )
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			#endregion 
		
			//Save back root entity to persist changes made to entity after deep save
			if(entity.IsDeleted)
			  this.Save(transactionManager, entity);
			deepHandles = null;
		
			// True is returned whenever the entity is non-null. It does not reflect the results of
			// the Save calls.
			return true;
		}
		#endregion	
	
		#endregion
	} // end class
	
	#region CacheAuditDocumentPropertyValueFilterBuilder

	/// <summary>
	/// Class to aid in filtering CacheAuditDocumentPropertyValue
	/// </summary>
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyValueFilterBuilder : SqlFilterBuilder<CacheAuditDocumentPropertyValueColumn>
	{
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueFilterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyValueFilterBuilder() : base () { }
		
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueFilterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyValueFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueFilterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyValueFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#endregion CacheAuditDocumentPropertyValueFilterBuilder

	#region CacheAuditDocumentPropertyValueParameterBuilder
	
	/// <summary>
	/// Class to aid in filtering CacheAuditDocumentPropertyValue
	/// </summary>
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyValueParameterBuilder : ParameterizedSqlFilterBuilder<CacheAuditDocumentPropertyValueColumn>
	{
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueParameterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyValueParameterBuilder() : base () { }
		
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueParameterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyValueParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueParameterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyValueParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#endregion CacheAuditDocumentPropertyValueParameterBuilder
	
	#region CacheAuditDocumentPropertyValueSortBuilder
	
	/// <summary>
	/// Class to aid in sorting CacheAuditDocumentPropertyValue
	/// </summary>
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyValueSortBuilder : SqlSortBuilder<CacheAuditDocumentPropertyValueColumn>
	{
	}
	
	#endregion CacheAuditDocumentPropertyValueSortBuilder

} // end namespace
