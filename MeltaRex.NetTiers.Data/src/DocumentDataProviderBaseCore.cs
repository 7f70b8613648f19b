#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentDataProviderBase"/> implementation.
	/// It exposes methods to manage (get/set) properties of the
	/// <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> instances.
	/// </summary>
	public abstract class DocumentDataProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentData, MeltaRex.NetTiers.Entities.DocumentDataKey>
	{
		#region Abstract methods
		
		#region Delete
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="_timestamp">. Row version of the row to delete.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int64 _documentId, System.Byte[] _timestamp);
		#endregion Delete
		
		#region GetByDocumentId
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentId"/> column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records for query.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentData GetByDocumentId(TransactionManager transactionManager, System.Int64 _documentId, int start, int pageLength, out int count);
		#endregion GetByDocumentId
		
		#region GetByDocumentDataGuid
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentDataGuid"/> column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentDataGuid">. Not Nullable.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records for query.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentData GetByDocumentDataGuid(TransactionManager transactionManager, System.Guid _documentDataGuid, int start, int pageLength, out int count);
		#endregion GetByDocumentDataGuid
		
		#endregion
		
		#region Delete
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentDataKey key)
		{
					// When the key carries no entity there is no row version to check, so an empty
					// byte array is passed in its place.
					return Delete(transactionManager, key.DocumentId, key.Entity != null ? key.Entity.Timestamp : new byte[0]);					
		}
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="_timestamp">. Row version of the row to delete.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int64 _documentId, System.Byte[] _timestamp)
		{	
			return Delete(null, _documentId, _timestamp);
		}
		#endregion Delete

		#region Get By Index Functions
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentData Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentDataKey key, int start, int pageLength)
		{
			// Paging passes through, but the total count is dropped here.
			return GetByDocumentId(transactionManager, key.DocumentId, start, pageLength); // call an overload
		}

		#region GetByDocumentId

		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentId"/> column.
		/// </summary>
		/// <param name="_documentId">. Primary Key.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentId(System.Int64 _documentId)
		{
			int count = -1;
			// int.MaxValue as the page length returns every matching row from the start.
			return GetByDocumentId(null, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentId"/> column.
		/// </summary>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentId(System.Int64 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentId"/> column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Primary Key.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentId(TransactionManager transactionManager, System.Int64 _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentId"/> column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentId(TransactionManager transactionManager, System.Int64 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentId"/> column.
		/// </summary>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records for query.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentId(System.Int64 _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}

		#endregion GetByDocumentId
		
		#region GetByDocumentDataGuid

		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentDataGuid"/> column.
		/// </summary>
		/// <param name="_documentDataGuid">. Not Nullable.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentDataGuid(System.Guid _documentDataGuid)
		{
			int count = -1;
			// As with the id lookups, this asks for every row matching the GUID and ignores the
			// total count.
			return GetByDocumentDataGuid(null, _documentDataGuid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentDataGuid"/> column.
		/// </summary>
		/// <param name="_documentDataGuid">. Not Nullable.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentDataGuid(System.Guid _documentDataGuid, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentDataGuid(null, _documentDataGuid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentDataGuid"/> column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentDataGuid">. Not Nullable.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentDataGuid(TransactionManager transactionManager, System.Guid _documentDataGuid)
		{
			int count = -1;
			return GetByDocumentDataGuid(transactionManager, _documentDataGuid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentDataGuid"/> column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentDataGuid">. Not Nullable.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentDataGuid(TransactionManager transactionManager, System.Guid _documentDataGuid, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentDataGuid(transactionManager, _documentDataGuid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="DocumentDataColumn.DocumentDataGuid"/> column.
		/// </summary>
		/// <param name="_documentDataGuid">. Not Nullable.</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records for query.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentData"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentData GetByDocumentDataGuid(System.Guid _documentDataGuid, int start, int pageLength, out int count)
		{
			return GetByDocumentDataGuid(null, _documentDataGuid, start, pageLength, out count);
		}

		#endregion GetByDocumentDataGuid
		

		#endregion Get By Index Functions
		
		#region Fill
		/// <summary>
		/// Fill collection of DocumentData
		/// </summary>
		/// <param name="rows">List of DocumentData to fill. Must be Extended DocumentData or Child of Extended DocumentData</param>
		/// <param name="reader">SqlDataReader with results</param>
		/// <param name="start">Index of first row to get. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<DocumentData> Fill(IDataReader reader, TList<DocumentData> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// Rows before start are skipped by reading them. If the reader runs out first, the
			// list comes back unchanged, with nothing added.
			for (int i = 0; i < start; ++i)
			{
				if (!reader.Read())
					return rows; // Start at first record
			}
			
			// At most pageLength rows are added after the skipped ones, so start 10 and pageLength
			// 5 add rows 10 to 14 when they exist. A pageLength of zero or less adds none.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				DocumentData c = null;
		
				if (useEntityFactory)
				{
       				// The tracking key is the literal "DocumentData", a pipe and the primary key,
       				// so id 42 gives "DocumentData|42". Every reader row with the same id maps to
       				// the same tracked instance.
       				key = new System.Text.StringBuilder("DocumentData")
					.Append("|").Append((System.Int64)reader[(int)((int)DocumentDataColumn.DocumentId - 1)]).ToString();
					
					// With entity tracking on, this can return an instance already held by the
					// EntityManager rather than a new one, so the copy below may be skipped for
					// it.
					c = EntityManager.LocateOrCreate<DocumentData>(
					key.ToString(), 					
					"DocumentData",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new DocumentData();
				}
				
				// The row is copied only when tracking is off, the entity is newly added, or the
				// load policy allows it: PreserveChanges overwrites only unchanged entities,
				// DiscardChanges overwrites only entities with pending changes. Otherwise the
				// tracked instance is added to the result as it stands, keeping its local edits.
				if (!enableEntityTracking
					|| c.EntityState == EntityState.Added
					|| (enableEntityTracking
						&& ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
							|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Entity events stay off while the fields are set so that loading does not
					// count as a user change. AcceptChanges then marks the entity unchanged before
					// events come back on.
					c.SuppressEntityEvents = true;
					
					// Columns are read by ordinal: the enum value minus one, so the reader's
					// column order must match the order of DocumentDataColumn. A DBNull in any
					// column makes its cast throw.
					c.DocumentId = (System.Int64)reader[((int)DocumentDataColumn.DocumentId - 1)];
					// The original id is set to the loaded id so that later key changes can still
					// find the stored row.
					c.OriginalDocumentId = c.DocumentId;
					c.DocumentData = (System.Byte[])reader[((int)DocumentDataColumn.DocumentData - 1)];
					c.DocumentType = (System.String)reader[((int)DocumentDataColumn.DocumentType - 1)];
					c.Timestamp = (System.Byte[])reader[((int)DocumentDataColumn.Timestamp - 1)];
					c.DocumentDataGuid = (System.Guid)reader[((int)DocumentDataColumn.DocumentDataGuid - 1)];
					// The key is null when the entity factory is not used.
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Every row read is added, including tracked instances whose fields were not
				// overwritten.
				rows.Add(c);
			}
			
			return rows;
		}

		#endregion
		
		#region RefreshEntity
		/// <summary>
		/// Refresh the entity
		/// </summary>
		/// <param name="entity">DocumentData Entity instance</param>
		/// <param name="reader">SqlDataReader with results</param>
		public static void RefreshEntity(IDataReader reader, DocumentData entity)
		{
			// Only the first row is read. If there is none, the entity is left untouched.
			if (!reader.Read())
				return;

			entity.DocumentId = (System.Int64)reader[((int)DocumentDataColumn.DocumentId - 1)];
			// The original id is read by column name here, while the other fields are read by
			// ordinal, so both the name and the position have to stay valid.
			entity.OriginalDocumentId = (System.Int64)reader["Document_ID"];
			entity.DocumentData = (System.Byte[])reader[((int)DocumentDataColumn.DocumentData - 1)];
			entity.DocumentType = (System.String)reader[((int)DocumentDataColumn.DocumentType - 1)];
			entity.Timestamp = (System.Byte[])reader[((int)DocumentDataColumn.Timestamp - 1)];
			entity.DocumentDataGuid = (System.Guid)reader[((int)DocumentDataColumn.DocumentDataGuid - 1)];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region RefreshEntity
		/// <summary>
		/// Refresh the entity
		/// </summary>
		/// <param name="entity">DocumentData Entity instance</param>
		/// <param name="dataSet">DataSet with result</param>
		public static void RefreshEntity(DataSet dataSet, DocumentData entity)
		{
			// Only the first row of the first table is used. An empty result throws here instead
			// of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Fields are read by column name, so this overload does not rely on column order.
			entity.DocumentId = (System.Int64)dataRow["Document_ID"];
			entity.OriginalDocumentId = (System.Int64)dataRow["Document_ID"];
			entity.DocumentData = (System.Byte[])dataRow["Document_Data"];
			entity.DocumentType = (System.String)dataRow["Document_Type"];
			entity.Timestamp = (System.Byte[])dataRow["Timestamp"];
			entity.DocumentDataGuid = (System.Guid)dataRow["Document_Data_GUID"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="DocumentData"/> object.</param>
		/// <param name="deep">Boolean.  True - Deep Load, False - Shallow load</param>
		/// <param name="childTypes">
		/// <see cref="Type"/> Array. Default value is Type[]{ }, an empty Type array.
		/// </param>
		/// <param name="innerList">A <see cref="DeepSession"/> Instance.</param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/> Enumeration to Include, Exclude or object graph.
		/// </param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentData entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			// This entity has no child collections, so the handle dictionary stays empty and the
			// loop runs nothing.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion 	

		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentData"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance.</param>
		/// <param name="entity"><see cref="DocumentData"/> instance.</param>
		/// <param name="deepSaveType">
		/// <see cref="DeepSaveType"/> provides for Including or Excluding properties and child types during an operation.
		/// </param>
		/// <param name="childTypes">
		/// A <see cref="Type"/> array of child types used if <see cref="DeepSaveType.IncludeChildren"/> is set.
		/// </param>
		/// <param name="innerList">A <see cref="DeepSession"/> Instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentData entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false; otherwise the method returns true without checking what
			// Save did.
			if (entity == null)
				return false;
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// No child handles are registered, so only the root entity is saved, either before
			// this point or after it when it is marked deleted.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// Save Root Entity through Provider last when it is being deleted
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			deepHandles = null;
			
			return true;
		}
		#endregion 
	} // end class
	
	#region DocumentDataFilterBuilder

	/// <summary>	
	/// Represents a type safe builder class used to create a Filter dynamically. 
	/// The filter options are defined by the enumerations. 
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentDataFilterBuilder : SqlFilterBuilder<DocumentDataColumn>
	{		
		#region Constructors
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentDataFilterBuilder"/> class.
		/// </summary>
		public DocumentDataFilterBuilder() : base() { }
		
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentDataFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case insensitive comparisons</param>
		public DocumentDataFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentDataFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case insensitive comparisons</param>
		/// <param name="useAnd">Use "AND" to append filter criteria if true, "OR" if false</param>
		public DocumentDataFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion
	
	#region DocumentDataParameterBuilder
	
	/// <summary>
	/// Represents a type safe builder class used to dynamically build a SQL Parameter collection based on the <see cref="DocumentDataColumn"/> enumeration.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentDataParameterBuilder : ParameterizedSqlFilterBuilder<DocumentDataColumn> 
	{
		#region Constructors
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentDataParameterBuilder"/> class.
		/// </summary>
		public DocumentDataParameterBuilder() : base() { }
		
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentDataParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case insensitive comparisons</param>
		public DocumentDataParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentDataParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Perform case insensitive comparisons</param>
		/// <param name="useAnd">Use "AND" to append filter criteria if true, "OR" if false</param>
		public DocumentDataParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion
	
	#region DocumentDataSortBuilder

	/// <summary>	
	/// Represents a type safe builder class used to create a SQL ORDER BY clause dynamically. 
	/// The sorting options are defined by the enumerations. 
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentDataSortBuilder : SqlSortBuilder<DocumentDataColumn>
	{
		#region Constructors
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentDataSortBuilder"/> class.
		/// </summary>
		public DocumentDataSortBuilder() : base() { }
		#endregion
	}
	#endregion
}
