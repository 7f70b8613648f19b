using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#region Custom Using

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	///	This class is the base class for any <see cref="DbVersionProviderBase"/> implementation.
	///	It exposes all public Data methods implemented in a provider.
	///</summary>
	public abstract class DbVersionProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DbVersion, MeltaRex.NetTiers.Entities.DbVersionKey>
	{
		#region  Methods
		
		#region Delete Methods
		
		/// <summary>
		///		<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_versionId"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _versionId);
		
		/// <summary>
		///		<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DbVersionKey key)
		{
			// The composite key is reduced to its single VersionId field, so the abstract Int16
			// overload is the one place that actually performs the delete.
			return Delete(transactionManager, key.VersionId);
		}
		
		/// <summary>
		///		<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <param name="_versionId"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _versionId)
		{
			// A null transaction manager is passed, so this overload runs outside any caller's
			// transaction.
			return Delete(null, _versionId);
		}
		
		#endregion Delete Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index PK_dbVersion using the supplied <see cref="TransactionManager"/>. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_versionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DbVersion"/> class.</returns>		
		public abstract MeltaRex.NetTiers.Entities.DbVersion GetByVersionId(TransactionManager transactionManager, System.Int16 _versionId, int start, int pageLength, out int count);
				
		#endregion Get By Index Functions
		
		#region GetByVersionId
		
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_versionId"></param>
		/// <returns>Returns <see cref="DbVersion"/> instance if found, otherwise null is returned.</returns>		
		public override MeltaRex.NetTiers.Entities.DbVersion Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DbVersionKey key, int start, int pageLength)
		{
			// This overload has no out parameter and routes through the four-argument
			// GetByVersionId, which discards the count.
			return GetByVersionId(transactionManager, key.VersionId, start, pageLength);
		}
				
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_versionId"></param>
		/// <returns>Returns <see cref="DbVersion"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DbVersion GetByVersionId(System.Int16 _versionId)
		{
			// The count is set only to satisfy the out parameter; its value is thrown away.
			int count = -1;
			// Start 0 with a page length of int.MaxValue asks for every matching row, which for a
			// primary key lookup is at most one.
			return GetByVersionId(null, _versionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_versionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns <see cref="DbVersion"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DbVersion GetByVersionId(System.Int16 _versionId, int start, int pageLength)
		{
			// Only the paging arguments are forwarded; the total count is discarded.
			int count =  -1;
			// A null transaction manager is passed, so the read runs outside any caller's
			// transaction.
			return GetByVersionId(null, _versionId, start, pageLength, out count);
		}
				
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_versionId"></param>
		/// <returns>Returns <see cref="DbVersion"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DbVersion GetByVersionId(TransactionManager transactionManager, System.Int16 _versionId)
		{
			// The count is discarded; callers needing the total must use the overload with the out
			// parameter.
			int count = -1;
			// The caller's transaction manager is kept, while paging is fixed to the whole result,
			// 0 to int.MaxValue.
			return GetByVersionId(transactionManager, _versionId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_versionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns <see cref="DbVersion"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DbVersion GetByVersionId(TransactionManager transactionManager, System.Int16 _versionId, int start, int pageLength)
		{
			// The count is discarded here as well; only the entity is returned.
			int count =  -1;
			return GetByVersionId(transactionManager, _versionId, start, pageLength, out count);
		}
						
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_versionId"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DbVersion"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DbVersion GetByVersionId(System.Int16 _versionId, int start, int pageLength, out int count)
		{
			// This overload exposes the count but runs with a null transaction manager.
			return GetByVersionId(null, _versionId, start, pageLength, out count);
		}
		
		#endregion GetByVersionId Methods
		
		/// <summary>
		///		Fill a TList&lt;DbVersion&gt; From a DataReader
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> instance which we need to fill the <see cref="TList&lt;DbVersion&gt;"/> instance.</param>
		/// <param name="rows">The collection of 'T' to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DbVersion objects.</returns>
		public static TList<DbVersion> Fill(IDataReader reader, TList<DbVersion> rows, int start, int pageLength)
		{
		    // Provider settings are read once before the loop, so every row in one call sees the
		    // same factory, tracking and load policy.
		    NetTiersProvider currentProvider = DataRepository.Provider;
		    bool useEntityFactory = currentProvider.UseEntityFactory;
		    bool enableEntityTracking = currentProvider.EnableEntityTracking;
		    LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
		    Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		    // advance to the starting row
		    for (int i = 0; i < start; i++)
		    {
			    // Skipping is done by reading and discarding rows, so with start 10 the first ten
			    // rows are consumed before any entity is built.
			    if (!reader.Read())
			    {
				    // When the reader runs out while skipping, the list comes back unchanged
				    // rather than raising an error.
				    return rows; // not enough rows, just return
			    }
		    }

			// At most pageLength rows are added; with int.MaxValue the loop ends only when the
			// reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				// A short final page is normal, so the loop simply stops when no row is left.
				if (!reader.Read())
				{
					break; // we are done
				}
				#region Stateful collection checking
				// The key stays null when the entity factory is off, and that null is written into
				// EntityTrackingKey below.
				string key = null;
				DbVersion value = null;

				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the primary key, so version 5
					// gives "DbVersion|5"; two rows with the same id map to the same key.
					key = new System.Text.StringBuilder("DbVersion")
					.Append("|").Append((System.Int16)reader[(int)DbVersionColumn.VersionId]).ToString();
					// With tracking on, an entity already held under this key may be returned
					// instead of a new one, and its state decides below whether it is overwritten.
					value = EntityManager.LocateOrCreate<DbVersion>(
					key.ToString(), // EntityTrackingKey
					"DbVersion",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Should track entities
				}
				else
				{
					// Without the factory every row gets a fresh entity, so nothing is tracked or
					// reused.
					value = new DbVersion();
				}

				// Fields are copied when tracking is off, when the entity is newly added, or when
				// the load policy allows it: PreserveChanges copies only over an Unchanged entity,
				// and DiscardChanges copies only over one that is not Unchanged.
				if (!enableEntityTracking ||
						enableEntityTracking && value.EntityState == EntityState.Added ||
						enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && value.EntityState == EntityState.Unchanged ||
						enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && value.EntityState != EntityState.Unchanged)
				{
					// Events are suppressed so that assigning the loaded values is not recorded as
					// a user edit.
					value.SuppressEntityEvents = true; //turn off modification tracking
					#region DbVersion
					// A direct cast is used because the key column is read as a non-null Int16; a
					// DBNull there would throw.
					value.VersionId = (System.Int16)reader[(int)DbVersionColumn.VersionId];
					// VersionName may be NULL in the database, and that is mapped to a null
					// string.
					value.VersionName = (reader.IsDBNull(((int)DbVersionColumn.VersionName))) ? null : (System.String)reader[(int)DbVersionColumn.VersionName];
					value.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline.
					value.AcceptChanges();
					// Tracking is switched back on only after AcceptChanges, so later edits are
					// the only changes recorded.
					value.SuppressEntityEvents = false;// turn on modification tracking	
					#endregion DbVersion
				}
				// The entity is added even when the load policy skipped the copy, so the list then
				// holds the tracked instance with its pending edits.
				rows.Add(value);
				#endregion
			}
			// The same list that was passed in is returned, with the new rows appended after any
			// it already held.
			return rows;
		}
		
		/// <summary>
		///		Refreshes the <see cref="MeltaRex.NetTiers.Entities.DbVersion"/> object from database using the PK/FK key(s).
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/>.</para>
		/// </remarks>
		/// <param name="reader">A <see cref="IDataReader"/> instance which we need to fill the <see cref="TList&lt;DbVersion&gt;"/> instance.</param>
		/// <param name="entity"><see cref="Entity"/>Partial Entity class</param>
		public static void RefreshEntity(IDataReader reader, DbVersion entity)
		{
		    // Only the first row is read; when the reader is empty the entity is left as it was.
		    if (!reader.Read()) 
		        return;
			
			// Columns are read by ordinal from the column enum, so the reader's column order must
			// match that enum.
			entity.VersionId = (System.Int16)reader[(int)DbVersionColumn.VersionId];
			entity.VersionName = (reader.IsDBNull(((int)DbVersionColumn.VersionName))) ? null : (System.String)reader[(int)DbVersionColumn.VersionName];
   			// Calling AcceptChanges makes the refreshed values the new unchanged state and drops
   			// any pending edits.
   			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DbVersion"/> object from database using the PK/FK key(s).
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="dataSet">A <see cref="DataSet"/> instance which we need to fill the <see cref="TList&lt;DbVersion&gt;"/> instance.</param>
		/// <param name="entity"><see cref="Entity"/>Partial Entity class</param>
		public static void RefreshEntity(DataSet dataSet, DbVersion entity)
		{
			// Only the first row of the first table is used; an empty DataSet makes this index
			// throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Unlike the reader overload, the DataRow is read by column name, so the column names
			// must match exactly.
			entity.VersionId = (System.Int16)dataRow["Version_ID"];
			entity.VersionName = Convert.IsDBNull(dataRow["Version_Name"]) ? null : (System.String)dataRow["Version_Name"];
   			// The refreshed values become the entity's unchanged baseline.
   			entity.AcceptChanges();
		}
		#endregion Methods

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="Entity"/>Partial Entity class</param>
		/// <param name="deep">Deep flag can be used to load the immediate relationship</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">Type Array of Child Types to load</param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Data.DeepSession"/> Object as Inner Collection to prevent Relational Loop</param>
		/// <remarks>
		///		Deep load method
		/// </remarks>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DbVersion entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored silently rather than rejected.
			if (entity == null)
			{
				return;
			}
			
			
			#region Custom Deep Load Pre Processing

			#endregion

			// Load the Dictionary with all the Work to Perform
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// Execute all the pre tasks
			foreach (KeyValuePair<Delegate, object> handle in deepHandles.Values)
				handle.Key.DynamicInvoke((object[])handle.Value);
				
			// Call Post Processing Task if any
			#region Custom Deep Load Post Processing

			#endregion

			deepHandles = null;
		}
		
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep providing the DeepSaveType.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="Entity"/>Partial Entity class</param>
		/// <param name="deepSaveType">Type of DeepSave Method to Use</param>
		/// <param name="childTypes">Type Array of Child Types to Save</param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Data.DeepSession"/> Object as Inner Collection to prevent Relational Loop</param>
		/// <returns>Success Flag</returns>
		/// <remarks>
		///		Deep Save method
		/// </remarks>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DbVersion entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is reported as a failed save by returning false.
			if (entity == null)
			{
				return false;
			}

			#region Custom Deep Save Pre Processing

			#endregion
			
			// A live entity is saved before its children, and a deleted one is held back until
			// after them.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Load the Dictionary with all the Work to Perform
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// Execute all the pre tasks
			foreach (KeyValuePair<Delegate, object> handle in deepHandles.Values)
				handle.Key.DynamicInvoke((object[])handle.Value);
			
			//  Save again incase the user reversed the dependency in custom code
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			// Call Post Processing Task if any
			#region Custom Deep Save Post Processing

			#endregion

			deepHandles = null;
			// True is returned whenever the entity is not null; the result of Save is not
			// inspected.
			return true;
		}
		#endregion
	}
	
	#region Helper Classes
	/// <summary>
	///		Used to get strongly-typed information about properties on the type 'DbVersion'.
	///		Useful for finding property name and parameterized query without using "magic strings".
	/// </summary>
	/// <remarks>
	///		<code>
	///			int orderBy = (int)DbVersionFilterBuilder.WhereParameterNames.MyProperty;
	///		</code>
	/// </remarks>
	[System.CLSCompliant(true)]
	public class DbVersionFilterBuilder : SqlFilterBuilder<DbVersionColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionFilterBuilder"/> class.
		/// </summary>
		public DbVersionFilterBuilder() : base() 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		public DbVersionFilterBuilder(bool ignoreCase) : base(ignoreCase) 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		/// <param name="useAnd">if set to true [use and].</param>
		public DbVersionFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) 
		{
		}
	}
	
	
	/// <summary>
	///		Used to get strongly-typed information about properties on the type 'DbVersion'.
	///		Useful for finding property name and parameterized query without using "magic strings".
	/// </summary>
	/// <remarks>
	///		<code>
	///			int orderBy = (int)DbVersionFilterBuilder.WhereParameterNames.MyProperty;
	///		</code>
	/// </remarks>
	[System.CLSCompliant(true)]
	public class DbVersionParameterBuilder : ParameterizedSqlFilterBuilder<DbVersionColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionFilterBuilder"/> class.
		/// </summary>
		public DbVersionParameterBuilder() : base() 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		public DbVersionParameterBuilder(bool ignoreCase) : base(ignoreCase) 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		/// <param name="useAnd">if set to true [use and].</param>
		public DbVersionParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) 
		{
		}
	}
	
	
	/// <summary>
	///		Used to get strongly-typed information about properties on the type 'DbVersion'.
	///		Useful for finding property name without using "magic strings".
	/// </summary>
	/// <remarks>
	///		<code>
	///			int orderBy = (int)DbVersionSortBuilder.SortParameterNames.MyProperty;
	///		</code>
	/// </remarks>
	[System.CLSCompliant(true)]
	public class DbVersionSortBuilder : SqlSortBuilder<DbVersionColumn>
	{	
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionSortBuilder"/> class.
		/// </summary>
		public DbVersionSortBuilder() : base() {}

	}

	#endregion
} // end namespace
