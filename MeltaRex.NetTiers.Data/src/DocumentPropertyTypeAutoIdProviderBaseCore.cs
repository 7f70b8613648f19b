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
	/// This class is the base abstract class for the '<c>DocumentPropertyTypeAutoIdProviderBase</c>' class.
	///</summary>
	///<remarks>
	/// The NetTiers base providers are typed, partial/abstract classes representing a strongly typed 
	/// ADO.NET data access layer giving you the basic plumbing to create a data access layer for a table in a database.
	/// This class is the Business Logic Layer Data Access Layer that extends the base class. This class might be
	/// schema specific, but it should not contain any provider specific ADO.NET code. 
	///</remarks>
	public abstract class DocumentPropertyTypeAutoIdProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId, MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoIdKey>
	{
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on collection of EntityId's</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> instance</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoIdKey key)
		{
			// The composite key carries only PropTypeId, so deleting by key is the same as
			// deleting by that single column.
			return Delete(transactionManager, key.PropTypeId);
		}
				
		
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(short _propTypeId)
		{
			// A null transaction manager lets the concrete provider run the delete outside any
			// caller transaction.
			return Delete(null, _propTypeId);
		}
				
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, short _propTypeId);
		
		#endregion Delete Methods
	
		#region Get By Index Functions
		
		/// <summary>
		/// 	Retrieves a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</returns>
		#region GetByPropTypeId
		
		///<summary>
		///	Gets rows from the datasource based on the 'PK_Document_Auto_Ids' unique index.	
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> class instance.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoIdKey key, int start, int pageLength)
		{
			// Routes the generic key lookup to the primary key lookup; the count from the full
			// overload is dropped here.
			return GetByPropTypeId(transactionManager, key.PropTypeId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId GetByPropTypeId(short _propTypeId)
		{
			// The count is only a placeholder for the out parameter and its value is never read.
			int count = -1;
			// Start 0 with int.MaxValue as page length asks for every row, which for a primary key
			// lookup means at most one.
			return GetByPropTypeId(null,_propTypeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId GetByPropTypeId(short _propTypeId, int start, int pageLength)
		{
			int count = -1;
			// Same as the overload above but with paging passed through; a start beyond the first
			// row can yield no entity.
			return GetByPropTypeId(null, _propTypeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId GetByPropTypeId(TransactionManager transactionManager, short _propTypeId)
		{
			int count = -1;
			// Uses the caller's transaction so the read sees uncommitted changes made within it.
			return GetByPropTypeId(transactionManager, _propTypeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</returns>
		///<remarks></remarks>
		///<returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> class instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId GetByPropTypeId(TransactionManager transactionManager, short _propTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropTypeId(transactionManager, _propTypeId, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the DataSource based on the index 'PK_Document_Auto_Ids' unique index./// 	
		/// </summary>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param> 
		/// <remarks></remarks>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId GetByPropTypeId(short _propTypeId, int start, int pageLength, out int count)
		{
			// Passes null as the transaction manager, so the read runs on its own connection.
			return GetByPropTypeId(null, _propTypeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the 'PK_Document_Auto_Ids' unique index.	
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propTypeId">:  ID of the property type.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param> 	
		/// <remarks></remarks>
		/// <returns>An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId GetByPropTypeId(TransactionManager transactionManager, short _propTypeId, int start, int pageLength, out int count);
						
		#endregion
		
		#endregion Get By Index Functions
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;DocumentPropertyTypeAutoId&gt; From a DataReader
		/// </summary>
		/// <remarks>Direct access to this method might be useful if you're using Custom procedures.</remarks>
		/// <param name="reader">The DataReader to load objects from</param>
		/// <param name="rows">The property values will be written into this TList object</param>
		/// <returns>A Strongly Typed TList&lt;DocumentPropertyTypeAutoId&gt;</returns>
		public static TList<DocumentPropertyTypeAutoId> Fill(IDataReader reader, TList<DocumentPropertyTypeAutoId> rows, int start, int pageLength)
		{			
			// The provider settings are read once before the loop so every row in this call uses
			// the same factory, tracking and load policy.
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
			// At most pageLength rows are added; fewer if the reader ends early.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// The key stays null when the entity factory is off, so entities built that way
				// carry no tracking key.
				string key = null;
	
				MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a bar and the primary key, for example
					// PropTypeId 7 gives "DocumentPropertyTypeAutoId|7". The same key text must be
					// built wherever this entity is located.
					key = new System.Text.StringBuilder("DocumentPropertyTypeAutoId")
					.Append("|").Append((System.Int16)reader[((int)DocumentPropertyTypeAutoIdColumn.PropTypeId - 1)]).ToString();
					// With tracking on, this can return an instance already held in memory instead
					// of a new one.
					c = EntityManager.LocateOrCreate<DocumentPropertyTypeAutoId >(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyTypeAutoId",	//Creational Type
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId();
				}
				
				// Columns are copied only when tracking is off, the instance is newly added,
				// PreserveChanges is in force and the instance is unchanged, or DiscardChanges is
				// in force and the instance has changes. In any other case the tracked instance
				// keeps its values but is still added to the list.
				if (!enableEntityTracking ||
				(enableEntityTracking && (c.EntityState == EntityState.Added || 
                        (currentLoadPolicy == LoadPolicy.PreserveChanges && 
                        c.EntityState == EntityState.Unchanged) || 
                        (currentLoadPolicy == LoadPolicy.DiscardChanges 
                            && c.EntityState != EntityState.Unchanged))))
				{
					// Events are suppressed so that setting each column does not raise change
					// notifications while the row loads.
					c.SuppressEntityEvents = true;
					// Column ordinals come from the column enum, which is 1-based, hence the minus
					// one; the enum order must match the column order of the result set.
					c.PropTypeId = (System.Int16)reader[((int)DocumentPropertyTypeAutoIdColumn.PropTypeId - 1)];
					// The original key is recorded so that a later change to PropTypeId can still
					// find the stored row.
					c.OriginalPropTypeId = c.PropTypeId;
					c.NextAutoId = (System.Int32)reader[((int)DocumentPropertyTypeAutoIdColumn.NextAutoId - 1)];
					c.IncrementAmount = (System.Int32)reader[((int)DocumentPropertyTypeAutoIdColumn.IncrementAmount - 1)];
					// Prefix and Postfix may be database null and map to a null string. The other
					// columns are cast directly, so a null in them throws an invalid cast.
					c.Prefix = (reader.IsDBNull(((int)DocumentPropertyTypeAutoIdColumn.Prefix - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeAutoIdColumn.Prefix - 1)];
					c.Postfix = (reader.IsDBNull(((int)DocumentPropertyTypeAutoIdColumn.Postfix - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeAutoIdColumn.Postfix - 1)];
					c.IsEformOnly = (System.Boolean)reader[((int)DocumentPropertyTypeAutoIdColumn.IsEformOnly - 1)];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged state, so they are not
					// saved back as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The instance is added even when the load policy skipped copying, so the list
				// always has one entry per row read.
				rows.Add(c);
			}
			return rows; 
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId entity)
		{
			
			// If there is no row, the entity is left as it was and no error is raised.
			if (!reader.Read())
				return;
			
			entity.PropTypeId = (System.Int16)reader[((int)DocumentPropertyTypeAutoIdColumn.PropTypeId - 1)];
					// Unlike the line above, this reads the original key by column name, so the
					// result set must also carry a column named PropTypeId.
					entity.OriginalPropTypeId = (System.Int16)reader["PropTypeId"];
			entity.NextAutoId = (System.Int32)reader[((int)DocumentPropertyTypeAutoIdColumn.NextAutoId - 1)];
			entity.IncrementAmount = (System.Int32)reader[((int)DocumentPropertyTypeAutoIdColumn.IncrementAmount - 1)];
			entity.Prefix = (reader.IsDBNull(((int)DocumentPropertyTypeAutoIdColumn.Prefix - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeAutoIdColumn.Prefix - 1)];
			entity.Postfix = (reader.IsDBNull(((int)DocumentPropertyTypeAutoIdColumn.Postfix - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeAutoIdColumn.Postfix - 1)];
			// IsEformOnly is cast without a null check, so the column must never be null.
			entity.IsEformOnly = (System.Boolean)reader[((int)DocumentPropertyTypeAutoIdColumn.IsEformOnly - 1)];
			// Accepting changes makes the refreshed values the new baseline for change tracking.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId entity)
		{
			// Only the first row of the first table is used. An empty table throws here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PropTypeId = (System.Int16)dataRow["PropTypeId"];
			entity.OriginalPropTypeId = (System.Int16)dataRow["PropTypeId"];
			entity.NextAutoId = (System.Int32)dataRow["NextAutoId"];
			entity.IncrementAmount = (System.Int32)dataRow["IncrementAmount"];
			entity.Prefix = Convert.IsDBNull(dataRow["Prefix"]) ? null : (System.String)dataRow["Prefix"];
			entity.Postfix = Convert.IsDBNull(dataRow["Postfix"]) ? null : (System.String)dataRow["Postfix"];
			// The column name here is spelled IsEFormOnly; lookup by name in a DataRow ignores
			// case unless the table is set to be case sensitive.
			entity.IsEformOnly = (System.Boolean)dataRow["IsEFormOnly"];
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
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object to load.</param>
		/// <param name="deep">The <see cref="DeepLoadType"/> method to use.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Type collection of the child entities to loaded.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, not treated as an error.
			if(entity == null) {return;}
			
			#region PropTypeIdSource	
			// The related property type is loaded only if this relation is allowed for the session
			// and is not already set.
			if (CanDeepLoad(entity, "DocumentPropertyType|PropTypeIdSource", deepLoadType, innerList) 
				&& entity.PropTypeIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropTypeId;
				// A tracked instance in memory is tried first, which avoids a database round trip
				// and keeps one object per key.
				MeltaRex.NetTiers.Entities.DocumentPropertyType tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyType>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyType), pkItems), DataRepository.Provider.EnableEntityTracking);
                        
				if (tmpEntity != null)
				{
					entity.PropTypeIdSource = tmpEntity;
				}
				else
				{
					// Falls back to the database; this can still leave the property null if no
					// property type has that ID.
					entity.PropTypeIdSource = DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeId(transactionManager, entity.PropTypeId);
				}
			
				if (deep && entity.PropTypeIdSource != null)
				{
					// SkipChildren is set around the nested load so the parent only loads its own
					// relations, then cleared so later relations in this session still load.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyTypeProvider.DeepLoad(transactionManager, entity.PropTypeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
		}
		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId"/> object to save.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and nothing is saved.
			if (entity == null)
				return false;
			
			
			#region PropTypeIdSource
			if (CanDeepSave(entity, "DocumentPropertyType|PropTypeIdSource", deepSaveType, innerList) 
				&& entity.PropTypeIdSource != null)
			{
				// The parent property type is saved first so that any key it is given is copied
				// into PropTypeId before this row is written.
				DataRepository.DocumentPropertyTypeProvider.Save(transactionManager, entity.PropTypeIdSource);
				// Copies the parent's key so this row points at the saved parent.
				entity.PropTypeId = entity.PropTypeIdSource.PropertyTypeId;
			}
			#endregion 
			
			// Of the two checks on IsDeleted only one can be true, so the entity is saved exactly
			// once either way.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
	
			// Returns true whenever the entity is not null; failures inside the saves come out as
			// exceptions, not as false.
			return true;
		}
		#endregion

	
		
		#region Custom Structs

				
				
		
		#endregion Custom Structs
		
	}
	
	#region DocumentPropertyTypeAutoIdFilterBuilder
	
	/// <summary>
	/// Class to create a filter for the DataSource.
	/// </summary>	
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeAutoIdFilterBuilder : SqlFilterBuilder<DocumentPropertyTypeAutoIdColumn>
	{
	#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdFilterBuilder class.
		/// </summary>
		public DocumentPropertyTypeAutoIdFilterBuilder() : base() { }
		
        /// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public DocumentPropertyTypeAutoIdFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd">If false, used When used above a LIKE filter must contain atleast two % in the value.</param>
		public DocumentPropertyTypeAutoIdFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
					
	#endregion
	}
	
	#endregion
	
	#region DocumentPropertyTypeAutoIdParameterBuilder
	
	/// <summary>
	/// Class to create a parameterized filter for the DataSource.
	/// </summary>	
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeAutoIdParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeAutoIdColumn>
	{
	#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdParameterBuilder class.
		/// </summary>
		public DocumentPropertyTypeAutoIdParameterBuilder() : base() { }
		
        /// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		public DocumentPropertyTypeAutoIdParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd">If false, used When used above a LIKE filter must contain atleast two % in the value.</param>
		public DocumentPropertyTypeAutoIdParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
					
	#endregion
	}
	
	#endregion

	#region DocumentPropertyTypeAutoIdSortBuilder
	
	/// <summary>
	/// Class to create a sort for the DataSource.
	/// </summary>	
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeAutoIdSortBuilder : SqlSortBuilder<DocumentPropertyTypeAutoIdColumn>
	{
	#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdSortBuilder class.
		/// </summary>
		public DocumentPropertyTypeAutoIdSortBuilder() : base() { }
		
	#endregion
	}
	
	#endregion
}
