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
	///	Base class for any DocumentPropertyTypeCategory provider implementation.
	///	Custom provider logic can be added here.
	///</summary>
	public abstract class DocumentPropertyTypeCategoryProviderBase : DocumentPropertyTypeCategoryProviderBaseCore
	{
	}
	
	/// <summary>
	///	This class is the Base class for any <see cref="DocumentPropertyTypeCategoryProviderBase"/> implementation.
	///	It exposes all public Data methods implemented in a provider.
	///</summary>
	public abstract class DocumentPropertyTypeCategoryProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory, MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategoryKey>
	{
		#region  Methods
		
		#region Delete Methods
		
		/// <summary>
		///		<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Byte _propertyTypeCategoryId);
		
		/// <summary>
		///		<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategoryKey key)
		{
			// The key wrapper is unpacked to its Byte id, and the abstract overload performs the
			// delete.
			return Delete(transactionManager, key.PropertyTypeCategoryId);
		}
		
		/// <summary>
		///		<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Byte _propertyTypeCategoryId)
		{
			// A null transaction manager means this delete runs on its own, outside any caller's
			// transaction.
			return Delete(null, _propertyTypeCategoryId);
		}
		
		#endregion Delete Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index PK_DocumentPropertyTypeCategory_Property_Type_Category_ID using the supplied <see cref="TransactionManager"/>. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory"/> class.</returns>		
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(TransactionManager transactionManager, System.Byte _propertyTypeCategoryId, int start, int pageLength, out int count);
				
		#endregion Get By Index Functions
		
		#region GetByPropertyTypeCategoryId
		
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <returns>Returns <see cref="DocumentPropertyTypeCategory"/> instance if found, otherwise null is returned.</returns>		
		public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategoryKey key, int start, int pageLength)
		{
			// The call is forwarded to the four-argument lookup, which drops the count.
			return GetByPropertyTypeCategoryId(transactionManager, key.PropertyTypeCategoryId, start, pageLength);
		}
				
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <returns>Returns <see cref="DocumentPropertyTypeCategory"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(System.Byte _propertyTypeCategoryId)
		{
			// The count only satisfies the out parameter and is never read.
			int count = -1;
			// Start 0 with int.MaxValue requests every matching row, which for this primary key
			// lookup is at most one.
			return GetByPropertyTypeCategoryId(null, _propertyTypeCategoryId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns <see cref="DocumentPropertyTypeCategory"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(System.Byte _propertyTypeCategoryId, int start, int pageLength)
		{
			// Paging is passed through, and the count is discarded.
			int count =  -1;
			// A null transaction manager is passed, so the read runs outside any caller's
			// transaction.
			return GetByPropertyTypeCategoryId(null, _propertyTypeCategoryId, start, pageLength, out count);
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
		/// <param name="_propertyTypeCategoryId"></param>
		/// <returns>Returns <see cref="DocumentPropertyTypeCategory"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(TransactionManager transactionManager, System.Byte _propertyTypeCategoryId)
		{
			// The count is discarded; use the overload with the out parameter when the total is
			// needed.
			int count = -1;
			// The caller's transaction is kept, and the whole result is requested.
			return GetByPropertyTypeCategoryId(transactionManager, _propertyTypeCategoryId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns <see cref="DocumentPropertyTypeCategory"/> instance if found, otherwise null is returned.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(TransactionManager transactionManager, System.Byte _propertyTypeCategoryId, int start, int pageLength)
		{
			// The count is discarded and only the entity is returned.
			int count =  -1;
			return GetByPropertyTypeCategoryId(transactionManager, _propertyTypeCategoryId, start, pageLength, out count);
		}
						
		/// <summary>
		///		<para>Gets values from the Datasource based on the indexed field(s) retrieved.</para>
		///		<para>Operators used for indexes: Equal ( =, And )</para>
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(System.Byte _propertyTypeCategoryId, int start, int pageLength, out int count)
		{
			// The count is exposed here, but the read runs with a null transaction manager.
			return GetByPropertyTypeCategoryId(null, _propertyTypeCategoryId, start, pageLength, out count);
		}
		
		#endregion GetByPropertyTypeCategoryId Methods
		
		/// <summary>
		///		Fill a TList&lt;DocumentPropertyTypeCategory&gt; From a DataReader
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> instance which we need to fill the <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> instance.</param>
		/// <param name="rows">The collection of 'T' to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyTypeCategory objects.</returns>
		public static TList<DocumentPropertyTypeCategory> Fill(IDataReader reader, TList<DocumentPropertyTypeCategory> rows, int start, int pageLength)
		{
		    // Settings are captured once, so a change to the provider during the loop has no
		    // effect on this call.
		    NetTiersProvider currentProvider = DataRepository.Provider;
		    bool useEntityFactory = currentProvider.UseEntityFactory;
		    bool enableEntityTracking = currentProvider.EnableEntityTracking;
		    LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
		    Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		    // advance to the starting row
		    for (int i = 0; i < start; i++)
		    {
			    // Rows before start are read and discarded; the reader cannot seek.
			    if (!reader.Read())
			    {
				    // If fewer than start rows exist, the list is returned without any additions.
				    return rows; // not enough rows, just return
			    }
		    }

			// The loop stops after pageLength rows or when the reader is exhausted, whichever
			// comes first.
			for (int i = 0; i < pageLength; i++)
			{
				// Running out of rows before the page is full ends the loop without an error.
				if (!reader.Read())
				{
					break; // we are done
				}
				#region Stateful collection checking
				// The key is left null when the entity factory is not used.
				string key = null;
				DocumentPropertyTypeCategory value = null;

				if (useEntityFactory)
				{
					// Key format is type name, a pipe and the Byte id, for example
					// "DocumentPropertyTypeCategory|3".
					key = new System.Text.StringBuilder("DocumentPropertyTypeCategory")
					.Append("|").Append((System.Byte)reader[(int)DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryId]).ToString();
					// An already tracked instance with this key may be reused instead of a new
					// entity being created.
					value = EntityManager.LocateOrCreate<DocumentPropertyTypeCategory>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyTypeCategory",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Should track entities
				}
				else
				{
					// A fresh entity is created for each row, with no tracking.
					value = new DocumentPropertyTypeCategory();
				}

				// The same load-policy rule applies: PreserveChanges overwrites only Unchanged
				// entities, and DiscardChanges overwrites only entities that are not Unchanged.
				if (!enableEntityTracking ||
						enableEntityTracking && value.EntityState == EntityState.Added ||
						enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && value.EntityState == EntityState.Unchanged ||
						enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && value.EntityState != EntityState.Unchanged)
				{
					// Events are suppressed so that loading the values is not counted as an edit.
					value.SuppressEntityEvents = true; //turn off modification tracking
					#region DocumentPropertyTypeCategory
					// The id is cast straight to Byte, so a NULL or wider value in this column
					// would throw.
					value.PropertyTypeCategoryId = (System.Byte)reader[(int)DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryId];
					// The original id mirrors the loaded key, so a later change to the key can
					// still find the stored row.
					value.OriginalPropertyTypeCategoryId = value.PropertyTypeCategoryId;
					// The name is cast without a DBNull check, so a NULL in this column throws an
					// InvalidCastException.
					value.PropertyTypeCategoryName = (System.String)reader[(int)DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryName];
					// This assigns null when the entity factory is off.
					value.EntityTrackingKey = key;
					// AcceptChanges fixes the loaded values as the unchanged baseline.
					value.AcceptChanges();
					// Events are turned back on only after AcceptChanges, so the load itself
					// leaves nothing pending.
					value.SuppressEntityEvents = false;// turn on modification tracking	
					#endregion DocumentPropertyTypeCategory
				}
				// The entity is added even when its fields were not overwritten.
				rows.Add(value);
				#endregion
			}
			// The caller's list is returned, extended with the new rows.
			return rows;
		}
		
		/// <summary>
		///		Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory"/> object from database using the PK/FK key(s).
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/>.</para>
		/// </remarks>
		/// <param name="reader">A <see cref="IDataReader"/> instance which we need to fill the <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> instance.</param>
		/// <param name="entity"><see cref="Entity"/>Partial Entity class</param>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyTypeCategory entity)
		{
		    // Only one row is consumed, and an empty reader leaves the entity untouched.
		    if (!reader.Read()) 
		        return;
			
			// This line reads the column by ordinal, while the next reads the same column by name;
			// both must resolve to the same column.
			entity.PropertyTypeCategoryId = (System.Byte)reader[(int)DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryId];
			// The original key is reset to the stored id so that later updates target this row.
			entity.OriginalPropertyTypeCategoryId = (System.Byte)reader["Property_Type_Category_ID"];
			// A NULL name throws here, since there is no DBNull check.
			entity.PropertyTypeCategoryName = (System.String)reader[(int)DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryName];
   			// Pending edits are discarded, and the refreshed values become the baseline.
   			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory"/> object from database using the PK/FK key(s).
		/// </summary>
		/// <remarks>
		///		<para>Encapsulated methods do not use transactions.</para>
		///		<para>This method creates its own instance of <see cref="TransactionManager"/></para>
		/// </remarks>
		/// <param name="dataSet">A <see cref="DataSet"/> instance which we need to fill the <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> instance.</param>
		/// <param name="entity"><see cref="Entity"/>Partial Entity class</param>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyTypeCategory entity)
		{
			// Only the first table's first row is read; an empty result throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// The id and the original id are both taken from the same column, so they start out
			// equal.
			entity.PropertyTypeCategoryId = (System.Byte)dataRow["Property_Type_Category_ID"];
			// Keeping the original id in step lets the update find the row even after the key is
			// edited.
			entity.OriginalPropertyTypeCategoryId = (System.Byte)dataRow["Property_Type_Category_ID"];
			// The name is cast without a DBNull check.
			entity.PropertyTypeCategoryName = (System.String)dataRow["Property_Type_Category_Name"];
   			// The refreshed values become the unchanged baseline.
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
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity is skipped without error.
			if (entity == null)
			{
				return;
			}
			
			
			#region Custom Deep Load Pre Processing

			#endregion

			// Load the Dictionary with all the Work to Perform
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region DocumentPropertyTypeCollection
			// The child query appears up to three times here: once for the null test, once for the
			// count, and once more when it is assigned.
			if (CanDeepLoad(entity, "List<DocumentPropertyType>|DocumentPropertyTypeCollection", deepLoadType, innerList) 
				&& DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeCategoryId(transactionManager, new System.Nullable<System.Byte>(entity.PropertyTypeCategoryId)) != null 
				&& DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeCategoryId(transactionManager, new System.Nullable<System.Byte>(entity.PropertyTypeCategoryId)).Count > 0)
			{
				// Nothing is null, not Composite and navigatable is true
				entity.DocumentPropertyTypeCollection = DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeCategoryId(transactionManager, new System.Nullable<System.Byte>(entity.PropertyTypeCategoryId));

				// Recursion is queued only when deep is set and the collection is not empty.
				if (deep && entity.DocumentPropertyTypeCollection.Count > 0)
				{					
					// Adding a second entry under the same key would throw, so each relation may
					// be registered only once.
					deepHandles.Add("DocumentPropertyTypeCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<MeltaRex.NetTiers.Entities.DocumentPropertyType>) DataRepository.DocumentPropertyTypeProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentPropertyTypeCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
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
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity yields false.
			if (entity == null)
			{
				return false;
			}

			#region Custom Deep Save Pre Processing

			#endregion
			
			// The parent is saved first, so its id exists before the children copy it.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Load the Dictionary with all the Work to Perform
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region DocumentPropertyTypeCollection
			// CanDeepSave decides, using the type name and the session, whether this child
			// collection is handled, which guards against relational loops.
			if (CanDeepSave(entity.DocumentPropertyTypeCollection, "List<DocumentPropertyType>|DocumentPropertyTypeCollection", deepSaveType, innerList))
			{
				// Each child's foreign key is set before saving, so the children point to this
				// parent's current id.
				foreach (MeltaRex.NetTiers.Entities.DocumentPropertyType tmpEntity in entity.DocumentPropertyTypeCollection)
				{
					// Update Source PK(s) - They Auto Update					
					if (tmpEntity.PropertyTypeCategoryIdSource != null)
					{
						// A child linked to its own source entity takes the id from that source,
						// not from this parent.
						tmpEntity.PropertyTypeCategoryId = tmpEntity.PropertyTypeCategoryIdSource.PropertyTypeCategoryId;
					}
					else
					{
					    // Otherwise the child gets this parent's id.
					    tmpEntity.PropertyTypeCategoryId = entity.PropertyTypeCategoryId;
					}
				}
				// The save is queued even when the list is empty but has deleted items, so that
				// removals still reach the database.
				if (entity.DocumentPropertyTypeCollection.Count > 0 || entity.DocumentPropertyTypeCollection.DeletedItems.Count > 0)
				{
					
					// The children are saved through their own provider's DeepSave, with the same
					// transaction and session.
					deepHandles.Add("DocumentPropertyTypeCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<MeltaRex.NetTiers.Entities.DocumentPropertyType>) DataRepository.DocumentPropertyTypeProvider.DeepSave,
						new object[] {transactionManager, entity.DocumentPropertyTypeCollection, deepSaveType, childTypes, innerList}
						));
				}
			}
			#endregion 
			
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
			// The result is always true once the entity is not null.
			return true;
		}
		#endregion
	}
	
	#region Helper Classes
	/// <summary>
	///		Used to get strongly-typed information about properties on the type 'DocumentPropertyTypeCategory'.
	///		Useful for finding property name and parameterized query without using "magic strings".
	/// </summary>
	/// <remarks>
	///		<code>
	///			int orderBy = (int)DocumentPropertyTypeCategoryFilterBuilder.WhereParameterNames.MyProperty;
	///		</code>
	/// </remarks>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeCategoryFilterBuilder : SqlFilterBuilder<DocumentPropertyTypeCategoryColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryFilterBuilder() : base() 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		public DocumentPropertyTypeCategoryFilterBuilder(bool ignoreCase) : base(ignoreCase) 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		/// <param name="useAnd">if set to true [use and].</param>
		public DocumentPropertyTypeCategoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) 
		{
		}
	}
	
	
	/// <summary>
	///		Used to get strongly-typed information about properties on the type 'DocumentPropertyTypeCategory'.
	///		Useful for finding property name and parameterized query without using "magic strings".
	/// </summary>
	/// <remarks>
	///		<code>
	///			int orderBy = (int)DocumentPropertyTypeCategoryFilterBuilder.WhereParameterNames.MyProperty;
	///		</code>
	/// </remarks>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeCategoryParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeCategoryColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryParameterBuilder() : base() 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		public DocumentPropertyTypeCategoryParameterBuilder(bool ignoreCase) : base(ignoreCase) 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to true [ignore case].</param>
		/// <param name="useAnd">if set to true [use and].</param>
		public DocumentPropertyTypeCategoryParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) 
		{
		}
	}
	
	
	/// <summary>
	///		Used to get strongly-typed information about properties on the type 'DocumentPropertyTypeCategory'.
	///		Useful for finding property name without using "magic strings".
	/// </summary>
	/// <remarks>
	///		<code>
	///			int orderBy = (int)DocumentPropertyTypeCategorySortBuilder.SortParameterNames.MyProperty;
	///		</code>
	/// </remarks>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeCategorySortBuilder : SqlSortBuilder<DocumentPropertyTypeCategoryColumn>
	{	
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategorySortBuilder"/> class.
		/// </summary>
		public DocumentPropertyTypeCategorySortBuilder() : base() {}

	}

	#endregion
} // end namespace
