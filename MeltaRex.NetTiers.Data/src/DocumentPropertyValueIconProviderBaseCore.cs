#region Using Directives
using System;
using System.Data;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using DataObjects = MeltaRex.NetTiers.Data;


#endregion
namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base abstract class for the '<c>DocumentPropertyValueIconProviderBase</c>' class.
	///</summary>
	///<remarks>
	/// The NetTiers base providers are typed, partial/abstract classes representing a strongly typed 
	/// ADO.NET data access layer giving you the basic plumbing to create a data access layer for a table in a database.
	/// This class is the Business Logic Layer Data Access Layer that extends the base class. This class might be
	/// schema specific, but it should not contain any provider specific ADO.NET code. 
	///</remarks>
	public abstract class DocumentPropertyValueIconProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon, MeltaRex.NetTiers.Entities.DocumentPropertyValueIconKey>
	{
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on collection of EntityId's</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> instance</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueIconKey key)
		{
			// The key holds only PropertyValueId, so the delete goes through the single column
			// overload.
			return Delete(transactionManager, key.PropertyValueId);
		}
				
		
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(int _propertyValueId)
		{
			// A null transaction manager makes the delete run outside any caller transaction.
			return Delete(null, _propertyValueId);
		}
				
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _propertyValueId);
		
		#endregion Delete Methods
	
		#region Get By Index Functions
		
		/// <summary>
		/// 	Retrieves a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</returns>
		#region GetByPropertyValueId
		
		///<summary>
		///	Gets rows from the datasource based on the 'PK_DocPrc_Property_Value_Default_Icon' unique index.	
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> class instance.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueIconKey key, int start, int pageLength)
		{
			// The generic key lookup becomes a primary key lookup; the count is discarded.
			return GetByPropertyValueId(transactionManager, key.PropertyValueId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon GetByPropertyValueId(int _propertyValueId)
		{
			// Placeholder for the out parameter; the value is not read.
			int count = -1;
			// Start 0 and int.MaxValue mean no paging limit; a primary key match gives at most one
			// row.
			return GetByPropertyValueId(null,_propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon GetByPropertyValueId(int _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			// Paging is passed through; a start past the first row gives no entity.
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId)
		{
			int count = -1;
			// Uses the caller's transaction so the read sees its uncommitted work.
			return GetByPropertyValueId(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the DataSource based on the index 'PK_DocPrc_Property_Value_Default_Icon' unique index./// 	
		/// </summary>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param> 
		/// <remarks></remarks>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon GetByPropertyValueId(int _propertyValueId, int start, int pageLength, out int count)
		{
			// Null transaction manager, so the read runs on its own connection.
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the 'PK_DocPrc_Property_Value_Default_Icon' unique index.	
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId">: SQL ง pk DocProcessing property type</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param> 	
		/// <remarks></remarks>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength, out int count);
						
		#endregion
		
		#endregion Get By Index Functions
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;DocumentPropertyValueIcon&gt; From a DataReader
		/// </summary>
		/// <remarks>Direct access to this method might be useful if you're using Custom procedures.</remarks>
		/// <param name="reader">The DataReader to load objects from</param>
		/// <param name="rows">The property values will be written into this TList object</param>
		/// <returns>A Strongly Typed TList&lt;DocumentPropertyValueIcon&gt;</returns>
		public static TList<DocumentPropertyValueIcon> Fill(IDataReader reader, TList<DocumentPropertyValueIcon> rows, int start, int pageLength)
		{			
			// The provider settings are read once so all rows in this call are built the same way.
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
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// With the entity factory off the key stays null and the entity has no tracking
				// key.
				string key = null;
	
				MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon c = null;
				if (useEntityFactory)
				{
					// The key is the type name, a bar and the ID, for example PropertyValueId 42
					// gives "DocumentPropertyValueIcon|42".
					key = new System.Text.StringBuilder("DocumentPropertyValueIcon")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyValueIconColumn.PropertyValueId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyValueIcon >(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyValueIcon",	//Creational Type
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon();
				}
				
				// Values are copied only when tracking is off, the instance is new,
				// PreserveChanges is in force and the instance is unchanged, or DiscardChanges is
				// in force and the instance has changes.
				if (!enableEntityTracking ||
				(enableEntityTracking && (c.EntityState == EntityState.Added || 
                        (currentLoadPolicy == LoadPolicy.PreserveChanges && 
                        c.EntityState == EntityState.Unchanged) || 
                        (currentLoadPolicy == LoadPolicy.DiscardChanges 
                            && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					// The column enum is 1-based and reader ordinals start at 0, so the enum order
					// must match the result set column order.
					c.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueIconColumn.PropertyValueId - 1)];
					c.OriginalPropertyValueId = c.PropertyValueId;
					// The icon bytes and node name may be database null, and each becomes null on
					// the entity.
					c.PropertyValueIconData = (reader.IsDBNull(((int)DocumentPropertyValueIconColumn.PropertyValueIconData - 1)))?null:(System.Byte[])reader[((int)DocumentPropertyValueIconColumn.PropertyValueIconData - 1)];
					c.DefaultNodeSystemName = (reader.IsDBNull(((int)DocumentPropertyValueIconColumn.DefaultNodeSystemName - 1)))?null:(System.String)reader[((int)DocumentPropertyValueIconColumn.DefaultNodeSystemName - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added whether or not its values were copied, so the list has one entry per row
				// read.
				rows.Add(c);
			}
			return rows; 
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon entity)
		{
			
			// No row leaves the entity unchanged.
			if (!reader.Read())
				return;
			
			entity.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueIconColumn.PropertyValueId - 1)];
					// The original key is read by column name, so the result set must have a
					// Property_Value_ID column.
					entity.OriginalPropertyValueId = (System.Int32)reader["Property_Value_ID"];
			entity.PropertyValueIconData = (reader.IsDBNull(((int)DocumentPropertyValueIconColumn.PropertyValueIconData - 1)))?null:(System.Byte[])reader[((int)DocumentPropertyValueIconColumn.PropertyValueIconData - 1)];
			entity.DefaultNodeSystemName = (reader.IsDBNull(((int)DocumentPropertyValueIconColumn.DefaultNodeSystemName - 1)))?null:(System.String)reader[((int)DocumentPropertyValueIconColumn.DefaultNodeSystemName - 1)];
			// Makes the refreshed values the baseline so they are not seen as edits.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon entity)
		{
			// Uses the first row of the first table; an empty table throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			entity.OriginalPropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			entity.PropertyValueIconData = Convert.IsDBNull(dataRow["Property_Value_Icon_Data"]) ? null : (System.Byte[])dataRow["Property_Value_Icon_Data"];
			entity.DefaultNodeSystemName = Convert.IsDBNull(dataRow["Default_Node_System_Name"]) ? null : (System.String)dataRow["Default_Node_System_Name"];
			entity.AcceptChanges();
		}
		
		#endregion Fill Methods
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child properties in this object and also this objects relations to other entities.
		/// </remarks>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object to load.</param>
		/// <param name="deep">The <see cref="DeepLoadType"/> method to use.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Type collection of the child entities to loaded.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored.
			if(entity == null) {return;}
			
			#region PropertyValueIdSource	
			// Loads the related property value only when the session allows this relation and it
			// is not set yet.
			if (CanDeepLoad(entity, "DocumentPropertyValue|PropertyValueIdSource", deepLoadType, innerList) 
				&& entity.PropertyValueIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropertyValueId;
				// A tracked instance is tried first to avoid a query and keep one object per key.
				MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
                        
				if (tmpEntity != null)
				{
					entity.PropertyValueIdSource = tmpEntity;
				}
				else
				{
					// Falls back to the database and may leave the property null if no row
					// matches.
					entity.PropertyValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
				}
			
				if (deep && entity.PropertyValueIdSource != null)
				{
					// SkipChildren stops the nested load from walking back into child collections,
					// and is reset afterwards.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.PropertyValueIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
		}
		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon"/> object to save.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueIcon entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
			
			
			#region PropertyValueIdSource
			if (CanDeepSave(entity, "DocumentPropertyValue|PropertyValueIdSource", deepSaveType, innerList) 
				&& entity.PropertyValueIdSource != null)
			{
				// The parent is saved first so its key can be copied before this row is written.
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.PropertyValueIdSource);
				entity.PropertyValueId = entity.PropertyValueIdSource.PropertyValueId;
			}
			#endregion 
			
			// Only one of the two IsDeleted checks can be true, so the entity is saved once.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
	
			// True for any non-null entity; save failures come out as exceptions.
			return true;
		}
		#endregion

	
		
		#region Custom Structs

				
				
		
		#endregion Custom Structs
		
	}
	
	#region DocumentPropertyValueIconFilterBuilder
	
	/// <summary>
	/// Class to create a filter for the DataSource.
	/// </summary>	
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueIconFilterBuilder : SqlFilterBuilder<DocumentPropertyValueIconColumn>
	{
	#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueIconFilterBuilder class.
		/// </summary>
		public DocumentPropertyValueIconFilterBuilder() : base() { }
		
        /// <summary>
		/// Initializes a new instance of the DocumentPropertyValueIconFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public DocumentPropertyValueIconFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>
		/// Initializes a new instance of the DocumentPropertyValueIconFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd">If false, used When used above a LIKE filter must contain atleast two % in the value.</param>
		public DocumentPropertyValueIconFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
					
	#endregion
	}
	
	#endregion
	
	#region DocumentPropertyValueIconParameterBuilder
	
	/// <summary>
	/// Class to create a parameterized filter for the DataSource.
	/// </summary>	
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueIconParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueIconColumn>
	{
	#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueIconParameterBuilder class.
		/// </summary>
		public DocumentPropertyValueIconParameterBuilder() : base() { }
		
        /// <summary>
		/// Initializes a new instance of the DocumentPropertyValueIconParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public DocumentPropertyValueIconParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>
		/// Initializes a new instance of the DocumentPropertyValueIconParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd">If false, used When used above a LIKE filter must contain atleast two % in the value.</param>
		public DocumentPropertyValueIconParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
					
	#endregion
	}
	
	#endregion

	#region DocumentPropertyValueIconSortBuilder
	
	/// <summary>
	/// Class to create a sort for the DataSource.
	/// </summary>	
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueIconSortBuilder : SqlSortBuilder<DocumentPropertyValueIconColumn>
	{
	#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueIconSortBuilder class.
		/// </summary>
		public DocumentPropertyValueIconSortBuilder() : base() { }
		
	#endregion
	}
	
	#endregion
}
