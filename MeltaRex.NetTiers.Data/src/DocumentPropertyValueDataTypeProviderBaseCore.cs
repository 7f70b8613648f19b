using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueDataTypeProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the DocumentPropertyValueDataType table.
	/// </summary>
	public abstract class DocumentPropertyValueDataTypeProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeKey>
	{
		#region Methods

		#region Delete Methods

        /// <summary>
        ///		Deletes a row from the DataSource.
        ///	</summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="_propertyValueId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _propertyValueId);

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Primary key of the item to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeKey key)
		{
			// The composite key object is reduced to its single key column before calling the
			// abstract delete.
			return Delete(transactionManager, key.PropertyValueId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// Use the overload that takes a <see cref="TransactionManager"/> for transacted operations.
		/// </summary>
		/// <param name="_propertyValueId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public  bool Delete(System.Int32 _propertyValueId)
		{
			// A null transaction manager runs the delete outside any caller transaction.
			return Delete(null, _propertyValueId);
		}	
		#endregion Delete Methods

		#region Get Methods

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the DocumentPropertyValueDataType class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeKey key, int start, int pageLength)
		{
			// Get by key maps directly to the lookup by PropertyValueId, the single key column.
			return GetByPropertyValueId(transactionManager, key.PropertyValueId, start, pageLength);
		}

		#endregion Get Methods

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on PropertyValueDateTime and PropertyValueId.
		/// 	Fill the given TList.
		/// </summary>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns TList&lt;DocumentPropertyValueDataType&gt; class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(TransactionManager transactionManager, System.Nullable<System.DateTime> _propertyValueDateTime, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		
		
		/// <summary>
		/// 	Gets a row from the DataSource based on PropertyValueId.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the DocumentPropertyValueDataType class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions

		#region GetByPropertyValueDateTimePropertyValueId

		/// <summary>
		/// 	Gets rows from the datasource based on PropertyValueDateTime and PropertyValueId.
		/// 	Fill the given TList.
		/// </summary>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns TList&lt;DocumentPropertyValueDataType&gt; class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(System.Nullable<System.DateTime> _propertyValueDateTime, System.Int32 _propertyValueId)
		{
			int count;
			 // Starting at row 0 with int.MaxValue as the page length returns every matching row;
			 // the total count is discarded.
			 return GetByPropertyValueDateTimePropertyValueId(null, _propertyValueDateTime, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on PropertyValueDateTime and PropertyValueId.
		/// 	Fill the given TList.
		/// </summary>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns TList&lt;DocumentPropertyValueDataType&gt; class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(System.Nullable<System.DateTime> _propertyValueDateTime, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count;
			 return GetByPropertyValueDateTimePropertyValueId(null, _propertyValueDateTime, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on PropertyValueDateTime and PropertyValueId.
		/// 	Fill the given TList.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns TList&lt;DocumentPropertyValueDataType&gt; class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(TransactionManager transactionManager, System.Nullable<System.DateTime> _propertyValueDateTime, System.Int32 _propertyValueId)
		{
			int count;
			 return GetByPropertyValueDateTimePropertyValueId(transactionManager, _propertyValueDateTime, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on PropertyValueDateTime and PropertyValueId.
		/// 	Fill the given TList.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns TList&lt;DocumentPropertyValueDataType&gt; class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(TransactionManager transactionManager, System.Nullable<System.DateTime> _propertyValueDateTime, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count;
			 return GetByPropertyValueDateTimePropertyValueId(transactionManager, _propertyValueDateTime, _propertyValueId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on PropertyValueDateTime and PropertyValueId.
		/// 	Fill the given TList.
		/// </summary>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns TList&lt;DocumentPropertyValueDataType&gt; class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(System.Nullable<System.DateTime> _propertyValueDateTime, System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueDateTimePropertyValueId(null, _propertyValueDateTime, _propertyValueId, start, pageLength, out count);
		}
				
		#endregion
		
		#region GetByPropertyValueId

		/// <summary>
		/// 	Gets a row from the DataSource based on PropertyValueId.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of the DocumentPropertyValueDataType class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType GetByPropertyValueId(System.Int32 _propertyValueId)
		{
			int count;
			// The lookup runs without a transaction and over all rows, discarding the count.
			return GetByPropertyValueId(null,_propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on PropertyValueId.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the DocumentPropertyValueDataType class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count;
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on PropertyValueId.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the DocumentPropertyValueDataType class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId)
		{
			int count;
			return GetByPropertyValueId(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on PropertyValueId.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the DocumentPropertyValueDataType class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count;
			return GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets a row from the DataSource based on PropertyValueId.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the DocumentPropertyValueDataType class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}
						
		#endregion
		
		#endregion Methods

		#region Helper Functions

		/// <summary>
		/// Fill a TList&lt;DocumentPropertyValueDataType&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">DataReader to fill from.</param>
		/// <param name="rows">TList&lt;DocumentPropertyValueDataType&gt; to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueDataType> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop so every row in this call is handled
			// under the same factory, tracking and load policy.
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
			// At most pageLength rows are added after the skipped ones; int.MaxValue means read
			// until the reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) 
					break; // we are done
				string key = null;
				
				MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a bar, for
					// example "DocumentPropertyValueDataType|42", so every read of row 42 resolves
					// to the same tracked instance.
					key = new StringBuilder("DocumentPropertyValueDataType")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyValueDataType>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyValueDataType",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity 
					enableEntityTracking); // Track this entity?
				}
				else
				{ 
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType();
				}
				
				
				// The row is overwritten only when tracking is off, the entity is newly added, or
				// the load policy allows it: PreserveChanges keeps a tracked entity's unsaved
				// edits and refreshes only unchanged ones, while DiscardChanges overwrites only
				// entities that have pending changes. Any other tracked entity is added to the
				// list as it already is in memory.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Events are suppressed while the fields are set so loading does not raise
					// change notifications, and AcceptChanges afterwards leaves the entity in the
					// unchanged state rather than modified.
					c.SuppressEntityEvents = true;
					// Column ordinals are the enum value minus one because the column enum starts
					// at 1 while reader ordinals start at 0; the enum order must match the column
					// order the query returns.
					c.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueId - 1)];
					// The original key is set to the loaded key so a later update can still find
					// the row if the key property is changed in memory.
					c.OriginalPropertyValueId = c.PropertyValueId;
					// Each nullable column is checked with IsDBNull before casting, since unboxing
					// DBNull to a nullable type throws; a null database value becomes a null
					// property.
					c.PropertyValueBit = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueBit - 1)))?null:(System.Boolean?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueBit - 1)];
					c.PropertyValueInt = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueInt - 1)))?null:(System.Int32?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueInt - 1)];
					c.PropertyValueBigInt = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueBigInt - 1)))?null:(System.Int64?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueBigInt - 1)];
					c.PropertyValueDouble = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueDouble - 1)))?null:(System.Double?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueDouble - 1)];
					c.PropertyValueDecimal = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueDecimal - 1)))?null:(System.Decimal?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueDecimal - 1)];
					c.PropertyValueDateTime = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueDateTime - 1)))?null:(System.DateTime?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueDateTime - 1)];
					// When the entity factory is not used the key is still null here, so the
					// entity gets no tracking key.
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not it was refreshed, so a tracked instance with
				// preserved edits still appears in the result.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to fill from.</param>
		/// <param name="entity">DocumentPropertyValueDataType object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType entity)
		{
			// Only the first row of the reader is used; with no rows the entity is left unchanged
			// and AcceptChanges is not called.
			if (!reader.Read())
				return;
			
			entity.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueId - 1)];
			entity.OriginalPropertyValueId = (System.Int32)reader["Property_Value_ID"];
			entity.PropertyValueBit = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueBit - 1)))?null:(System.Boolean?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueBit - 1)];
			entity.PropertyValueInt = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueInt - 1)))?null:(System.Int32?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueInt - 1)];
			entity.PropertyValueBigInt = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueBigInt - 1)))?null:(System.Int64?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueBigInt - 1)];
			entity.PropertyValueDouble = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueDouble - 1)))?null:(System.Double?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueDouble - 1)];
			entity.PropertyValueDecimal = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueDecimal - 1)))?null:(System.Decimal?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueDecimal - 1)];
			entity.PropertyValueDateTime = (reader.IsDBNull(((int)DocumentPropertyValueDataTypeColumn.PropertyValueDateTime - 1)))?null:(System.DateTime?)reader[((int)DocumentPropertyValueDataTypeColumn.PropertyValueDateTime - 1)];
			entity.AcceptChanges();
		}
			 
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> object from the DataSet.
		/// </summary>
		/// <param name="dataSet">The DataSet to fill from.</param>
		/// <param name="entity">DocumentPropertyValueDataType object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType entity)
		{
			// Only the first row of the first table is used, so the data set must hold at least
			// one table with one row or indexing throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			// Unlike the reader overload, columns here are looked up by name, so a renamed column
			// fails at run time rather than reading the wrong position.
			entity.PropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			entity.OriginalPropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			entity.PropertyValueBit = Convert.IsDBNull(dataRow["Property_Value_Bit"]) ? null : (System.Boolean?)dataRow["Property_Value_Bit"];
			entity.PropertyValueInt = Convert.IsDBNull(dataRow["Property_Value_Int"]) ? null : (System.Int32?)dataRow["Property_Value_Int"];
			entity.PropertyValueBigInt = Convert.IsDBNull(dataRow["Property_Value_BigInt"]) ? null : (System.Int64?)dataRow["Property_Value_BigInt"];
			entity.PropertyValueDouble = Convert.IsDBNull(dataRow["Property_Value_Double"]) ? null : (System.Double?)dataRow["Property_Value_Double"];
			entity.PropertyValueDecimal = Convert.IsDBNull(dataRow["Property_Value_Decimal"]) ? null : (System.Decimal?)dataRow["Property_Value_Decimal"];
			entity.PropertyValueDateTime = Convert.IsDBNull(dataRow["Property_Value_DateTime"]) ? null : (System.DateTime?)dataRow["Property_Value_DateTime"];
			entity.AcceptChanges();
		}
		#endregion Helper Functions
	
	
	
		#region DeepLoad Methods

		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level of Loading is supported.
		///</summary>
		///<param name="entity">The <see cref="IEntity"/> object to load.</param>
		/// <param name="deep">Boolean. True to load child collections.</param>
		/// <param name="deepLoadType">Type which specifies which collections to load or to exclude while deep loading.</param>
		/// <param name="childTypes">Array of Types that are child types of the entity for deep loading<seealso cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> class.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <remarks>Used internally</remarks>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored so callers can pass an unloaded reference without checking
			// first.
			if(entity == null)
				return;
			
			#region DocumentPropertyValueIdSource	- A
			//Load the key(s) first.
			if (CanDeepLoad(entity, "DocumentPropertyValue|PropertyValueIdSource", deepLoadType, innerList) && entity.PropertyValueIdSource == null)
			{
				// The parent's key is this entity's own key, so both share the same
				// PropertyValueId.
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropertyValueId;
				// An instance already held by the entity manager is reused before going to the
				// database, which keeps one in-memory object per parent row.
				MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);				
				if(tmpEntity != null)
				{
					entity.PropertyValueIdSource = tmpEntity;
				}
				else
				{
					entity.PropertyValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
				}				
                if (deep && entity.PropertyValueIdSource != null)
				{					
					// SkipChildren is set around the nested load and cleared afterwards so the
					// parent's load does not go back into its child collections and loop through
					// this entity again.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.PropertyValueIdSource, deep, deepLoadType, childTypes, innerList);						
					innerList.SkipChildren = false;
				}				
			}
			#endregion DocumentPropertyValueIdSource
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
		
		// call all deep loaded methods			
		foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
		{
			 pair.Key.DynamicInvoke(pair.Value as object[] );
		}

						deepHandles = null;
		}
			
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType object with criteria based of the child 
		/// property collections only N Level of Loading is supported.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType instance</param>
		/// <param name="childTypes">Array of Types that are child types of the entity for deep loading<seealso cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> class.</param>
		/// <param name="deepSaveType">Type which specifies the Objects to Save</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <returns>Returns true if save was successful</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is reported as not saved rather than throwing.
			if(entity == null)
				return false;			
			
			#region DocumentPropertyValueIdSource
			// The parent is saved before this row so that its key exists; the key is then copied
			// here, because this row's key must match the parent's.
			if (CanDeepSave(entity, "DocumentPropertyValue|PropertyValueIdSource", deepSaveType, innerList) && entity.PropertyValueIdSource != null)
			{
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.PropertyValueIdSource);
				entity.PropertyValueId = entity.PropertyValueIdSource.PropertyValueId;
			}
			#endregion 
			
			//Save Root Entity through Provider, if not deleted
			if(!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
		// call all DeepSave Methods			
		foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
		{
			 pair.Key.DynamicInvoke(pair.Value as object[] );
		}

		//if deleted due to parent, after everything is saved
		if(entity.IsDeleted)
			this.Save(transactionManager, entity);
				
			deepHandles = null;
			return true;
		}
		#endregion
	}
	
	#region DocumentPropertyValueDataTypeFilterBuilder
	
	///<summary>
	///Class to filter SQL calls on the DocumentPropertyValueDataType database table.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeFilterBuilder : SqlFilterBuilder<DocumentPropertyValueDataTypeColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFilterBuilder class.
		/// </summary>
		public DocumentPropertyValueDataTypeFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DocumentPropertyValueDataTypeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DocumentPropertyValueDataTypeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion DocumentPropertyValueDataTypeFilterBuilder

	#region DocumentPropertyValueDataTypeParameterBuilder
	
	///<summary>
	///Class to filter SQL calls on the DocumentPropertyValueDataType database table.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueDataTypeColumn>
	{	
		#region Constructors

			/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeParameterBuilder class.
		/// </summary>
		public DocumentPropertyValueDataTypeParameterBuilder() : base() {}

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DocumentPropertyValueDataTypeParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
			
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DocumentPropertyValueDataTypeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Conctructors
	}
	
	#endregion DocumentPropertyValueDataTypeParameterBuilder
	
	#region DocumentPropertyValueDataTypeSortBuilder
	
	///<summary>
	///Class to sort SQL calls on the DocumentPropertyValueDataType database table.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeSortBuilder : SqlSortBuilder<DocumentPropertyValueDataTypeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeSortBuilder class.
		/// </summary>
		public DocumentPropertyValueDataTypeSortBuilder() : base() {}
		#endregion Constructors

	}
	
	#endregion DocumentPropertyValueDataTypeSortBuilder
}
